using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones
{
    /// <summary>
    /// Language packs (.ltf) for the Designer itself: lists AvailableLanguages.txt from the update
    /// server and downloads the checked ones into the LANG folder of the user's configuration
    /// folder, which Tools > Language lists and loads from.
    /// </summary>
    public partial class frmDownloadsLanguages : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        private ctrlPrincipal ctrl;
        private string directorio;
        private string urlIdiomas = "http://updates.example/UPDATE/DESIGNER/Languages/";

        public frmDownloadsLanguages(ctrlPrincipal ctrl, string directorio)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.directorio = directorio;
            if (ctrl.testMode) urlIdiomas = "http://updates.example/TEST/UPDATE/DESIGNER/Languages/";
            ConfigurarIdiomas();
            cargarIdiomas();
        }

        private void ConfigurarIdiomas()
        {
            Text = ctrl.Traductor("Frm_Languages_Updates_Title_Form");
            lblListIdiomasTitle.Text = ctrl.Traductor("Frm_Languages_Updates_ListPacksTitles").ToUpper();
            chkSelectAll.Text = ctrl.Traductor("Frm_Font_Updates_Select_All");
        }

        /// <summary>Fills the list with AvailableLanguages.txt, one file name a line.</summary>
        private void cargarIdiomas()
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    webClient.UseDefaultCredentials = true;
                    string lista = webClient.DownloadString(urlIdiomas + "AvailableLanguages.txt");
                    foreach (string linea in lista.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        chkListIdiomas.Items.Add(linea.Trim());
                }
                chkSelectAll.Visible = chkListIdiomas.Items.Count > 1;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_ERROR_Procces_Title"), ctrl.Traductor("Frm_Font_Updates_ERRO_Procces"), 2, true, false, "", 0, "");
                frm.ShowDialog();
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chkListIdiomas.Items.Count; i++)
                chkListIdiomas.SetItemChecked(i, chkSelectAll.Checked);
        }

        /// <summary>
        /// Downloads each checked pack; names that would land outside the LANG folder are refused.
        /// Packs that fail are listed at the end.
        /// </summary>
        private void picDescargar_Click(object sender, EventArgs e)
        {
            string carpeta = Path.Combine(directorio, "LANG");
            string baseDir = Path.GetFullPath(carpeta).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            List<string> noDescargados = new List<string>();
            pgrBar.Value = 0;
            pgrBar.Maximum = Math.Max(1, chkListIdiomas.CheckedItems.Count);
            pgrBar.Visible = true;
            using (WebClient webClient = new WebClient())
            {
                webClient.UseDefaultCredentials = true;
                foreach (object item in chkListIdiomas.CheckedItems)
                {
                    string fichero = item.ToString();
                    try
                    {
                        Directory.CreateDirectory(carpeta);
                        string destino = Path.Combine(carpeta, fichero);
                        if (!Path.GetFullPath(destino).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                            throw new ArgumentException("El nombre de fichero queda fuera de la carpeta de idiomas: " + fichero, "fichero");
                        lblIdiomaDescargado.Text = fichero;
                        lblIdiomaDescargado.Refresh();
                        webClient.DownloadFile(new Uri(urlIdiomas + fichero), destino);
                    }
                    catch (Exception ex)
                    {
                        Log.Warn(ex.ToString());
                        noDescargados.Add(fichero);
                    }
                    pgrBar.Value += 1;
                    pgrBar.Refresh();
                }
            }
            pgrBar.Visible = false;
            lblIdiomaDescargado.Text = string.Empty;
            frmMensajeUnicoOk msj;
            if (noDescargados.Count > 0)
                msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_ERROR_Procces_Title"), ctrl.Traductor("Frm_Font_Updates_ERRO_Procces") + "\n" + string.Join("\n", noDescargados), 2, true, false, "", 0, "");
            else
                msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_Fin_Procces_Title"), ctrl.Traductor("Frm_Font_Updates_Fin_Procces") + Environment.NewLine + ctrl.Traductor("Frm_Languages_Restart"), 2, true, false, "", 0, "");
            msj.ShowDialog();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmDownloadsLanguages_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
