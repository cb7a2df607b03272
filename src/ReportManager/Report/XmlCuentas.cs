using Model.Entities;
using System;
using System.Xml.Linq;

namespace Report
{
    public class XmlCuentas
    {
        private ParametrosReporteCuentas parametros;

        public XmlCuentas(ParametrosReporteCuentas parametros)
        {
            this.parametros = parametros;
        }

        public bool generar()
        {
            try
            {
                XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
                XNamespace cfdi = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas";
                XDocument xDocument = new XDocument(new XDeclaration("1.0", "utf-8", null));
                XElement content = new XElement(cfdi + "Catalogo", new object[] {
                    new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"),
                    new XAttribute(XNamespace.Xmlns + "catalogocuentas", "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas"),
                    new XAttribute("Version", "1.3"),
                    new XAttribute("RFC", this.parametros.Rfc),
                    new XAttribute("Mes", this.parametros.Month),
                    new XAttribute("Anio", this.parametros.Year),
                    new XAttribute(xsi + "schemaLocation", "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas/CatalogoCuentas_1_3.xsd")
                });
                string first = "";
                string second = "";
                string third = "";
                foreach (CuentaAgrupada current in this.parametros.Cuentas)
                {
                    string subCtaDe = "";
                    switch (current.Level)
                    {
                        case "1":
                            subCtaDe = "";
                            first = current.AccountNumber;
                            break;
                        case "2":
                            subCtaDe = first;
                            second = current.AccountNumber;
                            break;
                        case "3":
                            subCtaDe = second;
                            third = current.AccountNumber;
                            break;
                        case "4":
                            subCtaDe = third;
                            break;
                    }
                    XElement xElement = new XElement(cfdi + "Ctas", new object[] {
                        new XAttribute("CodAgrup", current.AccountSat),
                        new XAttribute("NumCta", current.AccountNumber),
                        new XAttribute("Desc", current.FullName),
                        new XAttribute("Nivel", current.Level),
                        new XAttribute("Natur", current.Naturaleza)
                    });
                    if (subCtaDe != "")
                    {
                        xElement.Add(new XAttribute("SubCtaDe", subCtaDe));
                    }

                    content.Add(xElement);
                }
                xDocument.Add(content);
                xDocument.Save(this.parametros.PathFileName);
                return true;
            }
            catch (Exception value)
            {
                Console.WriteLine(value);
                return false;
            }
        }
    }
}
