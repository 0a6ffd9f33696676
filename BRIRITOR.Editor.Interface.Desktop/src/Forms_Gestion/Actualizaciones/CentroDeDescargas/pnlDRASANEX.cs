/*
 * Builds a download-center panel whose labels are translated through ctrl.Traductor and whose
 * picture boxes start downloads. The offline picture opens a modal dialog with "DRASANEX". The app
 * picture passes a web address to Process.Start.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using ClaseImagenes;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas
{
    public partial class pnlDRASANEX : UserControl
    {
        private ctrlPrincipal ctrl;
        private FormMain frmmain;

        public pnlDRASANEX(ctrlPrincipal ctrl, FormMain frmmain)
        {
            this.ctrl = ctrl;
            this.frmmain = frmmain;
            // InitializeComponent must run before the two calls below, since they write to labels
            // it creates. ctrl is stored first because both calls use ctrl.Traductor.
            InitializeComponent();
            AddToolTipToLabel();
            ConfigurarIdiomas();
        }

        /// <summary>
        /// Sirve para configurar los idiomas, esto container el componente
        /// </summary>
        private void ConfigurarIdiomas()
        {

            // Each key replaces the designer's English default text. lbDownload and lbOthers are
            // group boxes, so their captions change too.
            this.Text = ctrl.Traductor("Frm_DownloadCenter_Download_Center");
            lbDownloads.Text = ctrl.Traductor("Frm_DownloadCenter_Downloads");
            lbAppCode.Text = ctrl.Traductor("Frm_DownloadCenter_AppCode");
            lbDownload.Text = ctrl.Traductor("Frm_DownloadCenter_PrinterSoftware");
            lbOffline.Text = ctrl.Traductor("Frm_DownloadCenter_Offline");
            lbOthers.Text = ctrl.Traductor("Frm_DownloadCenter_Others");
        }

        private void AddToolTipToLabel()
        {
            // ShowAlways lets the tip appear even when the parent form is not active. The tip text
            // is translated only once, here.
            var toolTip1 = new ToolTip
            {
                IsBalloon = false,
                ShowAlways = true
            };

            toolTip1.SetToolTip(lbAppCode, ctrl.Traductor("Frm_DownloadCenter_TooltipAppCode"));
        }

        private void picOnline_Click(object sender, EventArgs e)
        {
            frmmain.loaderToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// Opens modally, so this handler waits until the dialog closes. pnlNegras opens the same
        /// form with "MRX" instead of "DRASANEX".
        /// </summary>
        private void picOffline_Click(object sender, EventArgs e)
        {
            frmDownloadsPrinterOffline formulario = new frmDownloadsPrinterOffline(ctrl,"DRASANEX");
            formulario.ShowInTaskbar = false;
            formulario.ShowDialog(); 
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // after the dialog returns.
            formulario.Dispose();
        }

        private void picAppCode_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://play.google.com/store/apps/details?id=com.zaldenia.briritor.appcode&hl=es_MX&gl=US");
        }
    }
}
