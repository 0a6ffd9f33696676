/*
 * Covers two unrelated jobs of the main form: placing a barcode built by the GS1 wizard onto the
 * label canvas, and getting printer HMI or firmware updates from the update server. Each update
 * flow first reads a short text descriptor over HTTP to learn a file name, version and revision.
 * The binary is fetched through DescargarFicheroServidor, which stages every download in one fixed
 * local file that other methods here also read. The online path pings the printer, reads its
 * current version, asks the user, then pushes the binary over the printer connection. The offline
 * path copies the binary and its descriptor to a chosen USB drive, and further handlers load
 * release notes or designer upgrade data from the server.
 */
namespace BRIRITOR.Editor.Interface.Desktop
{
    using BRIRITOR.Editor.Control;
    using BRIRITOR.Editor.Domain;
    using BRIRITOR.Editor.Domain.Barcodes;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.GS1_128_Asistent;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
    using BRIRITOR.Editor.Interface.Desktop.Properties;
    using BRIRITOR.Editor.Persistance;
    using BRIRITOR.Printer.API;
    using File = System.IO.File;
    using GenericCanvas;
    using log4net;
    using Neodynamic.WinControls.BarcodeProfessional;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Opens the GS1 wizard preset with the saved font settings. If the user saves, the
        /// wizard's barcode is registered with the controller, drawn on the canvas at a
        /// zoom-corrected position, and left as the only selected item.
        /// </summary>
        private void gS1WizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // The font fields set on this instance are lost if the user saves, because the
            // wizard's own object replaces it below. The wizard receives the same saved settings
            // through its p-prefixed properties instead.
            BarcodeFormulaAplink BarcodeObject = new BarcodeFormulaAplink();
            float xAxis = 0.0f;
            float yAxis = 0.0f;
            BarcodeObject.negrita = this.configuracion.getNegritaGuardada();
            BarcodeObject.cursiva = this.configuracion.getCursivaGuardada();
            BarcodeObject.subrayado = this.configuracion.getSubrrallatGuardada();
            BarcodeObject.fuente = this.configuracion.getFuenteGuardada();
            Symbology SymbologySelected = Symbology.GS1_128;
            BarcodeObject.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
            string sSymbology = string.Empty;
            // Only a menu item carries a symbology name, in its Text, which ComprobarSimbologia
            // maps to a Symbology. Any other sender keeps the GS1_128 default.
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem Tool = (ToolStripMenuItem)sender;
                sSymbology = Tool.Text;
                SymbologySelected = this.ComprobarSimbologia(sSymbology);
            }
            frmGS1Wizard f = new frmGS1Wizard(this.ctrl, SymbologySelected, null, false);
            f.ptamano = Convert.ToInt32(this.configuracion.getSizeFuenteGuardada());
            f.pnegrita = this.configuracion.getNegritaGuardada();
            f.pitalic = this.configuracion.getCursivaGuardada();
            f.psubrallat = this.configuracion.getSubrrallatGuardada();
            f.pfuente = this.configuracion.getFuenteGuardada();
            f.ShowDialog();
            long listObjectID;
            // SalirYGuardar is false when the wizard was closed without saving, and in that case
            // nothing is added to the canvas.
            if (f.SalirYGuardar)
            {
                BarcodeObject = f.getObjetoBarcode();
                BarcodeObject.enviarComoImagenFija = false;
                BarcodeObject.FormulaName = BarcodeObject.code;
                BarcodeObject.Alignment = "1";
                xAxis = 5f;
                yAxis = 5f;
                if (this.configuracion.getRecolocacionObjetos(""))
                {
                    Point punto = this.canvas.puntoLibreEnCanvas();
                    xAxis = Convert.ToSingle(punto.X);
                    yAxis = Convert.ToSingle(punto.Y);
                }

                if (BarcodeObject.PositionX > 0 && BarcodeObject.PositionY > 0)
                {
                    xAxis = Convert.ToSingle(BarcodeObject.PositionX);
                    yAxis = Convert.ToSingle(BarcodeObject.PositionY);
                }
                // These two branches decide the final position whatever was chosen above. When the
                // wizard left both coordinates at zero the item goes to 5,5; otherwise the
                // wizard's own coordinates are used unchanged.
                if (BarcodeObject.PositionX == 0 && BarcodeObject.PositionY == 0)
                {
                    BarcodeObject.PositionX = 5;
                    BarcodeObject.PositionY = 5;
                    xAxis = 5f;
                    yAxis = 5f;
                }
                else
                {
                    xAxis = Convert.ToSingle(BarcodeObject.PositionX);
                    yAxis = Convert.ToSingle(BarcodeObject.PositionY);
                }
                // Turns a position on the zoomed screen into unzoomed canvas units. With ZoomPct
                // 200 the factor is 2.0, so a wizard position of 50,30 is stored as 25,15, and at
                // 100 percent positions pass through unchanged.
                double zoomFactor = Convert.ToDouble(this.canvas.ZoomPct) / Convert.ToDouble(100);
                xAxis = Convert.ToSingle(xAxis / zoomFactor);
                yAxis = Convert.ToSingle(yAxis / zoomFactor);
                BarcodeObject.PositionX = xAxis;
                BarcodeObject.PositionY = yAxis;
                Graphics canvasGraphics = this.CreateGraphics();
                // The controller returns the new list object's ID, which also becomes the canvas
                // item's ID. A negative ID, or the controller's error flag being set, means the
                // barcode could not be rendered.
                listObjectID = this.ctrl.addListObject(BarcodeObject, canvasGraphics, ctrlPrincipal.FieldTypes.Barcode, true);
                // On failure a fixed error bitmap is still placed under the returned ID, so the
                // user can see, select and remove the broken item. The controller's error flag is
                // then cleared so the next operation does not see a stale error.
                if (listObjectID < 0 || this.ctrl.getError())
                {
                    frmMensajeUnicoOk frmMessageSimpleText = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), this.ctrl.Traductor("Frm_Main_Error_Paint_Barcode"), frmMensajeUnicoOk.MessageType.Error, true);
                    frmMessageSimpleText.ShowDialog();
                    Bitmap cache = Resources.ErrorCreacionCodigoDeBarras;
                    this.canvas.AddItem(listObjectID, cache, xAxis, yAxis, BarcodeObject.Alignment, BarcodeObject.Rotation.ToString(), CanvasItem.FieldTypes.Barcode, false, false, false, 0.0, 0.0);
                    this.ctrl.setError(false);
                    this.canvas.UnselectAllItems();
                    this.canvas.SelectItem(listObjectID);
                    this.VerBotonesSegunObjeto(this.canvas.SelectedObjects);
                }
                else
                {
                    Bitmap bmp = this.ctrl.getListObjectsBitmap(listObjectID, null);
                    // Aplink printers use the overload that anchors the bitmap at its top-left
                    // corner. All other printers use the overload that takes the alignment string
                    // set earlier ("1") and the rotation.
                    if (this.ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
                    {
                        this.canvas.AddItem(CanvasItem.FieldTypes.Barcode, listObjectID, bmp, xAxis, yAxis, AnchorPoint.TopLeft, BarcodeObject.Rotation.ToString(), false, false, true, true, false);
                    }
                    else
                    {
                        this.canvas.AddItem(listObjectID, bmp, xAxis, yAxis, BarcodeObject.Alignment, BarcodeObject.Rotation.ToString(), CanvasItem.FieldTypes.Barcode, false, false, false, 0.0, 0.0);
                    }
                    // Clearing the selection first makes the new barcode the only selected item,
                    // so the toolbar refresh shows the buttons for a barcode.
                    this.canvas.UnselectAllItems();
                    this.canvas.SelectItem(listObjectID);
                    this.VerBotonesSegunObjeto(this.canvas.SelectedObjects);
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Pushes an HMI or firmware update to the networked printer. The descriptor chosen by
        /// typeFile gives the file name, version and revision. A file type without a descriptor
        /// here leaves the path empty, so the method only writes its log lines.
        /// </summary>
        public void ActualizarSoftwareHR(SendBinFile.FileTypes typeFile)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            string sVersion = "";
            string sFileName = "";
            string sRevision = "";
            // The progress object is closed on every path and once more in finally. The explicit
            // closes come before any message box, so the box does not appear behind the progress
            // window.
            Forms_Messages.FrmLongProcess.clsLongProcess loStatus = new Forms_Messages.FrmLongProcess.clsLongProcess(this.ctrl, "", "");
            try
            {
                string txtPath = string.Empty;
                switch (typeFile)
                {
                    case SendBinFile.FileTypes.Firmware:
                        txtPath = "http://updates.example//UPDATE/HRX/HMIupgrade.txt";
                        break;
                    case SendBinFile.FileTypes.Firmware_PE:
                        txtPath = "http://updates.example//UPDATE/HRX/peupgrade.txt";
                        break;
                }
                if (txtPath != string.Empty)
                {
                    WebRequest request = WebRequest.Create(txtPath);
                    // The descriptor request gives up after five seconds. The user's default
                    // credentials are also handed to the proxy, so the request works through an
                    // authenticating proxy.
                    request.Timeout = 5000;
                    request.UseDefaultCredentials = true;
                    request.Proxy.Credentials = request.Credentials;
                    using (WebResponse response = request.GetResponse())
                    {
                        using (Stream stream = response.GetResponseStream())
                        {
                            StreamReader reader = new StreamReader(stream);
                            // ReadLine returns null at end of stream. An empty descriptor leaves
                            // sFileName null, which leads to the no-update message below, while a
                            // short descriptor leaves only the later fields null.
                            sFileName = reader.ReadLine();
                            sVersion = reader.ReadLine();
                            sRevision = reader.ReadLine();
                        }
                        request = null;
                    }
                    if (sFileName != null)
                    {
                        int intTimeout = 500;
                        // Parse throws on a malformed printer address, and the outer catch then
                        // only closes the progress window. A ping reply other than Success within
                        // 500 ms shows the printer-not-responding message.
                        IPAddress myIP = IPAddress.Parse(this.ctrl.machine.PRINTER_IP);
                        Ping pingSender = new Ping();
                        PingReply reply = pingSender.Send(myIP, intTimeout);
                        if (reply.Status == IPStatus.Success)
                        {
                            Bitmap fotoImpresora = new Bitmap(this.picFotoImpresora.BackgroundImage);
                            string pVersion = this.LeerVersionImpresora(this.ctrl.machine.PRINTER_IP);
                            // The translated prompt is formatted with the printer's current
                            // version as argument 0 and the server's version as argument 1, so the
                            // user can compare them before agreeing.
                            frmMensajePreguntaSioNo preguntaActualizar = new frmMensajePreguntaSioNo(this.ctrl.Traductor("Frm_Message_Title_Info"), String.Format(this.ctrl.Traductor("Frm_Mensaje_Actualizar_Printer"), pVersion, sVersion), false);
                            preguntaActualizar.ShowDialog();
                            if (preguntaActualizar.RespuestaAfirmativa)
                            {
                                // A successful transfer only stages the update, and the message
                                // asks for the named machine to be restarted. After a yes answer
                                // the method returns whether or not the transfer worked; finally
                                // still closes the progress window.
                                if (this.EnviarActualizacionAImpresoraHRX(txtPath, sFileName, sVersion, sRevision, this.ctrl.machine.PRINTER_IP, typeFile))
                                {
                                    frmMensajeUnicoOk frmHR = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), String.Format(this.ctrl.Traductor("Frm_Message_Restart_Machine_Apply_Update"), this.ctrl.machine.PRINTER_NAME.ToString()), frmMensajeUnicoOk.MessageType.Info, true);
                                    frmHR.BringToFront();
                                    frmHR.ShowInTaskbar = false;
                                    frmHR.ShowDialog();
                                }
                                return;
                            }
                        }
                        else
                        {
                            loStatus.Close();
                            frmMensajeUnicoOk frmMensajeSimpleText = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), this.ctrl.Traductor("Frm_Print_Aplink_No_Responding"), frmMensajeUnicoOk.MessageType.Error, true);
                            frmMensajeSimpleText.BringToFront();
                            frmMensajeSimpleText.ShowInTaskbar = false;
                            frmMensajeSimpleText.ShowDialog();
                        }
                    }
                    else
                    {
                        loStatus.Close();
                        frmMensajeUnicoOk frmMensajeSimpleText = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_No_Update_Current_Printer"), frmMensajeUnicoOk.MessageType.Info, true);
                        frmMensajeSimpleText.BringToFront();
                        frmMensajeSimpleText.ShowInTaskbar = false;
                        frmMensajeSimpleText.ShowDialog();
                    }
                    loStatus.Close();
                }
            }
            catch (Exception)
            {
                // Any failure here, such as a descriptor timeout, ping error or printer connection
                // error, ends without a message or log entry. Only the progress window is closed.
                loStatus.Close();
            }
            finally
            {
                if (loStatus != null)
                {
                    loStatus.Close();
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Connects to the printer on port 9900, downloads the named binary from the server's HRX
        /// folder, and sends it as typeFile. Returns true only when the printer gives back a
        /// non-null response marked Success.
        /// </summary>
        public bool EnviarActualizacionAImpresoraHRX(string url, string fileName, string version, string revision, string ip, SendBinFile.FileTypes typeFile)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                byte[] bBinaryFile = null;
                SendBinFile loPrinterResponse = null;
                BRIRITOR.Printer.API.Printers.AplinkHRX508 loConnection = new BRIRITOR.Printer.API.Printers.AplinkHRX508(ip, 9900);

                loConnection.UseHeaders = true;
                // Ten-second timeout, the encoding from the configuration, and header mode on.
                // LeerVersionImpresora sets up its connection the same way.
                loConnection.Timeout = 10000;
                loConnection.Encoding =ctrl.configuracion.getEncoding();
                loConnection.UseHeaders = true;

                string sPath = "http://updates.example//UPDATE//HRX//" + fileName;
                bBinaryFile = DescargarFicheroServidor(sPath);

               // A null buffer means the download left no staged file, so the user sees the
               // no-update message and false is returned. Network or printer exceptions end in the
               // catch, which shows an error, logs a warning and also returns false.
               if (bBinaryFile != null)
                {
                     loPrinterResponse = loConnection.SendFile(fileName, typeFile, bBinaryFile);
                    if (loPrinterResponse!=null&&loPrinterResponse.Success) {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else {
                    frmMensajeUnicoOk frmMensajeSimpleText = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_No_Update_Current_Printer"), frmMensajeUnicoOk.MessageType.Info, true);
                    frmMensajeSimpleText.BringToFront();
                    frmMensajeSimpleText.ShowInTaskbar = false;
                    frmMensajeSimpleText.ShowDialog();
                    return false;
                }
            }
            catch (Exception ex)
            {
                frmMensajeUnicoOk f2 = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), this.ctrl.Traductor("Frm_Msg_Update_Error_Access_Loader"), frmMensajeUnicoOk.MessageType.Error, true);
                f2.ShowDialog();
                Log.Warn(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Descarga el fichero que nos pasan en la url y lo serializa en un fichero temporal
        /// </summary>
        /// <param name="url">Url del fichero a descargar</param>
        /// <returns>Fichero convertido a array de bytes </returns>
        private byte[] DescargarFicheroServidor(string url)
        {
            // Every download lands in this one fixed file. It is deleted first so that an older
            // download can never be returned as the result. ActualizarOfflineSoftwareHR later
            // copies this file straight to USB, so it relies on the file holding the most recent
            // download.
            string sFichero = "C://BRIRITOR//downloadServer.txt";
            if (File.Exists(sFichero))
            {
                File.Delete(sFichero);
            }
            using (WebClient wc3 = new WebClient())
            {
                // The server login comes from the form's usuario and pass fields. DownloadFile
                // throws on a network or HTTP error instead of returning, so such errors reach the
                // caller.
                wc3.Credentials = new NetworkCredential(this.usuario, this.pass);
                wc3.DownloadFile(
                    // Param1 = link of file
                    url,
                    // Param2 = Path to save
                    sFichero);

                if (File.Exists(sFichero))
                {
                     return File.ReadAllBytes(sFichero);
                }
            }
            return null;

        }
        /// <summary>
        /// Asks the printer on port 9900 for its version list and returns the first entry, or
        /// "Unknown" when the reply is null or empty. Connection exceptions are not caught here and
        /// reach the caller.
        /// </summary>
        public string LeerVersionImpresora(string ip) {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            BRIRITOR.Printer.API.Printers.AplinkHRX508 loConnection = new BRIRITOR.Printer.API.Printers.AplinkHRX508(ip, 9900);
            loConnection.UseHeaders = true;
            loConnection.Timeout = 10000;
            loConnection.Encoding = ctrl.configuracion.getEncoding();
            loConnection.UseHeaders = true;
            BRIRITORVersion version = loConnection.Version();
            if (version != null && version.VersionItems.Count > 0)
            {
                return version.VersionItems[0].Version;
            }
            else
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Prepares an offline update on a USB drive. There must be at least one drive connected.
        /// The user picks a drive, and the binary and its descriptor are written there. Any
        /// exception shows the loader error message and is logged.
        /// </summary>
        public void ActualizarOfflineSoftwareHR(SendBinFile.FileTypes typeFile)
        {
            try
            {
                List<string> usbNames = this.ctrl.getUSBConectados();
                string url = string.Empty;
                string Vers = string.Empty;
                string Rev = string.Empty;
                string tipoFirmware = string.Empty;
                switch (typeFile)
                {
                    case SendBinFile.FileTypes.Firmware:
                        url = "http://updates.example//UPDATE/HRX/HMIupgrade.txt";
                        tipoFirmware = "HMI";
                        break;
                    case SendBinFile.FileTypes.Firmware_PE:
                        url = "http://updates.example//UPDATE/HRX/peupgrade.txt";
                        tipoFirmware = "Firmware";
                        break;
                }
                if (usbNames.Count > 0)
                {
                    WebRequest request = WebRequest.Create(url);
                    request.Timeout = 5000;
                    request.UseDefaultCredentials = true;
                    request.Proxy.Credentials = request.Credentials;
                    using (WebResponse response = request.GetResponse())
                    {
                        using (Stream stream = response.GetResponseStream())
                        {
                            StreamReader reader = new StreamReader(stream);
                            // Here the first descriptor line is read into Vers and used below as
                            // the binary's file name; the second, Rev, is shown to the user as the
                            // version.
                            Vers = reader.ReadLine();
                            Rev = reader.ReadLine();
                        }
                        request = null;
                    }

                    // The picker lists the connected drive paths. Pseleccion stays null when the
                    // user closes it without choosing, so nothing is written.
                    frmCombo f = new frmCombo(this.ctrl, usbNames, false);
                    f.setTituloPantalla(this.ctrl.Traductor("Frm_Main_Export_to_USB"));
                    if (Rev != string.Empty)
                        f.setMensaje(this.ctrl.Traductor("Frm_Main_Export_to_USB   ") + tipoFirmware + ": V." + Rev);
                    else
                        f.setMensaje(this.ctrl.Traductor("Frm_Main_Export_to_USB"));
                    f.ShowDialog();
                    if (f.Pseleccion != null)
                    {
                        if (Vers != null)
                        {
                            // Order matters here. The binary is written to the drive under the
                            // name Vers, and then the descriptor is downloaded again so that it
                            // replaces the binary in the staging file. The copy below therefore
                            // puts the descriptor on the drive under its URL file name, e.g. a URL
                            // ending in HMIupgrade.txt gives HMIupgrade.txt, overwriting any older
                            // copy.
                            File.WriteAllBytes(Path.Combine(f.Pseleccion, Vers), this.DescargarFicheroServidor("http://updates.example//UPDATE//HRX//" + Vers));
                            this.DescargarFicheroServidor(url);
                        }
                        string sFichero ="C://BRIRITOR//downloadServer.txt";
                        if (File.Exists(sFichero)) {
                            File.Copy(sFichero, Path.Combine(f.Pseleccion, Path.GetFileName(url)), true);
                        }
                        frmMensajeUnicoOk loLanguageExport = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Font_Updates_Fin_Procces"), frmMensajeUnicoOk.MessageType.Info, true);
                        loLanguageExport.ShowDialog();
                    }
                }
                else
                {
                    frmMensajeUnicoOk f2 = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), this.ctrl.Traductor("Frm_Import_Error_USB_Connect"), frmMensajeUnicoOk.MessageType.Error, true);
                    f2.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                frmMensajeUnicoOk f2 = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), this.ctrl.Traductor("Frm_Msg_Update_Error_Access_Loader"), frmMensajeUnicoOk.MessageType.Error, true);
                f2.ShowDialog();
                Log.Warn(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Opens the downloads center as a modal dialog, passing the controller and this form, and
        /// keeps it out of the taskbar.
        /// </summary>
        private void mnuToolsDownloadCenter_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuToolsDownloadCenter");
            frmDownloadsCenter frmDownloadsCenter = new frmDownloadsCenter(this.ctrl, this);
            frmDownloadsCenter.ShowInTaskbar = false;
            frmDownloadsCenter.ShowDialog();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Fetches a text file from ruta and returns all of its lines joined with CRLF. When the
        /// text is not empty it is also shown as release notes beside the given image. Any failure
        /// is logged, a check-the-connection message is shown, and an empty string is returned.
        /// </summary>
        private string getRutaDescargarFicheroServidor(string ruta, Bitmap bmp)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                string sRutaVersion = string.Empty;
                string sRutaDescarga = ruta;
                WebRequest request = WebRequest.Create(sRutaDescarga);
                request.Timeout = 5000;
                request.UseDefaultCredentials = true;
                request.Proxy.Credentials = request.Credentials;
                // GetResponse throws when the server is unreachable or answers with an HTTP error.
                // This probe therefore runs before the staging file is deleted, so a failed check
                // leaves the last download in place.
                request.GetResponse().Close();
                string sFichero = "C://BRIRITOR//downloadServer.txt";
                if (File.Exists(sFichero))
                {
                    File.Delete(sFichero);
                }
                WebClient poDowload = new WebClient();
                poDowload.Credentials = new NetworkCredential(this.usuario, this.pass);
                poDowload.DownloadFile(new System.Uri(sRutaDescarga), sFichero);

                if (File.Exists(sFichero))
                {
                    string sLine;
                    StreamReader file = new StreamReader(sFichero);
                    string sVersion = string.Empty;
                    while ((sLine = file.ReadLine()) != null)
                    {
                        // Lines are rebuilt with CRLF between them and no trailing break. For
                        // example, the lines "2.1" and "Fixes" become "2.1\r\nFixes".
                        if (sVersion == string.Empty)
                            sVersion = sLine;
                        else
                            sVersion += "\r\n" + sLine;
                    }
                    if (sVersion != string.Empty)
                    {
                        // The dialog gets its own copy of the image, so it holds a separate Bitmap
                        // from the one the caller passed in.
                        Bitmap copiaBmp = new Bitmap(bmp);
                        frmMensajeReleaseNotes f = new frmMensajeReleaseNotes(this.ctrl, sVersion, copiaBmp);
                        f.ShowDialog();
                    }
                    file.Close();
                    sRutaVersion = sVersion;
                }
                poDowload.Dispose();
                return sRutaVersion;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk frmMensajeSimpleText = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), this.ctrl.Traductor("You_must_check_the_printer_connection"), frmMensajeUnicoOk.MessageType.Error, true);
                frmMensajeSimpleText.ShowDialog();
                return string.Empty;
            }
        }

        /// <summary>
        /// Downloads the designer upgrade descriptor into its own local file, not the shared
        /// staging file. It refills UpgradeInfo with every line, takes UpgradePath from the second
        /// line, then starts the designer download. Any failure is only logged, and the user sees
        /// nothing.
        /// </summary>
        public void bririTorDesignerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                string sPath = "http://updates.example//ubsdesigner.txt";

                WebRequest request = WebRequest.Create(sPath);
                request.Timeout = 5000;
                request.UseDefaultCredentials = true;
                request.Proxy.Credentials = request.Credentials;
                request.GetResponse().Close();
                string sFichero = "C://BRIRITOR//ubsdesigner.txt";
                if (File.Exists(sFichero))
                {
                    File.Delete(sFichero);
                }
                WebClient poDowload = new WebClient();
                poDowload.Credentials = new NetworkCredential(this.usuario, this.pass);
                poDowload.DownloadFile(new System.Uri(sPath), sFichero);

                if (File.Exists(sFichero))
                {
                    string sLine;
                    StreamReader file = new StreamReader(sFichero);
                    string pInformarAcercaDe = string.Empty;
                    // UpgradeInfo is cleared first so lines from an earlier run do not build up.
                    // Each line of the file is then added once.
                    UpgradeInfo.Clear();
                    int i = 0;
                    while ((sLine = file.ReadLine()) != null)
                    {
                        if (pInformarAcercaDe == string.Empty)
                        {
                            pInformarAcercaDe = sLine;
                            UpgradeInfo.Add(sLine);
                        }
                        else
                        {
                            pInformarAcercaDe += "\r\n" + sLine;
                            UpgradeInfo.Add(sLine);
                        }
                        // i counts lines from zero, so UpgradePath is the file's second line. A
                        // one-line file leaves UpgradePath at whatever value it had before.
                        if (i == 1) { 
                            UpgradePath = sLine;
                        }
                        i++;
                    }
                    file.Close();
                    // The download handler is called directly with a null sender and null event
                    // arguments, and only after UpgradeInfo and UpgradePath have been filled from
                    // the file.
                    Volver_A_Descargar_Designer(null, null);
                }
            }
            catch (Exception ex)
            {
                Log.Warn(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


    }
}
