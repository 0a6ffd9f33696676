/*
 * Laser counter text with the same counter settings as the Aplink one, plus font type and an edit
 * flag; iLaserObject makes isLaserObject true.
 */
namespace BRIRITOR.Editor.Domain
{
    public class TextCounterLaser : TextObject, iCounterObject, iLaserObject
    {
        public long CounterValue { get; set; }
        public long CounterJump { get; set; }
        public long CounterDirection { get; set; }
        public int CounterMinimumDigits { get; set; }
        public long CounterFormat { get; set; }
        public long CounterEndValue { get; set; }
        public long CounterStartValue { get; set; }
        public string NombreVariable { get; set; }
        public FuentesLaser TipoFuente { get; set; }
        /// <summary>
        /// Hides the virtual BaseObject.Propiedades, so a BaseObject reference reads a separate
        /// value.
        /// </summary>
        public bool Propiedades { get; set; }
        public bool Editado { get; set; }
        public long SumarCada { get; set; }

    }

}
