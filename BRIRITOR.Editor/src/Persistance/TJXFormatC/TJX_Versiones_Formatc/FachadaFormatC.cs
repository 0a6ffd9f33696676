using System;
using System.Linq;

namespace BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc
{
    public static class FachadaFormatC
    {
        public static ITJX_ControlFormatc getControl(string version)
        {
            if (version != null && version != string.Empty)
            {
                double aux;
                double.TryParse(CambiarElSeparadorDeDecimalesPorElCulture(version), out aux);
                // The switch compares the original text, not the converted number. Only "2.5" to
                // "2.9" give FormatCV2_9EInferiores, and anything else, including "2,5", gives
                // FormatCV3_0.
                switch (version)
                {                    
                    
                    //Devuelve la instancia Interfaz ITJX_ControlFormatc de cada version de código de C++ (Formato C).
                    //La Instancia Singletón lo que hace es retornar una nueva instancia del control. Siempre y cuando no se haya creado antes. 
                    case "2.5":
                        return FormatCV2_9EInferiores.Instance;
                    case "2.6":
                        return FormatCV2_9EInferiores.Instance;
                    case "2.7":
                        return FormatCV2_9EInferiores.Instance;
                    case "2.8":
                        return FormatCV2_9EInferiores.Instance;
                    case "2.9":
                        return FormatCV2_9EInferiores.Instance;
                    case "3.0":
                        return FormatCV3_0.Instance;
                    case "3.1":
                        return FormatCV3_0.Instance;
                    case "3.2":
                        return FormatCV3_0.Instance;
                    case "3.3":                    
                        return FormatCV3_0.Instance;
                    case "4.0":                    
                        return FormatCV3_0.Instance;
                    default:
                        return FormatCV3_0.Instance;   
                }
            }
            //Si el numero de version es nulo, devuelve el control con el código de C++ mas estable.
            else
                return FormatCV3_0.Instance;
        }

        //Metodo a partir de una version, cambiar el punto separador de números decimales por el tipo de Culture. 
        public static string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
        {
            // Example: with a "," culture "3.0" becomes "3,0", and with a "." culture "3,0"
            // becomes "3.0". When the text holds a comma, any dots in it are left unchanged.
            string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string nuevaVersion = valor;
            
            if (nuevaVersion.Contains(","))
                nuevaVersion = nuevaVersion.Replace(',', Convert.ToChar(decimalSeparator));
            else if (nuevaVersion.Contains("."))
                nuevaVersion = nuevaVersion.Replace('.', Convert.ToChar(decimalSeparator));

            return nuevaVersion;
        }
    }
}
