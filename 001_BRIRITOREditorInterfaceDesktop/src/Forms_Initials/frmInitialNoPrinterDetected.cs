using System;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Initials
{
    /// <summary>
    /// First-run notice: printers.xml lists no printer, so the printer form opens next. It only
    /// informs; accept, Esc or Enter closes it and the caller goes on to frmNewPrinter.
    /// </summary>
    public partial class frmInitialNoPrinterDetected : Form
    {
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        public frmInitialNoPrinterDetected(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.ctrl = ctrl;
            this.lblTitulo.Text = ctrl.Traductor("Frm_Initial_No_Printer_Detected_Title");
            this.Text = this.lblTitulo.Text;
            this.lblCuerpo.Text = ctrl.Traductor("Frm_Initial_No_Printer_Detected");
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmInitialNoPrinterDetected_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                picAccept_Click(null, null);
            }
        }
    }
}
