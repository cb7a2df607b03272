/*
 * Holds one account of the catalogue, with Level and Naturaleza kept as strings rather than
 * numbers.
 */
namespace Model.Entities
{
    public class CuentaAgrupada
    {
        public string AccountSat { get; set; }
        public string AccountNumber { get; set; }
        public string FullName { get; set; }
        public string Level { get; set; }
        public string Naturaleza { get; set; }
    }
}
