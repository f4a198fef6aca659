/*
 * Reads separator-delimited text files and serves three lists from files in the application's
 * Adatok folder. Each list property loads its file on first access, drops the header row, maps
 * columns by position, and keeps the result in a static field for later calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ber.Konstans;

namespace Ber
{
    /// <summary>
    /// Pontosvesszővel (vagy más jellel) tagolt állományok olvasása, és a programmal szállított listák
    /// </summary>
    public static class CSVReader
    {
        /// <summary>
        /// Each cache stays null until its property is first read.
        /// </summary>
        static List<Orszag> orszag;
        static List<Tábla.Kozterulet> kozterulet;
        static List<Iranyitoszam> iranyitoszam;

        static List<string[]> Lista(string nev)
        {
            // Blank lines are removed before Skip(1), so the first non-empty line is treated as
            // the header.
            return OlvasCSVFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Adatok", nev), ';').Skip(1).ToList();
        }

        /// <summary>
        /// A row with fewer than two fields throws on s[1].
        /// </summary>
        public static List<Orszag> Orszag =>
            orszag ?? (orszag = Lista("orszag.csv").Select(s => new Orszag { AllamNev = s[0], OrszagAzon = s[1] }).ToList());

        public static List<Tábla.Kozterulet> Kozterulet =>
            kozterulet ?? (kozterulet = Lista("kozterulet.csv").Select(s => new Tábla.Kozterulet { Nev = s[0] }).ToList());

        public static List<Iranyitoszam> Iranyitoszam =>
            iranyitoszam ?? (iranyitoszam = Lista("iranyitoszam.csv").Select(s => new Iranyitoszam { Szam = s[0], Varos = s[1] }).ToList());

        public static List<string[]> OlvasCSVFile(string fileName, char separator)
        {
            // Trimming only filters out whitespace-only lines, so fields keep their surrounding
            // spaces. Quotes get no special handling, so "a;b" becomes two fields.
            return File.ReadAllLines(fileName, Encoding.UTF8).Where(s => s.Trim() != "").Select(s => s.Split(separator)).ToList();
        }
    }
}
