/*
 * Gathers what one catalogue report needs: RFC, month, year, accounts in order, and output path.
 */
using System.Collections.Generic;

namespace Model.Entities
{
    public class ParametrosReporteCuentas
    {
        public string Rfc { get; set; }
        public string Month { get; set; }
        public int Year { get; set; }
        public List<CuentaAgrupada> Cuentas { get; set; }
        public string PathFileName { get; set; }
    }
}
