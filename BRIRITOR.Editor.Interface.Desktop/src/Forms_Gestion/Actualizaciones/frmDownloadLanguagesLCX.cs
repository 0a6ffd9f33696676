/*
 * Lets the user pick language packs listed on the update server and push them over FTP to chosen
 * printers. The constructor fills the printer checklist from the controller, reads the remote list
 * of packs into the language checklist, hides the transfer widgets and translates the captions.
 * Clicking the arrow maps each checked printer entry back to its Printer record through its
 * displayed text. For each printer, every checked pack is downloaded over HTTP into
 * pathDownload/LCX/Languages and then uploaded under \SDCARD\ on that printer, with progress shown
 * and a summary dialog at the end. Every network call here is synchronous and runs inside the
 * event handlers.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Rebex.Net;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.Colores;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;

#endregion

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones
{
    // BRIRITOR.Printer (part 006) is a namespace; the machine record is this class.
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    public partial class frmDownloadLanguagesLCX : Form
    {
        #region Log
        /// <summary>
        /// One static logger is shared by all instances. It is fetched by the name "DesignerLog"
        /// rather than by type, so entries follow that logger's configuration.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        #endregion
        #region Variables de clase
        /// <summary>
        /// The controller supplies translations, the printer list, the current machine and the test
        /// mode flag.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Root folder for downloads. Packs are saved in its LCX/Languages subfolder.
        /// </summary>
        private string pathDownload = String.Empty;
        #endregion

        /// <summary>
        /// InitializeComponent must run before the lists are filled. ConfigurarIdiomas runs last so
        /// its translated captions replace the designer text. If the server cannot be reached,
        /// cargarIdiomas shows an error dialog while the constructor is still running.
        /// </summary>
        public frmDownloadLanguagesLCX(ctrlPrincipal ctrl, string pPathDownload)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            pathDownload = pPathDownload;
            llenarImpresoras();
            cargarIdiomas();
            VerScrolBarYIdiomaCopiada(false);
            ConfigurarIdiomas();
        }

        #region Métodos
        /// <summary>
        /// Replaces the designer captions with translated text. Only the languages title is
        /// upper-cased.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            Text = ctrl.Traductor("Frm_Languages_Updates_Title_Form");
            lblListIdiomasTitle.Text = ctrl.Traductor("Frm_Languages_Updates_ListPacksTitles").ToUpper();
            chkSelectAll.Text = ctrl.Traductor("Frm_Font_Updates_Select_All");
            lblImpresorasTitle.Text = ctrl.Traductor("Frm_Font_Updates_PrintersTitle");
        }

        /// <summary>
        /// Shows or hides the progress bar, the two status labels and their separator line
        /// together.
        /// </summary>
        private void VerScrolBarYIdiomaCopiada(bool ver)
        {
            lblNombredeIdiomaCopiada.Visible = ver;
            pgrBar.Visible = ver;
            lblImpresoraDondeSeCopia.Visible = ver;
            pnlLineaImpresoraYIdioma.Visible = ver;
        }

        /// <summary>
        /// Rebuilds the printer checklist, keeping only printers that getMaquinaNuevaV2 accepts. A
        /// null list leaves the checklist empty.
        /// </summary>
        private void llenarImpresoras()
        {
            chkListImpresoras.Items.Clear();
            //Se comprueban las impresoras para luego enviarles los idiomas.
            PrinterList impresoras = ctrl.DevolverImpresoras();
            if(impresoras != null)
            {
                for(int i = 0; i < impresoras.listPrinters.Count; i++)
                {
                    //Se comprueba la versión de la impresora para mantener la compatibilidad.
                    if(ctrl.getMaquinaNuevaV2(impresoras.listPrinters[i]))
                    {
                        // Entry text is the machine name, a space, then the printer name; for
                        // example, machine "M1" and printer "P2" give "M1 P2". DevolverImpresora
                        // matches on exactly this format, so the two must change together.
                        string mix = impresoras.listPrinters[i].PMAQUINA.NAME + " " + impresoras.listPrinters[i].PRINTER_NAME;
                        // The printer whose ID equals the current machine's ID starts checked.
                        if(ctrl.machine.ID == impresoras.listPrinters[i].ID)
                        {
                            chkListImpresoras.Items.Add(mix, true);
                        } else
                        {
                            chkListImpresoras.Items.Add(mix, false);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Carga la lista de idiomas disponibles en el servidor de actualizaciones
		/// en la lista del Form
		/// </summary>
        private void cargarIdiomas()
        {
			// Which list is read depends on ctrl.testMode; the test location adds a TEST folder.
			string localAvailablePath = "http://updates.example//UPDATE/LCX/Languages/AvailableLanguages.txt";
    		if (ctrl.testMode) localAvailablePath = "http://updates.example//TEST//UPDATE/LCX/Languages/AvailableLanguages.txt";
			
			try {
    		    // The request uses a 5-second timeout and the default credentials, which are also
    		    // handed to the proxy.
    		    WebRequest webRequest = WebRequest.Create(localAvailablePath);   					
    		    webRequest.Timeout = 5000;
    		    webRequest.UseDefaultCredentials = true;
    		    webRequest.Proxy.Credentials = webRequest.Credentials;
    		    WebResponse localFile = webRequest.GetResponse();
    		    ArrayList fileList = new ArrayList();
    		     
    		    using (System.IO.Stream remoteFile = localFile.GetResponseStream()) {
    		        using (StreamReader file = new StreamReader(remoteFile)) {
    		            string line = file.ReadLine();
    		            // If the first line is empty, nothing is added and the rest of the file is
    		            // not read. Otherwise every remaining line, blank ones included, becomes
    		            // an entry.
    		            if (line != string.Empty) {
    		                fileList.Add(line);
		                    while (!file.EndOfStream)
		                        fileList.Add(file.ReadLine());
    		            }
    		        }
    		    }
    		     
    		    // Each line is added as it is, and later serves as the file name for both the
    		    // download and the printer upload.
    		    if (fileList.Count > 0) {
    		        for (int i = 0; i < fileList.Count; i++) {
    		        	chkListIdiomas.Items.Add(fileList[i].ToString());
    		        }
    		        // Select All appears only when at least two packs are listed.
    		        if(chkListIdiomas.Items.Count > 1) chkSelectAll.Visible = true;
    		    }
    		    
			} catch (Exception e) {
    		    // Any failure while requesting, reading or filling shows a generic error and logs
    		    // the list location. The language list keeps whatever entries were already added.
    		    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_ERROR_Procces_Title"),ctrl.Traductor("Frm_Font_Updates_ERRO_Procces"),2,true,false,"",0,"");   					
                frm.ShowDialog();					
				Log.Error("No se ha podido descargar ningún LanguagePack de la ruta: "+ localAvailablePath);
				Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName +"."+System.Reflection.MethodBase.GetCurrentMethod().Name +"\n"+e.ToString());
			}
        }
        #endregion

        #region Traspaso de idiomas
        /// <summary>
        /// Toggling Select All sets every pack to the same state. Checking single items never
        /// updates this box, because chkListIdiomas_ItemCheck does nothing.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for(int i = 0; i < chkListIdiomas.Items.Count; i++)
            {
                if(chkSelectAll.Checked)
                {
                    chkListIdiomas.SetItemChecked(i, true);
                } else
                {
                    chkListIdiomas.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Collects the checked printer texts and checked pack names, then sends all the packs to
        /// each printer in turn. Nothing happens when no printer is checked.
        /// </summary>
        private void picTraspasarIdiomas_Click(object sender, EventArgs e)
        {
            List<string> impresoras_sellected = new List<string>();
            for(int i = 0; i < chkListImpresoras.Items.Count; i++)
            {
                if(chkListImpresoras.GetItemChecked(i))
                {
                    impresoras_sellected.Add(chkListImpresoras.Items[i].ToString());
                }
            }

            List<string> langagues_sellected = new List<string>();
            for(int i = 0; i < chkListIdiomas.Items.Count; i++)
            {
                if(chkListIdiomas.GetItemChecked(i))
                {
                    langagues_sellected.Add(chkListIdiomas.Items[i].ToString());
                }
            }

            if(impresoras_sellected.Count > 0)
            {
                for(int i = 0; i < impresoras_sellected.Count; i++)
                {
                    // A fresh printer list is fetched for each lookup. Entries whose text matches
                    // no printer are skipped without a message.
                    Printer printSelected = DevolverImpresora(impresoras_sellected[i]);
                    if(printSelected != null)
                        EnviarIdiomas(langagues_sellected, printSelected);
                }
                // The transfer widgets are hidden only after every printer has been processed.
                VerScrolBarYIdiomaCopiada(false);
            }
        }

		/// <summary>
		/// Envía una lista de idiomas a una impresora IP
		/// </summary>
		/// <param name="fileList">Lista con los idiomas que se van a enviar</param>
		/// <param name="impresora">Impresora se va a enviar</param>
        private void EnviarIdiomas(List<string> fileList, Printer impresora)
        {
            // If anything in this method throws past the inner handlers, for example an IP string
            // that fails to parse, the outer catch shows a generic error, hides the widgets and
            // re-enables the form.
            try {
                int timeout = 500;
                //Comprobamos que la impresora esté conectada.
                IPAddress address_Maquina = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);

                Ping ping_Maquina = new Ping();
                PingReply pingReply_Maquina = ping_Maquina.Send(address_Maquina, timeout);

                // Holds the failures for this printer only; it is created anew on each call.
                ArrayList lista_no_enviadas = new System.Collections.ArrayList();

                VerScrolBarYIdiomaCopiada(true);

                //Comprobamos que la impresora esté conectada.
                IPAddress address = System.Net.IPAddress.Parse(impresora.PRINTER_IP);
                // A 500 ms ping must succeed before any FTP work. If it fails, a message naming
                // the printer is shown and the upload loop is skipped.
                Ping ping = new Ping();
                PingReply pingReply = ping.Send(address, timeout);
                #region Conexión Ping Exitosa
                if(pingReply.Status == IPStatus.Success)
                {
                    // Login first tries the configured account. On any failure the connection is
                    // rebuilt and an anonymous login is tried. If that also fails, an error dialog
                    // appears and the method returns with no summary for this printer.
                    Ftp ftp = new Ftp();
                    //Creación conexión al ftp de la impresora.
                    try {
                        ftp.Encoding = Encoding.UTF8;
                        ftp.Connect(impresora.PRINTER_IP);
                        ftp.Login("<FTP_USER>", "<FTP_PASSWORD>");
                    } catch(Exception ex) {
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        ftp.Dispose();
                        ftp = new Ftp();
                        try {
                            ftp.Encoding = Encoding.UTF8;
                            ftp.Connect(impresora.PRINTER_IP);
                            ftp.Login("anonymous", "my@password");
                        } catch(Exception ex2) {
                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex2.ToString());
                            frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ex2.Message + "\r\n" + ctrl.Traductor("Frm_Main_FontUploader"), 1, true, false, "", 0, "");
                            frm.ShowDialog();
                            ftp.Dispose();
                            return;
                        }
                    }

                    // The bar counts packs: Maximum is the number of selected packs, and each pack
                    // adds 1 whether it succeeds or fails. For example, 3 packs give Maximum 3.
                    pgrBar.Value = 0;
                    pgrBar.Maximum = fileList.Count;

                    //Iteración sobre el conjunto de ficheros para descargar en la impresora.
                    foreach(string _file in fileList)
                    {
                        // An empty string means the download failed. The pack name is recorded and
                        // its upload is skipped.
                        string pathFtpFile = GetFtpFile(_file);
                        if(pathFtpFile == string.Empty) {
                            lista_no_enviadas.Add(_file);
                            pgrBar.Value += 1;
                            continue;
                        }
						// Waits one second before each upload. Refresh forces the labels to
						// repaint at once, while this handler keeps the UI thread busy.
						System.Threading.Thread.Sleep(1000);
                        lblNombredeIdiomaCopiada.Text = _file;
                        lblNombredeIdiomaCopiada.Refresh();
                        lblImpresoraDondeSeCopia.Text = impresora.PRINTER_NAME + " " + impresora.PRINTER_IP;
                        lblImpresoraDondeSeCopia.Refresh();
                        // _file: shortfileName al que hay que anteponer SDCARD/
                        try {
                            // The source is the downloaded local file; the target is the pack name
                            // under \SDCARD\ on the printer.
                            ftp.PutFile(pathFtpFile, "\\SDCARD\\" + _file);
                        } catch(Exception ex) {
                            Log.Warn(ex.ToString());
                            // A failed upload records the local downloaded path rather than the
                            // pack name.
                            lista_no_enviadas.Add(pathFtpFile);
                        }
                        pgrBar.Value += 1;
                        pgrBar.Refresh();
                    }
                    ftp.Dispose();
                } else if(pingReply.Status != IPStatus.Success)
                {
                    frmMensajeUnicoOk msj = new frmMensajeUnicoOk(String.Format(ctrl.Traductor("Frm_Font_Updates_Print_Not_Succes_Title"), impresora.PRINTER_IP), String.Format(ctrl.Traductor("Frm_Font_Updates_Print_Not_Succes"), impresora.PRINTER_NAME), 2, true, false, "", 0, "");
                    msj.ShowDialog();
                }
                #endregion

                // The failure dialog lists each recorded entry on its own line. If nothing was
                // recorded, a completion message with the restart notice is shown instead.
                if(lista_no_enviadas.Count > 0)
                {
                    string rutaNoEnviadas = String.Empty;
                    for(int j = 0; j < lista_no_enviadas.Count; j++)
                    {
                        rutaNoEnviadas = rutaNoEnviadas + "\n" + lista_no_enviadas[j].ToString();
                    }
                    frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_ERROR_Procces_Title"), ctrl.Traductor("Frm_Font_Updates_ERRO_Procces") + "\n" + rutaNoEnviadas.ToString(), 2, true, false, "", 0, "");
                    msj.ShowDialog();
                } else
                {
                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_Fin_Procces_Title"), ctrl.Traductor("Frm_Font_Updates_Fin_Procces") + Environment.NewLine + ctrl.Traductor("Frm_Languages_Restart"), 2, true, false, "", 0, "");
                    frm.ShowDialog();
                }

            } catch {
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_ERROR_Procces_Title"), ctrl.Traductor("Frm_Font_Updates_ERRO_Procces"), 2, true, false, "", 0, "");
                frm.ShowDialog();
                VerScrolBarYIdiomaCopiada(false);
                Enabled = true;
            }
        }

        /// <summary>
        /// Descarga un fichero de idioma de internet.
        /// </summary>
        /// <param name="file">Fichero a evaluar</param>
        private string GetFtpFile(string file)
        {
            // Picks the production or test base folder and downloads the pack. Any exception is
            // logged and becomes an empty string, which EnviarIdiomas counts as not sent.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            string localLangDownPath = "http://updates.example/UPDATE/LCX/Languages/";
            if (ctrl.testMode) localLangDownPath = "http://updates.example/TEST/UPDATE/LCX/Languages/";
            try {
                string pathEnviar = getLCXFileFromHTTP(localLangDownPath, file);
                Log.Debug("Descargado idioma: " + file);
                return pathEnviar;
            } catch(Exception ex) {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            return string.Empty;

        }

        /// <summary>
        /// Descarga un Language de internet en la carpeta LCX/Languages
        /// </summary>
        /// <param name="url">Carpeta online</param>
        /// <param name="fileName">Nombre del fichero a descargar</param>
        /// <returns>Ruta dónde se ha descargado el fichero</returns>
        public string getLCXFileFromHTTP(string url, string fileName)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            string userPath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if(Environment.OSVersion.Version.Major >= 6) userPath = Directory.GetParent(userPath).ToString();
            // Creates LCX/Languages under pathDownload when it is missing; CreateDirectory also
            // creates any missing parent folders.
            if(!Directory.Exists(Path.Combine(this.pathDownload, "LCX/Languages"))) {
                Directory.CreateDirectory(Path.Combine(this.pathDownload, "LCX/Languages"));
            }

            string download_dir = Path.Combine(this.pathDownload, "LCX/Languages");

            // baseDir is the full folder path ending in exactly one separator. This stops the
            // prefix check from matching a sibling folder whose name only starts the same way,
            // such as "Languages2".
            string baseDir = Path.GetFullPath(download_dir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

            download_dir = Path.Combine(download_dir, fileName);

            // GetFullPath resolves ".." before the comparison, so a name like "..\x" resolves
            // outside Languages and is rejected here. The comparison ignores case.
            if(!Path.GetFullPath(download_dir).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)) {
                throw new ArgumentException("El nombre de fichero queda fuera de la carpeta de descarga: " + fileName, "fileName");
            }

            WebClient webClient = new WebClient();
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);
            // Path.Combine inserts a separator only when url lacks a trailing one. The base
            // folders passed in end in "/", so a name like "es.lcx" is appended directly after it.
            url = Path.Combine(url, fileName);
            // DownloadFile blocks until done and replaces any file of the same name.
            // DownloadFileCompleted is raised only by the asynchronous download methods, so
            // Completed is not reached from here.
            webClient.DownloadFile(new Uri(url), download_dir);
            return download_dir;
        }
        /// <summary>
        /// Evento llamado cuando se ha completado una descarga asíncrona.
        /// </summary>
        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Devuelve un objeto de la clase Printer que coincida en nombre con el pasado por parámetro
        /// </summary>
        /// <param name="nombre"> Nombre de la impresora que queremos buscar</param>
        /// <returns>La impresora encontrada o null si no existe</returns>
        private Printer DevolverImpresora(string nombre)
        {
            // Returns the first printer whose combined text equals nombre exactly, with case
            // counted. It returns null when the list is null or nothing matches, and of two
            // printers with identical text it returns the first.
            PrinterList impresoras = ctrl.DevolverImpresoras();
            if(impresoras != null)
            {
                for(int i = 0; i < impresoras.listPrinters.Count; i++)
                {
                    if((impresoras.listPrinters[i].PMAQUINA.NAME + " " + impresoras.listPrinters[i].PRINTER_NAME).Equals(nombre))
                    {
                        return impresoras.listPrinters[i];
                    }
                }
            }
            return null;
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Closes the form.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

		/// <summary>
		/// Wired to the form's KeyDown in the designer. Escape disposes the form before closing it.
		/// </summary>
		private void frmFontUploader_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape) {
				this.Dispose();
				this.Close();
			}

		}
        #endregion

        /// <summary>
        /// Empty handler: checking a single pack has no side effects.
        /// </summary>
        private void chkListIdiomas_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }
    }
}
