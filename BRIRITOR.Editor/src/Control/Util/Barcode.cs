using System;

namespace BRIRITOR.Util
{
    /// <summary>Cálculos de dígitos de control de códigos de barras.</summary>
    public static class Barcode
    {
        /// <summary>
        /// Dígito de control módulo 10 (GS1: EAN, UPC, GTIN, SSCC): desde la cifra de la derecha,
        /// pesos 3 y 1 alternos; el dígito es lo que falta a la suma para la decena siguiente.
        /// Lanza FormatException si el texto tiene algo que no es una cifra.
        /// </summary>
        public static int Modulo10(string numero)
        {
            int suma = 0;
            bool pesoTres = true;
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                if (!char.IsDigit(numero[i])) throw new FormatException("Modulo10: " + numero);
                int cifra = numero[i] - '0';
                suma += pesoTres ? cifra * 3 : cifra;
                pesoTres = !pesoTres;
            }
            return (10 - (suma % 10)) % 10;
        }
    }
}
