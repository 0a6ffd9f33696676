/*
 * Laser literal text adding font type and an edit flag, and hiding Propiedades.
 */
namespace BRIRITOR.Editor.Domain
{
    public class TextLiteralLaser : TextObject, iLiteralObject, iLaserObject
    {
        public FuentesLaser TipoFuente { get; set; }
        public bool Propiedades { get; set; }
        public bool Editado { get; set; }
    }

}
