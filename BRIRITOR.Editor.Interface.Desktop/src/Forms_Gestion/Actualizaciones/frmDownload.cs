using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>
    /// Downloads the Designer installer published in ubsdesigner.txt (httpPath) to localPath with a
    /// progress bar, next to the notes that came with it. Once the file is there, Accept starts it.
    /// nueva tells a newer version (true) from downloading the installer again (false).
    /// </summary>
    public partial class frmDownload : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        private ctrlPrincipal ctrl;
        private string httpPath;
        private string localPath;
        private WebClient webClient;
        private bool descargado;

        public frmDownload(ctrlPrincipal ctrl, string httpPath, string localPath, string[] upgradeInfo, Version version, bool nueva)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.httpPath = httpPath;
            this.localPath = localPath;
            string textoVersion = version == null ? string.Empty : " " + version.ToString();
            lblTitulo.Text = nueva ? "New version" + textoVersion + " available" : "Download Designer" + textoVersion;
            txtInformacion.Text = upgradeInfo == null ? string.Empty : string.Join("\r\n", upgradeInfo);
            lblEstado.Text = Path.GetFileName(localPath);
            picAccept.Enabled = false;
        }

        private void frmDownload_Shown(object sender, EventArgs e)
        {
            try
            {
                webClient = new WebClient();
                webClient.UseDefaultCredentials = true;
                webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
                webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
                webClient.DownloadFileAsync(new Uri(httpPath), localPath);
            }
            catch (Exception ex)
            {
                MostrarError(ex);
            }
        }

        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            pgrDescarga.Value = e.ProgressPercentage;
        }

        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;
            if (e.Error != null)
            {
                MostrarError(e.Error);
                return;
            }
            descargado = true;
            pgrDescarga.Value = 100;
            lblEstado.Text = localPath;
            picAccept.Enabled = true;
        }

        private void MostrarError(Exception ex)
        {
            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            lblEstado.Text = ctrl.Traductor("Frm_Message_Title_Error") + ": " + ex.Message;
        }

        /// <summary>Starts the downloaded installer and closes.</summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            if (!descargado)
                return;
            try
            {
                Process.Start(localPath);
                Close();
            }
            catch (Exception ex)
            {
                MostrarError(ex);
            }
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>A download still running is cancelled and its partial file removed.</summary>
        private void frmDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (webClient == null)
                return;
            if (webClient.IsBusy)
            {
                webClient.CancelAsync();
                try
                {
                    if (File.Exists(localPath)) File.Delete(localPath);
                }
                catch (Exception ex)
                {
                    Log.Warn(ex.ToString());
                }
            }
            webClient.Dispose();
        }
    }
}
