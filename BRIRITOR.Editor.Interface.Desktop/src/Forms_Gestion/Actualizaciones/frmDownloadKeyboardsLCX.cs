using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Rebex.Net;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones
{
    /// <summary>
    /// Keyboard files for the current LCX printer (FormMain opens it for Aplink 8 and later): lists
    /// AvailableKeyboards.txt from the update server, downloads the checked files and copies them to
    /// the printer's SDCARD over FTP, as frmDownloadLanguagesLCX does with language packs.
    /// </summary>
    public partial class frmDownloadKeyboardsLCX : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        private ctrlPrincipal ctrl;
        private string urlTeclados = "http://updates.example/UPDATE/LCX/Keyboards/";
        private const string carpetaDescarga = @"C:/BRIRITOR/TMP/LCX/Keyboards";

        public frmDownloadKeyboardsLCX(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            if (ctrl.testMode) urlTeclados = "http://updates.example/TEST/UPDATE/LCX/Keyboards/";
            chkSelectAll.Text = ctrl.Traductor("Frm_Font_Updates_Select_All");
            cargarTeclados();
        }

        /// <summary>Fills the list with AvailableKeyboards.txt, one file name a line.</summary>
        private void cargarTeclados()
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    webClient.UseDefaultCredentials = true;
                    string lista = webClient.DownloadString(urlTeclados + "AvailableKeyboards.txt");
                    foreach (string linea in lista.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        chkListTeclados.Items.Add(linea.Trim());
                }
                chkSelectAll.Visible = chkListTeclados.Items.Count > 1;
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
            for (int i = 0; i < chkListTeclados.Items.Count; i++)
                chkListTeclados.SetItemChecked(i, chkSelectAll.Checked);
        }

        /// <summary>
        /// Logs in to the printer's FTP (falling back to anonymous like the language packs), then
        /// downloads and puts each checked file; files that fail are listed at the end.
        /// </summary>
        private void picDescargar_Click(object sender, EventArgs e)
        {
            List<string> noEnviados = new List<string>();
            Ftp ftp = new Ftp();
            try
            {
                try
                {
                    ftp.Encoding = Encoding.UTF8;
                    ftp.Connect(ctrl.machine.PRINTER_IP);
                    ftp.Login("<FTP_USER>", "<FTP_PASSWORD>");
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    ftp.Dispose();
                    ftp = new Ftp();
                    ftp.Encoding = Encoding.UTF8;
                    ftp.Connect(ctrl.machine.PRINTER_IP);
                    ftp.Login("anonymous", "my@password");
                }

                string baseDir = Path.GetFullPath(carpetaDescarga).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(carpetaDescarga);
                pgrBar.Value = 0;
                pgrBar.Maximum = Math.Max(1, chkListTeclados.CheckedItems.Count);
                pgrBar.Visible = true;
                using (WebClient webClient = new WebClient())
                {
                    webClient.UseDefaultCredentials = true;
                    foreach (object item in chkListTeclados.CheckedItems)
                    {
                        string fichero = item.ToString();
                        try
                        {
                            string local = Path.Combine(carpetaDescarga, fichero);
                            if (!Path.GetFullPath(local).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                                throw new ArgumentException("El nombre de fichero queda fuera de la carpeta de descarga: " + fichero, "fichero");
                            lblTecladoEnviado.Text = fichero + "  " + ctrl.machine.PRINTER_NAME + " " + ctrl.machine.PRINTER_IP;
                            lblTecladoEnviado.Refresh();
                            webClient.DownloadFile(new Uri(urlTeclados + fichero), local);
                            ftp.PutFile(local, "\\SDCARD\\" + fichero);
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(ex.ToString());
                            noEnviados.Add(fichero);
                        }
                        pgrBar.Value += 1;
                        pgrBar.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("You_must_check_the_printer_connection"), 1, true);
                frm.ShowDialog();
                return;
            }
            finally
            {
                ftp.Dispose();
                pgrBar.Visible = false;
            }
            frmMensajeUnicoOk msj;
            if (noEnviados.Count > 0)
                msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_ERROR_Procces_Title"), ctrl.Traductor("Frm_Font_Updates_ERRO_Procces") + "\n" + string.Join("\n", noEnviados), 2, true, false, "", 0, "");
            else
                msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_Fin_Procces_Title"), ctrl.Traductor("Frm_Font_Updates_Fin_Procces"), 2, true, false, "", 0, "");
            msj.ShowDialog();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmDownloadKeyboardsLCX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
