/*
 * Builds a sample of four nested accounts for one RFC and period. It asks XmlCuentas to write them
 * to the path given as the first command-line argument, then prints the boolean that generar
 * returns.
 */
using Model.Entities;
using System;
using System.Collections.Generic;
using Report;

// Without a command-line argument, args[0] throws before anything is written.
ParametrosReporteCuentas parametros = new ParametrosReporteCuentas
{
    Rfc = "AAA010101AAA",
    Month = "01",
    Year = 2026,
    PathFileName = args[0],
    Cuentas = new List<CuentaAgrupada>
    {
        new CuentaAgrupada { AccountSat = "100", AccountNumber = "1000", FullName = "Activo", Level = "1", Naturaleza = "D" },
        new CuentaAgrupada { AccountSat = "101", AccountNumber = "1010", FullName = "Caja", Level = "2", Naturaleza = "D" },
        new CuentaAgrupada { AccountSat = "101.01", AccountNumber = "1011", FullName = "Caja y efectivo", Level = "3", Naturaleza = "D" },
        new CuentaAgrupada { AccountSat = "101.01", AccountNumber = "1012", FullName = "Caja chica", Level = "4", Naturaleza = "D" }
    }
};
Console.WriteLine(new XmlCuentas(parametros).generar());
