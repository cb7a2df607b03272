/*
 * Builds an XML account catalog under the CatalogoCuentas 1.3 namespace from a parameter object
 * and writes it to a file. The header attributes come from the parameters' RFC, month and year.
 * Each account becomes one Ctas element. A parent account number is tracked per level as the list
 * is walked, so each sub-account can name its parent in SubCtaDe.
 */
using Model.Entities;
using System;
using System.Xml.Linq;

namespace Report
{
    public class XmlCuentas
    {
        /// <summary>
        /// Supplies the header values, the ordered account list and the output path that generar
        /// reads.
        /// </summary>
        private ParametrosReporteCuentas parametros;

        public XmlCuentas(ParametrosReporteCuentas parametros)
        {
            this.parametros = parametros;
        }

        /// <summary>
        /// Returns true once the file is saved. If any step throws, it writes the exception to the
        /// console and returns false instead of rethrowing.
        /// </summary>
        public bool generar()
        {
            try
            {
                XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
                XNamespace catalogocuentas = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas";
                XDocument xDocument = new XDocument(new XDeclaration("1.0", "utf-8", null));
                XElement content = new XElement(catalogocuentas + "Catalogo", new object[] {
                    new XAttribute(XNamespace.Xmlns + "xsi", xsi.NamespaceName),
                    new XAttribute(XNamespace.Xmlns + "catalogocuentas", catalogocuentas.NamespaceName),
                    new XAttribute("Version", "1.3"),
                    new XAttribute("RFC", this.parametros.Rfc),
                    new XAttribute("Mes", this.parametros.Month),
                    new XAttribute("Anio", this.parametros.Year),
                    new XAttribute(xsi + "schemaLocation", "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas/CatalogoCuentas_1_3.xsd")
                });
                // These keep the last account number seen at levels 1, 2 and 3. A child finds its
                // parent correctly only if the list puts every parent before its children.
                string first = "";
                string second = "";
                string third = "";
                foreach (CuentaAgrupada cuenta in this.parametros.Cuentas)
                {
                    string subCtaDe = "";
                    // For example, 100 (level 1), 100-01 (level 2) and 100-01-001 (level 3) get no
                    // SubCtaDe, then 100, then 100-01. Level 4 records no number, and any other
                    // level string gets no parent.
                    switch (cuenta.Level)
                    {
                        case "1":
                            subCtaDe = "";
                            first = cuenta.AccountNumber;
                            break;
                        case "2":
                            subCtaDe = first;
                            second = cuenta.AccountNumber;
                            break;
                        case "3":
                            subCtaDe = second;
                            third = cuenta.AccountNumber;
                            break;
                        case "4":
                            subCtaDe = third;
                            break;
                    }
                    XElement cta = new XElement(catalogocuentas + "Ctas", new object[] {
                        new XAttribute("CodAgrup", cuenta.AccountSat),
                        new XAttribute("NumCta", cuenta.AccountNumber),
                        new XAttribute("Desc", cuenta.FullName),
                        new XAttribute("Nivel", cuenta.Level),
                        new XAttribute("Natur", cuenta.Naturaleza)
                    });
                    // A top-level account leaves out the attribute instead of writing it empty.
                    if (subCtaDe != "")
                    {
                        cta.Add(new XAttribute("SubCtaDe", subCtaDe));
                    }

                    content.Add(cta);
                }
                xDocument.Add(content);
                // Save creates the file at this path or overwrites an existing one.
                xDocument.Save(this.parametros.PathFileName);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }
    }
}
