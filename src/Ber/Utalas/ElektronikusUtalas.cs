/*
 * Shared base for the bank-file writers: it holds the transfer list and provides helpers for file
 * names, fallback dates, zero-padded amounts, bare account digits, remark slices and writing
 * lines. Subclasses build their lines and pass them to Ment, which writes them with CRLF endings
 * in the encoding they choose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ber.CustomControls.AtutalasiMegbizasControl;
using ClassExtensions;

namespace Ber
{
    /// <summary>
    /// Elektronikus átutalási állományok közös része: állománynév, összeg, dátumok, közlemény darabolása, mentés
    /// </summary>
    abstract class ElektronikusUtalas
    {
        protected List<AtutalandoElem> Atutalandok;

        protected ElektronikusUtalas(List<AtutalandoElem> atutalandok)
        {
            Atutalandok = atutalandok;
        }

        protected static string FileNev(string elotag, string kiterjesztes)
        {
            // The name is the prefix, the formatted company id, then the month and day of the
            // payroll date, so files with the same prefix from the same date overwrite each other.
            return elotag + Segedeszkoz.VAzonMegjelenitFormara(Globalis.AktualisVAzon) + Globalis.AktualisSzamfejtesiDatum.ToString("MMdd") + "." + kiterjesztes;
        }

        protected static DateTime Erteknap(AtutalandoElem a) => a.ErtekNap ?? Globalis.AktualisSzamfejtesiDatum;

        protected static DateTime Kelte(AtutalandoElem a) => a.MegbizasKelte ?? Globalis.AktualisSzamfejtesiDatum;

        protected static string Osszeg(decimal osszeg, int hossz)
        {
            // Pads with zeros on the left and keeps the rightmost hossz characters; for example,
            // 1234.9 with hossz 6 gives 001234.
            return Segedeszkoz.Right(new string('0', hossz) + ((long)osszeg).ToString(), hossz);
        }

        protected static string Szamla(string formazott)
        {
            return (formazott ?? "").Replace("-", "").Replace(" ", "");
        }

        protected static string KozlemenyResz(string kozlemeny, int resz, int hossz)
        {
            // Pads the text to (resz+1)*hossz so the slice always exists, then takes slice resz;
            // for example, resz 1 with hossz 32 gives characters 32 to 63.
            return (kozlemeny ?? "").FixHossz((resz + 1) * hossz).Substring(resz * hossz, hossz);
        }

        protected bool Ment(string TeljesFileNev, IEnumerable<string> sorok, Encoding kodolas)
        {
            try
            {
                Directory.CreateDirectory(TeljesFileNev.GetDirectoryNameEx());
                // Every line, including the last, ends in CRLF; enumerating sorok here also runs
                // any lazy record generator.
                File.WriteAllText(TeljesFileNev, string.Concat(sorok.Select(s => s + "\r\n")), kodolas);
                return true;
            }
            catch
            {
                // Any exception, including one thrown by a lazy line generator, is shown to the
                // user and turned into false.
                MsgBox.Hiba("Hiba az elektronikus átutalási állomány előállítása közben!", "Hiba!");
                return false;
            }
        }
    }
}
