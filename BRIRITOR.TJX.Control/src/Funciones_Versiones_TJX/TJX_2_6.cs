using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Net;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Xml;


namespace BRIRITOR.TJX.Control.Funciones_Versiones_TJX
{
    public class TJX_2_6 : ITJX_Control
    {
        private static TJX_2_6 _instance;
        /// <summary>
        /// Get the document format previously selected. 
        /// format 0..255
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GET_INFO() { return null; }
        /// <summary>
        /// Probably the most important command to check the printer status is GET_STATUS. 
        /// It returns the current printer status. 
        /// User must check this command periodically (every second when a communication is correctly established).
        /// </summary>
        /// <returns>1 if no print is in progress, 2 if a print is already in progress, and 3 if the last one has just been finished.</returns>
        public string GET_STATUS() { return null; }
        /// <summary>
        /// Print with parameter.
        /// </summary>
        /// <param name="impr">
        /// true to start a print
        /// false to finish a print  
        /// </param>
        /// <returns>true if start or finish correctly otherwise false.</returns>
        public bool GET_PRINT_STATUS(bool impr) { return false; }
        /// <summary>
        /// Error list. 
        /// Possibility Errors: (Not System, Overtemperature, Ink level getting low, Ink level minimum, 
        /// Ink level missed, Cleaning cycle completed, Non serviceable, Purge required, Countdown not Over, 
        /// Print Quality Issue, IO Module Off) 
        /// 1 means that the element is present and 0 that it's not in the current moment.
        /// </summary>
        /// <returns>List of possibility errors.</returns>
        public Dictionary<string, string> ERROR_LIST() { return null; }
        /// <summary>
        /// Ink operation.
        /// </summary>
        /// <returns>Return Ink level and Ink status</returns>
        public Dictionary<string, string> INK_INFO() { return null; }
        /// <summary>
        /// INK Mode specific configuration. 
        /// </summary>
        /// <param name="firing_pulse"></param>
        /// <param name="firing_voltage"></param>
        /// <param name="prewarming_pulse"></param>
        /// <param name="prewarming_voltage"></param>
        /// <param name="spitting"></param>
        /// <returns>true if all changes are done.</returns>
        public bool INK_CONFIG(string firing_pulse, string firing_voltage, string prewarming_pulse, string prewarming_voltage, bool spitting) { return false; }   
        /// <summary>
        /// Print Volume.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> CARTRIDGE_INFO() { return null; }
        /// <summary>
        /// Low ink level warning if 10 is setted Low ink level error if 5 is setted. 
        /// Remaining ink less or equal (minimum detaction 5 ml). 
        /// When level is lower that 10 a low printing level error (7) is activated. 
        /// When level is lower than 5 a low ink level error (6) is activated.
        /// </summary>
        /// <param name="level_warning"></param>
        /// <param name="level_error"></param>
        /// <returns></returns>
        public bool CARTRIDGE_CONFIG(string level_warning, string level_error) { return false; }
        /// <summary>
        /// Return all the settings list. This level will be only used for specific debugging purposes.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> SETTINGS_INFO() { return null; }
        /// <summary>
        /// Change the setup of the printer:
        /// Printer Reverse on / off.
        /// Printer Mirror on / off.
        /// Printer Reverse print on / off.
        /// Print Head operating speed change.
        /// </summary>
        /// <param name="rev_print">0, or 1</param>
        /// <param name="mirroring">0, or 1</param>
        /// <param name="reverse">0, or 1</param>
        /// <param name="speed">0	S1 / Standard
        ///                     1	S2 / High
        ///                     2	S3 / Very high
        ///                     3	S4 / Maximum
        /// </param>
        /// <param name="channel_mode"></param>
        /// <param name="print_type"></param>
        /// <param name="speed_time"></param>
        /// <returns></returns>
        public bool SETTINGS_CONFIG(string rev_print, string mirroring, string reverse, string speed, string channel_mode, string print_type, string speed_time) { return false; }
        /// <summary>
        ///  UV Lamp status on-off and turn on time status date since ON after LIMIT==UV. 
        ///  UV lamp is no activated when Time over flag is on. 
        ///  Lamp offset and Lamp distance can be configured by wish.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> UVLAMP_INFO() { return null; }
        /// <param name="LampYesNo"></param>
        /// <param name="offset"></param>
        /// <param name="distance"></param>
        /// <param name="pwmYesNo"></param>
        /// <returns>true if all changes are done.</returns>
        public bool UVLAMP_CONFIG(string LampYesNo, string offset, string distance, string pwmYesNo) { return false; }
        /// <summary>
        /// Return all the parameters related with again a format or document. 
        /// LOAD format must be pre loaded first for calling this function. 
        /// Object List must be organized correctly, showing the images and Texts at first, then fields and then counters. 
        /// </summary>
        /// <param name="idJob">Id of the format to request the information, so the previous settings need to be adjusted using LOAD.</param>
        /// <returns>A Dictionary with the information on the format selected.</returns>
        public Dictionary<string, string> LABEL_INFO(string idJob) { return null; }
        /// <returns>A Dictionary with all the variables in the format.</returns>
        public Dictionary<string, string> VARIABLE_LIST(string idJob) { return null; }
        /// <summary>
        /// Encode the filename to base64 and decode the base64 to the original data
        /// </summary>
        /// <param name="idJob">idJob must be encoded in base64 to get preview of the image, the image is return encoded in base64 as well.</param>
        /// <returns>Return the encoded label image, up to 64 px height X 512 pixel lenght.</returns>
        public Bitmap LABEL_64(string idJob) { return null; }
        /// <summary>
        /// Request all the counters in the format. The counters list need to be organized correctly, showing the images and texts, then fields and then counters.
        /// </summary>
        /// <param name="idJob">Id of the format to request the counters, so the previous settings need to be adjusted using LOAD.</param>
        /// <returns>A Dictionary with all the the counters of the current labels selected, with the values that are stored in the counters.</returns>
        public Dictionary<string, string> LABEL_COUNTERS(string idJob){ return null; }
        /// <summary>
        /// Requests all the formats available in directory root/formats.
        /// This command only generates a list of the available labels, but it does not recovered the label or it previous it.
        /// It needs additional commands.
        /// </summary>
        /// <returns>A Dictionary with all the formats/labels available in the printer.</returns>
        public Dictionary<string, string> FORMAT_LIST() { return null; }
        /// <summary>
        /// Request the current document ID which is loaded into the memory (specified with LOAD command). 
        /// Returns 0 if there is no format or document selected.
        /// </summary>
        /// <returns>Returns the format or document ID.</returns>
        public string DEFAULT_LABEL() { return null; }
        /// <summary>
        /// Preload the format or document to be printed.
        /// </summary>
        /// <param name="idJob">Index number of format or document to be pre loaded</param>
        /// <returns>1 or 2 or 3 depending of operation mode.</returns>
        public bool SET_LABEL(string idJob) { return false; }
        /// <summary>
        /// This command allows changing the images, texts, fields and counters defined in the format offset, longitudinal and transversal between 0 and 100%. 
        /// External listing can be read too. For the image files .png, .bmp and .jpg or .jpeg files can be used, but confirm that the image must be in grayscale...
        /// </summary>
        /// <param name="idJob">Identification of the format or document to be printed.</param>
        /// <param name="offset">
        /// -Format distance 0..100%											
        /// -Height: 0..20000px. label only with images									
        /// -Height: 0..(20000px - labelheight). if external listings used.
        /// Division factor based on head scenarios: 5  8  10  16  28  30  32  40  50  56  64;								
        /// Only the next multiplier are suitable for correct change format through indexes										
        /// head: 0 = Main_Head,										
        ///       1 = Aux_Head0, 										
        ///       2 = Aux_Head1, 
        ///       3 = Aux_Head2, 
        ///       4 = Aux_Head3, 
        ///       5 = Aux_Head4, 
        ///       6 = Aux_Head5, 
        ///       7 = Aux_Head6,										
        ///       8 = Aux_Head7
        /// </param>
        /// <param name="vars">
        /// Fields sent in the column 13 of the listing file.
        /// Max 12 fields of 1024 chars.
        /// </param>
        /// <param name="dicVariables"></param>
        /// <returns>true if all changes are done.</returns>
        public bool LABEL_CONFIG(string idJob, string offset, string vars, Dictionary<string, string> dicVariables) { return false; }
        /// <summary>
        /// Load a Date.
        /// </summary>
        /// <returns>Return the current date inside the printer.</returns>
        public Dictionary<string, string> DATE_INFO() { return null; }
        /// <summary>
        /// Set a Date.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns>true if all changes are done.</returns>
        public bool DATE_CONFIG(string date, string time) { return false; }
        /// <summary>
        /// Return the current IP settings stored in the printer. DHCP, IP address, Gateway and MAC address (not configurable).
        /// </summary>
        /// <returns>A Dictionary with the configuration preferences in the printer.</returns>
        public Dictionary<string, string> NET_INFO() { return null; }
        /// <summary>
        /// In STATIC mode printer is setting the IP.
        /// In DHCP mode the printer need an external server to connect.
        /// The parameter for Static or DHCP is configured as number (0,1)
        /// For Static mode, the IP and Gateway needs to be configured propertly for match with server address after reboot in the printer.
        /// </summary>
        /// <param name="type_STATIC_DHCP"></param>
        /// <param name="ip"></param>
        /// <param name="gateway"></param>
        /// <returns>true if all changes are done.</returns>
        public bool NET_CONFIG(string type_STATIC_DHCP, string ip, string gateway) { return false; }
        /// <summary>
        /// Change the password from printer.
        /// </summary>
        /// <param name="old_password"></param>
        /// <param name="new_password"></param>
        /// <returns>true if all changes are done.</returns>
        public bool PASSWORD_CONFIG(string old_password, string new_password) { return false; }
        /// <summary>
        /// Set the identification according to the configuration encoded preiviously in the printer.
        /// </summary>
        /// <param name="idBluetooth"></param>
        /// <returns>true if all changes are done.</returns>
        public bool BLUE_ID_CONFIG(string idBluetooth) { return false; }
        /// <summary>
        /// This command removes the Bluetooth password control connecting the device without any password request.
        /// </summary>
        /// <returns>true if all changes are done.</returns>
        public bool OFF_HALL() { return false; }
        /// <summary>
        /// This code is a bitmap of the variables in the selected label.
        /// The bit will be set to 1 if the variable was selected in the last SET_LABEL command. The first one is the least significative of each byte.
        /// </summary>
        /// <returns>Return a code of the variables.</returns>
        public string VARS_STATUS() { return String.Empty; }
        /// <summary>
        /// Send a UBF archive.
        /// </summary>
        /// <param name="idJob0SiRoot">
        /// idJob0SiRoot = 0 means the format "TEST" is getted.
        /// idJob0SiRoot = 1 is root path.
        /// fileNameWithExtension only it files (example test.ubf).
        /// </param>
        /// <param name="fileNameWithExtension">
        /// Name with extension of the format to send to the format (by default the path "root/jobs" is used).
        /// Without any extension the file parameter is a folder where the file should be sent (the folder should exists first, so it may be created using MKDIR command first)
        /// </param>
        /// <param name="base64encodefiledata">
        /// Base64 encoded file data to be uploaded to the printer. 
        /// </param>
        /// <returns></returns>
        public bool SEND_FILE(string idJob0SiRoot, string fileNameWithExtension, string base64encodefiledata) { return false; }
        /// <summary>
        /// Get a UBF archive.
        /// </summary>
        /// <param name="idJob0SiRoot">
        /// idJob0SiRoot = 0 means the format "TEST" is getted.
        /// idJob0SiRoot = 1 is root path.
        /// </param>
        /// <param name="fileNameWithExtension">
        /// Name with extension of the format to receive from the format (by default the path "root/jobs" is used). 
        /// Without any extension the file parameter is a folder where the file is stored.  
        /// By default is used path "user", where the file will be stored.
        /// </param>
        /// <returns>The file read will be encoded in base64 and a string is returned containing the file data.</returns>
        public string RECV_FILE(string idJob0SiRoot, string fileNameWithExtension) { return String.Empty; }
        /// <summary>
        /// Remove a selected format in the parameter number.
        /// </summary>
        /// <param name="idJob"></param>
        /// <returns>true if all changes are done.</returns>
        public bool DELETE_JOB(string idJob) { return false; }
        /// <param name="fontName"></param>
        /// <returns>true if all changes are done.</returns>
        public bool FONT_INFO(string fontName) { return false; }
        /// <summary>
        /// To refresh FIR library after adding new format in the printer. If upgrade is done properly, 
        /// the new archive will automatically restart printer.
        /// </summary>
        /// <returns>true if all changes are done.</returns>
        public bool FORMAT_RFRSH() { return false; }
        /// <summary>
        /// Get the current ID of the encoder. to be used in multiple printers working at same conveyor, the ID of the encoder detected will identify the printer.
        /// </summary>
        /// <returns>-9999(out of range), 0..31 if the encoder is connected to the printer.</returns>
        public int GET_ID() { return -1; }
        /// <summary>
        /// Get SW revision from the printer.
        /// </summary>
        /// <returns>Software revision number Id.</returns>
        public string VERSION() { return String.Empty; }
        /// <summary>
        /// Get SW revision from the printer.
        /// </summary>
        /// <returns>Software revision number Id.</returns>
        public String[] VERSION_REVISION() { return null; }
        /// <summary>
        /// Print a buffer. 
        /// </summary>
        /// <param name="idJob">
        /// Format to print 0..255.
        /// </param>
        /// <param name="offset">
        /// -Format distance 0..100%											
        /// -Height: 0..20000px. label only with images									
        /// -Height: 0..(20000px - labelheight). if external listings used.
        /// Division factor based on head scenarios: 5  8  10  16  28  30  32  40  50  56  64;								
        /// Only the next multiplier are suitable for correct change format through indexes										
        /// head: 0 = Main_Head,										
        ///       1 = Aux_Head0, 										
        ///       2 = Aux_Head1, 
        ///       3 = Aux_Head2, 
        ///       4 = Aux_Head3, 
        ///       5 = Aux_Head4, 
        ///       6 = Aux_Head5, 
        ///       7 = Aux_Head6,										
        ///       8 = Aux_Head7
        /// </param>
        /// <param name="vars">
        /// Fields sent in the column 13 of the listing file.
        /// Max 12 fields of 1024 chars.
        /// </param>
        /// <param name="dicVariables">Dynamic (Site to site) Data.</param>
        /// <returns>true if all changes are done.</returns>
        public bool IMPR(string idJob, string offset, string vars, Dictionary<string, string> dicVariables) { return false; }
        #region NO_UTILITZATS_EX-UBSML
        /// <summary>
        /// List content of the directory on the printer.
        /// </summary>
        /// <param name="path"></param>
        /// <returns>A list of files in the path indicate, between ",".</returns>
        public string[] GET_PATH(string path) { return null; }
        /// <summary>
        /// Delete the file. only it files (example test.ubf).
        /// </summary>
        /// <param name="pathfile"></param>
        /// <returns>true if all changes are done.</returns>
        public bool DELETE_FILE(string pathfile) { return false; }
        #endregion NO_UTILITZATS_EX-UBSML
        
        public string AdressIp = "192.168.1.1";

        #region TCPCONNECTION
        private TJX_2_6()
        {     
        }

        public static TJX_2_6 Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TJX_2_6();
                   return _instance;
                }
                return _instance;
            }
        }
        #endregion TCPCONNECTION

        #region PROTOCOL
        #region TCP/IP_connection

        public Socket Conectar()
        {
            /* Cream un nou socket per poder connectar amb la TIJ */
            Socket serverSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            /* Cream un EndPoint amb l'adreça i port on es connectarà la TIJ */
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(this.AdressIp), 9900);

            try
            {
                /* Connectam amb la TIJ */
                serverSock.Connect(ep);
                return serverSock;
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                Console.WriteLine("Error: {0}", ex.ToString());
                serverSock.Close();
                return null;
            }
        }
        /// <summary>
        /// Send the command to te printer
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tout"></param>
        /// <returns></returns>
        internal string SendData(string data, int timeout, ref bool tout)
        {
            tout = false;
            /* Cream un buffer per tal de guasrdar la petició */
            byte[] sendBytes;
            /* Cream un string per tal de guardar la resposta */
            string respStr = string.Empty;
            Socket serverSock = null;

            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                if (pingSender.Send(this.AdressIp, timeout).Status != System.Net.NetworkInformation.IPStatus.Success)
                {
                    throw new Exception("Could not reach network destination");
                }
                /* Connectam */
                serverSock = Conectar();
                /* Codificam la comanda en utf8 i la guardam al buffer */
                sendBytes = Encoding.UTF8.GetBytes(data);
                if (serverSock != null && serverSock.Connected)
                {
                    /* Send command */
                    serverSock.Send(sendBytes, sendBytes.Length, 0);
                    int t = 0;
                    /* Check recpetion dlay */
                    while (serverSock.Available == 0 && t*500 < timeout)
                    {
                        System.Threading.Thread.Sleep(500);
                        t++;
                    }

                    tout = serverSock.Available == 0 && (t * 500) >= timeout;
                    /* While there's data to reed */
                    while (serverSock.Available > 0)
                    {
                        /* Store socket answer in a temporal string*/
                        string tempString;
                        /* Reed the available data in a buffer */
                        byte[] recBytes = new byte[32768]; //Buffer de recepcio
                        serverSock.ReceiveTimeout = timeout;
                        serverSock.Receive(recBytes, 32768, 0);
                        /* Odification to UTF8 */
                        tempString = System.Text.Encoding.UTF8.GetString(recBytes);
                        respStr += tempString.Trim('\0');
                        /* Let the printer to transmit more data */
                        System.Threading.Thread.Sleep(100);
                    }
                }
                return respStr.Trim('\0');
            }
            catch 
            {
                return string.Empty;
            }
            finally
            {
                if (serverSock != null)
                {
                    if (serverSock.IsBound)
                        serverSock.Disconnect(false);
                    serverSock.Close();
                }
            } 
        }
        #endregion TCP/IP_connection

        #region COUNTERS
        /// <summary>
        /// Request the counters of the printer.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, int> protocol_Counters()
        {
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.IPStatus statusPing = pingSender.Send(this.AdressIp, 2000).Status;
                if (statusPing == System.Net.NetworkInformation.IPStatus.Success)
                {
                    bool tout = false;
                    /* Get command transformed in string  */
                    string commandXML = CountersGetXML();
                    /* Send command */
                    string answerPrinter = this.SendData(commandXML, 2000, ref tout);
                    if (!tout)
                    {
                        /* Cast answer */
                        return Cast_Counters(answerPrinter);
                    }
                    else
                    {
                        return new Dictionary<string, int>();
                    }
                }
                else
                {
                    return new Dictionary<string, int>();
                }
            }
            catch
            {
                return new Dictionary<string, int>();
            }
        }
        internal string CountersGetXML()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = System.Xml.Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';

            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");

            xw.WriteStartElement("COUNTERS");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }
        internal Dictionary<string, int> Cast_Counters(string answer)
        {
            /* Dictionary for the return */
            Dictionary<string, int> counters = new Dictionary<string, int>();

            try
            {
                /* Recover the text string received from the printer */ 
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(answer);
                /* This string is what the printer answer briritor should antecipate */ 
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "COUNTERS");
                XmlNode node = doc.SelectSingleNode(xpath);
                if (node.Attributes["Value"].Value == "Yes".ToUpper())
                {
                    /* Exemple of the counters received */
                    /*  <ANSWER Command="COUNTERS" Value="YES">
                        <COUNTER Value="6181661"/>
                        <COUNTER Value="0"/>
                        <COUNTER Value="0"/>
                        <COUNTER Value="0"/>
                        <COUNTER Value="0"/>
                        <COUNTER Value="0"/>
                        <COUNTER Value="0"/>
                        <CUSTOM_COUNTER Value="6181812"/>*/
                    string counterpath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "COUNTER");
                    XmlNodeList counterPath_Nodes = doc.SelectNodes(counterpath);
                    /* Firt index to add, begining by 0 */
                    int index = 0;
                    /* Check if nodes is bigger than 0 */
                    if (counterPath_Nodes.Count > 0)
                    {
                        /* Strore all the conuters into the ditionary*/
                        for (int i = 0; i < counterPath_Nodes.Count; i++)
                        {
                            int value = Convert.ToInt32(counterPath_Nodes[i].Attributes["Value"].Value);
                            counters.Add(i.ToString(), value);
                            index++;
                        }
                    }

                    string Custompath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "CUSTOM_COUNTER");
                    XmlNodeList customCounterPath_Nodes = doc.SelectNodes(Custompath);
                    /* Check if nodes is bigger than 0 */
                    if (customCounterPath_Nodes.Count > 0)
                    {
                        /* Strore all the conuters into the ditionary*/
                        for (int i = 0; i < customCounterPath_Nodes.Count; i++)
                        {
                            int value = Convert.ToInt32(customCounterPath_Nodes[i].Attributes["Value"].Value);
                            counters.Add(index.ToString(), value);
                            index++;
                        }
                    }
                    return counters;
                }
                else
                {
                    return counters;
                }
            }
            catch
            {
                return counters;
            }
        }
        #endregion COUNTERS

        #region ERROR_LIST
        /// <summary>
        /// Error list.
        /// </summary>
        /// <returns>
        /// Dictionary of the error stored in the printer.
        /// </returns>
        /// <remarks>
        /// Possibility Errors: (Not System, Overtemperature, Ink level getting low, Ink level minimum, 
        /// Ink level missed, Cleaning cycle completed, Non serviceable, Purge required, Countdown not Over, 
        /// Print Quality Issue, IO Module Off) 
        /// 1 means that the element is present and 0 that it's not in the current moment.
        /// </remarks>
        public Dictionary<string, string> protocol_Error_List()
        {
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.IPStatus statusPing = pingSender.Send(this.AdressIp, 2000).Status;
                if (statusPing == System.Net.NetworkInformation.IPStatus.Success)
                {
                    bool tout = false;
                    /* Get command transformed in string  */
                    string commandXML = Error_List_GetXML();
                    /* Send command */
                    string answerPrinter = this.SendData(commandXML, 2000, ref tout);
                    if (!tout)
                    {
                        /* Cast answer */
                        return Cast_Error_List(answerPrinter);
                    }
                    else
                    {
                        return new Dictionary<string, string>();
                    }
                }
                else
                {
                    return new Dictionary<string, string>();
                }
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }
        internal string Error_List_GetXML()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = System.Xml.Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';

            xw.WriteStartDocument(false);
            /* Start command XML structure */
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("ERROR_LIST");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }
        internal Dictionary<string, string> Cast_Error_List(string answer)
        {
            /* Dictionary for the return */
            Dictionary<string, string> errorList = new Dictionary<string, string>();

            try
            {
                /* Recover the text string received from the printer */ 
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(answer);
                /* This string is what the printer answer briritor should antecipate */ 
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "ERROR_LIST");
                XmlNode node = doc.SelectSingleNode(xpath);
                if (node.Attributes["Value"].Value == "Yes".ToUpper())
                {
                    /* 
                     * <ANSWER Command="ERROR_LIST" Value="YES">
                     * <ERRFLAG Name="ERR_NotSystemOn" Value="0"/>
                     * <ERRFLAG Name="ERR_Overtemperature" Value="0"/>
                     * <ERRFLAG Name="ERR_InkLevelGettingLow" Value="0"/>
                     * <ERRFLAG Name="ERR_InkLevelMinimum" Value="0"/>
                     * <ERRFLAG Name="ERR_InkLevelMissed" Value="0"/>
                     * <ERRFLAG Name="ERR_CleaningCycleCompleted" Value="0"/>
                     * <ERRFLAG Name="ERR_NonServiceable" Value="0"/>
                     * <ERRFLAG Name="ERR_PurgeRequired" Value="0"/>
                     * <ERRFLAG Name="ERR_CountdownNotOver" Value="1"/>
                     * </ANSWER/>
                    */
                    string errflagpath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "ERRFLAG");
                    XmlNodeList errflagpath_Nodes = doc.SelectNodes(errflagpath);
                    if (errflagpath_Nodes.Count > 0)
                    {
                        for (int i = 0; i < errflagpath_Nodes.Count; i++)
                        {
                            string name = errflagpath_Nodes[i].Attributes["Name"].Value;
                            string value = errflagpath_Nodes[i].Attributes["Value"].Value;
                            /* Stor the error in the dictionary */ 
                            if (!errorList.ContainsKey(name))
                            {
                                errorList.Add(name, value);
                            }
                        }
                    }
                    return errorList;
                }
                else
                {
                    return errorList;
                }
            }
            catch
            {
                return errorList;
            }
        }
        #endregion ERROR_LIST

        #region FORMAT_LIST
        /// <summary>
        /// Requests all the formats available in directory root/formats.
        /// This command only generates a list of the available labels, but it does not recovered the label or it previous it.It needs additional commands.
        /// </summary>
        /// <returns>A Dictionary with all the formats/labels available in the printer.</returns>
        public Dictionary<string, string> protocol_Format_List()
        {
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.IPStatus statusPing = pingSender.Send(this.AdressIp, 2000).Status;
                if (statusPing == System.Net.NetworkInformation.IPStatus.Success)
                {
                    bool tout = false;
                    /* Get command transformed in string  */
                    string commandXML = Format_List_GetXML();
                    /* Send command */
                    string answerPrinter = this.SendData(commandXML, 2000, ref tout);
                    if (!tout)
                    {
                        /* Cast answer */
                        Dictionary<string, string> formatos = Cast_Format_List(answerPrinter);
                        if (formatos.Count == 0)
                        {
                            formatos = TJX_2_5.Instance.CopiaDelIndexDeLaTJX(this.AdressIp);
                        }
                        return formatos;
                    }
                    else
                    {
                        return new Dictionary<string, string>();
                    }
                }
                else
                {
                    return new Dictionary<string, string>();
                }
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }
        internal string Format_List_GetXML()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = System.Xml.Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';

            xw.WriteStartDocument(false);
            /* Start command XML structure */
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("FORMAT_LIST");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }
        internal Dictionary<string, string> Cast_Format_List(string answer)
        {
            /* Dictionary for the return */
            Dictionary<string, string> formatList = new Dictionary<string, string>();

            try
            {
                /* Recover the text string received from the printer */ 
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(answer);
                /* <ANSWER Command="FORMAT_LIST" Value="OK">
                 * <FORMAT Value="000=0000,0000001013ProvaColorMixte19_0.ubf"/>
                 * <FORMAT Value="001=0000,0000001014ProvaColorMixte_1_1.ubf"/>
                 * <FORMAT Value="002=0000,0000001015ProvaColorMixte_2.ubf"/>
                 * </ANSWER>
                 * This string is what the printer answer briritor should antecipate */ 
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "FORMAT_LIST");
                XmlNode node = doc.SelectSingleNode(xpath);
                if (node.Attributes["Value"].Value == "Yes".ToUpper() || node.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string lenth = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "FORMAT");
                    XmlNodeList lenth_Nodes = doc.SelectNodes(lenth);
                    if (lenth_Nodes.Count > 0)
                    {
                        for (int i = 0; i < lenth_Nodes.Count; i++)
                        {
                            string valueNetejada = lenth_Nodes[i].Attributes["Value"].Value;
                            string[] aux = valueNetejada.Split('=');
                            /* First part of aux is the key and the rest the value */
                            if (aux.Length == 3)
                            {
                                if (!formatList.ContainsKey(aux[0]))
                                {
                                    formatList.Add(aux[0], aux[1].ToString() + "," + aux[2].ToString());
                                }
                            }
                            else
                            {
                                if (!formatList.ContainsKey(aux[0]))
                                {
                                    formatList.Add(aux[0], aux[1].ToString());
                                }
                            }
                        }
                    }
                    return formatList;
                }
                else
                {
                    return formatList;
                }
            }
            catch
            {
                return formatList;
            }
        }
        #endregion FORMAT_LIST

        #region GET_Status
        public string protocol_Get_Status()
        {
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.IPStatus statusPing = pingSender.Send(this.AdressIp, 2000).Status;
                if (statusPing == System.Net.NetworkInformation.IPStatus.Success)
                {
                    bool tout = false;
                    /* Get command transformed in string  */
                    string commandXML = Get_Status_GetXML();
                    /* Send command */
                    string answerPrinter = this.SendData(commandXML, 2000, ref tout);
                    if (!tout)
                    {
                        /* Cast answer */
                        return Cast_Get_Status(answerPrinter);
                    }
                    else
                    {
                        return "false";
                    }
                }
                else
                {
                    return "false";
                }
            }
            catch
            {
                return "false";
            }
        }
        internal string Get_Status_GetXML()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = System.Xml.Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            /* Start command XML structure */
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("GET_STATUS");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }
        internal string Cast_Get_Status(string answer)
        {
            string status = string.Empty;
            try
            {
                /* Recover the text string received from the printer */ 
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(answer);
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "GET_STATUS");
                XmlNode node = doc.SelectSingleNode(xpath);
                if (node.Attributes["Value"].Value == "Yes".ToUpper())
                {
                    /* <ANSWER Command="GET_STATUS" Value="...">
                     * <STATUS Value="..."/>
                     * </ANSWER> */
                    string str_doc_info = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                    XmlNodeList string_doc_info = doc.SelectNodes(str_doc_info);
                    if (string_doc_info.Count > 0)
                    {
                        for (int i = 0; i < string_doc_info.Count; i++)
                        {
                           string valueNetejada = string_doc_info[i].Attributes["Value"].Value;
                           status = Convert.ToString(valueNetejada);
                        }
                    }
                    return status;
                }
                else
                {
                    return status;
                }
            }
            catch
            {
                return status;
            }
        }
        #endregion GET_Status

        #region IMPRIMIR_JOB
        /// <summary>
        /// Print a job with its variables.
        /// </summary>
        /// <param name="idJob">Format to print.</param>
        /// <param name="offset">Offset of the print.</param>
        /// <param name="vars">Fields of the listing file.</param>
        /// <param name="dicVariables">Variables to send, name and value.</param>
        /// <returns>Return the if command has been completed qith success of fail.</returns>
        public bool protocol_Impr(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.IPStatus statusPing = pingSender.Send(this.AdressIp, 2000).Status;
                if (statusPing == System.Net.NetworkInformation.IPStatus.Success)
                {
                    bool tout = false;
                    /* Get command transformed in string  */
                    string commandXML = Get_Impr_GetXML(Convert.ToInt16(idJob), dicVariables);
                    /* Send command */
                    string answerPrinter = this.SendData(commandXML, 2000, ref tout);
                    if (!tout)
                    {
                        /* Cast answer */
                        return Cast_Get_Impr(answerPrinter);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        internal string Get_Impr_GetXML(int job, Dictionary<string, string> variables)
        {
            string idjob = job.ToString();
            idjob = idjob.PadLeft(3, '0');
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = System.Xml.Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';

            xw.WriteStartDocument(false);
            /* Start command XML structure */
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("IMPR");
            /* Start format */
            xw.WriteAttributeString("Format", idjob.ToString());
            /* Add all the variables */
            foreach (string s in variables.Keys)
            {
                xw.WriteStartElement("VARIABLE");
                //Key = Name And Value = Value
                xw.WriteAttributeString("Name", s);
                xw.WriteStartAttribute("Value");
                xw.WriteString(variables[s]);
                xw.WriteEndAttribute();
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }
        internal bool Cast_Get_Impr(string answer)
        {
            bool Success = false;
            try
            {
                /* Recover the text string received from the printer */ 
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(answer);
                /* <ANSWER Value="YES | NO" /> */
                string xpath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                XmlNode node = doc.SelectSingleNode(xpath);
                try
                {
                    /* Node is a bool, the node return could be fail. */ 
                    Success = Convert.ToBoolean(node.Attributes["Value"].Value);
                }
                catch
                {
                    Success = false;
                }
                return Success;
            }
            catch
            {
                return Success;
            }
        }
        #endregion IMPRIMIR_JOB

        #region PRINT_STATUS
        /// <summary>
        /// Print with parameter
        /// </summary>
        /// <param name="print">true to start a print, false to finish a print</param>
        /// <returns></returns>
        public bool protocol_Print_Status(bool print)
        {
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.IPStatus statusPing = pingSender.Send(this.AdressIp, 2000).Status;
                if (statusPing == System.Net.NetworkInformation.IPStatus.Success)
                {
                    bool tout = false;
                    /* Get command transformed in string  */
                    string commandXML = Print_Status_GetXML(print);
                    /* Send command */
                    string answerPrinter = this.SendData(commandXML, 2000, ref tout);
                    if (!tout)
                    {
                        /* Cast answer */
                        return Cast_Print_Status(answerPrinter);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        internal string Print_Status_GetXML(bool imprimir)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = System.Xml.Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';

            xw.WriteStartDocument(false);
            /* Start command XML structure */
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("PRINT_STATUS");
            xw.WriteStartAttribute("Value");
            if (imprimir)
                xw.WriteRaw("Yes");
            else
                xw.WriteRaw("No");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }
        internal bool Cast_Print_Status(string answer)
        {
            bool Success = false;
            try
            {
                /* Recover the text string received from the printer */
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(answer);
                /* <ANSWER Value="YES | NO" /> */
                string xpath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                XmlNode node = doc.SelectSingleNode(xpath);
                try
                {
                    Success = Convert.ToBoolean(node.Attributes["Value"].Value);
                }
                catch
                {
                    Success = false;
                }
                return Success;
            }
            catch
            {
                return Success;
            }
        }
        #endregion PRINT_STATUS

        #region VERSION
        /// <summary>
        /// Get the version of the printer.
        /// </summary>
        /// <returns>Return the version in a string example "01.08"</returns>
        public string protocol_Version()
        {
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.IPStatus statusPing = pingSender.Send(this.AdressIp, 1000).Status;
                if (statusPing == System.Net.NetworkInformation.IPStatus.Success)
                {
                    bool tout = false;
                    /* Get command transformed in string  */
                    string commandXML = Get_Version_GetXML();
                    /* Send command */
                    string answerPrinter = this.SendData(commandXML, 1000, ref tout);
                    if (!tout)
                    {
                        /* Cast answer */
                        return Cast_Version(answerPrinter);
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }
        internal string Cast_Version(string answer)
        {
            string v = string.Empty;
            try
            {
                /* Recover the text string received from the printer */
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(answer);
                /* '<ANSWER Command="VERSION" Value="OK">
                 * '<APPLICATION Value="01" />
                 * '<APPLICATION Value="08" />
                 * '</ANSWER>
                 * This string is what the printer answer briritor should antecipate */
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "VERSION");
                XmlNode node = doc.SelectSingleNode(xpath);
                if (node.Attributes["Value"].Value == "OK")
                {
                    string lenth = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "APPLICATION");
                    XmlNodeList lenth_Nodes = doc.SelectNodes(lenth);
                    string appl_rev = string.Empty;
                    string fpga_rev = string.Empty;
                    if (lenth_Nodes.Count == 2)
                    {
                        appl_rev = lenth_Nodes[0].Attributes["Value"].Value;
                        fpga_rev = lenth_Nodes[1].Attributes["Value"].Value;
                        v = appl_rev + "." + fpga_rev;
                    }
                    return v;
                }
                else
                {
                    return v;
                }
            }
            catch
            {
                return v;
            }
        }
        internal string Get_Version_GetXML()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = System.Xml.Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';

            xw.WriteStartDocument(false);
            /* Start command XML structure */
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("VERSION");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }
        #endregion VERSION

        public void setAdressIp(string ip)
        {
            AdressIp = ip;
        }
        #endregion PROTOCOL

        #region API_TIJ

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        private object lockObj = new object();

        /// <summary>
        /// Try the open connection with te printer.
        /// </summary>
        /// <param name="ipAddress">IP address of the prindter.</param>
        /// <returns>return true if the conection with te printer whas correct. If the printer is not a TJX return false</returns>
        public bool GetEsUnTJX(string ipAddress)
        {
            lock (lockObj)
            {
                try
                {
                    bool es_TJX = false;
                    int iRet = AbrirMaquina(ipAddress);
                    if (iRet==0)
                    {
                        uint uVer;
                        es_TJX = API_Funciones_TIJ.LinkMasterHR_Test(out uVer);
                    }
                    return es_TJX;
                }
                catch 
                {
                    return false;
                }
                finally
                {
                    CerrarMaquina();
                }
            }
        }
        public AtributosComunesITJX.TJXStatusEnum GetStatus(string ipAddress)
        {
            lock (lockObj)
            {
                try
                {
                    int iRet = AbrirMaquina(ipAddress);
                    if (iRet==0)
                    {
                        uint state;
                        iRet = API_Funciones_TIJ.LinkMasterHR_Print_State(0, out state);
                        if (state == 3)
                        {
                            return AtributosComunesITJX.TJXStatusEnum.Printing;
                        }
                        else if (state == 2)
                        {
                            return AtributosComunesITJX.TJXStatusEnum.Paused;
                        }
                        else
                        {
                            return AtributosComunesITJX.TJXStatusEnum.Unknown;
                        }
                    }
                    else
                    {
                        return AtributosComunesITJX.TJXStatusEnum.Error;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return AtributosComunesITJX.TJXStatusEnum.Error;
                }
                finally
                {
                    CerrarMaquina();   
                }
            }
        }
        private int AbrirMaquina(string ipAddress)
        {                                
            StringBuilder strb = new StringBuilder(ipAddress);
            return API_Funciones_TIJ.LinkMasterHR_Open(strb, 0);
        }
        private int AbrirMaquinaProtocolo(string ipAddress)
        {
            StringBuilder strb = new StringBuilder(ipAddress);
            int puerto = 9900;
            return API_Funciones_TIJ.LinkMasterHR_Open(strb, puerto);
        }
        private int CerrarMaquina()
        {
            return API_Funciones_TIJ.LinkMasterHR_Close();
        }

        public int EnviarFicheroRutasCompletas(string ip, string localName, string remoteName)
        {
            return FileSend(ip, localName, remoteName);
        }
        public int RecuperarFicheroRutasCompletas(string ip, string localName, string remoteName)
        {
            return FileRecv(ip, localName, remoteName);
        }
        
       private int FileRecv(string ipAddress, string localName, string remoteName)
        {
            lock (lockObj)
            {
                int status = AbrirMaquina(ipAddress);
                if (status == 0)
                {
                    try
                    {
                        using (FileStream fh = new FileStream(localName, FileMode.Create, FileAccess.Write))
                        {
                            int tamanyotranf = 0;
                            StringBuilder filename = new StringBuilder(remoteName);
                            /* Open file RO */
                            status = API_Funciones_TIJ.LinkMasterHR_FS_Open(filename, (uint)API_Funciones_TIJ.FS.READ);
                            /* Check */
                            if (status != 0)
                            {
                                return -2;
                            }
                            else
                            {
                                int count, total;
                                uint counttx;
                                byte[] buff = new byte[2048];
                                /* Memory to copy the copy ftp block */
                                IntPtr u = Marshal.AllocCoTaskMem(2048);
                                /* Set number of bytes recovered to 0 */
                                total = 0;
                                /* While exits correctly */
                                while (true)
                                {
                                    /* Reed 2048 bytes from the FTP */
                                    status = API_Funciones_TIJ.LinkMasterHR_FS_Read(2048, u, out counttx);
                                    /* Check recovering */
                                    if (status != 0)
                                    {
                                        break;
                                    }
                                    /* Check bytes reededing */
                                    if (counttx == 0)
                                    {
                                        break;
                                    }
                                    /* Copy fram the unmanaged memory to a managed array */
                                    Marshal.Copy(u, buff, 0, (int)counttx);
                                    //Total de bytes recibidos
                                    tamanyotranf = tamanyotranf + (int)counttx;
                                    count = 0;
                                    /* Trasnfer the recieved data to the file */
                                    try
                                    {
                                        fh.Write(buff, 0, (int)counttx);
                                        count = (int)counttx;
                                    }
                                    catch (System.IO.IOException exwrite)
                                    {
                                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exwrite.ToString());
                                        count = 0;
                                    }
                                    /* Check if copied the same as the ammount of data reeded */
                                    if (count != counttx)
                                    {
                                        break;
                                    }
                                    /* Total of bytes copied in the file*/
                                    total += count;
                                }
                                /* Free reeding data */
                                Marshal.FreeCoTaskMem(u);
                                /* Check file recovred correct */
                                if (total != tamanyotranf)
                                {
                                    return -4;
                                }
                                fh.Close();
                            }
                        }
                    }
                    catch
                    {
                        return -1;
                    }
                    finally
                    {
                        /* Close FTP Client */
                        API_Funciones_TIJ.LinkMasterHR_FS_Close();
                        CerrarMaquina();
                    }
                    return 0;
                }
                else
                {
                    CerrarMaquina();
                    return -1;
                }
            }
        }
        private int FileSend(string ipAddress, string localName, string remoteName)
        {
            lock (lockObj)
            {
                /* Open ehernet connection */
                int status = AbrirMaquina(ipAddress);
                if (status == 0)
                {
                    try
                    {
                    using (FileStream fs = new FileStream(localName, FileMode.Open, FileAccess.Read))
                    {
                        try
                        {
                            /* Ammount of byte reeded */
                            int tamanyoEnviamet = (int)(fs.Length);
                            /* Close conection ftp */
                            status = API_Funciones_TIJ.LinkMasterHR_FS_Close();
                            /* Open stream buffer */
                            StringBuilder filename = new StringBuilder(remoteName);
                            /* Open stream of data to send */
                            status = API_Funciones_TIJ.LinkMasterHR_FS_Open(filename, (uint)API_Funciones_TIJ.FS.CREATE);
                            if (status != 0)
                            {
                                CerrarMaquina();
                                return -2;
                            }
                            else
                            {
                                int count, total;
                                uint counttx;
                                byte[] buff = new byte[1024];
                                /* Create memory in the SO */
                                IntPtr u = Marshal.AllocCoTaskMem(1024);
                                /* Sen of bytes readed */
                                total = 0;
                                /* While there's data to read */
                                while (true)
                                {
                                    count = fs.Read(buff, 0, 1024);
                                    /* Check */
                                    if (count <= 0)
                                    {
                                        break;
                                    }
                                    /* Copy managed memory in the unmanaged SO*/
                                    Marshal.Copy(buff, 0, u, count);
                                    /* Call to the TIJ SD to send the new
                                     * file, stored in the unamanaged meory */
                                    status = API_Funciones_TIJ.LinkMasterHR_FS_Write((uint)count, u, out counttx);
                                    /* Check if send incorrect */
                                    if (status != 0)
                                    {
                                        break;
                                    }

                                    //Si no hemos podido copiar todos los bytes en el TJX
                                    if (count != (int)(counttx))
                                    {
                                        break;
                                    }
                                    total += count;
                                }
                                /* Free memory in the SO */
                                Marshal.FreeCoTaskMem(u);
                                /* Close conection */
                                status = API_Funciones_TIJ.LinkMasterHR_FS_Close();

                                /* Check if conection close correctly */
                                if (status != 0)
                                {
                                    CerrarMaquina();
                                    return -3;
                                }
                                //Si no hemos podido copiar todos los bytes en el TJX
                                if (total != tamanyoEnviamet)
                                {
                                    CerrarMaquina();
                                    return -4;
                                }
                                /* Close conection */
                                CerrarMaquina();
                                fs.Close();
                            }
                        }
                        catch
                        {
                            CerrarMaquina();
                            return -1;
                        }
                    }
                    }
                    catch
                    {
                        CerrarMaquina();
                        return -1;
                    }
                    return 0;
                }
                else
                {
                    CerrarMaquina();
                    return -1;
                }
            }
        }
        
       public Bitmap SymbologiaBarcode(string symbologia, StringBuilder textoBarcode, 
           double y2, int pValorRotateTIJ, int pValorModeTIJ, int pValorBoxTIJ, float scaleTIJ, int pValorHrtTIJ) 
       {
           lock (lockObj)
           {
               IntPtr valor;
               Bitmap bmp = Properties.Resources.ErrorCreacionCodigoDeBarras;
               try
               {
                   switch (symbologia)
                   {
                       case "EAN - 8":
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_ean(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                       case "EAN - 13":
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_ean(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                       case "71":   //DataMatrix
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_datamatrix(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                       case "20":   //CODE 128
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_code128(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 100);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                       case "8":   //CODE39
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_code39(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                       case "3":   //CODE25 INTERLEAVED
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_code25(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   3,//3 = Interleaved Referred to as SCODE_ILV (Interleaved 2 of 5)
                                   0,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                       case "7":   //CODE25 Industrial
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_code25(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   7,//7 = Industrial Referred to as SCODE_IND (Industrial 2 of 5) 
                                   0,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }

                       case "89":   //ITF-14
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_itf14(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   600, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 600, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }

                       case "51":   //EAN-2
                           break;
                       
                       case "58":   //QRCode
                           try
                           {
                               y2 = y2 * 3.333;
                               valor = API_Funciones_Barcode_TIJ.zintlabel_qr(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//1 = visualize text, NO HUMAN REABLE ERROR.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                       case "135": //UPC-A
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_upc(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270º a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   34,//UPC-A = 34
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                       case "136": //UPC-E
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_upc(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   300, //bmpEscala,//300 = Default,,//40 filas = Default,
                                   Convert.ToInt32(y2),
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270º a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   37,//UPC-E = 37
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                               break;
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                       case "80":   //CODABAR
                           try
                           {
                               valor = API_Funciones_Barcode_TIJ.zintlabel_databar_stacked_omni(
                                   textoBarcode,
                                   0, //origen_Columnas,
                                   0, //origen_Filas,
                                   600, //bmpEscala,//300 = Default,
                                   Convert.ToInt32(y2),  //300 = Default,//40 filas = Default,
                                   pValorRotateTIJ,//0 = Default, 90º a la derecha, 180º a la derecha, 270 a la derecha.,
                                   pValorModeTIJ,// 0 = Default texto en la parte superior; 1 = texto en la parte inferior del codigo de barras, 
                                   pValorBoxTIJ,//0 true it's a pizzarra of the code the code is in white, false it's white pizzarra with the number of black,
                                   scaleTIJ,//0 value to reduct the value scale from the barcode,
                                   pValorHrtTIJ//0 = visualize text human redeable.
                                   );
                               bmp = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(valor, 0, 0, 300, 0);
                               API_Funciones_Barcode_TIJ.zintlabel_delete(valor);
                           }
                           catch
                           {
                               return Properties.Resources.ErrorCreacionCodigoDeBarras;
                           }
                           break;
                   }
                   return bmp;
               }
               catch
               {
                   return bmp;
               }
           }
       }
       public ArrayList devolverFicheroUBF(string ippAddres, StringBuilder ruta)
       {
           lock (lockObj)
           {
               ArrayList alFicheros = new ArrayList();
               int a;
               int status = AbrirMaquina(ippAddres);
               if (status > -1)
               {
                   a = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                   StringBuilder directory = new StringBuilder(64);
                   a = 1;
                   while (a != 0 && a!=-1)
                   {
                       a = API_Funciones_TIJ.LinkMasterHR_FS_Readdir(directory);
                       if (a > 0 && directory.ToString().EndsWith(".ubf"))
                       {
                           string foldername = directory.ToString();
                           alFicheros.Add(foldername);
                           break;
                       }
                   }
               }
               CerrarMaquina();
               System.Threading.Thread.Sleep(2000);
               return alFicheros;
           }
       }
       public ArrayList devolverFormatIni(string ippAddres, StringBuilder ruta)
       {
           lock (lockObj)
           {
               ArrayList alFicheros = new ArrayList();
               int a;
               int status = AbrirMaquina(ippAddres);
               if (status > -1)
               {
                   a = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                   StringBuilder directory = new StringBuilder(64);
                   a = 1;
                   while (a != 0 && a != -1)
                   {
                       a = API_Funciones_TIJ.LinkMasterHR_FS_Readdir(directory);
                       if (a > 0 && directory.ToString().EndsWith(".ini"))
                       {
                           string foldername = directory.ToString();
                           alFicheros.Add(foldername);
                           break;
                       }
                   }
               }
               CerrarMaquina();
               System.Threading.Thread.Sleep(2000);
               return alFicheros;
           }
       }
       public ArrayList devolverDirectoriosTJX(string ipAddress, StringBuilder ruta)
       {
           lock (lockObj)
           {
               ArrayList alDirectorios = new ArrayList();
               int status = AbrirMaquina(ipAddress);
               if (status > -1)
               {
                   int a;
                   a = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                   StringBuilder directory = new StringBuilder(64);
                   a = 1;
                   API_Funciones_TIJ.LinkMasterHR_FS_Open(ruta, 1);
                   while (a != 0 && a != -1)
                   {
                       a = API_Funciones_TIJ.LinkMasterHR_FS_Readdir(directory);
                       if (a > 0)
                       {
                           string foldername = directory.ToString();
                           alDirectorios.Add(foldername);
                       }
                   }
               }
               CerrarMaquina();
               return alDirectorios;
           }
       }
       public string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
       {
           string nds = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
           string aux = valor;
           if (aux.Contains(","))
           {
               aux = aux.Replace(',', Convert.ToChar(nds));
           }
           else if (aux.Contains("."))
           {
               aux = aux.Replace('.', Convert.ToChar(nds));
           }
           return aux;
       }
        public int enviarConfigIni(
            string ip,
            Dictionary <string,string> dicLamp,
            Dictionary <string,string> dicBaseTime,
            Dictionary <string,string> dicPrint,
            Dictionary <string,string> dicFiring,
            Dictionary <string,string> dicCell
            )
        {
            lock (lockObj)
            {
                try
                {
                    StringBuilder strbDirectory = new StringBuilder(ip);
                    string mask = strbDirectory.ToString().Replace(".", "_");

                    if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\tjx" + mask + ".ini"))
                    {
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\tjx" + mask + ".ini");
                    }
                    string auxConfig = @"C:\BRIRITOR\CONFIGURATION\tjx" + mask + ".ini";
                    if (!System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\tjx" + mask + ".ini"))
                    {
                        System.IO.FileStream fs = System.IO.File.Create(@"C:\BRIRITOR\CONFIGURATION\tjx" + mask + ".ini");
                        fs.Close();
                    }

                    bool resultado = CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(
                        auxConfig, 
                        dicLamp,
                        dicBaseTime,
                        dicPrint,
                        dicFiring,
                        dicCell);
                    if (resultado)
                    {
                        int result = FileSend(ip, @"C:\BRIRITOR\CONFIGURATION\config.ini", "0:\\config.new");
                        if (result != 0)
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                    return 0;
                }
                catch
                {
                    return -1;
                }
            }
        }
        public int GuardarConfigNewEnUnPen(
            string pen, 
            Dictionary<string, string> dicLamp, 
            Dictionary<string, string> dicBaseTime, 
            Dictionary<string, string> dicPrint, 
            Dictionary<string, string> dicFiring, 
            Dictionary<string, string> dicCell)
        {
            lock (lockObj)
            {
                try
                {
                    if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini"))
                    {
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini");
                    }
                    string auxConfig = @"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini";
                    if (!System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini"))
                    {
                        System.IO.FileStream fs = System.IO.File.Create(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini");
                        fs.Close();
                    }
                    bool resultado = CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(
                        auxConfig, 
                        dicLamp,
                        dicBaseTime,
                        dicPrint,
                        dicFiring,
                        dicCell);
                    if (resultado)
                    {
                        int result;
                        try
                        {
                            if (System.IO.File.Exists(System.IO.Path.Combine(pen, "config.new")))
                            {
                                System.IO.File.Delete(System.IO.Path.Combine(pen, "config.new"));
                            }
                            System.IO.File.Copy(@"C:\BRIRITOR\CONFIGURATION\config.ini", System.IO.Path.Combine(pen, "config.new") );            
                            
                            result = 0;
                        }
                        catch (Exception ex)
                        {
                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            result = -1;
                        }
              
                        return result;
                    }
                    else
                    {
                        return -1;
                    }
                }
                catch
                {
                    return -1;
                }
            }
        }
        
        private bool CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(
            string rutaFicheroConfiguracion,
            Dictionary<string, string> dicLamp,
            Dictionary<string, string> dicBaseTime,
            Dictionary<string, string> dicPrint,
            Dictionary<string, string> dicFiring,
            Dictionary<string, string> dicCell)
        {
            lock (lockObj)
            {
                try
                {
                    string aux = string.Empty;
                    if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\config.ini"))
                    {
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\config.ini");
                    }
                    if (System.IO.File.Exists(rutaFicheroConfiguracion))
                    {
                        string splitPathConfig = System.IO.Path.Combine(@"C:/BRIRITOR/CONFIGURATION", "config.ini");

                        using (StreamWriter sw = new StreamWriter(splitPathConfig, true))
                        {

                            sw.WriteLine("[lamp]");
                            sw.WriteLine("distance=" + dicLamp["distance"].ToString());
                            sw.WriteLine("offset=" + dicLamp["offset"].ToString());
                            sw.WriteLine("enabled=" + dicLamp["enabled"].ToString());
                            sw.WriteLine("pwmpower=" + dicLamp["pwm"].ToString());

                            sw.WriteLine("[print]");
                            sw.WriteLine("horizres=" + dicPrint["horizres"].ToString());
                            sw.WriteLine("nozzle_col=" + dicPrint["nozzle_col"].ToString());
                            if (dicPrint["rev_print"].ToString().Equals("0"))
                            {
                                sw.WriteLine("rev_print=0");
                            }
                            else
                            {
                                sw.WriteLine("rev_print=1");
                            }
                            sw.WriteLine("hs=" + dicPrint["hs"].ToString());

                            sw.WriteLine("[cell]");
                            sw.WriteLine("mode=" + dicCell["mode"].ToString());
                            if (dicCell["mode"].ToString().Equals("1"))
                            {
                                sw.WriteLine("period=" + dicCell["period"].ToString());
                            }
                            else if (dicCell["mode"].ToString().Equals("2"))
                            {
                                sw.WriteLine("distance=" + dicCell["distance"].ToString());
                            }

                            sw.WriteLine("[basetime]");
                            sw.WriteLine("mode=" + dicBaseTime["mode"].ToString());
                            sw.WriteLine("speed=" + Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(dicBaseTime["speed"])).ToString(System.Globalization.CultureInfo.InvariantCulture));
                            sw.WriteLine("enc_pulses=" + dicBaseTime["enc_pulses"].ToString());
                            sw.WriteLine("enc_length=" + dicBaseTime["enc_length"].ToString());

                            sw.WriteLine("[firing]");
                            try
                            {
                                int auxPulsoEscritura = Convert.ToInt32(dicFiring["pulsewidth"].ToString());
                                int auxPulsoCalentamiento = Convert.ToInt32(dicFiring["pulsewarming"].ToString());
                                int auxVoltaje = Convert.ToInt32(dicFiring["voltage"].ToString());
                                int auxcalentamiento = Convert.ToInt32(dicFiring["warming"].ToString());
                                int auxfreq = Convert.ToInt32(dicFiring["frequency"].ToString());
                                int auxSpitting = Convert.ToInt32(dicFiring["spitting"].ToString());

                                sw.WriteLine("pulsewidth=" + auxPulsoEscritura.ToString());
                                sw.WriteLine("pulsewarming=" + auxPulsoCalentamiento.ToString());
                                sw.WriteLine("voltage=" + auxVoltaje.ToString());
                                sw.WriteLine("warming=" + auxcalentamiento.ToString());
                                sw.WriteLine("frecuency=" + auxfreq.ToString());
                                sw.WriteLine("spitting=" + auxSpitting.ToString()); 
                            }
                            catch
                            {
                                sw.WriteLine("pulsewidth=1900");
                                sw.WriteLine("pulsewarming=500");
                                sw.WriteLine("voltage=20000");
                                sw.WriteLine("warming=5000");
                                sw.WriteLine("frecuency=12000");
                                sw.WriteLine("spitting=0");
                            }
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
                
            }
        }
       public int getVersionDeLaMaquina( string ip, out string sw, out string hw, out string fw, bool lock_Obj = true)
       {
           if (lock_Obj == true)
           {
               lock (lockObj)
               {
                   string version = protocol_Version();
                   string[] versionParts = version.Split('.');
                   if (versionParts.Length == 2)
                   {
                       sw = versionParts[0];
                       fw = versionParts[1];
                       hw = "00";
                   }
                   else
                   {
                       sw = "00";
                       hw = "00";
                       fw = "00";
                   }
               }
               return 0;
           }
           else
           {
               sw = "00";
               hw = "00";
               fw = "00";
               return -1;
           }
       }

       /// <summary>
       /// Devuelve un número binario a partir de un número entero
       /// </summary>
       /// <param name="n"></param>
       /// <returns></returns>
       public string DecimalABinario(int n)
       {
           string Result = "";
           while (n > 0)
           {
               if (n % 2 == 1)
               {
                   Result = "1" + Result;
               }
               else
               {
                   Result = "0" + Result;
               }
               n = n / 2;
           }
            for (int i = 0; i < 8; i++)
            {
                if (Result.Length < 8)
                {
                    Result = "0" + Result;
                }
            }
            return Result;
        }

       /// <summary>
       /// Devuelve un numero entero a partir de un string con un número binario.
       /// </summary>
       /// <param name="num1"></param>
       /// <returns></returns>
       public string BinarioADecimal(string num1)
       {
           double Resultado = 0;
           double num2 = 1;
           string numA = "";

           for (int i = (num1.Length - 1); i >= 0; i--) numA = numA + num1[i].ToString();

           for (int i = 0; i < numA.Length; i++)
           {
               num2 = Convert.ToInt32(numA[i]);
               if (num2 == 49)
               {
                   Resultado += Math.Pow(2, i);
               }
           }
           return Convert.ToString(Resultado);
       }

        /// <summary>
        /// FECHAS Y HORAS DEL PC-TIJ
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public DateTime cargarFechasYHoras(string ipAddress)
        {
            lock (lockObj)
            {
                int status = AbrirMaquina(ipAddress);
                DateTime fechaYHora = DateTime.Now;
                if (status == 0)
                {
                    int segundos, minutos, horas, dia, mes, año;
                    status = API_Funciones_TIJ.LinkMasterHR_DateTime_Read(out dia, out mes, out año, out horas, out minutos, out segundos);
                    if (status == 0)
                    {
                        try
                        {
                            fechaYHora = new DateTime(año, mes, dia, horas, minutos, segundos);
                        }
                        catch
                        {
                            fechaYHora = DateTime.Now;
                        }
                    }
                }
                CerrarMaquina();
                return fechaYHora;
            }
        }
        public int guardarFechaYHora(string ipAddress, int year, int month, int day, int hour, int minutes, int seconds)
        {
            lock (lockObj)
            {
                try
                {
                    int status = AbrirMaquina(ipAddress);
                    if (status == 0)
                    {
                        status = API_Funciones_TIJ.LinkMasterHR_DateTime_Write(day, month, year,
                            hour, minutes, seconds);
                        System.Threading.Thread.Sleep(2000);
                    }
                    CerrarMaquina();
                    return status;
                }
                catch
                {
                    return -1;
                }
                finally
                {
                    CerrarMaquina();
                }
            }
        }

        /// <summary>
        /// Retorna el listado de parámetros configurados en el cartucho.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns>Codigo de retorno y lista de parámetros del cartucho.</returns>
        public Dictionary<string, string> getParametrosDelCartucho(string ipAddress)
        {
            lock (lockObj)
            {
                int status = AbrirMaquina(ipAddress);
                byte head = 0;
                byte product_batch, manf_code;
                ushort fill_year;
                byte fill_month, fill_day;
                ushort shelf_year;
                byte shelf_month;
                uint sn;
                byte ink_type, ink_color;
                ushort ink_level, ink_volume, drop_volume, firing_voltage, pulse_width, firing_freq, toe, prewarming_pulse, volume_factor;
                byte[] reserved = new byte[12];
                int lectura = API_Funciones_TIJ.LinkMasterHR_Ink_Read(
                    head,//head _select, 
                    out product_batch, 
                    out manf_code,
                    out fill_year,
                    out fill_month, 
                    out fill_day, 
                    out shelf_year, 
                    out shelf_month,
                    out sn,
                    out ink_type,
                    out ink_color,
                    out ink_level,
                    out ink_volume,
                    out drop_volume,
                    out firing_voltage,
                    out pulse_width,
                    out firing_freq,
                    out toe,
                    out prewarming_pulse,
                    out volume_factor);
                Dictionary<string, string> dicRetorno = new Dictionary<string, string>();
                if (status >= 0 && lectura == 0)
                {
                    dicRetorno.Add("head", Convert.ToInt32(head).ToString());
                    dicRetorno.Add("product_batch", Convert.ToInt32(product_batch).ToString());
                    dicRetorno.Add("manf_code", Convert.ToInt32(manf_code).ToString());
                    dicRetorno.Add("fill_year", Convert.ToInt32(fill_year).ToString());
                    dicRetorno.Add("fill_month", Convert.ToInt32(fill_month).ToString());
                    dicRetorno.Add("fill_day", Convert.ToInt32(fill_day).ToString());
                    dicRetorno.Add("shelf_year", Convert.ToInt32(shelf_year).ToString());
                    dicRetorno.Add("shelf_month", Convert.ToInt32(shelf_month).ToString());
                    dicRetorno.Add("sn", Convert.ToInt32(sn).ToString());
                    dicRetorno.Add("ink_type", Convert.ToInt32(ink_type).ToString());
                    dicRetorno.Add("ink_color", Convert.ToInt32(ink_color).ToString());
                    dicRetorno.Add("ink_level", Convert.ToInt32(ink_level).ToString());
                    dicRetorno.Add("ink_volume", Convert.ToInt32(ink_volume).ToString());
                    dicRetorno.Add("drop_volume", Convert.ToInt32(drop_volume).ToString());
                    dicRetorno.Add("firing_voltage", Convert.ToInt32(firing_voltage).ToString());
                    dicRetorno.Add("pulse_width", Convert.ToInt32(pulse_width).ToString());
                    dicRetorno.Add("firing_freq", Convert.ToInt32(firing_freq).ToString());
                    dicRetorno.Add("toe", Convert.ToInt32(toe).ToString());
                    dicRetorno.Add("prewarming_pulse", Convert.ToInt32(prewarming_pulse).ToString());
                    dicRetorno.Add("volume_factor", Convert.ToInt32(volume_factor).ToString());
                }
                CerrarMaquina();
                return dicRetorno;
            }
        }

        public Dictionary<string, string> CopiaDelIndexDeLaTJX(string ip)
        {
            Dictionary<string, string> dicDirectoriosTJx = new Dictionary<string, string>();
            lock (lockObj)
            {
                try
                {
                    dicDirectoriosTJx = this.protocol_Format_List();
                    return dicDirectoriosTJx;
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return dicDirectoriosTJx;
                }
            }
        }
        public Dictionary<string, string> CopiaDelIndexDeLaTJX(string ip, string ficheroLocal)
        {
            Dictionary<string, string> dicDirectoriosTJx = new Dictionary<string, string>();
            lock (lockObj)
            {
                try
                {
                    dicDirectoriosTJx = this.protocol_Format_List();
                    return dicDirectoriosTJx;
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return dicDirectoriosTJx;
                }
            }
        }
        public Dictionary<string, ArrayList> EnviarFormatIndexOpcionalYRecuperarDirectorios(string ip, bool CrearFormatsIndexTJX)
        {
             lock (lockObj)
            {
                try
                {
                    StringBuilder sb_dir = new StringBuilder("0:/root/jobs");
                    ArrayList al_dirtjx = devolverDirectoriosTJX(ip, sb_dir);
                    Dictionary<string, ArrayList> dicFormatsTIJ = new Dictionary<string, ArrayList>();
                    //Existe Formats, comprobar si existe el directorio Preload, si es igual buscarlo 
                    if (al_dirtjx.Count > 0)
                    {
                        for (int i = 0; i < al_dirtjx.Count; i++)
                        {
                            bool recienLlegado = false;
                            if (!al_dirtjx[i].Equals(".") 
                                && !al_dirtjx[i].Equals("..") 
                                && !recienLlegado)
                            {
                                StringBuilder sb_pathtjx = new StringBuilder("0:/root/jobs/" + al_dirtjx[i].ToString());
                                ArrayList formatUBF = devolverFicheroUBF(ip, sb_pathtjx);
                                dicFormatsTIJ.Add(al_dirtjx[i].ToString(), formatUBF);
                                recienLlegado = true;
                            }
                        }
                    }
                    if (CrearFormatsIndexTJX)
                    {
                        if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini"))
                        {
                            System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");
                        }
                        if (!System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini"))
                        {
                            FileStream fs = System.IO.File.Create(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");
                            fs.Close();
                            using (StreamWriter sw = new StreamWriter(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", true))
                            {
                                foreach (KeyValuePair<string, ArrayList> di in dicFormatsTIJ)
                                {
                                    string aux = string.Empty;
                                    for (int i = 0; i < di.Value.Count; i++)
                                    {
                                        if (di.Value[0].ToString().ToLower().EndsWith("ubf"))
                                        {
                                            aux = di.Key + "=" + di.Value[0].ToString();
                                            break;
                                        }
                                    }
                                    if (aux != string.Empty)
                                    {
                                        sw.WriteLine(aux);
                                    }
                                }
                                sw.Close();
                            }
                        }
                        int result = FileSend(ip, @"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", "0:\\FormatsIndexTJX.ini");
                    }
                    return dicFormatsTIJ;
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return null;
                }
            }
        }

        public int borrarFicheroDeUnJob(string ip, string Directorio, string Fichero)
        {
            lock (lockObj)
            {
                int status = AbrirMaquina(ip);

                StringBuilder sb_dir = new StringBuilder("0:\\root\\jobs\\" + Directorio);
                API_Funciones_TIJ.LinkMasterHR_FS_Open(sb_dir, (uint)API_Funciones_TIJ.FS.READ);
                API_Funciones_TIJ.LinkMasterHR_FS_Opendir(sb_dir);

                StringBuilder sb_path = new StringBuilder(sb_dir + "\\" + Fichero);
                int a = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(sb_path);
                CerrarMaquina();
                return a;
            }
        }

        public int borrarDirectorioDeUNjob(string ip, string Directorio)
        {
            lock (lockObj)
            {
                int status = AbrirMaquina(ip);
                int a = -1;
                StringBuilder sb_dir = new StringBuilder("0:\\root\\jobs\\" + Directorio);
                int cc = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(sb_dir);
                if (cc == 0)
                {
                    a = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(sb_dir);
                }
                else
                {
                    API_Funciones_TIJ.LinkMasterHR_FS_Close();
                    cc = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(sb_dir);

                    a = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(sb_dir);
                }
                API_Funciones_TIJ.LinkMasterHR_FS_Close();
                CerrarMaquina();
                return a;
            }
        }

        public int borrarDirectorioConRutaCompleta(string ip, string Directorio)
        {
            lock (lockObj)
            {
                int status = AbrirMaquina(ip);
                StringBuilder sb_dir = new StringBuilder(Directorio);
                API_Funciones_TIJ.LinkMasterHR_FS_Opendir(sb_dir);
                int a = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(sb_dir);
                CerrarMaquina();
                return a;
            }
        }
        public int borrarFicheroConRutaCompleta(string ip, string Directorio, string Fichero) 
        {
            lock (lockObj)
            {
                int status = AbrirMaquina(ip);
                
                StringBuilder sb_dir = new StringBuilder(Directorio);
                API_Funciones_TIJ.LinkMasterHR_FS_Open(sb_dir, (uint)API_Funciones_TIJ.FS.READ);
                API_Funciones_TIJ.LinkMasterHR_FS_Opendir(sb_dir);

                StringBuilder sb_path = new StringBuilder(sb_dir + "\\" + Fichero);
                int a = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(sb_path);
                CerrarMaquina();
                return a;
            }
        }

        

        public int borrarJobTJX(string ipAddress, string job)
        {
            lock (lockObj)
            {
                try
                {
                    StringBuilder sb_dir = new StringBuilder("0:/root/jobs/" + job);
                    StringBuilder sb_images = new StringBuilder("0:/root/jobs/" + job + "/images" );

                    ArrayList al_paths = devolverDirectoriosTJX(ipAddress, sb_dir);

                    for (int i = 0; i < al_paths.Count; i++)
                    {
                        if (al_paths[i].ToString() != "." && al_paths[i].ToString() != "..")
                        {
                            StringBuilder sb_path = new StringBuilder(sb_dir.ToString() + "/" + al_paths[i].ToString());
                            if (sb_path.ToString().EndsWith(".ubf"))
                            {
                                string nombreFuente = Path.GetFileNameWithoutExtension(sb_path.ToString());
                                StringBuilder sb_fonts = new StringBuilder("0:/root/fonts");
                                ArrayList al_paths_font = devolverDirectoriosTJX(ipAddress, sb_fonts);

                                ArrayList fuentesQueEliminaremos = new ArrayList();
                                for (int iii = 0; iii < al_paths_font.Count; iii++)
                                {
                                    string aux = al_paths_font[iii].ToString().Replace(" ", string.Empty);
                                    nombreFuente = nombreFuente.Replace(" ", string.Empty);
                                    if (aux.Contains(nombreFuente) || aux.Contains("Cirilic"))
                                    {
                                        fuentesQueEliminaremos.Add(al_paths_font[iii].ToString());
                                    }
                                }
                                for (int iii = 0; iii < fuentesQueEliminaremos.Count; iii++)
                                {
                                    int resultadoEliminar = borrarFicheroConRutaCompleta(ipAddress, "0:/root/fonts", fuentesQueEliminaremos[iii].ToString());
                                }
                            }
                            
                            ArrayList al_paths_sub = devolverDirectoriosTJX(ipAddress, sb_path);

                            for (int ii = 0; ii < al_paths_sub.Count; ii++)
                            {
                                if (al_paths_sub[ii].ToString() != "." && al_paths_sub[ii].ToString() != "..")
                                {
                                    if (!al_paths[i].ToString().Equals("images"))
                                    {
                                        StringBuilder sb_path_sub = new StringBuilder(Path.Combine(sb_path.ToString(), al_paths_sub[ii].ToString()));
                                        string fichero = al_paths_sub[ii].ToString();
                                        borrarFicheroDeUnJob(ipAddress, job + "/" + al_paths[i].ToString(), fichero);
                                    }
                                    else
                                    {
                                        StringBuilder sb_path_sub = new StringBuilder(Path.Combine(sb_path.ToString(), al_paths_sub[ii].ToString()));
                                        string fichero = al_paths_sub[ii].ToString();
                                        borrarFicheroDeUnJob(ipAddress, job + "/images/", fichero.ToString());
                                    }
                                }
                            }
                            

                            if (sb_path.ToString().Equals(sb_images.ToString()))
                            {
                                borrarDirectorioDeUNjob(ipAddress.ToString(), job + "/images");
                            }
                            else
                            {
                                borrarDirectorioDeUNjob(ipAddress.ToString(), job + "/" + Path.GetFileName(sb_path.ToString()));
                            }
                        }
                    }
                    borrarDirectorioDeUNjob(ipAddress.ToString(), job);

                    //Buscar el ini
                    if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini"))
                    {
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");
                    }
                    int result = FileRecv(ipAddress, @"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", "0:\\FormatsIndexTJX.ini");

                    if (result != 0)
                    {
                        Dictionary<string, ArrayList> dicFormatsTJX = EnviarFormatIndexOpcionalYRecuperarDirectorios(ipAddress, true);
                    }
                    else 
                    { 
                        string s = string.Empty;
                        ArrayList al_TIJ = new ArrayList();
                        string vMajor, vMinor, vRevision;
                        int v = getVersionDeLaMaquina(ipAddress, out vMajor, out vMinor, out vRevision);
                        double vDouble = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(vMajor));
                        StreamReader SR = new StreamReader(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");
                        while ((s = SR.ReadLine()) != null)
                        {
                            string[] kk = s.Split('=');
                            if(kk.Length == 2 || vDouble < 2)
                            {
                                if (job.ToString().ToLower() != kk[0].ToString().ToLower())
                                {
                                    al_TIJ.Add(s);
                                }
                            }
                            else if (kk.Length == 3)
                            {

                                if (job.ToString().ToLower() != kk[0].ToString().ToLower())
                                {
                                    al_TIJ.Add(s);
                                }
                            }
                        }
                        SR.Close();
                        System.Threading.Thread.Sleep(100);
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");
                        using (StreamWriter sw = new StreamWriter(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", true))
                        {
                            for (int iii = 0; iii < al_TIJ.Count; iii++)
                            {
                                sw.WriteLine(al_TIJ[iii].ToString());
                            }
                            sw.Close();
                        }
                        //Enviar Fichero
                        int result2 = FileSend(ipAddress, @"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", "0:\\FormatsIndexTJX.ini");
                    }
                    return 0;
                }
                catch
                {
                    return -1;
                }
                finally
                {
                    CerrarMaquina();
                }
            }
        }
        
        public int crearDirectorio(string ip, string pathDirectorio)
        {
            lock (lockObj)
            {
                int a = -1;
                a = AbrirMaquina(ip);
                StringBuilder sb_dir = new StringBuilder(pathDirectorio);
                a = API_Funciones_TIJ.LinkMasterHR_FS_Mkdir(sb_dir);
                CerrarMaquina();
                System.Threading.Thread.Sleep(2000);
                return a;
            }
        }
        public int pausarImpresora(string ip, byte cabezal)
        {
            lock (lockObj)
            {
                bool a = protocol_Print_Status(false);
               
                return 0;
            }
        }
        public int imprimirJob(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            lock (lockObj)
            {
                bool impre = protocol_Impr(idJob, offset, vars, dicVariables);
                return impre ? 0 : -1;
            }
        }

        private int SeparacionEntreCaracteres(StringBuilder ttf, string texto, double tamanoFuente, int resolucionHorizontalTJX, int resolucionVerticalTJX, float tamanoPuntos)
        {
            int respuesta = 0;
            lock (lockObj)
            {
                try
                {
                    int resolucionVerticalTJX15060030 = Convert.ToUInt16(resolucionVerticalTJX);
                    int resolucionVerticalTTF96 = Convert.ToUInt16(resolucionVerticalTJX);
                    int tamanoFuenteX = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    int tamanoFuenteY = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    StringBuilder strbtexto = new StringBuilder(texto);
                    double tamnegritacalculada = (300 * (tamanoPuntos)) / 102.25;
                    respuesta = API_Funciones_TIJ.LinkMasterHR_ft_estimate_character_tracking_Local(
                        ttf,
                        strbtexto,
                        tamanoFuenteX,
                        tamanoFuenteY,
                        resolucionVerticalTJX15060030,
                        resolucionVerticalTTF96,
                        Convert.ToInt32(tamnegritacalculada));

                    return respuesta;
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            return respuesta;
        }
            
        public bool GenerarFuentes(
            string ip, 
            string nombreDeLaFuente, 
            string texto, 
            float tamanoPuntos, 
            string RutaFuenteLeer, 
            string RutaFuenteGuardar, 
            double tamanoFuente, 
            int resolucionHorizontalTJX,
            int resolucionVerticalTJX,
            bool generarMapa,
            bool forzarCirilico
            )
        {
            lock (lockObj)
            {
                try
                {
                    #region VariablesYLog
                    //Tamaño de la letra a partir del codepage
                    string negrita = nombreDeLaFuente;
                    StringBuilder pathFuente = new StringBuilder(RutaFuenteLeer);
                    StringBuilder pathFuenteDestino = new StringBuilder(RutaFuenteGuardar);

                    int resolucionVerticalTJXBoth = 300;
                    int resolucionVerticalTJXFlags = 300;
                    int resolucionHorizontalTJX15060030 = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    int resolucionVerticalTJX15060030 = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    uint flags = 0;


                    //Default TRUE
                    flags |= 0x80000000;

                    if (resolucionVerticalTJX == 600)
                    {
                        flags |= 0x70;
                    }

                    string culture = System.Globalization.CultureInfo.CurrentCulture.ToString();
                    string mapa = null;
                    int first = Convert.ToUInt16(32);
                    int last = Convert.ToUInt16(255);
                    bool AplicarSeparacion = false;

                    switch (culture)
	                {
		                case "ru-RU":
                            flags |= 2;
                            AplicarSeparacion = true;
                            break;
                        case "uk":
                            flags |= 2;
                            AplicarSeparacion = true;
                            break;
                        case "uk-UA":
                            flags |= 2;
                            AplicarSeparacion = true;
                            break;
                        case "bg":
                            flags |= 2;
                            AplicarSeparacion = true;
                            break;
                        case "bg-BG":
                            flags |= 2;
                            AplicarSeparacion = true;
                            break;
                        case "sr-SP-Cyrl":
                            flags |= 2;
                            AplicarSeparacion = true;
                            break;
                        case "mk":
                            flags |= 2;
                            AplicarSeparacion = true;
                            break;
                        case "mk-MK":
                            flags |= 2;
                            AplicarSeparacion = true;
                            break;
                        case "zh-HK":
                            flags |= 4;
                            mapa = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            AplicarSeparacion = false;
                            break;
                        case "zh-MO":
                            flags |= 4;
                            mapa = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            AplicarSeparacion = false;
                            break;
                        case "zh-CN":
                            flags |= 4;
                            mapa = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            AplicarSeparacion = false;
                            break;
                        case "zh-CH":
                            flags |= 4;
                            mapa = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            AplicarSeparacion = false;
                            break;
                        case "zh-SG":
                            flags |= 4;
                            mapa = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            AplicarSeparacion = false;
                            break;
                        case "zh-TW":
                            flags |= 4;
                            mapa = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            AplicarSeparacion = false;
                            break;
                        default:
                            flags |= 1;
                            AplicarSeparacion = true;
                            break; 
	                }


                    if (forzarCirilico)
	                {
                        flags = (flags & ~7u) | 2u;
                        AplicarSeparacion = true;
                        last = Convert.ToUInt16(383);
	                }

                    if (generarMapa)
                    {
                        flags |= 4;
                        mapa = crearMapa(out first, out last, texto, nombreDeLaFuente);
                        AplicarSeparacion = false;
                    }
                    
                    int respuesta = 0;
                    if (AplicarSeparacion)
                    {
                        if (resolucionVerticalTJX == 150)
                        {
                            respuesta = SeparacionEntreCaracteres(
                           pathFuente,
                           texto,
                           tamanoFuente,
                           150,
                           150,
                           tamanoPuntos);
                            resolucionVerticalTJXBoth = 150;
                            resolucionVerticalTJXFlags = 150;
                        }
                        else
                        {
                            if (resolucionVerticalTJX == 300)
                            {
                                respuesta = SeparacionEntreCaracteres(
                           pathFuente,
                           texto,
                           tamanoFuente,
                           300,
                           300,
                           tamanoPuntos);
                                resolucionVerticalTJXBoth = 300;
                                resolucionVerticalTJXFlags = 300;
                            }
                            else 
                            {
                                if (resolucionVerticalTJX == 600)
                                {
                                    respuesta = SeparacionEntreCaracteres(
                                                       pathFuente,
                                                       texto,
                                                       tamanoFuente,
                                                       600,
                                                       600,
                                                       tamanoPuntos);
                                    resolucionVerticalTJXBoth = 600;
                                    resolucionVerticalTJXFlags = 600;
                                }
                            }
                        }
                    }
                    #endregion VariablesYLog
                    
                    
                    //Llamda a la aplicacion
                    int a = API_Funciones_TIJ.LinkMasterHR_ttf2fnt_Local(
                        pathFuente,
                        pathFuenteDestino,
                        resolucionHorizontalTJX15060030,
                        resolucionVerticalTJX15060030,
                        resolucionVerticalTJXBoth,
                        resolucionVerticalTJXFlags,
                        flags, 
                        first,
                        last,
                        mapa,
                        respuesta
                        );
                    if (a == 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }

        }

        public int LeerFichero(string ip, uint size, IntPtr buff, out uint tamanyo)
        {
            lock (lockObj)
            {
                int status = AbrirMaquina(ip);

                int file_rx = API_Funciones_TIJ.LinkMasterHR_FS_Read(size, buff, out tamanyo);
                CerrarMaquina();
                return file_rx;
            }
        }
       
        
        public int TraerConfigNew(string ip, out ArrayList fichero)
        {
            lock (lockObj)
            {
                //Preguntar si existe un antiguo y borrarlo para recibir el nuevo.
                int result = -1;
                fichero = new ArrayList();
                if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\config.new"))
                {
                    System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\config.new");
                }

                result = FileRecv(ip, @"C:\BRIRITOR\CONFIGURATION\config.new", "0:\\config.new");
                if (result == 0)
                {
                    StreamReader sr = new StreamReader("C:\\BRIRITOR\\CONFIGURATION\\" + "config.new");
                    try
                    {
                        string s = string.Empty;
                        string aux =string.Empty;
                        while ((s = sr.ReadLine()) != null)
                        {
                            //Los apartados siempre empiezan con el simbolo [
                            if (s.Contains("["))
                            {
                                aux = s;
                                fichero.Add(aux);
                            }
                            if (!s.Contains("[") && aux != string.Empty) //Por si el primero no contiene el simbolo [, saber que estamos leyendo algun contenido y no un nombre de apartado
                            {
                                #region Node_Lamp
                                if (aux.ToUpper().Equals("[LAMP]"))
                                {

                                    //distance
                                    //offset
                                    //enabled
                                    //pwmpower
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
	                                {
		                                case "distance":
                                            fichero.Add("distance="+ Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "offset":
                                            fichero.Add("offset="+ Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "enabled":
                                            fichero.Add("enabled="+ Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "pwmpower":
                                            fichero.Add("pwmpower="+ Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;	
	                                }
                                }
                                #endregion Node_Lamp
                                #region Node_Print
                                if (aux.ToUpper().Equals("[PRINT]"))
                                {

                                    //horizres
                                    //nozzle_col
                                    //rev_print
                                    //hs
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
                                    {
                                        case "horizres":
                                            fichero.Add("horizres=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "nozzle_col":
                                            fichero.Add("noxxle_col=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "rev_print":
                                            fichero.Add("rev_print=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "hs":
                                            fichero.Add("hs=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                    }
                                }
                                #endregion Node_Print
                                #region Node_Cell
                                if (aux.ToUpper().Equals("[CELL]"))
                                {

                                    //mode
                                    //period
                                    //distance
                                    //input
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
                                    {
                                        case "mode":
                                            fichero.Add("mode="+ Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "period":
                                            fichero.Add("period=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "distance":
                                            fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "input":
                                            fichero.Add("input=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                    }
                                }
                                #endregion Node_Cell
                                #region Node_BaseTime
                                if (aux.ToUpper().Equals("[BASETIME]"))
                                {

                                    //mode
                                    //speed
                                    //enc_pulses
                                    //enc_length
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
                                    {
                                        case "mode":
                                            fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "speed":
                                            double y = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1]));
                                            fichero.Add("speed=" + y.ToString());
                                            break;
                                        case "enc_pulses":
                                            fichero.Add("enc_pulses=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "enc_length":
                                            fichero.Add("enc_length=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                    }
                                }
                                #endregion Node_BaseTime
                                #region Node_Firing
                                if (aux.ToUpper().Equals("[FIRING]"))
                                {

                                    //pulsewidth
                                    //pulsewarming
                                    //voltage
                                    //warming
                                    //frecuency
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
                                    {
                                        case "pulsewidth":
                                            fichero.Add("pulsewidth=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "pulsewarming":
                                            fichero.Add("pulsewarming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "voltage":
                                            fichero.Add("voltage=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "warming":
                                            fichero.Add("warming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "frecuency":
                                            fichero.Add("frecuency=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                    }
                                }
                                #endregion Node_Firing

                            }

                        }
                    }
                    catch
                    {
                        result = -1;
                    }
                    finally
                    {
                        sr.Close();
                    }

                }
                return result;
            }
            
        }
        public int TraerConfigIni(string ip, out ArrayList fichero)
        {
            lock (lockObj)
            {
                //Preguntar si existe un antiguo y borrarlo para recibir el nuevo.
                int result = -1;
                fichero = new ArrayList();
                if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\config.ini"))
                {
                    System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\config.ini");
                }
                result = FileRecv(ip, @"C:\BRIRITOR\CONFIGURATION\config.ini", "0:\\config.ini");
                if (result == 0)
                {
                    StreamReader sr = new StreamReader("C:\\BRIRITOR\\CONFIGURATION\\" + "config.ini");
                    try
                    {
                        string s = string.Empty;
                        string aux = string.Empty;
                        while ((s = sr.ReadLine()) != null)
                        {
                            //Los apartados siempre empiezan con el simbolo [
                            if (s.Contains("["))
                            {
                                aux = s;
                                fichero.Add(aux);
                            }
                            if (!s.Contains("[") && aux != string.Empty) //Por si el primero no contiene el simbolo [, saber que estamos leyendo algun contenido y no un nombre de apartado
                            {
                                #region Node_Lamp
                                if (aux.ToUpper().Equals("[LAMP]"))
                                {

                                    //distance
                                    //offset
                                    //enabled
                                    //pwmpower
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
                                    {
                                        case "distance":
                                            fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "offset":
                                            fichero.Add("offset=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "enabled":
                                            fichero.Add("enabled=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "pwmpower":
                                            fichero.Add("pwmpower=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                    }
                                }
                                #endregion Node_Lamp
                                #region Node_Print
                                if (aux.ToUpper().Equals("[PRINT]"))
                                {

                                    //horizres
                                    //nozzle_col
                                    //rev_print
                                    //hs
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
                                    {
                                        case "horizres":
                                            fichero.Add("horizres=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "nozzle_col":
                                            fichero.Add("noxxle_col=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "rev_print":
                                            fichero.Add("rev_print=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "hs":
                                            fichero.Add("hs=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                    }
                                }
                                #endregion Node_Print
                                #region Node_Cell
                                if (aux.ToUpper().Equals("[CELL]"))
                                {

                                    //mode
                                    //period
                                    //distance
                                    //input
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
                                    {
                                        case "mode":
                                            fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "period":
                                            fichero.Add("period=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "distance":
                                            fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "input":
                                            fichero.Add("input=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                    }
                                }
                                #endregion Node_Cell
                                #region Node_BaseTime
                                if (aux.ToUpper().Equals("[BASETIME]"))
                                {

                                    //mode
                                    //speed
                                    //enc_pulses
                                    //enc_length
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
                                    {
                                        case "mode":
                                            fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "speed":
                                            double y = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1]));
                                            fichero.Add("speed=" + y.ToString());
                                            break;
                                        case "enc_pulses":
                                            fichero.Add("enc_pulses=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "enc_length":
                                            fichero.Add("enc_length=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                    }
                                }
                                #endregion Node_BaseTime
                                #region Node_Firing
                                if (aux.ToUpper().Equals("[FIRING]"))
                                {

                                    //pulsewidth
                                    //pulsewarming
                                    //voltage
                                    //warming
                                    //frecuency
                                    string[] wordaux = s.Split('=');
                                    switch (wordaux[0].ToString())
                                    {
                                        case "pulsewidth":
                                            fichero.Add("pulsewidth=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "pulsewarming":
                                            fichero.Add("pulsewarming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "voltage":
                                            fichero.Add("voltage=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "warming":
                                            fichero.Add("warming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                        case "frecuency":
                                            fichero.Add("frecuency=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(wordaux[1])).ToString());
                                            break;
                                    }
                                }
                                #endregion Node_Firing

                            }

                        }
                    }
                    catch
                    {
                        result = -1;
                    }
                    finally
                    {
                        sr.Close();
                    }

                }
                return result;
            }

        }
        public int comprobarPesoFormatC(string rutaCompletaFichero)
        {
            return 0;
        }
        
        public bool GenerarTablaDeSimbolos(string mydocPath, Dictionary<string, string> dicSimbolos)
        {
            bool result = false;
            try
            {
                string mydocPathFinal = Path.Combine(mydocPath, "SymbolsTable.ini");

                //En su defecto ser borrar el archivo y crear uno nuevo. 
                //Mejor de todas formas.
                if (File.Exists(mydocPathFinal))
                {
                    System.IO.File.Delete(mydocPathFinal);
                }

                using (StreamWriter sw = new StreamWriter(mydocPathFinal, true))
                {

                    foreach (KeyValuePair<string, string> li in dicSimbolos)
                    {
                        sw.WriteLine(li.Key + "=" + li.Value);
                    }
                    sw.Close();
                }
                result = true;
            }
            catch 
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Comprobar si existe el fichero de symbols table del pc
        /// Eliminarlo.
        /// Recuperar el fichero de la impresion
        /// a partir del path, leer linea a linea el fichero
        /// para ir guardando los datos leidos en un diccionario
        /// con el cual poderlo devolver.
        /// </summary>
        /// <param name="mydocPath"></param>
        /// <returns>Return the dictionary for replace texts with commands.</returns>
        public Dictionary<string, string> RecuperarTablaDeSimbolos(string ipAdress, string mydocPath,  string DirectorioTJX)
        {
            Dictionary<string, string> dicReturn = new Dictionary<string, string>();
            try
            {
                string mydocPathFinal = Path.Combine(mydocPath, "SymbolsTable.ini");

                //En su defecto ser borrar el archivo y crear uno nuevo. 
                //Mejor de todas formas.
                if (File.Exists(mydocPathFinal))
                {
                    System.IO.File.Delete(mydocPathFinal);
                }

                int result = FileRecv(ipAdress, mydocPathFinal, Path.Combine(DirectorioTJX, "Symbolstable.ini"));

                using (StreamReader sr = new StreamReader(mydocPathFinal))
                {
                    string s = "";
                    while ((s = sr.ReadLine()) != null)
                    {
                        string[] simboloVariante = s.Split('=');
                        if (simboloVariante.Length == 2)
                        {
                            string key = simboloVariante[0];
                            string value = simboloVariante[1];
                            dicReturn.Add(key, value);
                        }
                    }
                    sr.Close();
                }

                

            }
            catch
            { 
                
            }
            return dicReturn;
        }

        public string crearMapa(out int first, out int last, string texto, string nombreFuente)
        {
            first = Convert.ToUInt16(32);
            last = Convert.ToUInt16(255);
            Dictionary<int, int> ordenar = new Dictionary<int, int>();
            for (int i = 32; i < 64; i++)
            {
                ordenar.Add(i, 1);
            }
            for (int i = 0; i < texto.Length; i++)
            {
                int valorStr = Convert.ToInt32(texto[i]);
                if (ordenar.ContainsKey(valorStr) == false)
                {
                    ordenar.Add(Convert.ToInt32(texto[i]), 1);
                }
                else
                {
                    int auxValor = ordenar[valorStr];
                    auxValor++;
                    ordenar[valorStr] = auxValor;
                }
            }
            List<int> keyList = new List<int>();
            foreach (var item in ordenar)
            {
                keyList.Add(item.Key);
            }
            keyList.Sort();
            int[] array = keyList.ToArray();
            int auxLast = array.Length;
            first = 0;
            last = auxLast-1;


            string mydocPath = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            mydocPath = Path.Combine(mydocPath, "BRIRITOR Designer", "TJX", "Fonts", nombreFuente + ".txt");
            
            //Escribir en fichero
            if (File.Exists(mydocPath) == false)
            {
                using (FileStream fs = File.Create(mydocPath))
                {
                    StreamWriter sw = new StreamWriter(fs);

                    sw.WriteLine(auxLast);
                    for (int i = 0; i < auxLast; i++)
                    {
                        sw.WriteLine(array[i]);
                    }
                    sw.Close();
                }
            }
            else if (File.Exists(mydocPath))
            {
                StreamReader sr = new StreamReader(mydocPath);
                string s = sr.ReadLine(); //Propia longitud, no la utilizaré.
                while ((s = sr.ReadLine()) != null)
                {
                    int valorStr = Convert.ToInt32(s);
                    if (ordenar.ContainsKey(valorStr) == false)
                    {
                        ordenar.Add(valorStr, 1);
                    }
                    else
                    {
                        int auxValor = ordenar[valorStr];
                        auxValor++;
                        ordenar[valorStr] = auxValor;
                    }
                }
                sr.Close();
                if (File.Exists(mydocPath))
                {
                    System.IO.File.Delete(mydocPath);
                }

                keyList = new List<int>();
                foreach (var item in ordenar)
                {
                    keyList.Add(item.Key);
                }
                keyList.Sort();
                array = keyList.ToArray();
                last = array.Length - 1;
                using (FileStream fs = File.Create(mydocPath))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(array.Length);
                    for (int i = 0; i < array.Length; i++)
                    {
                        sw.WriteLine(array[i]);
                    }
                    sw.Close();
                }
            } 
            return mydocPath;
        }

        public int getFormatoQueEstaImprimiendo(string ipAddress, byte head, out uint job)
        {
            System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
            System.Net.NetworkInformation.PingReply replyPing = pingSender.Send(ipAddress, 2000);
            pingSender.Dispose();

            if (replyPing.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                job = 2;
                int respuesta = 0;
                int status = AbrirMaquina(ipAddress);
                respuesta = API_Funciones_TIJ.LinkMasterHR_Print_Job_Get(head, out job);
                int cs = CerrarMaquina();
                return respuesta;
            }
            else
            {
                job = 0;
                return -1;
            }
        }

        #endregion API_TIJ
    }
}
