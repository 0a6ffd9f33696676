using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.WebConectarImpresoraMRXV2
{
    public partial class frmWebBrowserMaquinaV2 : Form
    {
        private ctrlPrincipal ctrl;

        public frmWebBrowserMaquinaV2(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            CargarWeb();
        }

        public void CargarWeb()
        {
            // Uri throws if the IP does not form a valid address, and that escapes the
            // constructor.
            Uri u = new Uri("http://" + ctrl.machine.PRINTER_IP);
            this.webBrowser.Navigate(u);
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
