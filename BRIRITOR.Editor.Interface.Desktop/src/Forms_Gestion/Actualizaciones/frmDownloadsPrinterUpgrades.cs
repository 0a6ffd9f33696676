/*
 * Lists the aplink-type printers known to the controller, reads the latest published software
 * version for three printer families from text manifests fetched over HTTP, and lets the user tick
 * printers to queue for upgrade. When the form is first shown, the manifests are read
 * synchronously. A BackgroundWorker then pings and queries each printer for its installed version
 * and sorts it into an up-to-date list or a per-family list, and the completion handler turns
 * these lists into grid rows marked with a green or orange beacon. The worker and the accept
 * handler both compare against the version and revision fields filled by the manifest read, so
 * that read must finish before the worker starts. On accept, after a confirmation dialog, four
 * passes over the ticked rows query each printer again, add qualifying IP addresses to the
 * controller's update lists, call the controller's send methods and show a summary.
 */
using System;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net.NetworkInformation;
using Rebex.Net;
using log4net;
using BRIRITOR.Aplink.API;
using BRIRITOR.Printer.API;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones
{
    /// <summary>
    /// Every handler reads grid cells by position, so the designer's column order is part of the
    /// contract: 0 is the check box, 1 the model, 2 the printer name, 3 the IP address, 4 the
    /// installed version and 5 the connection beacon image.
    /// </summary>
    public class frmDownloadsPrinterUpgrades : System.Windows.Forms.Form
    {
        /// <summary>
        /// The controller supplies translations, the printer list, the test-mode flag,
        /// version-protocol detection, the per-family update queues and the send methods that the
        /// accept handler calls.
        /// </summary>
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        /// <summary>
        /// The loading window is created when loading starts and closed in the worker's completion
        /// handler before any message box can appear.
        /// </summary>
        private clsLongProcess cargando;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
		
        /// <summary>
        /// The MRX-UVX manifest's first three lines are stored here in order as file name, version
        /// and revision. The worker splits the version on dots and reads three parts, then appends
        /// the revision as a fourth.
        /// </summary>
        private string nombreFicheroMRX = string.Empty;
        private string versionFicheroMRX = string.Empty;
        private string revisionFicheroMRX = string.Empty;

        /// <summary>
        /// The MR2 manifest's first three lines are stored here in order as file name, version and
        /// revision. They are used in the same way as the MRX fields, both in the worker's equality
        /// test and in the accept handler's numeric test.
        /// </summary>
        private string nombreFicheroMR2 = string.Empty;
        private string versionFicheroMR2 = string.Empty;
        private string revisionFicheroMR2 = string.Empty;

        /// <summary>
        /// The LCX manifest's first three lines are stored here in order as file name, version and
        /// revision. The worker also compares MRX72 and MRX140 printers against these values,
        /// joining only version and revision.
        /// </summary>
        private string nombreFicheroLCX = string.Empty;
        private string versionFicheroLCX = string.Empty;
        private string revisionFicheroLCX = string.Empty;

        private System.Windows.Forms.Label lblFicheroMRX;
        private System.Windows.Forms.Label lblFicheroMR2;

        /// <summary>
        /// Manifest URLs chosen in CargarVersiones, with a test variant when the controller is in
        /// test mode. The accept handler passes them to the controller's send methods, and the LCX
        /// one also locates the folder listing used to pick the LCX and HRX file name.
        /// </summary>
        private string urlMRXUVX = string.Empty;
        private string urlMR2 = string.Empty;
        private string urlLCX = string.Empty;

        /// <summary>
        /// Printers whose installed version string equals the manifest string exactly, as reported
        /// by the worker. They fill the first grid rows.
        /// </summary>
        private System.Collections.ArrayList impresorasActualizadas = new System.Collections.ArrayList();

        /// <summary>
        /// Working folder handed in by the caller. The accept handler appends a per-family
        /// subfolder to it, and directorioOriginal keeps the constructor value so the MR2 pass can
        /// restore it after each row.
        /// </summary>
        private string directorio = string.Empty;
        private string directorioOriginal = string.Empty;

        System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblSelectPrinterTitle;
        /// <summary>
        /// Filled only by the worker's completion handler. The check box in column 0 is mirrored by
        /// a text Tag of "on" or "off", which CellClick flips.
        /// </summary>
        private System.Windows.Forms.DataGridView dgPrinters;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Send;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrinterModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrinterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IpAdress;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrinterVersion;
        private System.Windows.Forms.DataGridViewImageColumn Connection;
        /// <summary>
        /// The worker's handlers are attached in llenarImpresoras. Because that method runs from
        /// Shown, they are attached once per form instance.
        /// </summary>
        private BackgroundWorker worker = new BackgroundWorker();

        internal System.Windows.Forms.Label lbloSelectPrintToUpdate;
        private System.Windows.Forms.Label lblFicheroLCX;

        /// <summary>
        /// Credential pair given to WebClient when the release notes file is downloaded.
        /// </summary>
        private string usuario = "UPDATE_SERVER_USER";

        private string pass = "UPDATE_SERVER_PASSWORD";

        BackgroundWorker worker2 = new BackgroundWorker();

        private System.Windows.Forms.Label lblReadMore;

        /// <summary>
        /// Shared logger. Catch blocks write the declaring type, the method name and the full
        /// exception text to it.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");

	    /// <summary>
	    /// Only the controller and the folder are stored here. No network work happens until the
	    /// Shown event, so the form can be built cheaply.
	    /// </summary>
	    public frmDownloadsPrinterUpgrades(ctrlPrincipal ctrl, string directorio)
		{
			InitializeComponent();	
            this.ctrl = ctrl;
            this.directorio = directorio;
            this.directorioOriginal = directorio;

            // In test mode a blocking notice appears before the form is shown, telling the user
            // that downloads come from the test update area.
            if (ctrl.testMode)
            {
                frmMensajeUnicoOk frmMsg = new frmMensajeUnicoOk("OJO TIPO TEST", "TIPO TEST : Las descargas estará en \n\r TEST/UPDATES", 2, true);
                frmMsg.ShowDialog();
            }		
		}

        /// <summary>
        /// Runs after the window is first displayed. It translates the visible texts and then
        /// starts the load, so the loading window appears over an already visible form.
        /// </summary>
        void frmDownloadsPrinterUpgrades_Shown(object sender, EventArgs e)
        {
            this.Text = ctrl.Traductor("Frm_Update_Printers_Title");
            this.lblReadMore.Text = ctrl.Traductor("Frm_Message_Read_More") + "...";
            this.lblSelectPrinterTitle.Text = ctrl.Traductor("Frm_Print_Tit_Print");
            this.lbloSelectPrintToUpdate.Text = ctrl.Traductor("Frm_Software_Update_Select_sms");
            this.llenarImpresoras();
            // Full-row selection makes a click anywhere in a row highlight the whole row. The
            // check box state is still kept by CellClick.
            dgPrinters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Owner-draw handler for a list box. It fills the item's bounds with white and writes the
        /// item's text in green at the item's top-left corner. e.Index is used directly as an item
        /// position.
        /// </summary>
        private void checkedListBoxMRX_UVX_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            Graphics g = e.Graphics;
            g.FillRectangle(new SolidBrush(Color.White), e.Bounds);
            ListBox lb = (ListBox)sender;
            g.DrawString(lb.Items[e.Index].ToString(), e.Font, new SolidBrush(Color.Green), new PointF(e.Bounds.X, e.Bounds.Y));
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Order matters here. The loading window opens, the printer list is taken from the
        /// controller, the manifests are fetched on the UI thread (each request may wait up to 5000
        /// ms), and only then does the worker start to read the manifest fields.
        /// </summary>
        private void llenarImpresoras()
        {
            cargando = new clsLongProcess(ctrl, "", ctrl.Traductor("Frm_Print_Loading_printers"));
            PrinterList printers = ctrl.DevolverImpresoras();
            
            // This must run before RunWorkerAsync, because DoWork reads the version and revision
            // fields that this call writes.
            CargarVersiones();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            // The printer list is wrapped in a one-element object array. DoWork unwraps it only
            // when the argument has exactly that shape.
            object[] arg = { printers };
            worker.RunWorkerAsync(arg);
        }

       /// <summary>
       /// Left empty. Nothing in DoWork calls ReportProgress.
       /// </summary>
       private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

       /// <summary>
       /// Runs on the UI thread after DoWork. It unpacks the five results in the fixed order DoWork
       /// adds them: MR2 list, MRX list, LCX list, up-to-date list and the IP-to-version
       /// dictionary. Rows are added in the order up-to-date, MR2, MRX, LCX.
       /// </summary>
       private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            System.Collections.Generic.List<object> datos = (System.Collections.Generic.List<object>)e.Result; ////ya el worker a finalizao con todos los procesos , por lo que devolvemos un list of object que llega del worker, añadimos desde el primer elemento el arraylist que queramos devolver y de dichos arrays los introducimos al elemento que queremos en pantalla

            // DoWork always adds exactly five entries, so this holds whenever the worker returned
            // a result.
            if (datos.Count == 5)
            {
                System.Collections.ArrayList impresorasMR2 = (System.Collections.ArrayList)datos[0];
                System.Collections.ArrayList impresorasMRX = (System.Collections.ArrayList)datos[1];
                System.Collections.ArrayList impresorasLCX = (System.Collections.ArrayList)datos[2];
                this.impresorasActualizadas = (System.Collections.ArrayList)datos[3];
                Dictionary<string, string> versiones = (Dictionary<string, string>)datos[4];

                // Up-to-date printers get the green beacon and a "true" connection Tag. The
                // version lookup by IP succeeds because DoWork records a dictionary entry for
                // every printer it places in a list.
                for (int i = 0; i < impresorasActualizadas.Count; i++)
                {
                    BRIRITOR.Editor.Domain.Base_Objects.Printer printer = (BRIRITOR.Editor.Domain.Base_Objects.Printer)impresorasActualizadas[i];
                    int rowId = dgPrinters.Rows.Add(false, printer.PMAQUINA.NAME, printer.PRINTER_NAME, printer.PRINTER_IP, versiones[printer.PRINTER_IP], new System.Drawing.Bitmap(Resources.baliza_verda, 16, 16));
                    // Cell 5's Tag keeps a text connection flag. Cell 0's Tag starts at "off" so
                    // that the first click in CellClick turns the row on.
                    dgPrinters.Rows[rowId].Cells[5].Tag = "true";
                    dgPrinters.Rows[rowId].Cells[0].Tag = "off";
                }

                // Printers whose MR2 version differs from the manifest get the orange beacon and a
                // "false" connection Tag.
                for (int i = 0; i < impresorasMR2.Count; i++)
                {
                    BRIRITOR.Editor.Domain.Base_Objects.Printer printer = (BRIRITOR.Editor.Domain.Base_Objects.Printer)impresorasMR2[i];
                    int rowId = dgPrinters.Rows.Add(false, printer.PMAQUINA.NAME, printer.PRINTER_NAME, printer.PRINTER_IP, versiones[printer.PRINTER_IP], new System.Drawing.Bitmap(Resources.baliza_taronja, 16, 16));
                    dgPrinters.Rows[rowId].Cells[5].Tag = "false";
                    dgPrinters.Rows[rowId].Cells[0].Tag = "off";
                }

                // Printers from the MRX-UVX family whose version differs from the manifest get the
                // same orange marking.
                for (int i = 0; i < impresorasMRX.Count; i++)
                {
                    BRIRITOR.Editor.Domain.Base_Objects.Printer printer = (BRIRITOR.Editor.Domain.Base_Objects.Printer)impresorasMRX[i];
                    int rowId = dgPrinters.Rows.Add(false, printer.PMAQUINA.NAME, printer.PRINTER_NAME, printer.PRINTER_IP, versiones[printer.PRINTER_IP], new System.Drawing.Bitmap(Resources.baliza_taronja, 16, 16));
                    dgPrinters.Rows[rowId].Cells[5].Tag = "false";
                    dgPrinters.Rows[rowId].Cells[0].Tag = "off";
                }

                // This list also holds MRX72 and MRX140 printers, which the worker compares
                // against the LCX manifest.
                for (int i = 0; i < impresorasLCX.Count; i++)
                {
                    BRIRITOR.Editor.Domain.Base_Objects.Printer printer = (BRIRITOR.Editor.Domain.Base_Objects.Printer)impresorasLCX[i];
                    int rowId = dgPrinters.Rows.Add(false, printer.PMAQUINA.NAME, printer.PRINTER_NAME, printer.PRINTER_IP, versiones[printer.PRINTER_IP], new System.Drawing.Bitmap(Resources.baliza_taronja, 16, 16) );
                    dgPrinters.Rows[rowId].Cells[5].Tag = "false";
                    dgPrinters.Rows[rowId].Cells[0].Tag = "off";
                }
            }

            ((System.Windows.Forms.DataGridViewImageColumn)dgPrinters.Columns[5]).ImageLayout = DataGridViewImageCellLayout.Normal;

            // The loading window is closed before the empty-grid message so the two dialogs never
            // overlap.
            cargando.Close();

            // No rows means no printer landed in any of the four lists. Non-aplink printers,
            // unreadable versions and unmatched model names all end up here. The user is told, and
            // the form closes.
            if (dgPrinters.Rows.Count == 0)
            {
                frmMensajeUnicoOk frmMsg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Msg_No_Printer_Detected"), 2, true);
                frmMsg.ShowDialog();
                this.Close();
            }
        }
		
        /// <summary>
        /// Runs on the worker thread. For each aplink printer it reads the installed version over
        /// the network and compares it as a dotted string with the manifest values that
        /// CargarVersiones stored. It then returns the sorted lists through e.Result.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Collections.Generic.List<object> datos = new System.Collections.Generic.List<object>(); //lista de arrayList para devolverlos por worker

            System.Collections.ArrayList impresorasMRX = new System.Collections.ArrayList();
            System.Collections.ArrayList impresorasMR2 = new System.Collections.ArrayList();
            System.Collections.ArrayList impresorasLCX = new System.Collections.ArrayList();
            System.Collections.ArrayList impresorasActualizadasV3 = new System.Collections.ArrayList();

            Dictionary<string, string> dicoVersiones = new Dictionary<string, string>();

            PrinterList printers = null;

            // Any argument other than a one-element array leaves printers null. The worker then
            // returns five empty collections.
            if (e.Argument is object[])
            {
                if (((object[])e.Argument).Length == 1)
                {
                    printers = (PrinterList)((object[])e.Argument)[0];
                }
            }

            if (printers != null && printers.listPrinters != null && printers.listPrinters.Count > 0)
            {
                for (int i = 0; i < printers.listPrinters.Count; i++)
                {
                    BRIRITOR.Editor.Domain.Base_Objects.Printer p = printers.listPrinters[i];

                    // The type is compared case-insensitively as text, so only printers whose type
                    // prints as "aplink" are considered. All others are dropped silently.
                    if (p.PRINTER_TYPE.ToString().ToLower().Equals("aplink"))
                    {
                        // The protocol level chosen here decides how versionDeLaMachina queries
                        // the printer. Level 1 opens an FTP session and filters by library name.
                        // Level 2 takes the first reported entry.
                        int versionDispositivo = 1;

                        if (ctrl.getMaquinaNuevaV2(p))
                        {
                            versionDispositivo = 2;
                        }

                        // Null means the ping failed, the query threw, or no entry matched. That
                        // printer then takes the placeholder branch below.
                        string[] versionMaquina = versionDeLaMachina(p, versionDispositivo);

                        if (versionMaquina != null)
                        {

                            string versionInstalada = pasarUnArrayStringAString(versionMaquina);

                            // Removing first lets a repeated IP keep the latest reading instead of
                            // throwing on Add.
                            if (dicoVersiones.ContainsKey(p.PRINTER_IP))
                            {
                                dicoVersiones.Remove(p.PRINTER_IP);
                            }

                            dicoVersiones.Add(p.PRINTER_IP, versionInstalada);

                            // There are four slots. Parts left null are skipped by
                            // pasarUnArrayStringAString, so the two-part LCX comparisons yield
                            // "version.revision" without trailing dots.
                            string[] versioncomprobacion = new string[4];

                            // Model names are tested in this order: UVX or "MRX 735", then MR2,
                            // LCX, MRX72 and MRX140. The first match wins. A name matching none is
                            // recorded in the dictionary but added to no list, so it gets no grid
                            // row.
                            if (p.PMAQUINA.NAME.Contains("UVX") || p.PMAQUINA.NAME.Contains("MRX 735"))
                            {
                                string[] versionFicheroSplit = versionFicheroMRX.Split('.');

                                versioncomprobacion[0] = versionFicheroSplit[0];
                                versioncomprobacion[1] = versionFicheroSplit[1];
                                versioncomprobacion[2] = versionFicheroSplit[2];
                                versioncomprobacion[3] = revisionFicheroMRX;

                                if (pasarUnArrayStringAString(versioncomprobacion).ToString().Equals(versionInstalada))
                                {
                                    impresorasActualizadasV3.Add(p);
                                }
                                else
                                {
                                    impresorasMRX.Add(p);
                                }
                            }
                            else if (p.PMAQUINA.NAME.Contains("MR2"))
                            {
                                string[] versionFicheroSplit = versionFicheroMR2.Split('.');
                                versioncomprobacion[0] = versionFicheroSplit[0];
                                versioncomprobacion[1] = versionFicheroSplit[1];
                                versioncomprobacion[2] = versionFicheroSplit[2];
                                versioncomprobacion[3] = revisionFicheroMR2;
                                if (pasarUnArrayStringAString(versioncomprobacion).ToString().Equals(versionInstalada))
                                {
                                    impresorasActualizadasV3.Add(p);
                                }
                                else
                                {
                                    impresorasMR2.Add(p);
                                }
                            }
                            else if (p.PMAQUINA.NAME.Contains("LCX"))
                            {
                                // LCX uses the manifest version string whole. Version "2.7" with
                                // revision "5" builds "2.7.5", which is compared with the
                                // printer's re-joined reading.
                                versioncomprobacion[0] = versionFicheroLCX;
                                versioncomprobacion[1] = revisionFicheroLCX;
                                if (pasarUnArrayStringAString(versioncomprobacion).ToString().Equals(versionInstalada))
                                {
                                    impresorasActualizadasV3.Add(p);
                                }
                                else
                                {
                                    impresorasLCX.Add(p);
                                }
                            }
                            else if (p.PMAQUINA.NAME.Contains("MRX72"))
                            {
                                versioncomprobacion[0] = versionFicheroLCX;
                                versioncomprobacion[1] = revisionFicheroLCX;
                                if (pasarUnArrayStringAString(versioncomprobacion).ToString().Equals(versionInstalada))
                                {
                                    impresorasActualizadasV3.Add(p);
                                }
                                else
                                {
                                    impresorasLCX.Add(p);
                                }
                            }
                            else if (p.PMAQUINA.NAME.Contains("MRX140"))
                            {
                                versioncomprobacion[0] = versionFicheroLCX;
                                versioncomprobacion[1] = revisionFicheroLCX;
                                if (pasarUnArrayStringAString(versioncomprobacion).ToString().Equals(versionInstalada))
                                {
                                    impresorasActualizadasV3.Add(p);
                                }
                                else
                                {
                                    impresorasLCX.Add(p);
                                }
                            }
                        }
                        else
                        {
                            // An unreadable version records a single-space placeholder. The empty
                            // catch absorbs the duplicate-key exception when the IP was already
                            // recorded. These printers are added to no list.
                            try
                            {
                                dicoVersiones.Add(p.PRINTER_IP, " ");
                            }
                            catch { }
                        }
                    }
                }
            }
            // The order of these five Adds is the contract with RunWorkerCompleted, which reads
            // them by index.
            datos.Add(impresorasMR2);
            datos.Add(impresorasMRX);
            datos.Add(impresorasLCX);
            datos.Add(impresorasActualizadasV3);
            datos.Add(dicoVersiones);
            e.Result = datos;
        }

        /// <summary>
        /// Picks the production or test URL for each family. It then fetches each manifest with a
        /// 5000 ms timeout and default credentials, reads the first three lines as file name,
        /// version and revision, and updates that family's label. One try covers all three fetches,
        /// so a failure stops the remaining fetches and leaves their fields as they were.
        /// </summary>
        private void CargarVersiones()
        {
            try
            {
                this.urlMRXUVX = string.Empty;
                this.urlMR2 = string.Empty;
                this.urlLCX = string.Empty;

                this.urlMRXUVX = "http://updates.example/UPDATE/MRX-UVX/aplinkupgrade.txt";
                if (ctrl.testMode) this.urlMRXUVX = "http://updates.example/TEST/UPDATE/MRX-UVX/aplinkupgrade.txt";
                
                this.urlMR2 = "http://updates.example/UPDATE/MR2/aplinkupgrade.txt";
                if (ctrl.testMode) this.urlMR2 = "http://updates.example/TEST/UPDATE/MR2/aplinkupgrade.txt";
                
                this.urlLCX = "http://updates.example/UPDATE/LCX/aplinkupgrade.txt";
                if (ctrl.testMode) this.urlLCX = "http://updates.example/TEST/UPDATE/LCX/aplinkupgrade.txt";

                if (urlMRXUVX != string.Empty)
                {
                    WebRequest request = WebRequest.Create(urlMRXUVX);
                    request.Timeout = 5000;
                    request.UseDefaultCredentials = true;
                    // The proxy is given the same default credentials as the request itself.
                    request.Proxy.Credentials = request.Credentials;

                    using (Stream linea = request.GetResponse().GetResponseStream())
                    {
                        // ReadLine returns null past the end of the stream, so a manifest shorter
                        // than three lines leaves the missing fields null.
                        StreamReader lector = new StreamReader(linea);

                        this.nombreFicheroMRX = lector.ReadLine();
                        this.versionFicheroMRX = lector.ReadLine();
                        this.revisionFicheroMRX = lector.ReadLine();
                        // The label shows the translated prefix, the family, then version and
                        // revision joined as "V.-version-revision".
                        this.lblFicheroMRX.Text = ctrl.Traductor("Frm_Server_Latest_Version_Available") + " MRX: V.-" + this.versionFicheroMRX + "-" + this.revisionFicheroMRX;
                    }
                }

                if (urlMR2 != string.Empty)
                {
                    WebRequest request = WebRequest.Create(urlMR2);
                    request.Timeout = 5000;
                    request.UseDefaultCredentials = true;
                    request.Proxy.Credentials = request.Credentials;

                    using (Stream linea = request.GetResponse().GetResponseStream())
                    {
                        StreamReader lector = new StreamReader(linea);

                        this.nombreFicheroMR2 = lector.ReadLine();
                        this.versionFicheroMR2 = lector.ReadLine();
                        this.revisionFicheroMR2 = lector.ReadLine();
                        this.lblFicheroMR2.Text = ctrl.Traductor("Frm_Server_Latest_Version_Available") + " MR2: V.-" + this.versionFicheroMR2 + "-" + this.revisionFicheroMR2;
                    }
                }

                if (urlLCX != string.Empty)
                {
                  
                   WebRequest request = WebRequest.Create(urlLCX);
                   request.Timeout = 5000;
                   request.UseDefaultCredentials = true;
                   request.Proxy.Credentials = request.Credentials;

                   using (Stream linea = request.GetResponse().GetResponseStream())
                   {
                        StreamReader lector = new StreamReader(linea);

                        this.nombreFicheroLCX = lector.ReadLine();
                        this.versionFicheroLCX = lector.ReadLine();
                        this.revisionFicheroLCX = lector.ReadLine();
                        // One label covers LCX, MRX72 and MRX140, since all three are compared
                        // against this manifest.
                        this.lblFicheroLCX.Text = ctrl.Traductor("Frm_Server_Latest_Version_Available") + " LCX / MRX72 /MRX140: V.-" + this.versionFicheroLCX + "-" + this.revisionFicheroLCX;
                    }
                }
            }
            catch { }
        }
		
        /// <summary>
        /// Returns the installed version split on dots, or null. A 500 ms ping goes first, and
        /// anything but success returns null without further contact. Every exception inside the
        /// query path is swallowed and also yields null.
        /// </summary>
        private string[] versionDeLaMachina(BRIRITOR.Editor.Domain.Base_Objects.Printer p, int version)
        {
            int timeout = 500;
            System.Net.IPAddress ip = System.Net.IPAddress.Parse(p.PRINTER_IP);
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            PingReply pingrsp = ping.Send(p.PRINTER_IP, timeout);
            if (pingrsp.Status == IPStatus.Success)
            {
                try
                {
                    // Protocol level 1 logs in to the printer over FTP before sending the Version
                    // command with a 10 s timeout.
                    if (version == 1)
                    {
                        Rebex.Net.Ftp ftp = new Rebex.Net.Ftp();
                        ftp.Encoding = System.Text.Encoding.UTF8;
                        ftp.Connect(p.PRINTER_IP);
                        ftp.Login("Administrator", "FTP_ADMIN_PASSWORD");

                        BRIRITOR.Aplink.API.Printer printerComAplink = new BRIRITOR.Aplink.API.Printer();
                        printerComAplink.Encoding = ctrl.configuracion.getEncoding();

                        printerComAplink.IpAddress = p.PRINTER_IP;
                        printerComAplink.TcpPort = p.PRINTER_PORT;
                        printerComAplink.Timeout = 10000; //10 segundos

                        BRIRITOR.Aplink.API.Commands.VersionAnswer versiones = new BRIRITOR.Aplink.API.Commands.Version().Send(printerComAplink);

                       string version1 = string.Empty;
                        string version2 = string.Empty;

                        if (versiones.Versions != null)
                        {
                            // Scans the reported entries for the fixed library name and returns
                            // the first match's full split, including the fourth, revision part.
                            // If no entry matches, execution falls through to null.
                            for (int j = 0; j < versiones.Versions.Count; j++)
                            {
                                if (versiones.Versions[j].Library.ToString().Equals("BRIRITOR.Servidor.General"))
                                {
                                    string [] versionInstalada = versiones.Versions[j].Version.Split('.');
                                    string versioncomprobacion = versionInstalada[0] + "." + versionInstalada[1] + "." + versionInstalada[2];

                                    return versionInstalada;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Protocol level 2 skips FTP and sends the Version command with a 5 s
                        // timeout.
                        BRIRITOR.Aplink.API.Printer printerComAplink = new BRIRITOR.Aplink.API.Printer();
                        printerComAplink.Encoding = ctrl.configuracion.getEncoding();

                        printerComAplink.IpAddress = p.PRINTER_IP;
                        printerComAplink.TcpPort = p.PRINTER_PORT;
                        printerComAplink.Timeout = 5000; //5 segundos

                        BRIRITOR.Aplink.API.Commands.VersionAnswer versiones = new BRIRITOR.Aplink.API.Commands.Version().Send(printerComAplink);

                        string version1 = string.Empty;
                        string version2 = string.Empty;

                        // The loop body returns on its first pass, so this yields the first
                        // reported entry's version. An empty list falls through to null, and a
                        // null list throws into the catch, which also yields null.
                        for (int j = 0; j < versiones.Versions.Count; j++)
                        {
                            return versiones.Versions[j].Version.Split('.');
                        }
                    }
                }
                catch
                {
                }
            }

            return null;
        }
		
        /// <summary>
        /// Closes the form and then disposes it. The Escape key is routed here as well.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Builds the list of ticked names and asks for confirmation. Only on a yes does it run
        /// four passes over the grid: MR2 rows, rows on the older protocol, rows on the newer
        /// protocol, and newer-protocol HR rows. Each pass queries the printer live rather than
        /// trusting the grid text, and the form is disposed at the end only on that confirmed path.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            bool actualizarImpresora = false;

            bool mrxUVXNoActualizada = false;

            string impresoraString = "";

            // Ticked names from column 2 are joined with "///". For example, ticked rows named A
            // and C give "A///C". A newline is added just before the name on row index 10 when
            // that row is ticked and is not the first.
            for (int i = 0; i < dgPrinters.Rows.Count; i++)
            {
                if(Convert.ToBoolean(dgPrinters.Rows[i].Cells[0].Value)) {

                    if (impresoraString == string.Empty)
                    {
                        impresoraString = dgPrinters.Rows[i].Cells[2].Value.ToString();
                    }
                    else
                    {
                        if (i == 10)
                        {
                            impresoraString += "\n";
                        }
                        
                        impresoraString = impresoraString + "///" + dgPrinters.Rows[i].Cells[2].Value.ToString();
                    }
                }
            }

            // The dialog object is built before the emptiness check. With nothing ticked it is
            // never shown and its answer is forced to false, so none of the passes run.
            frmMensajePreguntaSioNo frmMsg = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Update_Printers_Update_Select_Printers") + "\n\n" + impresoraString, false, null, "", false, null);
            frmMsg.BringToFront();
            if (impresoraString != string.Empty)
            {                
                frmMsg.ShowDialog();
            }
            else
            {
                frmMsg.RespuestaAfirmativa = false;
            }

            if (frmMsg.RespuestaAfirmativa)
            {
                //mostramos las impresoras que no se han actualizado

                string cadenaActualizadas = string.Empty;
                string cadenaNoActualizadas = string.Empty;

                // MR2 pass: takes rows whose model text contains "MR2", compared in upper case,
                // and whose check box is ticked.
                for (int j = 0; j < dgPrinters.Rows.Count; j++)
                {

                    if (dgPrinters.Rows[j].Cells[1].Value.ToString().ToUpper().Contains("MR2") && Convert.ToBoolean(dgPrinters.Rows[j].Cells[0].Value)) 
                    {                      
                        string[] celdasImpresoraMR2 = new string[2];
                        celdasImpresoraMR2[0] = dgPrinters.Rows[j].Cells[3].Value.ToString(); //IP
                        celdasImpresoraMR2[1] = dgPrinters.Rows[j].Cells[2].Value.ToString(); //NOMBRE

                        if (celdasImpresoraMR2.Length == 2)
                        {

                            string ipImpresoraMR2 = celdasImpresoraMR2[0].ToString();

                            string nombreImpresoraMR2 = celdasImpresoraMR2[1].ToString();

                            // Each printer is pinged with a 500 ms wait. If the ping fails, an
                            // error message is shown and no version check is done for that row.
                            int timeout = 500;
                            System.Net.IPAddress ip = System.Net.IPAddress.Parse(ipImpresoraMR2);
                            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                            PingReply pingrsp = ping.Send(ip, timeout);
                            if (pingrsp.Status == IPStatus.Success)
                            {
                                Rebex.Net.Ftp ftp = new Rebex.Net.Ftp();
                                ftp.Encoding = System.Text.Encoding.UTF8;
                                ftp.Connect(ipImpresoraMR2);
                                ftp.Login("Administrator", "FTP_ADMIN_PASSWORD");

                                BRIRITOR.Aplink.API.Printer printerComAplink = new BRIRITOR.Aplink.API.Printer();
                                printerComAplink.Encoding = ctrl.configuracion.getEncoding();

                                printerComAplink.IpAddress = ipImpresoraMR2;
                                // MR2 printers are always queried on port 9900 with a 3 s timeout,
                                // not on the printer's configured port.
                                printerComAplink.TcpPort = 9900;
                                printerComAplink.Timeout = 3000; //3 segundos

                                BRIRITOR.Aplink.API.Commands.VersionAnswer versiones = new BRIRITOR.Aplink.API.Commands.Version().Send(printerComAplink);

                                string version1 = string.Empty;
                                string version2 = string.Empty;

                                for (int j2 = 0; j2 < versiones.Versions.Count; j2++)
                                {
                                    // Only the entry with the fixed library name is considered.
                                    // Its first three parts form the version, and the fourth part
                                    // is the revision.
                                    if (versiones.Versions[j2].Library.ToString().Equals("BRIRITOR.Servidor.General"))
                                    {
                                        string[] versionInstalada = versiones.Versions[j2].Version.Split('.');
                                        string versioncomprobacion = versionInstalada[0] + "." + versionInstalada[1] + "." + versionInstalada[2];
                                        // Dots are removed and the digits compared as integers.
                                        // Installed "3.1.4" gives 314 and manifest "3.2.0" gives
                                        // 320, so 314 <= 320 passes. The revision is then tested
                                        // in the same way. Equal values pass, so a printer already
                                        // at the manifest level can be queued again.
                                        if (Convert.ToInt32( versioncomprobacion.Replace(".","")) <= Convert.ToInt32(versionFicheroMR2.Replace(".", "")))
                                        {
                                            //comprobamos revision
                                            if (Convert.ToInt32(versionInstalada[3].Replace(".", "")) <= Convert.ToInt32(revisionFicheroMR2.Replace(".", "")))
                                            {
                                                // Queuing needs the working folder to exist. The MR2
                                                // subfolder is created under it when missing, and
                                                // directorio keeps the combined path until it is
                                                // restored after the row.
                                                if (System.IO.Directory.Exists(directorio))
                                                {

                                                    directorio = Path.Combine(directorio, "Upgrade_MR2");
                                                    if (!System.IO.Directory.Exists(directorio))
                                                    {
                                                        System.IO.Directory.CreateDirectory(directorio);
                                                    }

                                                    if (frmMsg.RespuestaAfirmativa)
                                                    {
                                                        // The IP goes into the controller's MR2 update list,
                                                        // and "name-IP" is added to the success summary.
                                                        ctrl.UpdateActualPrinterMR2.Add(ipImpresoraMR2);
                                                        cadenaActualizadas = cadenaActualizadas + " " + nombreImpresoraMR2 + "-" + ipImpresoraMR2 + "\n";
                                                    }
                                                    else
                                                    {
                                                        cadenaNoActualizadas = cadenaNoActualizadas + " " + nombreImpresoraMR2 + "-" + ipImpresoraMR2 + "\n";
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // Reached when the installed revision is higher than
                                                // the manifest's. The user is told this printer is
                                                // not updated.
                                                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), nombreImpresoraMR2 + "-" + ipImpresoraMR2 + "\n" + ctrl.Traductor("Frm_No_Update_Current_Printer"), 2, true);
                                                frmOk.BringToFront();
                                                frmOk.ShowDialog();
                                            }
                                        }
                                        else {
                                            // Reached when the installed three-part version is
                                            // higher than the manifest's.
                                            frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), nombreImpresoraMR2 + "-" + ipImpresoraMR2 + "\n" + ctrl.Traductor("Frm_No_Update_Current_Printer"), 2, true);
                                            frmOk.BringToFront();
                                            frmOk.ShowDialog();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), "MRX: " + nombreImpresoraMR2 + " - " + ipImpresoraMR2 + "\n" + ctrl.Traductor("Frm_Print_Aplink_No_Responding") + "\n" + ctrl.Traductor("Frm_Message_Version_No_Updated"), 3, true);
                                frmOk.ShowDialog();
                            }
                        }

                        // Called once per ticked MR2 row after its checks, whatever their outcome.
                        // It passes the manifest URL, the fixed file name and the manifest version
                        // and revision, but no IP.
                        ctrl.EnviarActualizacionAImpresoraMR2(urlMR2, "aplinkupgrade.afp", versionFicheroMR2, revisionFicheroMR2);

                        directorio = directorioOriginal;
                    }
                }


                // Older-protocol pass: each row's printer is looked up again by the name in column
                // 2, and rows that are not on the newer protocol and are ticked are processed.
                for (int j = 0; j < dgPrinters.Rows.Count; j++)
                {
                    BRIRITOR.Editor.Domain.Base_Objects.Printer pt2 = ctrl.BuscarImpresoraPorNombre(dgPrinters.Rows[j].Cells[2].Value.ToString());

                    if (!ctrl.getMaquinaNuevaV2(pt2) && Convert.ToBoolean(dgPrinters.Rows[j].Cells[0].Value))
                    {
                        string[] celdasImpresoraMRX = new string[2];
                        celdasImpresoraMRX[0] = dgPrinters.Rows[j].Cells[3].Value.ToString(); //IP
                        celdasImpresoraMRX[1] = dgPrinters.Rows[j].Cells[2].Value.ToString(); //NOMBRE

                        if (celdasImpresoraMRX.Length == 2)
                        {

                            string ipImpresoraMRX = celdasImpresoraMRX[0].ToString();

                            string nombreImpresoraMRX = celdasImpresoraMRX[1].ToString();

                            int timeout = 500;
                            System.Net.IPAddress ip = System.Net.IPAddress.Parse(ipImpresoraMRX);
                            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                            PingReply pingrsp = ping.Send(ip, timeout);
                            if (pingrsp.Status == IPStatus.Success)
                            {
                                Rebex.Net.Ftp ftp = new Rebex.Net.Ftp();
                                ftp.Encoding = System.Text.Encoding.UTF8;
                                ftp.Connect(ipImpresoraMRX);
                                ftp.Login("Administrator", "FTP_ADMIN_PASSWORD");

                                BRIRITOR.Aplink.API.Printer printerComAplink = new BRIRITOR.Aplink.API.Printer();
                                printerComAplink.Encoding = ctrl.configuracion.getEncoding();

                                printerComAplink.IpAddress = ipImpresoraMRX;
                                // Unlike the MR2 pass, this one uses the printer's configured
                                // port, with a 3 s timeout.
                                printerComAplink.TcpPort = pt2.PRINTER_PORT;
                                printerComAplink.Timeout = 3000; //3 segundos

                                BRIRITOR.Aplink.API.Commands.VersionAnswer versiones = new BRIRITOR.Aplink.API.Commands.Version().Send(printerComAplink);

                                string version1 = string.Empty;
                                string version2 = string.Empty;

                                // A null version list skips the comparison, and no message is
                                // shown for this row.
                                if(versiones.Versions != null) {
                                    for (int j2 = 0; j2 < versiones.Versions.Count; j2++)
                                    {
                                        if (versiones.Versions[j2].Library.ToString().Equals("BRIRITOR.Servidor.General"))
                                        {
                                            string[] versionInstalada = versiones.Versions[j2].Version.Split('.');
                                            string versioncomprobacion = versionInstalada[0] + "." + versionInstalada[1] + "." + versionInstalada[2];
                                            // Same digit-concatenation rule as the MR2 pass, here
                                            // against the MRX-UVX manifest. Installed "3.1.4"
                                            // revision "7" against manifest "3.1.4" revision "9"
                                            // gives 314 <= 314 and 7 <= 9, so the printer is
                                            // queued.
                                            if (Convert.ToInt32(versioncomprobacion.Replace(".", "")) <= Convert.ToInt32(versionFicheroMRX.Replace(".", "")))
                                            {
                                                if (Convert.ToInt32(versionInstalada[3].Replace(".", "")) <= Convert.ToInt32(revisionFicheroMRX.Replace(".", "")))
                                                {
                                                    if (System.IO.Directory.Exists(directorio))
                                                    {

                                                        directorio = Path.Combine(directorio, "Upgrade_MRX");
                                                        if (!System.IO.Directory.Exists(directorio))
                                                        {
                                                            System.IO.Directory.CreateDirectory(directorio);
                                                        }

                                                        if (frmMsg.RespuestaAfirmativa)
                                                        {
                                                            // The IP goes into the controller's MRX update list.
                                                            ctrl.UpdateActualPrinterMRX.Add(ipImpresoraMRX);
                                                            cadenaActualizadas = cadenaActualizadas + " " + nombreImpresoraMRX + "-" + ipImpresoraMRX + "\n";
                                                        }
                                                        else
                                                        {
                                                            cadenaNoActualizadas = cadenaNoActualizadas + " " + nombreImpresoraMRX + "-" + ipImpresoraMRX + "\n";
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), nombreImpresoraMRX + "-" + ipImpresoraMRX + "\n" + ctrl.Traductor("Frm_No_Update_Current_Printer"), 2, true);
                                                    frmOk.BringToFront();
                                                    frmOk.ShowDialog();
                                                }
                                            }
                                            else
                                            {
                                                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), nombreImpresoraMRX + "-" + ipImpresoraMRX + "\n" + ctrl.Traductor("Frm_No_Update_Current_Printer"), 2, true);
                                                frmOk.BringToFront();
                                                frmOk.ShowDialog();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), "MRX: " + nombreImpresoraMRX + " - " + ipImpresoraMRX + "\n" + ctrl.Traductor("Frm_Print_Aplink_No_Responding") + "\n" + ctrl.Traductor("Frm_Message_Version_No_Updated"), 3, true);
                                frmOk.ShowDialog();
                            }
                        }

                        // Called once per ticked row in this pass, whatever the checks decided,
                        // with the MRX-UVX manifest URL and values.
                        ctrl.EnviarActualizacionAImpresoraMRX(urlMRXUVX, "aplinkupgrade.afp", versionFicheroMRX, revisionFicheroMRX);
                        
                    }
                }

                // Newer-protocol pass: the update flag is reset for each ticked row. Whether the
                // row is queued depends on the driver entry of the printer's version answer, not
                // on a comparison with the manifest.
                for (int j = 0; j < dgPrinters.Rows.Count; j++)
                {
                    BRIRITOR.Editor.Domain.Base_Objects.Printer pt2 = ctrl.BuscarImpresoraPorNombre(dgPrinters.Rows[j].Cells[2].Value.ToString());

                    if (ctrl.getMaquinaNuevaV2(pt2) && Convert.ToBoolean(dgPrinters.Rows[j].Cells[0].Value))
                    {
                        actualizarImpresora = false;
                        string[] celdasImpresoraLCX = new string[2];
                        celdasImpresoraLCX[0] = dgPrinters.Rows[j].Cells[3].Value.ToString(); //IP
                        celdasImpresoraLCX[1] = dgPrinters.Rows[j].Cells[2].Value.ToString(); //NOMBRE

                        if (celdasImpresoraLCX.Length == 2)
                        {

                            string ipPrinter = celdasImpresoraLCX[0].ToString();

                            string impresoraModelo = celdasImpresoraLCX[1].ToString();


                            // An FTP login with the service account is tried first. If it throws,
                            // the error is logged and an anonymous login is retried. If that also
                            // fails, an error message is shown but the row keeps going to the ping
                            // below.
                            Rebex.Net.Ftp ftp = new Rebex.Net.Ftp();
                            BRIRITOR.Aplink.API.Printer printerComAplink = new BRIRITOR.Aplink.API.Printer();
                            printerComAplink.Encoding = ctrl.configuracion.getEncoding();

                            try
                            {
                                ftp.Encoding = System.Text.Encoding.UTF8;
                                ftp.Connect(celdasImpresoraLCX[0].ToString());
                                ftp.Login("SERVICE_FTP_USER", "SERVICE_FTP_PASSWORD");

                                printerComAplink.IpAddress = celdasImpresoraLCX[0].ToString();
                                printerComAplink.TcpPort = pt2.PRINTER_PORT;
                                printerComAplink.Timeout = 1000; //1 segundo
                            }
                            catch(Exception exc) {
                                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + exc.ToString());
                                ftp = new Rebex.Net.Ftp();
                                printerComAplink = new BRIRITOR.Aplink.API.Printer();
                                printerComAplink.Encoding = ctrl.configuracion.getEncoding();

                                try
                                {
                                    ftp.Encoding = System.Text.Encoding.UTF8;
                                    ftp.Connect(celdasImpresoraLCX[0].ToString());
                                    ftp.Login("anonymous", "my@password");

                                    printerComAplink.IpAddress = celdasImpresoraLCX[0].ToString();
                                    printerComAplink.TcpPort = pt2.PRINTER_PORT;
                                    printerComAplink.Timeout = 1000; //1 segundo
                                }
                                catch (Exception exc2)
                                {
                                    Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + exc2.ToString());
                                    frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), exc2.Message + "\r\n" + ctrl.Traductor("Frm_Main_FontUploader"), 1, true);
                                    frmOk.ShowDialog();
                                }
                            }

                            int timeout = 500;

                            System.Net.IPAddress ip = System.Net.IPAddress.Parse(ipPrinter);
                            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                            PingReply pingrsp = ping.Send(ip, timeout);

                            if (pingrsp.Status == IPStatus.Success)
                            {
                                // A separate connection object with a 3 s timeout is used for the
                                // version query.
                                BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
                                printer.Encoding = ctrl.configuracion.getEncoding();

                                printer.IpAddress = ipPrinter;
                                printer.TcpPort = pt2.PRINTER_PORT;
                                printer.Timeout = 3000; //3 segundos

                                BRIRITOR.Aplink.API.Commands.VersionAnswer versiones = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);

                                if (versiones.Versions != null)
                                {
                                    // At least three entries are needed. The third entry's version
                                    // has commas and dots removed and is compared as an integer
                                    // with 27. For example "2.7" → 27 allows the update, "2.6" →
                                    // 26 does not, and non-numeric text falls into the catch as
                                    // not allowed.
                                    if (versiones.Versions.Count > 2)
                                    {
                                        BRIRITOR.Aplink.API.Commands.VersionAnswer.VersionItem itemDriverVersion = versiones.Versions[2];
                                       
                                        try
                                        {
                                            if(Convert.ToInt32(itemDriverVersion.Version.Replace(",", "").Replace(".","")) < 27) {
                                                actualizarImpresora = false;
                                            } else {
                                                actualizarImpresora = true;
                                            }
                                        }
                                        catch
                                        {
                                            actualizarImpresora = false;
                                        }
                                    }

                                    // When allowed, the Upgrade_LCX subfolder is created under the
                                    // working folder, and the IP is queued in the controller's LCX
                                    // list.
                                    if (actualizarImpresora)
                                    {
                                        String[] currentVesion = versiones.Versions[0].Version.ToString().Split('.');
                                        String version = currentVesion[0] + "." + currentVesion[1];

                                        if (System.IO.Directory.Exists(directorio))
                                        {

                                            directorio = Path.Combine(directorio, "Upgrade_LCX");
                                            if (!System.IO.Directory.Exists(directorio))
                                            {
                                                System.IO.Directory.CreateDirectory(directorio);
                                            }

                                            if (frmMsg.RespuestaAfirmativa)
                                            {
                                                ctrl.UpdateActualPrinterLCX.Add(ipPrinter);
                                                cadenaActualizadas = cadenaActualizadas + " " + impresoraModelo + "-" + ipPrinter + "\n";
                                            }
                                            else
                                            {
                                                cadenaNoActualizadas = cadenaNoActualizadas + " " + impresoraModelo + "-" + ipPrinter + "\n";
                                            }

                                        }
                                    }
                                }                                
                            }
                            else
                            {
                                // An unreachable printer leaves the update flag false, so the
                                // loader warning below follows this error message.
                                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), "MRX: " + impresoraModelo + " - " + ipPrinter + "\n" + ctrl.Traductor("Frm_Print_Aplink_No_Responding") + "\n" + ctrl.Traductor("Frm_Message_Version_No_Updated"), 3, true);
                                frmOk.ShowDialog();
                            }
                        }

                        // The default file name is kept unless the LCX manifest lists an .afp name
                        // containing "APLINKCE" (compared in upper case). The first such name
                        // found wins.
                        if (actualizarImpresora) 
                        {
                            string filePartner = "aplinkce.afp";
                            try
                            {
                                String rutaURL = System.IO.Path.GetDirectoryName(urlLCX);
                                // The folder is the directory part of the LCX manifest URL.
                                // ListDirectoryURL returns the manifest's .afp lines from there,
                                // and an empty list leaves the default name.
                                List<String> lstArchivosURL = ListDirectoryURL(rutaURL, "LCX");

                                if (lstArchivosURL != null)
                                {
                                    for (int x = 0; x < lstArchivosURL.Count; x++)
                                    {
                                        if (lstArchivosURL[x].ToUpper().Contains("APLINKCE") && lstArchivosURL[x].ToUpper().EndsWith(".AFP"))
                                        {
                                            filePartner = System.IO.Path.GetFileName(lstArchivosURL[x]);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    mrxUVXNoActualizada = true;
                                    frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Msg_Update_Error_Access_Loader") + "\n" + ctrl.Traductor("Frm_Message_Version_No_Updated"), 2, true);
                                    frmOk.ShowDialog();
                                }
                            }
                            catch (Exception exc)
                            {
                                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + exc.ToString());
                            }

                            // The send call receives this row's IP, along with the chosen file
                            // name and the LCX manifest version and revision.
                            if (!mrxUVXNoActualizada)
                            {
                                ctrl.EnviarActualizacionAImpresoraLCX(urlLCX, filePartner, versionFicheroLCX, revisionFicheroLCX, celdasImpresoraLCX[0].ToString());
                            }

                        }
                        else
                        {
                            // Shown when the driver entry was below the threshold, missing or
                            // unreadable. The message is formatted with "IP-name".
                            frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), String.Format(ctrl.Traductor("Frm_Msg_Update_Fist_Update_Loader"), celdasImpresoraLCX[0].ToString()  + "-" + celdasImpresoraLCX[1].ToString()), 3, true);
                            frmOk.ShowDialog();
                        }
                        
                        // A one-second pause after every processed row. It blocks the UI thread.
                        System.Threading.Thread.Sleep(1000);
                    }
                }


                // HR pass: takes ticked rows on the newer protocol whose printer type is HR. Every
                // row selected here also met the previous pass's condition, so an HR printer is
                // handled by both passes.
                for (int j = 0; j < dgPrinters.Rows.Count; j++)
                {
                    BRIRITOR.Editor.Domain.Base_Objects.Printer pt2 = ctrl.BuscarImpresoraPorNombre(dgPrinters.Rows[j].Cells[2].Value.ToString());

                    if (ctrl.getMaquinaNuevaV2(pt2) && pt2.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR && Convert.ToBoolean(dgPrinters.Rows[j].Cells[0].Value))
                    {
                        actualizarImpresora = false;
                        string[] celdasImpresoraLCX = new string[2];
                        celdasImpresoraLCX[0] = dgPrinters.Rows[j].Cells[3].Value.ToString(); //IP
                        celdasImpresoraLCX[1] = dgPrinters.Rows[j].Cells[2].Value.ToString(); //NOMBRE

                        if (celdasImpresoraLCX.Length == 2)
                        {

                            string ipPrinter = celdasImpresoraLCX[0].ToString();

                            string impresoraModelo = celdasImpresoraLCX[1].ToString();


                            Rebex.Net.Ftp ftp = new Rebex.Net.Ftp();
                            BRIRITOR.Aplink.API.Printer printerComAplink = new BRIRITOR.Aplink.API.Printer();
                            printerComAplink.Encoding = ctrl.configuracion.getEncoding();

                            try
                            {
                                ftp.Encoding = System.Text.Encoding.UTF8;
                                ftp.Connect(celdasImpresoraLCX[0].ToString());
                                ftp.Login("SERVICE_FTP_USER", "SERVICE_FTP_PASSWORD");

                                printerComAplink.IpAddress = celdasImpresoraLCX[0].ToString();
                                printerComAplink.TcpPort = pt2.PRINTER_PORT;
                                printerComAplink.Timeout = 1000; //1 segundo
                            }
                            catch (Exception exc)
                            {
                                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + exc.ToString());
                                ftp = new Rebex.Net.Ftp();
                                printerComAplink = new BRIRITOR.Aplink.API.Printer();
                                printerComAplink.Encoding = ctrl.configuracion.getEncoding();

                                try
                                {
                                    ftp.Encoding = System.Text.Encoding.UTF8;
                                    ftp.Connect(celdasImpresoraLCX[0].ToString());
                                    ftp.Login("anonymous", "my@password");

                                    printerComAplink.IpAddress = celdasImpresoraLCX[0].ToString();
                                    printerComAplink.TcpPort = pt2.PRINTER_PORT;
                                    printerComAplink.Timeout = 1000; //1 segundo
                                }
                                catch (Exception exc2)
                                {
                                    Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + exc2.ToString());
                                    frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), exc2.Message + "\r\n" + ctrl.Traductor("Frm_Main_FontUploader"), 1, true);
                                    frmOk.ShowDialog();
                                }
                            }

                            int timeout = 500;

                            System.Net.IPAddress ip = System.Net.IPAddress.Parse(ipPrinter);
                            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                            PingReply pingrsp = ping.Send(ip, timeout);

                            if (pingrsp.Status == IPStatus.Success)
                            {
                                BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
                                printer.Encoding = ctrl.configuracion.getEncoding();

                                printer.IpAddress = ipPrinter;
                                printer.TcpPort = pt2.PRINTER_PORT;
                                printer.Timeout = 3000; //3 segundos

                                BRIRITOR.Aplink.API.Commands.VersionAnswer versiones = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);

                                if (versiones.Versions != null)
                                {
                                    // Here any non-null version answer allows the update. There is
                                    // no driver threshold as in the previous pass.
                                    actualizarImpresora = true;
                                    if (actualizarImpresora)
                                    {
                                        String[] currentVesion = versiones.Versions[0].Version.ToString().Split('.');
                                        String version = currentVesion[0] + "." + currentVesion[1];

                                        if (System.IO.Directory.Exists(directorio))
                                        {

                                            // HR printers get their own Upgrade_HRX subfolder, but
                                            // their IP is queued in the same LCX update list.
                                            directorio = Path.Combine(directorio, "Upgrade_HRX");
                                            if (!System.IO.Directory.Exists(directorio))
                                            {
                                                System.IO.Directory.CreateDirectory(directorio);
                                            }

                                            if (frmMsg.RespuestaAfirmativa)
                                            {
                                                ctrl.UpdateActualPrinterLCX.Add(ipPrinter);
                                                cadenaActualizadas = cadenaActualizadas + " " + impresoraModelo + "-" + ipPrinter + "\n";
                                            }
                                            else
                                            {
                                                cadenaNoActualizadas = cadenaNoActualizadas + " " + impresoraModelo + "-" + ipPrinter + "\n";
                                            }

                                        }
                                    }
                                }
                            }
                            else
                            {
                                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), "MRX: " + impresoraModelo + " - " + ipPrinter + "\n" + ctrl.Traductor("Frm_Print_Aplink_No_Responding") + "\n" + ctrl.Traductor("Frm_Message_Version_No_Updated"), 3, true);
                                frmOk.ShowDialog();
                            }
                        }

                        if (actualizarImpresora)
                        {
                            string filePartner = "aplinkce.afp";
                            try
                            {
                                String rutaURL = System.IO.Path.GetDirectoryName(urlLCX);
                                List<String> lstArchivosURL = ListDirectoryURL(rutaURL, "LCX");

                                if (lstArchivosURL != null)
                                {
                                    for (int x = 0; x < lstArchivosURL.Count; x++)
                                    {
                                        if (lstArchivosURL[x].ToUpper().Contains("APLINKCE") && lstArchivosURL[x].ToUpper().EndsWith(".AFP"))
                                        {
                                            filePartner = System.IO.Path.GetFileName(lstArchivosURL[x]);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    mrxUVXNoActualizada = true;
                                    frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Msg_Update_Error_Access_Loader") + "\n" + ctrl.Traductor("Frm_Message_Version_No_Updated"), 2, true);
                                    frmOk.ShowDialog();
                                }
                            }
                            catch (Exception exc)
                            {
                                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + exc.ToString());
                            }

                            if (!mrxUVXNoActualizada)
                            {
                                // The HRX send uses the LCX manifest URL and values, plus this
                                // row's IP and an explicit file type.
                                ctrl.EnviarActualizacionAImpresoraHRX(urlLCX, filePartner, versionFicheroLCX, revisionFicheroLCX, celdasImpresoraLCX[0].ToString(), BRIRITOR.Printer.API.SendBinFile.FileTypes.CLDN);
                            }

                        }
                        else
                        {
                            frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), String.Format(ctrl.Traductor("Frm_Msg_Update_Fist_Update_Loader"), celdasImpresoraLCX[0].ToString() + "-" + celdasImpresoraLCX[1].ToString()), 3, true);
                            frmOk.ShowDialog();
                        }

                        System.Threading.Thread.Sleep(1000);
                    }

                }

                


                // The summary is skipped entirely when the flag was set by a failed file lookup.
                // Otherwise it lists the printers not updated, or asks for a restart and clears
                // the controller's failed-download flag.
                if (!mrxUVXNoActualizada)
                {
                    if (cadenaNoActualizadas != string.Empty)
                    {
                        frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), cadenaNoActualizadas + "\n" + ctrl.Traductor("Frm_Message_Version_No_Updated"), 2, true);
                        frmOk.BringToFront();
                        frmOk.ShowDialog();
                    }
                    else
                    {
                            frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Message_Restart_Machine_Apply_Update"), 2, true);
                            frmOk.BringToFront();
                            frmOk.ShowDialog();
                            ctrl.descargaFallida = false;
                    }
                }
                // The form is disposed and closed only inside the confirmed branch. Declining the
                // confirmation leaves it open for another try.
                this.Dispose();
                Close();
            }
        }

        /// <summary>
        /// Returns the lines of a manifest in the folder at url. For "LCX" and "MRX-UVX" it keeps
        /// only lines ending in ".afp", and for "DRASANEX" it keeps every line of a different file.
        /// Any other folder name, and any exception, yields an empty list. The result is never
        /// null.
        /// </summary>
        private List<String> ListDirectoryURL(string url, String carpeta)
        {
            List<String> lstArchivosURL = new List<string>();

            try
            {
                if (carpeta.ToString().ToUpper().Equals("LCX"))
                {
                    // Path.Combine is applied to the URL string to append the manifest file name.
                    url = System.IO.Path.Combine(url, "aplinkupgrade.txt");

                    WebRequest request = WebRequest.Create(url);
                    request.Timeout = 5000;
                    request.UseDefaultCredentials = true;
                    request.Proxy.Credentials = request.Credentials;

                    using (Stream linea = request.GetResponse().GetResponseStream())
                    {
                        StreamReader lector = new StreamReader(linea);

                        string line = lector.ReadLine();

                        ArrayList lineasArchivo = new ArrayList();

                        // An empty response makes ReadLine return null. That passes this test,
                        // then throws on EndsWith, so the catch returns the still-empty list.
                        if (line != string.Empty)
                        {
                            // Lines are collected only when the first line is an .afp name,
                            // compared case-sensitively. For example, lines "a.afp", "b.afp",
                            // "3.1" give ["a.afp","b.afp"], while a first line "notes" gives an
                            // empty list.
                            if (line.EndsWith(".afp"))
                            {
                                lineasArchivo.Add(line);
                                while (!lector.EndOfStream)
                                {
                                    line = lector.ReadLine();

                                    if (line != string.Empty)
                                    {
                                        if (line.EndsWith(".afp")) lineasArchivo.Add(line);
                                    }
                                }
                            }
                        }

                        // The result list is filled only after the whole stream is read, so an
                        // exception mid-read returns it empty.
                        if (lineasArchivo.Count > 0)
                        {
                            for (int i = 0; i < lineasArchivo.Count; i++)
                            {
                                lstArchivosURL.Add(lineasArchivo[i].ToString());
                            }
                        }
                    }
                }
                else if(carpeta.ToString().ToUpper().Equals("MRX-UVX"))
                {
                    // Same rule as the LCX branch, applied to the MRX-UVX manifest.
                    url = System.IO.Path.Combine(url, "aplinkupgrade.txt");                    

                    WebRequest request = WebRequest.Create(url);
                    request.Timeout = 5000;
                    request.UseDefaultCredentials = true;
                    request.Proxy.Credentials = request.Credentials;

                    using (Stream linea = request.GetResponse().GetResponseStream())
                    {
                        StreamReader lector = new StreamReader(linea);

                        string line = lector.ReadLine();

                        ArrayList lineasArchivo = new ArrayList();

                        if (line != string.Empty)
                        {
                            if (line.EndsWith(".afp"))
                            {
                                lineasArchivo.Add(line);
                                while (!lector.EndOfStream)
                                {
                                    line = lector.ReadLine();

                                    if (line != string.Empty)
                                    {
                                        if (line.EndsWith(".afp")) lineasArchivo.Add(line);
                                    }
                                }
                            }
                        }

                        if (lineasArchivo.Count > 0)
                        {
                            for (int i = 0; i < lineasArchivo.Count; i++)
                            {
                                lstArchivosURL.Add(lineasArchivo[i].ToString());
                            }
                        }
                    }
                }
                else if (carpeta.ToString().ToUpper().Equals("DRASANEX"))
                {
                    // This branch reads a different file name, and every line is kept, including
                    // empty ones.
                    url = System.IO.Path.Combine(url, "FilesUpdates.txt");

                    WebRequest request = WebRequest.Create(url);
                    request.Timeout = 5000;
                    request.UseDefaultCredentials = true;
                    request.Proxy.Credentials = request.Credentials;

                    using (Stream linea = request.GetResponse().GetResponseStream())
                    {
                        StreamReader lector = new StreamReader(linea);

                        string line = lector.ReadLine();

                        ArrayList lineasArchivo = new ArrayList();

                        // A null first line is added here and later throws in ToString, so an
                        // empty file ends in the catch with an empty list.
                        lineasArchivo.Add(line);
                        while (!lector.EndOfStream)
                        {
                            line = lector.ReadLine();

                            lineasArchivo.Add(line);
                        }
                        

                        if (lineasArchivo.Count > 0)
                        {
                            for (int i = 0; i < lineasArchivo.Count; i++)
                            {
                                lstArchivosURL.Add(lineasArchivo[i].ToString());
                            }
                        }
                    }
                }
            }
            catch { }

            return lstArchivosURL;
        }

        /// <summary>
        /// Fires for each row added. It walks every current row and, for each one, sets the
        /// background to white and forces an update and a repaint, so adding the n-th row triggers
        /// n repaints.
        /// </summary>
        void dgPrinters_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if(dgPrinters.Rows.Count > 0) {
                for (int i = 0; i < dgPrinters.Rows.Count; i++)
                {
                    // Mono raises RowsAdded before Rows.Add sets the new row's values, so a cell may still be null here.
                    string ipPrinter = Convert.ToString(dgPrinters.Rows[i].Cells[0].Value);
                    string modelImpresora = Convert.ToString(dgPrinters.Rows[i].Cells[1].Value);
                    string nombreImpresora = Convert.ToString(dgPrinters.Rows[i].Cells[2].Value);
                    string versionSoftwareImpresora = Convert.ToString(dgPrinters.Rows[i].Cells[3].Value);
                    string versionDriverImpresora = Convert.ToString(dgPrinters.Rows[i].Cells[4].Value);
                    
                    dgPrinters.BackgroundColor = Color.White;
                    dgPrinters.Update();
                    dgPrinters.Refresh();
                }
            }            
        }

        /// <summary>
        /// Check boxes toggle through their Tag rather than the cell's edit commit. "on" becomes
        /// "off" with Value false, and anything else becomes "on" with Value true. A click on the
        /// model column toggles that row's check box in the same way. The accept handler reads the
        /// resulting Value through Convert.ToBoolean.
        /// </summary>
        void dgPrinters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
           {
               if (dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell)
               {
                   DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex];                                     
                   // The presence test looks at column 5's Tag, which the completion handler
                   // always sets. The toggle itself reads and writes the clicked cell's Tag.
                   if (dgPrinters.Rows[e.RowIndex].Cells[5].Tag != null)
                   {
                       if (dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.Equals("on"))
                       {
                           dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                           cb.Value = false;
                       }
                       else
                       {
                           dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "on";
                           cb.Value = true;
                       }
                   }
                   else
                   {
                       // With no Tag on column 5, the box is forced off.
                       dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                       cb.Value = false;
                   }
               }
               else if(e.ColumnIndex == 1)
               {
                   // The model column acts as a larger click target for the check box in column 0.
                   DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)dgPrinters.Rows[e.RowIndex].Cells[0];
                   if (dgPrinters.Rows[e.RowIndex].Cells[0].Tag != null)
                   {
                       if (dgPrinters.Rows[e.RowIndex].Cells[0].Tag == "on")
                       {
                           dgPrinters.Rows[e.RowIndex].Cells[0].Tag = "off";
                           cb.Value = false;
                       }
                       else
                       {
                           dgPrinters.Rows[e.RowIndex].Cells[0].Tag = "on";
                           cb.Value = true;
                       }
                   }
                   else
                   {
                       dgPrinters.Rows[e.RowIndex].Cells[0].Tag = "off";
                       cb.Value = false;
                   }
               }
           }

           // Forces the changed check box to repaint immediately.
           dgPrinters.Update();
           dgPrinters.Refresh();
        }
        /// <summary>
        /// Joins the non-null entries with dots and skips nulls anywhere. For example
        /// {"2.7","5",null,null} gives "2.7.5". All-null input gives an empty string.
        /// </summary>
        private string pasarUnArrayStringAString(string[] array)
        {
            string frase = string.Empty;

            for (int i = 0; i < array.Length; i++)
            {
                // While the result is still empty, the next non-null entry starts it without a
                // leading dot. An empty first entry is therefore replaced by the next one.
                if (frase == string.Empty)
                {
                    if (array[i] != null)
                    {
                        frase = array[i].ToString();
                    }
                }
                else
                {
                    if (array[i] != null)
                    {
                        frase = frase + "." + array[i].ToString();
                    }
                }
            }

            return frase;
        }

        /// <summary>
        /// Escape behaves like the cancel picture: the form closes and is disposed.
        /// </summary>
        void frmDownloadsPrinterUpgrades_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                picCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Checks that the release notes are reachable by opening and closing a response, which
        /// throws into the catch if not. It then replaces the local copy, downloads the notes with
        /// the stored credentials, joins the lines with CRLF and shows them beside a copy of the
        /// given bitmap.
        /// </summary>
        private void VerReleaseNotes(Bitmap bmp)
        {
            try
            {
                String rutaServidor = "http://updates.example" + @"//UPDATE/LCX/" + "releasenotes.txt";

                WebRequest request = WebRequest.Create(rutaServidor);
                request.Timeout = 5000;
                request.UseDefaultCredentials = true;
                request.Proxy.Credentials = request.Credentials;
                // The reachability check runs before the local file is deleted, so a failed
                // request leaves any earlier copy in place.
                request.GetResponse().Close();

                string path = @"C://BRIRITOR" + @"//" + "releasenotesUserInterficie.txt";
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                WebClient wc = new WebClient();
                wc.Credentials = new NetworkCredential(this.usuario, this.pass);

                wc.DownloadFile(new Uri(rutaServidor), path);

                if (System.IO.File.Exists(path))
                {
                    String line;
                    StreamReader streamReaderPathFiles = new StreamReader(path);

                    string cadenaReleaseNotes = string.Empty;

                    while ((line = streamReaderPathFiles.ReadLine()) != null)
                    {
                        if (cadenaReleaseNotes == string.Empty)
                        {
                            cadenaReleaseNotes = line;
                        }
                        else
                        {
                            cadenaReleaseNotes = cadenaReleaseNotes + "\r\n" + line;
                        }
                    }

                    // An empty notes file shows no dialog. The reader is still closed.
                    if (cadenaReleaseNotes != string.Empty)
                    {
                        Bitmap bmpCargada = null;
                        bmpCargada = new Bitmap(bmp);
                        
                        frmMensajeReleaseNotes frmRelease = new frmMensajeReleaseNotes(ctrl, cadenaReleaseNotes, bmpCargada);
                        frmRelease.ShowDialog();
                    }
                    streamReaderPathFiles.Close();
                }
                wc.Dispose();
            }
            catch (Exception exc)
            {
                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + exc.ToString());
                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("You_must_check_the_printer_connection"), 1, true);
                frmOk.ShowDialog();
            }            
        }

        /// <summary>
        /// A help cursor over the label signals that it can be clicked.
        /// </summary>
        private void lblReadMore_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Help;
        }

        private void lblReadMore_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same sequence as VerReleaseNotes, but with the fixed series image from resources. Any
        /// failure in the check, download or read is logged, and a single translated error message
        /// is shown.
        /// </summary>
        private void lblReadMore_Click(object sender, EventArgs e)
        {
            try
            {
                String rutaServidor = "http://updates.example" + @"//UPDATE/LCX/" + "releasenotes.txt";

                WebRequest request = WebRequest.Create(rutaServidor);
                request.Timeout = 5000;
                request.UseDefaultCredentials = true;
                request.Proxy.Credentials = request.Credentials;
                request.GetResponse().Close();

                string path = @"C://BRIRITOR" + @"//" + "releasenotesUserInterficie.txt";
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                WebClient wc = new WebClient();
                wc.Credentials = new NetworkCredential(this.usuario, this.pass);

                wc.DownloadFile(new Uri(rutaServidor), path);


                if (System.IO.File.Exists(path))
                {
                    String line;
                    StreamReader streamReaderPathFiles = new StreamReader(path);

                    string cadenaReleaseNotes = string.Empty;

                    while ((line = streamReaderPathFiles.ReadLine()) != null)
                    {
                        if (cadenaReleaseNotes == string.Empty)
                        {
                            cadenaReleaseNotes = line;
                        }
                        else
                        {
                            cadenaReleaseNotes = cadenaReleaseNotes + "\r\n" + line;
                        }
                    }

                    // The dialog opens only when at least one line was read.
                    if (cadenaReleaseNotes != string.Empty)
                    {
                        Bitmap bmp = new Bitmap(BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Modular_BRIRITOR_SeriesX);

                        frmMensajeReleaseNotes frmRelease = new frmMensajeReleaseNotes(ctrl, cadenaReleaseNotes, bmp);
                        frmRelease.BringToFront();
                        frmRelease.ShowDialog();
                    }
                    streamReaderPathFiles.Close();
                }
                wc.Dispose();
            }
            catch (Exception exc)
            {
                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + exc.ToString());
                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("You_must_check_the_printer_connection"), 1, true);
                frmOk.ShowDialog();
            }            
        }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, and the base form is
			// disposed after them.
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the layout. The grid columns are added in the order the handlers index them.
		/// Headers are hidden, and adding or deleting rows by the user is disabled. The handlers
		/// wired here are the accept and cancel clicks, the grid's CellClick and RowsAdded, the
		/// read-more label's hover and click, and the form's Shown and KeyDown.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadsPrinterUpgrades));
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblFicheroMRX = new System.Windows.Forms.Label();
            this.lblFicheroMR2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSelectPrinterTitle = new System.Windows.Forms.Label();
            this.dgPrinters = new System.Windows.Forms.DataGridView();
            this.Send = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PrinterModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrinterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IpAdress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrinterVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Connection = new System.Windows.Forms.DataGridViewImageColumn();
            this.lbloSelectPrintToUpdate = new System.Windows.Forms.Label();
            this.lblFicheroLCX = new System.Windows.Forms.Label();
            this.lblReadMore = new System.Windows.Forms.Label();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrinters)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 496);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(784, 70);
            this.pnlDown.TabIndex = 2;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(727, 13);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(663, 13);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblFicheroMRX
            // 
            this.lblFicheroMRX.AutoSize = true;
            this.lblFicheroMRX.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFicheroMRX.Location = new System.Drawing.Point(173, 440);
            this.lblFicheroMRX.Name = "lblFicheroMRX";
            this.lblFicheroMRX.Size = new System.Drawing.Size(166, 16);
            this.lblFicheroMRX.TabIndex = 79;
            this.lblFicheroMRX.Text = "Latest version on the server";
            // 
            // lblFicheroMR2
            // 
            this.lblFicheroMR2.AutoSize = true;
            this.lblFicheroMR2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFicheroMR2.Location = new System.Drawing.Point(173, 416);
            this.lblFicheroMR2.Name = "lblFicheroMR2";
            this.lblFicheroMR2.Size = new System.Drawing.Size(166, 16);
            this.lblFicheroMR2.TabIndex = 80;
            this.lblFicheroMR2.Text = "Latest version on the server";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(20, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(740, 1);
            this.panel2.TabIndex = 83;
            // 
            // lblSelectPrinterTitle
            // 
            this.lblSelectPrinterTitle.AutoSize = true;
            this.lblSelectPrinterTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinterTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSelectPrinterTitle.Location = new System.Drawing.Point(20, 20);
            this.lblSelectPrinterTitle.Name = "lblSelectPrinterTitle";
            this.lblSelectPrinterTitle.Size = new System.Drawing.Size(150, 19);
            this.lblSelectPrinterTitle.TabIndex = 82;
            this.lblSelectPrinterTitle.Text = "SELECT PRINTER";
            // 
            // dgPrinters
            // 
            this.dgPrinters.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.dgPrinters.AllowUserToAddRows = false;
            this.dgPrinters.AllowUserToDeleteRows = false;
            this.dgPrinters.AllowUserToResizeColumns = false;
            this.dgPrinters.AllowUserToResizeRows = false;
            this.dgPrinters.BackgroundColor = System.Drawing.Color.White;
            this.dgPrinters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgPrinters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgPrinters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPrinters.ColumnHeadersVisible = false;
            this.dgPrinters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Send,
            this.PrinterModel,
            this.PrinterName,
            this.IpAdress,
            this.PrinterVersion,
            this.Connection});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPrinters.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgPrinters.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgPrinters.GridColor = System.Drawing.Color.Black;
            this.dgPrinters.Location = new System.Drawing.Point(24, 86);
            this.dgPrinters.Name = "dgPrinters";
            this.dgPrinters.RowHeadersVisible = false;
            this.dgPrinters.Size = new System.Drawing.Size(736, 317);
            this.dgPrinters.TabIndex = 99;
            this.dgPrinters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPrinters_CellClick);
            this.dgPrinters.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgPrinters_RowsAdded);
            // 
            // Send
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.NullValue = false;
            this.Send.DefaultCellStyle = dataGridViewCellStyle25;
            this.Send.HeaderText = "S";
            this.Send.Name = "Send";
            this.Send.Width = 40;
            // 
            // PrinterModel
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.White;
            this.PrinterModel.DefaultCellStyle = dataGridViewCellStyle26;
            this.PrinterModel.HeaderText = "Printer Model";
            this.PrinterModel.Name = "PrinterModel";
            this.PrinterModel.Width = 175;
            // 
            // PrinterName
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.White;
            this.PrinterName.DefaultCellStyle = dataGridViewCellStyle27;
            this.PrinterName.HeaderText = "Printer Name";
            this.PrinterName.Name = "PrinterName";
            this.PrinterName.Width = 175;
            // 
            // IpAdress
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.White;
            this.IpAdress.DefaultCellStyle = dataGridViewCellStyle28;
            this.IpAdress.HeaderText = "Ip Adress";
            this.IpAdress.Name = "IpAdress";
            this.IpAdress.Width = 150;
            // 
            // PrinterVersion
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.White;
            this.PrinterVersion.DefaultCellStyle = dataGridViewCellStyle29;
            this.PrinterVersion.HeaderText = "Printer Version";
            this.PrinterVersion.Name = "PrinterVersion";
            this.PrinterVersion.Width = 130;
            // 
            // Connection
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle41.NullValue")));
            this.Connection.DefaultCellStyle = dataGridViewCellStyle30;
            this.Connection.HeaderText = "C";
            this.Connection.Name = "Connection";
            this.Connection.Width = 30;
            // 
            // lbloSelectPrintToUpdate
            // 
            this.lbloSelectPrintToUpdate.AutoSize = true;
            this.lbloSelectPrintToUpdate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbloSelectPrintToUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lbloSelectPrintToUpdate.Location = new System.Drawing.Point(21, 53);
            this.lbloSelectPrintToUpdate.Name = "lbloSelectPrintToUpdate";
            this.lbloSelectPrintToUpdate.Size = new System.Drawing.Size(151, 18);
            this.lbloSelectPrintToUpdate.TabIndex = 104;
            this.lbloSelectPrintToUpdate.Text = "Select format to print";
            // 
            // lblFicheroLCX
            // 
            this.lblFicheroLCX.AutoSize = true;
            this.lblFicheroLCX.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFicheroLCX.Location = new System.Drawing.Point(173, 465);
            this.lblFicheroLCX.Name = "lblFicheroLCX";
            this.lblFicheroLCX.Size = new System.Drawing.Size(166, 16);
            this.lblFicheroLCX.TabIndex = 105;
            this.lblFicheroLCX.Text = "Latest version on the server";
            // 
            // lblReadMore
            // 
            this.lblReadMore.AutoSize = true;
            this.lblReadMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblReadMore.Location = new System.Drawing.Point(21, 469);
            this.lblReadMore.Name = "lblReadMore";
            this.lblReadMore.Size = new System.Drawing.Size(71, 13);
            this.lblReadMore.TabIndex = 106;
            this.lblReadMore.Text = "Read more ...";
            this.lblReadMore.Click += new System.EventHandler(this.lblReadMore_Click);
            this.lblReadMore.MouseEnter += new System.EventHandler(this.lblReadMore_MouseEnter);
            this.lblReadMore.MouseLeave += new System.EventHandler(this.lblReadMore_MouseLeave);
            // 
            // frmDownloadsPrinterUpgrades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 566);
            this.Controls.Add(this.lblReadMore);
            this.Controls.Add(this.lblFicheroLCX);
            this.Controls.Add(this.lbloSelectPrintToUpdate);
            this.Controls.Add(this.dgPrinters);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblSelectPrinterTitle);
            this.Controls.Add(this.lblFicheroMR2);
            this.Controls.Add(this.lblFicheroMRX);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDownloadsPrinterUpgrades";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Printer software update";
            this.Shown += new System.EventHandler(this.frmDownloadsPrinterUpgrades_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDownloadsPrinterUpgrades_KeyDown);
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrinters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
