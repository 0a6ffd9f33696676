using System;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Example balloon for frmGuardarComoPictograma: shows how a pictogram comes out on a dual
    /// color printer and on a single color one. A click anywhere, Esc or Enter closes it.
    /// </summary>
    public partial class frmGloboEjemploPictograma : Form
    {
        public frmGloboEjemploPictograma()
        {
            InitializeComponent();
            this.KeyPreview = true;
        }

        private void cerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmGloboEjemploPictograma_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                this.Close();
            }
        }
    }
}
