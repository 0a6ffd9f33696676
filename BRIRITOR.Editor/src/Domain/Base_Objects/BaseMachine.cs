/*
 * Holds one machine's settings as flat public properties, mostly strings, along with a nested
 * heads type for per-head data kept in LISTA_CABEZALES. The only behavior is a helper that
 * rewrites the decimal separator of a numeric string to the current culture's one. Nothing here
 * ties the HEADS count to the length of LISTA_CABEZALES, so whoever fills them keeps the two
 * consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Globalization;




namespace BRIRITOR.Editor.Domain.Base_Objects
{
    [Serializable]
    public class BaseMachine
    {

        #region Propiedades para el Tjx Aplink

        public string TYPE { get; set; }
        public string HEIGHT { get; set; }
        public string WIDTH { get; set; }
        public string FOCAL { get; set; }
        public string NAME { get; set; }
        public double PRINT_SPEED { get; set; }
        public  string PRINT_DIRECTION { get; set; }
        public bool ROTATE_180 { get; set; }
        public double CELL_DELAY { get; set; }
        public bool ENCODER { get; set; }
        public int HEADS { get; set; }
        public List<heads> LISTA_CABEZALES { get; set; }
        public string LASER_GAINHD { get; set; }
        public string LASER_LAST_FREQ { get; set; }
        public string LASER_DUTY { get; set; }
        public string LASER_MARK_SPEED { get; set; }
        public string LASER_JUMP_SPEED { get; set; }
        public string LASER_MARK_DELAY { get; set; }
        public string LASER_JUMP_DELAY { get; set; }
        public string LASER_POL_DELAY { get; set; }
        public string LASER_LON_DELAY { get; set; }
        public string LASER_LOFF_DELAY { get; set; }
        public string LASER_PIXELL_TIME { get; set; }
        public string BITMAP { get; set; }
        public string CONSUMPTION { get; set; }
        public int RESOLUCION_HORIZONTAL { get; set; }
        public int RESOLUCION_VERTICAL { get; set; }
        public string DPI { get; set; }
        public double DELAY { get; set; }
        public string REV_VERT { get; set; }
        public string REV_HORIZ { get; set; }
        public string MODE { get; set; }
        public string MODECELLLCX { get; set; }

        public double TIME_PERIOD { get; set; }
        public double DISTANCE { get; set; }
        
        #endregion


        #region Métodos para la compatibilidad del idioma

        /// <summary>
        /// Replaces every comma if any is present, otherwise every dot, with the culture separator,
        /// so only one kind is ever changed. With a "." culture, "12,5" becomes "12.5", but
        /// "1,234.5" becomes "1.234.5". A null valor throws at Contains, and Convert.ToChar
        /// requires the separator to be exactly one character.
        /// </summary>
        public string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
        {
            var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string valorACambiar = valor;

            if (valorACambiar.Contains(","))
            {
                valorACambiar = valorACambiar.Replace(',', Convert.ToChar(decimalSeparator));
            }
            else if (valorACambiar.Contains("."))
            {
                valorACambiar = valorACambiar.Replace('.', Convert.ToChar(decimalSeparator));
            }
            return valorACambiar;
        }
        #endregion

        public class heads
        {
            public int POSICION_CANVAS { get; set; }
            public int ID_CABEZAL { get; set; }
            public string COLOR_CABEZAL { get; set; }

            public string alturaCabezal { get; set; }

            
        }
    }
}
