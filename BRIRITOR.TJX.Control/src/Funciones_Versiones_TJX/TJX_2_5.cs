/*
 * Controls one kind of inkjet printer through the native link functions in API_Funciones_TIJ and
 * renders barcodes through the native functions in API_Funciones_Barcode_TIJ, exposed as a single
 * shared instance. Most printer operations follow the same pattern under one lock: open a session
 * with AbrirMaquina, make one or more native calls, then close it with CerrarMaquina. FileSend and
 * FileRecv move whole files in fixed-size chunks through unmanaged buffers. Configuration, index,
 * symbol-table and job-deletion routines build on those transfers and stage data in fixed files of
 * a local configuration folder, such as config.ini and FormatsIndexTJX.ini, which several methods
 * share. Many of the interface members return fixed values and never contact the printer.
 */
#region "Importaciones"

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using BRIRITOR.TJX.Control.Properties;
using BRIRITOR.TJX.Control.Funciones_Versiones_TJX;
using System.Drawing;

#endregion "Importaciones"

namespace BRIRITOR.TJX.Control.Funciones_Versiones_TJX {

    #region "Clase TJX_2_5"

    /// <summary>
    /// Implements ITJX_Control, but the real work sits in the public helper methods further down
    /// rather than in the interface members. Callers get the object only through Instance, because
    /// the constructor is private, so every caller shares the same lock, the same AdressIp value
    /// and the same local staging files.
    /// </summary>
    public class TJX_2_5 : ITJX_Control {

        #region "Atributos"

        /// <summary>
        /// Instancia del singleton
        /// </summary>
        private static TJX_2_5 _instance;

        /// <summary>
        /// Log de la clase
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        #endregion "Atributos"

        #region "General"

        #region INFO

        /// <summary>
        /// This interface member and the others in the regions down to DELETE_FILE return fixed
        /// values (null, false, an empty string or -1) and make no native call, so callers of this
        /// class must not expect printer data from them.
        /// </summary>
        public Dictionary<string, string> GET_INFO() { return null; }

        #endregion INFO

        public string GET_STATUS() { return null; }
        public bool GET_PRINT_STATUS(bool impr) { return false; }
        public Dictionary<string, string> ERROR_LIST() { return null; }

        #endregion "General"

        #region "INK"

        public Dictionary<string, string> INK_INFO() { return null; }
        public bool INK_CONFIG(string firing_pulse, string firing_voltage, string prewarming_pulse, string prewarming_voltage, bool spitting) { return false; }

        #endregion "INK"

        #region "CARTRIDGE"

        public Dictionary<string, string> CARTRIDGE_INFO() { return null; }
        public bool CARTRIDGE_CONFIG(string level_warning, string level_error) { return false; }

        #endregion "CARTRIDGE"

        #region "SETTINGS"

        public Dictionary<string, string> SETTINGS_INFO() { return null; }
        public bool SETTINGS_CONFIG(string rev_print, string mirroring, string reverse, string speed, string channel_mode, string print_type, string speed_time) { return false; }

        #endregion "SETTINGS"

        #region "UVLAMP"

        public Dictionary<string, string> UVLAMP_INFO() { return null; }
        public bool UVLAMP_CONFIG(string LampYesNo, string offset, string distance, string pwmYesNo) { return false; }

        #endregion "UVLAMP"

        #region "LABELS"

        public Dictionary<string, string> LABEL_INFO(string idJob) { return null; }
        public Dictionary<string, string> VARIABLE_LIST(string idJob) { return null; }
        public Bitmap LABEL_64(string idJob) { return null; }
        public Dictionary<string, string> LABEL_COUNTERS(string idJob) { return null; }
        public Dictionary<string, string> FORMAT_LIST() { return null; }
        public string DEFAULT_LABEL() { return null; }
        public bool SET_LABEL(string idJob) { return false; }
        public bool LABEL_CONFIG(string idJob, string offset, string vars, Dictionary<string, string> dicVariables) { return false; }

        #endregion "LABELS"

        #region "DATE"

        public Dictionary<string, string> DATE_INFO() { return null; }
        public bool DATE_CONFIG(string date, string time) { return false; }

        #endregion "DATE"

        #region "NET"

        public Dictionary<string, string> NET_INFO() { return null; }
        public bool NET_CONFIG(string type_STATIC_DHCP, string ip, string gateway) { return false; }

        #endregion "NET"

        #region "PASSWORD"

        public bool PASSWORD_CONFIG(string old_password, string new_password) { return false; }

        #endregion "PASSWORD"

        #region "BLUE ID."

        public bool BLUE_ID_CONFIG(string idBluetooth) { return false; }

        #endregion "BLUE ID."

        #region "OFF"

        public bool OFF_HALL() { return false; }

        #endregion "OFF"

        #region "COMMUNICATION"

        /// <summary>
        /// Returns an empty string rather than null, unlike the dictionary members above, so a
        /// caller's null check does not catch it.
        /// </summary>
        public string VARS_STATUS() { return string.Empty; }
        public bool SEND_FILE(string idJob0SiRoot, string fileNameWithExtension, string base64encodefiledata) { return false; }
        public string RECV_FILE(string idJob0SiRoot, string fileNameWithExtension) { return string.Empty; }
        public bool DELETE_JOB(string idJob) { return false; }
        public bool FONT_INFO(string fontName) { return false; }

        #endregion "COMMUNICATION"

        #region "REFRESH"

        public bool FORMAT_RFRSH() { return false; }

        #endregion "REFRESH"

        #region "ID"

        /// <summary>
        /// Always returns -1; no printer identifier is read here.
        /// </summary>
        public int GET_ID() { return -1; }

        #endregion "ID"

        #region "VERSION"

        public string VERSION() { return string.Empty; }
        public string[] VERSION_REVISION() { return null; }

        #endregion "VERSION"

        #region "PRINT"

        public bool IMPR(string idJob, string offset, string vars, Dictionary<string, string> dicVariables) { return false; }

        #endregion "PRINT"

        #region "DIRECTORY"

        public string[] GET_PATH(string path) { return null; }
        public bool DELETE_FILE(string pathfile) { return false; }

        #endregion "DIRECTORY"

        /// <summary>
        /// Target address used only by imprimirJob; every other printer method takes the address as
        /// a parameter. setAdressIp replaces it, and the value is shared by all callers because the
        /// class has a single instance.
        /// </summary>
        public string AdressIp = "192.168.1.1";

        /// <summary>
        /// Serializes access to the native link, which holds one open session and one open remote
        /// file at a time. Most session-opening methods take this lock. Because C# locks are
        /// re-entrant, a method that holds it can still call FileRecv, FileSend or
        /// getVersionDeLaMaquina, which lock again, on the same thread without deadlocking.
        /// getFormatoQueEstaImprimiendo, and getVersionDeLaMaquina called with lock_Obj false, do
        /// not take it.
        /// </summary>
        private object lockObj = new object();

        #region "Constructors"

        /// <summary>
        /// Constructor por defecto, privado
        /// </summary>
        private TJX_2_5() {
        }

        /// <summary>
        /// Método estático que permite crear una instancia de la clase
        /// </summary>
        public static TJX_2_5 Instance {
            get {
                // Creates the instance on first access when none is stored, and otherwise returns
                // the stored one. There is no lock around this check.
                if (_instance == null) {
                    _instance = new TJX_2_5();
                    return _instance;
                }
                else {
                    return _instance;
                }
            }
        }

        #endregion "Constructors"

        public string CambiarElSeparadorDeDecimalesPorElCulture(string valor) {

            string separadorDecimal = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            string valorFinal = valor;

            if (valorFinal.Contains(",")) {
                valorFinal = valorFinal.Replace(',', Convert.ToChar(separadorDecimal));
            }
            else if (valorFinal.Contains(".")) {
                valorFinal = valorFinal.Replace('.', Convert.ToChar(separadorDecimal));

            }

            return valorFinal;
        }

        /// <summary>
        /// The protocol_ members return new empty collections or fixed values without any native
        /// call.
        /// </summary>
        public Dictionary<string, int> protocol_Counters() { return new Dictionary<string, int>(); }

        public Dictionary<string, string> protocol_Error_List() { return new Dictionary<string, string>(); }

        public Dictionary<string, string> protocol_Format_List() { return new Dictionary<string, string>(); }

        /// <summary>
        /// Returns the text "false" rather than a boolean, so callers must compare strings.
        /// </summary>
        public string protocol_Get_Status() { return "false"; }

        public bool protocol_Impr(string idJob, string offset, string vars, Dictionary<string, string> dicVariables) {
            return false;
        }

        public bool protocol_Print_Status(bool print) { return false; }

        public string protocol_Version() { return string.Empty; }

        /// <summary>
        /// Changes the address that only imprimirJob reads; the other methods are unaffected.
        /// </summary>
        public void setAdressIp(string ip) {
            this.AdressIp = ip;
        }

        /// <summary>
        /// Checks whether the device at ipAddress answers the link test call. It returns false when
        /// the session cannot be opened, when the test fails, or when any exception occurs. The
        /// finally block closes the session on every path, including the early returns.
        /// </summary>
        public bool GetEsUnTJX(string ipAddress) {

            lock (this.lockObj) {
                try {
                    bool devuelve = false;

                    int status = this.AbrirMaquina(ipAddress);

                    if (status == 0) {
                        uint hrid_version;
                        // Reached only when the session opened with result 0. The version value
                        // written by the test call is discarded, and only its boolean result is
                        // returned.
                        devuelve = API_Funciones_TIJ.LinkMasterHR_Test(out hrid_version);

                    }

                    return devuelve;

                }
                catch {
                    return false;
                }
                finally {
                    this.CerrarMaquina();
                }
            }

        }

        /// <summary>
        /// Reads the print state of head 0 and maps it to TJXStatusEnum. A session that fails to
        /// open gives Error, and so does any exception, which is also logged. The finally block
        /// closes the session after any of the returns.
        /// </summary>
        public AtributosComunesITJX.TJXStatusEnum GetStatus(string ipAddress) {
            lock (this.lockObj) {
                try {
                    int status = this.AbrirMaquina(ipAddress);

                    if (status == 0) {
                        uint jobId;
                        // The value written into jobId is what gets mapped (3 gives Printing, 2
                        // gives Paused, anything else gives Unknown); the return code of this call
                        // does not affect the result.
                        status = API_Funciones_TIJ.LinkMasterHR_Print_State(0, out jobId);
                        if (jobId == 3) {
                            return AtributosComunesITJX.TJXStatusEnum.Printing;
                        }
                        else if (jobId == 2) {
                            return AtributosComunesITJX.TJXStatusEnum.Paused;
                        }
                        else {
                            return AtributosComunesITJX.TJXStatusEnum.Unknown;
                        }
                    }
                    else {
                        return AtributosComunesITJX.TJXStatusEnum.Error;
                    }
                }
                catch (Exception ex) {
                    // Logs the class and method name followed by the full exception text, the same
                    // format used by the other catch blocks in this class.
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return AtributosComunesITJX.TJXStatusEnum.Error;
                }
                finally {
                    this.CerrarMaquina();
                }
            }

        }

        /// <summary>
        /// Opens a link session to the given address. The address is wrapped in a StringBuilder
        /// because the native signature takes it that way. The native result is returned unchanged.
        /// Most callers treat 0 as success, while the directory listing methods accept anything
        /// above -1 and the cartridge reader accepts 0 or more.
        /// </summary>
        private int AbrirMaquina(string ipAddress) {

            StringBuilder ip = new StringBuilder(ipAddress);
            int res = 1;

            res = API_Funciones_TIJ.LinkMasterHR_Open(ip, 0);

            return res;
        }

        /// <summary>
        /// Closes the current link session and returns the native result. Most callers ignore it,
        /// and several call it even when the open failed.
        /// </summary>
        private int CerrarMaquina() {

            int cerrar = 0;
            cerrar = API_Funciones_TIJ.LinkMasterHR_Close();

            return cerrar;
        }

        /// <summary>
        /// Public entry point to FileSend with caller-chosen local and remote paths. It returns 0
        /// on success, -1 when the session cannot be opened or an exception occurs, -2 when the
        /// remote file cannot be opened, -3 when the remote close fails, and -4 when the byte count
        /// sent differs from the local file length.
        /// </summary>
        public int EnviarFicheroRutasCompletas(string ip, string localName, string remoteName) {
            return this.FileSend(ip, localName, remoteName);
        }

        /// <summary>
        /// recuperar el fichero config.ini o config.new de la impresora desde cualquier ruta de un disco local a un servidor
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="localName"></param>
        /// <param name="remoteName"></param>
        /// <returns></returns>
        public int RecuperarFicheroRutasCompletas(string ip, string localName, string remoteName) {
            // Public entry point to FileRecv. It returns 0 on success, -1 when the session cannot
            // be opened or an exception occurs, -2 when the remote file cannot be opened, and -4
            // when a local write fails.
            return this.FileRecv(ip, localName, remoteName);
        }

        // receives a file from the net directly in local, provides in the same thread error control and file management
        /// <summary>
        /// mejoras en recibir el fichero desde el proyecto que envia el config.new
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="localName"></param>
        /// <param name="remoteName"></param>
        /// <returns></returns>
        private int FileRecv(string ipAddress, string localName, string remoteName) {
            // Copies a remote file to localName while holding the lock. The steps are: open the
            // session, create the local file, open the remote file for reading, then read and
            // write 2048-byte chunks until the printer reports an error or returns zero bytes. The
            // finally block closes the remote file and the session on every path inside the try,
            // including the early returns.
            lock (this.lockObj) {
                int res = this.AbrirMaquina(ipAddress);
                if (res == 0) {

                    try {
                        // FileMode.Create truncates an existing file, and it runs before the
                        // remote open. So a -2 result still leaves an empty local file at
                        // localName, and readers such as RecuperarTablaDeSimbolos then see no
                        // lines.
                        using (FileStream LocalFile = new FileStream(localName, FileMode.Create, FileAccess.Write)) {
                            int totalread = 0;

                            StringBuilder rName = new StringBuilder(remoteName);
                            // Opens the file in read mode. A nonzero result returns -2, and the
                            // finally block still closes the remote file and the session.
                            res = API_Funciones_TIJ.LinkMasterHR_FS_Open(rName, (uint)FileOpnType.TJX_FS_OM_READ); //OM -> Open Mode
                            if (res != 0) {
                                return -2;
                            }

                            int read; // leido del nuestro
                            int leido; // leido de la maquina entera
                            uint readMax;

                            byte[] filebytes = new byte[2048];
                            // Native reads fill this unmanaged 2048-byte block, and Marshal.Copy
                            // moves each chunk into the managed array before it is written to
                            // disk. The block is freed once the loop ends.
                            IntPtr prfile = Marshal.AllocCoTaskMem(2048);

                            leido = 0;
                            do {
                                // Asks for up to 2048 bytes. readMax receives the number actually
                                // delivered. A nonzero return code ends the loop, and the bytes
                                // received so far stay in the local file.
                                res = API_Funciones_TIJ.LinkMasterHR_FS_Read(2048, prfile, out readMax);
                                if (res != 0) {
                                    break;
                                }

                                // A zero-byte read marks the end of the remote file and is the
                                // normal way out of the loop.
                                if (readMax == 0) {
                                    break;
                                }

                                // Only readMax bytes are copied and written, so a short final
                                // chunk does not carry stale bytes from the previous iteration.
                                Marshal.Copy(prfile, filebytes, 0, (int)readMax);
                                totalread += (int)readMax;
                                try {
                                    LocalFile.Write(filebytes, 0, (int)readMax);
                                    read = (int)readMax;
                                }
                                catch (IOException e) {
                                    // A local write failure is logged and recorded as read = 0.
                                    // The break below then leaves leido short of totalread, which
                                    // leads to the -4 result.
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                    read = 0;
                                }

                                if (read != (int)readMax) {
                                    break;
                                }

                                leido += read;
                            } while (true);

                            Marshal.FreeCoTaskMem(prfile);
                            // leido and totalread can differ only when a local write threw an
                            // IOException. Any other exception goes to the outer catch and returns
                            // -1.
                            if (leido != totalread) {
                                return -4;
                            }

                            LocalFile.Close();
                        }
                    }
                    catch {
                        // Any exception other than the IOException caught inside the loop ends up
                        // here, for example a local path that cannot be created. The finally block
                        // still runs.
                        return -1;
                    }
                    finally {
                        API_Funciones_TIJ.LinkMasterHR_FS_Close();
                        this.CerrarMaquina();
                    }

                    return 0;
                }

                this.CerrarMaquina();
                // Reached only when the session did not open. The close is still issued, and the
                // local file has not been created.
                return -1;
            }
        }

        // sends a file to the printer across the net, provides in the same thread error control and file management
        /// <summary>
        /// mejoras en enviar bytes desde el proyecto
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="localName"></param>
        /// <param name="remoteName"></param>
        /// <returns></returns>
        private int FileSend(String ipAddress, String localName, String remoteName) {
            // Sends localName to remoteName while holding the lock. The steps are: open the
            // session, close any remote file left open, open the remote file for writing, then
            // send 1024-byte chunks until the local file is exhausted or a write fails. Unlike
            // FileRecv there is no finally block, so each return path calls CerrarMaquina itself.
            lock (this.lockObj) {
                int res = this.AbrirMaquina(ipAddress);
                if (res == 0) {
                    FileStream LocalFile;
                    try {
                    using (LocalFile = new FileStream(localName, FileMode.Open, FileAccess.Read)) {
                        try {
                            int flen = (int)LocalFile.Length; // file length

                            int read, totalwrite;
                            uint written;

                            // Closes any remote file handle left open by an earlier operation
                            // before opening a new one. Its result is overwritten by the open that
                            // follows.
                            res = API_Funciones_TIJ.LinkMasterHR_FS_Close();

                            StringBuilder rName = new StringBuilder(remoteName);
                            res = API_Funciones_TIJ.LinkMasterHR_FS_Open(rName, (uint)FileOpnType.TJX_FS_OM_WRITE);
                            if (res != 0) {
                                this.CerrarMaquina();
                                return -2;
                            }

                            byte[] filebytes = new byte[1024];
                            // An unmanaged 1024-byte buffer is used for the chunks handed to the
                            // native write. Each chunk is first copied from the managed array.
                            IntPtr prfile = Marshal.AllocCoTaskMem(1024);

                            totalwrite = 0;
                            do {
                                // Read returning 0 means the whole local file has been consumed,
                                // which is the normal end of the loop.
                                read = LocalFile.Read(filebytes, 0, 1024);
                                if (read <= 0) {
                                    break;
                                }

                                Marshal.Copy(filebytes, 0, prfile, read);

                                // Sends read bytes. written reports how many the printer accepted.
                                // A nonzero code or a short write stops the loop, and the length
                                // check below then reports -4.
                                res = API_Funciones_TIJ.LinkMasterHR_FS_Write((uint)read, prfile, out written);
                                if (res != 0) {
                                    break;
                                }

                                if (read != written) {
                                    break;
                                }

                                totalwrite += read;
                            }
                            while (true);

                            Marshal.FreeCoTaskMem(prfile);
                            // The remote file must be closed successfully for the transfer to
                            // count. A failed close returns -3 even if every byte was written.
                            res = API_Funciones_TIJ.LinkMasterHR_FS_Close();

                            if (res != 0) {
                                this.CerrarMaquina();
                                return -3;
                            }

                            // Example: a 5000-byte file is sent as four 1024-byte chunks plus 904
                            // bytes. totalwrite reaches 5000 only if every chunk was fully
                            // accepted, and any shortfall gives -4.
                            if (totalwrite != flen) {
                                this.CerrarMaquina();
                                return -4;
                            }

                            this.CerrarMaquina();

                            LocalFile.Close();
                        }
                        catch { this.CerrarMaquina(); return -1; }
                    }
                    }
                    catch { this.CerrarMaquina(); return -1; }

                    // Reached after the inner block has closed the session and the local file.
                    return 0;
                }

                this.CerrarMaquina();
                return -1;
            }
        }

        /// <summary>
        /// Metodo para generar los codigos de barra de la etiqueta en HTML
        /// Recibe como argumento el tipo (symbolCode),el texto (barcode), alto del barcode ( height)
        ///por defecto  el ancho  se calcula con el argumento alto ( height) en el rsto de argumentos los cargo por defecto
        /// </summary>
        /// <param name="symbologia"></param>
        /// <param name="textoBarcode"></param>
        /// <param name="y2"></param>
        /// <returns></returns>
        public Bitmap SymbologiaBarcode(string symbologia, StringBuilder textoBarcode, double y2, int pValorRotateTIJ,
          int pValorModeTIJ, int pValorBoxTIJ, float scaleTIJ, int pValorHrtTIJ) {
            // Renders textoBarcode as a barcode bitmap through the native barcode functions, under
            // the same lock as the printer calls. Each symbology case encodes the text, copies the
            // native label into a Bitmap, and then deletes the native label. A failure inside a
            // case returns the error-resource bitmap. A symbology string that matches no case also
            // leaves the error bitmap as the result.
            lock (this.lockObj) {
                IntPtr image;

                // The default result when the symbology is not handled, including case "51" and
                // any unknown key.
                Bitmap imagen = Resources.ErrorCreacionCodigoDeBarras;

                try {

                    // The keys are compared as exact strings, so "EAN - 8" needs its spaces, while
                    // the other symbologies are selected by numeric strings such as "20" or "58".
                    switch (symbologia) {
                        case "EAN - 8":
                            try {
                                // Convert.ToInt32 on the double height rounds to the nearest
                                // integer and sends ties to the even one, so a y2 of 40.5 becomes
                                // a height of 40.
                                image = API_Funciones_Barcode_TIJ.zintlabel_ean(textoBarcode, //string value
                                    0,//starting X coordinate
                                    0,// starting Y coordinate
                                    300, //X-dimension in pixels (integer)
                                    Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                    pValorRotateTIJ,
                                    pValorModeTIJ,
                                    pValorBoxTIJ,
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                // The bitmap must be taken before zintlabel_delete releases the
                                // native label that image points to; reversing these two calls
                                // would read freed native memory.
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);

                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        // Uses the same EAN call and parameters as "EAN - 8"; the text alone
                        // decides the variant.
                        case "EAN - 13":
                            try {
                                image = API_Funciones_Barcode_TIJ.zintlabel_ean(textoBarcode, //string value
                                0,//starting X coordinate
                                0,// starting Y coordinate
                                    300, //X-dimension in pixels (integer)
                                Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                    pValorRotateTIJ,
                                    pValorModeTIJ,
                                    pValorBoxTIJ,
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);

                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "71"://DATAMATRIX
                            try {
                                image = API_Funciones_Barcode_TIJ.zintlabel_datamatrix(textoBarcode, //string value
                                    0,//starting X coordinate
                                    0,// starting Y coordinate
                                    300, //X-dimension in pixels (integer)
                                    Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                    pValorRotateTIJ,
                                    pValorModeTIJ,
                                    pValorBoxTIJ,
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);

                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "20"://code 128
                            try {
                                image = API_Funciones_Barcode_TIJ.zintlabel_code128(textoBarcode, //string value
                                0,//starting X coordinate
                                0,// starting Y coordinate
                                300, //X-dimension in pixels (integer)
                                Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                pValorRotateTIJ,
                                pValorModeTIJ,
                                pValorBoxTIJ,
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                // The Code 128 case is the one branch that passes 100 rather than
                                // 0 as the last argument of zintlabel_bitmap_get; the other
                                // parameters match the other cases.
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 100);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);

                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "8"://code 39
                            try {
                                image = API_Funciones_Barcode_TIJ.zintlabel_code39(textoBarcode, //string value
                                    0,//starting X coordinate
                                    0,// starting Y coordinate
                                    300, //X-dimension in pixels (integer)
                                    Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                    pValorRotateTIJ,
                                    pValorModeTIJ,
                                    pValorBoxTIJ,
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);

                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "3"://code 25
                            try {
                                // The two code25 cases differ only in the encoding argument, 3
                                // here and 7 in case "7", and both pass 0 for decomposition.
                                image = API_Funciones_Barcode_TIJ.zintlabel_code25(textoBarcode, //string value
                                    0,//starting X coordinate
                                    0,// starting Y coordinate
                                    300, //X-dimension in pixels (integer)
                                    Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                    pValorRotateTIJ,
                                    pValorModeTIJ,
                                    pValorBoxTIJ,
                                    3, // code25 encode (0 =code25 iata/industrial), 3 = code 25 interlained
                                    0, //decomposition
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);
                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "7":
                            try {
                                image = API_Funciones_Barcode_TIJ.zintlabel_code25(textoBarcode, //string value
                                    0,//starting X coordinate
                                    0,// starting Y coordinate
                                    300, //X-dimension in pixels (integer)
                                    Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                    pValorRotateTIJ,
                                    pValorModeTIJ,
                                    pValorBoxTIJ,
                                    7, // code25 encode (0 =code25 iata/industrial), 3 = code 25 interlained
                                    0, //decomposition
                                    scaleTIJ,
                                 pValorHrtTIJ);

                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);
                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "89":
                            try {
                                // ITF-14 passes 600 both to the encoder and to the bitmap
                                // extraction, where the other one-dimensional cases pass 300.
                                image = API_Funciones_Barcode_TIJ.zintlabel_itf14(textoBarcode, //string value
                                    0,//starting X coordinate
                                    0,// starting Y coordinate
                                    600, //X-dimension in pixels (integer)
                                    Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                    pValorRotateTIJ,
                                    pValorModeTIJ,
                                    pValorBoxTIJ,
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 600, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);

                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "51"://pzn 8 
                            // No encoder is called, so this key returns the error-resource bitmap.
                            break;
                        case "58"://qr code - Aprox 15px (0.4cm) per module
                            try {
                                // The QR height is scaled before rounding. For example, y2 = 30
                                // becomes 99.99 and is passed as 100. The scaled y2 is a local
                                // copy and does not reach the caller.
                                y2 = (y2) * 3.333;
                                image = API_Funciones_Barcode_TIJ.zintlabel_qr(textoBarcode, //string value
                                    0,//starting X coordinate
                                    0,// starting Y coordinate
                                    300, //X-dimension
                                    Convert.ToInt32(y2), //height dimension
                                    pValorRotateTIJ,
                                    pValorModeTIJ,
                                    pValorBoxTIJ,
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);

                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "135"://UPC-A

                            try {
                                // Both UPC cases go through zintlabel_upc and differ only in the
                                // mode argument, 34 here and 37 for case "136".
                                image = API_Funciones_Barcode_TIJ.zintlabel_upc(textoBarcode,
                                   0,//starting X coordinate
                                   0,// starting Y coordinate
                                   300, //X-dimension in pixels (integer)
                                   Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                   pValorRotateTIJ,
                                   pValorModeTIJ,
                                   pValorBoxTIJ,
                                   34, //mode Zint
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);

                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "136":  // UPC - E
                            try {
                                image = API_Funciones_Barcode_TIJ.zintlabel_upc(textoBarcode,
                                   0,//starting X coordinate
                                   0,// starting Y coordinate
                                   300, //X-dimension in pixels (integer)
                                   Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                   pValorRotateTIJ,
                                   pValorModeTIJ,
                                   pValorBoxTIJ,
                                   37, //mode Zint
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);

                                break;
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                        case "80"://GS1 Databar Omindirectional
                            try {
                                // The encoder here is given 600, while zintlabel_bitmap_get below
                                // is given 300. In this case the break follows the try/catch
                                // instead of sitting inside it.
                                image = API_Funciones_Barcode_TIJ.zintlabel_databar_stacked_omni(textoBarcode,
                                    0,//starting X coordinate
                                    0,// starting Y coordinate
                                    600, //X-dimension in pixels (integer)
                                    Convert.ToInt32(y2), //height dimension in pixels ( integer)
                                    pValorRotateTIJ,
                                    pValorModeTIJ,
                                    pValorBoxTIJ,
                                    scaleTIJ,
                                 pValorHrtTIJ);
                                imagen = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(image, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(image);
                            }
                            catch {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                    }
                    // Returns either the rendered bitmap or the unchanged error bitmap. The outer
                    // catch returns the same variable when something fails outside the per-case
                    // try blocks.
                    return imagen;
                }
                catch {
                    return imagen;
                }
            }
        }

        #region UBF


        /// <summary>
        /// Busco los ficheros ubf en una ruta determinada
        /// </summary>
        /// <param name=""></param>
        /// <param name=""></param>
        /// <returns></returns>
        public ArrayList devolverFicheroUBF(string ippAddres, StringBuilder ruta) {
            // Lists the directory ruta on the printer and returns a list holding at most one
            // entry: the first name that ends with ".ubf". The check is case-sensitive. The method
            // ends with a one-second pause, so EnviarFormatIndexOpcionalYRecuperarDirectorios,
            // which calls it once per job, takes at least one second per job.
            lock (this.lockObj) {
                ArrayList fichero = new ArrayList();
                int resultado = 0;
                //<- Abrimos Maquina
                resultado = this.AbrirMaquina(ippAddres);
                // The session is accepted for any result above -1, which is looser than the == 0
                // check used by most other methods.
                if (resultado > -1) {
                    //<- Directorio Introducido
                    resultado = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                    //<- Nombre devuelto del Directorio
                    StringBuilder sb1 = new StringBuilder(64);
                    resultado = 1;
                    // resultado is forced to 1 so the loop starts. Each Readdir call writes one
                    // entry name into sb1, and the loop ends when Readdir returns 0 or -1.
                    while ((resultado != 0) && (resultado != -1)) {
                        resultado = API_Funciones_TIJ.LinkMasterHR_FS_Readdir(sb1);
                        // A positive return means sb1 holds a valid entry. The break stops at the
                        // first .ubf match, so later .ubf files in the same job are never
                        // reported.
                        if ((resultado > 0) && (sb1.ToString().EndsWith(".ubf"))) {
                            string textofichero = sb1.ToString();
                            fichero.Add(textofichero);
                            break;
                        }
                    }

                }

                this.CerrarMaquina();
                // The pause runs after every call, including when nothing was found or the session
                // failed to open.
                Thread.Sleep(1000);

                return fichero;
            }
        }
        #endregion

        #region Format.ini


        /// <summary>
        /// DEvolver el format.ini situado dentro de un job
        /// </summary>
        /// <param name="ippAddres"></param>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public ArrayList devolverFormatIni(string ippAddres, StringBuilder ruta) {
            // Same listing as devolverFicheroUBF, except that it stops at the first name ending in
            // ".ini". The result therefore holds zero or one entry, and the call also ends with a
            // one-second pause.
            lock (this.lockObj) {
                ArrayList fichero = new ArrayList();
                int resultado = 0;
                //<- Abrimos Maquina
                resultado = this.AbrirMaquina(ippAddres);
                if (resultado > -1) {
                    //<- Directorio Introducido
                    resultado = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                    //<- Nombre devuelto del Directorio
                    StringBuilder sb1 = new StringBuilder(64);
                    resultado = 1;
                    while ((resultado != 0) && (resultado != -1)) {
                        resultado = API_Funciones_TIJ.LinkMasterHR_FS_Readdir(sb1);
                        if ((resultado > 0) && (sb1.ToString().EndsWith(".ini"))) {
                            string textofichero = sb1.ToString();
                            fichero.Add(textofichero);
                            break;
                        }
                    }
                }

                this.CerrarMaquina();
                Thread.Sleep(1000);

                return fichero;
            }
        }
        #endregion

        #region Directorios


        /// <summary>
        /// Devuelvo los directorios de un path introducido
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public ArrayList devolverDirectoriosTJX(string ipAddress, StringBuilder ruta) {
            // Returns every entry name that Readdir reports under ruta, files and directories
            // alike, including "." and "..". Callers such as borrarJobTJX and
            // EnviarFormatIndexOpcionalYRecuperarDirectorios filter those two out. Unlike the two
            // listing methods above it has no pause.
            lock (this.lockObj) {
                ArrayList directorios = new ArrayList();
                int resultado = 0;
                //<- Abrimos Maquina
                resultado = this.AbrirMaquina(ipAddress);
                if (resultado > -1) {

                    //<- Directorio Introducido
                    resultado = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);

                    //<- Nombre devuelto del Directorio
                    StringBuilder sb1 = new StringBuilder(64);
                    resultado = 1;
                    // Besides Opendir, the same path is also opened as a file in read mode. The
                    // result of that call is not checked.
                    API_Funciones_TIJ.LinkMasterHR_FS_Open(ruta, (uint)FileOpnType.TJX_FS_OM_READ);
                    while ((resultado != 0) && (resultado != -1)) {
                        resultado = API_Funciones_TIJ.LinkMasterHR_FS_Readdir(sb1);

                        // sb1 is reused for every entry and was created with a capacity of 64,
                        // which is the buffer size the native call receives.
                        if (resultado > 0) {
                            string dirNameStr = sb1.ToString();
                            directorios.Add(dirNameStr);
                        }
                    }
                }

                this.CerrarMaquina();

                return directorios;
            }
        }

        #endregion

        #region Enviar_Ficheros_Config.ini

        /// <summary>
        /// Builds config.ini from the five dictionaries and sends it to the printer as
        /// "0:\config.new". It returns 0 on success and -1 when building fails, the transfer fails
        /// or an exception occurs. The transfer result of FileSend is collapsed to -1, so its
        /// specific codes are not passed on.
        /// </summary>
        public int enviarConfigIni(string ip, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime,
            Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell) {
            lock (this.lockObj) {
                try {
                    //crear un fichero a partir del config.ini
                    StringBuilder IPString = new StringBuilder(ip);
                    // Every dot of the address becomes an underscore, so the per-address file is
                    // named "tjx" followed by that text and ".ini".
                    String ipsinpuntos = IPString.ToString().Replace(".", "_");

                    //Borro el fichero si existe
                    if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\tjx" + ipsinpuntos + ".ini")) {
                        File.Delete("C:\\BRIRITOR\\CONFIGURATION\\tjx" + ipsinpuntos + ".ini");
                    }

                    //Creo el fichero nuevo
                    string nombreFicheroAEnviar = "C:\\BRIRITOR\\CONFIGURATION\\tjx" + ipsinpuntos + ".ini";
                    if (!File.Exists("C:\\BRIRITOR\\CONFIGURATION\\tjx" + ipsinpuntos + ".ini")) {
                        FileStream fs = File.Create("C:\\BRIRITOR\\CONFIGURATION\\tjx" + ipsinpuntos + ".ini");
                        fs.Close();
                    }

                    bool creado;

                    //Recupero todos los parámetros del config.ini
                    creado = this.CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(nombreFicheroAEnviar, dicLamp, dicBaseTime, dicPrint,
                        dicFiring, dicCell);

                    //Enviamos el fichero a la impresora
                    if (creado) {
                        // The file sent is config.ini, the one the builder just wrote, not the
                        // per-address file.
                        int enviado = this.FileSend(ip, "C:\\BRIRITOR\\CONFIGURATION\\config.ini", "0:\\config.new");
                        if (enviado != 0) {
                            return -1;
                        }
                    }
                    else {
                        return -1;
                    }
                }
                catch {
                    return -1;
                }


                return 0;
            }
        }


        /// <summary>
        /// Guardo en un pen la configuración
        /// </summary>
        /// <param name="pen"></param>
        /// <param name="dicLamp"></param>
        /// <param name="dicBaseTime"></param>
        /// <param name="dicPrint"></param>
        /// <param name="dicFiring"></param>
        /// <param name="dicCell"></param>
        /// <returns></returns>
        public int GuardarConfigNewEnUnPen(string pen, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime,
            Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell) {
            // Builds config.ini from the dictionaries and copies it to the folder pen as
            // "config.new", replacing any existing copy. It returns 0 on success and -1 on any
            // failure, and copy failures are logged. ConfigExport.ini plays the same empty
            // existence-check role as the per-address file in enviarConfigIni.
            lock (this.lockObj) {
                try {
                    //crear un fichero a partir del config.ini

                    //Borro el fichero si existe
                    if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\ConfigExport.ini")) {
                        File.Delete("C:\\BRIRITOR\\CONFIGURATION\\ConfigExport.ini");
                    }

                    //Creo el fichero nuevo
                    string nombreFicheroAEnviar = "C:\\BRIRITOR\\CONFIGURATION\\ConfigExport.ini";
                    if (!File.Exists("C:\\BRIRITOR\\CONFIGURATION\\ConfigExport.ini")) {
                        FileStream fs = File.Create("C:\\BRIRITOR\\CONFIGURATION\\ConfigExport.ini");
                        fs.Close();
                    }

                    bool creado;

                    //Recupero todos los parámetros del config.ini
                    creado = this.CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(nombreFicheroAEnviar, dicLamp, dicBaseTime, dicPrint,
                        dicFiring, dicCell);

                    //Copio el fichero al pen
                    if (creado) {
                        try {
                            // File.Copy without overwrite fails when the target exists, so an
                            // earlier config.new on the pen is deleted first.
                            if (File.Exists(System.IO.Path.Combine(pen, "config.new"))) {
                                File.Delete(System.IO.Path.Combine(pen, "config.new"));
                            }

                            File.Copy("C:\\BRIRITOR\\CONFIGURATION\\config.ini", System.IO.Path.Combine(pen, "config.new"));

                            return 0;
                        }
                        catch (Exception ex) {
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            return -1;
                        }

                    }
                    else {
                        return -1;
                    }
                }
                catch {
                    return -1;
                }

            }
        }

        /// <summary>
        /// Cargar fichero ini 
        /// </summary>
        /// <param name="?"></param>
        /// <returns></returns>
        private bool CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(string rutaFicheroConfiguracion, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime,
            Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell) {

            // Writes config.ini with the sections lamp, print, cell, basetime and firing, taken
            // from the dictionaries. It returns false when rutaFicheroConfiguracion does not
            // exist, and also on any exception, such as a missing dictionary key
            // (KeyNotFoundException). A failure partway through leaves a partially written
            // config.ini.
            lock (this.lockObj) {
                try {
                    string config = string.Empty;

                    // The writer below opens config.ini in append mode, so the old file is deleted
                    // first; otherwise each call would add a second set of sections.
                    if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\config.ini")) {
                        File.Delete("C:\\BRIRITOR\\CONFIGURATION\\config.ini");
                    }


                    //si creo el fichero a enviar o no
                    if (File.Exists(rutaFicheroConfiguracion)) {
                        // Path.Combine with forward slashes yields the same config.ini that the
                        // backslash paths elsewhere delete, copy and send.
                        string rutaConfinCrear = Path.Combine("C:/BRIRITOR/CONFIGURATION", "config.ini");


                        using (StreamWriter sw = new StreamWriter(rutaConfinCrear, true)) {

                            #region "Cabeza 1"

                            // The lamp values are written as given. Note that the "pwmpower" key
                            // in the file is read from the "pwm" key of dicLamp.
                            sw.WriteLine("[lamp]");
                            sw.WriteLine("distance=" + dicLamp["distance"].ToString());
                            sw.WriteLine("offset=" + dicLamp["offset"].ToString());
                            sw.WriteLine("enabled=" + dicLamp["enabled"].ToString());
                            sw.WriteLine("pwmpower=" + dicLamp["pwm"].ToString());

                            sw.WriteLine("[print]");
                            sw.WriteLine("horizres=" + dicPrint["horizres"].ToString());
                            sw.WriteLine("nozzle_col=" + dicPrint["nozzle_col"].ToString());
                            // rev_print is normalized: exactly "0" writes 0, and any other value,
                            // including "false" or "2", writes 1.
                            if (dicPrint["rev_print"].ToString().Equals("0")) {
                                sw.WriteLine("rev_print=0");
                            }
                            else {
                                sw.WriteLine("rev_print=1");
                            }
                            sw.WriteLine("hs=" + dicPrint["hs"].ToString());

                            sw.WriteLine("[cell]");
                            sw.WriteLine("mode=" + dicCell["mode"].ToString());
                            // Cell mode 1 adds a period line and mode 2 a distance line. Any other
                            // mode writes only the mode line, and the dictionary is not read for
                            // the other keys.
                            if (dicCell["mode"].ToString().Equals("1")) {
                                sw.WriteLine("period=" + dicCell["period"].ToString());
                            }
                            else if (dicCell["mode"].ToString().Equals("2")) {
                                sw.WriteLine("distance=" + dicCell["distance"].ToString());
                            }

                            sw.WriteLine("[basetime]");
                            sw.WriteLine("mode=" + dicBaseTime["mode"].ToString());
                            // speed is parsed with the current culture and written with the
                            // invariant culture. For example, "1,5" under a comma-separator
                            // culture becomes "speed=1.5", so the file always uses a dot for this
                            // value.
                            sw.WriteLine("speed=" + System.Convert.ToDouble(dicBaseTime["speed"]).ToString(CultureInfo.InvariantCulture));
                            sw.WriteLine("enc_pulses=" + dicBaseTime["enc_pulses"].ToString());
                            sw.WriteLine("enc_length=" + dicBaseTime["enc_length"].ToString());

                            sw.WriteLine("[firing]");
                            try {
                                // All six values are parsed before any firing line is written. If
                                // one fails, for example a missing key, non-numeric text or
                                // "frequency" absent, no parsed line is emitted and the catch
                                // writes the full default set instead. The section therefore never
                                // mixes parsed and default lines.
                                int pulsewidth = Convert.ToInt32(dicFiring["pulsewidth"].ToString());
                                int pulsewarming = Convert.ToInt32(dicFiring["pulsewarming"].ToString());
                                int voltage = Convert.ToInt32(dicFiring["voltage"].ToString());
                                int warming = Convert.ToInt32(dicFiring["warming"].ToString());
                                int frecuency = Convert.ToInt32(dicFiring["frequency"].ToString());
                                int spitting = Convert.ToInt32(dicFiring["spitting"].ToString());

                                sw.WriteLine("pulsewidth=" + pulsewidth.ToString());
                                sw.WriteLine("pulsewarming=" + pulsewarming.ToString());
                                sw.WriteLine("voltage=" + voltage.ToString());
                                sw.WriteLine("warming=" + warming.ToString());
                                sw.WriteLine("frecuency=" + frecuency.ToString());
                                sw.WriteLine("spitting=" + spitting.ToString());
                            }
                            catch {
                                // Fallback firing values used when any of the six dictionary
                                // values cannot be read as an integer.
                                sw.WriteLine("pulsewidth=1900");
                                sw.WriteLine("pulsewarming=500");
                                sw.WriteLine("voltage=10000");
                                sw.WriteLine("warming=5000");
                                sw.WriteLine("frecuency=12000");
                                sw.WriteLine("spitting=0");
                            }
                            #endregion "Cabeza 1"
                        }


                        return true;
                    }
                    else {
                        return false;
                    }
                }
                catch {
                    return false;
                }

            }

        }

        #endregion

        #region GetVersion

        /// <summary>
        /// Reads the software, hardware and firmware version bytes and formats each as "high.low"
        /// from its two four-bit halves. The out values stay "0" when the session fails (returns
        /// -1) or the native read fails (its code is returned). lock_Obj false runs the same steps
        /// without taking lockObj. The early -1 return does not call CerrarMaquina.
        /// </summary>
        public int getVersionDeLaMaquina(string ip, out string sw, out string hw, out string fw, bool lock_Obj = true) {
            if (lock_Obj) {
                lock (this.lockObj) {

                    sw = "0";
                    hw = "0";
                    fw = "0";
                    int resultado;

                    int status = this.AbrirMaquina(ip);

                    if (status != 0) {
                        return -1;
                    }

                    byte sw_version;
                    byte hw_version;
                    byte fw_version;

                    // Each version is delivered as a single byte whose upper and lower four bits
                    // are separated below.
                    resultado = API_Funciones_TIJ.LinkMasterHR_Soft_Version(out sw_version, out hw_version, out fw_version);
                    if (resultado == 0) {
                        // Example: a byte of 33 becomes "00100001", which splits into "0010" and
                        // "0001", converted to 2 and 1, so sw becomes "2.1". DecimalABinario pads
                        // every byte to eight digits, so the split applies to any value.
                        string binario = this.DecimalABinario(sw_version);
                        string uno = sw_version.ToString();
                        string dos = "0";

                        if (binario.Length == 8) {
                            uno = binario.Substring(0, 4);
                            dos = binario.Substring(4, 4);
                            uno = this.BinarioADecimal(uno);
                            dos = this.BinarioADecimal(dos);
                        }
                        sw = uno + "." + dos;

                        binario = this.DecimalABinario(hw_version);
                        uno = hw_version.ToString();
                        dos = "0";

                        if (binario.Length == 8) {
                            uno = binario.Substring(0, 4);
                            dos = binario.Substring(4, 4);
                            uno = this.BinarioADecimal(uno);
                            dos = this.BinarioADecimal(dos);
                        }
                        hw = uno + "." + dos;

                        binario = this.DecimalABinario(fw_version);
                        uno = fw_version.ToString();
                        dos = "0";

                        if (binario.Length == 8) {
                            uno = binario.Substring(0, 4);
                            dos = binario.Substring(4, 4);
                            uno = this.BinarioADecimal(uno);
                            dos = this.BinarioADecimal(dos);
                        }
                        fw = uno + "." + dos;
                    }
                    this.CerrarMaquina();
                    return resultado;
                }
            }
            else {
                // Same steps as the locked branch, for callers that must not take lockObj
                // themselves; they are responsible for serializing access to the link.
                sw = "0";
                hw = "0";
                fw = "0";
                int resultado;

                int status = this.AbrirMaquina(ip);

                if (status != 0) {
                    return -1;
                }

                byte sw_version;
                byte hw_version;
                byte fw_version;

                resultado = API_Funciones_TIJ.LinkMasterHR_Soft_Version(out sw_version, out hw_version, out fw_version);
                if (resultado == 0) {
                    string binario = this.DecimalABinario(sw_version);
                    string uno = sw_version.ToString();
                    string dos = "0";

                    if (binario.Length == 8) {
                        uno = binario.Substring(0, 4);
                        dos = binario.Substring(4, 4);
                        uno = this.BinarioADecimal(uno);
                        dos = this.BinarioADecimal(dos);
                    }
                    sw = uno + "." + dos;

                    binario = this.DecimalABinario(hw_version);
                    uno = hw_version.ToString();
                    dos = "0";

                    if (binario.Length == 8) {
                        uno = binario.Substring(0, 4);
                        dos = binario.Substring(4, 4);
                        uno = this.BinarioADecimal(uno);
                        dos = this.BinarioADecimal(dos);
                    }
                    hw = uno + "." + dos;

                    binario = this.DecimalABinario(fw_version);
                    uno = fw_version.ToString();
                    dos = "0";

                    if (binario.Length == 8) {
                        uno = binario.Substring(0, 4);
                        dos = binario.Substring(4, 4);
                        uno = this.BinarioADecimal(uno);
                        dos = this.BinarioADecimal(dos);
                    }
                    fw = uno + "." + dos;
                }
                this.CerrarMaquina();
                return resultado;
            }
        }



        /// <summary>
        /// Builds the base-2 digits of n by repeated halving, prepending each remainder, then
        /// left-pads with zeros to at least eight characters. Example: 5 gives "101" and then
        /// "00000101". 0 and negative values skip the loop and give "00000000". Values above 255
        /// return more than eight digits unchanged.
        /// </summary>
        public string DecimalABinario(int n) {
            //as long as the number is greater than zero.
            string binario = "";
            while (n > 0) {
                //if we are not at the end do this
                if ((n % 2 == 1)) {
                    binario = "1" + binario;
                    //any other time we do this
                }
                else {
                    binario = "0" + binario;
                }
                //take half of the previous number after checking if is odd and divide  
                n = n / 2;
            }

            //Mientras no haya rellenado todo con 0, Añadelo el número que sea necesario al principio
            for (int i = 0; i < 8; i++) {
                // Each pass adds at most one leading zero, and eight passes are enough because the
                // loop above returns at least an empty string.
                if (binario.Length < 8) {
                    binario = "0" + binario;
                }
            }

            return binario;
        }
        /// <summary>
        /// Converts a string of binary digits to its decimal value, returned as text. The input is
        /// reversed so index i matches bit weight 2^i. Example: "1010" reversed is "0101", and the
        /// ones at positions 1 and 3 give 2 + 8 = 10, returned as "10". An empty string gives "0".
        /// </summary>
        public string BinarioADecimal(string num1) {

            double result = 0;
            double Temp = 1;
            String reverso = "";

            for (int i = num1.Length - 1; i >= 0; i--)
                reverso += num1[i] + "";

            for (int i = 0; i < reverso.Length; i++) {
                // Converting a char to Int32 yields its character code, so 49 is the code of '1'.
                // Every other character, including '0' and invalid ones, adds nothing.
                Temp = Convert.ToInt32(reverso[i]);

                if (Temp == 49) {
                    result += Math.Pow(2, i);
                }
            }
            return Convert.ToString(result);
        }

        #endregion

        #region FechasYHoras

        /// <summary>
        /// Reads the printer clock and returns it as a DateTime. If the session fails or the read
        /// fails, the local current time is returned, so callers cannot tell a printer time from a
        /// fallback.
        /// </summary>
        public DateTime cargarFechasYHoras(string ipAddress) {
            lock (this.lockObj) {
                int resultado = this.AbrirMaquina(ipAddress);

                DateTime devuelve = DateTime.Now;

                if (resultado == 0) {
                    int day;
                    int month;
                    int year;
                    int hour;
                    int minutes;
                    int seconds;

                    resultado = API_Funciones_TIJ.LinkMasterHR_DateTime_Read(out day, out month, out year, out hour, out minutes, out seconds);
                    if (resultado == 0) {
                        try {
                            // Components that do not form a valid date, such as month 0, make the
                            // DateTime constructor throw; the catch then falls back to the local
                            // time.
                            devuelve = new DateTime(year, month, day, hour, minutes, seconds);
                        }
                        catch {
                            devuelve = DateTime.Now;
                        }
                    }
                }

                this.CerrarMaquina();

                return devuelve;
            }
        }
        /// <summary>
        /// Sets the printer clock. Note that the native call takes day, month, year while this
        /// method takes year first. It returns the open result when the session fails, otherwise
        /// the write result, and -1 on exception. After a write it waits one second before closing.
        /// </summary>
        public int guardarFechaYHora(string ipAddress, int year, int month, int day, int hour, int minutes, int seconds) {
            lock (this.lockObj) {
                try {
                    //esperamos  para darle tiempo a Labelstar a leer el puerto. La comension tiene que ser lenta
                    int resultado = this.AbrirMaquina(ipAddress);
                    if (resultado == 0) {
                        resultado = API_Funciones_TIJ.LinkMasterHR_DateTime_Write(day, month, year, hour, minutes, seconds);
                        Thread.Sleep(1000);
                    }
                    this.CerrarMaquina();
                    // The session is closed here and again in the finally block.
                    return resultado;
                }
                catch {
                    return -1;
                }
                finally {
                    this.CerrarMaquina();
                }
            }
        }

        #endregion

        #region Cartridge

        /// <summary>
        /// devolver todos los parámetros del cartucho
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public Dictionary<string, string> getParametrosDelCartucho(string ipAddress) {
            // Reads the cartridge data of head 0 and returns it as decimal strings keyed by field
            // name. The native read is issued even when the open failed, but the dictionary is
            // filled only when the open result is 0 or more and the read returned 0; otherwise an
            // empty dictionary is returned.
            lock (this.lockObj) {
                int resultado = this.AbrirMaquina(ipAddress);
                byte id_head = 0;
                //recuperar tinta de la impresora
                byte product_batch;
                byte manf_code;
                UInt16 fill_year;
                byte fill_month;
                byte fill_day;
                UInt16 shelf_year;
                byte shelf_month;
                uint sn;
                byte ink_type;
                byte ink_color;
                UInt16 ink_level;
                UInt16 ink_volume;
                UInt16 drop_volume;
                UInt16 firing_voltage;
                UInt16 pulse_width;
                UInt16 firing_freq;
                UInt16 toe;
                UInt16 prewarming_pulse;
                UInt16 volume_factor;
                byte[] padding = new byte[12];
                // All values come back through out parameters, including the 16-bit fields for
                // years, levels and pulse timings.
                int lectura = API_Funciones_TIJ.LinkMasterHR_Ink_Read(id_head, out product_batch, out manf_code, out fill_year, out fill_month, out fill_day, out shelf_year, out shelf_month, out sn,
                                                                      out ink_type, out ink_color, out ink_level, out ink_volume, out drop_volume, out firing_voltage, out pulse_width, out firing_freq, out toe, out prewarming_pulse, out volume_factor);

                Dictionary<String, String> dic = new Dictionary<string, string>();

                if (resultado >= 0 && lectura == 0) {
                    dic.Add("head", Convert.ToInt32(id_head).ToString());
                    dic.Add("product_batch", Convert.ToInt32(product_batch).ToString());
                    dic.Add("manf_code", Convert.ToInt32(manf_code).ToString());
                    dic.Add("fill_year", Convert.ToInt32(fill_year).ToString());
                    dic.Add("fill_month", Convert.ToInt32(fill_month).ToString());
                    dic.Add("fill_day", Convert.ToInt32(fill_day).ToString());
                    dic.Add("shelf_year", Convert.ToInt32(shelf_year).ToString());
                    dic.Add("shelf_month", Convert.ToInt32(shelf_month).ToString());
                    dic.Add("sn", Convert.ToInt32(sn).ToString());
                    dic.Add("ink_type", Convert.ToInt32(ink_type).ToString());
                    dic.Add("ink_color", Convert.ToInt32(ink_color).ToString());
                    dic.Add("ink_level", Convert.ToInt32(ink_level).ToString());
                    dic.Add("ink_volume", Convert.ToInt32(ink_volume).ToString());
                    dic.Add("drop_volume", Convert.ToInt32(drop_volume).ToString());
                    dic.Add("firing_voltage", Convert.ToInt32(firing_voltage).ToString());
                    dic.Add("pulse_width", Convert.ToInt32(pulse_width).ToString());
                    dic.Add("firing_freq", Convert.ToInt32(firing_freq).ToString());
                    dic.Add("toe", Convert.ToInt32(toe).ToString());
                    dic.Add("prewarming_pulse", Convert.ToInt32(prewarming_pulse).ToString());
                    dic.Add("volume_factor", Convert.ToInt32(volume_factor).ToString());
                }
                this.CerrarMaquina();

                return dic;
            }
        }
        #endregion

        #region Funciones Fichero index.ini
        /// <summary>
        /// hacer una copia del index de la tjx
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public Dictionary<string, string> CopiaDelIndexDeLaTJX(string ip) {

            // Fetches FormatsIndexTJX.ini from the printer into the local configuration folder and
            // parses its "job=value" lines into a dictionary. The software version decides how
            // lines with more than one '=' are read. Any exception, such as a missing local file
            // or a duplicate job key, is logged and the entries parsed so far are returned.
            Dictionary<string, string> dicP = new Dictionary<string, string>();
            lock (this.lockObj) {
                try {

                    //Borro el fichero si existe
                    if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini")) {
                        File.Delete("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini");
                    }

                    // The transfer result is not checked. If the remote open fails, FileRecv still
                    // leaves an empty local file and the result is an empty dictionary. If the
                    // session fails, no file exists and the reader below throws into the logged
                    // catch.
                    int resultadoEnvioFicheroIndex = this.FileRecv(ip, "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", "0:\\FormatsIndexTJX.ini");

                    string sw, hw, fw;
                    // Calling this while holding lockObj is fine because the lock is re-entrant. A
                    // failed version read leaves sw as "0", which parses to 0 and selects the
                    // pre-2 parsing.
                    int resultadoVersion = this.getVersionDeLaMaquina(ip, out sw, out hw, out fw);
                    double resultadoDouble = Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture(sw));

                    using (StreamReader sr = new StreamReader("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini")) {

                        string line;
                        while ((line = sr.ReadLine()) != null) {

                            string[] linea = line.Split('=');
                            // Example: the line "job1=a=b" splits into three parts. With version
                            // 1.5 the first branch keeps "a". With version 2.1 the else-branch
                            // stores "a, b". For version 2 or later, lines of four or more parts
                            // are skipped.
                            if (linea.Length == 2 || (resultadoDouble < 2 && linea.Length > 2)) {
                                string job = linea[0];
                                string ruta = linea[1];
                                // Dictionary.Add throws on a repeated job key, which aborts
                                // parsing and returns the entries gathered up to that line.
                                dicP.Add(job, ruta);
                            }
                            else if (linea.Length == 3) {
                                string job = linea[0];
                                string ruta = linea[1];
                                string subjet = linea[2];
                                dicP.Add(job, ruta + ", " + subjet);
                            }
                        }
                        sr.Close();
                    }

                    return dicP;
                }
                catch (Exception ex) {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return dicP;
                }
            }
        }


        /// <summary>
        /// hacer una copia del index de la tjx
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public Dictionary<string, string> CopiaDelIndexDeLaTJX(string ip, string ficheroLocal) {

            // Same fetch as the one-parameter overload but into ficheroLocal. It ignores the
            // software version and keeps only lines with exactly one '=', so lines like "job=a=b"
            // are left out.
            Dictionary<string, string> dicP = new Dictionary<string, string>();
            lock (this.lockObj) {
                try {

                    //Borro el fichero si existe
                    if (File.Exists(ficheroLocal)) {
                        File.Delete(ficheroLocal);
                    }

                    int resultadoEnvioFicheroIndex = this.FileRecv(ip, ficheroLocal, "0:\\FormatsIndexTJX.ini");

                    using (StreamReader sr = new StreamReader(ficheroLocal)) {

                        string line;
                        while ((line = sr.ReadLine()) != null) {

                            string[] linea = line.Split('=');
                            if (linea.Length == 2) {
                                string job = linea[0];
                                string ruta = linea[1];
                                dicP.Add(job, ruta);
                            }
                        }
                        sr.Close();
                    }

                    return dicP;
                }
                catch (Exception ex) {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return dicP;
                }
            }
        }


        /// <summary>
        /// enviamos al tjx el fichero format.index que nos ha enviado el servidor y recuperamos todos los jobs existentes para actualizar el formatsIndex.tjx
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="CrearFormatsIndexTJX"></param>
        /// <returns></returns>
        public Dictionary<string, ArrayList> EnviarFormatIndexOpcionalYRecuperarDirectorios(string ip, bool CrearFormatsIndexTJX) {

            // Lists the job folders under "0:/root/jobs" and maps each job to the list returned by
            // devolverFicheroUBF (zero or one .ubf name). When CrearFormatsIndexTJX is true it
            // rewrites the local FormatsIndexTJX.ini from that map and sends it to the printer. It
            // returns null on any exception.
            lock (this.lockObj) {
                try {

                    StringBuilder ruta = new StringBuilder("0:/root/jobs");
                    ArrayList jobs = this.devolverDirectoriosTJX(ip, ruta);
                    Dictionary<string, ArrayList> diccionarioJobFichero = new Dictionary<string, ArrayList>();
                    if (jobs.Count > 0) {
                        for (int i = 0; i < jobs.Count; i++) {
                            bool yaEstaLaCarpetaJob = false;
                            // The "." and ".." entries returned by devolverDirectoriosTJX are
                            // skipped. Each remaining job costs a full open, list and close cycle
                            // plus one second of pause in devolverFicheroUBF.
                            if ((!jobs[i].Equals(".")) && (!jobs[i].Equals(".."))) {
                                if (!yaEstaLaCarpetaJob) {
                                    StringBuilder rutaDeLosjobs = new StringBuilder(ruta + "/" + jobs[i].ToString());
                                    ArrayList ficheroUbf = devolverFicheroUBF(ip, rutaDeLosjobs);
                                    // A job name reported twice would make Add throw and the
                                    // method return null.
                                    diccionarioJobFichero.Add(jobs[i].ToString(), ficheroUbf);
                                    yaEstaLaCarpetaJob = true;
                                }
                            }
                        }
                    }

                    if (CrearFormatsIndexTJX) {
                        //Borro el fichero si existe
                        if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini")) {
                            File.Delete("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini");
                        }

                        //Creo el fichero nuevo   
                        if (!File.Exists("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini")) {
                            FileStream fs = File.Create("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini");
                            fs.Close();

                            using (StreamWriter sw = new StreamWriter("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", true)) {
                                foreach (KeyValuePair<String, ArrayList> par in diccionarioJobFichero) {
                                    string formatUbfString = string.Empty;
                                    for (int i = 0; i < par.Value.Count; i++) {
                                        // Only the first element is tested, which is enough
                                        // because devolverFicheroUBF returns at most one. Jobs
                                        // with an empty list produce no line, so they are left out
                                        // of the rebuilt index.
                                        if (par.Value[0].ToString().ToLower().EndsWith("ubf")) {
                                            formatUbfString = par.Key + "=" + par.Value[0].ToString();
                                            break;
                                        }
                                    }
                                    if (formatUbfString != string.Empty) {
                                        sw.WriteLine(formatUbfString);
                                    }
                                }

                                sw.Close();
                            }
                        }

                        // The result of the transfer is not checked, so a failed upload still
                        // returns the map.
                        this.FileSend(ip, "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", "0:\\FormatsIndexTJX.ini");

                    }

                    return diccionarioJobFichero;
                }
                catch (Exception ex) {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return null;
                }
            }

        }

        #endregion

        #region Borrar Ficheros y directorios de la tjx

        /// <summary>
        /// borrar un fichero cualquiera dentro de un directorio de la TJX
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public int borrarFicheroDeUnJob(string ip, string Directorio, string Fichero) {
            // Deletes Fichero from the job folder Directorio under "0:\root\jobs". It opens the
            // session, opens and enters the folder, then issues Rmdir on the folder path plus "\"
            // plus Fichero. So files are removed through the same native call used for
            // directories. The result of Rmdir is returned, and the open results are not checked.
            lock (this.lockObj) {

                //Abrimos Maquina
                this.AbrirMaquina(ip);

                //Direccionamos al fichero a borrar
                StringBuilder rutaAborrarJob = new StringBuilder("0:\\root\\jobs\\" + Directorio);

                //Abrimos comunicación con fichero
                int f = API_Funciones_TIJ.LinkMasterHR_FS_Open(rutaAborrarJob, (uint)FileOpnType.TJX_FS_OM_READ);

                //Nos situamos en el directorio de la impresora
                API_Funciones_TIJ.LinkMasterHR_FS_Opendir(rutaAborrarJob);

                //Borramos fichero
                StringBuilder sb1 = new StringBuilder(rutaAborrarJob + "\\" + Fichero);
                // Example: Directorio "J1/sub" and Fichero "a.txt" give the path
                // "0:\root\jobs\J1/sub\a.txt", mixing both separators exactly as built here.
                int resultadoBorrarFicheroJob = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(sb1);

                this.CerrarMaquina();

                return resultadoBorrarFicheroJob;
            }

        }

        /// <summary>
        /// borra un directorio pasándole por parámetro el job
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public int borrarDirectorioDeUNjob(string ip, string Directorio) {
            // Removes the job folder Directorio and returns the Rmdir result, or -1 when nothing
            // was attempted. The remote file handle is closed at the end, and the session is
            // closed as well.
            lock (this.lockObj) {

                //Abrimos Maquina
                this.AbrirMaquina(ip);

                int resultadoBorrarDirectorio = -1;
                //Direccionamos al fichero a borrar
                StringBuilder rutaAborrarJob = new StringBuilder("0:\\root\\jobs\\" + Directorio);
                //borramos fichero solo vacíos
                int f = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(rutaAborrarJob);
                // When Opendir fails, the code closes any open remote file handle, retries
                // Opendir, and calls Rmdir whatever that retry returns.
                if (f == 0) {
                    resultadoBorrarDirectorio = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(rutaAborrarJob);
                }
                else {
                    API_Funciones_TIJ.LinkMasterHR_FS_Close();
                    f = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(rutaAborrarJob);
                    resultadoBorrarDirectorio = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(rutaAborrarJob);
                }
                API_Funciones_TIJ.LinkMasterHR_FS_Close();

                this.CerrarMaquina();
                return resultadoBorrarDirectorio;
            }

        }

        /// <summary>
        /// borra un directorio pasándole por parámetro la ruta completa
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public int borrarDirectorioConRutaCompleta(string ip, string Directorio) {
            // Removes the folder at the full path Directorio. The Opendir result is not checked,
            // and the Rmdir result is returned.
            lock (this.lockObj) {

                //Abrimos Maquina
                this.AbrirMaquina(ip);

                //Direccionamos al fichero a borrar
                StringBuilder rutaAborrarJob = new StringBuilder(Directorio);

                //Abrimos comunicación con fichero
                API_Funciones_TIJ.LinkMasterHR_FS_Opendir(rutaAborrarJob);

                int resultadoBorrarDirectorio = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(rutaAborrarJob);

                this.CerrarMaquina();
                return resultadoBorrarDirectorio;
            }

        }

        /// <summary>
        /// borrar un fichero cuya ruta es completa. Ej:0:\\root\\fonts\\fuente.fnt
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="Directorio"></param>
        /// <param name="Fichero"></param>
        /// <returns></returns>
        public int borrarFicheroConRutaCompleta(string ip, string Directorio, string Fichero) {

            // Same sequence as borrarFicheroDeUnJob, but Directorio is a full path rather than a
            // name under the jobs folder.
            lock (this.lockObj) {
                //Abrimos Maquina
                this.AbrirMaquina(ip);

                //Direccionamos al fichero a borrar
                StringBuilder rutaAborrarJob = new StringBuilder(Directorio);

                //Abrimos comunicación con fichero
                int f = API_Funciones_TIJ.LinkMasterHR_FS_Open(rutaAborrarJob, (uint)FileOpnType.TJX_FS_OM_READ);

                //Nos situamos en el directorio de la impresora
                API_Funciones_TIJ.LinkMasterHR_FS_Opendir(rutaAborrarJob);

                //Borramos fichero
                StringBuilder sb1 = new StringBuilder(rutaAborrarJob + "\\" + Fichero);
                // Example: Directorio "0:/root/fonts" and Fichero "f.fnt" give
                // "0:/root/fonts\f.fnt".
                int resultadoBorrarFicheroJob = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(sb1);


                this.CerrarMaquina();

                return resultadoBorrarFicheroJob;
            }
        }


        /// <summary>
        /// Borrar directorio del job y su contenido, borrar las fuentes de su interior y borrar en el index.ini
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public int borrarJobTJX(string ipAddress, string job) {
            // Deletes a job: its entries, the fonts linked to its .ubf files, the job folder
            // itself and its line in the printer's FormatsIndexTJX.ini. Each helper call opens and
            // closes its own session, so a job with many files causes many sessions. It returns 0
            // unless an exception occurs, and failures of individual deletes are not checked.
            lock (this.lockObj) {
                try {

                    StringBuilder rutaDelJob = new StringBuilder("0:/root/jobs/" + job);
                    StringBuilder rutaImagen = new StringBuilder("0:/root/jobs/" + job + "/images");
                    // Every non-dot entry of the job, file or folder, is listed as though it were
                    // a folder and then removed with borrarDirectorioDeUNjob.
                    ArrayList directorios = devolverDirectoriosTJX(ipAddress, rutaDelJob);

                    for (int i = 0; i < directorios.Count; i++) {
                        if (directorios[i].ToString() != "." && directorios[i].ToString() != "..") {
                            StringBuilder rutaDelDirectorio = new StringBuilder(rutaDelJob.ToString() + "/" + directorios[i].ToString());
                            // For each .ubf entry the whole fonts folder is listed, and the fonts
                            // tied to that format are removed first.
                            if (rutaDelDirectorio.ToString().EndsWith(".ubf")) {
                                string ficheroSinExtension = Path.GetFileNameWithoutExtension(rutaDelDirectorio.ToString());
                                StringBuilder rutaDelaFuente = new StringBuilder("0:/root/fonts");
                                ArrayList directoriosFuente = devolverDirectoriosTJX(ipAddress, rutaDelaFuente);
                                ArrayList cadenasQuePuedenColisionar = new ArrayList();
                                for (int h = 0; h < directoriosFuente.Count; h++) {
                                    string cadenaFuente = directoriosFuente[h].ToString().Replace(" ", string.Empty);
                                    ficheroSinExtension = ficheroSinExtension.Replace(" ", string.Empty);
                                    // Spaces are removed from both names before comparing. For
                                    // example, "Label A.ubf" yields "LabelA", which matches a font
                                    // named "LabelA 12.fnt". Any font whose name contains
                                    // "Cirilic" also matches, so it is deleted along with every
                                    // .ubf job.
                                    if (cadenaFuente.Contains(ficheroSinExtension) || cadenaFuente.Contains("Cirilic")) {
                                        cadenasQuePuedenColisionar.Add(directoriosFuente[h].ToString());
                                    }
                                }
                                for (int u = 0; u < cadenasQuePuedenColisionar.Count; u++) {
                                    int borrarFuente = this.borrarFicheroConRutaCompleta(ipAddress, "0:/root/fonts", cadenasQuePuedenColisionar[u].ToString());
                                }
                            }
                            ArrayList ficheroDelDirectorio = devolverDirectoriosTJX(ipAddress, rutaDelDirectorio);
                            for (int j = 0; j < ficheroDelDirectorio.Count; j++) {
                                if (ficheroDelDirectorio[j].ToString() != "." && ficheroDelDirectorio[j].ToString() != "..") {
                                    // Files inside "images" are deleted with a path ending in
                                    // "/images/". With job "J1" and file "logo.bmp" this builds
                                    // "0:\root\jobs\J1/images/\logo.bmp". Entries of other folders
                                    // use "J1/sub" plus "\" plus the name.
                                    if (!directorios[i].ToString().Equals("images")) {
                                        StringBuilder rutaCompletaFichero = new StringBuilder(Path.Combine(rutaDelDirectorio.ToString(), ficheroDelDirectorio[j].ToString()));
                                        string nombreFichero = ficheroDelDirectorio[j].ToString();
                                        this.borrarFicheroDeUnJob(ipAddress, job + "/" + directorios[i].ToString(), nombreFichero);
                                    }
                                    else {
                                        StringBuilder rutaCompletaFichero = new StringBuilder(Path.Combine(rutaDelDirectorio.ToString(), ficheroDelDirectorio[j].ToString()));
                                        string nombreFichero = ficheroDelDirectorio[j].ToString();
                                        this.borrarFicheroDeUnJob(ipAddress, job.ToString() + "/images/", nombreFichero.ToString());
                                    }
                                }
                            }
                            // Both branches produce job plus "/" plus the entry name. The images
                            // folder is just matched against the precomputed path first.
                            if (rutaDelDirectorio.ToString().Equals(rutaImagen.ToString())) {
                                this.borrarDirectorioDeUNjob(ipAddress.ToString(), job + "/images");
                            }
                            else {
                                this.borrarDirectorioDeUNjob(ipAddress.ToString(), job + "/" + Path.GetFileName(rutaDelDirectorio.ToString()));
                            }
                        }
                    }
                    // The job folder is removed last, after its contents have been deleted.
                    this.borrarDirectorioDeUNjob(ipAddress.ToString(), job);


                    if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini")) {
                        File.Delete("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini");
                    }
                    // The index is refreshed from the printer's copy. If that download fails, the
                    // else-path is skipped and the whole index is rebuilt from the remaining job
                    // folders instead.
                    int resultadoEnvioFicheroIndex = this.FileRecv(ipAddress, "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", "0:\\FormatsIndexTJX.ini");

                    if (resultadoEnvioFicheroIndex != 0) {
                        Dictionary<string, ArrayList> dic = this.EnviarFormatIndexOpcionalYRecuperarDirectorios(ipAddress, true);
                    }
                    else {
                        string s = string.Empty;
                        ArrayList array = new ArrayList();
                        string sw, hw, fw;
                        int resultadoVersion = this.getVersionDeLaMaquina(ipAddress, out sw, out hw, out fw);
                        double resultadoDouble = Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture(sw));
                        StreamReader sr = new StreamReader("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini");
                        while ((s = sr.ReadLine()) != null) {
                            string[] cadena = s.Split('=');
                            // Lines whose key equals the deleted job, ignoring case, are dropped,
                            // and every other qualifying line is kept as is. For version 2 or
                            // later, only lines with one or two '=' qualify, so blank lines and
                            // lines of four or more parts are also dropped. Below version 2, every
                            // line qualifies.
                            if (cadena.Length == 2 || resultadoDouble < 2) {
                                if (job.ToString().ToLower() != cadena[0].ToString().ToLower()) {
                                    array.Add(s);
                                }
                            }
                            else if (cadena.Length == 3) {
                                if (job.ToString().ToLower() != cadena[0].ToString().ToLower()) {
                                    array.Add(s);
                                }
                            }
                        }
                        sr.Close();
                        // The reader is closed and a short pause follows before the local index is
                        // deleted and rewritten. The rewrite uses append mode, which is why the
                        // file is deleted first.
                        Thread.Sleep(100);
                        File.Delete("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini");
                        using (StreamWriter sw2 = new StreamWriter("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", true)) {
                            for (int i = 0; i < array.Count; i++) {
                                sw2.WriteLine(array[i].ToString());
                            }
                            sw2.Close();
                        }
                        // The filtered index replaces the printer's copy. The transfer result is
                        // not checked, and the method still returns 0.
                        FileSend(ipAddress, "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", "0:\\FormatsIndexTJX.ini");
                    }

                    return 0;

                }
                catch {
                    return -1;
                }
                finally {
                    // This close runs after every path, on top of the closes done by each helper.
                    this.CerrarMaquina();
                }
            }
        }

        #endregion

        #region Crear Carpetas en la TJX

        /// <summary>
        /// crear un directorio en la tjx
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="pathDirectorio"></param>
        /// <returns></returns>
        public int crearDirectorio(string ip, string pathDirectorio) {
            // Creates the folder pathDirectorio on the printer and returns the Mkdir result. The
            // open result is overwritten and not checked. A one-second pause follows the close.
            lock (this.lockObj) {
                int resultadoCrearDirectorio = -1;
                //Abrimos Maquina
                resultadoCrearDirectorio = this.AbrirMaquina(ip);

                //<- Entrar en el path de la impresora que no es raiz
                StringBuilder path = new StringBuilder(pathDirectorio);

                //Crear directorio en la impresora indicando el path como nombre
                resultadoCrearDirectorio = API_Funciones_TIJ.LinkMasterHR_FS_Mkdir(path);

                this.CerrarMaquina();

                Thread.Sleep(1000);
                return resultadoCrearDirectorio;
            }
        }

        #endregion

        #region Gestión de la impresora
        /// <summary>
        /// Sets the given head to the stopped state and returns that call's result. The open result
        /// is not checked.
        /// </summary>
        public int pausarImpresora(string ip, byte cabezal) {
            lock (this.lockObj) {
                //Abrimos Maquina
                this.AbrirMaquina(ip);

                //pausar impresora
                int resultadoPausarImpresora = API_Funciones_TIJ.LinkMasterHR_Print_Set(cabezal, (uint)AtributosComunesITJX.ImpresionEstadosEnum.stopped);

                this.CerrarMaquina();

                return resultadoPausarImpresora;
            }
        }


        /// <summary>
        /// Starts printing a job on head 0 at the address stored in AdressIp, not at an address
        /// given by the caller. The job is selected first, then printing is switched on. Only the
        /// result of the start call is returned. A 1.5-second pause follows the close.
        /// </summary>
        public int imprimirJob(string idJob, string offset, string vars, Dictionary<string, string> dicVariables) {
            lock (this.lockObj) {

                //Abrimos Maquina
                int resultadoAbrirMaquina = AbrirMaquina(AdressIp);

                //Establecemos el job que vamos a imprimir
                int resultadoSeleccionarJob = API_Funciones_TIJ.LinkMasterHR_Print_Job_Set(0, Convert.ToUInt16(idJob));

                //imprimir
                resultadoSeleccionarJob = API_Funciones_TIJ.LinkMasterHR_Print_Set(0, (uint)AtributosComunesITJX.ImpresionEstadosEnum.printing);

                int resultadoCerrarMaquina = CerrarMaquina();

                Thread.Sleep(1500);

                // Holds the result of Print_Set. The job-select result stored earlier in the same
                // variable is not reported.
                return resultadoSeleccionarJob;
            }
        }

        #endregion

        #region Crear Fuente

        /// <summary>
        /// Obtener el Separador del ttf
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="texto"></param>
        /// <param name="nombreDeLaFuente"></param>
        /// <param name="variables"></param>
        /// <returns></returns>
        private int SeparacionEntreCaracteres(StringBuilder ttf, string texto, double tamanoFuente, int resolucionHorizontalTJX,
         int resolucionVerticalTJX, float tamanoPuntos) {

            // Asks the native font code how much extra spacing between characters the text needs
            // for the given font file, size and resolution. Nothing is sent to the printer. It
            // returns 0 when an exception occurs, and the exception is logged.
            int resultadoSeparacionEntreCaracteres = 0;

            lock (this.lockObj) {
                try {

                    //resize x
                    UInt16 z_x = Convert.ToUInt16(resolucionHorizontalTJX);
                    //resize y
                    UInt16 z_y = Convert.ToUInt16(resolucionVerticalTJX);
                    // Both size arguments receive the same rounded font size. Convert.ToUInt16
                    // rounds to the nearest integer with ties to even, so 24.5 gives 24.
                    UInt16 tamano = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    UInt16 tamano2 = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    StringBuilder texto2 = new StringBuilder(texto);
                    // Example: tamanoPuntos 10 gives 10 × 300 / 102.25 = 29.34, which
                    // Convert.ToInt32 passes as 29.
                    double tamanoFuenteTIJ = tamanoPuntos * 300 / 102.25;

                    resultadoSeparacionEntreCaracteres = API_Funciones_TIJ.LinkMasterHR_ft_estimate_character_tracking_Local(ttf, texto2, tamano, tamano2, z_x, z_y, Convert.ToInt32(tamanoFuenteTIJ));
                    return resultadoSeparacionEntreCaracteres;
                }
                catch (Exception ex) {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }

            return resultadoSeparacionEntreCaracteres;
        }


        /// <summary>
        /// Genero la fuente
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="texto"></param>
        /// <param name="fichero"></param>
        /// <param name="nombreDeLaFuente"></param>
        /// <param name="variables"></param>
        /// <param name="resolucionHorizontal"></param>
        /// <param name="resolucionVertical"></param>
        /// <returns></returns>
        public bool GenerarFuentes(string ip, string nombreDeLaFuente, string texto, float tamanoPuntos,
          string RutaFuenteLeer, string RutaFuenteGuardar, double tamanoFuente, int resolucionHorizontalTJX, int resolucionVerticalTJX, bool generarMapa, bool forzarCirilico) {
            // Converts the TrueType file RutaFuenteLeer into a printer font at RutaFuenteGuardar
            // through a local native call. Width and height limits and a flags word are derived
            // from the resolutions, the current culture and the two switches. It returns true only
            // when the native converter returns 0, and any exception gives false.
            lock (this.lockObj) {
                try {
                    string nombre = nombreDeLaFuente;
                    StringBuilder ttf = new StringBuilder(RutaFuenteLeer);
                    StringBuilder fnt = new StringBuilder(RutaFuenteGuardar);

                    //Float width TTF minimum and maximum range
                    int wmax = 300;
                    // Widths start at 300. A horizontal resolution of 150 lowers wmax to 150 and
                    // 600 raises it to 600, and in both cases wmin stays 300.
                    int wmin = 300;

                    //Float height TTF minimum and maximum range
                    int hmax = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    int hmin = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    // At a vertical resolution of 600, hmin becomes twice the rounded size. For
                    // example, size 24 gives hmax 24 and hmin 48.
                    if (resolucionVerticalTJX == 600) {
                        hmin = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente) * 2);
                    }

                    //dependiendo de la resolucion horizontal 
                    if (resolucionHorizontalTJX == 150) {
                        wmax = 150;
                    }
                    if (resolucionHorizontalTJX == 600) {
                        wmax = 600;
                        wmin = 300;
                    }

                    // LSB First ( bit-in-byte order ). TTF data ( left -> right)  mapping into byte (flip) is Least  Significant Bit First
                    uint flags = 0; flags |= (1u << 31);
                    if (resolucionVerticalTJX == 600) {
                        flags |= (1 << 4);
                        flags |= (1 << 5);
                        flags |= (1 << 6);
                    }
                    // CultureInfo.ToString returns the culture name, such as "ru-RU", and the case
                    // labels below are compared against that text.
                    string culture = CultureInfo.CurrentCulture.ToString();

                    string userRange = null;
                    int first = Convert.ToUInt16(32);
                    int last = Convert.ToUInt16(255);

                    bool forceRemapTTF = false;
                    // Cyrillic cultures set the value 2 and request spacing estimation. Chinese
                    // cultures set 4 and build a character map file with crearMapa, which also
                    // replaces first and last. Every other culture sets 1.
                    switch (culture) {
                        case "ru-RU": flags |= 2; forceRemapTTF = true; break;
                        case "uk": flags |= 2; forceRemapTTF = true; break;
                        case "uk-UA": flags |= 2; forceRemapTTF = true; break;
                        case "bg": flags |= 2; forceRemapTTF = true; break;
                        case "bg-BG": flags |= 2; forceRemapTTF = true; break;
                        case "sr-SP-Cyrl": flags |= 2; forceRemapTTF = true; break;
                        case "mk": flags |= 2; forceRemapTTF = true; break;
                        case "mk-MK": flags |= 2; forceRemapTTF = true; break;
                        case "zh-HK": flags |= 4; userRange = this.crearMapa(out first, out last, texto, nombreDeLaFuente); forceRemapTTF = false; break;
                        case "zh-MO": flags |= 4; userRange = this.crearMapa(out first, out last, texto, nombreDeLaFuente); forceRemapTTF = false; break;
                        case "zh-CN": flags |= 4; userRange = this.crearMapa(out first, out last, texto, nombreDeLaFuente); forceRemapTTF = false; break;
                        case "zh-CH": flags |= 4; userRange = this.crearMapa(out first, out last, texto, nombreDeLaFuente); forceRemapTTF = false; break;
                        case "zh-SG": flags |= 4; userRange = this.crearMapa(out first, out last, texto, nombreDeLaFuente); forceRemapTTF = false; break;
                        case "zh-TW": flags |= 4; userRange = this.crearMapa(out first, out last, texto, nombreDeLaFuente); forceRemapTTF = false; break;
                        default:
                            flags |= 1;
                            forceRemapTTF = true;
                            break;
                    }


                    if (forzarCirilico) {
                        // Replaces the three low flag bits with 2 and extends last to 383,
                        // whatever the culture chose. Example: 0x80000071 becomes 0x80000072.
                        flags = (flags & ~7u) | 2u;
                        forceRemapTTF = true;
                        last = Convert.ToUInt16(383);
                    }

                    if (generarMapa) {
                        // Applied after forzarCirilico, so both switches together leave the bits
                        // for 2 and 4 set. The map's first and last then replace 32 and 383, and
                        // spacing estimation is turned off.
                        flags |= 4;
                        userRange = this.crearMapa(out first, out last, texto, nombreDeLaFuente);
                        forceRemapTTF = false;
                    }

                    int extraspace = 0;

                    // Spacing is estimated only for vertical resolutions of 150, 300 or 600, and
                    // the vertical value is passed as both x and y resolution. Other values keep
                    // extraspace at 0.
                    if (forceRemapTTF) {
                        if (resolucionVerticalTJX == 150) {
                            extraspace = this.SeparacionEntreCaracteres(ttf, texto, tamanoFuente, 150, 150, tamanoPuntos);
                        }
                        else if (resolucionVerticalTJX == 300) {
                            extraspace = this.SeparacionEntreCaracteres(ttf, texto, tamanoFuente, 300, 300, tamanoPuntos);
                        }
                        else if (resolucionVerticalTJX == 600) {
                            extraspace = this.SeparacionEntreCaracteres(ttf, texto, tamanoFuente, 600, 600, tamanoPuntos);
                        }
                    }

                    // userRange is null unless a map was built, in which case it holds the path of
                    // the map file returned by crearMapa.
                    int result = API_Funciones_TIJ.LinkMasterHR_ttf2fnt_Local(ttf, fnt, hmax, hmin, wmax, wmin, flags, first, last, userRange, extraspace);
                    if (result == 0) {

                        return true;
                    }
                    else {
                        return false;
                    }
                }
                catch {

                    return false;
                }
            }
        }

        #endregion


        #region Trabajo Caché

        public int LeerFichero(string ip, uint size, IntPtr buff, out uint tamanyo) {
            // Reads up to size bytes into buff, which the caller allocates, from the remote file
            // currently open on the native side. This method does not open any remote file itself.
            // It opens and closes a session around the read and returns the read code, with the
            // byte count in tamanyo.
            lock (this.lockObj) {
                this.AbrirMaquina(ip);

                int resultado = API_Funciones_TIJ.LinkMasterHR_FS_Read(size, buff, out tamanyo);

                this.CerrarMaquina();

                return resultado;
            }
        }

        #endregion


        #region Traerse el Config.new

        /// <summary>
        /// Método para traerse el config
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="fichero"></param>
        /// <returns></returns>
        public int TraerConfigNew(string ip, out ArrayList fichero) {
            // Fetches the printer's config.new into the local configuration folder and returns its
            // recognized lines in a list, in file order. Section headers are added as they appear.
            // Keys a section does not know are dropped, and values are normalized to integers,
            // except speed. It returns the FileRecv code, or -1 when parsing throws, in which case
            // the list keeps the entries read so far.
            lock (this.lockObj) {
                int resultado = -1;
                fichero = new ArrayList();
                //Borro el fichero si existe
                if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\config.new")) {
                    File.Delete("C:\\BRIRITOR\\CONFIGURATION\\config.new");
                }
                // The local copy is deleted first, and parsing runs only when the transfer
                // returned 0.
                resultado = this.FileRecv(ip, "C:\\BRIRITOR\\CONFIGURATION\\config.new", "0:\\config.new");
                if (resultado == 0) {
                    // The doubled backslashes in this literal produce "C:\\BRIRITOR\\..." with
                    // double separators, which Windows path handling still resolves to the file
                    // just fetched.
                    StreamReader sr = new StreamReader("C:\\\\BRIRITOR\\\\CONFIGURATION\\\\config.new");
                    try {
                        string line = string.Empty;
                        string seccion = string.Empty;

                        while ((line = sr.ReadLine()) != null) {

                            #region Calcular cadena


                            // Any line containing "[" is taken as a section header, wherever the
                            // bracket appears. Lines before the first header are ignored.
                            if (line.Contains("[")) {
                                seccion = line;
                                fichero.Add(seccion);
                            }
                            if (!(line.Contains("["))) {
                                if (seccion != string.Empty) {

                                    // Section names are compared after ToUpper, so "[lamp]" and
                                    // "[LAMP]" both match. Keys are compared exactly.
                                    if (seccion.ToUpper().Equals("[LAMP]")) {
                                        string[] sectionA = line.Split('=');
                                        switch (sectionA[0].ToString()) {
                                            // Example: "distance=12" yields "distance=12".
                                            // "distance=12.5" becomes "12,5" under a comma
                                            // culture, which Convert.ToInt32 rejects, so the catch
                                            // sets -1 and parsing stops. A known key with no "="
                                            // throws on the missing second part in the same way.
                                            case ("distance"): fichero.Add("distance=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionA[1])).ToString()); break;
                                            case ("offset"): fichero.Add("offset=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionA[1])).ToString()); break;
                                            case ("enabled"): fichero.Add("enabled=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionA[1])).ToString()); break;
                                            case ("pwmpower"): fichero.Add("pwmpower=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionA[1])).ToString()); break;
                                        }
                                    }

                                    if (seccion.ToUpper().Equals("[PRINT]")) {
                                        string[] sectionB = line.Split('=');
                                        switch (sectionB[0].ToString()) {
                                            case ("horizres"): fichero.Add("horizres=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionB[1])).ToString()); break;
                                            case ("nozzle_col"): fichero.Add("noxxle_col=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionB[1])).ToString()); break;
                                            case ("rev_print"): fichero.Add("rev_print=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionB[1])).ToString()); break;
                                            case ("hs"): fichero.Add("hs=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionB[1])).ToString()); break;
                                        }

                                    }

                                    if (seccion.ToUpper().Equals("[CELL]")) {
                                        string[] sectionC = line.Split('=');
                                        switch (sectionC[0].ToString()) {
                                            case ("mode"): fichero.Add("mode=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionC[1])).ToString()); break;
                                            case ("period"): fichero.Add("period=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionC[1])).ToString()); break;
                                            case ("distance"): fichero.Add("distance=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionC[1])).ToString()); break;
                                            case ("input"): fichero.Add("input=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionC[1])).ToString()); break;
                                        }
                                    }

                                    if (seccion.ToUpper().Equals("[BASETIME]")) {
                                        string[] sectionD = line.Split('=');
                                        switch (sectionD[0].ToString()) {
                                            case ("mode"): fichero.Add("mode=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionD[1])).ToString()); break;
                                            // speed is parsed as a double and written back with
                                            // the current culture. For example, "1.5" under a
                                            // comma culture is returned as "speed=1,5", unlike
                                            // config.ini, which is written with a dot.
                                            case ("speed"): double val = Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionD[1]));
                                                fichero.Add("speed=" + val.ToString()); break;
                                            case ("enc_pulses"): fichero.Add("enc_pulses=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionD[1])).ToString()); break;
                                            case ("enc_length"): fichero.Add("enc_length=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionD[1])).ToString()); break;
                                        }
                                    }

                                    if (seccion.ToUpper().Equals("[FIRING]")) {
                                        string[] sectionE = line.Split('=');
                                        switch (sectionE[0].ToString()) {
                                            case ("pulsewidth"): fichero.Add("pulsewidth=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                            case ("pulsewarming"): fichero.Add("pulsewarming=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                            case ("voltage"): fichero.Add("voltage=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                            case ("warming"): fichero.Add("warming=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                            case ("frecuency"): fichero.Add("frecuency=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                        }
                                    }

                                }
                            }

                            #endregion

                        }
                    }
                    catch {
                        // Only the return code changes; the partially filled list is still
                        // returned through the out parameter.
                        resultado = -1;
                    }
                    finally {
                        //Cerramos fichero
                        sr.Close();
                    }


                }
                return resultado;
            }
        }

        /// <summary>
        /// Método para traerse el config
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="fichero"></param>
        /// <returns></returns>
        public int TraerConfigIni(string ip, out ArrayList fichero) {
            // Same parsing as TraerConfigNew, applied to the printer's config.ini. The download
            // overwrites the local config.ini that CargarParametrosYCrearConfiginiDeLaImpresoraTIJ
            // writes, so the two must not be interleaved, which the shared lock prevents.
            lock (this.lockObj) {
                int resultado = -1;
                fichero = new ArrayList();
                //Borro el fichero si existe
                if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\config.ini")) {
                    File.Delete("C:\\BRIRITOR\\CONFIGURATION\\config.ini");
                }
                // Parsing happens only when the transfer returns 0; otherwise the FileRecv code
                // and an empty list are returned.
                resultado = this.FileRecv(ip, "C:\\BRIRITOR\\CONFIGURATION\\config.ini", "0:\\config.ini");
                if (resultado == 0) {
                    StreamReader sr = new StreamReader("C:\\\\BRIRITOR\\\\CONFIGURATION\\\\config.ini");
                    try {
                        string line = string.Empty;
                        string seccion = string.Empty;

                        while ((line = sr.ReadLine()) != null) {

                            #region Calcular cadena


                            if (line.Contains("[")) {
                                seccion = line;
                                fichero.Add(seccion);
                            }
                            if (!(line.Contains("["))) {
                                if (seccion != string.Empty) {

                                    if (seccion.ToUpper().Equals("[LAMP]")) {
                                        string[] sectionA = line.Split('=');
                                        switch (sectionA[0].ToString()) {
                                            case ("distance"): fichero.Add("distance=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionA[1])).ToString()); break;
                                            case ("offset"): fichero.Add("offset=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionA[1])).ToString()); break;
                                            case ("enabled"): fichero.Add("enabled=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionA[1])).ToString()); break;
                                            case ("pwmpower"): fichero.Add("pwmpower=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionA[1])).ToString()); break;
                                        }
                                    }

                                    if (seccion.ToUpper().Equals("[PRINT]")) {
                                        string[] sectionB = line.Split('=');
                                        switch (sectionB[0].ToString()) {
                                            case ("horizres"): fichero.Add("horizres=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionB[1])).ToString()); break;
                                            case ("nozzle_col"): fichero.Add("noxxle_col=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionB[1])).ToString()); break;
                                            case ("rev_print"): fichero.Add("rev_print=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionB[1])).ToString()); break;
                                            case ("hs"): fichero.Add("hs=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionB[1])).ToString()); break;
                                        }

                                    }

                                    if (seccion.ToUpper().Equals("[CELL]")) {
                                        string[] sectionC = line.Split('=');
                                        switch (sectionC[0].ToString()) {
                                            case ("mode"): fichero.Add("mode=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionC[1])).ToString()); break;
                                            case ("period"): fichero.Add("period=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionC[1])).ToString()); break;
                                            case ("distance"): fichero.Add("distance=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionC[1])).ToString()); break;
                                            case ("input"): fichero.Add("input=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionC[1])).ToString()); break;
                                        }
                                    }

                                    if (seccion.ToUpper().Equals("[BASETIME]")) {
                                        string[] sectionD = line.Split('=');
                                        switch (sectionD[0].ToString()) {
                                            case ("mode"): fichero.Add("mode=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionD[1])).ToString()); break;
                                            case ("speed"): double val = Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionD[1]));
                                                fichero.Add("speed=" + val.ToString()); break;
                                            case ("enc_pulses"): fichero.Add("enc_pulses=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionD[1])).ToString()); break;
                                            case ("enc_length"): fichero.Add("enc_length=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionD[1])).ToString()); break;
                                        }
                                    }

                                    if (seccion.ToUpper().Equals("[FIRING]")) {
                                        string[] sectionE = line.Split('=');
                                        switch (sectionE[0].ToString()) {
                                            case ("pulsewidth"): fichero.Add("pulsewidth=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                            case ("pulsewarming"): fichero.Add("pulsewarming=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                            case ("voltage"): fichero.Add("voltage=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                            case ("warming"): fichero.Add("warming=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                            case ("frecuency"): fichero.Add("frecuency=" + Convert.ToInt32(this.CambiarElSeparadorDeDecimalesPorElCulture(sectionE[1])).ToString()); break;
                                        }
                                    }

                                }
                            }


                            #endregion

                        }
                    }
                    catch {
                        // A parse failure turns the result into -1 but keeps the lines already
                        // added to fichero.
                        resultado = -1;
                    }
                    finally {
                        //Cerramos fichero
                        sr.Close();
                    }

                }
                return resultado;
            }
        }

        #endregion



        /// <summary>
        /// Returns 0 for every input without reading the file.
        /// </summary>
        public int comprobarPesoFormatC(string rutaCompletaFichero) {
            return 0;
        }

        #region Generar tabla de símbolos

        /// <summary>
        /// Writes each symbol pair as a "key=value" line to SymbolsTable.ini in mydocPath and
        /// returns true when writing finished. It does not take lockObj and does not contact the
        /// printer. The file is deleted first because the writer appends.
        /// </summary>
        public bool GenerarTablaDeSimbolos(string mydocPath, Dictionary<string, string> dicSimbolos) {
            bool resultado = false;
            try {
                //Borro el fichero si existe
                string filename = Path.Combine(mydocPath, "SymbolsTable.ini");
                if (File.Exists(filename)) {
                    File.Delete(filename);
                }

                // A value containing '=' is written as is, but RecuperarTablaDeSimbolos keeps only
                // lines with exactly one '=', so such an entry does not come back when the table
                // is read.
                using (StreamWriter sw = new StreamWriter(filename, true)) {
                    foreach (KeyValuePair<String, String> par in dicSimbolos) {
                        sw.WriteLine(par.Key + "=" + par.Value);
                    }
                    sw.Close();
                }

                resultado = true;
            }
            catch {
                resultado = false;
            }

            return resultado;
        }


        /// <summary>
        /// Downloads Symbolstable.ini from DirectorioTJX on the printer into mydocPath and parses
        /// its "symbol=character" lines. Every failure, including a missing local file, is silently
        /// swallowed, and the entries read so far are returned.
        /// </summary>
        public Dictionary<string, string> RecuperarTablaDeSimbolos(string ipAdress, string mydocPath, string DirectorioTJX) {
            Dictionary<string, string> dicSimbolos = new Dictionary<string, string>();

            try {
                //Borro el fichero si existe
                string filename = Path.Combine(mydocPath, "SymbolsTable.ini");

                if (File.Exists(filename)) {
                    File.Delete(filename);
                }

                // The transfer result is not checked. Because FileRecv creates the local file
                // before opening the remote one, a missing remote table yields an empty
                // dictionary. A failed session leaves no file, so the reader throws into the
                // silent catch.
                this.FileRecv(ipAdress, filename, Path.Combine(DirectorioTJX, "Symbolstable.ini"));

                using (StreamReader sr = new StreamReader(filename)) {
                    string line;
                    while ((line = sr.ReadLine()) != null) {
                        string[] cadena = line.Split('=');   // Separo con el '=' para quedarme con cada línea
                        if (cadena.Length == 2) {
                            string simbolo = cadena[0];
                            string caracter = cadena[1];
                            // A repeated symbol makes Add throw, which ends parsing at that line.
                            dicSimbolos.Add(simbolo, caracter);
                        }
                    }
                    sr.Close();
                }
            }
            catch {

            }

            return dicSimbolos;
        }

        #endregion






        /// <summary>
        /// A partir de aqui obtendremos la tabla de mapas
        /// </summary>
        /// <param name="textoXConvertir"></param>
        /// <returns></returns>
        public string crearMapa(out int first, out int last, string texto, string nombreFuente) {
            // Builds the sorted list of character codes a font must contain and stores it in a
            // per-font text file under the user profile: the count on the first line, then one
            // code per line. The file path is returned for use as GenerarFuentes' userRange. first
            // becomes 0 and last becomes the highest index into that list, not a character code.
            first = Convert.ToUInt16(32);
            last = Convert.ToUInt16(255);

            Dictionary<int, int> diccionarioCaracter = new Dictionary<int, int>();
            // Codes 32 to 63 are always included, 32 entries, whatever the text contains.
            for (int i = 32; i < 64; i++) {
                diccionarioCaracter.Add(i, 1);
            }
            // Each UTF-16 unit of texto is added once. A character outside the Basic Multilingual
            // Plane adds its two surrogate units separately. The counts are kept, but only the
            // keys are written.
            for (int i = 0; i < texto.Length; i++) {
                int valor = Convert.ToInt32(texto[i]);
                if (!diccionarioCaracter.ContainsKey(valor)) {
                    diccionarioCaracter.Add(valor, 1);
                }
                else {
                    int valor2 = diccionarioCaracter[valor];
                    valor2++;
                    diccionarioCaracter[valor] = valor2;
                }
            }

            List<int> array2 = new List<int>();
            foreach (KeyValuePair<int, int> par in diccionarioCaracter) {
                array2.Add(par.Key);
            }

            // una vez acabado el diccionario lo paso a un vector para enviarlo
            array2.Sort();
            int[] vector = array2.ToArray();
            int longitudDelVector = vector.Length;

            first = 0;
            // Example: texto "AB" adds codes 65 and 66 to the 32 fixed ones, giving 34 codes, so
            // last is 33 and the new file starts with 34.
            last = longitudDelVector - 1;
            string mydocPath = Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
            // The Fonts folder must already exist. File.Create throws when it does not, which
            // surfaces in GenerarFuentes as a false result.
            mydocPath = Path.Combine(mydocPath, "BRIRITOR Designer", "TJX", "Fonts", nombreFuente + ".txt");
            if (!File.Exists(mydocPath)) {
                using (FileStream fs = File.Create(mydocPath)) {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(longitudDelVector);
                    for (int i = 0; i < longitudDelVector; i++) {
                        sw.WriteLine(vector[i]);
                    }
                    sw.Close();
                }
            }
            else if (File.Exists(mydocPath)) {
                // fichero abierto para leer
                StreamReader sr = new StreamReader(mydocPath);
                // lee la primera línea que no me interesa
                sr.ReadLine();
                string s;

                // When a map file exists, its codes, after the count line, are merged into the
                // current set. The map therefore only grows across calls. Example: a stored "AB"
                // map plus a new texto "AC" gives 35 codes (32 to 63, 65, 66 and 67), so last
                // becomes 34.
                while ((s = sr.ReadLine()) != null) {
                    // a demás de meterlos en el diccionario, miro que los valores no estén repetidos,
                    // si esta repetidos pongo uno más al final de la clave
                    int valor = Convert.ToInt32(s);
                    if (!diccionarioCaracter.ContainsKey(valor)) {
                        diccionarioCaracter.Add(valor, 1);
                    }
                    else {
                        int valor2 = diccionarioCaracter[valor];
                        valor2++;
                        diccionarioCaracter[valor] = valor2;
                    }
                }
                sr.Close();
                // The old file is deleted and rewritten with the merged, sorted codes. The write
                // keeps the same count-then-codes layout that the read above expects.
                if (File.Exists(mydocPath)) {
                    File.Delete(mydocPath);
                }
                array2 = new List<int>();
                foreach (KeyValuePair<int, int> par in diccionarioCaracter) {
                    array2.Add(par.Key);
                }

                // una vez acabado el diccionario lo paso a un vector para enviarlo
                array2.Sort();
                vector = array2.ToArray();
                last = vector.Length - 1;

                using (FileStream fs = File.Create(mydocPath)) {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(vector.Length);
                    for (int i = 0; i < vector.Length; i++) {
                        sw.WriteLine(vector[i]);
                    }
                    sw.Close();
                }
            }

            return mydocPath;
        }

        #region consultar estado de la impresora TJX

        /// <summary>
        /// Returns the job currently set on a head, after first checking with a ping that the
        /// address answers within 2000 ms. It does not take lockObj. An unreachable address gives
        /// -1 with job 0. A reachable one returns the native result, with the job in the out
        /// parameter. Ping.Send can itself throw, and that is not caught here.
        /// </summary>
        public int getFormatoQueEstaImprimiendo(string ipAddress, byte head, out uint job) {
            Ping p1 = new Ping();
            PingReply PR = p1.Send(@ipAddress, 2000);
            p1.Dispose();
            if (PR.Status == IPStatus.Success) {
                // job is given a value here because out parameters must be assigned; the native
                // call below overwrites it.
                job = 2;
                int resultado = 0;
                int abrir = this.AbrirMaquina(ipAddress);
                // The open result is not checked, so a failed open still issues this call and
                // returns its code.
                resultado = API_Funciones_TIJ.LinkMasterHR_Print_Job_Get(head, out job);
                int cerrar = this.CerrarMaquina();
                return resultado;
            }
            else {
                job = 0;
                return -1;
            }
        }

        #endregion

    }


    #endregion "Clase TJX_2_5"
}
