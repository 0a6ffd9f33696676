/*
 * Supplies a fixed catalogue of printer entries whose fields are all strings. getPrinterList
 * builds and returns a new list on every call, so a caller can change its copy without affecting
 * later calls.
 */
using System.Collections.Generic;

namespace BRIRITOR.Editor
{
    public class Printers
    {
        /// <summary>
        /// Because this is a struct, each entry is copied by value, and any field not set in the
        /// list initializer stays null.
        /// </summary>
        public struct PrinterData
        {
            public string Tipo;
            public string Nombre;
            public string SO;
            /// <summary>
            /// Held as text such as "71.8", so callers must parse it before using it as a number.
            /// </summary>
            public string Area;
            public string Focal;
        }

        public static List<PrinterData> getPrinterList()
        {
            // Only four entries set SO, each to "Windows", and the rest leave it null; every entry
            // sets Focal to an empty string.
            List<PrinterData> ts = new List<PrinterData>
            {
                new PrinterData { Tipo = "APLINK", Nombre = "LCX17", Area = "17", Focal = "" },
                new PrinterData { Tipo = "APLINK", Nombre = "LCX72", Area = "71.8", Focal = "" },
                new PrinterData { Tipo = "APLINK", Nombre = "MRX72", Area = "71.8", Focal = "" },
                new PrinterData { Tipo = "APLINK", Nombre = "MRX140", Area = "143.6", Focal = "" },
                new PrinterData { Tipo = "APLINK", Nombre = "MR2 735", Area = "71.8", Focal = "" , SO = "Windows" },
                new PrinterData { Tipo = "APLINK", Nombre = "MRX 735", Area = "71.8", Focal = "" , SO = "Windows" },
                new PrinterData { Tipo = "APLINK", Nombre = "MRX 1435", Area = "143.6", Focal = "" , SO = "Windows" },
                new PrinterData { Tipo = "APLINK", Nombre = "BICOLOR MRX 735", Area = "71.8", Focal = "" },
                new PrinterData { Tipo = "APLINK", Nombre = "BICOLOR MRX 72", Area = "71.8", Focal = "" },
                new PrinterData { Tipo = "APLINK", Nombre = "UVX 735", Area = "71.8", Focal = "" , SO = "Windows" },
                new PrinterData { Tipo = "TJX", Nombre = "TJX", Area = "12.7", Focal = "" },
            };
            return ts;
        }
    }
}
