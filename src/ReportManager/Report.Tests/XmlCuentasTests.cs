/*
 * Checks XmlCuentas.generar from end to end: that it writes a Catalogo file from generated
 * accounts, and that it reports a save failure through its return value.
 */
using Model.Entities;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Report.Tests
{
    public class XmlCuentasTests
    {
        /// <summary>
        /// Names accounts C0, C1 and so on by position, so assertions can say which parent each
        /// account should point to.
        /// </summary>
        private static ParametrosReporteCuentas Parametros(string path, params string[] niveles)
        {
            return new ParametrosReporteCuentas
            {
                Rfc = "AAA010101AAA",
                Month = "03",
                Year = 2026,
                PathFileName = path,
                Cuentas = niveles.Select((nivel, i) => new CuentaAgrupada
                {
                    AccountSat = "100",
                    AccountNumber = "C" + i,
                    FullName = "Cuenta " + i,
                    Level = nivel,
                    Naturaleza = "D"
                }).ToList()
            };
        }

        [Fact]
        public void GenerarEscribeCatalogoConSubCtaDe()
        {
            string path = Path.GetTempFileName();
            Assert.True(new XmlCuentas(Parametros(path, "1", "2", "3", "4", "1", "2")).generar());

            XElement root = XDocument.Load(path).Root;
            // The file is deleted right after loading, so a failing assertion below leaves no
            // temporary file behind.
            File.Delete(path);
            Assert.Equal("Catalogo", root.Name.LocalName);
            Assert.Equal(new[] { "AAA010101AAA", "03", "2026" },
                new[] { "RFC", "Mes", "Anio" }.Select(a => (string)root.Attribute(a)));
            // For levels 1,2,3,4,1,2 the test expects the nearest earlier account of lower level:
            // C3 points to C2, C5 to C4 (not C0), and level-1 accounts get none.
            Assert.Equal(new[] { null, "C0", "C1", "C2", null, "C4" },
                root.Elements().Select(c => (string)c.Attribute("SubCtaDe")));
        }

        [Fact]
        public void GenerarDevuelveFalseSiNoPuedeGuardar()
        {
            // The random directory does not exist, so saving fails, and generar must return false
            // rather than throw.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "catalogo.xml");
            Assert.False(new XmlCuentas(Parametros(path, "1")).generar());
        }
    }
}
