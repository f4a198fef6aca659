/*
 * Plain string holders: Orszag and Iranyitoszam each pair two strings, and Kozterulet, in
 * namespace Ber.Tábla, keeps one.
 */
namespace Ber.Konstans
{
    public class Orszag
    {
        public string AllamNev { get; set; }
        public string OrszagAzon { get; set; }
    }

    public class Iranyitoszam
    {
        public string Szam { get; set; }
        public string Varos { get; set; }
    }
}

namespace Ber.Tábla
{
    public class Kozterulet
    {
        public string Nev { get; set; }
    }
}
