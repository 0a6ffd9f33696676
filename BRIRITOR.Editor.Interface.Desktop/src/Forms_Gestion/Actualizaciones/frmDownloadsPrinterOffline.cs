/*
 * Lets the user copy a printer firmware update from a download server onto a connected removable
 * drive. When the form is shown it fills the destination list from the controller's connected
 * drives and the printer list from a fixed set of entries; selecting a printer swaps the picture
 * and reads the published version and revision from that printer's remote list file. Accept
 * rebuilds a local working folder, maps the selection to a list-file URL and a server folder key,
 * and downloads the matching files into the chosen drive. Test mode on the controller redirects
 * every update URL to the test tree on the same server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using log4net;

using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones
{
    public partial class frmDownloadsPrinterOffline : Form
    {
        #region Atributos

        /// <summary>
        /// Shared logger for every failure this form records; each entry is prefixed with the
        /// reflected type and method name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// Main controller, supplying translations, test mode, the connected drives and the
        /// application name.
        /// </summary>
        private ctrlPrincipal ctrl;

        /// <summary>
        /// These three are overwritten on every printer selection with the first three lines of the
        /// remote list file.
        /// </summary>
        public string nombreFicheroORuta = string.Empty;
        public string versionFicheroColgado  = string.Empty;
        public string revisionFicheroColgado = string.Empty;
        /// <summary>
        /// Set only by crearPath, which runs before each download.
        /// </summary>
        public string directorio = string.Empty;
        public string path = string.Empty;


        /// <summary>
        /// Created on each release-notes request and disposed at the end of that request.
        /// </summary>
        private WebClient webClient;
        /// <summary>
        /// Model code passed by the caller; an empty value leaves the printer list selectable, any
        /// other value selects an entry and locks the list.
        /// </summary>
        private string modelo = string.Empty;
        /// <summary>
        /// Credentials sent with every WebClient file download; the list-file requests use default
        /// credentials instead.
        /// </summary>
        private string usuario = "update.user";
        private string pass = "<password>";
        private static object lockObj = new object();

        #endregion

        public frmDownloadsPrinterOffline(ctrlPrincipal ctrl, string modelo = "")
        {
            // Must run first, because ConfigurarIdiomas writes into the labels it creates.
            InitializeComponent();
            
            this.ctrl = ctrl;

            // Replaces the design-time texts with translated ones; the version label is not
            // included and keeps its design text until a printer is selected.
            this.ConfigurarIdiomas();

            // Stored now but read only in the Shown handler, so the preselection happens after the
            // form is visible.
            this.modelo = modelo;

            #region TEST_MODE
            // The warning is modal and appears from the constructor, so it is dismissed before the
            // form itself is shown.
            if (ctrl.testMode)
            {
                frmMensajeUnicoOk f = new frmMensajeUnicoOk("OJO TIPO TEST", "TIPO TEST : Las descargas estará en \n\r TEST/UPDATES", (int)frmMensajeUnicoOk.MessageIconType.WARNING, true);
                f.ShowDialog();
            }

            #endregion
        }


        #region Load_Inicializar

        /// <summary>
        /// Drives are listed before printers because selecting a printer immediately triggers a
        /// network request; with no drive present the drive step closes the form.
        /// </summary>
        private void frmDownloadsPrinterOffline_Shown(object sender, EventArgs e)
        {
            this.verUnidadesConectadas();
            this.verTiposDeMaquinas();
            // Focus goes to the printer list even when verTiposDeMaquinas has disabled it.
            cmbPrinterType.Focus();
        }


#endregion

        #region DONE

        /// <summary>
        /// Every text comes from the controller's translator by key; the read-more label gets an
        /// ellipsis appended after translation.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            Text                     = this.ctrl.Traductor("Frm_Tools_Updates_Printer_Softwares");
            lblSelectPrinterTitle.Text= this.ctrl.Traductor("Frm_Update_Printers_Select_Printer_Title");
            lblSelectPrinter.Text    = this.ctrl.Traductor("Frm_Update_Printers_Select_Printer_Type");
            lblSelectUSBTitle.Text   = this.ctrl.Traductor("Frm_Update_Printers_Select_USB_Title");
            lblSelectUSB.Text        = this.ctrl.Traductor("Frm_Update_Printers_Select_Destination");
            lblReadMore.Text     = this.ctrl.Traductor("Frm_Message_Read_More") + "...";
           
        }

        #endregion

        /// <summary>
        /// Fills the printer list and picks the starting entry, which raises SelectedIndexChanged
        /// and so loads the picture and fetches the published version.
        /// </summary>
        private void verTiposDeMaquinas()
        {
            // Clearing resets the selection to -1, so the assignment below always counts as a
            // change and always fires the handler, even when the target index equals the previous
            // one.
            cmbPrinterType.Items.Clear();
            cmbPrinterType.Items.Add("MR2");
            cmbPrinterType.Items.Add("MRX,UVX");
            cmbPrinterType.Items.Add("LCX-17,LCX-72,MRX72,MRX140");
            cmbPrinterType.Items.Add("TJX");
            cmbPrinterType.Items.Add("GS05,GS10");
            // No model given: index 1 is selected and the method returns early, so the list stays
            // enabled for the user to choose.
            if (modelo == string.Empty)
            {
                cmbPrinterType.SelectedIndex = 1;   //Por defecto el que venga
                return;
            }
            else
            {
                // Several model codes share one entry; for example two distinct codes both land on
                // index 1 and four codes land on index 2. An unknown code falls back to index 1
                // like the empty case.
                switch (modelo)
                {
                    case "MR2":
                        cmbPrinterType.SelectedIndex = 0;
                        break;

                    case "UVX":
                        cmbPrinterType.SelectedIndex = 1;
                        break;

                    case "MRX":
                        cmbPrinterType.SelectedIndex = 1;
                        break;
                    case "LCX17":
                        cmbPrinterType.SelectedIndex = 2;
                        break;

                    case "LCX72":
                        cmbPrinterType.SelectedIndex = 2;
                        break;

                    case "MRX72":
                        cmbPrinterType.SelectedIndex = 2;
                        break;
                    case "MRX140":
                        cmbPrinterType.SelectedIndex = 2;
                        break;

                    case "DRASANEX":
                    case "TJX":
                        cmbPrinterType.SelectedIndex = 3;
                        break;

                    case "GS05":
                        cmbPrinterType.SelectedIndex = 4;
                        break;

                    case "GS10":
                        cmbPrinterType.SelectedIndex = 4;
                        break;

                    default:
                        cmbPrinterType.SelectedIndex = 1;   //Por defecto el que venga
                        break;
                }
            }
            // Reached only when a model code was supplied, so the caller's printer cannot be
            // changed by the user.
            cmbPrinterType.Enabled = false;
        }

        /// <summary>
        /// Lists the drives reported by the controller as destinations and selects the first one.
        /// </summary>
        private void verUnidadesConectadas()
        {
            List<string> discosUSBConectados = ctrl.getUSBConectados();

            // A null or empty result shows a warning and closes the form; the method returns so
            // the list is never touched and no index is set on an empty list.
            if (discosUSBConectados == null || discosUSBConectados.Count == 0)
            {
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Import_Error_USB_Connect"), (int)frmMensajeUnicoOk.MessageIconType.WARNING, true);
                f.ShowDialog();
                Close();
                return;
            }
            cmbRutaPen.Items.Clear();

            for (int i = 0; i < discosUSBConectados.Count; i++)
            {
                cmbRutaPen.Items.Add(discosUSBConectados[i].ToString());
            }
            // Safe to pick index 0 here because the empty case returned above.
            cmbRutaPen.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps the picture, the read-more link and the published version in step with the
        /// selected printer.
        /// </summary>
        private void cmbPrinterType_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            string mValueToSearch = cmbPrinterType.SelectedItem.ToString();
            switch (mValueToSearch)
            {
                case "MR2":    
                    // The read-more link is hidden for the first two entries (indexes 0 and 1) and
                    // shown for indexes 2 to 4, the only ones lblReadMore_Click maps to release
                    // notes.
                    lblReadMore.Visible = false;
                    picImagenImpresora.BackgroundImage = Resources.MR2;
                    // Each case ends with the same network fetch, so every selection change costs
                    // one request of up to 50 seconds on the UI thread.
                    VersionDelSoftwareColgado();
                    break;

                case "MRX,UVX":
                    lblReadMore.Visible = false;
                    picImagenImpresora.BackgroundImage = Resources.UVX;
                    VersionDelSoftwareColgado();

                    break;
                case "LCX-17,LCX-72,MRX72,MRX140":
                    lblReadMore.Visible = true;
                    picImagenImpresora.BackgroundImage = Resources.LCX_SEIKO;
                    VersionDelSoftwareColgado();
                    break;

                case "TJX":
                    lblReadMore.Visible = true;
                    picImagenImpresora.BackgroundImage = Resources.TJX;
                    VersionDelSoftwareColgado();
                    break;

                case "GS05,GS10":
                    lblReadMore.Visible = true;
                    picImagenImpresora.BackgroundImage = Resources.HRX_GS05;
                    VersionDelSoftwareColgado();
                    break;
            }

        }
        private bool ComprobarSihayFicherosUSB()
        {
            bool hayFichero = false;

            if (Directory.GetFiles(cmbRutaPen.SelectedItem.ToString()).Length == 0)
            {
                hayFichero = false;
            }
            else
            {
                hayFichero = true;
            }

            return hayFichero;
        }


        /// <summary>
        /// Fetches the remote list file for the selected printer and shows its version and
        /// revision.
        /// </summary>
        private void VersionDelSoftwareColgado()
        {
            try
            {
                string mValueToSearch = cmbPrinterType.SelectedItem.ToString();
                string urlListUpdates = string.Empty;

                // Each entry has a production URL that test mode replaces with the test-tree URL
                // of the same folder.
                switch (mValueToSearch)
                {
                    case "MR2":
                        urlListUpdates = "http://downloads.example/UPDATE/MR2/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/MR2/aplinkupgrade.txt";

                        break;

                    case "MRX,UVX":
                        urlListUpdates = "http://downloads.example/UPDATE/MRX-UVX/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/MRX-UVX/aplinkupgrade.txt";
                        break;

                    case "LCX-17,LCX-72,MRX72,MRX140":
                        urlListUpdates = "http://downloads.example/UPDATE/LCX/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/LCX/aplinkupgrade.txt";
                        break;

                    case "TJX":
                        urlListUpdates = "http://downloads.example/UPDATE/TJX/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/TJX/aplinkupgrade.txt";
                        break;

                    case "GS05,GS10":
                        urlListUpdates = "http://downloads.example/UPDATE/HRX/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/HRX/aplinkupgrade.txt";
                        break;

                }

                // Timeout is in milliseconds, so 50000 allows 50 seconds; the proxy is given the
                // same default credentials as the request.
                WebRequest webReq = WebRequest.Create(urlListUpdates);
                webReq.Timeout = 50000;
                webReq.UseDefaultCredentials = true;
                webReq.Proxy.Credentials = webReq.Credentials;

                using (Stream responseStream = webReq.GetResponse().GetResponseStream())
                {
                    StreamReader sr = new StreamReader(responseStream);

                    // The file is read positionally: line one is the file name or path, line two
                    // the version, line three the revision. With version 3.2 and revision 7 the
                    // label reads "V- 3.2 R- 7".
                    nombreFicheroORuta = sr.ReadLine();
                    versionFicheroColgado  = sr.ReadLine();
                    revisionFicheroColgado = sr.ReadLine();

                    lblVersion.Text = "V- " + versionFicheroColgado + " R- " + revisionFicheroColgado;
                }
            }
            catch
            {
                // Any failure here, including the timeout, closes the whole form without a
                // message.
                Close();
            }
        }


        /// <summary>
        /// Builds the list of files to download for a server folder, choosing the list file and the
        /// filter by the folder key, compared case-insensitively.
        /// </summary>
        private List<string> ListDirectoryURL(String url, String carpeta)
        {

            List<string> listaDir = new List<string>();
            
                try
                {

                    // On Windows Path.Combine joins with a backslash, so the next line turns it
                    // back into a forward slash to form a valid URL path.
                    if (carpeta.ToString().ToUpper().Equals("LCX"))
                    {
                        url = Path.Combine(url, "aplinkupgrade.txt");
                        url = url.Replace("\\", "/");
                        WebRequest request1 = WebRequest.Create(url);
                        // A shorter 5-second timeout than the version fetch; a timeout surfaces as
                        // a WebException in the caller.
                        request1.Timeout = 5000;
                        request1.UseDefaultCredentials = true;
                        request1.Proxy.Credentials = request1.Credentials;
                        WebResponse response = request1.GetResponse();

                        ArrayList fileAfp = new ArrayList();

                        using (Stream responseStream = response.GetResponseStream())
                        {
                            StreamReader rd = new StreamReader(responseStream);
                            string valor = rd.ReadLine();
                            // Only lines ending in the .afp extension are kept, and collection
                            // starts only if the very first line already has that extension;
                            // otherwise the result is empty.
                            if (valor != String.Empty)
                                if (valor.EndsWith(".afp"))
                                {
                                    fileAfp.Add(valor);
                                    while (!rd.EndOfStream)
                                    {
                                        valor = rd.ReadLine();

                                        if (valor != String.Empty)
                                            if (valor.EndsWith(".afp"))
                                                fileAfp.Add(valor);
                                    }
                                }

                        }
                        if (fileAfp.Count > 0)
                        {
                            for (int i = 0; i < fileAfp.Count; i++)
                            {
                                listaDir.Add(fileAfp[i].ToString());
                            }
                        }
                    }
                    else if (carpeta.ToString().ToUpper().Equals("MRX-UVX"))
                    {
                        url = Path.Combine(url, "aplinkupgrade.txt");
                        WebRequest request1 = WebRequest.Create(url);
                        request1.Timeout = 5000;
                        request1.UseDefaultCredentials = true;
                        request1.Proxy.Credentials = request1.Credentials;
                        WebResponse response = request1.GetResponse();

                        ArrayList fileAfp = new ArrayList();

                        using (Stream responseStream = response.GetResponseStream())
                        {
                            StreamReader rd = new StreamReader(responseStream);
                            string valor = rd.ReadLine();
                            // Same .afp filter as the first key, applied to the second key's list
                            // file.
                            if (valor != String.Empty)
                                if (valor.EndsWith(".afp"))
                                {
                                    fileAfp.Add(valor);
                                    while (!rd.EndOfStream)
                                    {
                                        valor = rd.ReadLine();

                                        if (valor != String.Empty)
                                            if (valor.EndsWith(".afp"))
                                                fileAfp.Add(valor);
                                    }
                                }

                        }
                        if (fileAfp.Count > 0)
                        {
                            for (int i = 0; i < fileAfp.Count; i++)
                            {
                                listaDir.Add(fileAfp[i].ToString());
                            }
                        }
                    }
                    else if (carpeta.ToString().ToUpper().Equals("TJX"))
                    {
                        // The third key reads a different list file and keeps every line without
                        // filtering, blank lines included.
                        url = Path.Combine(url, "FilesUpdates.txt");
                        WebRequest request1 = WebRequest.Create(url);
                        request1.Timeout = 5000;
                        request1.UseDefaultCredentials = true;
                        request1.Proxy.Credentials = request1.Credentials;
                        WebResponse response = request1.GetResponse();

                        ArrayList fileAfp = new ArrayList();

                        using (Stream responseStream = response.GetResponseStream())
                        {
                            StreamReader rd = new StreamReader(responseStream);
                            string valor = rd.ReadLine();

                            fileAfp.Add(valor);
                            while (!rd.EndOfStream)
                            {
                                valor = rd.ReadLine();
                                fileAfp.Add(valor);
                            }
                        }
                        if (fileAfp.Count > 0)
                        {
                            for (int i = 0; i < fileAfp.Count; i++)
                            {
                                listaDir.Add(fileAfp[i].ToString());
                            }
                        }
                    }

                }
                catch
                {
                    throw;
                }

            // Any other folder key matches no branch and returns an empty list, so the caller
            // falls back to its fixed file names.
            return listaDir;
        }


        /// <summary>
        /// Resolves the per-user base folder and recreates an empty Upgrade_Pen working folder
        /// under it, storing both paths in the public fields.
        /// </summary>
        public void crearPath()
        {
            path = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
            {
                path = Directory.GetParent(path).ToString();
            }

            directorio = Path.Combine(path, ctrl.AppName.ToString());

            if (!Directory.Exists(Path.Combine(directorio, "Upgrade_Pen")))
            {
                Directory.CreateDirectory(Path.Combine(directorio, "Upgrade_Pen"));
            }
            else
            {
                // An existing folder is deleted with all its contents and recreated, so each run
                // starts from an empty folder.
                Directory.Delete(Path.Combine(directorio, "Upgrade_Pen"), true);
                Directory.CreateDirectory(Path.Combine(directorio, "Upgrade_Pen"));
            }
        }

        /// <summary>
        /// Downloads the update files for a server folder key into the selected drive; returns true
        /// on success and false on a network error or an undersized file.
        /// </summary>
        public bool EnviarActualizacionAPen(string url, string carpeta)
        {
            bool descargado = false;
            // The progress object is closed on each return path handled below.
            clsLongProcess frmProcess = new clsLongProcess(ctrl, "", "");
            try
            {
                string mValueToSearch = carpeta;
                String DirUpdates = "http://downloads.example/UPDATE/" + mValueToSearch;
                if (ctrl.testMode)
                    DirUpdates = "http://downloads.example/TEST/UPDATE/" + mValueToSearch;

                // Strips the list-file name so the remaining URL is the folder that holds the
                // update files.
                url = url.Replace("aplinkupgrade.txt" , "");

                Thread.Sleep(500);
                // The listing may throw; a WebException lands in the catch below, anything else
                // propagates to Descargarficheros.
                List<string> listaUpdates = this.ListDirectoryURL(DirUpdates, mValueToSearch);
                Thread.Sleep(500);

                //Descargar pagina y copiar en pendrive
                if (!carpeta.Equals("TJX"))
                {
                    String name;
                    // For this key the file to fetch is the first listed .afp whose name does not
                    // contain "loader"; if none qualifies the fixed default name is kept.
                    if (carpeta.Equals("LCX"))
                    {
                        name = "aplinkce.afp";
                        try 
                        {
                            for (int i = 0; i < listaUpdates.Count; i++)
                            {
                                if (listaUpdates[i].EndsWith(".afp"))
                                    if (!listaUpdates[i].Contains("loader"))
                                    {
                                        name = Path.GetFileName(listaUpdates[i].ToString());
                                        break;
                                    }
                            }
                        }
                        catch { }

                        string fileName = cmbRutaPen.SelectedItem.ToString();
                        // The file goes straight into the root of the selected drive under the
                        // same name as on the server.
                        fileName = Path.Combine(fileName, name);
                        WebClient manager = new WebClient();
                        manager.Credentials = new NetworkCredential(usuario, pass);
                        url = Path.Combine(url, name);
                        manager.DownloadFile(new Uri(url), fileName);

                        try
                        {
                            FileInfo info = new FileInfo(fileName);
                            // A downloaded file under 10 bytes is treated as a failed fetch: an
                            // error is shown, the file is deleted and the method returns false.
                            if (info.Length < 10)
                            {
                                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Msg_Update_Error_Access_Loader"), (int)frmMensajeUnicoOk.MessageIconType.ERROR, true);
                                f.ShowDialog();
                                File.Delete(fileName);
                                frmProcess.Close();
                                return false;
                            }
                        }
                        catch { frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Msg_Update_Error_Access_Loader"), (int)frmMensajeUnicoOk.MessageIconType.ERROR, true);f.ShowDialog(); frmProcess.Close(); return false;}
                    
                    }
                    else
                    {
                       
                        // Every other key except the list-file branch downloads a single fixed
                        // file name, with no size check.
                        name = "aplinkupgrade.afp";

                        string fileName = cmbRutaPen.SelectedItem.ToString();
                        fileName = Path.Combine(fileName, name);
                        WebClient manager = new WebClient();
                        manager.Credentials = new NetworkCredential(usuario, pass);
                        url = Path.Combine(url, name);
                        manager.DownloadFile(new Uri(url), fileName);
                    }
                }
                else {
                // The folder is listed a second time here; this second result drives the per-file
                // loop.
                string aux = DirUpdates;
                

                List<string> listaUpdatesTJX = this.ListDirectoryURL(aux, mValueToSearch);
                for (int i = 0; i < listaUpdatesTJX.Count; i++)
                {
                    // Entries without "root" are flattened: only their file name is kept and it is
                    // appended directly to the drive string.
                    if (!listaUpdatesTJX[i].Contains("root"))
                    {
                        string urlRecurso = aux + listaUpdatesTJX[i];
                        urlRecurso = urlRecurso.Replace("\\", "/");

                        string name = Path.GetFileName(listaUpdatesTJX[i].ToString());

                        string fileName = cmbRutaPen.SelectedItem.ToString();
                        fileName = fileName + name;
                        WebClient manager = new WebClient();
                        manager.Credentials = new NetworkCredential(usuario, pass);
                        manager.DownloadFile(new Uri(urlRecurso), fileName);
                    }
                    else
                    {
                        string urlRecurso = aux + listaUpdatesTJX[i];
                        urlRecurso = urlRecurso.Replace("\\", "/");

                        string name = Path.GetFileName(listaUpdatesTJX[i].ToString());
                        string fileName = cmbRutaPen.SelectedItem.ToString();

                        // Entries with "root" keep their folder structure minus the \FILES\
                        // segment. For drive E:\ and entry \FILES\root\a\b.bin, carpet becomes
                        // E:\root\a and rutaDestino E:\root\a\b.bin.
                        string carpet = Path.GetDirectoryName(listaUpdatesTJX[i]);
                        carpet = carpet.Replace("\\FILES\\", "");
                        carpet = fileName + carpet;

                        string rutaDestino = fileName + listaUpdatesTJX[i].Replace("\\FILES\\", "");
                        // Both the folder and the file must resolve inside the drive; any entry
                        // that escapes it is logged and skipped while the loop goes on.
                        if (!EstaDentroDeCarpeta(fileName, carpet) || !EstaDentroDeCarpeta(fileName, rutaDestino))
                        {
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + "Ruta fuera de la unidad de destino: " + listaUpdatesTJX[i]);
                            continue;
                        }

                        // Folders are created on demand so nested entries can be written.
                        if (!Directory.Exists(carpet))
                        {
                            Directory.CreateDirectory(carpet);
                        }


                        fileName = rutaDestino;
                        WebClient manager = new WebClient();
                        manager.Credentials = new NetworkCredential(usuario, pass);
                        manager.DownloadFile(new Uri(urlRecurso), fileName);
                    }
                }
                }
                frmProcess.Close();
                // Reached only after every download in the chosen branch finished without an
                // exception.
                descargado = true;
            }
            catch (WebException e)
            {
                // Only network errors are caught here; they are logged and reported as a plain
                // false.
                if (frmProcess != null)
                    frmProcess.Close();

                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                return false;
            }
            return descargado;
        }

        /// <summary>
        /// Reports whether a path resolves inside a base folder, used to keep downloads on the
        /// selected drive.
        /// </summary>
        private static bool EstaDentroDeCarpeta(string carpetaBase, string ruta)
        {
            string baseCompleta = Path.GetFullPath(carpetaBase);
            // The trailing separator stops a sibling such as E:\dir2 from matching the base E:\dir
            // by prefix.
            if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseCompleta += Path.DirectorySeparatorChar;
            // GetFullPath collapses ".." segments, so a path like E:\root\..\..\x is judged by
            // where it really points.
            string rutaCompleta = Path.GetFullPath(ruta);
            return rutaCompleta.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Maps the selected printer to its list-file URL and server folder key, then runs the
        /// download.
        /// </summary>
        private bool Descargarficheros()
        {
            #region DONE
            try
            {
                string mValueToSearch = cmbPrinterType.SelectedItem.ToString();

                // Variables
                string urlListUpdates = string.Empty;
                string Destinatario = string.Empty;
                switch (mValueToSearch)
                {
                    case "MR2":
                        urlListUpdates = "http://downloads.example/UPDATE/MR2/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/MR2/aplinkupgrade.txt";

                        Destinatario = "MR2";

                        break;

                    case "MRX,UVX":
                        urlListUpdates = "http://downloads.example/UPDATE/MRX-UVX/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/MRX-UVX/aplinkupgrade.txt";
                            // The preceding if has no braces, so only the URL line is conditional;
                            // this assignment runs in both modes despite its indentation.
                            Destinatario = "MRX-UVX";
                        break;

                    case "LCX-17,LCX-72,MRX72,MRX140":
                        urlListUpdates = "http://downloads.example/UPDATE/LCX/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/LCX/aplinkupgrade.txt";
                        Destinatario = "LCX";
                        break;

                    case "TJX":
                        urlListUpdates = "http://downloads.example/UPDATE/TJX/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/TJX/aplinkupgrade.txt";
                        Destinatario = "TJX";
                        break;

                    case "GS05,GS10":
                        urlListUpdates = "http://downloads.example/UPDATE/HRX/aplinkupgrade.txt";
                        if (ctrl.testMode)
                            urlListUpdates = "http://downloads.example/TEST/UPDATE/HRX/aplinkupgrade.txt";
                        Destinatario = "HRX";
                        break;

                }

                // The folder key chooses both the listing logic and the download branch in
                // EnviarActualizacionAPen.
                return EnviarActualizacionAPen(urlListUpdates, Destinatario);

            }
            catch (Exception e)
            {
                // Any exception not handled inside the download, including one from a missing
                // selection, is logged and reported as failure.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                return false;
            }

            #endregion

        }


        #region Accept,Cancelar,KeyPress

        /// <summary>
        /// crearPath runs before every attempt, so the working folder is emptied each time Accept
        /// is pressed.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            crearPath();
            bool downloaded = Descargarficheros();
            if (downloaded)
            {
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Correct_Export"), (int)frmMensajeUnicoOk.MessageIconType.WARNING, true);
                f.ShowDialog();
                // The form closes only after a successful download; on failure it stays open so
                // the user can retry.
                Close();
            }
            else
            {
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Export_Error_Export"), (int)frmMensajeUnicoOk.MessageIconType.ERROR, true);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Cancel closes the form without downloading anything.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        private void frmDownloadsPrinterOffline_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Downloads the release notes for the selected printer to a temporary file, shows them
        /// with the current printer picture and deletes the file.
        /// </summary>
        private void lblReadMore_Click(object sender, EventArgs e)
        {
            try
            {
                    // The third entry's notes are the default; the fourth and fifth entries
                    // replace the URL, and the link is hidden for the other entries.
                    string url = "http://downloads.example//UPDATE/LCX/releasenotes.txt";
                    if (cmbPrinterType.SelectedItem.ToString().ToUpper().Equals("TJX"))
                        url = "http://downloads.example//UPDATE/TJX/releasenotes.txt";
                    if (cmbPrinterType.SelectedItem.ToString().ToUpper().Equals("GS05,GS10"))
                        url = "http://downloads.example//UPDATE/HRX/releasenotes.txt";
                    WebRequest req = WebRequest.Create(url);
                    req.Timeout = 10000;
                    req.UseDefaultCredentials = true;
                    req.Proxy.Credentials = req.Credentials;

                    DateTime fechaActual = DateTime.Now;
                    // A timestamp down to milliseconds keeps each temporary file name distinct
                    // between clicks.
                    string nomFichero = fechaActual.ToString("ddMMyyyyhhmmssfff") + ".txt";

                    // This request serves as a reachability probe; an error here skips the
                    // download and shows the connection message from the catch.
                    req.GetResponse().Close();

                    string ruta = @"C://BRIRITOR//" + nomFichero;

                    webClient = new WebClient();
                    webClient.Credentials = new NetworkCredential(usuario, pass);

                    webClient.DownloadFile(new Uri(url), ruta);
                    if (File.Exists(ruta))
                    {
                        string line;
                        StreamReader file = new System.IO.StreamReader(ruta);
                        string fileContent = string.Empty;

                        // Lines are rejoined with CRLF, so the dialog gets the text without a
                        // trailing line break; an empty file shows no dialog.
                        while ((line = file.ReadLine()) != null)
                        {
                            if (fileContent == String.Empty)
                                fileContent = line;
                            else fileContent = fileContent + "\r\n" + line;
                        }
                        if (fileContent != String.Empty)
                        {
                            // The dialog receives its own copy of the picture, independent of the
                            // picture box's image.
                            Bitmap bit = new Bitmap(picImagenImpresora.BackgroundImage);
                            frmMensajeReleaseNotes f = new frmMensajeReleaseNotes(ctrl, fileContent, bit);
                            f.ShowDialog();
                            file.Close();
                            file.Dispose();
                            if (File.Exists(ruta))
                            {
                                File.Delete(ruta);
                            }
                        }
                    }
                
                webClient.CancelAsync();
                webClient.Dispose();
                req.Abort();
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("You_must_check_the_printer_connection"), (int)frmMensajeUnicoOk.MessageIconType.ERROR, true);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// The help cursor on hover marks the label as clickable; MouseLeave restores the default.
        /// </summary>
        private void lblReadMore_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Help;
        }

        private void lblReadMore_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

    }
}
