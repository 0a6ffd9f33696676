using System.Windows.Forms;

namespace BRIRITOR.Editor.Core.Control.FCPictureBox
{
    /// <summary>
    /// PictureBox de las vistas previas del dialogo de abrir formato (MyOpenFileDialogControl2).
    /// </summary>
    public class FCPictureBox : PictureBox
    {
    }
}
