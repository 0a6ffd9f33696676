/*
 * Handles the Help menu and the main toolbar of the main form. The printer software item works in
 * one of two ways, depending on FormMain.DongleNotFound. When the flag is set, it runs an online
 * check: it picks an upgrade descriptor by machine name, reads three lines from it, pings the
 * printer, asks the printer for its library versions over the Aplink API, and compares them with
 * the descriptor before asking ctrl to send the update. When the flag is clear, it only opens the
 * printer upgrade downloads dialog. VerReleaseNotes is called from the online path to download and
 * show release notes. The other handlers mostly forward to Handle_ methods defined elsewhere in
 * the class or open modal dialogs, and most log INI and FIN lines at debug level around their
 * work.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using GenericCanvas;
using System.IO;
using System.Reflection;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using log4net;
using System;
using System.Text;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Canvas;
using System.Net;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs the printer firmware update check. With the dongle flag set, it works against the
        /// shared controller ctrl and the printer at ctrl.machine.PRINTER_IP. Otherwise it only
        /// opens frmDownloadsPrinterUpgrades with the configuration directory. Any failure that no
        /// inner handler catches ends in the outer catch, which logs it and shows the
        /// check-the-connection message.
        /// </summary>
        public void printerSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The INI and FIN lines build their text by reflection on the running method, for
            // example "INI:
            // BRIRITOR.Editor.Interface.Desktop.FormMain.printerSoftwareToolStripMenuItem_Click".
            // Every handler below uses the same pattern.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (FormMain.DongleNotFound)
            {
                // Set only for the mrx140, mrx72 and lcx name group. Once the user confirms the
                // update, it sends the flow to the LCX update call and an early return instead of
                // the version comparison.
                bool LCXMRXMRX2 = false;
                // Long-process helper built with the controller and two empty strings. It is
                // closed before each result dialog and again in finally, so it is also closed on
                // the early return and when an exception is thrown.
                Forms_Messages.FrmLongProcess.clsLongProcess clsLong_Process = new Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
                try
                {
                    // The descriptor is chosen by substring tests on the lower-cased machine name,
                    // tried in order. A name containing both uvx and lcx therefore takes the first
                    // branch and leaves LCXMRXMRX2 false.
                    string strArchivoUpgradePrinter = string.Empty;
                    //Uvx y mrx v1 la upgrade antigua
                    //else if mrx2 upgrade nueva
                    if (ctrl.machine.PMAQUINA.NAME.ToLower().Contains("uvx") ||
                        ctrl.machine.PMAQUINA.NAME.ToLower().Contains("mrx 735"))
                    {
                        strArchivoUpgradePrinter = "http://updates.example//UPDATE/MRX-UVX/aplinkupgrade.txt";
                    }
                    else if (ctrl.machine.PMAQUINA.NAME.ToLower().Contains("mrx140") ||
                             ctrl.machine.PMAQUINA.NAME.ToLower().Contains("mrx72") ||
                             ctrl.machine.PMAQUINA.NAME.ToLower().Contains("lcx"))
                    {
                        // Only this branch marks the machine as LCX family.
                        strArchivoUpgradePrinter = "http://updates.example/UPDATE/LCX/aplinkupgrade.txt";
                        LCXMRXMRX2 = true;
                    }
                    else //upgrade para mrx2 y pibox
                    {
                        // Any name that matches none of the tests above falls here.
                        strArchivoUpgradePrinter = "http://updates.example//UPDATE/MR2/aplinkupgrade.txt";
                    }


                   
                        if (strArchivoUpgradePrinter != string.Empty)
                        {
                            // The descriptor is fetched with a 5-second timeout and the logged-on
                            // user's default credentials, which are also given to the proxy. A
                            // timeout or HTTP error throws to the outer catch.
                            WebRequest webRequest = WebRequest.Create(strArchivoUpgradePrinter);//last version
                            webRequest.Timeout = 5000; // miliseconds
                            webRequest.UseDefaultCredentials = true;
                            webRequest.Proxy.Credentials = webRequest.Credentials;
                            using (Stream stream = webRequest.GetResponse().GetResponseStream())
                            {
                                // The descriptor is read as three lines: the update file name, a
                                // three-part version compared with the first three parts of the
                                // printer's version, and a build number compared numerically with
                                // the fourth part.
                                StreamReader streamReader = new StreamReader(stream);
                                //paso parametros
                                String strFichero = streamReader.ReadLine();
                                string strVersion = streamReader.ReadLine();
                                string ultimaversionUID = streamReader.ReadLine();

                                // An empty response gives a null first line. That case is reported
                                // as no update available for this printer, not as an error.
                                if (strFichero != null)
                                {

                                    int timeout = 500;
                                    // IPAddress.Parse throws on a malformed PRINTER_IP, which ends
                                    // in the outer catch. The ping waits at most 500 ms, and any
                                    // status other than Success shows the printer-not-responding
                                    // error.
                                    System.Net.IPAddress ipb = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);
                                    System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                                    System.Net.NetworkInformation.PingReply pingresult = ping.Send(ipb, timeout);
                                    if (pingresult.Status.ToString() == "Success")
                                    {
                                        // An FTP session is opened with the configured user first.
                                        // If connecting or logging in throws, fresh FTP and
                                        // printer objects are built and a second attempt logs in
                                        // anonymously. If that also fails, the error is logged and
                                        // shown, but the flow still continues to the version
                                        // query.
                                        Rebex.Net.Ftp printerFtp = new Rebex.Net.Ftp();
                                        BRIRITOR.Aplink.API.Printer printerCasual = new BRIRITOR.Aplink.API.Printer();
                                        printerCasual.Encoding = ctrl.configuracion.getEncoding();
                                        try
                                        {
                                            printerFtp.Encoding = System.Text.Encoding.UTF8;
                                            printerFtp.Connect(ctrl.machine.PRINTER_IP);
                                            printerFtp.Login("<ftp-user>", "<ftp-password>");
                                            printerCasual.IpAddress = ctrl.machine.PRINTER_IP;
                                            printerCasual.TcpPort = ctrl.machine.PRINTER_PORT;
                                            printerCasual.Timeout = 1000;
                                        }
                                        catch (Exception)
                                        {
                                            printerFtp = new Rebex.Net.Ftp();
                                            printerCasual = new BRIRITOR.Aplink.API.Printer();
                                            printerCasual.Encoding = ctrl.configuracion.getEncoding();
                                            try
                                            {
                                                printerFtp.Encoding = System.Text.Encoding.UTF8;
                                                printerFtp.Connect(ctrl.machine.PRINTER_IP);
                                                printerFtp.Login("anonymous", "my@password");
                                                printerCasual.IpAddress = ctrl.machine.PRINTER_IP;
                                                printerCasual.TcpPort = ctrl.machine.PRINTER_PORT;
                                                printerCasual.Timeout = 1000;
                                            }
                                            catch (Exception es)
                                            {
                                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + es.ToString());
                                                frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), es.Message + "\r\n" + ctrl.Traductor("Frm_Main_FontUploader"), 1, true, false, "", 0, "");
                                                formMessage.ShowDialog();
                                            }
                                        }

                                        // A separate Aplink client with a 3-second timeout is used
                                        // for the Version command, which reports the printer's
                                        // libraries and their versions.
                                        BRIRITOR.Aplink.API.Printer printerAplink = new BRIRITOR.Aplink.API.Printer();
                                        printerAplink.Encoding = ctrl.configuracion.getEncoding();
                                        printerAplink.IpAddress = ctrl.machine.PRINTER_IP;
                                        printerAplink.TcpPort = ctrl.machine.PRINTER_PORT;
                                        printerAplink.Timeout = 3000;

                                        BRIRITOR.Aplink.API.Commands.VersionAnswer resultado = new BRIRITOR.Aplink.API.Commands.Version().Send(printerAplink);
                                        string version = string.Empty;
                                        string ctrlversion = string.Empty;
                                        string strVersionMayor = string.Empty;
                                        // Starts true. If the reply contains no library named
                                        // BRIRITOR.Servidor.General, the result after confirmation
                                        // is the no-update message.
                                        bool VersiossonDiferents = true;

                                        String strVersionLocal = string.Empty;
                                        String strVersionRemote = string.Empty;

                                        try
                                        {
                                            // Builds the texts for the first question. Local is
                                            // the first two reported versions joined by an arrow.
                                            // Remote is the descriptor version and build number
                                            // concatenated with no separator, so 1.3.2 and 17 give
                                            // 1.3.217. A reply with fewer than two versions throws
                                            // here and is only logged, leaving both texts empty.
                                            if (resultado.CommandSuccessful == true)
                                            {
                                                strVersionLocal = resultado.Versions[0].Version + "->" + resultado.Versions[1].Version;
                                                strVersionRemote = strVersion + ultimaversionUID;
                                            }
                                        }
                                        catch (Exception ex) { Log.Warn(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString()); }

                                        //Mostramos el Release Notes
                                        Bitmap bmp3 = new Bitmap(picFotoImpresora.BackgroundImage);

                                        // Release notes are shown only when getMaquinaNuevaV2 is
                                        // true. VerReleaseNotes handles its own errors, so a
                                        // failure there shows a message and this update flow then
                                        // continues.
                                        if (ctrl.getMaquinaNuevaV2()==true)
                                        VerReleaseNotes(bmp3);
                                      
                                        // First confirmation. Answering no skips every update
                                        // step; the method then only closes the helper and logs.
                                        frmMensajePreguntaSioNo question = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), string.Format(ctrl.Traductor("Frm_Mensaje_Actualizar_Printer"),strVersionLocal,strVersionRemote), false);
                                        question.ShowDialog();
                                        if (question.RespuestaAfirmativa == true)
                                        {
                                            if (LCXMRXMRX2 == false)
                                            {


                                                // Scans every reported library. A match overwrites
                                                // the result of any earlier match, so the last entry
                                                // named BRIRITOR.Servidor.General decides.
                                                for (int i = 0; i < resultado.Versions.Count; i++)
                                                {
                                                    if (resultado.Versions[i].Library.ToString().Equals("BRIRITOR.Servidor.General"))
                                                    {
                                                        version = resultado.Versions[i].Version;
                                                        // The first three dot-separated parts are compared
                                                        // with the descriptor version. A version with fewer
                                                        // than three parts throws and reaches the outer
                                                        // catch.
                                                        string[] version_final = version.Split(new Char[] { '.' });
                                                        //La primera comparacio es per xequejar si las princials son iguals1.3.2.
                                                        ctrlversion = version_final[0] + "." + version_final[1] + "." + version_final[2];

                                                        if (ctrlversion != strVersion)
                                                        {
                                                            VersiossonDiferents = true;
                                                        }
                                                        else
                                                        {
                                                            //If are the same and dones exist UID continues the algoritm for "mirar si la aplink esta actualizada"
                                                            VersiossonDiferents = false;
                                                            version_final = version.Split(new Char[] { '.' });
                                                            ctrlversion = version_final[0] + "." + version_final[1] + "." + version_final[2];

                                                            strVersionMayor = version_final[3].ToString();
                                                        }


                                                        // When the versions match, a four-part version keeps
                                                        // the larger of strVersionMayor and its own fourth
                                                        // part, compared as integers.
                                                        if (VersiossonDiferents == false)
                                                        {
                                                            if (version == string.Empty)
                                                            {
                                                                version_final = version.Split(new Char[] { '.' });
                                                                if (version_final.Length == 4)
                                                                {
                                                                    ctrlversion = version_final[0] + "." + version_final[1] + "." + version_final[2];
                                                                    strVersionMayor = version_final[3].ToString();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                version_final = version.Split(new Char[] { '.' });
                                                                if (version_final.Length == 4)
                                                                {
                                                                    if (Convert.ToInt32(strVersionMayor) < Convert.ToInt32(version_final[3].ToString()))
                                                                    {
                                                                        ctrlversion = version_final[0] + "." + version_final[1] + "." + version_final[2];
                                                                        strVersionMayor = version_final[3].ToString();
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // LCX family: when the printer reported at least one
                                                // version, the update is sent through ctrl to the
                                                // printer IP and the restart message names the
                                                // printer. The method returns here either way, and
                                                // finally still closes the helper.
                                                if (resultado != null && resultado.Versions.Count > 0)
                                                {
                                                    ctrlversion = resultado.Versions[0].Version;
                                                    ctrl.EnviarActualizacionAImpresoraLCX(strArchivoUpgradePrinter, strFichero, strVersion, ultimaversionUID,ctrl.machine.PRINTER_IP);
                                                    frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), string.Format(ctrl.Traductor("Frm_Message_Restart_Machine_Apply_Update"), ctrl.machine.PRINTER_NAME.ToString()), 2, true, false, "", 0, "");
                                                    formMessage.BringToFront();
                                                    formMessage.ShowInTaskbar = false;
                                                    formMessage.ShowDialog();
                                                }
                                                return;
                                            }
                                            if (VersiossonDiferents == false)
                                            {
                                                if (Convert.ToInt32(ultimaversionUID) <= Convert.ToInt32(strVersionMayor))
                                                {
                                                    clsLong_Process.Close();
                                                    frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Message_Machine_Already_Updated"), 2, true, false, "", 0, "");
                                                    formMessage.BringToFront();
                                                    formMessage.ShowInTaskbar = false;
                                                    formMessage.ShowDialog();
                                                }
                                                else
                                                {

                                                    clsLong_Process.Close();
                                                    // Second confirmation. It shows the printer's full
                                                    // version rebuilt from ctrlversion and the build
                                                    // number, then the descriptor's version and build
                                                    // number.
                                                    frmMensajePreguntaSioNo frmQuestion = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"),string.Format(ctrl.Traductor("Frm_Message_Question_Update_Printer"),ctrlversion+"."+strVersionMayor, strVersion+"."+ ultimaversionUID), false, null, "", false, null);
                                                    frmQuestion.ShowInTaskbar = true;
                                                    frmQuestion.BringToFront();
                                                    frmQuestion.ShowDialog();
                                                    if (frmQuestion.RespuestaAfirmativa == true)
                                                    {
                                                        // The update is sent through ctrl with the
                                                        // descriptor path and all three descriptor lines.
                                                        // The message then asks the user to restart the
                                                        // printer named by PRINTER_NAME to apply it.
                                                        ctrl.EnviarActualizacionAImpresora(strArchivoUpgradePrinter, strFichero, strVersion, ultimaversionUID);
                                                        frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), string.Format(ctrl.Traductor("Frm_Message_Restart_Machine_Apply_Update"), ctrl.machine.PRINTER_NAME.ToString()), 2, true, false, "", 0, "");
                                                        formMessage.BringToFront();
                                                        formMessage.ShowInTaskbar = false;
                                                        formMessage.ShowDialog();
                                                    }
                                                    else
                                                    {
                                                        // Declining the second question leaves the printer
                                                        // as it is and says so.
                                                        frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Message_Version_No_Updated"), 2, true, false, "", 0, "");
                                                        formMessage.BringToFront();
                                                        formMessage.ShowInTaskbar = false;
                                                        formMessage.ShowDialog();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The printer's three-part main version differs from
                                                // the descriptor's, or no matching library was
                                                // found, so no update is offered for this printer.
                                                clsLong_Process.Close();
                                                frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_No_Update_Current_Printer"), 2, true, false, "", 0, "");
                                                formMessage.BringToFront();
                                                formMessage.ShowInTaskbar = false;
                                                formMessage.ShowDialog();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        clsLong_Process.Close();
                                        frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Print_Aplink_No_Responding"), 1, true, false, "", 0, "");
                                        formMessage.BringToFront();
                                        formMessage.ShowInTaskbar = false;
                                        formMessage.ShowDialog();
                                    }
                                }
                                else
                                {
                                    clsLong_Process.Close();
                                    frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"),ctrl.Traductor("Frm_No_Update_Current_Printer"), 2, true, false, "", 0, "");
                                    formMessage.BringToFront();
                                    formMessage.ShowInTaskbar = false;
                                    formMessage.ShowDialog();
                                }
                            }


                            // Reached after every handled outcome of a read descriptor. finally
                            // closes the helper once more.
                            clsLong_Process.Close();
                        }
                  
                }
                catch (Exception ex1) {
                    // Web request failures, timeouts, a malformed IP, unexpected version formats
                    // and non-numeric build numbers all land here and are reported as a connection
                    // problem.
                    clsLong_Process.Close();
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex1.ToString());
                    frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("You_must_check_the_printer_connection"), 1, true, false, "", 0, "");
                    formMessage.ShowDialog();
                }
                finally {

                    if (clsLong_Process != null)
                    {
                        clsLong_Process.Close();
                    }
                }
                
            }
            else
            {
                // With the dongle flag clear, no network check is made here. The downloads form
                // receives the controller and the configuration directory.
                string directorioDeConfiguracion=this.getDirectorioDeConfiguracion();
                frmDownloadsPrinterUpgrades form = new frmDownloadsPrinterUpgrades(ctrl,directorioDeConfiguracion);
                form.BringToFront();
                form.ShowInTaskbar = false;
                form.ShowDialog();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Opens the language pack downloads dialog modally with the controller and the
        /// configuration directory. Exceptions are not caught in this handler.
        /// </summary>
        public void languagePacksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            frmDownloadsLanguages form = new frmDownloadsLanguages(ctrl, this.getDirectorioDeConfiguracion());
            form.ShowInTaskbar = false;
            form.ShowDialog();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// LCX counterpart of the language packs item. Unlike that item, any exception from
        /// building or showing the form is only logged, with no message to the user.
        /// </summary>
        public void languagePacksLCX_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                string directorioDeConfiguracion=this.getDirectorioDeConfiguracion();
                frmDownloadLanguagesLCX formulario = new frmDownloadLanguagesLCX(ctrl, directorioDeConfiguracion);
                formulario.ShowDialog();
            }
            catch (Exception ex) {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Shows the LCX release notes. First it sends a request and closes the response unread, so
        /// an unreachable server throws before the local copy is touched. It then deletes any old
        /// local copy, downloads the file with the usuario and pass credentials, reads it, and
        /// shows it if it has text. Any exception is logged and reported as a connection problem
        /// and does not reach the caller.
        /// </summary>
        private void VerReleaseNotes(Bitmap bmp)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            //Mostramos el Release Notes
            try
            {
                string strArchivo = "http://updates.example//UPDATE/LCX/releasenotes.txt";
                WebRequest webRequest = WebRequest.Create(strArchivo);//last version
                webRequest.Timeout = 5000; // miliseconds
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = webRequest.Credentials;
                webRequest.GetResponse().Close();

                //Comprobar via directa
                string localFilename = "C://BRIRITOR//releasenotesUserInterficie.txt";

                // Any earlier copy at the fixed local path is removed before DownloadFile writes
                // the new one.
                if (File.Exists(localFilename))
                {
                    File.Delete(localFilename);
                }

                //Downloading
                // Create a new WebClient instance.
                System.Net.WebClient myWebClient = new System.Net.WebClient();
                //Server credentials
                myWebClient.Credentials = new System.Net.NetworkCredential(usuario, pass);
                // Downloads the resource with the specified URI to a local file.
                myWebClient.DownloadFile(new Uri(strArchivo), localFilename);


                if (File.Exists(localFilename))
                {
                    string linea;
                    StreamReader fichero = new StreamReader(localFilename);
                    string texto = "";
                    // Lines are joined with CRLF and no trailing break, so A and B give A, CRLF,
                    // B. While the text is still empty, each new line replaces it. Leading blank
                    // lines are therefore dropped, and a file of blank lines shows nothing.
                    while ((linea = fichero.ReadLine()) != null)
                    {
                        if (texto == "")
                        {
                            texto = linea;
                        }
                        else
                        {
                            texto = texto + "\r\n" + linea;
                        }

                    }
                    if (texto != "")
                    {
                        // The dialog gets its own copy of the bitmap passed in, not the caller's
                        // instance.
                        Bitmap bmp2 = new Bitmap(bmp);
                        frmMensajeReleaseNotes formMessage = new frmMensajeReleaseNotes(ctrl, texto, bmp2);
                        formMessage.ShowInTaskbar = false;
                        formMessage.ShowDialog();
                    }
                    //Cerramos el fichero

                    fichero.Close();
                }
                //downloading
                myWebClient.Dispose();



            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                // Errors here show the same connection message as the update flow.
                frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("You_must_check_the_printer_connection"), 1, true, false, "", 0, "");
                formMessage.ShowDialog();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Opens the about dialog modally with the controller.
        /// </summary>
        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            formAbout formA = new formAbout(ctrl);
            formA.ShowDialog();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Opens the send-mail dialog modally, kept off the taskbar.
        /// </summary>
        private void sendMailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            frmEnviarEmailBRIRITOR frm = new frmEnviarEmailBRIRITOR(ctrl);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Opens the illustrated manual dialog modally, kept off the taskbar.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            //Tooltip
            frmManualConImagenes formularioTooltip = new frmManualConImagenes(ctrl);
            formularioTooltip.ShowInTaskbar = false;
            formularioTooltip.ShowDialog();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        //EVENTOS

        private void btnLabelNew_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // When getNoDongle(false) returns true, a new label goes through Handle_NewLabel.
            // Otherwise a canvas is created directly, passing the index of the last tab and an
            // empty string.
            if (ctrl.getNoDongle(false) == true)
            {
                Handle_NewLabel();
            }
            else
            {
                CrearUnCanvasNuevo(tabsCanvas.TabCount - 1, "");
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void btnLabelOpen_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // All open-label work, including any dialogs, happens in Handle_OpenLabel.
            Handle_OpenLabel();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Saves the current label only when the shared object collection holds objects. An empty
        /// collection shows the no-objects warning without calling the save.
        /// </summary>
        private void btnLabelSave_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (ctrl.ColeccionDeObjetos.getObjectCollection().Count > 0)
            {
				try
				{
					// A multiline literal text with no stored image gets its canvas bitmap stored as base64 BMP before saving.
					for (int i = 0; i < ctrl.ColeccionDeObjetos.getObjectCollection().Count; i++)
					{
						// The type check runs before every cast. A multiline literal's stored
						// image counts as absent when it is null or an empty string.
						if (ctrl.ColeccionDeObjetos.getObjectCollection()[i] is TextLiteralAplink && ((TextLiteralAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).Multilinea)
						{
							Bitmap Bytmapmultilinea = null;

							if (((TextLiteralAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).Imagen_Multilinea != null && ((TextLiteralAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).Imagen_Multilinea != string.Empty)
							{
								Bytmapmultilinea = ctrl.Base64ABitmap(((TextLiteralAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).Imagen_Multilinea);
							}
							else
							{
								// The canvas bitmap is looked up by the object's intIdOrden. When
								// none is returned, the object keeps an empty image field and is
								// saved that way.
								Bytmapmultilinea = canvas.getBmpDelCanvas(((TextLiteralAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).intIdOrden);

								if (Bytmapmultilinea != null)
								{
									MemoryStream ms = new MemoryStream();
									Bytmapmultilinea.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
									// The BMP bytes are stored as base64 in the same
									// Imagen_Multilinea field that Base64ABitmap decodes in the
									// branch above.
									string strBitmapto64 = Convert.ToBase64String(ms.ToArray());
									((TextLiteralAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).Imagen_Multilinea = strBitmapto64;
								}
							}
						}
					}



					// On success, the window title shows strNombreFormato, and both the form's and
					// the canvas's bolTeCanvis flags are cleared. On failure the collection is
					// counted again: if the save left it empty, the no-objects warning is shown;
					// otherwise a save error is shown.
					if (Handle_SaveLabel(false, false) == true)
					{
						this.Text = "BRIRITOR Designer [ " + strNombreFormato + " ]";
						bolTeCanvis = false;
						canvas.bolTeCanvis = false;
					}
					else if (ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
					{
						frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Format_Machine_No_Object_In_format"), 3, true, false, "", 0, "");
						formMessage.ShowDialog();
					}
					else
					{
						frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Main_Save_Incorrect"), 1, true, false, "", 0, "");
						formMessage.ShowDialog();
					}
				}
				catch (Exception ex)
				{
					// Exceptions from image capture or from the save are only logged as warnings,
					// with no dialog.
					Log.Warn(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				}
            }
            else
            {
                frmMensajeUnicoOk formMessage = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Format_Machine_No_Object_In_format"), 3, true, false, "", 0, "");
                formMessage.ShowDialog();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Forwards to Handle_Options and logs only the INI line.
        /// </summary>
        private void btnLabelOptions_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Handle_Options();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Before printing, each object's canvas item takes the object's id as its order id.
            if (ctrl != null && ctrl.getColeccionDeObjetos() != null)
            {
                foreach (LabelObject lo in ctrl.getColeccionDeObjetos())
                {
                    // intIdOrden is also the key the save handler passes to getBmpDelCanvas.
                    lo.CanvasObject.intIdOrden = lo.Id;
                }
            }
           
            // AccionImprimir is true while Handle_FilePrint runs and is reset once it returns.
            AccionImprimir = true;
            Handle_FilePrint();
            AccionImprimir = false;
            // After printing, the current canvas is stored back under the selected tab's text, but
            // only when that key already exists. The object tree is then refreshed.
            if (ListaDeCanvas.ContainsKey(tabsCanvas.SelectedTab.Text))
            {
                ListaDeCanvas[tabsCanvas.SelectedTab.Text] = canvas;
            }
            refrescarArbolObjetos();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void btnPrinterSettings_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // All printer settings work, including any dialogs, happens in Handle_PrinterSettings.
            Handle_PrinterSettings();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        //EVENTOS

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Each zoom button passes its ZoomType to the shared Handle_Zoom. This handler logs
            // only the INI line.
            Handle_Zoom(ZoomType.Out);
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Handle_Zoom(ZoomType.In);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void btnZoom100_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Reset is the value the 100 percent button sends to Handle_Zoom.
            Handle_Zoom(ZoomType.Reset);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }
}
