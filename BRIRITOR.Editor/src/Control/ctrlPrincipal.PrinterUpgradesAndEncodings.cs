/*
 * Downloads printer upgrade files into per-application folders under the user's local profile area
 * and pushes them to printers, and also holds label helpers for pixel counting, escaping text,
 * resolving editor variables, building a code-length table and computing a check digit. Each
 * upgrade flow has two halves. A public sender stores the version and revision, prepares a local
 * folder, sets the shared destPath field and starts an asynchronous WebClient download. A
 * completion handler then pings each target printer and sends it the file by FTP or through a
 * printer API connection. Handlers report through the shared descargaFallida flag and translated
 * message boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Rebex.Net;
using System.Collections;
using System.Text;
using log4net;
using System.Windows.Forms;
using System.Drawing;
using BRIRITOR.Editor.Domain.Base_Objects;

using BRIRITOR.Editor.Domain;
using BRIRITOR.Printer.API;
using File = System.IO.File;
using FileTypes = BRIRITOR.Printer.API.SendBinFile.FileTypes;
using System.ComponentModel;
using System.Reflection;
using BRIRITOR.Editor.Persistance;
using System.Net.NetworkInformation;
using BRIRITOR.Util;

namespace BRIRITOR.Editor.Control
{
    /// <summary>
    /// Clase con mucha lógica para montar etiquetas y demás
    /// </summary>
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Completion handler that pushes the first file found in the Upgrade_LCX folder to every
        /// address in UpdateActualPrinterLCX by FTP, into the printer's SDCard folder. It does not
        /// look at the download result; it works on whatever the folder holds when it runs.
        /// </summary>
        private void CompletedAplinkUpgradeLCX(object sender, AsyncCompletedEventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                String url = ((WebClient)sender).QueryString["ip"];

                // Base folder: the parent of local application data, and on OS major version 6 or
                // later its grandparent. For a local data folder of <profile>\AppData\Local this
                // gives <profile>.
                String LocalLow = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    LocalLow = Directory.GetParent(LocalLow).ToString();
                }
                String LocalLowBRIRITOR = LocalLow + "\\" + AppName.ToString();

                if (Directory.Exists(Path.Combine(LocalLowBRIRITOR, "Upgrade_LCX")))
                {
                    var universalEmptyCopyPath = Path.Combine(LocalLowBRIRITOR, "Upgrade_LCX");
                    // destPath is a shared field, so this overwrites any value left by another
                    // upgrade flow; it becomes the full file path a few lines below.
                    destPath = universalEmptyCopyPath;

                    // With no explicit targets, the current machine's printer IP is used, but only
                    // when getMaquinaNuevaV2 returns true; otherwise the loop below has nothing to
                    // do.
                    if (UpdateActualPrinterLCX.Count == 0)
                    {
                        if (getMaquinaNuevaV2())
                        {
                            UpdateActualPrinterLCX.Add(machine.PRINTER_IP.ToString());
                        }
                    }

                    if (Directory.Exists(universalEmptyCopyPath))
                    {
                        string[] filesEmpty = Directory.GetFiles(universalEmptyCopyPath);
                        if (filesEmpty.Length > 0)
                        {
                            // Only the first entry returned by Directory.GetFiles is sent, and the
                            // same file goes to every printer in the list.
                            destPath = Path.Combine(destPath, Path.GetFileName(filesEmpty[0]));
                            for (int i = 0; i < UpdateActualPrinterLCX.Count; i++)
                            {
                                // Each printer gets one ping with a 500 ms timeout; printers that
                                // do not answer are skipped without a message and without touching
                                // descargaFallida.
                                int timeout = 500;
                                // IPAddress.Parse throws on a malformed entry, which jumps to the
                                // outer catch and stops the loop for all later printers.
                                IPAddress address = IPAddress.Parse(UpdateActualPrinterLCX[i].ToString());
                                Ping p = new Ping();
                                PingReply reply = p.Send(address, timeout);
                                string mensajeRespuesta = string.Empty;
                                if (reply.Status == IPStatus.Success)
                                {
                                    Ftp ftp = new Ftp();
                                    BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
                                    // First login attempt; the printer object is only configured
                                    // here and is not used further in this method.
                                    try
                                    {
                                        ftp.Encoding = Encoding.UTF8;
                                        ftp.Connect(UpdateActualPrinterLCX[i].ToString());
                                        ftp.Login("<FTP_USER>", "<FTP_PASSWORD>");
                                        printer.IpAddress = @UpdateActualPrinterLCX[i].ToString();
                                        printer.TcpPort = 9900;
                                        printer.Timeout = 1000;
                                    }
                                    catch (Exception)
                                    {
                                        // If the first connect or login throws, the client is
                                        // discarded and a new one tries again with the second set
                                        // of credentials; a failure there is only logged, and the
                                        // upload below still runs.
                                        ftp.Dispose();
                                        ftp = new Ftp();
                                        printer = new BRIRITOR.Aplink.API.Printer();
                                        try
                                        {
                                            ftp.Encoding = Encoding.UTF8;
                                            ftp.Connect(UpdateActualPrinterLCX[i].ToString());
                                            ftp.Login("anonymous", "my@password");
                                            printer.IpAddress = @UpdateActualPrinterLCX[i].ToString();
                                            printer.TcpPort = 9900;
                                            printer.Timeout = 1000;
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                        }
                                    }

                                    // The remote name keeps the local file name under the SDCard
                                    // folder, e.g. a local file x.bin becomes \SDCard\x.bin.
                                    String outputFile = "\\SDCard\\" + Path.GetFileName(destPath);

                                    try
                                    {
                                    FileInfo fi = new FileInfo(destPath);
                                    // Files of 50 bytes or less count as a failed download: the
                                    // user is told and descargaFallida is set, but the loop goes
                                    // on to the next printer.
                                    if (fi.Length > 50)
                                    {
                                        ftp.PutFile(destPath, outputFile);
                                        // Pause for half a second after each upload before the
                                        // next printer is handled.
                                        System.Threading.Thread.Sleep(500);
                                    }
                                    else
                                    {
                                        MessageBox.Show(Traductor("Frm_Update_Aplink_0_Bytes_error"));
                                        descargaFallida = true;
                                    }
                                    }
                                    finally
                                    {
                                        // The FTP client is disposed after every printer, whether
                                        // the upload succeeded or threw.
                                        ftp.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
                UpdateActualPrinterMRX = new ArrayList();
            }
            catch (Exception ex)
            {
                // Any exception not caught inside the loop ends the whole run, sets
                // descargaFallida and shows the generic FTP error.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                descargaFallida = true;
                MessageBox.Show(Traductor("Frm_Print_TIT_Error_FTP"));
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Starts an HRX upgrade. It picks the file to fetch, clears the local Upgrade_HRX folder,
        /// and downloads into it. typeFile and ip are passed through to the completion handler.
        /// </summary>
        public void EnviarActualizacionAImpresoraHRX(String url, String fileName, String version, String revision, String ip, FileTypes typeFile)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                //Se selecciona el aficheor que se quiere cargar
                String ruta = Path.GetDirectoryName(url);
                // Lists the remote folder of url; if listing fails the catch below leaves the
                // fileName argument unchanged.
                List<String> listFiles = ListDirectoryURL(ruta);
                for (int i = 0; i < listFiles.Count; i++)
                {
                    // The first entry whose name contains APLINKCE and ends in .AFP, in any letter
                    // case, replaces the fileName argument.
                    if (listFiles[i].ToUpper().Contains("APLINKCE") && listFiles[i].ToUpper().EndsWith(".AFP"))
                    {
                        fileName = Path.GetFileName(listFiles[i]);
                        break;
                    }
                }
            }
            catch
            {
            }

            // Stored in fields so the rest of the class can see which version and revision is
            // being installed.
            revisionImpresora = revision;
            versionImpresora = version;

            // A URL that names the aplinkupgrade.txt file is cut back to its folder, so that
            // fileName can be appended below.
            if (url.Contains("aplinkupgrade.txt"))
            {
                url = url.Replace("aplinkupgrade.txt", "");
            }

            String LocalLow = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
            {
                LocalLow = Directory.GetParent(LocalLow).ToString();
            }
            String LocalLowBRIRITOR = Path.Combine(LocalLow, AppName.ToString());

            if (Directory.Exists(Path.Combine(LocalLowBRIRITOR, "Upgrade_HRX")))
            {
                try
                {
                    // The folder is deleted with its contents so the handler, which sends the
                    // first file it finds, normally sees only the new download. Errors are
                    // ignored, and the 200 ms pause gives the delete time to finish before the
                    // folder is recreated.
                    Directory.Delete(Path.Combine(LocalLowBRIRITOR, "Upgrade_HRX"), true);
                    System.Threading.Thread.Sleep(200);
                }
                catch { }
            }

            if (!Directory.Exists(Path.Combine(LocalLowBRIRITOR, "Upgrade_HRX")))
            {
                Directory.CreateDirectory(Path.Combine(LocalLowBRIRITOR, "Upgrade_HRX"));
            }
            // Shared destPath now points to the local target file.
            destPath = Path.Combine(LocalLowBRIRITOR, "Upgrade_HRX");
            destPath = Path.Combine(destPath, fileName);


            WebClient webClient = new WebClient();
            // The lambda captures typeFile and ip so the handler, which has the standard event
            // signature plus these two, receives them.
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler((sender, e) => CompletedAplinkUpgradeHRX(sender, e, typeFile, ip));
            // Path.Combine appends fileName directly when url already ends in a separator, e.g. a
            // folder URL ending in / plus a.afp gives …/a.afp.
            url = Path.Combine(url, fileName);
            webClient.DownloadFileAsync(new Uri(url), destPath);

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // DownloadFileAsync returns at once; this blocks the calling thread for two seconds
            // while the download runs in the background.
            System.Threading.Thread.Sleep(2000);

        }
        /// <summary>
        /// Completion handler for the HRX flow. It sends the first file in Upgrade_HRX to each
        /// address in UpdateActualPrinterHRX through an AplinkHRX508 connection on port 9900. The
        /// ip parameter is not read here.
        /// </summary>
        private void CompletedAplinkUpgradeHRX(object sender, AsyncCompletedEventArgs e, FileTypes typeFile, String ip)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                String url = ((WebClient)sender).QueryString["ip"];

                String LocalLow = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    LocalLow = Directory.GetParent(LocalLow).ToString();
                }
                String LocalLowBRIRITOR = LocalLow + "\\" + AppName.ToString();

                if (Directory.Exists(Path.Combine(LocalLowBRIRITOR, "Upgrade_HRX")))
                {
                    var universalEmptyCopyPath = Path.Combine(LocalLowBRIRITOR, "Upgrade_HRX");
                    destPath = universalEmptyCopyPath;

                    // Same fallback as the LCX handler: the current machine's printer IP, only
                    // when getMaquinaNuevaV2 returns true.
                    if (UpdateActualPrinterHRX.Count == 0)
                    {
                        if (getMaquinaNuevaV2())
                        {
                            UpdateActualPrinterHRX.Add(machine.PRINTER_IP.ToString());
                        }
                    }

                    if (Directory.Exists(universalEmptyCopyPath))
                    {
                        string[] srcPathsEmpty = Directory.GetFiles(universalEmptyCopyPath);
                        if (srcPathsEmpty.Length > 0)
                        {
                            // The bare file name is the name the printer receives, and the same
                            // file goes to every printer.
                            string outputFile = Path.GetFileName(srcPathsEmpty[0]);
                            for (int i = 0; i < UpdateActualPrinterHRX.Count; i++)
                            {
                                int timeout = 500;
                                // A malformed address throws into the outer catch, ending the loop
                                // with an error message.
                                IPAddress address = IPAddress.Parse(UpdateActualPrinterHRX[i].ToString());
                                Ping p = new Ping();
                                PingReply reply = p.Send(address, timeout);
                                string mensajeRespuesta = string.Empty;
                                if (reply.Status == IPStatus.Success)
                                {
                                    FileInfo fi = new FileInfo(srcPathsEmpty[0]);
                                    // Files over 50 bytes are sent; smaller ones show the
                                    // zero-byte message and mark the download as failed.
                                    if (fi.Length > 50)
                                    {                                        
                                        SendBinFile sms = null;

                                        // 10 s timeout and the configured text encoding; the whole
                                        // file is read into memory and sent in one SendFile call.
                                        BRIRITOR.Printer.API.Printers.AplinkHRX508 printerCom = new BRIRITOR.Printer.API.Printers.AplinkHRX508(address.ToString(), 9900);
                                        printerCom.UseHeaders = true;
                                        printerCom.Timeout = 10000;
                                        printerCom.Encoding = configuracion.getEncoding();
                                        printerCom.UseHeaders = true;

                                        byte[] bytesFichero = System.IO.File.ReadAllBytes(srcPathsEmpty[0]);
                                        sms = printerCom.SendFile(outputFile, typeFile, bytesFichero);
                                        // descargaFallida is overwritten for each printer, so
                                        // after the loop it reflects the last reachable printer
                                        // that was handled.
                                        if (sms != null && sms.Success)
                                        {
                                            descargaFallida = false;
                                        }
                                        else
                                        {
                                            descargaFallida = true;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(Traductor("Frm_Update_Aplink_0_Bytes_error"));
                                        descargaFallida = true;
                                    }
                                }

                            }
                        }
                    }
                }
                UpdateActualPrinterMRX = new ArrayList();

            }
            catch (Exception ex)
            {
                // Any unexpected exception sets descargaFallida and shows the generic FTP error to
                // the user.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                descargaFallida = true;
                MessageBox.Show(Traductor("Frm_Print_TIT_Error_FTP"));
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Starts the basic upgrade. It downloads fileName into the APLINKUPGRADE folder, without
        /// clearing it first, and CompletedAplinkUpgrade uploads the file to the current machine's
        /// printer.
        /// </summary>
        public void EnviarActualizacionAImpresora(String url, String fileName, String version, String revision)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            revisionImpresora = revision;
            versionImpresora = version;

            if (url.Contains("aplinkupgrade.txt"))
            {
                url = url.Replace("aplinkupgrade.txt", "");
            }
            String LocalLow = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
            {
                LocalLow = Directory.GetParent(LocalLow).ToString();
            }
            String LocalLowBRIRITOR = LocalLow + "\\" + AppName.ToString();

            // The folder is created only when missing, so earlier files in it remain.
            if (!Directory.Exists(Path.Combine(LocalLowBRIRITOR, "APLINKUPGRADE")))
            {
                Directory.CreateDirectory(Path.Combine(LocalLowBRIRITOR, "APLINKUPGRADE"));
            }
            destPath = Path.Combine(LocalLowBRIRITOR, "APLINKUPGRADE");
            // The handler uploads from this shared field, so another flow that changes destPath
            // before the download ends changes what is uploaded.
            destPath = Path.Combine(destPath, fileName);


            WebClient webClient = new WebClient();
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(CompletedAplinkUpgrade);
            url = Path.Combine(url, fileName);
            webClient.DownloadFileAsync(new Uri(url), destPath);

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Uploads to machine.PRINTER_IP by FTP, only when the download reported no error and a
        /// file named aplinkupgrade.afp exists in APLINKUPGRADE. Every exception is swallowed with
        /// no message and no change to descargaFallida.
        /// </summary>
        private void CompletedAplinkUpgrade(object sender, AsyncCompletedEventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                String LocalLow = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    LocalLow = Directory.GetParent(LocalLow).ToString();
                }
                String LocalLowBRIRITOR = LocalLow + "\\" + AppName.ToString();

                // The existence test uses the fixed name aplinkupgrade.afp, while the upload below
                // sends the file at destPath.
                if (e.Error == null && Directory.Exists(Path.Combine(LocalLowBRIRITOR, "APLINKUPGRADE")) && System.IO.File.Exists(Path.Combine(Path.Combine(LocalLowBRIRITOR, "APLINKUPGRADE"), "aplinkupgrade.afp")))
                {
                    int timeout = 500;
                    IPAddress address = IPAddress.Parse(machine.PRINTER_IP);
                    Ping p = new Ping();
                    // One ping of up to 500 ms; if the printer does not answer, nothing is sent.
                    PingReply reply = p.Send(address, timeout);
                    string mensajeRespuesta = string.Empty;
                    if (reply.Status == IPStatus.Success)
                    {
                        // The using block disposes the client even if connect, login or upload
                        // throws; the remote file is always named aplinkupgrade.afp.
                        using (Ftp ftp = new Ftp())
                        {
                            ftp.Encoding = Encoding.UTF8;
                            ftp.Connect(machine.PRINTER_IP);
                            ftp.Login("Administrator", "<FTP_ADMIN_PASSWORD>");
                            ftp.PutFile(destPath, "aplinkupgrade.afp");
                        }
                    }
                }
            }
            catch
            {

            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Metodo que devuelve cuantas gotas aparecen en una imagen
        /// </summary>
        /// <param name="imagen"></param>
        /// <returns>Numero de gotas</returns>
        public int NumeroGotas(Image imagen)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Works on a Bitmap copy of the image, which the finally block disposes on both the
            // normal and the error path.
            Bitmap map = new Bitmap(imagen);
            int Res = 0;

            try
            {
                // Scans row by row with GetPixel, counting each pixel that passes the three color
                // tests; the result is a pixel count, at most width × height.
                for (int j = 0; j < map.Height; j++)
                {
                    for (int i = 0; i < map.Width; i++)
                    {
                        Color col = map.GetPixel(i, j);
                        // Name of a color built from an ARGB value is its value in hex, so the
                        // last test skips pixels whose ARGB value is zero.
                        if (col != Color.White && col != Color.Transparent && col.Name != "0")
                            Res = Res + 1;
                    }
                }
                return Res;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                // -1 marks a failure, e.g. an image GetPixel cannot read, so callers must tell it
                // apart from a real count of 0.
                return -1;
            }
            finally
            {
                map.Dispose();
            }
        }

        /// <summary>
        /// Metodo que dada una cadena de entrada en formato ANSI devuelve su correspondiente cadena en UTF-8
        /// </summary>
        /// <param name="strin"></param>
        /// <returns></returns>
        public string str2utf8(string strin)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ///http://www.demo2s.com/JavaScript/HTML-HTML5-JS-Demo/String/EscapingCharacter/Escapesnon-ASCIIcharacters.htm
            ///http://www.vanjaro.com/docs/overview/index.html?general-syntax.htm

            int iMax = strin.Length;

            // Builds the result by string concatenation, one character at a time.
            string strRet = string.Empty;

            for (int i = 0; i < iMax; i++)
            {
                char chActual = strin.ToCharArray()[i];
                // Printable ASCII from space (0x20) up to 127 is copied as is; control characters
                // and all non-ASCII characters are escaped.
                if (chActual >= 0x20 && chActual <= 127)//Si el caracter esta normal (no es especial como un þ

                {
                    strRet = strRet + chActual.ToString();
                }
                else
                {
                    // An escaped character becomes its UTF-8 bytes, each written as \x plus
                    // uppercase hex, e.g. ñ gives the bytes C3 B1 and so \xC3\xB1.
                    Byte[] bytes = Encoding.UTF8.GetBytes(chActual.ToString());
                    foreach (Byte btActual in bytes)
                    {
                        // The X format does not pad, so a byte below 0x10 gets one hex digit, e.g.
                        // a tab (0x09) becomes \x9.
                        strRet = strRet + ("\\x" + btActual.ToString("X"));
                    }
                }

            }//fin for principal

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return strRet;
        }

        /// <summary>
        /// Metodo que dada un nombre de variable dentro del editor devuelve su valor en formato string
        /// </summary>
        /// <param name="nombreDeLaVariable">cadena con el nombre de la variable que queremos consultar</param>
        /// <returns>valor de la variable en un string</returns>
        public string DevolverTextoDeUnObjetoVariable(string nombreDeLaVariable)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            string variable = string.Empty;
            // The trimmed name is looked up twice, once here and once below.
            if (getVariableObject(nombreDeLaVariable.Trim()) != null)
            {
                //Elemento de la variable por el nombre.
                BaseObject objeto = getVariableObject(nombreDeLaVariable.Trim());

                // A variable that exists but is not a TextObject yields an empty string.
                if (objeto is TextObject)
                {
                    //Si el elemento es un textObject coger el texto.
                    variable += (objeto as TextObject).text;
                }                
            }
            else
            {
                //Si no existe la variable pasarlo como texto eliminando comillas dobles, y haghendole trim.
                variable += nombreDeLaVariable.Trim().Replace("\"", "");
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return variable;           
        }

        public void LlenarDiccionarioConCodificaciones()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // A new dictionary is built on each call, so calling again does not throw for keys
            // that already exist. A repeated key within the list would throw from Add.
            diccionarioDeCodificaciones = new Dictionary<string, string>();

            //GTIN
            diccionarioDeCodificaciones.Add("00", "18");
            diccionarioDeCodificaciones.Add("01", "14");
            diccionarioDeCodificaciones.Add("02", "14");

            // Values are digit strings, some with an n prefix; they are kept as text and are not
            // parsed here.
            diccionarioDeCodificaciones.Add("10", "n20");
            diccionarioDeCodificaciones.Add("11", "6");
            diccionarioDeCodificaciones.Add("12", "6");
            diccionarioDeCodificaciones.Add("13", "6");
            diccionarioDeCodificaciones.Add("15", "6");
            diccionarioDeCodificaciones.Add("17", "6");

            diccionarioDeCodificaciones.Add("20", "2");
            diccionarioDeCodificaciones.Add("21", "n20");
            diccionarioDeCodificaciones.Add("22", "n29");

            diccionarioDeCodificaciones.Add("240", "n30");
            diccionarioDeCodificaciones.Add("241", "n30");
            diccionarioDeCodificaciones.Add("250", "n30");
            diccionarioDeCodificaciones.Add("251", "n30");

            diccionarioDeCodificaciones.Add("30", "n8");
            diccionarioDeCodificaciones.Add("37", "n8");
            // Keys ending in n, such as 390n, and the key 703x are stored with those letters as
            // written, so a lookup must use the same literal key.
            diccionarioDeCodificaciones.Add("390n", "n15");
            diccionarioDeCodificaciones.Add("391n", "n18");
            diccionarioDeCodificaciones.Add("392n", "n15");
            diccionarioDeCodificaciones.Add("393n", "n18");

            diccionarioDeCodificaciones.Add("400", "n30");
            diccionarioDeCodificaciones.Add("401", "n30");
            diccionarioDeCodificaciones.Add("402", "17");
            diccionarioDeCodificaciones.Add("403", "n30");

            diccionarioDeCodificaciones.Add("410", "13");
            diccionarioDeCodificaciones.Add("411", "13");
            diccionarioDeCodificaciones.Add("412", "13");
            diccionarioDeCodificaciones.Add("413", "13");
            diccionarioDeCodificaciones.Add("414", "13");
            diccionarioDeCodificaciones.Add("415", "13");

            diccionarioDeCodificaciones.Add("420", "n20");
            diccionarioDeCodificaciones.Add("421", "n12");
            diccionarioDeCodificaciones.Add("422", "3");

            diccionarioDeCodificaciones.Add("423", "n15");
            diccionarioDeCodificaciones.Add("424", "3");
            diccionarioDeCodificaciones.Add("425", "3");
            diccionarioDeCodificaciones.Add("426", "3");

            diccionarioDeCodificaciones.Add("7001", "13");
            diccionarioDeCodificaciones.Add("7002", "n30");
            diccionarioDeCodificaciones.Add("7003", "n10");
            diccionarioDeCodificaciones.Add("7030", "n30");
            diccionarioDeCodificaciones.Add("703x", "n30");

            diccionarioDeCodificaciones.Add("8001", "18");
            diccionarioDeCodificaciones.Add("8002", "n24");
            diccionarioDeCodificaciones.Add("8003", "n30");
            diccionarioDeCodificaciones.Add("8004", "n30");
            diccionarioDeCodificaciones.Add("8005", "6");
            diccionarioDeCodificaciones.Add("8006", "16");
            diccionarioDeCodificaciones.Add("8007", "n30");
            diccionarioDeCodificaciones.Add("8008", "n12");
            diccionarioDeCodificaciones.Add("8018", "18");

            diccionarioDeCodificaciones.Add("8020", "n25");
            diccionarioDeCodificaciones.Add("8100", "6");
            diccionarioDeCodificaciones.Add("8101", "10");
            diccionarioDeCodificaciones.Add("8102", "2");

            diccionarioDeCodificaciones.Add("90", "n30");
            diccionarioDeCodificaciones.Add("91", "n30");
            diccionarioDeCodificaciones.Add("92", "n30");
            diccionarioDeCodificaciones.Add("93", "n30");
            diccionarioDeCodificaciones.Add("94", "n30");
            diccionarioDeCodificaciones.Add("95", "n30");
            diccionarioDeCodificaciones.Add("96", "n30");
            diccionarioDeCodificaciones.Add("97", "n30");
            diccionarioDeCodificaciones.Add("98", "n30");
            diccionarioDeCodificaciones.Add("99", "n30");

            //NUTRI-89
            diccionarioDeCodificaciones.Add("310n", "6");
            diccionarioDeCodificaciones.Add("311n", "6");
            diccionarioDeCodificaciones.Add("312n", "6");
            diccionarioDeCodificaciones.Add("313n", "6");
            diccionarioDeCodificaciones.Add("314n", "6");
            diccionarioDeCodificaciones.Add("315n", "6");
            diccionarioDeCodificaciones.Add("316n", "6");
            diccionarioDeCodificaciones.Add("320n", "6");
            diccionarioDeCodificaciones.Add("321n", "6");
            diccionarioDeCodificaciones.Add("322n", "6");
            diccionarioDeCodificaciones.Add("323n", "6");
            diccionarioDeCodificaciones.Add("324n", "6");
            diccionarioDeCodificaciones.Add("325n", "6");
            diccionarioDeCodificaciones.Add("326n", "6");
            diccionarioDeCodificaciones.Add("327n", "6");
            diccionarioDeCodificaciones.Add("328n", "6");
            diccionarioDeCodificaciones.Add("329n", "6");
            diccionarioDeCodificaciones.Add("350n", "6");
            diccionarioDeCodificaciones.Add("351n", "6");
            diccionarioDeCodificaciones.Add("352n", "6");
            diccionarioDeCodificaciones.Add("356n", "6");
            diccionarioDeCodificaciones.Add("357n", "6");
            diccionarioDeCodificaciones.Add("360n", "6");
            diccionarioDeCodificaciones.Add("361n", "6");
            diccionarioDeCodificaciones.Add("364n", "6");
            diccionarioDeCodificaciones.Add("365n", "6");
            diccionarioDeCodificaciones.Add("366n", "6");


            //NUTRI-100
            diccionarioDeCodificaciones.Add("330n", "6");
            diccionarioDeCodificaciones.Add("331n", "6");
            diccionarioDeCodificaciones.Add("332n", "6");
            diccionarioDeCodificaciones.Add("333n", "6");
            diccionarioDeCodificaciones.Add("334n", "6");
            diccionarioDeCodificaciones.Add("335n", "6");
            diccionarioDeCodificaciones.Add("336n", "6");
            diccionarioDeCodificaciones.Add("337n", "6");
            diccionarioDeCodificaciones.Add("340n", "6");
            diccionarioDeCodificaciones.Add("341n", "6");
            diccionarioDeCodificaciones.Add("342n", "6");
            diccionarioDeCodificaciones.Add("343n", "6");
            diccionarioDeCodificaciones.Add("344n", "6");
            diccionarioDeCodificaciones.Add("345n", "6");
            diccionarioDeCodificaciones.Add("346n", "6");
            diccionarioDeCodificaciones.Add("347n", "6");
            diccionarioDeCodificaciones.Add("348n", "6");
            diccionarioDeCodificaciones.Add("349n", "6");
            diccionarioDeCodificaciones.Add("353n", "6");
            diccionarioDeCodificaciones.Add("354n", "6");
            diccionarioDeCodificaciones.Add("355n", "6");
            diccionarioDeCodificaciones.Add("362n", "6");
            diccionarioDeCodificaciones.Add("363n", "6");
            diccionarioDeCodificaciones.Add("367n", "6");
            diccionarioDeCodificaciones.Add("368n", "6");
            diccionarioDeCodificaciones.Add("369n", "6");

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Computes a check digit by handing the decimal text of numero to Barcode.Modulo10.
        /// </summary>
        public int Modulo10(Int64 numero)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                return BRIRITOR.Util.Barcode.Modulo10(numero.ToString());
            }
            catch
            {
                // Any exception from the utility becomes 0, which callers cannot tell apart from a
                // real check digit of 0.
                return 0;
            }
           
        }        
    }
}
