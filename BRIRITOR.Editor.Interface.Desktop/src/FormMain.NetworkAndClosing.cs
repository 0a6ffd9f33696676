/*
 * Handlers of the main window for menu and toolbar actions, plus a few network helpers. Several
 * handlers only open modal dialogs, and many of them log INI and FIN debug entries around their
 * work and log caught exceptions with the method name. A usage report reads the dongle and, when a
 * printer IP is configured, the printer counters, then hands a query URL to a hidden WebBrowser
 * that is disposed in its DocumentCompleted handler. A loader export downloads files into a local
 * Upgrade folder and copies them to a USB drive the user picks. Closing the form kills render
 * helper processes, and Dispose consults the shared cerrarEnAspa flag before releasing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GenericCanvas;
using log4net;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Control;

using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.VNC;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.WebConectarImpresoraMRXV2;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

using BRIRITOR.Editor.Persistance;
using BRIRITOR.Util;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Opens the custom dates dialog modally with a new, empty collection; any exception while
        /// building or showing it is logged and the handler returns normally.
        /// </summary>
        private void customDatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
           + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("customDatesToolStripMenuItem_Click");
                frmCustomDates frm = new frmCustomDates(ctrl, new BRIRITOR.Editor.Core.Domain.Other_Classes.CustomDateCollection());
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName
          + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
            + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Unlike the custom dates handler, there is no try block here, so an exception from the
        /// videos dialog propagates out of the click handler.
        /// </summary>
        private void videoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
          + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("videoToolStripMenuItem_Click");
            frmVideosYoutube frm = new frmVideosYoutube(ctrl);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
           + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Resolves this machine's own host name through DNS and returns the first IPv4 address in
        /// the list; the list order decides which address wins on a machine with several adapters.
        /// </summary>
        public string GetLocalIPAddress()
        {
            try
            {
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());

                foreach (IPAddress ip in host.AddressList)
                {
                    // InterNetwork limits the match to IPv4, so a host with only IPv6 addresses
                    // falls through to the fixed text below.
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
                // Failure is reported as this fixed text, not as null, so callers that put the
                // result into a URL or label receive the text itself.
                return "No encontrada la ip";
            }
            catch
            {
                return "No encontrada la ip";
            }
        }

        /// <summary>
        /// Queries a web service for the given IP and returns the first table parsed from its XML
        /// answer, or null on any failure.
        /// </summary>
        public DataTable GetLocation(string strIPAddress)
        {
            WebRequest objRequest;
            WebProxy Proxy;

            objRequest = System.Net.WebRequest.Create("http://ipinfodb.com/ip_query.php?ip=" + strIPAddress);
            Proxy = new System.Net.WebProxy("http://freegeoip.appspot.com/xml/" + strIPAddress, true);
            objRequest.Proxy = Proxy;
            // Timeout is in milliseconds: a server that does not answer within two seconds makes
            // GetResponse throw, and the catch turns that into null.
            objRequest.Timeout = 2000;
            try
            {
                XmlTextReader xmlreader = new XmlTextReader(objRequest.GetResponse().GetResponseStream());
                // A null resolver stops the reader from fetching external DTDs or entities
                // referenced by the response.
                xmlreader.XmlResolver = null;
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.ReadXml(xmlreader);
                // ReadXml infers tables from the element structure and only the first inferred
                // table is returned; a response that yields no table throws on the indexer and
                // also ends as null.
                return ds.Tables[0];
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// envia al servidor web los datos de uso del equipo (cultura, dongle, contadores de la impresora e ip)
        /// </summary>
        private void GuardarEnFicheroServidor()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
           + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("GuardarEnFicheroServidor");

                CultureInfo ci = CultureInfo.CurrentCulture;
                Dongle dongle = new Dongle();
                dongle.Watch();
                BRIRITOR.Util.Dongle.DongleInfo info = dongle.Info;

                string[] IPbd = ctrl.getLocalIPAddress();
                // Both counters default to "0", which is what gets reported when no printer IP is
                // configured or the printer does not return exactly two counters.
                string contador1_c = "0";
                string contador2_c = "0";

                // The printer is queried only when a machine exists and its PRINTER_IP is neither
                // null nor empty.
                if (ctrl.machine != null && ctrl.machine.PRINTER_IP != null && ctrl.machine.PRINTER_IP != System.String.Empty)
                {
                    BRIRITOR.Aplink.API.Printer impresora = new BRIRITOR.Aplink.API.Printer();
                    impresora.Encoding = ctrl.configuracion.getEncoding();
                    impresora.IpAddress = ctrl.machine.PRINTER_IP;
                    impresora.TcpPort = ctrl.machine.PRINTER_PORT;
                    // Two-second timeout limits how long a switched-off printer can hold up this
                    // report.
                    impresora.Timeout = 2000;

                    BRIRITOR.Aplink.API.Commands.Counters comando = new BRIRITOR.Aplink.API.Commands.Counters();

                    System.Threading.Thread.Sleep(50);
                    BRIRITOR.Aplink.API.Commands.CountersAnswer ca = comando.Send(impresora, 0);
                    if (ca.CommandSuccessful)
                    {
                        System.Collections.Generic.List<BRIRITOR.Aplink.API.Commands.CountersAnswer.CounterItem> listaContadores = ca.Counters;
                        // Exactly two counters are required; with any other count the "0" defaults
                        // are kept.
                        if (listaContadores.Count == 2)
                        {
                            contador1_c = listaContadores[0].Value.ToString();
                            contador2_c = listaContadores[1].Value.ToString();
                        }
                    }
                    else
                    {
                        // A failed command replaces both values with a text marker, so the server
                        // receives text in place of numbers.
                        contador1_c = "No conection";
                        contador2_c = "No conection";
                    }
                }
                WebBrowser _browser = new WebBrowser();
                string sFecha = "?fecha=" + DateTime.Now.ToShortDateString();
                string sIP = "&ip=" + this.GetLocalIPAddress();
                string sPais = "&pais=" + this.GetLocation(this.GetLocalIPAddress());

                // The query carries the culture name, the dongle serial, both counters, the first
                // entry from ctrl.getLocalIPAddress and the printer model, appended as they are.
                // ctrl.machine is read here without the null check used above, so with no machine
                // the exception goes to the catch, is logged, and nothing is sent.
                string sURL = "http://updates.vendor.example/TEST/recogidaDeDatosPHP.php" + "?CurrentName=" + ci.Name.ToString() + "&IdDongle=" + info.SerialNumber.ToString() + "&Contador1=" + contador1_c + "&Contador2=" + contador2_c + "&Ip=" + IPbd[0].ToString() + "&Tipo_Maquina_Conectada=" + ctrl.machine.PRINTER_MODEL;
                Uri _url = new Uri(sURL);
                // The browser is never shown; navigating it issues the request, and the handler
                // attached next disposes it once the page has loaded.
                _browser.Navigate(_url);
                _browser.DocumentCompleted += WebBrowser_DocumentCompleted;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName
          + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
            + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Disposes the hidden browser created by GuardarEnFicheroServidor when its page finishes
        /// loading; the type check skips disposal if the sender is not a WebBrowser.
        /// </summary>
        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
          + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("WebBrowser_DocumentCompleted");
            if (sender is WebBrowser)
            {
                ((WebBrowser)sender).Dispose();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
               + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void picVerWebMaquina_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
          + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("picVerWebMaquina_Click");

            // Opens the printer web page dialog modally with the shared controller.
            frmWebBrowserMaquinaV2 frm = new frmWebBrowserMaquinaV2(ctrl);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
             + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Spaces selected objects evenly along X, reusing the gap between the first two selected
        /// objects.
        /// </summary>
        private void toolStripMismaSeparacionHorizontal_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
          + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("toolStripMismaSeparacionHorizontal_Click");

            // More than two objects are needed, because the first two only define the gap; with
            // two or fewer selected nothing happens.
            if (canvas.SelectedObjects.Length > 2)
            {
                LabelObject objetoLReferencia = ctrl.getObject(canvas.SelectedObjects[0]);
                LabelObject objetoLreferenciaSegundo = ctrl.getObject(canvas.SelectedObjects[1]);
                // The gap is the absolute X difference: first at 30 and second at 10 gives 20, the
                // same as first at 10 and second at 30.
                double referencia = objetoLReferencia.CanvasObject.PositionX - objetoLreferenciaSegundo.CanvasObject.PositionX;
                if (referencia < 0)
                {
                    referencia *= -1;
                }
                // Positions chain from the second object's X in selection order, not sorted by X,
                // so the outcome depends on the order in which objects were selected.
                double objetoAComparar = objetoLreferenciaSegundo.CanvasObject.PositionX;

                List<BaseObject> objetosABorrar = new List<BaseObject>();
                objetosABorrar.Add(objetoLReferencia.CanvasObject);
                objetosABorrar.Add(objetoLreferenciaSegundo.CanvasObject);
                // Each object is removed from the controller's list here, and all of them are
                // re-added in one batch below from objetosABorrar, which holds their canvas
                // objects.
                ctrl.deleteObjectToList(objetoLReferencia.Id);
                ctrl.deleteObjectToList(objetoLreferenciaSegundo.Id);
                for (int x = 2; x < canvas.SelectedObjects.Length; x++)
                {
                    // Trace with gap 20 and second object at 10: the third moves to 30, then the
                    // fourth to 50, since objetoAComparar is updated to each new X.
                    ctrl.getObject(canvas.SelectedObjects[x]).CanvasObject.PositionX = objetoAComparar + referencia;
                    objetoAComparar = ctrl.getObject(canvas.SelectedObjects[x]).CanvasObject.PositionX;

                    BaseObject objeto = ctrl.getObject(canvas.SelectedObjects[x]).CanvasObject;
                    objetosABorrar.Add(objeto);
                    ctrl.deleteObjectToList(canvas.SelectedObjects[x]);
                }
                // The batch re-add uses a Graphics from the canvas; the selection is then cleared
                // and the canvas redrawn so the new positions show.
                ctrl.addListObjectLista(objetosABorrar, canvas.CreateGraphics());
                canvas.lstSelectedObjects = new List<long>();
                canvas.RedrawCanvas();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
     + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void toolStripMismaSeparacionVertical_Click(object sender, EventArgs e)
        {
        }

        private void preDesignImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
          + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("preDesignImagesToolStripMenuItem_Click");

            // When the configuration wants the position chosen first, the button is highlighted,
            // the click mode is set and the rest of the window is disabled so the next canvas
            // click places the image; otherwise the image is added right away at 0,0.
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                btnAddPredisenyImage.BackColor = Color.LightBlue;
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.ImagePrediseny;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                Handle_btnAddPredisenyImage(0, 0);
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
           + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void picVNC_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
          + "." + MethodBase.GetCurrentMethod().Name);
            Boolean error_al_abrir_VNC = false;
            // getNoDongle(false) chooses the dialog: true opens frmVNC, false opens frmGeneralVNC,
            // and both share the same error path.
            if (ctrl.getNoDongle(false))
            {
                try
                {
                    frmVNC frm = new frmVNC(ctrl);
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                }
                catch (Exception ex)
                {
                    error_al_abrir_VNC = true;
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName
                + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            else
            {
                try
                {
                    frmGeneralVNC frm = new frmGeneralVNC(ctrl);
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                }
                catch (Exception ex)
                {
                    error_al_abrir_VNC = true;
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName
               + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            if (error_al_abrir_VNC)
            {
                // Shown after the try blocks so the translated error appears whichever dialog
                // failed; the exception details only go to the log.
                frmMensajeUnicoOk frmDetalle = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Main_Error_VNC"), 1, true, false, "", 0, "");
                frmDetalle.ShowDialog();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
           + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// El click del export to USB del loader
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void loaderToolStripMenuItemUSB_Click(object sender, EventArgs e)
        {
            // Without any USB drive the handler only shows an error; otherwise the loader is
            // staged locally and copied to the drive the user selects.
            List<string> llistatUSBs_c = ctrl.getUSBConectados();
            if (llistatUSBs_c.Count > 0)
            {
                string pathDestino_c = String.Empty;
                // Files are staged in an Upgrade folder under the path from llenarmydocpath, which
                // is created on first use.
                pathDestino_c = Path.Combine(ctrl.llenarmydocpath(), "Upgrade");

                if (!Directory.Exists(pathDestino_c))
                {
                    Directory.CreateDirectory(pathDestino_c);
                }
                string versionActual_c = string.Empty;
                string ficheroDescargarInfoBateria_c = "http://updates.vendor.example/UPDATE/LCX/loader.txt";
                string NamePathTXTUPdater_c = Path.Combine(pathDestino_c, "loader.txt");

                // Deleting the old copy first means the File.Exists check below only sees a file
                // written by this download.
                if (File.Exists(NamePathTXTUPdater_c))
                {
                    File.Delete(NamePathTXTUPdater_c);
                }

                WebClient wcUPDater_c = new WebClient();
                wcUPDater_c.Credentials = new NetworkCredential(usuario, pass);
                // DownloadFile runs synchronously on the UI thread, and exceptions from it are not
                // caught in this handler.
                wcUPDater_c.DownloadFile(new Uri(ficheroDescargarInfoBateria_c), NamePathTXTUPdater_c);

                if (File.Exists(NamePathTXTUPdater_c))
                {
                    string linea_c = string.Empty;
                    using (StreamReader file_c = new StreamReader(NamePathTXTUPdater_c))
                    {
                        string texto_c = string.Empty;

                        // The first non-empty line is taken as the loader version; blank leading
                        // lines are skipped and later lines ignored, so a file whose first line is
                        // empty uses its second line.
                        while ((linea_c = file_c.ReadLine()) != null)
                        {
                            if (linea_c != String.Empty)
                            {
                                versionActual_c = linea_c;
                                break;
                            }
                        }
                    }
                }
                frmCombo frm_c = new frmCombo(ctrl, llistatUSBs_c, false);
                frm_c.setTituloPantalla(ctrl.Traductor("Frm_Main_Export_to_USB"));
                // With no version read, the message falls back to the plain translated export
                // title.
                if (versionActual_c != String.Empty)
                {
                    frm_c.setMensaje(ctrl.Traductor("Frm_Main_Export_to_USB") + " Loader:" + versionActual_c);
                }
                else
                {
                    frm_c.setMensaje(ctrl.Traductor("Frm_Main_Export_to_USB"));
                }
                frm_c.ShowDialog();
                // A null Pseleccion, meaning no drive was chosen, ends the handler without
                // downloading the loader.
                if (frm_c.Pseleccion != null)
                {
                    // Create a request for the URL. 	
                    string ficheroDescargarInfoFirmware_c = "http://updates.vendor.example//UPDATE/LCX/loader.txt";
                    WebRequest requestFirmware_c = WebRequest.Create(ficheroDescargarInfoFirmware_c);
                    requestFirmware_c.Timeout = 5000;
                    requestFirmware_c.UseDefaultCredentials = true;
                    requestFirmware_c.Proxy.Credentials = requestFirmware_c.Credentials;
                    // Get the response.
                    using (Stream stream_c = requestFirmware_c.GetResponse().GetResponseStream())
                    {

                       string l = new StreamReader(stream_c).ReadLine();
                    }
                    string ficheroDescargarInfoBateria = "http://updates.vendor.example/UPDATE/LCX/lcxloader.afp";
                    string NamePathTXTUPdater = Path.Combine(pathDestino_c, "lcxloader.afp");

                    if (File.Exists(NamePathTXTUPdater))
                    {
                        File.Delete(NamePathTXTUPdater);
                    }

                    WebClient wcUPDater = new WebClient();
                    wcUPDater.Credentials = new NetworkCredential(usuario, pass);
                    wcUPDater.DownloadFile(new Uri(ficheroDescargarInfoBateria), NamePathTXTUPdater);

                    Thread.Sleep(200);
                    if (File.Exists(NamePathTXTUPdater))
                    {
                        // The selected drive path is the destination folder, and an existing
                        // lcxloader.afp there is overwritten.
                        File.Copy(NamePathTXTUPdater, Path.Combine(frm_c.Pseleccion, "lcxloader.afp"), true);
                    }

                    frmMensajeUnicoOk frmAfter = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Font_Updates_Fin_Procces"), 2, true, false, "", 0, "");
                    frmAfter.ShowDialog();
                }
            }
            else
            {
                // Reached when getUSBConectados returns an empty list; no download or folder
                // creation happens in this branch.
                frmMensajeUnicoOk frmMensage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Import_Error_USB_Connect"), 1, true, false, "", 0, "");
                frmMensage.ShowDialog();
            }
        }

        /// <summary>
        /// Timer tick that shows the start time recorded in tiempoDonglePro, the time elapsed since
        /// then and the current time; any exception is swallowed so the timer keeps running.
        /// </summary>
        private void mostrarHoraSegundoPro_Tick(object sender, EventArgs e)
        {
            try
            {
                lblTiempoPro.Visible = true;

                if (DongleNotFound == false)
                {
                    DateTime tiempoActual = DateTime.Now;
                    // Elapsed time is the tick difference; a start of day 05 10:00:00 and a
                    // current time of day 05 12:30:15 shows 00:02:30:15.
                    TimeSpan tiempoTranscurrido = new TimeSpan(tiempoActual.Ticks - tiempoDonglePro.Ticks);

                    lblTiempoPro.Text = "Starting day:  DAY:HH:mm:ss // " + tiempoDonglePro.ToString("dd:HH:mm:ss") + " time elapsed day:hour:minuts:seconds // " + tiempoTranscurrido.ToString(@"dd\:hh\:mm\:ss") + " Current time: // " + tiempoActual.ToString("dd HH:mm:ss");
                }
                else
                {
                    // Without a dongle the label keeps its last text and is only recoloured red.
                    lblTiempoPro.ForeColor = Color.Red;
                }
            }
            catch { }
        }
       /// <summary>
        /// Cuando cierro el programa de verdad cierro los procesos del render , en caso contrario no puedo renombrar la carpeta del usario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the form has closed, whatever the close reason, so render processes are
            // killed on every close that reaches this event.
            cerrarProcesosRender();
        }
         /// <summary>
        /// Procedimiento para cerrar los procesos de render
        /// </summary>
        public static void cerrarProcesosRender()
        {
            // Static, so it can be called without a form instance; it walks a snapshot of all
            // running processes.
            Process[] processlist = Process.GetProcesses();
            for (int x = 0; x < processlist.Length; x++)
            {
                // Under Mono, ProcessName throws for a process that ended after the list was taken.
                try
                {
                    // The match is a lower-cased substring test, so any process whose name
                    // contains renderhmi in any casing is killed, not only an exact name.
                    if (processlist[x].ProcessName.ToLower().Contains("renderhmi"))
                    {
                        // Kill failures, such as a process that already exited or cannot be
                        // accessed, land in the same empty catch and the loop moves on to the next
                        // process.
                        processlist[x].Kill();
                    }
                }
                catch
                { }
            }

        }

        //si estoy escribiendo en el combobox
        private void toolStripComboSizeFonts_TextChanged(object sender, EventArgs e)
        {
            // Empty text is not validated, so clearing the combo leaves the current size
            // untouched.
            string texto_c = toolStripComboSizeFonts.Text;
            if (texto_c.Length > 0)
                toolStripComboSizeFontsValidar(texto_c);
        }

        private void btnFontType_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
            + "." + MethodBase.GetCurrentMethod().Name);
            try
            {

                // Switches between printer fonts and graphic fonts for the whole controller before
                // the list is rebuilt.
                ctrl.mostrarPrinterFonts = !ctrl.mostrarPrinterFonts;

                // With exactly one selected object, a text object's fuenteTipoGrafico is set to
                // the opposite of the new printer-font mode so it follows the switch.
                if (canvas.SelectedObjects.Count() == 1)
                {
                    BaseObject CurrentObject = ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]);
                    if (CurrentObject is TextObject)
                    {
                        ((TextObject)CurrentObject).fuenteTipoGrafico = !ctrl.mostrarPrinterFonts;
                    }
                    // The as cast yields null for non-text objects, so a single non-text selection
                    // rebuilds the list the same way as no selection or several.
                    InicializarListaFuentesImpresoraHR(CurrentObject as TextObject);
                }
                else
                {
                    InicializarListaFuentesImpresoraHR(null);
                }

            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName
                + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
            + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void cerrarPublicidadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the advertising panel shown on the canvas.
            canvas.pnlPublicidad.cerrarpublicidad();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components and the base form are released only when cerrarEnAspa is already true;
            // the flag is set true after every call, so a call made while it is false releases
            // nothing and a later call does.
            if (cerrarEnAspa == true)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            cerrarEnAspa = true;
        }

    }

}
