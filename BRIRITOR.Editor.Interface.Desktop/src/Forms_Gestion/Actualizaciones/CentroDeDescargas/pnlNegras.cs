/*
 * Builds the second download-center panel, which translates its labels through ctrl.Traductor and
 * routes each picture click to an action. The offline picture opens a modal dialog with "MRX", and
 * the other three pictures forward to handlers on frmmain. ctrl must be set and
 * InitializeComponent must be done before ConfigurarIdiomas runs.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using System.Windows.Media;
using Brushes = System.Windows.Media.Brushes;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas
{
    public partial class pnlNegras : UserControl
    {
        private ctrlPrincipal ctrl;
        private FormMain frmmain;

        public pnlNegras(ctrlPrincipal ctrl, FormMain frmmain)
        {
            this.ctrl = ctrl;
            this.frmmain = frmmain;
            InitializeComponent();
            ConfigurarIdiomas();
        }

        /// <summary>
        /// Sirve para configurar los idiomas, esto container el componente
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.Text = ctrl.Traductor("Frm_DownloadCenter_Download_Center");
            lbDownloads.Text = ctrl.Traductor("Frm_DownloadCenter_Downloads");
            lbUserInterface.Text = ctrl.Traductor("Frm_DownloadCenter_UserInterface");
            lbOnline.Text = ctrl.Traductor("Frm_DownloadCenter_Online");
            lbOffline.Text = ctrl.Traductor("Frm_DownloadCenter_Offline");
            lbFonts.Text = ctrl.Traductor("Frm_DownloadCenter_Fonts");
            lbPictures.Text = ctrl.Traductor("Frm_DownloadCenter_Pictures");
            lbOthers.Text = ctrl.Traductor("Frm_DownloadCenter_Others");
        }

        private void picOnline_Click(object sender, EventArgs e)
        {
            // Unlike the fonts and pictures handlers, this one passes the panel itself as sender
            // and null event arguments.
            frmmain.printerSoftwareToolStripMenuItem_Click(this, null);
        }

        private void picOffline_Click(object sender, EventArgs e)
        {
            // The same offline dialog as in pnlDRASANEX, with "MRX" as the second argument.
            frmDownloadsPrinterOffline formulario = new frmDownloadsPrinterOffline(ctrl, "MRX");
            formulario.ShowInTaskbar = false;
            formulario.ShowDialog();
            // Released explicitly because a dialog closed after ShowDialog is not disposed.
            formulario.Dispose();
        }

        private void picFonts_Click(object sender, EventArgs e)
        {
            ((PictureBox) sender).Name = "picFontsNegras";
            frmmain.fontUploaderToolStripMenuItem_Click(sender,e);
        }

        private void picPictures_Click(object sender, EventArgs e)
        {
            ((PictureBox)sender).Name = "picPicturesNegras";
            frmmain.pictureLoaderToolStripMenuItem_Click(sender, e);
        }
    }
} 
