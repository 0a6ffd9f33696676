/*
 * A download-center panel whose picture boxes each start one download or loader action, grouped by
 * the Designer under loader, user interface and other items. The constructor keeps the shared
 * ctrlPrincipal and the owning FormMain, builds the controls, then replaces the Designer's
 * placeholder captions with text from ctrl.Traductor. Most click handlers pass this and null to a
 * handler on FormMain, so the work runs in the main form's code.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas
{
    public partial class pnlAzules : UserControl
    {
        BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        FormMain frmmain;

        public pnlAzules(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, FormMain frmmain)
        {
            // Both fields must be set before ConfigurarIdiomas runs, because it calls
            // ctrl.Traductor.
            this.ctrl = ctrl;
            this.frmmain = frmmain;
            InitializeComponent();
            // Runs after InitializeComponent, since the labels it writes to do not exist before
            // then.
            ConfigurarIdiomas();
        }
        private void ConfigurarIdiomas()
        {
            this.Text = ctrl.Traductor("Frm_DownloadCenter_Download_Center");
            lbDownloads.Text = ctrl.Traductor("Frm_DownloadCenter_Downloads");
            lbOnline.Text = ctrl.Traductor("Frm_DownloadCenter_Online");
            lbOffline.Text = ctrl.Traductor("Frm_DownloadCenter_Offline");
            lbUserInterface.Text = ctrl.Traductor("Frm_DownloadCenter_UserInterface");
            lbKeyboards.Text = ctrl.Traductor("Frm_DownloadCenter_Keyboards");
            lbFonts.Text = ctrl.Traductor("Frm_DownloadCenter_Fonts");
            lbPictures.Text = ctrl.Traductor("Frm_DownloadCenter_Pictures");
            lbOthers.Text = ctrl.Traductor("Frm_DownloadCenter_Others");
        }

        private void picOnline_Click(object sender, EventArgs e)
        {
            frmmain.loaderToolStripMenuItem_Click(this, null);
        }

        private void picOffline_Click(object sender, EventArgs e)
        {
            frmmain.loaderToolStripMenuItemUSB_Click(this, null);
        }

        private void picKeyboards_Click(object sender, EventArgs e)
        {
            frmmain.downloadKeyboardsLCXToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// The clicked box is renamed before forwarding, and FormMain receives that box as sender
        /// along with the original event arguments.
        /// </summary>
        private void picFonts_Click(object sender, EventArgs e)
        {
            (sender as PictureBox).Name = "picFontsAzules";
            frmmain.fontUploaderToolStripMenuItem_Click(sender, e);
        }

        private void picPictures_Click(object sender, EventArgs e)
        {
            (sender as PictureBox).Name = "picPicturesAzules";
            frmmain.pictureLoaderToolStripMenuItem_Click(sender, e);
        }

        private void picUIOnline_Click(object sender, EventArgs e)
        {
            frmmain.printerSoftwareToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// Opens a modal dialog built from ctrl and a fixed string; the using block disposes it
        /// once ShowDialog returns.
        /// </summary>
        private void picUIOffline_Click(object sender, EventArgs e)
        {
            using (var frm = new frmDownloadsPrinterOffline(ctrl, "MRX72") { ShowInTaskbar = false })
                frm.ShowDialog();
        }

        private void picLanguages_Click(object sender, EventArgs e)
        {
            frmmain.languagePacksLCX_Click(this, null);
        }
    }
}
