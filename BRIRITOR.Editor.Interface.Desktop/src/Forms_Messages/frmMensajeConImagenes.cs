using System;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Help dialog for the "fixed values as image" printing option: a translated title and text
    /// with two pictures, a text object and the image it is sent as. Accept, Esc or Enter closes it.
    /// </summary>
    public partial class frmMensajeConImagenes : Form
    {
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        public frmMensajeConImagenes(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.ctrl = ctrl;
            this.lblTitulo.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Fixed_as_Image");
            this.Text = this.lblTitulo.Text;
            this.lblCuerpo.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Fixed_as_Image_Info");
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmMensajeConImagenes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                picAccept_Click(null, null);
            }
        }
    }
}
