/*
 * Laser date/time text: the Aplink date settings plus laser font type, an edit flag and its own
 * Propiedades, which hides BaseObject's.
 */
namespace BRIRITOR.Editor.Domain
{
    public class TextDateTimeLaser : TextObject, iDateTimeObject, iLaserObject
    {
        public FuentesLaser TipoFuente { get; set; }
        public bool Propiedades { get; set; }
        public string NombreVariable { get; set; }
        public string FormatoFecha { get; set; }
        public string IdiomaFecha { get; set; }
        public int offsetCaducidad { get; set; }
        public string UnidadCaducidad { get; set; }
        public bool Editado { get; set; }

    }
}
