using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Message dialog with a title, a body and one picture under it. Accept, Esc or Enter closes it.
    /// </summary>
    public partial class frmMensajeConImagen : Form
    {
        public frmMensajeConImagen(string titulo, string cuerpo, Image imagen)
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.Text = titulo;
            this.lblTitulo.Text = titulo;
            this.lblCuerpo.Text = cuerpo;
            this.picImagen.BackgroundImage = imagen;
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmMensajeConImagen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                picAccept_Click(null, null);
            }
        }
    }
}
