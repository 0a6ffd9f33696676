/*
 * A smaller download-center panel with two picture boxes, one for the designer application and one
 * for language packs. The constructor keeps the shared ctrlPrincipal and FormMain, builds the
 * controls, then translates the captions. Each click handler passes this and null to a FormMain
 * handler.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas
{
    public partial class pnlDesigner : UserControl
    {
        BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        FormMain frmmain;

        public pnlDesigner(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, FormMain frmmain)
        {
            this.ctrl = ctrl;
            this.frmmain = frmmain;
            InitializeComponent();
            ConfigurarIdiomas();
        }

        /// <summary>
        /// Each caption is looked up by key through ctrl.Traductor, overwriting the Designer text.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.Text = ctrl.Traductor("Frm_DownloadCenter_Download_Center");
            lbDownloads.Text = ctrl.Traductor("Frm_DownloadCenter_Downloads");
            lbApplication.Text = ctrl.Traductor("Frm_DownloadCenter_Application");
            lbOthers.Text = ctrl.Traductor("Frm_DownloadCenter_Others");
            lbLanguages.Text = ctrl.Traductor("Frm_DownloadCenter_LanguagePack");
            lbOthers.Text = ctrl.Traductor("Frm_DownloadCenter_Others");
        }

        private void picDesigner_Click(object sender, EventArgs e)
        {
            frmmain.bririTorDesignerToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// This uses FormMain's languagePacksToolStripMenuItem_Click handler, not the
        /// languagePacksLCX_Click handler used by pnlAzules.
        /// </summary>
        private void picLanguage_Click(object sender, EventArgs e)
        {
            frmmain.languagePacksToolStripMenuItem_Click(this, null);
        }
    }
}
