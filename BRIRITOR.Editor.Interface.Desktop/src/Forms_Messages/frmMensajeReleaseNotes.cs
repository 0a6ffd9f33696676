using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Shows the release notes downloaded from the update server next to the picture of the
    /// printer or program they belong to. Accept, Esc or Enter close it.
    /// </summary>
    public partial class frmMensajeReleaseNotes : Form
    {
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        public frmMensajeReleaseNotes(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string releaseNotes, Bitmap imagen)
        {
            InitializeComponent();
            KeyPreview = true;
            this.ctrl = ctrl;
            this.txtReleaseNotes.Text = releaseNotes;
            this.txtReleaseNotes.SelectionLength = 0;
            this.picImagen.BackgroundImage = imagen;
        }

        private void picAccept_MouseDown(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void frmMensajeReleaseNotes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                picAccept_MouseDown(null, null);
            }
        }
    }
}
