/*
 * Picks the ITJX_Control singleton for a version string, and rewrites a string's decimal separator
 * to the one used by the current culture.
 */
using System;
using System.Linq;

namespace BRIRITOR.TJX.Control.Funciones_Versiones_TJX
{
    public static class Facana
    {
        public static ITJX_Control getControl(string version)
        {
            // A null or empty version returns TJX_UBT20.Instance.
            if(version != null && version != String.Empty)
            {
                double versionDouble;
                double.TryParse(CambiarElSeparadorDeDecimalesPorElCulture(version), out versionDouble);

                // Commas become dots and the result must match a label exactly, e.g. "2,8" gives
                // "2.8" and TJX_2_7. Strings like "3" or "2.50" fall to the default.
                switch (version.Replace(',', '.'))
                {
                    case "2.5":
                        return TJX_2_5.Instance;
                    case "2.6":
                        return TJX_2_6.Instance;
                    case "2.7":
                        return TJX_2_7.Instance;
                    case "2.8":
                        return TJX_2_7.Instance;
                    case "2.9":
                        return TJX_2_7.Instance;
                    case "3.0":
                        return TJX_UBT20.Instance;
                    default:
                        return TJX_UBT20.Instance;
                }
            }
            else
            {
                return TJX_UBT20.Instance;
            }
        }

        public static string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
        {
            string nsd = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string retorno = valor;
            // Only one kind of separator is replaced: if any comma is present, dots are left
            // unchanged. Convert.ToChar throws if the culture separator is not exactly one
            // character.
            if (retorno.Contains(","))
            {
                retorno = retorno.Replace(',', Convert.ToChar(nsd));
            }
            else if (retorno.Contains("."))
            {
                retorno = retorno.Replace('.', Convert.ToChar(nsd));
            }

            return retorno;
        }
    }
}
