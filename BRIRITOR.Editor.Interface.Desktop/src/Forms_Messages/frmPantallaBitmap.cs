using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Shows a bitmap (a label preview or a format picture) filling the window, scaled to keep its
    /// proportions. Callers may set Width and Height before ShowDialog. A click, Esc or Enter closes
    /// it.
    /// </summary>
    public partial class frmPantallaBitmap : Form
    {
        public frmPantallaBitmap(Bitmap imagen)
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.picImagen.BackgroundImage = imagen;
        }

        private void cerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmPantallaBitmap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                this.Close();
            }
        }
    }
}
