/*
 * Drives a networked printer through one shared singleton over two channels. Protocol calls build
 * a PROTOCOL XML request in a *_GetXML method, send it with SendData (ping, TCP connect to
 * AdressIp, send, poll for the reply) and read the ANSWER element in a Cast_* method, so any
 * failure becomes an empty or false result. File transfer, directory listing and deletion, the
 * clock, cartridge reads and font conversion use the native API_Funciones_TIJ session, opened by
 * AbrirMaquina and closed by CerrarMaquina while lockObj is held. Configuration, format-index and
 * symbol-table text files are built locally and exchanged with the printer, and barcode bitmaps
 * are rendered natively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using BRIRITOR.TJX.Control;
using BRIRITOR.TJX.Control.Properties;
using System.Globalization;
using System.Xml;
using System.Net.NetworkInformation;
using System.Drawing;

namespace BRIRITOR.TJX.Control.Funciones_Versiones_TJX
{
    /// <summary>
    /// Objects come only from Instance, so every caller shares the same AdressIp and lockObj. A
    /// setAdressIp call from one caller redirects the protocol calls of all others. Any two
    /// lock-holding methods exclude each other, even when they are called for different printers.
    /// </summary>
    public class TJX_2_7 : ITJX_Control
    {
        #region SINGLETON

        /// <summary>
        /// Holds the single instance. It stays null until Instance is first read and is never reset
        /// afterwards.
        /// </summary>
        private static TJX_2_7 _instance;
        
        /// <summary>
        /// Host used by Conectar, SendData, GetStatus, getVersionDeLaMaquina, CopiaDelIndexDeLaTJX
        /// and every protocol_* method. The native-session methods take their own ip argument, so
        /// the two channels reach different hosts unless callers keep setAdressIp in step with the
        /// ip they pass.
        /// </summary>
        public string AdressIp = "192.168.1.1";
        /// <summary>
        /// Serialises native sessions. The API_Funciones_TIJ open, file and close calls pass no
        /// connection handle, so each session relies on no other session being opened or closed in
        /// between. Monitor locks are re-entrant, so a method holding this lock may call others
        /// that lock it again on the same thread, as enviarConfigIni does with FileSend and
        /// borrarJobTJX does with its delete helpers.
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// Private, so the only way to get an object is the Instance property.
        /// </summary>
        private TJX_2_7()
        {
        }
        public static TJX_2_7 Instance
        {
            get
            {
                // The first read creates the instance, and every later read returns that same
                // object.
                if (_instance == null)
                {
                    _instance = new TJX_2_7();
                    return _instance;
                }
                else
                    return _instance;
            }
        }

        #endregion

        #region ITJX_Control

        public Dictionary<string, string> GET_INFO()
        {
            return null;
        }

        public string GET_STATUS()
        {
            return null;
        }

        public bool GET_PRINT_STATUS(bool impr)
        {
            return false;
        }

        public Dictionary<string, string> ERROR_LIST()
        {
            return null;
        }

        public Dictionary<string, string> INK_INFO()
        {
            return null;
        }

        public bool INK_CONFIG(string firing_pulse, string firing_voltage, string prewarming_pulse, string prewarming_voltage, bool spitting)
        {
            return false;
        }

        public Dictionary<string, string> CARTRIDGE_INFO()
        {
            return null;
        }

        public bool CARTRIDGE_CONFIG(string level_warning, string level_error)
        {
            return false;
        }

        public Dictionary<string, string> SETTINGS_INFO()
        {
            return null;
        }

        public bool SETTINGS_CONFIG(string rev_print, string mirroring, string reverse, string speed, string channel_mode, string print_type, string speed_time)
        {
            return false;
        }

        public Dictionary<string, string> UVLAMP_INFO()
        {
            return null;
        }

        public bool UVLAMP_CONFIG(string LampYesNo, string offset, string distance, string pwmYesNo)
        {
            return false;
        }

        public Dictionary<string, string> LABEL_INFO(string idJob)
        {
            return null;
        }

        public Dictionary<string, string> VARIABLE_LIST(string idJob)
        {
            return null;
        }

        public Bitmap LABEL_64(string idJob)
        {
            return null;
        }

        public Dictionary<string, string> LABEL_COUNTERS(string idJob)
        {
            return null;
        }

        public Dictionary<string, string> FORMAT_LIST()
        {
            return null;
        }

        public string DEFAULT_LABEL()
        {
            return null;
        }

        public bool SET_LABEL(string idJob)
        {
            return false;
        }

        public bool LABEL_CONFIG(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            return false;
        }

        public Dictionary<string, string> DATE_INFO()
        {
            return null;
        }

        public bool DATE_CONFIG(string date, string time)
        {
            return false;
        }

        public Dictionary<string, string> NET_INFO()
        {
            return null;
        }

        public bool NET_CONFIG(string type_STATIC_DHCP, string ip, string gateway)
        {
            return false;
        }

        public bool PASSWORD_CONFIG(string old_password, string new_password)
        {
            return false;
        }

        public bool BLUE_ID_CONFIG(string idBluetooth)
        {
            return false;
        }

        public bool OFF_HALL()
        {
            return false;
        }

        public string VARS_STATUS()
        {
            return string.Empty;
        }

        public bool SEND_FILE(string idJob0SiRoot, string fileNameWithExtension, string base64encodefiledata)
        {
            return false;
        }

        public string RECV_FILE(string idJob0SiRoot, string fileNameWithExtension)
        {
            return string.Empty;
        }

        public bool DELETE_JOB(string idJob)
        {
            return false;
        }

        public bool FONT_INFO(string fontName)
        {
            return false;
        }

        public bool FORMAT_RFRSH()
        {
            return false;
        }

        public int GET_ID()
        {
            return -1;
        }

        public string VERSION()
        {
            return string.Empty;
        }

        public string[] VERSION_REVISION()
        {
            return null;
        }

        public bool IMPR(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            return false;
        }

        public string[] GET_PATH(string path)
        {
            return null;
        }

        public bool DELETE_FILE(string pathfile)
        {
            return false;
        }

        #endregion

        #region FUNCIONES TCP IP
        /// <summary>
        /// Conectar
        /// </summary>
        /// <returns></returns>
        public Socket Conectar()
        {
            // Each call makes a new socket. On success the caller owns it and must close it, which
            // SendData does in its finally block.
            Socket socSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The endpoint is built before the try. A malformed AdressIp therefore makes
            // IPAddress.Parse throw a FormatException out of Conectar instead of returning null,
            // and SendData's catch turns that into an empty reply.
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(AdressIp), 9900);
            try
            {
                // Connect blocks until the host accepts or refuses. A refusal or an unreachable
                // port lands in the catch below.
                socSocket.Connect(endPoint);
                return socSocket;
            }
            catch (Exception e)
            {
                // The failure is logged through log4net and printed to the console. The
                // unconnected socket is then closed to release it, and null tells SendData to skip
                // sending and return its empty accumulator.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e);
                Console.WriteLine("Error: {0}", e.ToString());
                socSocket.Close();
                return null;
            }
        }


        /// <summary>
        /// Enviar data
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="timeout">time out</param>
        /// <param name="tout">true si se ha producido un timeout en el intento</param>
        /// <returns></returns>
        internal String SendData(String data, int timeout, ref bool tout)
        {
            // Cleared first, so the caller sees a timeout only when the wait loop below expires.
            // An early exception leaves it false.
            tout = false;
            byte[] outdata = null;
            // Accumulates the decoded reply. It stays empty when the socket cannot be opened or no
            // bytes arrive within the wait.
            String dataReceive = String.Empty;
            Socket Socket = null;

            try
            {
                // A ping with the same timeout runs before any connection. A non-successful status
                // throws, the catch returns an empty string and tout stays false, so callers go on
                // to parse an empty reply and their Cast_* method falls back to its empty result.
                Ping pingObject = new Ping();
                PingReply rep;
                rep = pingObject.Send(AdressIp, timeout);

                if (rep.Status != IPStatus.Success)
                {
                    // Failure
                    throw new Exception("Could not reach network destination");
                }

                // Conectar returns null on failure. In that case the send and read are skipped and
                // the empty accumulator is returned.
                Socket = Conectar();
                // The request text is encoded as UTF-8 before sending.
                outdata = System.Text.Encoding.UTF8.GetBytes(data);

                if (Socket != null)
                {
                    if (Socket.Connected)
                    {
                        // The whole request goes to Send in one call, with no length prefix or
                        // terminator added.
                        Socket.Send(outdata, outdata.Length, SocketFlags.None);
                        // cont counts 500 ms sleeps. With timeout 2000 the checks run at 0, 500,
                        // 1000 and 1500 ms elapsed, sleeping each time, and at cont 4 (2000 >=
                        // 2000) the loop gives up, so the wait is about 2 s. With timeout 1000 it
                        // is two sleeps, about 1 s. Any byte arriving ends the wait early.
                        int cont = 0;
                        while (Socket.Available == 0)
                        {
                            if ((cont * 500) >= timeout)
                            {
                                break; // TIMEOUT!!
                            }

                            System.Threading.Thread.Sleep(500);
                            cont++;
                        }

                        // tout is set only when nothing has arrived and the sleep budget is spent.
                        // A reply that arrives during the last sleep leaves it false, and the read
                        // loop then runs.
                        if (Socket.Available == 0 && (cont * 500) >= timeout)
                            tout = true;
                        else
                            tout = false;

                        // Reads for as long as bytes are queued. When the wait above timed out,
                        // Available is 0, the loop is skipped and an empty string is returned.
                        while (Socket.Available > 0)
                        {
                            string dataTMP = String.Empty;
                            // A new zero-filled buffer on each pass means the unused tail after
                            // the received bytes decodes to NUL characters. The Trim('\0') removes
                            // them before the chunk is appended.
                            byte[] dataRx = new byte[32768];

                            // Bounds each blocking Receive using the same millisecond value as the
                            // wait loop.
                            Socket.ReceiveTimeout = timeout;
                            // The byte count that Receive returns is not kept. Instead, the whole
                            // 32768-byte buffer is decoded, and the NUL trim recovers the received
                            // text.
                            Socket.Receive(dataRx, 32768, SocketFlags.None);

                            dataTMP = System.Text.Encoding.UTF8.GetString(dataRx);
                            dataReceive += dataTMP.Trim('\0');
                            // The 100 ms pause gives the rest of a reply that is split across
                            // packets time to arrive, so Available is non-zero at the next check.
                            // Without it, the loop could stop after the first chunk and return a
                            // truncated document.
                            System.Threading.Thread.Sleep(100);
                        }
                    }

                }
                // A final trim removes any NULs left at either end of the joined text.
                return dataReceive.Trim('\0');
            }
            catch
            {
                // Any exception yields an empty string, whether from the ping, the address, the
                // socket or the encoding. tout keeps whatever value it held at that point.
                return String.Empty;
            }
            finally
            {
                // Runs on every exit path, including the timeout and exception cases, so no socket
                // outlives the call. Disconnect is attempted only when the socket was bound, and
                // Close always follows.
                if (Socket != null)
                {
                    if (Socket.IsBound)
                    {
                        Socket.Disconnect(false);
                    }
                    Socket.Close();
                }
            }
        }

        #region comandos


        #region COUNTERS

        /// <summary>
        /// protocol_Counters
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, int> protocol_Counters()
        {
            // This method shows the shape shared by the protocol_* methods. It pings with a 2000
            // ms timeout, builds the request, sends it with a 2000 ms reply wait, and parses only
            // when SendData did not time out. An unreachable host, a timeout and any exception all
            // give an empty dictionary, so callers cannot tell them apart from a printer that
            // reports no counters.
            try
            {
                Ping pingObject = new Ping();
                PingReply rep;
                rep = pingObject.Send(AdressIp, 2000);

                // The ping status is checked here and again inside SendData, so the host must
                // answer both pings before any request is sent.
                if (rep.Status == IPStatus.Success)
                {
                    bool tout = false;
                    string sendBuilder = CountersGetXML();

                    string ans = SendData(sendBuilder, 2000, ref tout);
                    // Only the timeout flag is checked. An empty reply for any other reason still
                    // goes to Cast_Counters, where LoadXml throws and an empty dictionary comes
                    // back.
                    if (!tout)
                    {
                        string answer = ans;
                        return Cast_Counters(answer);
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

        /// <summary>
        /// CountersGetXML
        /// </summary>
        /// <returns></returns>
        internal string CountersGetXML()
        {
            // Builds the XML declaration plus a PROTOCOL root holding one empty COUNTERS element,
            // indented with six spaces (char 32 is a space). The other *_GetXML methods use the
            // same writer settings and differ only in the child element name and its attributes.
            var writer = new StringWriter();
            XmlTextWriter WriterXML = new XmlTextWriter(writer);

            WriterXML.Formatting = Formatting.Indented;
            WriterXML.Indentation = 6;
            WriterXML.IndentChar = (char)32;

            //start doc
            WriterXML.WriteStartDocument(false);
            //start node
            WriterXML.WriteStartElement("PROTOCOL");
            WriterXML.WriteStartElement("COUNTERS");
            WriterXML.WriteEndElement();
            WriterXML.WriteEndElement();
            // WriteEndDocument closes any elements still open, so the text read from the
            // StringWriter below is a complete document.
            WriterXML.WriteEndDocument();

            return writer.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Cast_Counters
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        internal Dictionary<string, int> Cast_Counters(string answer)
        {
            // The result is created before the try so that every exit, including parse failures,
            // returns this same dictionary. It may hold entries added before the failure.
            var result = new Dictionary<string, int>();

            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the reply are not
                // fetched while it is loaded.
                XmlDoc.XmlResolver = null;
                XmlDoc.LoadXml(answer);
                // Selects /PROTOCOL/ANSWER[@Command="COUNTERS"], so only the answer that belongs
                // to this command is considered.
                String xpath = String.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL",
                    "ANSWER", "Command", "COUNTERS");
                XmlNode node = XmlDoc.SelectSingleNode(xpath);

                // "Yes".ToUpper() is "YES" and the comparison is ordinal, so only an exact
                // upper-case YES passes; "Yes" or "OK" give an empty result. A missing ANSWER node
                // or Value attribute throws a NullReferenceException, which the catch below turns
                // into the empty result.
                if (node.Attributes["Value"].Value == "Yes".ToUpper())
                {
                    String xpathCounter = String.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "COUNTER");
                    XmlNodeList nodesCounters = XmlDoc.SelectNodes(xpathCounter);
                    // num carries the next key across both loops, so custom counters continue the
                    // numbering instead of restarting at 0.
                    int num = 0;
                    if (nodesCounters.Count > 0)
                    {
                        for (int i = 0; i < nodesCounters.Count; i++)
                        {
                            // Keys are the positions "0", "1" and so on, in document order. A
                            // Value that is not a valid Int32 throws, and the catch returns the
                            // counters read so far.
                            int valor = Convert.ToInt32(nodesCounters[i].Attributes["Value"].Value);
                            result.Add(i.ToString(), valor);
                            num++;
                        }
                    }

                    String xpathCustomCounter = String.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "CUSTOM_COUNTER");
                    XmlNodeList nodesCustomCounter = XmlDoc.SelectNodes(xpathCustomCounter);
                    if (nodesCustomCounter.Count > 0)
                    {
                        for (int i = 0; i < nodesCustomCounter.Count; i++)
                        {
                            int valor = Convert.ToInt32(nodesCustomCounter[i].Attributes["Value"].Value);
                            // Example: three COUNTER and two CUSTOM_COUNTER nodes give keys "0" to
                            // "4", with the custom ones at "3" and "4". A caller can only tell the
                            // two kinds apart by knowing how many plain counters come first.
                            result.Add(num.ToString(), valor);
                            num++;
                        }
                    }
                    return result;
                }
                else
                {
                    return result;
                }
            }
            catch
            {
                return result;
            }
        }
        #endregion


        #region ERROR_LIST

        /// <summary>
        /// Protocol_Error_List
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> protocol_Error_List()
        {
            // Follows the protocol_Counters pattern with the ERROR_LIST command. Every failure
            // path returns a new empty dictionary.
            try
            {
                Ping pingObject = new Ping();
                PingReply rep;
                rep = pingObject.Send(AdressIp, 2000);

                if (rep.Status == IPStatus.Success)
                {
                    bool tout = false;
                    string sendBuilder = Error_List_GetXML();

                    string ans = SendData(sendBuilder, 2000, ref tout);
                    if (!tout)
                    {
                        string answer = ans;
                        return Cast_Error_List(answer);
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

        /// <summary>
        /// Error_List_GetXML
        /// </summary>
        /// <returns></returns>
        internal string Error_List_GetXML()
        {
            var writer = new StringWriter();
            XmlTextWriter WriterXML = new XmlTextWriter(writer);

            WriterXML.Formatting = Formatting.Indented;
            WriterXML.Indentation = 6;
            WriterXML.IndentChar = (char)32;

            //start doc
            WriterXML.WriteStartDocument(false);
            //start node
            WriterXML.WriteStartElement("PROTOCOL");
            // The request is a PROTOCOL root with one empty ERROR_LIST element.
            WriterXML.WriteStartElement("ERROR_LIST");
            WriterXML.WriteEndElement();
            WriterXML.WriteEndElement();
            WriterXML.WriteEndDocument();

            return writer.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Cast_Error_List
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        internal Dictionary<string, string> Cast_Error_List(string answer)
        {
            var result = new Dictionary<string, string>();

            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.XmlResolver = null;
                XmlDoc.LoadXml(answer);
                String xpath = String.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL",
                    "ANSWER", "Command", "ERROR_LIST");
                XmlNode node = XmlDoc.SelectSingleNode(xpath);

                // Same exact upper-case YES check as Cast_Counters. Any other Value, or a missing
                // ANSWER, leaves the dictionary empty.
                if (node.Attributes["Value"].Value == "Yes".ToUpper())
                {
                    String xpathError = String.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "ERRFLAG");
                    XmlNodeList nodesError = XmlDoc.SelectNodes(xpathError);

                    if (nodesError.Count > 0)
                    {
                        for (int i = 0; i < nodesError.Count; i++)
                        {
                            // Each ERRFLAG contributes its Name attribute as the key and its Value
                            // attribute as the value. A node missing either attribute throws, and
                            // the flags already read are returned.
                            string keyStr = nodesError[i].Attributes["Name"].Value;
                            string valueStr = nodesError[i].Attributes["Value"].Value;
                            // When the printer repeats a Name, the first occurrence is kept and
                            // later ones are ignored, so Add never throws on duplicates.
                            if (!result.ContainsKey(keyStr))
                            {
                                result.Add(keyStr, valueStr);
                            }
                        }
                    }
                    return result;
                }
                else
                {
                    return result;
                }
            }
            catch
            {
                return result;
            }
        }
        #endregion










        #region FORMAT_LIST

        /// <summary>
        /// protocol_Format_List
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> protocol_Format_List()
        {
            // Same ping, send and parse pattern, using the FORMAT_LIST command. It adds a fallback
            // for when the parsed list is empty.
            try
            {
                Ping pingObject = new Ping();
                PingReply rep;
                rep = pingObject.Send(AdressIp, 2000);

                if (rep.Status == IPStatus.Success)
                {
                    bool tout = false;
                    string sendBuilder = Format_List_GetXML();

                    string ans = SendData(sendBuilder, 2000, ref tout);
                    if (!tout)
                    {
                        string answer = ans;
                        var r = Cast_Format_List(answer);
                        // An empty parse triggers TJX_2_5.Instance.CopiaDelIndexDeLaTJX with the
                        // current AdressIp, whether the printer has no formats or the reply was
                        // not understood. This class's own CopiaDelIndexDeLaTJX calls back into
                        // this method, so routing the fallback there instead would recurse without
                        // end; it has to stay on the TJX_2_5 instance.
                        if (r.Count == 0)
                        {
                            r = TJX_2_5.Instance.CopiaDelIndexDeLaTJX(AdressIp);
                        }
                        return r;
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

        /// <summary>
        /// Format_List_GetXML
        /// </summary>
        /// <returns></returns>
        internal string Format_List_GetXML()
        {
            var writer = new StringWriter();
            XmlTextWriter WriterXML = new XmlTextWriter(writer);

            WriterXML.Formatting = Formatting.Indented;
            WriterXML.Indentation = 6;
            WriterXML.IndentChar = (char)32;

            //start doc
            WriterXML.WriteStartDocument(false);
            //start node
            WriterXML.WriteStartElement("PROTOCOL");
            // The request is a PROTOCOL root with one empty FORMAT_LIST element.
            WriterXML.WriteStartElement("FORMAT_LIST");
            WriterXML.WriteEndElement();
            WriterXML.WriteEndElement();
            WriterXML.WriteEndDocument();

            return writer.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Cast_Format_List
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        internal Dictionary<string, string> Cast_Format_List(string answer)
        {
            var result = new Dictionary<string, string>();

            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.XmlResolver = null;
                XmlDoc.LoadXml(answer);
                String xpath = String.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL",
                    "ANSWER", "Command", "FORMAT_LIST");
                XmlNode node = XmlDoc.SelectSingleNode(xpath);

                // Accepts YES or OK in upper case. Other values, including mixed case, leave the
                // dictionary empty, which then triggers the fallback in protocol_Format_List.
                if (node.Attributes["Value"].Value == "Yes".ToUpper() || node.Attributes["Value"].Value == "OK".ToUpper())
                {
                    String xpathFormat = String.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "FORMAT");
                    XmlNodeList nodesFormat = XmlDoc.SelectNodes(xpathFormat);

                    if (nodesFormat.Count > 0)
                    {
                        for (int i = 0; i < nodesFormat.Count; i++)
                        {
                            string linea = nodesFormat[i].Attributes["Value"].Value;
                            // Each FORMAT Value is an '='-separated line. The number of fields
                            // decides how it is stored below, and duplicates keep the first
                            // occurrence in both branches.
                            string[] resultFormatList = linea.Split('=');

                            // Three fields are stored with the second and third joined by a comma.
                            // "12=label=dir" becomes key "12" with value "label,dir".
                            if (resultFormatList.Length == 3) //Si es v3.1
                            {
                                if (!result.ContainsKey(resultFormatList[0])) //resultFormatList[0] = IDJob - Nombre que le ponemos en el Designer
                                {
                                    result.Add(resultFormatList[0], resultFormatList[1] + "," + resultFormatList[2]);//resultFormatList[1] = Nombre del fichero UBF - resultFormatList[2] = Directorio TJX 
                                }
                            }
                            else //Si es v 2.5
                            {
                                // Two fields store the second as is, so "12=label" gives "12"
                                // mapped to "label". Lines with four or more fields also land here
                                // and keep only the second field. A Value with no '=' throws on
                                // index 1 and ends parsing with the entries read so far.
                                if (!result.ContainsKey(resultFormatList[0]))
                                {
                                    result.Add(resultFormatList[0], resultFormatList[1]);//resultFormatList[1] = Nombre del fichero UBF
                                }
                            }
                        }
                    }
                    return result;
                }
                else
                {
                    return result;
                }
            }
            catch
            {
                return result;
            }
        }
        #endregion



        #region GET_STATUS

        /// <summary>
        /// protocol_Get_Status
        /// </summary>
        /// <returns></returns>
        public string protocol_Get_Status()
        {
            // Returns the raw STATUS text from the printer. It returns the literal string "false"
            // when the host is unreachable, the reply times out or an exception occurs, so a
            // timeout here is reported by GetStatus as Paused.
            try
            {
                Ping pingObject = new Ping();
                PingReply rep;
                rep = pingObject.Send(AdressIp, 2000);

                if (rep.Status == IPStatus.Success)
                {
                    bool tout = false;
                    string sendBuilder = Get_Status_GetXML();

                    string ans = SendData(sendBuilder, 2000, ref tout);
                    if (!tout)
                    {
                        string answer = ans;
                        // An unparsable reply gives an empty string rather than "false", and
                        // GetStatus maps that to Unknown.
                        return Cast_Get_Status(answer);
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


        /// <summary>
        /// Get_Status_GetXML
        /// </summary>
        /// <returns></returns>
        internal string Get_Status_GetXML()
        {
            var writer = new StringWriter();
            XmlTextWriter WriterXML = new XmlTextWriter(writer);

            WriterXML.Formatting = Formatting.Indented;
            WriterXML.Indentation = 6;
            WriterXML.IndentChar = (char)32;

            //start doc
            WriterXML.WriteStartDocument(false);
            //start node
            WriterXML.WriteStartElement("PROTOCOL");
            WriterXML.WriteStartElement("GET_STATUS");
            WriterXML.WriteEndElement();
            WriterXML.WriteEndElement();
            WriterXML.WriteEndDocument();

            return writer.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Cast_Get_Status
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        internal string Cast_Get_Status(string answer)
        {
            string status = string.Empty;

            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.XmlResolver = null;
                XmlDoc.LoadXml(answer);
                String xpath = String.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL",
                    "ANSWER", "Command", "GET_STATUS");
                XmlNode node = XmlDoc.SelectSingleNode(xpath);

                // Requires an exact upper-case YES, like the other Cast_* methods. Otherwise the
                // empty status is returned.
                if (node.Attributes["Value"].Value == "Yes".ToUpper())
                {
                    String xpathStatus = String.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                    XmlNodeList nodesStatus = XmlDoc.SelectNodes(xpathStatus);

                    if (nodesStatus.Count > 0)
                    {
                        // When several STATUS nodes exist, each one overwrites status, so the last
                        // one in document order wins.
                        for (int i = 0; i < nodesStatus.Count; i++)
                        {
                            string valor = nodesStatus[i].Attributes["Value"].Value;
                            status = Convert.ToString(valor);//El valor es un string v2.6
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
        #endregion



      


        #region IMPR

        /// <summary>
        /// protocol_Impr
        /// </summary>
        /// <param name="idJob"></param>
        /// <returns></returns>
        public bool protocol_Impr(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            // Starts the given job over the protocol and reports the printer's STATUS answer. Only
            // idJob and dicVariables reach the request.
            try
            {
                Ping pingObject = new Ping();
                PingReply rep;
                rep = pingObject.Send(AdressIp, 2000);

                if (rep.Status == IPStatus.Success)
                {
                    bool tout = false;
                    // Convert.ToInt16 accepts only integers from -32768 to 32767. A non-numeric or
                    // larger job id throws, and the outer catch returns false without sending
                    // anything.
                    string sendBuilder = Get_Impr_GetXML(Convert.ToInt16(idJob), dicVariables);

                    string ans = SendData(sendBuilder, 2000, ref tout);
                    if (tout == false)
                    {
                        string answer = ans;
                        // The reply's STATUS decides the result. A timeout gives false, which
                        // imprimirJob then double-checks with a status query.
                        return Cast_Get_Impr(answer);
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


        /// <summary>
        /// Get_Impr_GetXML
        /// </summary>
        /// <returns></returns>
        internal string Get_Impr_GetXML(int job, Dictionary<string, string> variables)
        {
            // The job number is padded to at least three digits: 7 becomes "007" and 45 becomes
            // "045", while 1234 stays "1234".
            string jobStr = job.ToString();
            jobStr = jobStr.PadLeft(3, '0');
            var writer = new StringWriter();
            XmlTextWriter WriterXML = new XmlTextWriter(writer);

            WriterXML.Formatting = Formatting.Indented;
            WriterXML.Indentation = 6;
            WriterXML.IndentChar = (char)32;

            //start doc
            WriterXML.WriteStartDocument(false);
            //start node
            WriterXML.WriteStartElement("PROTOCOL");
            WriterXML.WriteStartElement("IMPR");

            // The padded number goes out as the Format attribute of the IMPR element, not as a
            // child element.
            WriterXML.WriteAttributeString("Format", jobStr.ToString()); 

            // Each dictionary entry becomes a VARIABLE child with Name and Value attributes, in
            // the dictionary's enumeration order. A null dictionary throws here, and protocol_Impr
            // returns false.
            foreach (string key in variables.Keys)
            {
                WriterXML.WriteStartElement("VARIABLE");
                WriterXML.WriteAttributeString("Name", key);
                // WriteString escapes characters such as &, < and quotes, so variable text cannot
                // break the attribute. The same holds for the Name written with
                // WriteAttributeString.
                WriterXML.WriteStartAttribute("Value");
                WriterXML.WriteString(variables[key]);
                WriterXML.WriteEndAttribute();
                WriterXML.WriteEndElement();
            }

            WriterXML.WriteEndElement();
            WriterXML.WriteEndElement();
            WriterXML.WriteEndDocument();

            return writer.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Cast_Get_Impr
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        internal bool Cast_Get_Impr(string answer)
        {
            bool result = false;

            try
            {
                XmlDocument XmlDoc = new XmlDocument();                
                XmlDoc.XmlResolver = null;
                XmlDoc.LoadXml(answer);
                // imprimiendo?
                String xpathIsImpr = String.Format("/{0}/{1}/{2}",
                    "PROTOCOL",
                    "ANSWER",
                    "STATUS");
                // Unlike the other Cast_* methods, this one does not check the answer's Command or
                // Value attributes. The first STATUS element under any ANSWER decides the result.
                XmlNode nodeIsImpresor = XmlDoc.SelectSingleNode(xpathIsImpr);
                // Comprobamos si esta imprimiendo
                try
                {
                    // Convert.ToBoolean accepts "True" or "False" in any case, with surrounding
                    // whitespace. Anything else, or a missing node or attribute, falls to the
                    // inner catch and gives false.
                    result = Convert.ToBoolean(nodeIsImpresor.Attributes["Value"].Value);
                }
                catch
                {
                    result = false;
                }
                return result;
            }
            catch
            {
                return result;
            }
        }
        #endregion



        #region PRINT_STATUS
        /// <summary>
        /// protocol_Print_Status
        /// </summary>
        /// <param name="print"></param>
        /// <returns></returns>
        public bool protocol_Print_Status(bool print)
        {
            // Sends PRINT_STATUS with Value Yes when print is true and No otherwise, then returns
            // the STATUS the printer answers with. false is returned both on any failure and when
            // the printer answers false, so the two cannot be told apart here.
            try
            {
                Ping pingObject = new Ping();
                PingReply rep;
                rep = pingObject.Send(AdressIp, 2000);

                if (rep.Status == IPStatus.Success)
                {
                    bool tout = false;
                    string sendBuilder = Print_Status_GetXML(print);

                    string ans = SendData(sendBuilder, 2000, ref tout);
                    if (!tout)
                    {
                        string answer = ans;
                        return Cast_Print_Status(answer);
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


        /// <summary>
        /// Print_Status_GetXML
        /// </summary>
        /// <param name="imprimir">imprimir</param>
        /// <returns></returns>
        internal string Print_Status_GetXML(bool imprimir)
        {
            var writer = new StringWriter();
            XmlTextWriter WriterXML = new XmlTextWriter(writer);

            WriterXML.Formatting = Formatting.Indented;
            WriterXML.Indentation = 6;
            WriterXML.IndentChar = (char)32;

            //start doc
            WriterXML.WriteStartDocument(false);
            //start node
            WriterXML.WriteStartElement("PROTOCOL");
            WriterXML.WriteStartElement("PRINT_STATUS");

            // The attribute value is written raw, so it is not escaped. Only the two fixed
            // literals ever reach it.
            WriterXML.WriteStartAttribute("Value");
            if (imprimir)
                WriterXML.WriteRaw("Yes");
            else
                WriterXML.WriteRaw("No");
            // WriteEndElement first closes the attribute that is still open, then ends
            // PRINT_STATUS. The next call ends PROTOCOL.
            WriterXML.WriteEndElement();

            WriterXML.WriteEndElement();
            WriterXML.WriteEndDocument();

            return writer.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Cast_Print_Status
        /// </summary>
        /// <param name="answer">answer</param>
        /// <returns></returns>
        internal bool Cast_Print_Status(string answer)
        {
            bool result = false;

            try
            {
                XmlDocument XmlDoc = new XmlDocument();                
                XmlDoc.XmlResolver = null;
                XmlDoc.LoadXml(answer);
                // imprimiendo?
                String xpathIsImpr = String.Format("/{0}/{1}/{2}",
                    "PROTOCOL",
                    "ANSWER",
                    "STATUS");
                XmlNode nodeIsImpresor = XmlDoc.SelectSingleNode(xpathIsImpr);
                // Comprobamos si esta imprimiendo
                try
                {
                    // Same parsing as Cast_Get_Impr: the first STATUS value goes through
                    // Convert.ToBoolean, and anything unparsable gives false.
                    result = Convert.ToBoolean(nodeIsImpresor.Attributes["Value"].Value);
                }
                catch
                {
                    result = false;
                }
                return result;
            }
            catch
            {
                return result;
            }
        }
        #endregion


        #region VERSION
        /// <summary>
        /// protocol_Version
        /// </summary>
        /// <returns></returns>
        public string protocol_Version()
        {
            // Uses 1000 ms both for the ping and for the reply wait, which is about two polling
            // sleeps. It returns only the first APPLICATION value, or an empty string on any
            // failure.
            try
            {
                Ping pingObject = new Ping();
                PingReply rep;
                rep = pingObject.Send(AdressIp, 1000);

                if (rep.Status == IPStatus.Success)
                {
                    bool tout = false;
                    string sendBuilder = Get_Version_GetXML();

                    string ans = SendData(sendBuilder, 1000, ref tout);
                    if (tout == false)
                    {
                        string answer = ans;
                        return Cast_Version(answer);
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
                else
                {
                    return String.Empty;
                }
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// protocol_Version_Y_Firware
        /// </summary>
        /// <returns></returns>
        public string[] protocol_Version_Y_Firware()
        {
            // Sends the same request as protocol_Version but returns both APPLICATION values. null
            // means an unreachable host, a timeout or an exception. A two-element array of nulls
            // means the reply was not a usable VERSION answer.
            try
            {
                Ping pingObject = new Ping();
                PingReply rep;
                rep = pingObject.Send(AdressIp, 1000);

                if (rep.Status == IPStatus.Success)
                {
                    bool tout = false;
                    string sendBuilder = Get_Version_GetXML();

                    string ans = SendData(sendBuilder, 1000, ref tout);
                    if (tout == false)
                    {
                        string answer = ans;
                        return Cast_Version_Firware(answer);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Cast_Version
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        internal string Cast_Version(string answer)
        {
            string hw = string.Empty;

            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.XmlResolver = null;
                XmlDoc.LoadXml(answer);
                String xpath = String.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL",
                    "ANSWER", "Command", "VERSION");
                XmlNode node = XmlDoc.SelectSingleNode(xpath);
                // Here the command must answer exactly "OK", not YES.
                if (node.Attributes["Value"].Value == "OK")
                {

                    String xpathVersion = String.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "APPLICATION");
                    XmlNodeList nodesVersion = XmlDoc.SelectNodes(xpathVersion);
                    string sw = string.Empty;
                    string fw = string.Empty;
                    // Exactly two APPLICATION nodes are required. With one or three, the defaults
                    // stay in place.
                    if (nodesVersion.Count == 2)
                    {
                        sw = nodesVersion[0].Attributes["Value"].Value;
                        fw = nodesVersion[1].Attributes["Value"].Value;
                        // The first APPLICATION value is what this method returns.
                        hw = sw;
                    }
                    return hw;
                }
                else
                {
                    return hw;
                }
            }
            catch
            {
                return hw;
            }
        }

        /// <summary>
        /// Cast_Version
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        internal string[] Cast_Version_Firware(string answer)
        {
            // Both slots start null, and getVersionDeLaMaquina checks for nulls to detect a reply
            // that did not carry two versions.
            string[] resultArray = new string[2];

            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.XmlResolver = null;
                XmlDoc.LoadXml(answer);
                String xpath = String.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL",
                    "ANSWER", "Command", "VERSION");
                XmlNode node = XmlDoc.SelectSingleNode(xpath);
                if (node.Attributes["Value"].Value == "OK")
                {

                    String xpathVersion = String.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "APPLICATION");
                    XmlNodeList nodesVersion = XmlDoc.SelectNodes(xpathVersion);
                    string sw = string.Empty;
                    string fw = string.Empty;
                    if (nodesVersion.Count == 2)
                    {
                        sw = nodesVersion[0].Attributes["Value"].Value;
                        fw = nodesVersion[1].Attributes["Value"].Value;
                        // Document order decides the slots: the first APPLICATION node goes to
                        // index 0 and the second to index 1.
                        resultArray[0] = sw;
                        resultArray[1] = fw;
                    }
                    return resultArray;
                }
                else
                {
                    return resultArray;
                }
            }
            catch
            {
                return resultArray;
            }
        }

        /// <summary>
        /// Get_Version_GetXML
        /// </summary>
        /// <returns></returns>
        internal string Get_Version_GetXML()
        {
            var writer = new StringWriter();
            XmlTextWriter WriterXML = new XmlTextWriter(writer);

            WriterXML.Formatting = Formatting.Indented;
            WriterXML.Indentation = 6;
            WriterXML.IndentChar = (char)32;

            //start doc
            WriterXML.WriteStartDocument(false);
            //start node
            WriterXML.WriteStartElement("PROTOCOL");
            WriterXML.WriteStartElement("VERSION");
            WriterXML.WriteEndElement();
            WriterXML.WriteEndElement();
            WriterXML.WriteEndDocument();

            return writer.GetStringBuilder().ToString();
        }
        #endregion



        #endregion

        #endregion
        /// <summary>
        /// SetAdressIp
        /// </summary>
        /// <param name="ip"></param>
        public void setAdressIp(string ip)
        {
            // Changes the host for all later protocol calls on the shared instance. No validation
            // happens here, so a malformed value only surfaces when Conectar parses it.
            AdressIp = ip;
        }

        /// <summary>
        /// GetEsUnTJX
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public bool GetEsUnTJX(string ipAddress)
        {
            lock (lockObj)
            {
                try
                {
                    bool respuesta = false;
                    // Uses the native session with the ipAddress argument, not the XML protocol or
                    // AdressIp.
                    int result = AbrirMaquina(ipAddress);

                    // Only a 0 from the open counts as success. Any other code skips the test and
                    // returns false.
                    if (result == 0)//Abre correctamente
                    {
                        uint pValorHwNumTIJ;

                        // The answer is the boolean returned by LinkMasterHR_Test.
                        respuesta = API_Funciones_TIJ.LinkMasterHR_Test(out pValorHwNumTIJ);
                        // Closed inside the success branch, before the result is returned.
                        CerrarMaquina();
                    }
                    return respuesta;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// GetStatus
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public AtributosComunesITJX.TJXStatusEnum GetStatus(string ipAddress)
        {
            // Maps the protocol status text onto TJXStatusEnum, holding lockObj so the query does
            // not overlap a native session.
            lock (lockObj)
            {
                try
                {
                    int rslt;
                    // Reachability is tested against AdressIp: rslt is 0 when the ping succeeds
                    // and -1 otherwise. The Ping is disposed by the using statement.
                    using (Ping ping = new Ping())
                        rslt = ping.Send(AdressIp, 2000).Status == IPStatus.Success ? 0 : -1;

                    if (rslt == 0)//Abre correctamente
                    {
                        // protocol_Get_Status pings again and queries over TCP. It returns raw
                        // text, or "false" on any failure.
                        string isPrinting = protocol_Get_Status();
                        // The comparisons are case-insensitive: true maps to Printing, false to
                        // Paused and loading to Loading. An empty string from an unparsable reply,
                        // or any other text, gives Unknown.
                        if (isPrinting.ToLower().Equals("true"))
                            return AtributosComunesITJX.TJXStatusEnum.Printing;
                        if (isPrinting.ToLower().Equals("false"))
                            return AtributosComunesITJX.TJXStatusEnum.Paused;
                        if (isPrinting.ToLower().Equals("loading"))
                            return AtributosComunesITJX.TJXStatusEnum.Loading;
                        return AtributosComunesITJX.TJXStatusEnum.Unknown;
                    }
                    else
                        return AtributosComunesITJX.TJXStatusEnum.Error;
                }
                catch (Exception e)
                {
                    // Exceptions, including a ping that throws rather than returning a status, are
                    // logged and reported as Error.
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e);
                    return AtributosComunesITJX.TJXStatusEnum.Error;
                }
                finally
                {
                    // The finally block closes the native session on every exit path.
                    CerrarMaquina();
                }
            }
        }

        /// <summary>
        /// Abrir la comunicacion con la impresora
        /// </summary>
        /// <param name="ipAddress">Ip de la impresora, por defecto se queda asi "192.168.1.1"</param>
        /// <returns></returns>
        private int AbrirMaquina(string ipAddress)
        {
            // The address is wrapped in a StringBuilder for the native string parameter, and the
            // second argument is 0. Callers treat a 0 return as a successful open.
            System.Text.StringBuilder ipAdd = new System.Text.StringBuilder(ipAddress);
            return API_Funciones_TIJ.LinkMasterHR_Open(ipAdd, 0);
        }

        /// <summary>
        /// Abrir la comunicacion con la impresora del protocolo
        /// </summary>
        /// <param name="ipAddress">Ip de la impresora, por defecto se queda asi "192.168.1.1"</param>
        /// <returns></returns>
        private int AbrirMaquinaProtocolo(string ipAddress)
        {
            System.Text.StringBuilder ipAdd = new System.Text.StringBuilder(ipAddress);
            // Differs from AbrirMaquina only in passing 9900, the same number Conectar uses as its
            // TCP port.
            return API_Funciones_TIJ.LinkMasterHR_Open(ipAdd, 9900);
        }

        /// <summary>
        /// Cerrar la comunicacion con la impresora
        /// </summary>
        /// <returns></returns>
        private int CerrarMaquina()
        {
            // Ends the native session and returns the native close result, which most callers do
            // not use.
            return API_Funciones_TIJ.LinkMasterHR_Close();
        }

        /// <summary>
        /// Envia un fichero desde una local a una remota
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="localName"></param>
        /// <param name="remoteName"></param>
        /// <returns></returns>
        public int EnviarFicheroRutasCompletas(string ip, string localName, string remoteName)
        {
            // Public wrapper. The return codes are those of FileSend: 0 on success, -1 to -4 on
            // failure.
            return FileSend(ip, localName, remoteName);
        }

        /// <summary>
        /// Recupera un fichero de una ruta remota a una local
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="localName"></param>
        /// <param name="remoteName"></param>
        /// <returns></returns>
        public int RecuperarFicheroRutasCompletas(string ip, string localName, string remoteName)
        {
            // Public wrapper. The return codes are those of FileRecv: 0 on success, -1, -2 or -4
            // on failure.
            return FileRecv(ip, localName, remoteName);
        }

        /// <summary>
        /// FileRecv
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="localName"></param>
        /// <param name="remoteName"></param>
        /// <returns></returns>
        private int FileRecv(string ipAddress, string localName, string remoteName)
        {
            // Holds lockObj for the whole transfer, so no other session opens or closes the
            // connection mid-copy.
            lock (lockObj)
            {
                int rslt = AbrirMaquina(ipAddress);

                if (rslt == 0)//Abre correctamente
                {
                    try
                    {
                        // FileMode.Create creates or truncates the local file before the remote
                        // file is checked, so a -2 result leaves an empty local file behind.
                        using (FileStream fl = new FileStream(localName, FileMode.Create, FileAccess.Write))
                        {
                            int byte_recv = 0;
                            //buffer strings
                            System.Text.StringBuilder fileName = new System.Text.StringBuilder(remoteName);
                            rslt = API_Funciones_TIJ.LinkMasterHR_FS_Open(fileName, 1);//Solo lectura

                            if (rslt != 0)//Ha abierto el fichero correctamente??
                            {
                                // No ha abierto el fichero correctamente
                                return -2; // File not open
                            }

                            // Transfers go through an unmanaged 2048-byte block. The native read
                            // fills ptr, Marshal.Copy moves the bytes into the managed buffer, and
                            // FileStream.Write stores them.
                            byte[] buffer = new byte[2048];
                            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(2048);
                            // byte_recv counts bytes read and recv_total counts bytes written
                            // locally. They differ only when a local write fails, which is what
                            // the -4 check below detects.
                            int recv_total = 0, recv_tmp;
                            uint bytes_recv;
                            while (true)
                            {
                                //Num de bytes que tiene q leer                                
                                rslt = API_Funciones_TIJ.LinkMasterHR_FS_Read(2048, ptr, out bytes_recv);

                                if (rslt != 0)
                                {
                                    // ERROR EN LA LECTURA
                                    break;
                                }

                                if (bytes_recv == 0)
                                {
                                    // FIN DE FICHERO
                                    break;
                                }

                                // copiamos lo leido de un ptr a un buffer
                                System.Runtime.InteropServices.Marshal.Copy(ptr, buffer, 0, (int)bytes_recv);
                                // Counts the read before the write is attempted, so a failed write
                                // leaves this total ahead of recv_total.
                                byte_recv += (int)bytes_recv;

                                try
                                {
                                    // Escribe en fichero local
                                    fl.Write(buffer, 0, (int)bytes_recv);
                                    // After a successful write, recv_tmp equals the bytes read. An
                                    // IOException is logged and sets it to 0, which breaks the
                                    // loop below and produces -4.
                                    recv_tmp = (int)bytes_recv;
                                }
                                catch (IOException ex)
                                {
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex);
                                    recv_tmp = 0; // Error Write File                                
                                }

                                if (recv_tmp != bytes_recv)
                                {
                                    // Error no se ha podido escribir lo leido
                                    break;
                                }

                                recv_total += recv_tmp;

                            }

                            // Liberamos memoria del ptr
                            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

                            // Example: reads of 2048, 2048 and 500 bytes, all written, leave both
                            // counters at 4596 and the method returns 0. If the last write failed,
                            // recv_total stays at 4096 against 4596 and -4 is returned.
                            if (recv_total != byte_recv)
                            {
                                // ERROR EN LA CONEXION, SE HA TRASPASADO UN NUMERO DE BYTES DIFERENTE
                                return -4;
                            }
                            fl.Close();
                        }
                    }
                    catch
                    {
                        // Any other exception, such as an unwritable local path, returns -1. The
                        // finally still closes the remote file and the session.
                        return -1;
                    }
                    finally
                    {
                        // Runs after every return inside the try, including -2 and -4, so the
                        // remote file and the session are closed on all those paths.
                        API_Funciones_TIJ.LinkMasterHR_FS_Close();
                        CerrarMaquina();
                    }
                    // 0 means every byte read was also written locally.
                    return 0;// File received successfully
                }
                else
                {
                    // A failed open still calls CerrarMaquina before returning -1.
                    CerrarMaquina();
                    return -1;
                }
            }
        }

        /// <summary>
        /// FileSend
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="localName"></param>
        /// <param name="remoteName"></param>
        /// <returns></returns>
        private int FileSend(string ipAddress, string localName, string remoteName)
        {
            lock (lockObj)
            {
                try
                {
                    // Unlike in FileRecv, the open and everything after it sit inside a try, so
                    // any exception returns -1 after closing the session.
                    int rslt = AbrirMaquina(ipAddress);
                    if (rslt == 0)
                    {
                        // FileMode.Open requires the local file to exist. A missing file throws,
                        // and the outer catch reports it as -1.
                        using (FileStream fl = new FileStream(localName, FileMode.Open, FileAccess.Read))
                        {
                            try
                            {
                                // The expected byte count is taken up front and compared after the
                                // loop with the bytes the printer acknowledged.
                                int len = (int)fl.Length;

                                // Aunqua salte error el handle se cierra solo si esta abierto
                                rslt = API_Funciones_TIJ.LinkMasterHR_FS_Close();

                                //buffer strings
                                System.Text.StringBuilder fileName = new System.Text.StringBuilder(remoteName);

                                // Mode 2 is passed here, where FileRecv passes 1. A non-zero
                                // result closes the session and is reported as -2.
                                rslt = API_Funciones_TIJ.LinkMasterHR_FS_Open(fileName, 2);

                                if (rslt != 0)
                                {
                                    //ERROR EN LA OPERACION ABRIR
                                    CerrarMaquina();
                                    return -2;
                                }

                                int read, count;
                                uint write;
                                // The file is sent in 1024-byte chunks, each copied from the
                                // managed buffer into an unmanaged block before the native write.
                                byte[] bytes = new byte[1024];
                                IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(1024);

                                count = 0;
                                while (true)
                                {
                                    read = fl.Read(bytes, 0, 1024);
                                    if (read <= 0)
                                    {
                                        break;
                                    }

                                    System.Runtime.InteropServices.Marshal.Copy(bytes, 0, ptr, read);
                                    // write receives how many bytes the printer accepted. A
                                    // non-zero result or a short write stops the loop.
                                    rslt = API_Funciones_TIJ.LinkMasterHR_FS_Write((uint)read, ptr, out write);

                                    if (rslt != 0)
                                    {
                                        break;
                                    }

                                    if (read != write)
                                    {
                                        break;
                                    }

                                    // count grows only after a full write, so it matches len only
                                    // when every chunk was accepted.
                                    count += read;
                                }

                                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);
                                // The remote file is closed before the byte check, so a close
                                // failure (-3) is reported even when all bytes were sent.
                                rslt = API_Funciones_TIJ.LinkMasterHR_FS_Close();

                                if (rslt != 0)
                                {
                                    //ERROR EN LA OPERACION CERRAR                                
                                    CerrarMaquina();
                                    return -3;
                                }

                                // Example: a 3000-byte file is sent as 1024, 1024 and 952 bytes,
                                // so count ends at 3000 and equals len. If the second write
                                // reported 1000, the loop would stop with count 1024 and -4 would
                                // be returned.
                                if (count != len)
                                {
                                    //ERROR EN LA OPERACION CERRAR EL NUMERO DE BYTES ES DIFERENTE A LOS BYTES ENVIADOS
                                    CerrarMaquina();
                                    return -4;
                                }

                                CerrarMaquina();
                                fl.Close();
                            }
                            catch
                            {
                                CerrarMaquina();
                                return -1;
                            }
                        }
                        CerrarMaquina();
                        // On success, 0 is returned after the using block has disposed the local
                        // file.
                        return 0; // File send successfully
                    }
                    else
                    {
                        CerrarMaquina();
                        return -1;
                    }
                }
                catch
                {
                    // The outer catch covers failures of the open itself, or of opening the local
                    // file, and returns -1 after closing the session.
                    CerrarMaquina();
                    return -1;
                }
            }
        }

        /// <summary>
        /// SymbologiaBarcode
        /// </summary>
        /// <param name="symbologia"></param>
        /// <param name="textoBarcode"></param>
        /// <param name="y2"></param>
        /// <param name="pValorRotateTIJ"></param>
        /// <param name="pValorModeTIJ"></param>
        /// <param name="pValorBoxTIJ"></param>
        /// <param name="scaleTIJ"></param>
        /// <param name="pValorHrtTIJ"></param>
        /// <returns></returns>
        public System.Drawing.Bitmap SymbologiaBarcode(String symbologia, StringBuilder textoBarcode, double y2,
            int pValorRotateTIJ, int pValorModeTIJ, int pValorBoxTIJ, float scaleTIJ, int pValorHrtTIJ)
        {
            // Holds lockObj, so a rendering never overlaps a printer session or another rendering.
            lock (lockObj)
            {
                IntPtr label;
                // The error bitmap from the resources is the default result. It is returned
                // unchanged for "51", for any unrecognised symbology text, and when a rendering
                // call throws.
                Bitmap candidateBm = Resources.ErrorCreacionCodigoDeBarras;
                try
                {
                    // symbologia is matched as exact text: two descriptive EAN names, otherwise
                    // numeric strings. Each case renders into a native label, copies it into a
                    // Bitmap, then deletes the label.
                    switch (symbologia)
                    {
                        case "EAN - 8":
                            try
                            {
                                // The position is 0,0 and the fixed width argument is 300. The
                                // height comes from y2, which Convert.ToInt32 rounds to the
                                // nearest integer with ties to even, so 12.5 becomes 12 and 13.5
                                // becomes 14.
                                label = API_Funciones_Barcode_TIJ.zintlabel_ean(textoBarcode,
                                              0, 0, 300, Convert.ToInt32(y2),
                                              pValorRotateTIJ,
                                              pValorModeTIJ,
                                              pValorBoxTIJ,
                                              scaleTIJ,
                                              pValorHrtTIJ);
                                // The bitmap is taken before zintlabel_delete releases the label,
                                // so the two calls must stay in this order in every case.
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        // Same call as the EAN - 8 case, so the two names differ only in the text
                        // the caller passes.
                        case "EAN - 13":
                            try
                            {
                                label = API_Funciones_Barcode_TIJ.zintlabel_ean(textoBarcode,
                                             0, 0, 300, Convert.ToInt32(y2),
                                             pValorRotateTIJ,
                                             pValorModeTIJ,
                                             pValorBoxTIJ,
                                             scaleTIJ,
                                             pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "71":
                            try
                            {
                                // The datamatrix call passes a fixed 0 where the other cases pass
                                // pValorModeTIJ.
                                label = API_Funciones_Barcode_TIJ.zintlabel_datamatrix(textoBarcode,
                                              0, 0, 300, Convert.ToInt32(y2),
                                              pValorRotateTIJ,
                                              0,
                                              pValorBoxTIJ,
                                              scaleTIJ,
                                              pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "20":
                            try
                            {
                                label = API_Funciones_Barcode_TIJ.zintlabel_code128(textoBarcode,
                                                0, 0, 300, Convert.ToInt32(y2),
                                                pValorRotateTIJ,
                                                pValorModeTIJ,
                                                pValorBoxTIJ,
                                                scaleTIJ,
                                                pValorHrtTIJ);
                                // This case passes 100 as the last bitmap argument, where the
                                // others pass 0.
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 100);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "8":
                            try
                            {
                                label = API_Funciones_Barcode_TIJ.zintlabel_code39(textoBarcode,
                                               0, 0, 300, Convert.ToInt32(y2),
                                               pValorRotateTIJ,
                                               pValorModeTIJ,
                                               pValorBoxTIJ,
                                               scaleTIJ,
                                               pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "3":
                            try
                            {
                                // Both code25 cases make the same call and differ only in the
                                // fixed 3 or 7 they pass after pValorBoxTIJ.
                                label = API_Funciones_Barcode_TIJ.zintlabel_code25(textoBarcode, 0, 0, 300, Convert.ToInt32(y2),
                                                pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, 3,
                                                0, scaleTIJ, pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "7"://CODE25
                            try
                            {
                                label = API_Funciones_Barcode_TIJ.zintlabel_code25(textoBarcode, 0, 0, 300, Convert.ToInt32(y2),
                                                pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, 7,
                                                0, scaleTIJ, pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "89":
                            try
                            {
                                // This case uses 600 for both the label and the bitmap width
                                // arguments.
                                label = API_Funciones_Barcode_TIJ.zintlabel_itf14(textoBarcode,
                                                0, 0, 600, Convert.ToInt32(y2),
                                                pValorRotateTIJ,
                                                pValorModeTIJ,
                                                pValorBoxTIJ,
                                                scaleTIJ,
                                                pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 600, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "51":

                            // No rendering happens here, so the default error bitmap is returned.
                            break;
                        case "58"://QR TAMBIÉN SE LE CAMBIA EL GROSOR PERO ES ALGO DIFERENTE LO DE ARRIBA
                            try
                            {
                                // The height is scaled by 3.333 before rounding: y2 = 30 gives
                                // 99.99, which rounds to 100.
                                y2 = y2 * 3.333;
                                label = API_Funciones_Barcode_TIJ.zintlabel_qr(textoBarcode, 0, 0, 300,
                                                Convert.ToInt32(y2),
                                                pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ,
                                                scaleTIJ,
                                                pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "135":
                            try
                            {
                                // The two upc cases differ only in the fixed 34 or 37 argument.
                                label = API_Funciones_Barcode_TIJ.zintlabel_upc(textoBarcode,
                                                0, 0, 300, Convert.ToInt32(y2),
                                                pValorRotateTIJ,
                                                pValorModeTIJ,
                                                pValorBoxTIJ,
                                                34,
                                                scaleTIJ,
                                                pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "136":
                            try
                            {
                                label = API_Funciones_Barcode_TIJ.zintlabel_upc(textoBarcode,
                                                0, 0, 300, Convert.ToInt32(y2),
                                                pValorRotateTIJ,
                                                pValorModeTIJ,
                                                pValorBoxTIJ,
                                                37,
                                                scaleTIJ,
                                                pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        case "80"://GS1 Databar Stacked Omnidirectional
                            try
                            {
                                // Renders with 600 as the width argument but reads the bitmap back
                                // with 300.
                                label = API_Funciones_Barcode_TIJ.zintlabel_databar_stacked_omni(textoBarcode, 0, 0, 600, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ,
                                                scaleTIJ, pValorHrtTIJ);
                                candidateBm = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(label, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(label);
                            }
                            catch
                            {
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                    }
                    return candidateBm;
                }
                catch
                {
                    // Exceptions outside the per-case handlers return whatever candidateBm holds.
                    // That is the error bitmap unless a case has already replaced it.
                    return candidateBm;
                }
            }
        }

        /// <summary>
        /// devolverFicheroUBF
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public ArrayList devolverFicheroUBF(string ippAddres, StringBuilder ruta)
        {
            lock (lockObj)
            {
                ArrayList listaDirec = new ArrayList();
                // Any result above -1 is accepted here, where most methods require exactly 0.
                int rslt = AbrirMaquina(ippAddres);
                if (rslt > -1)
                {
                    // The Opendir result is replaced by the 1 below, which only makes the loop run
                    // at least once.
                    rslt = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                    // Names are read into a 64-character buffer that is reused for every entry.
                    StringBuilder dirName = new StringBuilder(64);
                    rslt = 1;

                    // NOMBRES DE FICHEROS
                    while (rslt != 0 && rslt != -1)
                    {
                        // Readdir returns a positive value for each entry read, and 0 or -1 ends
                        // the loop.
                        rslt = API_Funciones_TIJ.LinkMasterHR_FS_Readdir(dirName);
                        // The suffix test is case-sensitive. The break after the first match means
                        // the list holds at most one .ubf name, even when the folder has several.
                        if (rslt > 0 && dirName.ToString().EndsWith(".ubf"))
                        {
                            String nombre = dirName.ToString();
                            listaDirec.Add(nombre);
                            break;
                        }
                    }
                }
                CerrarMaquina();
                // A fixed 2-second pause after closing, spent while still holding lockObj, so
                // every call costs at least 2 s and blocks other sessions for that time.
                Thread.Sleep(2000);
                return listaDirec;
            }
        }

        /// <summary>
        /// devolverFormatIni
        /// </summary>
        /// <param name="ippAddres"></param>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public ArrayList devolverFormatIni(string ippAddres, StringBuilder ruta)
        {
            // Same walk as devolverFicheroUBF, but it stops at the first name ending in .ini. The
            // list again holds at most one element, and the same 2-second pause follows.
            lock (lockObj)
            {
                ArrayList listaDirec = new ArrayList();
                int rslt = AbrirMaquina(ippAddres);
                if (rslt > -1)
                {
                    rslt = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                    StringBuilder dirName = new StringBuilder(64);
                    rslt = 1;

                    // NOMBRES DE FICHEROS
                    while (rslt != 0 && rslt != -1)
                    {
                        rslt = API_Funciones_TIJ.LinkMasterHR_FS_Readdir(dirName);
                        if (rslt > 0 && dirName.ToString().EndsWith(".ini"))
                        {
                            String nombre = dirName.ToString();
                            listaDirec.Add(nombre);
                            break;
                        }
                    }
                }
                CerrarMaquina();
                Thread.Sleep(2000);
                return listaDirec;
            }
        }

        /// <summary>
        /// devolverDirectoriosTJX
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public ArrayList devolverDirectoriosTJX(string ipAddress, StringBuilder ruta)
        {
            lock (lockObj)
            {
                ArrayList listaDirec = new ArrayList();
                int rslt = AbrirMaquina(ipAddress);
                // A -1 from the first open is retried once after closing and waiting 1 s. Other
                // negative codes are not retried, and they skip the listing.
                if (rslt == -1)
                {
                    CerrarMaquina();
                    Thread.Sleep(1000);
                    rslt = AbrirMaquina(ipAddress);
                }
                if (rslt > -1)
                {
                    rslt = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                    StringBuilder dirName = new StringBuilder(64);
                    rslt = 1;
                    // NOMBRES DE DIRECTORIOS
                    API_Funciones_TIJ.LinkMasterHR_FS_Open(ruta, 1);
                    while (rslt != 0 && rslt != -1)
                    {

                        // Every entry is collected, including "." and "..", so callers filter
                        // those themselves. There is no early break and no pause after closing.
                        rslt = API_Funciones_TIJ.LinkMasterHR_FS_Readdir(dirName);
                        if (rslt > 0)
                        {
                            String nombre = dirName.ToString();
                            listaDirec.Add(nombre);
                        }
                    }
                }
                CerrarMaquina();
                return listaDirec;
            }
        }

        /// <summary>
        /// CambiarElSeparadorDeDecimalesPorElCulture
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
        {
            string separadorDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string valorFinal = valor;

            // Only one separator kind is replaced. If the text has a comma, every comma becomes
            // the culture's decimal separator; otherwise every dot does. On a comma-decimal system
            // "2.5" becomes "2,5", and on a dot-decimal system "2,5" becomes "2.5".
            if (valorFinal.Contains(","))
                valorFinal = valorFinal.Replace(',', Convert.ToChar(separadorDecimal));
            else if (valorFinal.Contains("."))
                valorFinal = valorFinal.Replace('.', Convert.ToChar(separadorDecimal));
            return valorFinal;
        }

        /// <summary>
        /// enviarConfigIni
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="dicLamp"></param>
        /// <param name="dicBaseTime"></param>
        /// <param name="dicPrint"></param>
        /// <param name="dicFiring"></param>
        /// <param name="dicCell"></param>
        /// <returns></returns>
        public int enviarConfigIni(string ip, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime,
                                     Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell)
        {
            lock (lockObj)
            {
                try
                {
                    StringBuilder ipStr = new StringBuilder(ip);
                    // Dots in the address become underscores in the per-printer file name:
                    // "a.b.c.d" gives tjxa_b_c_d.ini in the configuration folder.
                    string ipConvert = ipStr.ToString().Replace(".", "_");
                    if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\tjx" + ipConvert + ".ini"))
                    {
                        // Any earlier per-printer file is deleted here and recreated empty below.
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\tjx" + ipConvert + ".ini");
                    }

                    string pathFicheroConfiguracion = @"C:\BRIRITOR\CONFIGURATION\tjx" + ipConvert + ".ini";
                    if (!System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\tjx" + ipConvert + ".ini"))
                    {
                        FileStream fs = System.IO.File.Create(@"C:\BRIRITOR\CONFIGURATION\tjx" + ipConvert + ".ini");
                        fs.Close();
                    }
                    /*Creamos el fichero config.ini que queremos enviar al TJX*/
                    bool escritoConEsteTruco = CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(pathFicheroConfiguracion, dicLamp, dicBaseTime, dicPrint, dicFiring, dicCell);
                    // The per-printer file only has to exist.
                    // CargarParametrosYCrearConfiginiDeLaImpresoraTIJ checks for it and writes the
                    // settings into config.ini in the same folder, and that file is what gets
                    // sent.
                    if (escritoConEsteTruco)
                    {
                        // config.ini is uploaded as 0:\config.new on the printer. Any FileSend
                        // code other than 0 becomes -1.
                        int rslt = FileSend(ip, @"C:\BRIRITOR\CONFIGURATION\config.ini", @"0:\config.new");
                        if (rslt != 0) return -1;
                    }
                    else return -1;
                    return 0;
                }
                catch
                {
                    // An exception anywhere, including a missing configuration folder, gives -1.
                    return -1;
                }
            }
        }

        /// <summary>
        /// GuardarConfigNewEnUnPen
        /// </summary>
        /// <param name="pen"></param>
        /// <param name="dicLamp"></param>
        /// <param name="dicBaseTime"></param>
        /// <param name="dicPrint"></param>
        /// <param name="dicFiring"></param>
        /// <param name="dicCell"></param>
        /// <returns></returns>
        public int GuardarConfigNewEnUnPen(string pen, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime,
                                     Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell)
        {
            lock (lockObj)
            {
                try
                {
                    // ConfigExport.ini is recreated empty and serves only as the existence check
                    // that CargarParametrosYCrearConfiginiDeLaImpresoraTIJ requires.
                    if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini"))
                    {
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini");
                    }

                    string pathFicheroConfiguracion = @"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini";
                    if (!System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini"))
                    {
                        FileStream fs = System.IO.File.Create(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini");
                        fs.Close();
                    }

                    bool escritoConEsteTruco = CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(pathFicheroConfiguracion, dicLamp, dicBaseTime, dicPrint, dicFiring, dicCell);
                    if (escritoConEsteTruco)
                    {
                        try
                        {
                            // Any existing config.new in the target folder is deleted first,
                            // because File.Copy without overwrite would throw otherwise.
                            if (System.IO.File.Exists(System.IO.Path.Combine(pen, "config.new")))
                            {
                                System.IO.File.Delete(System.IO.Path.Combine(pen, "config.new"));
                            }
                            // The generated config.ini is copied under the name config.new into
                            // the pen folder, and the local config.ini stays in place.
                            System.IO.File.Copy(@"C:\BRIRITOR\CONFIGURATION\config.ini", System.IO.Path.Combine(pen, "config.new"));
                            return 0;
                        }
                        catch (Exception ex)
                        {
                            // A failed copy is logged and reported as -1.
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex);
                            return -1;
                        }
                    }
                    // Reached when CargarParametrosYCrearConfiginiDeLaImpresoraTIJ returned false.
                    return -1;
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// CargarParametrosYCrearConfiginiDeLaImpresoraTIJ
        /// </summary>
        /// <param name="rutaFicheroConfiguracion"></param>
        /// <param name="dicLamp"></param>
        /// <param name="dicBaseTime"></param>
        /// <param name="dicPrint"></param>
        /// <param name="dicFiring"></param>
        /// <param name="dicCell"></param>
        /// <returns></returns>
        private bool CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(string rutaFicheroConfiguracion, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime,
                                                             Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell)
        {
            lock (lockObj)
            {
                try
                {
                    string pathPuntoIni = String.Empty;
                    if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\config.ini"))
                    {
                        // config.ini is deleted first because the writer below opens it in append
                        // mode. Without this, each call would add another full set of sections
                        // after the previous ones.
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\config.ini");
                    }
                    // The settings are written only when the marker file passed in exists.
                    // Otherwise false is returned and no config.ini is left behind.
                    if (System.IO.File.Exists(rutaFicheroConfiguracion))
                    {
                        // Path.Combine with forward slashes names the same Windows file as the
                        // backslash path deleted above and sent by enviarConfigIni.
                        string path = System.IO.Path.Combine(@"C:/BRIRITOR/CONFIGURATION", "config.ini");
                        using (StreamWriter sw = new StreamWriter(path, true))
                        {

                            sw.WriteLine("[lamp]");
                            // Each dictionary must hold every key read here. A missing key throws
                            // KeyNotFoundException, the outer catch returns false, and config.ini
                            // is left partly written.
                            sw.WriteLine("distance=" + dicLamp["distance"].ToString());
                            sw.WriteLine("offset=" + dicLamp["offset"].ToString());
                            sw.WriteLine("enabled=" + dicLamp["enabled"].ToString());
                            // The pwm entry of dicLamp is written under the key pwmpower.
                            sw.WriteLine("pwmpower=" + dicLamp["pwm"].ToString());

                            sw.WriteLine("[print]");
                            sw.WriteLine("horizres=" + dicPrint["horizres"].ToString());
                            sw.WriteLine("nozzle_col=" + dicPrint["nozzle_col"].ToString());
                            // rev_print is normalised: exactly "0" writes 0, and every other
                            // value, including "2" or "false", writes 1.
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
                            // Mode "1" adds a period line and mode "2" adds a distance line. Any
                            // other mode writes only the mode line.
                            if (dicCell["mode"].ToString().Equals("1"))
                                sw.WriteLine("period=" + dicCell["period"].ToString());
                            else if (dicCell["mode"].ToString().Equals("2"))
                                sw.WriteLine("distance=" + dicCell["distance"].ToString());

                            sw.WriteLine("[basetime]");
                            sw.WriteLine("mode=" + dicBaseTime["mode"].ToString());
                            // speed is normalised to the current culture, parsed, and written with
                            // the invariant culture. On a comma-decimal system "2,5" becomes 2.5
                            // and is written as speed=2.5, so the file always uses a dot.
                            sw.WriteLine("speed=" + Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(dicBaseTime["speed"])).ToString(CultureInfo.InvariantCulture));
                            sw.WriteLine("enc_pulses=" + dicBaseTime["enc_pulses"].ToString());
                            sw.WriteLine("enc_length=" + dicBaseTime["enc_length"].ToString());


                            sw.WriteLine("[firing]");
                            try
                            {
                                // All six firing values are parsed before any line is written. A
                                // bad value therefore produces the complete default block below,
                                // rather than a mix of given and default lines.
                                int pulsewidth = Convert.ToInt32(dicFiring["pulsewidth"].ToString());
                                // pulsewarming is always written as 0.
                                int pulsewarming = Convert.ToInt32("0");
                                int voltage = Convert.ToInt32(dicFiring["voltage"].ToString());
                                int warming = Convert.ToInt32(dicFiring["warming"].ToString());
                                int frequency = Convert.ToInt32(dicFiring["frequency"].ToString());
                                int spitting = Convert.ToInt32(dicFiring["spitting"].ToString());
                                sw.WriteLine("pulsewidth=" + pulsewidth);
                                sw.WriteLine("pulsewarming=" + pulsewarming);
                                sw.WriteLine("voltage=" + voltage);
                                sw.WriteLine("warming=" + warming);
                                // The key is written as frecuency, the same spelling
                                // TraerConfigIni and TraerConfigNew look for, so the writer and
                                // readers must change together.
                                sw.WriteLine("frecuency=" + frequency);
                                sw.WriteLine("spitting=" + spitting);
                            }
                            catch
                            {
                                // Fallback firing block, used when any firing entry is missing or
                                // is not an integer.
                                sw.WriteLine("pulsewidth=" + 1900);
                                sw.WriteLine("pulsewarming=" + 0);
                                sw.WriteLine("voltage=" + 20000);
                                sw.WriteLine("warming=" + 5000);
                                sw.WriteLine("frecuency=" + 12000);
                                sw.WriteLine("spitting=" + 0);
                            }
                        }
                        // true is returned only after the writer has been disposed, so the file is
                        // complete when enviarConfigIni sends it.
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

        /// <summary>
        /// getVersionDeLaMaquina
        /// </summary>
        /// <returns></returns>
        public int getVersionDeLaMaquina(string ip, out string sw, out string hw, out string fw, bool lock_Obj = true)
        {
            // With lock_Obj true, the version is queried over the protocol at AdressIp and 0 is
            // returned even when the query fails. With lock_Obj false, nothing is queried and -1
            // is returned with all three outputs set to "00".
            if (lock_Obj)
            {
                lock (lockObj)
                {
                    string[] version = protocol_Version_Y_Firware();

                    if (version != null)

                    {
                        // Both array slots must be non-null. The first becomes sw and the second
                        // becomes fw.
                        if (version.Length == 2 && version[0] != null && version[1] != null)
                        {
                            sw = version[0];
                            fw = version[1];
                            // hw is always "00", whatever the printer answers.
                            hw = "00";
                        }
                        else
                        {
                            // "00" is the placeholder for every version the printer did not
                            // supply. borrarJobTJX parses sw as a number, so "00" reads as 0
                            // there.
                            sw = "00";
                            hw = "00";
                            fw = "00";
                        }
                    }
                    else
                    {
                        sw = "00";
                        hw = "00";
                        fw = "00";

                    }
                    return 0;
                }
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
        /// DecimalABinario
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public string DecimalABinario(int n)
        {
            string binario = "";

            // Repeated division by 2 prepends each remainder, so the most significant bit is added
            // last: 5 gives remainders 1, 0, 1 and the string "101".
            while (n > 0)
            {
                if (n % 2 == 1)
                {
                    binario = "1" + binario;
                }
                else
                {
                    binario = "0" + binario;
                }
                n = n / 2;
            }

            // Pads with leading zeros to at least 8 characters, so "101" becomes "00000101".
            // Values above 255 keep their longer form (300 gives "100101100"). 0 or a negative
            // number skips the loop and gives "00000000".
            for (int i = 0; i < 8; i++)
            {
                if (binario.Length < 8)
                {
                    binario = "0" + binario;
                }
            }


            return binario;
        }

        /// <summary>
        /// BinarioADecimal
        /// </summary>
        /// <param name="num1"></param>
        /// <returns></returns>
        public string BinarioADecimal(string num1)
        {
            double suma = 0;
            double n;

            string reverso = "";

            // The input is reversed so that index i carries the weight 2^i of that digit.
            for (int i = num1.Length - 1; i >= 0; i--) reverso += num1[i].ToString();


            for (int i = 0; i < reverso.Length; i++)
            {
                // Convert.ToInt32 on a char gives its character code, and 49 is '1'. Only '1'
                // digits add weight; any other character counts as 0.
                n = Convert.ToInt32(reverso[i]);

                if (n == 49)
                {
                    suma += Math.Pow(2, i); /*Binario a decimal*/
                }
            }

            // Example: "00000101" reversed is "10100000", which adds 2^0 and 2^2 for a total of 5,
            // returned as "5". The sum is a double formatted with the current culture.
            return Convert.ToString(suma);
        }

        /// <summary>
        /// cargarFechasYHoras
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public System.DateTime cargarFechasYHoras(string ipAddress)
        {
            lock (lockObj)
            {
                int rslt = AbrirMaquina(ipAddress);
                // The local clock is the fallback when the open or the native read fails.
                System.DateTime dt = System.DateTime.Now;

                if (rslt == 0)
                {
                    int pDayTIJ, pMonthTIJ, pYearTIJ, pHourTIJ, pMinuteTIJ, pSecondTIJ;
                    // The native call fills day, month, year, hour, minute and second, with day
                    // first in the argument order.
                    rslt = API_Funciones_TIJ.LinkMasterHR_DateTime_Read(out pDayTIJ, out pMonthTIJ, out pYearTIJ, out pHourTIJ, out pMinuteTIJ, out pSecondTIJ);
                    if (rslt == 0)
                    {
                        try
                        {
                            // Invalid components, such as month 13 or day 31 in April, make the
                            // DateTime constructor throw, and the local clock is used instead.
                            dt = new System.DateTime(pYearTIJ, pMonthTIJ, pDayTIJ, pHourTIJ, pMinuteTIJ, pSecondTIJ);

                        }
                        catch
                        {
                            dt = System.DateTime.Now;
                        }
                    }
                }
                // Closed on every path, including after a failed open.
                CerrarMaquina();
                return dt;
            }
        }

        /// <summary>
        /// guardarFechaYHora
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="hour"></param>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        /// <returns></returns>
        public int guardarFechaYHora(string ipAddress, int year, int month, int day, int hour, int minutes, int seconds)
        {
            lock (lockObj)
            {
                try
                {
                    int rslt = AbrirMaquina(ipAddress);

                    if (rslt == 0)
                    {
                        // The native write takes day, month and year in that order. The 2-second
                        // pause follows the write while the session is still open.
                        rslt = API_Funciones_TIJ.LinkMasterHR_DateTime_Write(day, month, year, hour, minutes, seconds);
                        Thread.Sleep(2000);
                    }
                    CerrarMaquina();
                    // Returns the write result after a successful open, or the open result
                    // otherwise. CerrarMaquina runs again in the finally.
                    return rslt;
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
        /// getParametrosDelCartucho
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> getParametrosDelCartucho(string ipAddress)
        {
            lock (lockObj)
            {
                // The open result is only used at the end. The read is attempted regardless, and
                // rslt >= 0 decides whether anything is returned.
                int rslt = AbrirMaquina(ipAddress);

                byte pHead = 0; //Cabezal. Valor por defecto = 0
                // 32 is the space character code. These defaults only matter if the read throws,
                // and in that case rslt is -1 and nothing is returned.
                byte pValorProduct_Batch1TIJ = 32;
                byte pValorProduct_Batch2TIJ = 32;
                byte pValorProduct_Batch3TIJ = 32;
                byte pValorProduct_Batch4TIJ = 32;
                byte pValorProduct_Batch5TIJ = 32;
                byte pValorProduct_Batch6TIJ = 32;
                byte pValorProduct_Batch7TIJ = 32;
                byte pValorProduct_Batch8TIJ = 32;
                byte pValorProduct_Batch9TIJ = 32;
                byte pValorProduct_Batch10TIJ = 32;
                byte pValorProduct_Batch11TIJ = 32;
                byte pValorProduct_Batch12TIJ = 32;

                ushort pValorShelfYearTIJ = 0;
                byte pValorShelfMonthTIJ = 0;
                byte pValorInkTypeTIJ = 0;
                byte pValorInkColourTIJ = 0;
                ushort pValorLevelTIJ = 0;
                ushort pValorVolumeTIJ = 0;
                ushort pValorDropVolumeTIJ = 0;
                ushort pValorFiringVoltageTIJ = 0;
                ushort pValorFiringPulseTIJ = 0;


                try
                {
                    // Reads head 0. The twelve batch bytes, shelf-life year and month, ink codes,
                    // level, volumes and firing values come back as out parameters.
                    int rsltInk = API_Funciones_TIJ.LinkMasterHR_Ink_Read2(pHead,
                        out pValorProduct_Batch1TIJ,
                        out pValorProduct_Batch2TIJ,
                        out pValorProduct_Batch3TIJ,
                        out pValorProduct_Batch4TIJ,
                        out pValorProduct_Batch5TIJ,
                        out pValorProduct_Batch6TIJ,
                        out pValorProduct_Batch7TIJ,
                        out pValorProduct_Batch8TIJ,
                        out pValorProduct_Batch9TIJ,
                        out pValorProduct_Batch10TIJ,
                        out pValorProduct_Batch11TIJ,
                        out pValorProduct_Batch12TIJ,
                        out pValorShelfYearTIJ,
                        out pValorShelfMonthTIJ,
                        out pValorInkTypeTIJ,
                        out pValorInkColourTIJ,
                        out pValorLevelTIJ,
                        out pValorVolumeTIJ,
                        out pValorDropVolumeTIJ,
                        out pValorFiringVoltageTIJ,
                        out pValorFiringPulseTIJ);
                    // A non-zero native result overrides a successful open, so nothing is
                    // returned.
                    if (rsltInk != 0) rslt = -1;
                }
                catch
                {
                    rslt = -1;
                }
                byte[] bytes =
                   {
                        pValorProduct_Batch1TIJ, pValorProduct_Batch2TIJ, pValorProduct_Batch3TIJ, pValorProduct_Batch4TIJ,
                        pValorProduct_Batch5TIJ, pValorProduct_Batch6TIJ, pValorProduct_Batch7TIJ, pValorProduct_Batch8TIJ,
                        pValorProduct_Batch9TIJ, pValorProduct_Batch10TIJ, pValorProduct_Batch11TIJ, pValorProduct_Batch12TIJ
                    };
                // The twelve batch bytes are decoded as UTF-8 text and every space is removed, so
                // space padding disappears: the bytes for "AB12" followed by eight spaces give
                // "AB12".
                string asciiEncode = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                asciiEncode = asciiEncode.Replace(" ", "");
                Dictionary<string, string> parameters = new Dictionary<string, string>();

                // The dictionary stays empty when the open returned a negative code or the read
                // failed or threw. head is always reported as "0".
                if (rslt >= 0)
                {
                    parameters.Add("head", Convert.ToInt32(pHead).ToString());
                    parameters.Add("product_batch", asciiEncode);
                    parameters.Add("shelf_year", Convert.ToInt32(pValorShelfYearTIJ).ToString());
                    parameters.Add("shelf_month", Convert.ToInt32(pValorShelfMonthTIJ).ToString());
                    // The ink type and colour codes are turned into names by getTypeTinta and
                    // getColorTinta.
                    parameters.Add("ink_type", getTypeTinta(pValorInkTypeTIJ).ToString());
                    parameters.Add("ink_color", getColorTinta(pValorInkColourTIJ).ToString());
                    parameters.Add("ink_level", Convert.ToInt32(pValorLevelTIJ).ToString());
                    // Volume is divided by 1000 and shown with one decimal, so 42000 gives "42.0".
                    // The N1 format uses the current culture, so the separators vary by system and
                    // group separators appear for large values.
                    parameters.Add("ink_volume", (Convert.ToDouble(pValorVolumeTIJ) / 1000).ToString("N1"));
                    parameters.Add("drop_volume", Convert.ToDouble(pValorDropVolumeTIJ).ToString("N1"));
                    // Voltage and pulse width are stored in tenths: 215 gives "21.5" and 18 gives
                    // "1.8". drop_volume is shown unscaled with one decimal.
                    parameters.Add("firing_voltage", (Convert.ToDouble(pValorFiringVoltageTIJ) / 10).ToString("N1"));
                    parameters.Add("pulse_width", (Convert.ToDouble(pValorFiringPulseTIJ) / 10).ToString("N1"));
                }


                CerrarMaquina();
                return parameters;
            }
        }

        /// <summary>
        /// CopiaDelIndexDeLaTJX
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public Dictionary<string, string> CopiaDelIndexDeLaTJX(string ip)
        {
            // Both overloads query protocol_Format_List at AdressIp while holding lockObj. The
            // result is the printer's format list, or TJX_2_5's fallback when that list parses
            // empty.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            lock (lockObj)
            {
                try
                {
                    //En la versión v2.7 se añade el protocolo, por lo que hay que llamar a la función del TJX_2_7, no a la del 2_5.
                    dic = this.protocol_Format_List();
                    return dic;
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex);
                    return dic;
                }
            }
        }

        /// <summary>
        /// CopiaDelIndexDeLaTJX
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="ficheroLocal"></param>
        /// <returns></returns>
        public Dictionary<string, string> CopiaDelIndexDeLaTJX(string ip, string ficheroLocal)
        {
            // Behaves the same as the one-argument overload.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            lock (lockObj)
            {
                try
                {
                    //En la versión v2.7 se añade el protocolo, por lo que hay que llamar a la función del TJX_2_7, no a la del 2_5.
                    dic = this.protocol_Format_List();
                    return dic;
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex);
                    return dic;
                }
            }
        }
        /// <summary>
        /// EnviarFormatIndexOpcionalYRecuperarDirectorios
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="CrearFormatsIndexTJX"></param>
        /// <returns></returns>
        public Dictionary<string, ArrayList> EnviarFormatIndexOpcionalYRecuperarDirectorios(string ip, bool CrearFormatsIndexTJX)
        {
            lock (lockObj)
            {
                try
                {

                    // Jobs are the entries of 0:/root/jobs on the printer.
                    StringBuilder ruta = new StringBuilder("0:/root/jobs");
                    // The listing opens and closes its own session, re-entering lockObj.
                    ArrayList al = devolverDirectoriosTJX(ip, ruta);

                    Dictionary<string, ArrayList> dic = new Dictionary<string, ArrayList>();
                    if (al.Count > 0)
                    {
                        for (int i = 0; i < al.Count; i++)
                        {
                            bool poderAbrirDirectorioFormatIniODirectorio = false;// Si consigo ABRIR DIRECTORIO hago comando cambio directorio
                            // "." and ".." are skipped, and every other entry becomes a key.
                            if (!al[i].Equals(".") && !al[i].Equals("..") && !poderAbrirDirectorioFormatIniODirectorio)
                            {
                                StringBuilder ruta2 = new StringBuilder(ruta + @"/" + al[i].ToString());
                                // devolverFicheroUBF returns at most the first .ubf name of the
                                // job folder and pauses 2 s, so a printer with ten jobs takes at
                                // least 20 s here.
                                ArrayList al2 = devolverFicheroUBF(ip, ruta2);
                                // Add throws on a repeated entry name. The catch then logs it and
                                // returns null.
                                dic.Add(al[i].ToString(), al2);
                                poderAbrirDirectorioFormatIniODirectorio = true;
                            }
                        }
                    }

                    // When CrearFormatsIndexTJX is false, the dictionary is returned without
                    // touching any files.
                    if (CrearFormatsIndexTJX)
                    {
                        if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini"))
                        {
                            System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");
                        }

                        if (!System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini"))
                        {
                            //Entra si el fichero FormatsIndexTJX.ini no existe 
                            FileStream fs = System.IO.File.Create(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");
                            fs.Close();

                            // One line per job, in the form job=file.ubf, is written to a freshly
                            // recreated local file.
                            using (StreamWriter sw = new StreamWriter(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", true))
                            {
                                foreach (KeyValuePair<string, ArrayList> miCopla in dic)
                                {
                                    string linea = String.Empty;

                                    for (int i = 0; i < miCopla.Value.Count; i++)
                                    {
                                        // Only the first list element is tested, with a
                                        // case-insensitive suffix check. Since devolverFicheroUBF
                                        // returns at most one name, this covers the whole list,
                                        // and an empty list writes no line.
                                        if (miCopla.Value[0].ToString().ToLower().EndsWith("ubf"))
                                        {
                                            linea = miCopla.Key + "=" + miCopla.Value[0].ToString();
                                            break;
                                        }
                                    }
                                    if (linea != string.Empty) sw.WriteLine(linea);
                                }
                                sw.Close();
                            }
                        }
                        // The index is uploaded as 0:\FormatsIndexTJX.ini. The FileSend result is
                        // not checked, so the dictionary is still returned if the upload fails.
                        FileSend(ip, @"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", @"0:\FormatsIndexTJX.ini");
                    }
                    return dic;
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex);
                    // An exception is signalled by null, not by an empty dictionary.
                    return null;
                }
            }
        }
        /// <summary>
        /// borrarFicheroDeUnJob
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="Directorio"></param>
        /// <param name="Fichero"></param>
        /// <returns></returns>
        public int borrarFicheroDeUnJob(string ip, string Directorio, string Fichero)
        {
            lock (lockObj)
            {
                AbrirMaquina(ip);

                // Directorio is appended to 0:\root\jobs\ as given, so it may itself contain
                // subfolders such as job/images.
                StringBuilder ruta = new StringBuilder(@"0:\root\jobs\" + Directorio);

                //Cambiamos de directorio
                API_Funciones_TIJ.LinkMasterHR_FS_Open(ruta, 1);
                API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                // The file path is the folder plus a backslash and the file name. The native Rmdir
                // call is what removes the file here, and its result is returned.
                StringBuilder fichero = new StringBuilder(ruta + @"\" + Fichero);
                //Entramos y borramos el fichero
                int result = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(fichero);
                CerrarMaquina();

                return result;
            }
        }
        /// <summary>
        /// borrarDirectorioDeUNjob
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="Directorio"></param>
        /// <returns></returns>
        public int borrarDirectorioDeUNjob(string ip, string Directorio)
        {
            lock (lockObj)
            {
                AbrirMaquina(ip);
                int result = -1;
                StringBuilder ruta = new StringBuilder(@"0:\root\jobs\" + Directorio);
                // When the first Opendir fails, any open file handle is closed and Opendir is
                // tried once more. The directory removal is attempted in both branches.
                int rslt = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                if (rslt == 0)
                {
                    /*Borramos directorio*/
                    result = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(ruta);
                }
                else
                {
                    API_Funciones_TIJ.LinkMasterHR_FS_Close();
                    rslt = API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                    /*Borramos directorio*/
                    result = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(ruta);
                }
                // Closes the file-system handle and the session before returning the Rmdir result.
                API_Funciones_TIJ.LinkMasterHR_FS_Close();
                CerrarMaquina();

                return result;
            }
        }
        /// <summary>
        /// borrarDirectorioConRutaCompleta
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="Directorio"></param>
        /// <returns></returns>
        public int borrarDirectorioConRutaCompleta(string ip, string Directorio)
        {
            // Same as borrarDirectorioDeUNjob but with a full printer path and no retry. Returns
            // the Rmdir result.
            lock (lockObj)
            {
                AbrirMaquina(ip);

                StringBuilder ruta = new StringBuilder(Directorio);

                /*Borramos directorio*/
                API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                int rslt = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(ruta);

                CerrarMaquina();
                return rslt;
            }
        }
        /// <summary>
        /// borrarFicheroConRutaCompleta
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="Directorio"></param>
        /// <param name="Fichero"></param>
        /// <returns></returns>
        public int borrarFicheroConRutaCompleta(string ip, string Directorio, string Fichero)
        {
            // Same steps as borrarFicheroDeUnJob, but Directorio is a full folder path, as
            // borrarJobTJX uses for 0:/root/fonts.
            lock (lockObj)
            {
                AbrirMaquina(ip);

                StringBuilder ruta = new StringBuilder(Directorio);

                //Cambiamos de directorio
                API_Funciones_TIJ.LinkMasterHR_FS_Open(ruta, 1);
                API_Funciones_TIJ.LinkMasterHR_FS_Opendir(ruta);
                StringBuilder fichero = new StringBuilder(ruta + @"\" + Fichero);
                //Entramos y borramos el fichero
                int result = API_Funciones_TIJ.LinkMasterHR_FS_Rmdir(fichero);
                CerrarMaquina();

                return result;
            }
        }
        /* Borra todos los ficheros y directorios del job, ya que si solo se borra el fichero UBF
         * no funcionará imprimir luego por USB, porque el USB busca dentro del directorio.
         * También se borran las fuentes creadas para la etiqueta del job */

        /// <summary>
        /// borrarJobTJX
        /// </summary>
        /// <param name="ipAddress">idaddres</param>
        /// <param name="job">el nombre del Directorio en la TJX</param>
        /// <returns></returns>
        public int borrarJobTJX(string ipAddress, string job)
        {
            lock (lockObj)
            {
                try
                {
                    // Paths are built with forward slashes here, while the delete helpers append
                    // with backslashes.
                    StringBuilder ruta = new StringBuilder("0:/root/jobs/" + job);
                    StringBuilder rutaImage = new StringBuilder("0:/root/jobs/" + job + "/images");

                    // Lists the job folder; "." and ".." are skipped below.
                    ArrayList al = devolverDirectoriosTJX(ipAddress, ruta);

                    for (int i = 0; i < al.Count; i++)
                    {
                        if (al[i].ToString() != "." && al[i].ToString() != "..")
                        {
                            var rutaFicheroOrDirectorio = new StringBuilder(ruta.ToString() + "/" + al[i].ToString());

                            // si el elemento es un UBF, comprobamos si tiene fichero .uff asociado
                            if (rutaFicheroOrDirectorio.ToString().EndsWith(".ubf"))
                            {
                                // obtenemos el nombre del fichero UBF
                                string nombreFicheroUBF = Path.GetFileNameWithoutExtension(rutaFicheroOrDirectorio.ToString());

                                // Obtenemos los ficheros UFF que hay en la impresora TJX
                                var rutaFuenteUFF = new StringBuilder("0:/root/fonts");
                                // The whole font folder is listed again for each .ubf entry.
                                ArrayList ficherosUff = devolverDirectoriosTJX(ipAddress, rutaFuenteUFF);

                                // Nos quedamos con aquellos que estén relacionados con el nombre del fichero UBF
                                var ficherosUFFRelacionadosConUBF = new ArrayList();
                                for (int j = 0; j < ficherosUff.Count; j++)
                                {
                                    string fichero = ficherosUff[j].ToString().Replace(" ", string.Empty);
                                    // Spaces are stripped from both names before matching. "My
                                    // Label.ubf" gives "MyLabel", which matches a font "MyLabel
                                    // 12.uff" after stripping. Any font whose name contains
                                    // "Cirilic" is also deleted.
                                    nombreFicheroUBF = nombreFicheroUBF.Replace(" ", string.Empty);
                                    if (fichero.Contains(nombreFicheroUBF) || fichero.Contains("Cirilic"))
                                    {
                                        ficherosUFFRelacionadosConUBF.Add(ficherosUff[j].ToString());
                                    }
                                }

                                // Borramos todos los ficheros de la tjx relacionados con el fichero UBF
                                for (int k = 0; k < ficherosUFFRelacionadosConUBF.Count; k++)
                                {
                                    // Each deletion opens and closes its own session, and its
                                    // result is not checked.
                                    int r = borrarFicheroConRutaCompleta(ipAddress, "0:/root/fonts", ficherosUFFRelacionadosConUBF[k].ToString());
                                }
                            }

                            // Every entry, whether file or folder, is listed and its children are
                            // deleted. The images folder goes through job/images/, and other
                            // entries go through job/<entry>.
                            var ficherosTJX = devolverDirectoriosTJX(ipAddress, rutaFicheroOrDirectorio);
                            for (int j = 0; j < ficherosTJX.Count; j++)
                            {
                                if (ficherosTJX[j].ToString() != "." && ficherosTJX[j].ToString() != "..")
                                {
                                    if (!al[i].ToString().Equals(("images")))
                                    {
                                        StringBuilder ruta2 = new StringBuilder(Path.Combine(rutaFicheroOrDirectorio.ToString(), (ficherosTJX[j].ToString())));
                                        string nombreAlQueLlegared = ficherosTJX[j].ToString();
                                        borrarFicheroDeUnJob(ipAddress, job + "/" + al[i].ToString(), nombreAlQueLlegared);
                                    }
                                    else
                                    {
                                        var ruta2 = new StringBuilder(Path.Combine(rutaFicheroOrDirectorio.ToString(), ficherosTJX[j].ToString()));
                                        var nombreAlQueLlegared = ficherosTJX[j].ToString();
                                        borrarFicheroDeUnJob(ipAddress, job.ToString() + "/images/", nombreAlQueLlegared.ToString());
                                    }
                                }

                            }
                            /*Borramos directorio*/
                            if (rutaFicheroOrDirectorio.ToString().Equals(rutaImage.ToString()))
                            {
                                // After its children are gone, the entry itself is removed as a
                                // directory.
                                borrarDirectorioDeUNjob(ipAddress.ToString(), job + "/images");
                            }
                            else
                            {
                                borrarDirectorioDeUNjob(ipAddress.ToString(), job + "/" + Path.GetFileName(rutaFicheroOrDirectorio.ToString()));
                            }
                        }
                    }
                    // The job folder itself is removed only after every entry has been handled.
                    borrarDirectorioDeUNjob(ipAddress.ToString(), job); //Borramos el directorio del job
                    /*Recuperamos el fichero formats index desde la impresora y comprobamos que el job borrado no esté en ese fichero*/
                    if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini"))
                    {
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");
                    }

                    // The printer's format index is downloaded so it can be updated. A non-zero
                    // result means it could not be fetched.
                    int result = FileRecv(ipAddress, @"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", @"0:\FormatsIndexTJX.ini");
                    // Without a copy of the index, a new one is built from the jobs still on the
                    // printer and uploaded.
                    if (result != 0)
                    {
                        //Enviamos el formatindex al TJX y recuperamos los formatos en la TJX
                        Dictionary<string, ArrayList> dic1 = EnviarFormatIndexOpcionalYRecuperarDirectorios(ipAddress, true);
                    }
                    else
                    {
                        string cad = String.Empty;
                        ArrayList newFormatIndex = new ArrayList();
                        string sw, hw, fw;
                        // The version is read under the same lock, re-entered. A failed query
                        // leaves sw as "00", which parses as 0.
                        int _rslt = getVersionDeLaMaquina(ipAddress, out sw, out hw, out fw);
                        // A version string that is not a plain number throws. The catch then
                        // returns -1, although the deletions above have already been done.
                        double sw_double = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(sw));
                        System.IO.StreamReader file = new System.IO.StreamReader(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");
                        while ((cad = file.ReadLine()) != null)
                        {
                            string[] nombres = cad.Split('=');
                            // Below version 2, every line goes through this branch and is kept
                            // unless its first field equals the job name, ignoring case. From
                            // version 2 on, lines with two or three fields are filtered the same
                            // way, and lines with any other field count, including blank lines,
                            // are dropped. Example: job "12" removes "12=a.ubf=dir" and keeps
                            // "13=b.ubf".
                            if (nombres.Length == 2 || sw_double < 2)
                            {
                                if (job.ToString().ToLower() != nombres[0].ToString().ToLower())
                                {
                                    newFormatIndex.Add(cad);
                                }
                            }
                            else if (nombres.Length == 3)
                            {
                                if (job.ToString().ToLower() != nombres[0].ToString().ToLower())
                                {
                                    newFormatIndex.Add(cad);
                                }
                            }

                        }
                        file.Close();

                        // A short pause after closing the reader, before the file is deleted and
                        // rewritten.
                        Thread.Sleep(100);
                        System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini");

                        using (StreamWriter sw1 = new StreamWriter(@"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", true))
                        {
                            for (int i = 0; i < newFormatIndex.Count; i++)
                            {
                                sw1.WriteLine(newFormatIndex[i].ToString());
                            }
                            sw1.Close();
                        }

                        // The filtered index replaces the printer's copy. The FileSend result is
                        // not checked.
                        FileSend(ipAddress, @"C:\BRIRITOR\CONFIGURATION\FormatsIndexTJX.ini", @"0:\FormatsIndexTJX.ini");
                    }
                    // 0 means only that no exception occurred. Individual deletions and uploads
                    // may still have failed.
                    return 0;
                }
                catch
                {
                    return -1;
                }
                finally
                {
                    // The session is closed on every exit path, including after the helpers have
                    // closed their own.
                    CerrarMaquina();
                }
            }
        }
        /// <summary>
        /// crearDirectorio
        /// </summary>
        /// <param name="pathDirectorio"></param>
        /// <returns></returns>
        public int crearDirectorio(string ip, string pathDirectorio)
        {
            lock (lockObj)
            {
                int rslt = -1;

                rslt = AbrirMaquina(ip);
                StringBuilder ruta = new StringBuilder(pathDirectorio);
                // Returns the Mkdir result. The 2-second pause after the close keeps lockObj held.
                rslt = API_Funciones_TIJ.LinkMasterHR_FS_Mkdir(ruta);
                CerrarMaquina();
                Thread.Sleep(2000);
                return rslt;
            }
        }
        /// <summary>
        /// pausarImpresora
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="cabezal"></param>
        public int pausarImpresora(string ip, byte cabezal)
        {
            lock (lockObj)
            {
                // Sends PRINT_STATUS No to AdressIp. The reply is not checked, and 0 is always
                // returned.
                protocol_Print_Status(false);
                return 0;
            }
        }
        /// <summary>
        /// imprimirJob
        /// </summary>
        /// <param name="idJob"></param>
        public int imprimirJob(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            lock (lockObj)
            {
                // A confirmed start maps to 0.
                bool result = protocol_Impr(idJob, offset, vars, dicVariables);
                if (result) return 0;
                else
                {

                    // A failed or timed-out start is still reported as 0 if a fresh GET_STATUS
                    // answers true. "false", or any failure of that query, gives -1.
                    if (this.protocol_Get_Status().ToUpper().Equals("TRUE"))
                    {
                        return 0;
                    }
                    else return -1;
                }
            }
        }

        /// <summary>
        /// SeparacionEntreCaracteres
        /// </summary>
        /// <param name="ttf"></param>
        /// <param name="texto"></param>
        /// <param name="tamanoFuente"></param>
        /// <param name="resolucionHorizontalTJX"></param>
        /// <param name="resolucionVerticalTJX"></param>
        /// <param name="tamanoPuntos"></param>
        /// <returns></returns>
        private int SeparacionEntreCaracteres(System.Text.StringBuilder ttf, string texto, double tamanoFuente, int resolucionHorizontalTJX, int resolucionVerticalTJX, float tamanoPuntos)
        {
            int result = 0;
            lock (lockObj)
            {
                try
                {

                    // Convert.ToUInt16 throws OverflowException for negative values or values
                    // above 65535. The catch logs it, and the method returns 0.
                    int hres = Convert.ToUInt16(resolucionVerticalTJX);   /* horizontal resolution			*/
                    int vres = Convert.ToUInt16(resolucionVerticalTJX);   /* vertical resolution				*/
                    // Convert.ToUInt16 on a double rounds to the nearest integer with ties to
                    // even, so 10.5 gives 10 and 11.5 gives 12. points and size receive the same
                    // value.
                    int points = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));  /* size of TTF font				*/
                    int size = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));    /* size of TTF font				*/

                    System.Text.StringBuilder str = new System.Text.StringBuilder(texto);  /*string to find MW for			*/
                    // Example: tamanoPuntos 12 gives 3600 / 102.25, about 35.21, which is passed
                    // on as 35 after rounding.
                    double points2 = 300f * tamanoPuntos / 102.25; /* RIP factor * Font pointsize */

                    // The native estimate becomes the tracking value that GenerarFuentes passes to
                    // the font conversion.
                    result = API_Funciones_TIJ.LinkMasterHR_ft_estimate_character_tracking_Local(ttf, str, points, size, hres, vres, Convert.ToInt32(points2));

                    return result;
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex);
                }
            }
            // Returns 0 after an exception, meaning no tracking.
            return result;
        }
        /// <summary>
        /// GenerarFuentes
        /// </summary>
        /// <param name="nombreDeLaFuente"></param>
        /// <param name="RutaFuenteLeer"></param>
        /// <param name="RutaFuenteGuardar"></param>
        /// <param name="tamanoFuente"></param>
        /// <returns></returns>
        public bool GenerarFuentes(string ip, string nombreDeLaFuente, string texto, float tamanoPuntos, string RutaFuenteLeer, string RutaFuenteGuardar, double tamanoFuente,
                                                    int resolucionHorizontalTJX, int resolucionVerticalTJX, bool generarMapa, bool forzarCirilico)
        {
            lock (lockObj)
            {
                try
                {
                    // Get UFF format out from im port Font
                    string fontName = nombreDeLaFuente;

                    System.Text.StringBuilder source = new System.Text.StringBuilder(RutaFuenteLeer);
                    System.Text.StringBuilder dest = new System.Text.StringBuilder(RutaFuenteGuardar);
                    // 300 is the default resolution. It is replaced below only when tracking is
                    // computed for 150, 300 or 600.
                    int hres = 300;   /* horizontal resolution			*/
                    int vres = 300;   /* vertical resolution				*/
                    int points = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente)); /* size of TTF font				*/
                    int size = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));   /* size of TTF font				*/

                    uint pflags = 0; /* flags for additional options	*/

                    // The high bit is set on every conversion.
                    pflags |= 0x80000000;
                    if (resolucionVerticalTJX == 600)
                    {
                        pflags |= 0x00000070; /*flag que necesita el TJX al crear fuentes a 600ppp*/
                    }

                    // The culture name, such as ru-RU, selects the flag set. Cultures not listed
                    // use the default branch.
                    string collture = System.Globalization.CultureInfo.CurrentCulture.ToString();

                    string dummy = null;

                    // The character range defaults to 32 to 255. crearMapa replaces both ends with
                    // positions in its own list.
                    int first = Convert.ToUInt16(32); /* first character in char map		*/
                    int last = Convert.ToUInt16(255);  /*     last character in char map	*/

                    bool escribirTexto = false;
                    switch (collture)
                    {
                        case "ru-RU":
                            pflags |= 0x00000002; //Forzar rango cirilico
                            escribirTexto = true;
                            break;
                        case "uk":
                            pflags |= 0x00000002; //Forzar rango cirilico
                            escribirTexto = true;
                            break;
                        case "uk-UA":
                            pflags |= 0x00000002; //Forzar rango cirilico
                            escribirTexto = true;
                            break;
                        case "bg":
                            pflags |= 0x00000002; //Forzar rango cirilico
                            escribirTexto = true;
                            break;
                        case "bg-BG":
                            pflags |= 0x00000002; //Forzar rango cirilico
                            escribirTexto = true;
                            break;
                        case "sr-SP-Cyrl":
                            pflags |= 0x00000002; //Forzar rango cirilico
                            escribirTexto = true;
                            break;
                        case "mk":
                            pflags |= 0x00000002; //Forzar rango cirilico
                            escribirTexto = true;
                            break;
                        case "mk-MK":
                            pflags |= 0x00000002; //Forzar rango cirilico
                            escribirTexto = true;
                            break;
                        case "zh-HK":
                            pflags |= 0x00000004; //Forzar mapa de caracteres
                            // For the listed Chinese cultures, a character-map file is built from
                            // texto and its path is passed as dummy. Tracking is not computed.
                            dummy = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            escribirTexto = false;
                            break;
                        case "zh-MO":
                            pflags |= 0x00000004; //Forzar mapa de caracteres
                            dummy = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            escribirTexto = false;
                            break;
                        case "zh-CN":
                            pflags |= 0x00000004; //Forzar mapa de caracteres
                            dummy = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            escribirTexto = false;
                            break;
                        case "zh-CH":
                            pflags |= 0x00000004; //Forzar mapa de caracteres
                            dummy = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            escribirTexto = false;
                            break;
                        case "zh-SG":
                            pflags |= 0x00000004; //Forzar mapa de caracteres
                            dummy = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            escribirTexto = false;
                            break;
                        case "zh-TW":
                            pflags |= 0x00000004; //Forzar mapa de caracteres
                            dummy = crearMapa(out first, out last, texto, nombreDeLaFuente);
                            escribirTexto = false;
                            break;
                        default:
                            // The default branch sets bit 0x1 and requests tracking.
                            pflags |= 0x00000001;
                            escribirTexto = true;
                            break;
                    }

                    if (forzarCirilico)
                    {
                        // Clears bits 0x1 and 0x4 and sets 0x2: a default-culture 0x80000001
                        // becomes 0x80000002, and a Chinese-culture 0x80000004 also becomes
                        // 0x80000002 while dummy keeps its map path. last becomes 383.
                        pflags = (pflags & ~0x00000005u) | 0x00000002; //Forzar rango cirilico
                        escribirTexto = true;
                        last = Convert.ToUInt16(383);
                    }

                    // Applied last, so it overrides forzarCirilico's range and tracking. The map
                    // bit is added, 0x2 stays if it was set, and first and last come from
                    // crearMapa.
                    if (generarMapa)
                    {
                        pflags |= 0x00000004; //Forzar mapa de caracteres
                        dummy = crearMapa(out first, out last, texto, nombreDeLaFuente);
                        escribirTexto = false;

                    }

                    int result = 0;
                    // Tracking, hres and vres follow the vertical resolution only for 150, 300 or
                    // 600. Any other value leaves tracking at 0 and the resolution at 300 by 300.
                    if (escribirTexto == true)
                    {
                        if (resolucionVerticalTJX == 150)
                        {
                            result = SeparacionEntreCaracteres(source, texto, tamanoFuente, 150, 150, tamanoPuntos);
                            hres = 150;
                            vres = 150;
                        }
                        else if (resolucionVerticalTJX == 300)
                        {
                            result = SeparacionEntreCaracteres(source, texto, tamanoFuente, 300, 300, tamanoPuntos);
                            hres = 300;
                            vres = 300;
                        }
                        else if (resolucionVerticalTJX == 600)
                        {
                            result = SeparacionEntreCaracteres(source, texto, tamanoFuente, 600, 600, tamanoPuntos);
                            hres = 600;
                            vres = 600;
                        }

                    }
                    // Converts the font at RutaFuenteLeer into RutaFuenteGuardar using the
                    // collected flags, range, map path (null unless a map was built) and tracking.
                    // Only a 0 result counts as success.
                    int rslt = API_Funciones_TIJ.LinkMasterHR_ttf2fnt_Local(source, dest, points, size, hres, vres, pflags, first, last, dummy, result);
                    if (rslt == 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    // Any exception returns false, including crearMapa failing to create its file.
                    return false;
                }

            }
        }

        /// <summary>
        /// LeerFichero
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="size"></param>
        /// <param name="buff"></param>
        /// <param name="tamanyo"></param>
        /// <returns></returns>
        public int LeerFichero(string ip, uint size, IntPtr buff, out uint tamanyo)
        {
            lock (lockObj)
            {
                AbrirMaquina(ip);
                // Reads up to size bytes into the caller-owned buff and reports the count in
                // tamanyo. The session opened here is closed before returning.
                int rslt = API_Funciones_TIJ.LinkMasterHR_FS_Read(size, buff, out tamanyo);
                CerrarMaquina();
                return rslt;
            }
        }

        /// <summary>
        /// TraerConfigNew
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="fichero"></param>
        /// <returns></returns>
        public int TraerConfigNew(string ip, out ArrayList fichero)
        {
            lock (lockObj)
            {
                int rslt = -1;
                fichero = new ArrayList();

                // The local copy is removed first, so a failed download cannot leave an older file
                // to be parsed.
                if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\config.new"))
                {
                    System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\config.new");
                }
                // Downloads 0:\config.new. Any non-zero FileRecv code is returned as is, with an
                // empty list.
                rslt = FileRecv(ip, @"C:\BRIRITOR\CONFIGURATION\config.new", @"0:\config.new");
                if (rslt == 0)
                {
                    System.IO.StreamReader file = new System.IO.StreamReader(@"C:\\BRIRITOR\\CONFIGURATION\\config.new");
                    try
                    {
                        string cad = string.Empty;
                        string between = string.Empty;
                        // An empty file sets -1. Parsing still runs on the reopened reader but
                        // finds no lines, so the list stays empty.
                        if ((cad = file.ReadLine()) == null)
                        {
                            rslt = -1;
                        }
                        file.Close();
                        file = new System.IO.StreamReader(@"C:\\BRIRITOR\\CONFIGURATION\\config.new");
                        while ((cad = file.ReadLine()) != null)
                        {
                            // Any line containing '[' is treated as a section header, added as
                            // written and remembered. Lines before the first header are ignored.
                            if (cad.Contains("["))
                            {
                                between = cad;
                                fichero.Add(between);
                            }

                            if (!cad.Contains("[") && between != string.Empty)
                            {
                                // Section names compare case-insensitively, but keys compare
                                // case-sensitively. Only the keys listed in each switch are
                                // copied, so spitting in [firing], for example, is not returned.
                                if (between.ToUpper().Equals("[LAMP]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "distance":
                                            // Each value is normalised to the current culture and
                                            // parsed as Int32, so "distance=12" stays
                                            // "distance=12". A fractional value such as "12.5"
                                            // throws, the catch sets -1, and the list keeps what
                                            // was parsed before.
                                            fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "offset":
                                            fichero.Add("offset=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "enabled":
                                            fichero.Add("enabled=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "pwmpower":
                                            fichero.Add("pwmpower=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }

                                if (between.ToUpper().Equals("[PRINT]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "horizres":
                                            fichero.Add("horizres=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "nozzle_col":
                                            fichero.Add("noxxle_col=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "rev_print":
                                            fichero.Add("rev_print=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "hs":
                                            fichero.Add("hs=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }

                                if (between.ToUpper().Equals("[CELL]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "mode":
                                            fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "period":
                                            fichero.Add("period=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "distance":
                                            fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "input":
                                            fichero.Add("input=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }

                                if (between.ToUpper().Equals("[BASETIME]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "mode":
                                            fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "speed":
                                            // speed is parsed as a double and written back in the
                                            // current culture, so "2.5" becomes "speed=2,5" on a
                                            // comma-decimal system.
                                            double d = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(datos[1]));
                                            fichero.Add("speed=" + d.ToString());
                                            break;
                                        case "enc_pulses":
                                            fichero.Add("enc_pulses=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "enc_length":
                                            fichero.Add("enc_length=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }

                                if (between.ToUpper().Equals("[FIRING]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "pulsewidth":
                                            fichero.Add("pulsewidth=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "pulsewarming":
                                            fichero.Add("pulsewarming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "voltage":
                                            fichero.Add("voltage=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "warming":
                                            fichero.Add("warming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "frecuency":
                                            fichero.Add("frecuency=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A parse error gives -1, and the list keeps the lines handled before the
                        // error.
                        rslt = -1;
                    }
                    finally
                    {
                        // The reader is closed on every path.
                        file.Close();
                    }
                }
                return rslt;
            }
        }

        /// <summary>
        /// TraerConfigIni
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="fichero"></param>
        /// <returns></returns>
        public int TraerConfigIni(string ip, out ArrayList fichero)
        {
            lock (lockObj)
            {
                int rslt = -1;
                fichero = new ArrayList();
                // Deletes the same local config.ini that
                // CargarParametrosYCrearConfiginiDeLaImpresoraTIJ writes, so a generated file not
                // yet sent is replaced by the printer's copy.
                if (System.IO.File.Exists(@"C:\BRIRITOR\CONFIGURATION\config.ini"))
                {
                    System.IO.File.Delete(@"C:\BRIRITOR\CONFIGURATION\config.ini");
                }
                // Downloads 0:\config.ini. Unlike TraerConfigNew, there is no empty-file check, so
                // an empty download returns 0 with an empty list.
                rslt = FileRecv(ip, @"C:\BRIRITOR\CONFIGURATION\config.ini", @"0:\config.ini");
                if (rslt == 0)
                {
                    System.IO.StreamReader file = new System.IO.StreamReader(@"C:\\BRIRITOR\\CONFIGURATION\\config.ini");
                    try
                    {
                        string cad = string.Empty;
                        string between = string.Empty;
                        // Parsing follows the same section and key rules as TraerConfigNew and
                        // produces the same list layout: header lines, each followed by its
                        // normalised key=value lines.
                        while ((cad = file.ReadLine()) != null)
                        {
                            if (cad.Contains("["))
                            {
                                between = cad;
                                fichero.Add(between);
                            }

                            if (!cad.Contains("[") && between != string.Empty)
                            {
                                if (between.ToUpper().Equals("[LAMP]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "distance":
                                            fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "offset":
                                            fichero.Add("offset=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "enabled":
                                            fichero.Add("enabled=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "pwmpower":
                                            fichero.Add("pwmpower=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }

                                if (between.ToUpper().Equals("[PRINT]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "horizres":
                                            fichero.Add("horizres=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "nozzle_col":
                                            fichero.Add("noxxle_col=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "rev_print":
                                            fichero.Add("rev_print=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "hs":
                                            fichero.Add("hs=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }

                                if (between.ToUpper().Equals("[CELL]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "mode":
                                            fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "period":
                                            fichero.Add("period=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "distance":
                                            fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "input":
                                            fichero.Add("input=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }

                                if (between.ToUpper().Equals("[BASETIME]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "mode":
                                            fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "speed":
                                            double d = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(datos[1]));
                                            fichero.Add("speed=" + d.ToString());
                                            break;
                                        case "enc_pulses":
                                            fichero.Add("enc_pulses=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "enc_length":
                                            fichero.Add("enc_length=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }

                                if (between.ToUpper().Equals("[FIRING]"))
                                {
                                    string[] datos = cad.Split('=');
                                    switch (datos[0].ToString())
                                    {
                                        case "pulsewidth":
                                            fichero.Add("pulsewidth=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "pulsewarming":
                                            fichero.Add("pulsewarming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "voltage":
                                            fichero.Add("voltage=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "warming":
                                            fichero.Add("warming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                        case "frecuency":
                                            fichero.Add("frecuency=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(datos[1])).ToString());
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        rslt = -1;
                    }
                    finally
                    {
                        file.Close();
                    }
                }
                return rslt;
            }
        }

        /// <summary>
        /// comprobarPesoFormatC
        /// </summary>
        /// <param name="rutaCompletaFichero"></param>
        /// <returns></returns>
        public int comprobarPesoFormatC(string rutaCompletaFichero)
        {
            return 0;
        }

        /// <summary>
        /// GenerarTablaDeSimbolos
        /// </summary>
        /// <param name="mydocPath"></param>
        /// <param name="dicSimbolos"></param>
        /// <returns></returns>
        public bool GenerarTablaDeSimbolos(string mydocPath, Dictionary<string, string> dicSimbolos)
        {
            bool result = false;
            try
            {
                // The table is written to SymbolsTable.ini in the given folder, replacing any
                // earlier file.
                string ficheroSymbols = Path.Combine(mydocPath, "SymbolsTable.ini");

                if (System.IO.File.Exists(ficheroSymbols))
                {
                    System.IO.File.Delete(ficheroSymbols);
                }

                using (StreamWriter sw = new StreamWriter(ficheroSymbols, true))
                {
                    foreach (KeyValuePair<string, string> miCopla in dicSimbolos)
                    {
                        // One key=value line is written per entry. A key or value that contains
                        // '=' splits into more than two fields and is skipped by
                        // RecuperarTablaDeSimbolos.
                        sw.WriteLine(miCopla.Key + "=" + miCopla.Value);
                    }
                    sw.Close();
                }
                // true once the writer has been disposed. Any I/O error returns false.
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// RecuperarTablaDeSimbolos
        /// </summary>
        /// <param name="ipAdress"></param>
        /// <param name="mydocPath"></param>
        /// <param name="DirectorioTJX"></param>
        /// <returns></returns>
        public Dictionary<string, string> RecuperarTablaDeSimbolos(string ipAdress, string mydocPath, string DirectorioTJX)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                string ficheroSymbols = Path.Combine(mydocPath, "SymbolsTable.ini");
                if (System.IO.File.Exists(ficheroSymbols))
                {
                    System.IO.File.Delete(ficheroSymbols);
                }

                // The printer file name Symbolstable.ini is combined with DirectorioTJX. The
                // download result is not checked, so if no local file appears the reader throws
                // and the empty dictionary is returned.
                FileRecv(ipAdress, ficheroSymbols, Path.Combine(DirectorioTJX, @"Symbolstable.ini"));
                using (StreamReader sr = new StreamReader(ficheroSymbols))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        String[] resultados = line.Split('=');
                        // Only lines with exactly one '=' are kept. A repeated key makes Add
                        // throw, and the entries read so far are returned.
                        if (resultados.Length == 2)
                        {
                            string codigoInvisible = resultados[0];
                            var simbolo = resultados[1];
                            dic.Add(codigoInvisible, simbolo);
                        }
                    };
                    sr.Close();
                }
            }
            catch
            {
            }
            return dic;
        }
        /// <summary>
        /// crearMapa
        /// </summary>
        /// <param name="first"></param>
        /// <param name="last"></param>
        /// <param name="texto"></param>
        /// <param name="nombreFuente"></param>
        /// <returns></returns>
        public string crearMapa(out int first, out int last, string texto, string nombreFuente)
        {
            // These initial first and last values are replaced below with positions in the sorted
            // list.
            first = Convert.ToUInt16(32);
            last = Convert.ToUInt16(255);
            Dictionary<int, int> caracteres = new Dictionary<int, int>();

            // Codes 32 to 63 are always in the map, which makes 32 fixed entries.
            for (int i = 32; i < 64; i++)
            {
                caracteres.Add(i, 1);
            }

            // Each UTF-16 code unit of texto adds its code once, however often it occurs.
            for (int i = 0; i < texto.Length; i++)
            {
                int caracterEnInt = Convert.ToInt32(texto[i]);
                if (!caracteres.ContainsKey(caracterEnInt))
                {
                    caracteres.Add(caracterEnInt, 1);
                }
                else
                {
                    int num = caracteres[caracterEnInt];
                    num++;
                    caracteres[caracterEnInt] = num;
                }
            }

            //Convertimos a un array
            List<int> ints = new List<int>();
            foreach (KeyValuePair<int, int> pair in caracteres)
            {
                ints.Add(pair.Key);
            }
            // A List can be sorted
            ints.Sort();
            int[] lstaCaracteres = ints.ToArray();

            int length = lstaCaracteres.Length;
            // first and last are positions in the sorted list, not character codes. Text "AB" adds
            // 65 and 66 to the 32 fixed codes, giving 34 entries, so first is 0 and last is 33.
            first = 0;
            last = length - 1;
            // The map lives in a Fonts folder under the user profile, named after the font.
            // File.Create throws if that folder is missing, and GenerarFuentes then returns false.
            string mydocPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            mydocPath = Path.Combine(mydocPath, "BRIRITOR Designer", "TJX", "Fonts", nombreFuente + ".txt");
            if (!System.IO.File.Exists(mydocPath))
            {
                using (FileStream filec = File.Create(mydocPath))
                {
                    StreamWriter sw = new StreamWriter(filec);
                    // File layout: the entry count on the first line, then one character code per
                    // line in ascending order.
                    sw.WriteLine(length);
                    for (int i = 0; i < length; i++)
                    {
                        sw.WriteLine(lstaCaracteres[i]);
                    }
                    sw.Close();
                }
            }
            else if (System.IO.File.Exists(mydocPath))
            {
                //Recuperamos los valores anteriores y aumentamos la lista de caracteres
                StreamReader file = new System.IO.StreamReader(mydocPath);
                // An existing map is merged: its count line is skipped, its codes are added, and
                // the file is rewritten with the union, so a map only grows across calls.
                file.ReadLine();
                string cad = string.Empty;

                while ((cad = file.ReadLine()) != null)
                {
                    int caracterEnInt = Convert.ToInt32(cad);
                    if (!caracteres.ContainsKey(caracterEnInt))
                    {
                        caracteres.Add(caracterEnInt, 1);
                    }
                    else
                    {
                        int num = caracteres[caracterEnInt];
                        num++;
                        caracteres[caracterEnInt] = num;
                    }
                }
                file.Close();
                if (System.IO.File.Exists(mydocPath))
                {
                    System.IO.File.Delete(mydocPath);
                }
                ints = new List<int>();
                foreach (KeyValuePair<int, int> pair in caracteres)
                {
                    ints.Add(pair.Key);
                }
                // A List can be sorted
                ints.Sort();
                int[] lstaCaracteresFinal = ints.ToArray();

                // last is recomputed from the merged list, while first stays 0.
                last = lstaCaracteresFinal.Length - 1;

                using (FileStream filec = File.Create(mydocPath))
                {
                    StreamWriter sw = new StreamWriter(filec);
                    sw.WriteLine(lstaCaracteresFinal.Length);
                    for (int i = 0; i <= last; i++)
                    {
                        sw.WriteLine(lstaCaracteresFinal[i]);
                    }
                    sw.Close();
                }
            }
            // Returns the map path, which GenerarFuentes passes to the font conversion.
            return mydocPath;
        }
        /// <summary>
        /// getColorTinta
        /// </summary>
        /// <param name="ink_color"></param>
        /// <returns></returns>
        public string getColorTinta(byte ink_color)
        {
            // Codes 0 to 7 map to colour names, and any other code gives "-".
            switch (ink_color)
            {
                case 0:
                    return "Black";
                case 1:
                    return "Blue";
                case 2:
                    return "Green";
                case 3:
                    return "Cyan";
                case 4:
                    return "Red";
                case 5:
                    return "Magenta";
                case 6:
                    return "Yellow";
                case 7:
                    return "White";
                default: return "-";
            }

        }

        /// <summary>
        /// getTypeTinta
        /// </summary>
        /// <returns></returns>
        public string getTypeTinta(byte ink_Type)
        {
            // Codes 1 to 3 map to type names, and 0 or any other code gives "-".
            switch (ink_Type)
            {
                case 1:
                    return "Water";
                case 2:
                    return "Solvent";
                case 3:
                    return "UV";
                default: return "-";
            }
        }

        /// <summary>
        /// getFormatoQueEstaImprimiendo
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="head"></param>
        /// <param name="job"></param>
        public int getFormatoQueEstaImprimiendo(string ipAddress, byte head, out uint job)
        {
            // Pings the ipAddress argument with a 2000 ms timeout before opening a session.
            Ping pingObject = new Ping();
            PingReply rep;
            rep = pingObject.Send(ipAddress, 2000);
            pingObject.Dispose();

            if (rep.Status == IPStatus.Success)
            {
                // This 2 is replaced by the native out value below.
                job = 2;
                int rslt = 0;
                int mensajes = AbrirMaquina(ipAddress);
                // Returns the native result for the given head. The session is closed before
                // returning.
                rslt = API_Funciones_TIJ.LinkMasterHR_Print_Job_Get(head, out job);

                int mensajesBien = CerrarMaquina();
                return rslt;
            }
            else
            {
                // An unreachable host gives job 0 and -1.
                job = 0;
                return -1;
            }
        }

        /// <summary>
        /// A single log4net logger named DesignerLog, shared by every method that logs an error.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

    }
}
