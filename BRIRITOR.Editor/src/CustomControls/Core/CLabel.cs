using System.Windows.Forms;

namespace BRIRITOR.Editor.Core.Control
{
    /// <summary>Etiqueta de los formularios de formas.</summary>
    public class CLabel : Label
    {
    }
}
