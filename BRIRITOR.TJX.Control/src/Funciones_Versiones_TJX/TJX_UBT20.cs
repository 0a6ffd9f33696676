/*
 * Drives a networked printer through an XML request and answer protocol over TCP, and adds native
 * link calls, file transfers and local configuration files. Each protocol command takes the same
 * path: a public method pings AdressIp, a *_GetXML method builds a PROTOCOL document, SendData
 * opens a new connection on port 9900, sends the text and polls for the reply, and a Cast_* method
 * parses the ANSWER element into a string, flag, dictionary, array or image. In the command
 * methods a failed ping, a timeout, unparsable text or a missing node ends in a default result
 * such as empty, false, -1 or null, not an exception. The class is a single instance whose
 * AdressIp field must point at the intended printer, through setAdressIp, before commands are
 * sent. Its lockObj serializes the higher-level operations at the end of the class, which combine
 * commands, move files between the local configuration folder and the device, and build or read
 * ini-style configuration text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using log4net;


namespace BRIRITOR.TJX.Control.Funciones_Versiones_TJX
{
    /// <summary>
    /// Process-wide single instance implementing ITJX_Control; every protocol command goes to the
    /// AdressIp field over a TCP connection opened for that one request.
    /// </summary>
    public class TJX_UBT20 : ITJX_Control
    {
        /// <summary>
        /// Shared log4net logger; connection, parsing and file failures are written here prefixed
        /// with the reflected type and method name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// Holds the one instance created lazily by the Instance property.
        /// </summary>
        private static TJX_UBT20 _instance;
        /// <summary>
        /// Target of every ping and TCP connection in the class. It is public and replaced by
        /// setAdressIp, so it must be set before talking to any printer other than the default.
        /// </summary>
        public String AdressIp = "192.168.1.1";
        /// <summary>
        /// Monitor for the higher-level operations near the end of the class. C# lock is reentrant
        /// on the same thread, so a method holding it may call another that locks it again, as
        /// enviarConfigIni does through CargarParametrosYCrearConfiginiDeLaImpresoraTIJ.
        /// </summary>
        private Object lockObj = new Object();

        //Constructor
        private TJX_UBT20()
        {
        }

        //Instance
        public static TJX_UBT20 Instance
        {
            get
            {
                // The instance is created on the first read and the same object is handed out
                // afterwards; the private constructor leaves this property as the only way to
                // obtain it.
                if (_instance == null)
                {
                    _instance = new TJX_UBT20();
                    return _instance;
                }
                else
                {
                    return _instance;
                }
            }
        }

        //Connect
        public Socket Conectar()
        {
            // IPv4 TCP stream socket; the endpoint is built from the current AdressIp and port
            // 9900, so a change to AdressIp takes effect on the next connection.
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Creating an endpoint  
            IPEndPoint iep = new IPEndPoint(IPAddress.Parse(AdressIp), 9900);
            try
            {
                // Connect blocks until the connection is made or fails; a refused or unreachable
                // endpoint throws into the catch below.
                socket.Connect(iep);
                return socket;
            }
            catch (Exception e)
            {
                // On failure the exception is logged and echoed to the console, the socket is
                // closed and null is returned; SendData treats null as a request that got no
                // reply.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                Console.WriteLine("Error: {0}", e.ToString());
                socket.Close();
                return null;
            }
        }

        /// <summary>
        /// Sends one request and gathers the reply on a connection that lives only for this call.
        /// The ref flag tout reports whether nothing arrived within timeout milliseconds; the
        /// return value is the decoded reply text, or an empty string when the connection could not
        /// be made or anything threw.
        /// </summary>
        internal string SendData(string data, int timeout, ref bool tout, Ping p)
        {

            // Reset at the start so the flag only reflects this call.
            tout = false;
            byte[] bytes;
            // Accumulates the decoded chunks of the reply across the read loop below.
            var results = String.Empty;
            Socket socket = null;

            try
            {
                // The polling interval depends on the operating system version: 100 ms normally
                // and 300 ms for version 6.1. It sets both the granularity of the wait for the
                // first byte and the pause between reads.
                Version version = Environment.OSVersion.Version;
                int timeInterval = 100;
                if ((version.Major == 6) && ((version.Minor == 1)))  // OS Windows 7
                {
                    timeInterval = 300;
                }

                // Conectar returns null on failure; sending is then skipped and an empty string is
                // returned with tout still false, so callers go on to parse empty text and their
                // Cast_* step falls back to its default.
                socket = Conectar();
                // The request text is sent as UTF-8 bytes.
                bytes = Encoding.UTF8.GetBytes(data);

                // Connected is checked as well as null, so a socket that reports itself
                // disconnected also yields an empty reply.
                if (socket != null && socket.Connected)
                {
                    // The whole request is handed to a single Send call.
                    socket.Send(bytes, bytes.Length, SocketFlags.None);
                   
                    int j = 0;
                    // Waits in steps of timeInterval until bytes are buffered or the elapsed steps
                    // reach timeout. Example: timeout 2000 with interval 100 allows at most 20
                    // sleeps; with interval 300 the loop stops after 7 sleeps, 2100 ms, because 7
                    // × 300 is the first product not below 2000.
                    while (socket.Available == 0 && (j * (timeInterval)) < timeout)
                    {
                        Thread.Sleep(timeInterval);
                        j++;
                    }

                    // tout becomes true only when the wait ran out with nothing buffered; a reply
                    // that lands during the final sleep is still read and counts as received.
                    if (socket.Available == 0 && (j * timeInterval) >= timeout)
                    {
                        tout = true;
                    }

                    // Drains while the socket reports buffered data. The sleep after each read
                    // gives the device time to send more, so a reply split into segments is joined
                    // as long as each gap is shorter than one interval.
                    while (socket.Available > 0)
                    {
                        string receivedText;
                        // A new 32 KB buffer for each read, so bytes not filled by Receive are
                        // zero.
                        byte[] received = new byte[32768];
                        // Receive timeout in milliseconds, reapplied on every pass of the loop.
                        socket.ReceiveTimeout = timeout;
                        socket.Receive(received, 32768, SocketFlags.None);
                        // The entire buffer is decoded, so the zero padding after the received
                        // bytes turns into NUL characters.
                        receivedText = Encoding.UTF8.GetString(received);
                        // Trailing NULs from the padding are stripped before the chunk is
                        // appended.
                        results += receivedText.Trim('\0');
                        Thread.Sleep(timeInterval);
                    }
                }

                // A final trim removes NUL characters left at either end of the joined text.
                return results.Trim('\0');
            }

            catch
            {
                // Any socket or encoding exception produces an empty string; callers then see
                // either a timeout or an unparsable answer.
                return string.Empty;
            }

            finally
            {
                // Runs on every exit path, including the early failures above.
                if (socket != null)
                {
                    // A bound socket is disconnected without reuse and then closed, so each
                    // request releases its own connection.
                    if (socket.IsBound)
                        socket.Disconnect(false);
                    socket.Close();
                }
            }

        }


        #region metodos del protocolo xml

        #region "GET_INFO"

        /// <summary>
        /// Returns the Name/Value pairs of the APPLICATION entries of the GET_INFO answer, or an
        /// empty dictionary when the ping fails, the reply times out or anything throws.
        /// protocol_Version_Y_Firware reads its Firmware and FPGA entries.
        /// </summary>
        public Dictionary<string, string> GET_INFO()
        {
            try
            {
                // A new Ping object per call; it is also handed to SendData.
                Ping p = new Ping();
                // Lanzo un ping para saber si el ipAdress es correcto
                PingReply pingReply = p.Send(AdressIp, 2000);
                // Only a successful ping within 2000 ms leads to a TCP request; every other ping
                // status returns an empty dictionary without opening a connection.
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = GET_INFOGetXML();
                    // 2000 ms is the reply limit passed to SendData's polling loop.
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        // Reached only when some reply arrived; an empty or malformed reply still
                        // reaches the parser, which then returns an empty dictionary.
                        return Cast_GET_INFO(answer);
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
                // Ping.Send can throw, for example for an address that cannot be used; this catch
                // turns that into the empty result.
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds the GET_INFO request: an XML declaration followed by a PROTOCOL root holding one
        /// empty GET_INFO element.
        /// </summary>
        public String GET_INFOGetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);
            // <PROTOCOL>
            xw.Formatting = Formatting.Indented;
            // Indentation of six spaces only changes whitespace in the text sent to the device.
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            // false writes standalone="no" into the XML declaration.
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            //  <GET_INFO>
            xw.WriteStartElement("GET_INFO");
            //  </GET_INFO>
            xw.WriteEndElement();
            // </PROTOCOL>
            xw.WriteEndElement();
            // WriteEndDocument closes any element still open before the text is taken.
            xw.WriteEndDocument();
            // The finished request is read from the StringWriter's underlying buffer.
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Parses a GET_INFO answer into a dictionary keyed by application Name. Every failure path
        /// returns the dictionary as filled so far, which is empty unless a duplicate name stopped
        /// the loop.
        /// </summary>
        internal Dictionary<string, string> Cast_GET_INFO(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {

                var xmldoc = new XmlDocument();
                // A null resolver means no external DTD or entity is fetched while parsing text
                // that came from the network.
                xmldoc.XmlResolver = null;
                // LoadXml throws on empty or malformed text, such as the empty string after a
                // failed connection; the catch then returns the empty dictionary.
                xmldoc.LoadXml(answer);

                // Se lee el tag &lt;PROTOCOL&gt;&lt;ANSWER Command="GET_INFO"&gt;&lt;APPLICATION Name="Firmware" Value="v04.09"&gt;
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "GET_INFO");
                // The answer is located by Command="GET_INFO"; SelectSingleNode returns null when
                // no such ANSWER exists.
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                // A null header makes this attribute access throw into the catch. Value must be
                // exactly OK: the literal is upper-cased, not the attribute, so an answer of ok
                // does not match.
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "APPLICATION");
                    // Every APPLICATION child of ANSWER becomes one entry, keyed by its Name
                    // attribute.
                    XmlNodeList errs = xmldoc.SelectNodes(xpath2);
                    int jk = 0;
                    if (errs.Count > 0)
                    {
                        for (int k = 0; k < errs.Count; k++)
                        {
                            string Name = errs[k].Attributes["Name"].Value;
                            string Value = errs[k].Attributes["Value"].Value;

                            // Add throws on a repeated Name; the catch then returns the entries
                            // added before the repeat.
                            dicResult.Add(Name, Value);
                            jk++;
                        }
                    }
                    return dicResult;
                }
                else
                {
                    return dicResult;
                }

            }
            catch
            {
                return dicResult;
            }
        }

        #endregion

        #region "GET_STATUS"

        /// <summary>
        /// Returns Print, Pause or Loading from Cast_GET_STATUS, or an empty string on ping
        /// failure, timeout or exception; GetStatus turns these words into the status enum.
        /// </summary>
        public String GET_STATUS()
        {
            try
            {
                Ping p = new Ping();
                // Lanzo un ping para saber si el ipAdress es correcto
                PingReply pingReply = p.Send(AdressIp, 2000);
                // Same 2000 ms ping gate as the other commands; without a reply the status is
                // reported as empty.
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = GET_STATUSGetXML();
                    // A 2000 ms limit is used for the status reply.
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_GET_STATUS(answer);
                    }
                    // Timed-out status requests give an empty string, which GetStatus maps to
                    // Unknown.
                    return string.Empty;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the status request as a PROTOCOL root holding one empty GET_STATUS element.
        /// </summary>
        public String GET_STATUSGetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            // <PROTOCOL>
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            //  <GET_STATUS>
            xw.WriteStartElement("GET_STATUS");
            //  </GET_STATUS>
            xw.WriteEndElement();
            // </PROTOCOL>
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Maps the Value attribute of the ANSWER with Command="GET_STATUS" to a status word. Both
        /// sides are upper-cased, so the comparison ignores case.
        /// </summary>
        internal String Cast_GET_STATUS(string answer)
        {
            string _result = string.Empty;
            try
            {

                // Parsing uses the same resolver-less XmlDocument as every other Cast_* method.
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Se lee el atributo Value de &lt;PROTOCOL&gt;&lt;ANSWER Command="GET_STATUS"&gt;
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "GET_STATUS");
                // A missing GET_STATUS answer leaves header null and the next line throws into the
                // catch, giving an empty string.
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                // Example: Value="true" upper-cases to TRUE, which equals the upper-cased literal,
                // so the result is Print.
                if (header.Attributes["Value"].Value.ToUpper() == "True".ToUpper() )
                {
                   return "Print";
                   
                }
                // Value="False" in any case gives Pause.
                if (header.Attributes["Value"].Value.ToUpper() == "False".ToUpper())
                {
                    return "Pause";

                }
                // Any other value, including an empty one, is reported as Loading.
                return "Loading";
            }
            catch
            {
                // Parse failures and a missing answer or attribute give the empty string held in
                // _result.
                return _result;
            }
        }

        #endregion

        #region "PRINT_STATUS" 

        /// <summary>
        /// Sends PRINT_STATUS with Yes to print or No to pause and returns the boolean found in the
        /// answer's STATUS element. It builds with Print_Status_GetXML and parses with
        /// Cast_Print_Status, which produce and read the same shapes as GET_PRINT_STATUSGetXML and
        /// Cast_PRINT_STATUS.
        /// </summary>
        public bool GET_PRINT_STATUS(bool print)
        {
            try
            {
                Ping p = new Ping();
                // Lanzo un ping para saber si el ipAdress es correcto
                PingReply pingReply = p.Send(AdressIp, 2000);
                // Without a ping reply the command is not sent and false is returned.
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;

                    string myXML = Print_Status_GetXML(print);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        // The result is the device's reported STATUS, not a plain acknowledgement.
                        return Cast_Print_Status(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes PRINT_STATUS with a Value attribute of Yes when imprimir is true and No
        /// otherwise, inside the PROTOCOL root.
        /// </summary>
        public String GET_PRINT_STATUSGetXML(bool imprimir)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            // <PROTOCOL>
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            //  <PRINT_STATUS>
            xw.WriteStartElement("PRINT_STATUS");
            // The attribute is opened explicitly so its text can be written with WriteRaw below.
            xw.WriteStartAttribute("Value");
            //<PRINT_STATUS Value="Yes">
            if (imprimir)
            {
                // WriteRaw writes the text without escaping; only the fixed words Yes and No are
                // written this way.
                xw.WriteRaw("Yes");
            }
            else
            {
                xw.WriteRaw("No");
            }

            // Closing the element also closes the Value attribute that is still open.
            xw.WriteEndElement();
            // </PROTOCOL>
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Reads the first /PROTOCOL/ANSWER/STATUS element, whatever the ANSWER's Command, and
        /// converts its Value with Convert.ToBoolean.
        /// </summary>
        public bool Cast_PRINT_STATUS(string answer)
        {
            bool _result = false;
            try
            {

                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Se lee el tag &lt;PROTOCOL&gt;&lt;ANSWER&gt;&lt;STATUS Value="..." /&gt;
                string xpath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                // The XPath does not filter on Command, so a STATUS element under any ANSWER is
                // accepted.
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    // Convert.ToBoolean accepts True or False in any case, with surrounding
                    // spaces; any other text throws and the inner catch gives false. A missing
                    // node or attribute also throws here and gives false.
                    _result = Convert.ToBoolean(header.Attributes["Value"].Value);
                }
                catch
                {
                    _result = false;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        #endregion

        #region "ERROR_LIST" 

        /// <summary>
        /// Returns the ERRFLAG Name/Value pairs through Cast_Error_List, which needs the answer's
        /// Value to be OK; empty on ping failure, timeout or exception.
        /// </summary>
        public Dictionary<string, string> ERROR_LIST()
        {
            try
            {
                Ping p = new Ping();
                // Lanzo un ping para saber si el ipAdress es correcto
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request comes from Error_List_GetXML, which writes the same text as
                    // ERROR_LIST_GetXML.
                    string myXML = Error_List_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        // Parsing goes through Cast_Error_List, not Cast_ERROR_LISTt; the two
                        // differ in the Value they accept.
                        return Cast_Error_List(answer);
                    }
                    return new Dictionary<string, string>();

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
        /// Builds the PROTOCOL root with an empty ERROR_LIST element, the same text
        /// Error_List_GetXML produces.
        /// </summary>
        public String ERROR_LIST_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            // <PROTOCOL>
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            //  <ERROR_LIST>
            xw.WriteStartElement("ERROR_LIST");
            //  </ERROR_LIST>
            xw.WriteEndElement();
            // </PROTOCOL>
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Alternative parser for ERROR_LIST answers. It reads the ERRFLAG entries only when Value
        /// is exactly YES in capitals, while Cast_Error_List, which ERROR_LIST calls, requires OK.
        /// </summary>
        internal Dictionary<string, string> Cast_ERROR_LISTt(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {

                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Se lee el tag &lt;PROTOCOL&gt;&lt;ANSWER Command="ERROR_LIST"&gt;&lt;ERRFLAG Name="ACTUATOR_MANUAL" Value="No" /&gt;
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "ERROR_LIST");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                // The literal upper-cases to YES; a device answer of Yes would not match, since
                // the attribute itself is not upper-cased.
                if (header.Attributes["Value"].Value == "Yes".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "ERRFLAG");
                    XmlNodeList errs = xmldoc.SelectNodes(xpath2);
                    if (errs.Count > 0)
                    {

                        for (int k = 0; k < errs.Count; k++)
                        {
                            string Name = errs[k].Attributes["Name"].Value;
                            string Value = errs[k].Attributes["Value"].Value;
                            // A repeated flag name keeps its first value instead of throwing.
                            if (!dicResult.ContainsKey(Name))
                            {
                                dicResult.Add(Name, Value);
                            }
                        }
                    }
                    return dicResult;
                }
                else
                {
                    return dicResult;
                }

            }
            catch
            {
                return dicResult;
            }
        }

        #endregion

        #region "INK_INFO" / "INK_CONFIG"

        /// <summary>
        /// Returns INKFLAG Name/Value pairs; getParametrosDelCartucho uses the DROP_VOLUME,
        /// FIRING_VOLTAGE and FIRING_PULSE entries.
        /// </summary>
        public Dictionary<string, string> INK_INFO()
        {
            try
            {
                Ping p = new Ping();
                // Same 2000 ms ping gate as the other commands.
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = INK_INFO_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        // An empty result is also what a parse failure produces, so callers cannot
                        // tell a timeout from a bad answer.
                        return Cast_INK_INFO(answer);
                    }
                    return new Dictionary<string, string>();
                }
                return new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Request text: XML declaration and a PROTOCOL root holding one empty INK_INFO element.
        /// </summary>
        public String INK_INFO_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("INK_INFO");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Requires Value exactly OK on the ANSWER with Command="INK_INFO"; each INKFLAG becomes
        /// one entry.
        /// </summary>
        internal Dictionary<string, string> Cast_INK_INFO(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "INK_INFO");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "INKFLAG");
                    XmlNodeList flags = xmldoc.SelectNodes(xpath2);
                    // With no INKFLAG elements the loop does nothing and the empty dictionary is
                    // returned.
                    for (int k = 0; k < flags.Count; k++)
                    {
                        // A flag lacking Name or Value makes the indexer return null and this read
                        // throw, leaving the entries read so far.
                        string Name = flags[k].Attributes["Name"].Value;
                        string Value = flags[k].Attributes["Value"].Value;
                        // The first value for a name is kept; later duplicates are skipped.
                        if (!dicResult.ContainsKey(Name))
                        {
                            dicResult.Add(Name, Value);
                        }
                    }
                }
                return dicResult;
            }
            catch
            {
                return dicResult;
            }
        }

        /// <summary>
        /// Sends five ink parameters and reports whether the device confirmed INK_CONFIG with OK;
        /// values are passed on as strings without range checks here.
        /// </summary>
        public bool INK_CONFIG(string firing_pulse, string firing_voltage, string prewarming_pulse, string prewarming_voltage, bool spitting)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The spitting flag is converted to 1 or 0 by the builder.
                    string myXML = INK_CONFIG_GetXML(firing_pulse, firing_voltage, prewarming_pulse, prewarming_voltage, spitting);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_INK_CONFIG(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Each parameter becomes an INKFLAG element with Name and Value attributes, in a fixed
        /// order. The pre-warming values are sent under the names PREWARNING_PULSE and
        /// PREWARNING_VOLTAGE as written.
        /// </summary>
        public String INK_CONFIG_GetXML(string firing_pulse, string firing_voltage, string prewarming_pulse, string prewarming_voltage, bool spitting)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("INK_CONFIG");

            xw.WriteStartElement("INKFLAG");
            xw.WriteAttributeString("Name", "FIRING_PULSE");
            // WriteAttributeString escapes the value, so quotes or ampersands stay valid XML; a
            // null value is written as an empty attribute.
            xw.WriteAttributeString("Value", firing_pulse);
            xw.WriteEndElement();

            xw.WriteStartElement("INKFLAG");
            xw.WriteAttributeString("Name", "FIRING_VOLTAGE");
            xw.WriteAttributeString("Value", firing_voltage);
            xw.WriteEndElement();

            xw.WriteStartElement("INKFLAG");
            xw.WriteAttributeString("Name", "PREWARNING_PULSE");
            xw.WriteAttributeString("Value", prewarming_pulse);
            xw.WriteEndElement();

            xw.WriteStartElement("INKFLAG");
            xw.WriteAttributeString("Name", "PREWARNING_VOLTAGE");
            xw.WriteAttributeString("Value", prewarming_voltage);
            xw.WriteEndElement();

            xw.WriteStartElement("INKFLAG");
            xw.WriteAttributeString("Name", "SPITTING");
            // true becomes 1 and false becomes 0.
            xw.WriteAttributeString("Value", spitting ? "1" : "0");
            xw.WriteEndElement();

            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Looks for an INK_CONFIG child element under ANSWER, not an ANSWER filtered by Command,
        /// and returns true when its Value upper-cases to OK.
        /// </summary>
        public bool Cast_INK_CONFIG(string answer)
        {
            bool _result = false;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "INK_CONFIG");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    // Example: Value="ok" gives true; a missing element or attribute throws into
                    // the inner catch and gives false.
                    return header.Attributes["Value"].Value.ToUpper().Equals("OK");
                }
                catch
                {
                    _result = false;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        #endregion

        #region "CARTRIDGE_INFO" / "CARTRIDGE_CONFIG"

        /// <summary>
        /// Returns CARTRIDGEFLAG pairs; getParametrosDelCartucho reads FILL_DATE, PRODUCTION_BATCH,
        /// INK_TYPE, INK_COLOR, INK_LEVEL and INK_VOLUME from it.
        /// </summary>
        public Dictionary<string, string> CARTRIDGE_INFO()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request is the PROTOCOL root with an empty CARTRIDGE_INFO element.
                    string myXML = CARTRIDGE_INFO_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        // Only a received reply is parsed; a timed-out request returns an empty
                        // dictionary.
                        return Cast_CARTRIDGE_INFO(answer);
                    }
                    return new Dictionary<string, string>();
                }
                return new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds the CARTRIDGE_INFO request with the shared six-space indentation.
        /// </summary>
        public String CARTRIDGE_INFO_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("CARTRIDGE_INFO");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Same parsing rules as Cast_INK_INFO for CARTRIDGEFLAG elements, with the failure logged
        /// before the partial dictionary is returned.
        /// </summary>
        internal Dictionary<string, string> Cast_CARTRIDGE_INFO(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "CARTRIDGE_INFO");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                // Anything but exactly OK skips the flags and returns an empty dictionary.
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "CARTRIDGEFLAG");
                    XmlNodeList flags = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < flags.Count; k++)
                    {
                        string Name = flags[k].Attributes["Name"].Value;
                        string Value = flags[k].Attributes["Value"].Value;
                        // Repeated names keep their first value.
                        if (!dicResult.ContainsKey(Name))
                        {
                            dicResult.Add(Name, Value);
                        }
                    }
                }
                return dicResult;
            }
            catch (Exception ex)
            {
                // Errors are logged with the method name; the entries read before the failure are
                // still returned.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return dicResult;
            }
        }

        /// <summary>
        /// Sends the warning and error ink levels; true only when the answer's Value is OK in any
        /// case.
        /// </summary>
        public bool CARTRIDGE_CONFIG(string level_warning, string level_error)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = CARTRIDGE_CONFIG_GetXML(level_warning, level_error);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_CARTRIDGE_CONFIG(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The levels are written as element text, INK_LEVEL_WARNING then INK_LEVEL_ERROR;
        /// WriteElementString escapes them.
        /// </summary>
        public String CARTRIDGE_CONFIG_GetXML(string level_warning, string level_error)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("CARTRIDGE_CONFIG");
            xw.WriteElementString("INK_LEVEL_WARNING", level_warning);
            xw.WriteElementString("INK_LEVEL_ERROR", level_error);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Delegates to Cast_Answer_OK, which checks the first ANSWER element without filtering on
        /// its Command attribute.
        /// </summary>
        public bool Cast_CARTRIDGE_CONFIG(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        #endregion

        #region "SETTINGS_INFO" / "SETTINGS_CONFIG"

        /// <summary>
        /// Returns SETTINGSFLAG values keyed by Name; a flag with a Type attribute is stored as
        /// Type=Value.
        /// </summary>
        public Dictionary<string, string> SETTINGS_INFO()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request is the PROTOCOL root with an empty SETTINGS_INFO element.
                    string myXML = SETTINGS_INFO_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        // Parsed only when a reply arrived before the 2000 ms limit.
                        return Cast_SETTINGS_INFO(answer);
                    }
                    return new Dictionary<string, string>();
                }
                return new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds the SETTINGS_INFO request with the shared envelope.
        /// </summary>
        public String SETTINGS_INFO_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("SETTINGS_INFO");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Parses SETTINGSFLAG entries of an OK answer; failures are logged and the partial
        /// dictionary is returned.
        /// </summary>
        internal Dictionary<string, string> Cast_SETTINGS_INFO(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "SETTINGS_INFO");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "SETTINGSFLAG");
                    XmlNodeList flags = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < flags.Count; k++)
                    {
                        // Reset for every flag so a Type from the previous flag is not carried
                        // over.
                        string tipo = string.Empty;
                        string Name = flags[k].Attributes["Name"].Value;
                        try
                        {
                            // Type is optional: when it is absent the indexer returns null,
                            // reading Value throws and the empty catch leaves tipo empty.
                            tipo = flags[k].Attributes["Type"].Value;
                        }
                        catch
                        {
                        }
                        // Name and Value are required; a missing one throws to the outer catch and
                        // ends the loop.
                        string Value = flags[k].Attributes["Value"].Value;
                        if (!dicResult.ContainsKey(Name))
                        {
                            // Example: Name="X" Type="int" Value="3" is stored as X → int=3;
                            // without Type it is X → 3. Names already present are skipped.
                            if (string.IsNullOrEmpty(tipo))
                            {
                                dicResult.Add(Name, Value);
                            }
                            else
                            {
                                dicResult.Add(Name, tipo + "=" + Value);
                            }
                        }
                    }
                }
                return dicResult;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return dicResult;
            }
        }

        /// <summary>
        /// Builds and sends SETTINGS_CONFIG from seven strings; true when the answer's Value is OK.
        /// </summary>
        public bool SETTINGS_CONFIG(string rev_print, string mirroring, string reverse, string speed, string channel_mode, string print_type, string speed_time)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // speed_time is passed on as the text content of the PRINT_TYPE element.
                    string myXML = SETTINGS_CONFIG_GetXML(rev_print, mirroring, reverse, speed, channel_mode, print_type, speed_time);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_SETTINGS_CONFIG(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one element per setting inside SETTINGS_CONFIG. Most carry the value in a Value
        /// attribute; REV_PRINT also holds the text 1 and PRINT_TYPE holds speedTime as its text.
        /// </summary>
        public String SETTINGS_CONFIG_GetXML(string rev_print, string mirroring, string reverse, string speed, string channel_mode, string print_type, string speedTime)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("SETTINGS_CONFIG");

            // Example: rev_print "0" gives REV_PRINT with Value="0" and element text 1.
            xw.WriteStartElement("REV_PRINT");
            xw.WriteAttributeString("Value", rev_print);
            xw.WriteString("1");
            xw.WriteEndElement();

            xw.WriteStartElement("MIRRORING");
            xw.WriteAttributeString("Value", mirroring);
            xw.WriteEndElement();

            // REVERSE and SPEED are always written with Value 0.
            xw.WriteStartElement("REVERSE");
            xw.WriteAttributeString("Value", "0");
            xw.WriteEndElement();

            xw.WriteStartElement("SPEED");
            xw.WriteAttributeString("Value", "0");
            xw.WriteEndElement();

            // The channel mode string is written in the Value attribute as given.
            xw.WriteStartElement("CHANNEL_MODE");
            xw.WriteAttributeString("Value", channel_mode);
            xw.WriteEndElement();

            // Example: print_type "1" and speedTime "250" give PRINT_TYPE with Value="1" and the
            // text 250.
            xw.WriteStartElement("PRINT_TYPE");
            xw.WriteAttributeString("Value", print_type);
            xw.WriteString(speedTime);
            xw.WriteEndElement();

            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Acknowledgement check shared with the other configuration commands through
        /// Cast_Answer_OK.
        /// </summary>
        public bool Cast_SETTINGS_CONFIG(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        #endregion

        #region "UVLAMP_INFO" / "UVLAMP_CONFIG"

        /// <summary>
        /// Returns UVLAMPFLAG Name/Value pairs, read with the same rules as the other *_INFO
        /// parsers.
        /// </summary>
        public Dictionary<string, string> UVLAMP_INFO()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request is the PROTOCOL root with an empty UVLAMP_INFO element.
                    string myXML = UVLAMP_INFO_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_UVLAMP_INFO(answer);
                    }
                    return new Dictionary<string, string>();
                }
                return new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds the UVLAMP_INFO request text.
        /// </summary>
        public String UVLAMP_INFO_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("UVLAMP_INFO");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Reads UVLAMPFLAG entries of an OK answer, keeping the first value of a repeated name;
        /// errors are logged and the partial result returned.
        /// </summary>
        internal Dictionary<string, string> Cast_UVLAMP_INFO(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "UVLAMP_INFO");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "UVLAMPFLAG");
                    XmlNodeList flags = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < flags.Count; k++)
                    {
                        string Name = flags[k].Attributes["Name"].Value;
                        string Value = flags[k].Attributes["Value"].Value;
                        if (!dicResult.ContainsKey(Name))
                        {
                            dicResult.Add(Name, Value);
                        }
                    }
                }
                return dicResult;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return dicResult;
            }
        }

        /// <summary>
        /// Sends the lamp switch, offset, distance and PWM switch as given; true when the answer is
        /// OK.
        /// </summary>
        public bool UVLAMP_CONFIG(string LampYesNo, string offset, string distance, string pwmYesNo)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // All four values travel as strings; no conversion or range check happens in
                    // this class.
                    string myXML = UVLAMP_CONFIG_GetXML(LampYesNo, offset, distance, pwmYesNo);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_UVLAMP_CONFIG(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Each setting is an element whose text is the value, in the order ON, OFFSET, DISTANCE,
        /// PWM; WriteString escapes reserved characters.
        /// </summary>
        public String UVLAMP_CONFIG_GetXML(string LampYesNo, string offset, string distance, string pwmYesNo)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("UVLAMP_CONFIG");
            xw.WriteStartElement("ON");
            xw.WriteString(LampYesNo);
            xw.WriteEndElement();
            xw.WriteStartElement("OFFSET");
            xw.WriteString(offset);
            xw.WriteEndElement();
            xw.WriteStartElement("DISTANCE");
            xw.WriteString(distance);
            xw.WriteEndElement();
            xw.WriteStartElement("PWM");
            xw.WriteString(pwmYesNo);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// OK check through Cast_Answer_OK, case-insensitive.
        /// </summary>
        public bool Cast_UVLAMP_CONFIG(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        #endregion

        #region "LABEL_INFO" / "VARIABLE_LIST" / "LABEL_64" / "LABEL_COUNTERS"

        /// <summary>
        /// Requests the LABELFLAG entries of one job; Get_Impr_GetXML relies on it for the Offset
        /// entry.
        /// </summary>
        public Dictionary<string, string> LABEL_INFO(string idJob)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The job id goes into an id attribute of the request element.
                    string myXML = LABEL_INFO_GetXML(idJob);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_LABEL_INFO(answer);
                    }
                    return new Dictionary<string, string>();
                }
                return new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Produces the PROTOCOL root holding LABEL_INFO with an id attribute, through
        /// GetXMLConAtributo. The attribute is lower-case id here, while DELETE_JOB uses ID.
        /// </summary>
        public String LABEL_INFO_GetXML(string idJob)
        {
            return GetXMLConAtributo("LABEL_INFO", "id", idJob);
        }

        /// <summary>
        /// Parses LABELFLAG entries of an OK LABEL_INFO answer into Name → Value, first value kept
        /// for a repeated name.
        /// </summary>
        internal Dictionary<string, string> Cast_LABEL_INFO(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "LABEL_INFO");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                // Value must be exactly OK; anything else returns the empty dictionary.
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "LABELFLAG");
                    XmlNodeList flags = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < flags.Count; k++)
                    {
                        string Name = flags[k].Attributes["Name"].Value;
                        string Value = flags[k].Attributes["Value"].Value;
                        if (!dicResult.ContainsKey(Name))
                        {
                            dicResult.Add(Name, Value);
                        }
                    }
                }
                return dicResult;
            }
            catch (Exception ex)
            {
                // Failures are logged and whatever was read is returned.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return dicResult;
            }
        }

        /// <summary>
        /// Returns the job's variables as a name → value dictionary parsed from name=value strings.
        /// </summary>
        public Dictionary<string, string> VARIABLE_LIST(string idJob)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request carries the job id in an id attribute.
                    string myXML = VARIABLE_LIST_GetXML(idJob);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_VARIABLE_LIST(answer);
                    }
                    return new Dictionary<string, string>();
                }
                return new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds VARIABLE_LIST with an id attribute through GetXMLConAtributo.
        /// </summary>
        public String VARIABLE_LIST_GetXML(string idJob)
        {
            return GetXMLConAtributo("VARIABLE_LIST", "id", idJob);
        }

        /// <summary>
        /// Reads VARIABLE elements of an OK VARIABLE_LIST answer.
        /// </summary>
        internal Dictionary<string, string> Cast_VARIABLE_LIST(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "VARIABLE_LIST");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "VARIABLE");
                    XmlNodeList variables = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < variables.Count; k++)
                    {
                        // Each VARIABLE holds name=value in its Value attribute. Example:
                        // "LOT=123" splits into two parts and adds LOT → 123; "A=B=C" has three
                        // parts and is skipped, as is text without =.
                        string[] spplit = variables[k].Attributes["Value"].Value.Split('=');
                        if (spplit.Length == 2)
                        {
                            // A repeated name throws here; the catch logs it and returns the pairs
                            // added before it.
                            dicResult.Add(spplit[0], spplit[1]);
                        }
                    }
                }
                return dicResult;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return dicResult;
            }
        }

        /// <summary>
        /// Returns a preview image of the job decoded from Base64 in the answer, or null when the
        /// ping fails, the reply times out, nothing decodes or an exception occurs.
        /// </summary>
        public Bitmap LABEL_64(string idJob)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request carries the job id in an id attribute of LABEL_64.
                    string myXML = LABEL_64_GetXML(idJob);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        // The 2000 ms limit covers only the wait for the first bytes; the read
                        // loop continues while more data keeps arriving.
                        return Cast_LABEL_64(answer);
                    }
                    return null;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds LABEL_64 with an id attribute through GetXMLConAtributo.
        /// </summary>
        public String LABEL_64_GetXML(string idJob)
        {
            return GetXMLConAtributo("LABEL_64", "id", idJob);
        }

        /// <summary>
        /// Decodes the image from the LABELFLAG elements of an OK LABEL_64 answer.
        /// </summary>
        internal Bitmap Cast_LABEL_64(string answer)
        {
            Bitmap imagen = null;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "LABEL_64");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "LABELFLAG");
                    // When several LABELFLAG elements are present each is decoded in turn and the
                    // last one wins; the first that fails to decode makes the whole result null.
                    XmlNodeList flags = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < flags.Count; k++)
                    {
                        try
                        {
                            // The element's inner text must be valid Base64; otherwise
                            // FromBase64String throws into the inner catch.
                            byte[] bytes = Convert.FromBase64String(flags[k].InnerText);
                            // The MemoryStream is left open because GDI+ reads from it for as long
                            // as the Bitmap is alive.
                            MemoryStream ms = new MemoryStream(bytes);
                            ms.Position = 0;
                            // Image.FromStream throws on data that is not an image, and the cast
                            // throws if the image is not a Bitmap; both give null.
                            imagen = (Bitmap)Image.FromStream(ms);
                        }
                        catch
                        {
                            return null;
                        }
                    }
                }
                return imagen;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return imagen;
            }
        }

        /// <summary>
        /// Returns the job's counters keyed by element name.
        /// </summary>
        public Dictionary<string, string> LABEL_COUNTERS(string idJob)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request carries the job id in an id attribute of LABEL_COUNTERS.
                    string myXML = LABEL_COUNTERS_GetXML(idJob);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_LABEL_COUNTERS(answer);
                    }
                    return new Dictionary<string, string>();
                }
                return new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds LABEL_COUNTERS with an id attribute through GetXMLConAtributo.
        /// </summary>
        public String LABEL_COUNTERS_GetXML(string idJob)
        {
            return GetXMLConAtributo("LABEL_COUNTERS", "id", idJob);
        }

        /// <summary>
        /// Reads every child of the first ANSWER of an OK LABEL_COUNTERS reply.
        /// </summary>
        internal Dictionary<string, string> Cast_LABEL_COUNTERS(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "LABEL_COUNTERS");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}", "PROTOCOL", "ANSWER");
                    // All ANSWER elements are selected but only the first one's children are read.
                    XmlNodeList answers = xmldoc.SelectNodes(xpath2);
                    if (answers.Count > 0)
                    {
                        for (int k = 0; k < answers[0].ChildNodes.Count; k++)
                        {
                            XmlNode contador = answers[0].ChildNodes[k];
                            // The element name is the key and its Value attribute the value;
                            // example: a child COUNT1 with Value="5" gives COUNT1 → 5. A child
                            // without Value, or a repeated name, throws and leaves the entries
                            // read so far.
                            dicResult.Add(contador.Name, contador.Attributes["Value"].Value);
                        }
                    }
                }
                return dicResult;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return dicResult;
            }
        }

        #endregion

        #region "FORMAT_LIST" 

        /// <summary>
        /// Returns the device's format index; each FORMAT Value is split on = into key and value.
        /// CopiaDelIndexDeLaTJX and protocol_Format_List return this dictionary.
        /// </summary>
        public Dictionary<string, string> FORMAT_LIST()
        {
            try
            {
                Ping p = new Ping();
                // Lanzo un ping para saber si el ipAdress es correcto
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request is the PROTOCOL root with an empty FORMAT_LIST element.
                    string myXML = FORMAT_LIST_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        // Parsed by Cast_FORMAT_LIST, which requires OK; Cast_Format_List is a
                        // separate parser that also accepts YES.
                        return Cast_FORMAT_LIST(answer);
                    }
                    return new Dictionary<string, string>();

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
        /// Builds the FORMAT_LIST request; Format_List_GetXML writes the same text.
        /// </summary>
        public String FORMAT_LIST_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            // <PROTOCOL>
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            //  <FORMAT_LIST>
            xw.WriteStartElement("FORMAT_LIST");
            //  </FORMAT_LIST>
            xw.WriteEndElement();
            // </PROTOCOL>
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Parses FORMAT entries of an OK FORMAT_LIST answer into key → value.
        /// </summary>
        internal Dictionary<string, string> Cast_FORMAT_LIST(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {

                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Se lee el tag &lt;PROTOCOL&gt;&lt;ANSWER Command="FORMAT_LIST"&gt;&lt;FORMAT Value="..." /&gt;
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "FORMAT_LIST");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                // Value must be exactly OK; any other value returns an empty index.
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "FORMAT");
                    XmlNodeList errs = xmldoc.SelectNodes(xpath2);
                    if (errs.Count > 0)
                    {
                        for (int k = 0; k < errs.Count; k++)
                        {
                            // Example: "7=Label" gives 7 → Label; "7=Label=2" has three parts and
                            // gives 7 → Label,2. Any other part count is ignored.
                            string[] spplit = errs[k].Attributes["Value"].Value.Split('=');
                            if(spplit.Length==2)
                            {
                                // A repeated key throws; the catch logs it and returns the partial
                                // index.
                                dicResult.Add(spplit[0], spplit[1]);
                            }
                            else if (spplit.Length == 3)
                            {
                                dicResult.Add(spplit[0], spplit[1] + "," + spplit[2]);
                            }

                        }
                    }
                    return dicResult;
                }
                else
                {
                    return dicResult;
                }

            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return dicResult;
            }
        }

        #endregion

        #region "DEFAULT_LABEL" / "SET_LABEL" / "LABEL_CONFIG"

        /// <summary>
        /// Returns the default label reported by the device in upper case, or an empty string.
        /// </summary>
        public string DEFAULT_LABEL()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request is the PROTOCOL root with an empty DEFAULT_LABEL element.
                    string myXML = DEFAULT_LABEL_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_DEFAULT_LABEL(answer);
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the DEFAULT_LABEL request text.
        /// </summary>
        public String DEFAULT_LABEL_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("DEFAULT_LABEL");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Takes the Value of the first child of the ANSWER with Command="DEFAULT_LABEL".
        /// </summary>
        internal string Cast_DEFAULT_LABEL(string answer)
        {
            string _result = string.Empty;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "DEFAULT_LABEL");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                // Unlike most parsers the answer's own Value is not checked; only the presence of
                // a child matters.
                if (header.ChildNodes.Count > 0)
                {
                    // Example: a child with Value="job2" gives JOB2. A child without Value throws
                    // and gives an empty string.
                    return header.ChildNodes[0].Attributes["Value"].Value.ToUpper();
                }
                return string.Empty;
            }
            catch
            {
                return _result;
            }
        }

        /// <summary>
        /// Selects a job on the device; success is read from the answer as YES.
        /// </summary>
        public bool SET_LABEL(string idJob)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The job id is sent in an id attribute of SET_LABEL.
                    string myXML = SET_LABEL_GetXML(idJob);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_SET_LABEL(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds SET_LABEL with an id attribute through GetXMLConAtributo.
        /// </summary>
        public String SET_LABEL_GetXML(string idJob)
        {
            return GetXMLConAtributo("SET_LABEL", "id", idJob);
        }

        /// <summary>
        /// True only when the Value of the SET_LABEL answer is exactly YES in capitals; a missing
        /// answer is logged and gives false.
        /// </summary>
        internal bool Cast_SET_LABEL(string answer)
        {
            bool _result = false;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "SET_LABEL");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                return header.Attributes["Value"].Value == "Yes".ToUpper();
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return _result;
            }
        }

        /// <summary>
        /// Sends a job configuration built by GetXMLDeTrabajo; true when the answer is OK.
        /// </summary>
        public bool LABEL_CONFIG(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The variables dictionary may be null or empty; the builder then leaves out
                    // VARIABLES.
                    string myXML = LABEL_CONFIG_GetXML(idJob, offset, vars, dicVariables);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_LABEL_CONFIG(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same element layout as IMPR_GetXML, only the command name differs.
        /// </summary>
        public String LABEL_CONFIG_GetXML(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            return GetXMLDeTrabajo("LABEL_CONFIG", idJob, offset, vars, dicVariables);
        }

        /// <summary>
        /// OK check through Cast_Answer_OK.
        /// </summary>
        public bool Cast_LABEL_CONFIG(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        #endregion

        #region "DATE_INFO" / "DATE_CONFIG"

        /// <summary>
        /// Returns every child of the DATE_INFO answer as element name → inner text.
        /// </summary>
        public Dictionary<string, string> DATE_INFO()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request is the PROTOCOL root with an empty DATE_INFO element.
                    string myXML = DATE_INFO_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_DATE_INFO(answer);
                    }
                    return new Dictionary<string, string>();
                }
                return new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds the DATE_INFO request text.
        /// </summary>
        public String DATE_INFO_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("DATE_INFO");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Reads the children of the first ANSWER of an OK DATE_INFO reply.
        /// </summary>
        internal Dictionary<string, string> Cast_DATE_INFO(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "DATE_INFO");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}", "PROTOCOL", "ANSWER");
                    XmlNodeList answers = xmldoc.SelectNodes(xpath2);
                    if (answers.Count > 0)
                    {
                        for (int k = 0; k < answers[0].ChildNodes.Count; k++)
                        {
                            XmlNode dato = answers[0].ChildNodes[k];
                            // InnerText also includes the text of nested elements; a repeated
                            // element name throws and the catch returns what was read so far.
                            dicResult.Add(dato.Name, dato.InnerText);
                        }
                    }
                }
                return dicResult;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return dicResult;
            }
        }

        /// <summary>
        /// Sends the date and time strings as given; their format is not checked here.
        /// </summary>
        public bool DATE_CONFIG(string date, string time)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = DATE_CONFIG_GetXML(date, time);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_DATE_CONFIG(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// DATE and TIME elements carry the two values as escaped text.
        /// </summary>
        public String DATE_CONFIG_GetXML(string date, string time)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("DATE_CONFIG");
            xw.WriteElementString("DATE", date);
            xw.WriteElementString("TIME", time);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// OK check through Cast_Answer_OK.
        /// </summary>
        public bool Cast_DATE_CONFIG(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        #endregion

        #region "NET_INFO" / "NET_CONFIG" / "PASSWORD_CONFIG" / "BLUE_ID_CONFIG" / "OFF_HALL"

        /// <summary>
        /// Returns NETVAL Name/Value pairs describing the network settings.
        /// </summary>
        public Dictionary<string, string> NET_INFO()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request is the PROTOCOL root with an empty NET_INFO element.
                    string myXML = NET_INFO_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_NET_INFO(answer);
                    }
                    return new Dictionary<string, string>();
                }
                return new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds the NET_INFO request text.
        /// </summary>
        public String NET_INFO_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("NET_INFO");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Reads NETVAL entries of an OK NET_INFO answer.
        /// </summary>
        internal Dictionary<string, string> Cast_NET_INFO(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "NET_INFO");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "NETVAL");
                    XmlNodeList valores = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < valores.Count; k++)
                    {
                        string Value = valores[k].Attributes["Value"].Value;
                        string Name = valores[k].Attributes["Name"].Value;
                        // No duplicate check here: a repeated Name throws and the logged catch
                        // returns the earlier entries.
                        dicResult.Add(Name, Value);
                    }
                }
                return dicResult;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return dicResult;
            }
        }

        /// <summary>
        /// Sends the addressing mode, address and gateway; true when the answer is OK.
        /// </summary>
        public bool NET_CONFIG(string type_STATIC_DHCP, string ip, string gateway)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = NET_CONFIG_GetXML(type_STATIC_DHCP, ip, gateway);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_NET_CONFIG(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Mode, address and gateway go into NET, IP and GATEWAY elements as plain text.
        /// </summary>
        public String NET_CONFIG_GetXML(string type_STATIC_DHCP, string ip, string gateway)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("NET_CONFIG");
            xw.WriteElementString("NET", type_STATIC_DHCP);
            xw.WriteElementString("IP", ip);
            xw.WriteElementString("GATEWAY", gateway);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// OK check through Cast_Answer_OK.
        /// </summary>
        public bool Cast_NET_CONFIG(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        /// <summary>
        /// Sends the old and new values in OLD and NEW elements; true on an OK answer.
        /// </summary>
        public bool PASSWORD_CONFIG(string old_password, string new_password)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // Both strings are written as element text in the request.
                    string myXML = PASSWORD_CONFIG_GetXML(old_password, new_password);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_PASSWORD_CONFIG(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public String PASSWORD_CONFIG_GetXML(string old_password, string new_password)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("PASSWORD_CONFIG");
            xw.WriteElementString("OLD", old_password);
            xw.WriteElementString("NEW", new_password);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// OK check through Cast_Answer_OK.
        /// </summary>
        public bool Cast_PASSWORD_CONFIG(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        /// <summary>
        /// Uses longer limits than most commands: 5000 ms for the ping and 10000 ms for the reply.
        /// </summary>
        public bool BLUE_ID_CONFIG(string idBluetooth)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 5000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = BLUE_ID_CONFIG_GetXML(idBluetooth);
                    string answer = SendData(myXML, 10000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_BLUE_ID_CONFIG(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The new value is written as the text of a NEW element inside BLUE_ID_CONFIG.
        /// </summary>
        public String BLUE_ID_CONFIG_GetXML(string idBluetooth)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("BLUE_ID_CONFIG");
            xw.WriteElementString("NEW", idBluetooth);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// OK check through Cast_Answer_OK.
        /// </summary>
        public bool Cast_BLUE_ID_CONFIG(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        /// <summary>
        /// Parameterless command whose success is an OK answer.
        /// </summary>
        public bool OFF_HALL()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = OFF_HALL_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_OFF_HALL(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The request is the PROTOCOL root with an empty OFF_HALL element.
        /// </summary>
        public String OFF_HALL_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("OFF_HALL");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// OK check through Cast_Answer_OK.
        /// </summary>
        public bool Cast_OFF_HALL(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        #endregion

        #region "VARS_STATUS"

        /// <summary>
        /// Returns the raw Value of the VARS_STATUS answer, or an empty string.
        /// </summary>
        public string VARS_STATUS()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request is the PROTOCOL root with an empty VARS_STATUS element.
                    string myXML = VARS_STATUS_GetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_VARS_STATUS(answer);
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the VARS_STATUS request text.
        /// </summary>
        public String VARS_STATUS_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("VARS_STATUS");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Returns the Value attribute of the ANSWER with Command="VARS_STATUS" unchanged; there is
        /// no OK check.
        /// </summary>
        public string Cast_VARS_STATUS(string answer)
        {
            string _result = string.Empty;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "VARS_STATUS");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    // A missing answer or attribute throws into the inner catch and gives an empty
                    // string.
                    return header.Attributes["Value"].Value.ToString();
                }
                catch
                {
                    _result = string.Empty;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        #endregion

        #region "SEND_FILE" / "RECV_FILE" / "DELETE_JOB"

        /// <summary>
        /// Uploads one file whose content is already Base64 text. The reply limit is 15000 ms.
        /// </summary>
        public bool SEND_FILE(string idJob0SiRoot, string fileNameWithExtension, string base64encodefiledata)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = SEND_FILE_GetXML(idJob0SiRoot, fileNameWithExtension, base64encodefiledata);
                    string answer = SendData(myXML, 15000, ref timeout, p);
                    // An empty answer, which is also what a failed connection produces, returns
                    // false before the timeout flag is looked at.
                    if (string.IsNullOrEmpty(answer))
                    {
                        return false;
                    }
                    if (!timeout)
                    {
                        return Cast_SEND_FILE(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The whole file travels in the Value attribute of FILE, with its name in Name; the job id
        /// goes into the ID attribute of SEND_FILE.
        /// </summary>
        public String SEND_FILE_GetXML(string idJob0SiRoot, string fileNameWithExtension, string base64encodefiledata)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("SEND_FILE");
            // Example: ID "012" with file a.bmp gives SEND_FILE ID="012" holding FILE Name="a.bmp"
            // and the Base64 text as Value.
            xw.WriteAttributeString("ID", idJob0SiRoot);
            xw.WriteStartElement("FILE");
            xw.WriteAttributeString("Name", fileNameWithExtension);
            xw.WriteAttributeString("Value", base64encodefiledata);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// True when the Value of the SEND_FILE answer upper-cases to OK.
        /// </summary>
        public bool Cast_SEND_FILE(string answer)
        {
            bool _result = false;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "SEND_FILE");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    // A missing answer or attribute throws into the inner catch and gives false.
                    return header.Attributes["Value"].Value.ToUpper().Equals("OK");
                }
                catch
                {
                    _result = false;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        /// <summary>
        /// Downloads one file; the result is the Base64 content from the answer, or an empty
        /// string. FileRecv decodes and writes it.
        /// </summary>
        public string RECV_FILE(string idJob0SiRoot, string fileNameWithExtension)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = RECV_FILE_GetXML(idJob0SiRoot, fileNameWithExtension);
                    // A 10000 ms limit for the first bytes of the reply.
                    string answer = SendData(myXML, 10000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_RECV_FILE(answer);
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The ID attribute holds the job id and the element text holds the file name.
        /// </summary>
        public String RECV_FILE_GetXML(string idJob0SiRoot, string fileNameWithExtension)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("RECV_FILE");
            xw.WriteAttributeString("ID", idJob0SiRoot);
            xw.WriteString(fileNameWithExtension);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Returns the Value attribute of the RECV_FILE answer, which holds the file content.
        /// </summary>
        public string Cast_RECV_FILE(string answer)
        {
            string _result = string.Empty;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "RECV_FILE");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    string valor = header.Attributes["Value"].Value;
                    // An empty or missing Value gives an empty string; FileRecv treats that as
                    // failure.
                    if (!string.IsNullOrEmpty(valor))
                    {
                        return valor;
                    }
                    return string.Empty;
                }
                catch
                {
                    _result = string.Empty;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        /// <summary>
        /// Deletes a job; the reply limit is 10000 ms and success is an exact OK.
        /// </summary>
        public bool DELETE_JOB(string idJob)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = DELETE_JOB_GetXML(idJob);
                    string answer = SendData(myXML, 10000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_DELETE_JOB(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Here the id attribute is upper-case ID, unlike the label commands.
        /// </summary>
        public String DELETE_JOB_GetXML(string idJob)
        {
            return GetXMLConAtributo("DELETE_JOB", "ID", idJob);
        }

        /// <summary>
        /// Cast_Command_OK filters on Command="DELETE_JOB" and requires OK exactly.
        /// </summary>
        public bool Cast_DELETE_JOB(string answer)
        {
            return Cast_Command_OK(answer, "DELETE_JOB");
        }

        #endregion

        #region "FONT_INFO" / "FORMAT_RFRSH" / "GET_ID"

        /// <summary>
        /// Sends a font name; 5000 ms ping and 10000 ms reply limits; true on an exact OK.
        /// </summary>
        public bool FONT_INFO(string fontName)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 5000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = FONT_INFO_GetXML(fontName);
                    string answer = SendData(myXML, 10000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_FONT_INFO(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public String FONT_INFO_GetXML(string fontName)
        {
            // The font name goes into a Name attribute of FONT_INFO.
            return GetXMLConAtributo("FONT_INFO", "Name", fontName);
        }

        public bool Cast_FONT_INFO(string answer)
        {
            return Cast_Command_OK(answer, "FONT_INFO");
        }

        /// <summary>
        /// Parameterless command with a 10000 ms reply limit; true on an exact OK for FORMAT_RFRSH.
        /// </summary>
        public bool FORMAT_RFRSH()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = FORMAT_RFRSH_GetXML();
                    string answer = SendData(myXML, 10000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_FORMAT_RFRSH(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the FORMAT_RFRSH request text.
        /// </summary>
        public String FORMAT_RFRSH_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("FORMAT_RFRSH");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        public bool Cast_FORMAT_RFRSH(string answer)
        {
            return Cast_Command_OK(answer, "FORMAT_RFRSH");
        }

        /// <summary>
        /// Returns the numeric id reported by the device, or -1 when it cannot be obtained.
        /// </summary>
        public int GET_ID()
        {
            int resultado = -1;
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = GET_ID_GetXML();
                    // A 10000 ms reply limit.
                    string answer = SendData(myXML, 10000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_GET_ID(answer);
                    }
                    return resultado;
                }
                return resultado;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Builds the GET_ID request text.
        /// </summary>
        public String GET_ID_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("GET_ID");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Converts the Value of the GET_ID answer to a number.
        /// </summary>
        public int Cast_GET_ID(string answer)
        {
            int _result = -1;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "GET_ID");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    // Convert.ToInt16 limits the id to -32768..32767; a larger or non-numeric
                    // Value throws and gives -1. Example: Value="42" gives 42.
                    return Convert.ToInt16(header.Attributes["Value"].Value);
                }
                catch
                {
                    _result = -1;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        #endregion

        #region "VERSION" / "VERSION_REVISION"

        /// <summary>
        /// Returns the runtime version string from a VERSION answer, or an empty string.
        /// </summary>
        public string VERSION()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = VERSION_GetXML();
                    // A 10000 ms reply limit, longer than the 1000 ms protocol_Version uses for
                    // the same request.
                    string answer = SendData(myXML, 10000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_VERSION(answer);
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the VERSION request text, identical to VERSION_REVISION_GetXML and
        /// Get_Version_GetXML.
        /// </summary>
        public String VERSION_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("VERSION");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Scans the APPLICATION entries of an OK VERSION answer.
        /// </summary>
        public string Cast_VERSION(string answer)
        {
            string _result = string.Empty;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "VERSION");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "APPLICATION");
                    XmlNodeList aplicaciones = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < aplicaciones.Count; k++)
                    {
                        string Name = aplicaciones[k].Attributes["Name"].Value;
                        string Value = aplicaciones[k].Attributes["Value"].Value;
                        // Only the entry whose Name equals the fixed runtime name counts; if
                        // several match the last wins, and none leaves an empty string.
                        if (Name.Equals("TJX Runtime"))
                        {
                            _result = Value;
                        }
                    }
                }
                return _result;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return _result;
            }
        }

        /// <summary>
        /// Sends the same VERSION request and returns a two-element array: runtime version first,
        /// other application second; null on ping failure, timeout or exception.
        /// </summary>
        public string[] VERSION_REVISION()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = VERSION_REVISION_GetXML();
                    string answer = SendData(myXML, 10000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_VERSION_REVISION(answer);
                    }
                    return null;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes VERSION as the command element, the same text as VERSION_GetXML.
        /// </summary>
        public String VERSION_REVISION_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("VERSION");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Fills a two-slot array from an OK VERSION answer; failures still return the array, not
        /// null.
        /// </summary>
        public string[] Cast_VERSION_REVISION(string answer)
        {
            string[] result = new string[2];
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "VERSION");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "APPLICATION");
                    XmlNodeList aplicaciones = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < aplicaciones.Count; k++)
                    {
                        string Name = aplicaciones[k].Attributes["Name"].Value;
                        string Value = aplicaciones[k].Attributes["Value"].Value;
                        // Slot 0 takes the entry with the fixed runtime name and slot 1 the last
                        // entry with any other name. Example: a runtime entry v2 and another entry
                        // v5 give [v2, v5]; slots without a matching entry stay null.
                        if (Name.Equals("TJX Runtime"))
                        {
                            result[0] = Value;
                        }
                        else
                        {
                            result[1] = Value;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return result;
            }
        }

        #endregion

        #region "IMPR" / "GET_PATH" / "DELETE_FILE"

        /// <summary>
        /// Starts printing a job with the given offset, vars flag and variables; true when the
        /// answer is OK. imprimirJob calls it and falls back to the status on false.
        /// </summary>
        public bool IMPR(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = IMPR_GetXML(idJob, offset, vars, dicVariables);
                    // A 2000 ms reply limit.
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_IMPR(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds IMPR through GetXMLDeTrabajo with ID, OFFSET, VARS and optional VARIABLES.
        /// </summary>
        public String IMPR_GetXML(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            return GetXMLDeTrabajo("IMPR", idJob, offset, vars, dicVariables);
        }

        /// <summary>
        /// OK check through Cast_Answer_OK.
        /// </summary>
        public bool Cast_IMPR(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        /// <summary>
        /// Lists entries of a device path; 5000 ms reply limit; null on ping failure, timeout or
        /// exception.
        /// </summary>
        public string[] GET_PATH(string path)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = GET_PATH_GetXML(path);
                    string answer = SendData(myXML, 5000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_GET_PATH(answer);
                    }
                    return null;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        public String GET_PATH_GetXML(string path)
        {
            // The path is sent in a lower-case path attribute of GET_PATH.
            return GetXMLConAtributo("GET_PATH", "path", path);
        }

        /// <summary>
        /// Turns the PATH entries of an OK GET_PATH answer into a string array.
        /// </summary>
        public string[] Cast_GET_PATH(string answer)
        {
            // Starts as two null slots; when there are no PATH entries or parsing fails these
            // nulls are returned, which is why callers check each element for null.
            string[] result = new string[2];
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "GET_PATH");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "PATH");
                    XmlNodeList rutas = xmldoc.SelectNodes(xpath2);
                    if (rutas.Count > 0)
                    {
                        List<string> listado = new List<string>();
                        for (int k = 0; k < rutas.Count; k++)
                        {
                            // The first attribute of each PATH element is used, whatever its name;
                            // an element without attributes throws and the array is left at its
                            // two nulls.
                            listado.Add(rutas[k].Attributes[0].Value.ToString());
                        }
                        result = listado.ToArray();
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return result;
            }
        }

        /// <summary>
        /// Deletes a file at a device path; true when the answer is OK.
        /// </summary>
        public bool DELETE_FILE(string pathfile)
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = DELETE_FILE_GetXML(pathfile);
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_DELETE_FILE(answer);
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public String DELETE_FILE_GetXML(string pathfile)
        {
            // The path is sent in a lower-case path attribute of DELETE_FILE.
            return GetXMLConAtributo("DELETE_FILE", "path", pathfile);
        }

        public bool Cast_DELETE_FILE(string answer)
        {
            return Cast_Answer_OK(answer);
        }

        #endregion

        #region "COUNTERS"

        /// <summary>
        /// Returns the device counters as integers keyed by their position.
        /// </summary>
        public Dictionary<string, int> protocol_Counters()
        {
            try
            {
                Ping p = new Ping();
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    // The request is the PROTOCOL root with an empty COUNTERS element.
                    string myXML = CountersGetXML();
                    string answer = SendData(myXML, 2000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_Counters(answer);
                    }
                    return new Dictionary<string, int>();
                }
                return new Dictionary<string, int>();
            }
            catch
            {
                return new Dictionary<string, int>();
            }
        }

        /// <summary>
        /// Builds the COUNTERS request text.
        /// </summary>
        internal String CountersGetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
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

        /// <summary>
        /// Requires Value exactly YES on the COUNTERS answer.
        /// </summary>
        internal Dictionary<string, int> Cast_Counters(string answer)
        {
            Dictionary<string, int> dicResult = new Dictionary<string, int>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "COUNTERS");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "Yes".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "COUNTER");
                    XmlNodeList contadores = xmldoc.SelectNodes(xpath2);
                    int indice = 0;
                    // COUNTER entries are keyed 0, 1, 2… in document order and CUSTOM_COUNTER
                    // entries continue the same numbering through indice. Example: three COUNTER
                    // and two CUSTOM_COUNTER elements give keys 0 to 4.
                    for (int k = 0; k < contadores.Count; k++)
                    {
                        // A non-integer or out-of-range value throws and the catch returns the
                        // counters read so far.
                        int valor = Convert.ToInt32(contadores[k].Attributes["Value"].Value);
                        dicResult.Add(k.ToString(), valor);
                        indice++;
                    }

                    string xpath3 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "CUSTOM_COUNTER");
                    XmlNodeList personalizados = xmldoc.SelectNodes(xpath3);
                    for (int k = 0; k < personalizados.Count; k++)
                    {
                        int valor = Convert.ToInt32(personalizados[k].Attributes["Value"].Value);
                        dicResult.Add(indice.ToString(), valor);
                        indice++;
                    }
                }
                return dicResult;
            }
            catch
            {
                return dicResult;
            }
        }

        #endregion

        #region "ERROR_LIST" / "FORMAT_LIST" protocolo

        /// <summary>
        /// Wrapper over ERROR_LIST, which already returns an empty dictionary on every failure it
        /// catches.
        /// </summary>
        public Dictionary<string, string> protocol_Error_List()
        {
            try
            {
                return ERROR_LIST();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds the ERROR_LIST request used by ERROR_LIST.
        /// </summary>
        internal String Error_List_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("ERROR_LIST");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Parser used by ERROR_LIST: needs Value exactly OK, then maps each ERRFLAG Name to its
        /// Value, keeping the first value of a repeated name.
        /// </summary>
        internal Dictionary<string, string> Cast_Error_List(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "ERROR_LIST");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "ERRFLAG");
                    XmlNodeList errs = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < errs.Count; k++)
                    {
                        string Name = errs[k].Attributes["Name"].Value;
                        string Value = errs[k].Attributes["Value"].Value;
                        if (!dicResult.ContainsKey(Name))
                        {
                            dicResult.Add(Name, Value);
                        }
                    }
                }
                return dicResult;
            }
            catch
            {
                return dicResult;
            }
        }

        /// <summary>
        /// Wrapper over FORMAT_LIST.
        /// </summary>
        public Dictionary<string, string> protocol_Format_List()
        {
            try
            {
                return FORMAT_LIST();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Builds the same FORMAT_LIST request as FORMAT_LIST_GetXML.
        /// </summary>
        internal String Format_List_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("FORMAT_LIST");
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Variant of Cast_FORMAT_LIST that accepts YES or OK as the answer's Value.
        /// </summary>
        internal Dictionary<string, string> Cast_Format_List(string answer)
        {
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "FORMAT_LIST");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                string valor = header.Attributes["Value"].Value;
                if (valor == "Yes".ToUpper() || valor == "OK".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "FORMAT");
                    XmlNodeList formatos = xmldoc.SelectNodes(xpath2);
                    for (int k = 0; k < formatos.Count; k++)
                    {
                        string[] spplit = formatos[k].Attributes["Value"].Value.Split('=');
                        // Three parts are joined as in Cast_FORMAT_LIST; any other count keeps
                        // only the second part, so "7=A=B=C" gives 7 → A. Repeated keys keep their
                        // first value.
                        if (spplit.Length == 3)
                        {
                            if (!dicResult.ContainsKey(spplit[0]))
                            {
                                dicResult.Add(spplit[0], spplit[1] + "," + spplit[2]);
                            }
                        }
                        else
                        {
                            if (!dicResult.ContainsKey(spplit[0]))
                            {
                                // A Value without = has one part, so reading the second part
                                // throws and ends the parse with the entries so far.
                                dicResult.Add(spplit[0], spplit[1]);
                            }
                        }
                    }
                }
                return dicResult;
            }
            catch
            {
                return dicResult;
            }
        }

        #endregion

        #region "GET_STATUS"

        /// <summary>
        /// Thin wrapper over GET_STATUS; the word it returns is what GetStatus and imprimirJob
        /// compare.
        /// </summary>
        public string protocol_Get_Status()
        {
            try
            {
                return GET_STATUS();
            }
            catch
            {
                return "false";
            }
        }

        /// <summary>
        /// Builds the same GET_STATUS request as GET_STATUSGetXML.
        /// </summary>
        internal String Get_Status_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            // <PROTOCOL>
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            //  <GET_STATUS>
            xw.WriteStartElement("GET_STATUS");
            //  </GET_STATUS>
            xw.WriteEndElement();
            // </PROTOCOL>
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Alternative reader for a GET_STATUS answer with STATUS children: it needs Value exactly
        /// YES and returns the Value of the last STATUS element.
        /// </summary>
        internal String Cast_Get_Status(string answer)
        {
            string _result = string.Empty;
            try
            {

                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Se lee el tag &lt;PROTOCOL&gt;&lt;ANSWER Command="GET_STATUS"&gt;&lt;STATUS Value="Running"/&gt;
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "GET_STATUS");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "Yes".ToUpper())
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                    XmlNodeList errs = xmldoc.SelectNodes(xpath2);
                    if (errs.Count > 0)
                    {
                        // Each STATUS overwrites the previous result, so only the last one
                        // survives.
                        for (int k = 0; k < errs.Count; k++)
                        {
                            string spplit = errs[k].Attributes["Value"].Value;
                            _result = Convert.ToString(spplit);
                        }
                    }
                    return _result;
                }
                else
                {
                    return _result;
                }

            }
            catch
            {
                return _result;
            }
        }

        #endregion

        #region "IMPR"

        /// <summary>
        /// Checks the ping here and then calls IMPR, which pings again before sending.
        /// </summary>
        public bool protocol_Impr(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            try
            {
                Ping p = new Ping();
                // Lanzo un ping para saber si el ipAdress es correcto
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    return IMPR(idJob, offset, vars, dicVariables);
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
        /// Builds an IMPR request from a numeric job and variables. Unlike GetXMLDeTrabajo it pads
        /// the id, looks the offset up on the device, fixes VARS at 0 and writes VARIABLES even
        /// when the dictionary is empty.
        /// </summary>
        internal String Get_Impr_GetXML(int job, Dictionary<string, string> variables)
        {
            string jobId = job.ToString();
            // Example: job 7 gives 007; 1234 keeps its four digits.
            jobId = jobId.PadLeft(3, '0');

            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            // <PROTOCOL>
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            //  <IMPR>
            xw.WriteStartElement("IMPR");
            //  <ID>
            xw.WriteStartElement("ID");
            xw.WriteString(jobId);
            // </ID>
            xw.WriteEndElement();

            // Calls the device while building the text, so this builder needs AdressIp to be
            // reachable; an unreachable device gives an empty dictionary and the fallback offset.
            Dictionary<string, string> dicLabelInfo = LABEL_INFO(jobId);
            // The key lookup is case-sensitive; only an entry named exactly Offset is used.
            if (dicLabelInfo.ContainsKey("Offset") && dicLabelInfo["Offset"] != null)
            {
                xw.WriteStartElement("OFFSET");
                xw.WriteString(dicLabelInfo["Offset"].ToString());
                xw.WriteEndElement();
            }
            else
            { 
                xw.WriteStartElement("OFFSET");
                // Fallback offset 2 when the label information has no Offset entry.
                xw.WriteString("2");
                xw.WriteEndElement();
            }
            xw.WriteStartElement("VARS");
            // VARS is written as 0 whatever the variables hold.
            xw.WriteString("0");
            xw.WriteEndElement();

            xw.WriteStartElement("VARIABLES");

            // A null variables dictionary throws here; this method has no catch.
            foreach (var item in variables)
            {

                xw.WriteStartElement("VAR");
                xw.WriteAttributeString("Name", item.Key);
                xw.WriteString(item.Value);
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Same reading as Cast_Print_Status: the first STATUS under ANSWER converted with
        /// Convert.ToBoolean, false on any failure.
        /// </summary>
        internal bool Cast_Get_Impr(string answer)
        {
            bool _result = false;
            try
            {

                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Se lee el tag &lt;PROTOCOL&gt;&lt;ANSWER&gt;&lt;STATUS Value="..." /&gt;
                string xpath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    _result = Convert.ToBoolean(header.Attributes["Value"].Value);
                }
                catch
                {
                    _result = false;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        #endregion

        #region "PRINT_STATUS"

        /// <summary>
        /// Checks the ping here and then calls GET_PRINT_STATUS, which pings again before sending.
        /// </summary>
        public bool protocol_Print_Status(bool print)
        {
            try
            {
                Ping p = new Ping();
                // Lanzo un ping para saber si el ipAdress es correcto
                PingReply pingReply = p.Send(AdressIp, 2000);
                if (pingReply.Status == IPStatus.Success)
                {
                    return GET_PRINT_STATUS(print);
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
        /// Builder GET_PRINT_STATUS uses; it writes PRINT_STATUS Value="Yes" or "No" inside
        /// PROTOCOL.
        /// </summary>
        internal String Print_Status_GetXML(bool imprimir)
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            // <PROTOCOL>
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            //  <PRINT_STATUS>
            xw.WriteStartElement("PRINT_STATUS");
            // The attribute text is written raw, so only the fixed words below go into it.
            xw.WriteStartAttribute("Value");
            //<PRINT_STATUS Value="Yes">
            if (imprimir)
            {
                xw.WriteRaw("Yes");
            }
            else
            {
                xw.WriteRaw("No");
            }

            // Ending the element closes the open Value attribute as well.
            xw.WriteEndElement();
            // </PRINT_STATUS>
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Parser GET_PRINT_STATUS uses: the first /PROTOCOL/ANSWER/STATUS Value through
        /// Convert.ToBoolean, false on any failure.
        /// </summary>
        internal bool Cast_Print_Status(string answer)
        {
            bool _result = false;
            try
            {

                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Se lee el tag &lt;PROTOCOL&gt;&lt;ANSWER Command="PRINT_STATUS"&gt;&lt;STATUS/&gt;
                string xpath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    _result = Convert.ToBoolean(header.Attributes["Value"].Value);
                }
                catch
                {
                    _result = false;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        #endregion

        #region "VERSION"

        /// <summary>
        /// Shorter limits than VERSION, 1000 ms for both ping and reply, and a different parser,
        /// Cast_Version.
        /// </summary>
        public string protocol_Version()
        {
            try
            {
                Ping p = new Ping();
                // Lanzo un ping para saber si el ipAdress es correcto
                PingReply pingReply = p.Send(AdressIp, 1000);
                if (pingReply.Status == IPStatus.Success)
                {
                    bool timeout = false;
                    string myXML = Get_Version_GetXML();
                    string answer = SendData(myXML, 1000, ref timeout, p);
                    if (!timeout)
                    {
                        return Cast_Version(answer);
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns [Firmware, FPGA] from GET_INFO after a second ping. If GET_INFO failed, its
        /// empty dictionary makes the key lookup throw and the result is null, as it is when either
        /// key is absent.
        /// </summary>
        public string[] protocol_Version_Y_Firware()
        {
            try
            {
                // GET_INFO runs before this method's own ping, so it has already done its own ping
                // and request.
                Dictionary<string, string> dicGETINFO = GET_INFO();

                Ping p = new Ping();
                // Lanzo un ping para saber si el ipAdress es correcto
                PingReply pingReply = p.Send(AdressIp, 1000);
                if (pingReply.Status == IPStatus.Success)
                {

                    // Both values come from the GET_INFO dictionary; the ping result only decides
                    // between returning them and null.
                    string sw = dicGETINFO["Firmware"].ToString();
                    string hw = dicGETINFO["FPGA"].ToString();
                    string[] result = new string[2];
                    result[0] = sw;
                    result[1] = hw;

                    return result;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Requires Value exactly OK and exactly two APPLICATION entries; it returns the first
        /// entry's Value by position, not by name, and any other count gives an empty string.
        /// </summary>
        internal String Cast_Version(string answer)
        {
            string _result = string.Empty;
            try
            {

                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Se lee el tag &lt;PROTOCOL&gt;&lt;ANSWER Command="VERSION"&gt;&lt;APPLICATION Name="..." Value="..." /&gt;
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "VERSION");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK")
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "APPLICATION");
                    XmlNodeList errs = xmldoc.SelectNodes(xpath2);
                    string sw = string.Empty;
                    string hw = string.Empty;
                    if (errs.Count == 2)
                    {
                        sw = errs[0].Attributes["Value"].Value;
                        hw = errs[1].Attributes["Value"].Value;
                        _result = sw;
                    }
                    return _result;
                }
                else
                {
                    return _result;
                }

            }
            catch
            {
                return _result;
            }
        }

        /// <summary>
        /// Like Cast_Version but returns both values by position: [first entry, second entry];
        /// otherwise two nulls.
        /// </summary>
        internal string[] Cast_Version_Firware(string answer)
        {
            string[] result = new string[2];

            try
            {

                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Se lee el tag &lt;PROTOCOL&gt;&lt;ANSWER Command="VERSION"&gt;&lt;APPLICATION Name="..." Value="..." /&gt;
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", "VERSION");
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                if (header.Attributes["Value"].Value == "OK")
                {
                    string xpath2 = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "APPLICATION");
                    XmlNodeList errs = xmldoc.SelectNodes(xpath2);
                    string sw = string.Empty;
                    string hw = string.Empty;
                    if (errs.Count == 2)
                    {
                        sw = errs[0].Attributes["Value"].Value;
                        hw = errs[1].Attributes["Value"].Value;
                        result[0] = sw;
                        result[1] = hw;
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

        /// <summary>
        /// Builds the VERSION request used by protocol_Version.
        /// </summary>
        internal String Get_Version_GetXML()
        {
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            // <PROTOCOL>
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            //  <VERSION>
            xw.WriteStartElement("VERSION");
            //  </VERSION>
            xw.WriteEndElement();
            // </PROTOCOL>
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }



        #endregion

        #region utilidades del protocolo

        /// <summary>
        /// Crea el xml de un comando con un unico atributo
        /// </summary>
        private String GetXMLConAtributo(string comando, string atributo, string valor)
        {
            // Example: ("DELETE_JOB", "ID", "5") yields the declaration followed by PROTOCOL
            // holding DELETE_JOB ID="5"; WriteAttributeString escapes the value.
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement(comando);
            xw.WriteAttributeString(atributo, valor);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Crea el xml de un comando de trabajo con id, offset, vars y variables
        /// </summary>
        private String GetXMLDeTrabajo(string comando, string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            // Element order is ID, OFFSET, VARS, then VARIABLES, with one VAR per entry carrying a
            // Name attribute and the value as text. Values are passed as given.
            var sw = new StringWriter();
            var xw = new XmlTextWriter(sw);

            xw.Formatting = Formatting.Indented;
            xw.Indentation = 6;
            xw.IndentChar = ' ';
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement(comando);
            xw.WriteStartElement("ID");
            xw.WriteString(idJob);
            xw.WriteEndElement();
            xw.WriteStartElement("OFFSET");
            xw.WriteString(offset);
            xw.WriteEndElement();
            xw.WriteStartElement("VARS");
            xw.WriteString(vars);
            xw.WriteEndElement();
            // Null or empty variables leave out the whole VARIABLES element instead of writing an
            // empty one.
            if (dicVariables != null && dicVariables.Count > 0)
            {
                xw.WriteStartElement("VARIABLES");
                // VAR elements follow the dictionary's enumeration order.
                foreach (var item in dicVariables)
                {
                    xw.WriteStartElement("VAR");
                    xw.WriteAttributeString("Name", item.Key);
                    xw.WriteString(item.Value);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Devuelve si el atributo Value de &lt;PROTOCOL&gt;&lt;ANSWER&gt; es OK
        /// </summary>
        private bool Cast_Answer_OK(string answer)
        {
            // Default result when parsing or the node lookup fails.
            bool _result = false;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}", "PROTOCOL", "ANSWER");
                // Takes the first ANSWER under PROTOCOL regardless of its Command attribute.
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    // The Value is upper-cased before comparing, so ok and Ok also count; a
                    // missing ANSWER or attribute throws into the inner catch and gives false.
                    return header.Attributes["Value"].Value.ToUpper().Equals("OK");
                }
                catch
                {
                    _result = false;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        /// <summary>
        /// Devuelve si el atributo Value de la respuesta al comando es exactamente OK
        /// </summary>
        private bool Cast_Command_OK(string answer, string comando)
        {
            // Default result when parsing or the node lookup fails.
            bool _result = false;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(answer);

                // Unlike Cast_Answer_OK, the ANSWER must carry Command equal to comando.
                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", comando);
                XmlNode header = xmldoc.SelectSingleNode(xpath);
                try
                {
                    // Compared with OK exactly; ok in lower case gives false.
                    return header.Attributes["Value"].Value == "OK";
                }
                catch
                {
                    _result = false;
                }
                return _result;
            }
            catch
            {
                return _result;
            }
        }

        #endregion

        #endregion


        #region TJX_Control Members

        /// <summary>
        /// Changes the target of every later ping and connection; methods that take an ip argument
        /// still send their protocol requests to this address.
        /// </summary>
        public void setAdressIp(string ip)
        {
            this.AdressIp = ip;
        }

        /// <summary>
        /// Esta Funcion nos devuelve si la impresora, es o no TJX
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public Boolean GetEsUnTJX(string ipAddress)
        {
            // Serialized with the other locked operations so native link calls do not interleave.
            lock (lockObj)
            {
                try
                {
                    bool result = false;
                    // Opens the native link to ipAddress; a return of 0 is treated as opened.
                    int retorno = AbrirMaquina(ipAddress);
                    if (retorno == 0)
                    {
                        uint currentLeds = 0;
                        // Runs the native link test only on an opened link and returns its
                        // boolean; the link is closed right after.
                        result = API_Funciones_TIJ.LinkMasterHR_Test(out currentLeds);
                        CerrarMaquina();
                    }
                    return result;
                }
                catch
                {
                    // Any exception, including from the native calls, gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// Esta Funcion nos devuelve el status actual de la TJX
        /// </summary>
        /// <returns></returns>
        public AtributosComunesITJX.TJXStatusEnum GetStatus(string ipAddress)
        {
            // Serialized with the other locked operations.
            lock (lockObj)
            {
                try
                {
                    int retorno = 0;
                    if (retorno == 0)
                    {
                        // The status word is compared in lower case: pause → Paused, print →
                        // Printing, loading → Loading, and anything else, including the empty
                        // string from a failed request, → Unknown.
                        string Status = protocol_Get_Status();
                        if (Status.ToLower().Equals("pause"))
                        {
                            return AtributosComunesITJX.TJXStatusEnum.Paused;
                        }
                        else if (Status.ToLower().Equals("print"))
                        {
                            return AtributosComunesITJX.TJXStatusEnum.Printing;
                        }
                        else if (Status.ToLower().Equals("loading"))
                        {
                            return AtributosComunesITJX.TJXStatusEnum.Loading;
                        }
                        else
                        { 
                            return AtributosComunesITJX.TJXStatusEnum.Unknown;
                        }
                    }

                    return AtributosComunesITJX.TJXStatusEnum.Error;
                }
                catch (Exception ex)
                {
                    // An exception is logged with the method name and reported as Error.
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return AtributosComunesITJX.TJXStatusEnum.Error;
                }
            }

        }


        /// <summary>
        /// Esta función es la que abre la maquina, si no hay error, funciona
        /// </summary>
        /// <param name="ipAddress"> dirección ip de la maquina </param>
        /// <returns> int con el resultado de la función </returns>
        private int AbrirMaquina(string ipAddress)
        {
            // The address is passed in a StringBuilder together with 0 to the native open call;
            // its return code is handed back unchanged.
            StringBuilder address = new StringBuilder(ipAddress);
            return API_Funciones_TIJ.LinkMasterHR_Open(address, 0);
        }




        /// <summary>
        /// Esta función es la que cierra la maquina, si no hay error, funciona
        /// </summary>
        /// <returns> int con el resultado de la función </returns>
        private int CerrarMaquina()
        {
            // Returns the native close code; callers here ignore it.
            return API_Funciones_TIJ.LinkMasterHR_Close();
        }




        /// <summary>
        /// Esta función es la que descarga un fichero en la maquina TJX
        /// </summary>
        /// <param name="ip"> dirección ip de la maquina </param>
        /// <param name="localName"> ruta del fichero para descargar </param>
        /// <param name="remoteName"> ruta del fichero a descargar </param>
        /// <returns> int con el resultado de la función </returns>
        public int EnviarFicheroRutasCompletas(string ip, string localName, string remoteName)
        {
            // Returns 0 on success and -1 on any failure, from FileSend.
            return FileSend(ip, localName, remoteName);
        }


        /// <summary>
        /// Esta función es la que lee un fichero en la maquina TJX y lo escribe en C
        /// </summary>
        /// <param name="ip"> dirección ip de la maquina </param>
        /// <param name="localName"> ruta del fichero para escribir </param>
        /// <param name="remoteName"> ruta del fichero a leer </param>
        /// <returns> int con el resultado de la función </returns>
        public int RecuperarFicheroRutasCompletas(string ip, string localName, string remoteName)
        {
            if (remoteName.Contains(@"\"))
            {
                // Backslashes become forward slashes before the file is requested.
                remoteName = remoteName.Replace(@"\", @"/");
            }
            return FileRecv(ip, localName, remoteName);
        }


        #region Protocolo

        /// <summary>
        /// Downloads remoteName through RECV_FILE and writes the decoded bytes to localName;
        /// returns 0 on success and -1 otherwise.
        /// </summary>
        private int FileRecv(string ipAddress, string localName, string remoteName)
        {
            lock (lockObj)
            {
                try
                {
                    string local = string.Empty;
                    // Both separators become - so the path can be split into segments with one
                    // character.
                    local = remoteName.Replace("\\", "-");
                    local = local.Replace("/", "-");
                    string[] rutaTotal = local.Split('-');
                    int job = 0;
                    // Segments are tried from the last down to index 1 with Convert.ToInt16; there
                    // is no break, so the lowest-index numeric segment after the first wins.
                    // Example: 0:/005/10/x.ubf gives [0:, 005, 10, x.ubf]; 10 converts, then 005
                    // converts last, giving 5.
                    for (int countInverso = rutaTotal.Length - 1; countInverso > 0; countInverso--)
                    {
                        try
                        {
                            job = Convert.ToInt16(rutaTotal[countInverso]);
                        }
                        catch
                        {
                        }

                    }
                    // 5 becomes 005. When no segment converts, job stays 0, which pads to 000 and
                    // is replaced by 0. Example: 0:\config.new has only 0: and config.new, so the
                    // id is 0.
                    string idJoB = job.ToString().PadLeft(3, '0');
                    if (idJoB == "000")
                    {
                        idJoB = "0";
                    }
                    // Only the file name part of remoteName is sent.
                    string fileName = Path.GetFileName(remoteName);
                    string fichero = RECV_FILE(idJoB, fileName);
                    if (string.IsNullOrEmpty(fichero))
                    {
                        return -1;
                    }
                    // Base64 decoding throws on bad text and WriteAllBytes on an unusable local
                    // path; both end in the catch with -1. An existing local file is overwritten.
                    byte[] bytes = Convert.FromBase64String(fichero);
                    File.WriteAllBytes(localName, bytes);
                }
                catch
                {
                    return -1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Reads localName, encodes it in Base64 and uploads it with SEND_FILE; returns 0 on
        /// success and -1 otherwise.
        /// </summary>
        private int FileSend(string ipAddress, string localName, string remoteName)
        {
            lock (lockObj)
            {
                try
                {
                    string local = string.Empty;
                    local = remoteName.Replace("\\", "-");
                    local = local.Replace("/", "-");
                    string[] rutaTotal = local.Split('-');
                    int job = 0;
                    // Same segment scan as FileRecv but with a break, so the highest-index numeric
                    // segment wins. Example: 0:/005/10/x.ubf gives 10, sent as 010.
                    for (int countInverso = rutaTotal.Length - 1; countInverso > 0; countInverso--)
                    {
                        try
                        {
                            job = Convert.ToInt16(rutaTotal[countInverso]);
                            break;
                        }
                        catch
                        {
                        }

                    }
                    // Padding and the 000 → 0 rule match FileRecv.
                    string idJoB = job.ToString().PadLeft(3, '0');
                    if (idJoB == "000")
                    {
                        idJoB = "0";
                    }
                    string fileName = Path.GetFileName(remoteName);
                    // The whole file is held in memory and again as Base64 text, about four thirds
                    // of its size, before sending.
                    string fichero = Convert.ToBase64String(File.ReadAllBytes(localName));
                    // A false from SEND_FILE covers a failed ping, an empty or timed-out reply and
                    // an answer other than OK.
                    if (!SEND_FILE(idJoB, fileName, fichero))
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


        #endregion Fin




        /// <summary>
        /// Esta función nos retorna los nombres de los ubfs de un directorio mediante coleccion 
        /// </summary>
        /// <param name="ippAddres">Direccion ip de la maquina</param>
        /// <param name="ruta"> nombre del directorio a explorar </param>
        /// <returns> partes con todas los ubfs de dentro del direcotio </returns>
        public ArrayList devolverFicheroUBF(string ippAddres, StringBuilder ruta)
        {
            // Keeps the entries of the GET_PATH listing that end in .ubf, compared
            // case-sensitively; a null listing yields an empty list.
            ArrayList ficherosUBF = new ArrayList();
            lock (lockObj)
            { 
                string[] resultado = GET_PATH(ruta.ToString());

                // The null check in the condition lets a failed GET_PATH end the loop at once.
                for (int i = 0; resultado != null && i < resultado.Length; i++)
                {
                    if (resultado[i] != null && resultado[i].ToString().EndsWith(".ubf"))
                    {
                        string est = resultado[i].ToString();
                        ficherosUBF.Add(est);
                    }
                }
                // The lock is held for two more seconds before returning, delaying any other
                // locked operation.
                Thread.Sleep(2000);
                return ficherosUBF;
            }
        }



        /// <summary>
        /// Esta función me devuelve los directorios para buscarlos en la combobox
        /// </summary>
        /// <param name="ipAddress"> Ip de la maquina </param>
        /// <param name="ruta"> ruta para buscar los ubfs </param>
        /// <returns></returns>
        public ArrayList devolverDirectoriosTJX(string ipAddress, StringBuilder ruta)
        {
            // Copies every non-null entry of the GET_PATH listing into the list.
            lock (lockObj)
            {
                ArrayList directorios = new ArrayList();
                // GET_PATH returns null when the ping fails, the reply times out or it throws; the
                // loop below then throws to the caller.
                string[] resultado = GET_PATH(ruta.ToString());
                for (int i = 0; i <= resultado.Length - 1; i++)
                {
                    if (resultado[i] != null)
                    {
                        directorios.Add(resultado[i]);
                    }
                }

                return directorios;
            }
        }





        /// <summary>
        /// Esta funcion se utiliza para cambiar el separador de decimales dependiendo del culture
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
        {
            string decimalSeparador = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            string valorDecimalSeparador = valor.ToString();
            if (valorDecimalSeparador.Contains(","))
            {
                // Only one kind of separator is replaced; Convert.ToChar requires the culture's
                // separator to be a single character and throws otherwise.
                valorDecimalSeparador = valorDecimalSeparador.Replace(',', Convert.ToChar(decimalSeparador));
            }
            else if (valorDecimalSeparador.Contains("."))
            {
                valorDecimalSeparador = valorDecimalSeparador.Replace('.', Convert.ToChar(decimalSeparador));
            }

            return valorDecimalSeparador;
        }
        /// <summary>
        /// Esta funcion se utiliza para enviar el config ya configurado a la impresora
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="dicLamp"></param>
        /// <param name="dicBaseTime"></param>
        /// <param name="dicPrint"></param>
        /// <param name="dicFiring"></param>
        /// <param name="dicCell"></param>
        /// <returns></returns>
        public int enviarConfigIni(string ip, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime, Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell)
        {
            // Writes config.ini from the dictionaries and uploads it to the device as config.new.
            lock (lockObj)
            {
                try
                {
                    StringBuilder ipAdress = new StringBuilder(ip);
                    // Dots of the address become underscores to form a per-address ini file name
                    // in the configuration folder.
                    string IP = ipAdress.ToString().Replace(".", "_");
                    if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\tjx" + IP + ".ini"))
                    {
                        // The per-address file is deleted and created again empty; afterwards it
                        // only has to exist, since the builder writes into config.ini, not into
                        // it.
                        File.Delete(@"C:\BRIRITOR\CONFIGURATION\tjx" + IP + ".ini");
                    }
                    string ruta = "C:/BRIRITOR/CONFIGURATION/tjx" + IP + ".ini";
                    if (!File.Exists(@"C:\BRIRITOR\CONFIGURATION\tjx" + IP + ".ini"))
                    {
                        // The FileStream from File.Create is closed at once so the file is not
                        // held open.
                        FileStream fstream = File.Create(@"C:\BRIRITOR\CONFIGURATION\tjx" + IP + ".ini");
                        fstream.Close();
                    }
                    bool cargar = CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(ruta, dicLamp, dicBaseTime, dicPrint, dicFiring, dicCell);
                    if (cargar == true)
                    {
                        // The upload goes to 0:\config.new, which FileRecv-style parsing maps to
                        // job 0. The method's result reflects building the ini; the upload's own
                        // code is held in resultado and not returned.
                        int resultado = FileSend(ip, @"C:\BRIRITOR\CONFIGURATION\config.ini", "0:" + @"\" + "config.new");
                    }
                    else
                    {
                        // -1 when building the ini failed.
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

        /// <summary>
        /// Esta funcion se utiliza para enviar el config ya configurado a la impresora, en un pen guardado, 
        /// le pasaremos la ruta donde guardar el fichero y se guardara en config.new
        /// </summary>
        /// <param name="pen"></param>
        /// <param name="dicLamp"></param>
        /// <param name="dicBaseTime"></param>
        /// <param name="dicPrint"></param>
        /// <param name="dicFiring"></param>
        /// <param name="dicCell"></param>
        /// <returns></returns>
        public int GuardarConfigNewEnUnPen(string pen, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime, Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell)
        {
            // Same build as enviarConfigIni through ConfigExport.ini, then a local copy into pen
            // instead of an upload.
            lock (lockObj)
            {
                try
                {
                    #region crear fichero
                    if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini"))
                    {
                        // ConfigExport.ini is reset to an empty file; it only needs to exist for
                        // the builder's check.
                        File.Delete(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini");
                    }
                    string ruta = "C:/BRIRITOR/CONFIGURATION/ConfigExport.ini";
                    if (!File.Exists(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini"))
                    {
                        FileStream fstream = File.Create(@"C:\BRIRITOR\CONFIGURATION\ConfigExport.ini");
                        fstream.Close();
                    }
                    #endregion


                    bool cargar = CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(ruta, dicLamp, dicBaseTime, dicPrint, dicFiring, dicCell);
                    if (cargar == true)
                    {
                        try
                        {
                            // Any existing config.new in the pen folder is removed first, because
                            // File.Copy without overwrite throws when the target exists.
                            if (File.Exists(Path.Combine(pen, "config.new")))
                            {
                                File.Delete(Path.Combine(pen, "config.new"));
                            }
                            // The source is config.ini just written by the builder; copy errors
                            // are logged and give -1.
                            File.Copy(@"C:\BRIRITOR\CONFIGURATION\config.ini", Path.Combine(pen, "config.new"));
                            return 0;
                        }
                        catch (Exception ex)
                        {
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            return -1;
                        }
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



        /// <summary>
        /// Esta funcion crea un fichero [ config.ini ] en la C de la maquina
        /// </summary>
        /// <param name="rutaFicheroConfiguracion"></param>
        /// <param name="dicLamp"></param>
        /// <param name="dicBaseTime"></param>
        /// <param name="dicPrint"></param>
        /// <param name="dicFiring"></param>
        /// <param name="dicCell"></param>
        /// <returns></returns>
        private bool CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(string rutaFicheroConfiguracion, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime, Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell)
        {
            // Writes config.ini in the configuration folder from the five dictionaries; true when
            // written, false when rutaFicheroConfiguracion does not exist or anything throws.
            lock (lockObj)
            {
                try
                {
                    if (File.Exists("C:/BRIRITOR/CONFIGURATION/config.ini"))
                    {
                        // Deleting first matters because the writer below appends; without it
                        // every call would add another full set of sections.
                        File.Delete("C:/BRIRITOR/CONFIGURATION/config.ini");
                    }
                    // Only the existence of rutaFicheroConfiguracion is checked; its content is
                    // not read.
                    if (File.Exists(rutaFicheroConfiguracion))
                    {
                        string dir = Path.Combine(@"C:/BRIRITOR/CONFIGURATION", "config.ini");
                        using (StreamWriter streamWriter = new StreamWriter(dir, true))//append
                        {
                            // Sections are written in the order lamp, print, cell, basetime,
                            // firing. Every key used must be present; a missing key throws
                            // KeyNotFoundException, the outer catch returns false and the lines
                            // already written stay in the file.
                            streamWriter.WriteLine("[lamp]");
                            streamWriter.WriteLine("distance=" + dicLamp["distance"].ToString());
                            streamWriter.WriteLine("offset=" + dicLamp["offset"].ToString());
                            streamWriter.WriteLine("enabled=" + dicLamp["enabled"].ToString());
                            // The pwm entry is written under the key pwmpower.
                            streamWriter.WriteLine("pwmpower=" + dicLamp["pwm"].ToString());
                            streamWriter.WriteLine("[print]");
                            streamWriter.WriteLine("horizres=" + dicPrint["horizres"].ToString());
                            streamWriter.WriteLine("nozzle_col=" + dicPrint["nozzle_col"].ToString());
                            // rev_print is normalised: exactly 0 stays 0 and any other value
                            // becomes 1.
                            if (dicPrint["rev_print"].ToString().Equals("0"))
                            {
                                streamWriter.WriteLine("rev_print=0");
                            }
                            else
                            {
                                streamWriter.WriteLine("rev_print=1");
                            }
                            streamWriter.WriteLine("hs=" + dicPrint["hs"].ToString());
                            streamWriter.WriteLine("[cell]");
                            streamWriter.WriteLine("mode=" + dicCell["mode"].ToString());
                            // Cell mode 1 adds period, mode 2 adds distance, and other modes add
                            // neither.
                            if (dicCell["mode"].ToString().Equals("1"))
                            {
                                streamWriter.WriteLine("period=" + dicCell["period"].ToString());
                            }
                            else if (dicCell["mode"].ToString().Equals("2"))
                            {
                                streamWriter.WriteLine("distance=" + dicCell["distance"].ToString());
                            }
                            streamWriter.WriteLine("[basetime]");
                            streamWriter.WriteLine("mode=" + dicBaseTime["mode"].ToString());
                            // Speed is parsed in the current culture after separator normalisation
                            // and written with the invariant dot. Example: in a comma culture 12.5
                            // → 12,5 → 12.5 → speed=12.5.
                            streamWriter.WriteLine("speed=" + Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(dicBaseTime["speed"])).ToString(CultureInfo.InvariantCulture));
                            streamWriter.WriteLine("enc_pulses=" + dicBaseTime["enc_pulses"].ToString());
                            streamWriter.WriteLine("enc_length=" + dicBaseTime["enc_length"].ToString());
                            streamWriter.WriteLine("[firing]");
                            try
                            {
                                // All firing values are parsed before any firing line is written,
                                // so a parse failure leaves no partial firing lines ahead of the
                                // fallback set.
                                int pulseWidth = Convert.ToInt32(dicFiring["pulsewidth"].ToString());
                                // pulsewarming is always written as 0.
                                int pulseWarming = Convert.ToInt32("0");
                                int voltage = Convert.ToInt32(dicFiring["voltage"].ToString());
                                int warming = Convert.ToInt32(dicFiring["warming"].ToString());
                                int frequency = Convert.ToInt32(dicFiring["frequency"].ToString());
                                int spitting = Convert.ToInt32(dicFiring["spitting"].ToString());
                                streamWriter.WriteLine("pulsewidth=" + pulseWidth.ToString());
                                streamWriter.WriteLine("pulsewarming=" + pulseWarming.ToString());
                                streamWriter.WriteLine("voltage=" + voltage.ToString());
                                streamWriter.WriteLine("warming=" + warming.ToString());
                                // Written under the key frecuency, the spelling TraerConfigNew and
                                // TraerConfigIni look for.
                                streamWriter.WriteLine("frecuency=" + frequency.ToString());
                                streamWriter.WriteLine("spitting=" + spitting.ToString());

                            }
                            catch
                            {
                                // Fixed fallback values used when any firing entry is missing or
                                // not an integer.
                                streamWriter.WriteLine("pulsewidth=1900");
                                streamWriter.WriteLine("pulsewarming=0");
                                streamWriter.WriteLine("voltage=20000");
                                streamWriter.WriteLine("warming=5000");
                                streamWriter.WriteLine("frecuency=12000");
                                streamWriter.WriteLine("spitting=0");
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

        /// <summary>
        /// Esta funcion se utiliza para coger la version de firmware y de hardware actualmente en la tjx
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="sw"></param>
        /// <param name="hw"></param>
        /// <param name="fw"></param>
        /// <returns></returns>
        public int getVersionDeLaMaquina(string ip, out string sw, out string hw, out string fw, bool lock_Obj = true)
        {
            // With lock_Obj false nothing is queried: all outputs are 00 and the result is -1.
            if (lock_Obj)
            {
                lock (lockObj)
                {
                    // The query runs under the lock; the method returns 0 even when it failed,
                    // with the outputs then set to 00.
                    string[] version = protocol_Version_Y_Firware();
                    if (version != null && version.Length == 2)
                    {
                        // Every lowercase v is removed. Example: v4.10 gives 4.10. fw receives the
                        // FPGA entry and hw is always 00.
                        sw = version[0].ToString().Replace("v", "");
                        fw = version[1].ToString().Replace("v", "");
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
        /// Esta funcion convierte un decimal a binario
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public string DecimalABinario(int n)
        {
            // Builds binary digits by repeated division by two, prepending each remainder.
            String binary = "";
            while (n > 0)
            {
                if (n % 2 == 1)
                    binary = "1" + binary;
                else
                    binary = "0" + binary;

                n = n / 2;
            }
            // Pads with leading zeros to at least eight digits. Example: 5 → 101 → 00000101; 300 →
            // 100101100 keeps nine digits; 0 or a negative number → 00000000.
            for (int i = 0; i < 8; i++)
            {
                if (binary.Length < 8)
                {
                    binary = "0" + binary;
                }
            }

            return binary;
        }

        /// <summary>
        /// Esta funcion convierte un binario a decimal
        /// </summary>
        /// <param name="num1"></param>
        /// <returns></returns>
        public string BinarioADecimal(string num1)
        {
            double resultado = 0, potencia = 1;
            string ultimodato = "";
            // Reverses the text so that index j holds bit j.
            for (int i = num1.Length - 1; i >= 0; i--)
                ultimodato += num1[i];
            for (int j = 0; j < ultimodato.Length; j++)
            {
                // Convert.ToInt32 on a char gives its code, 49 for '1', which equals the char
                // literal compared next.
                potencia = Convert.ToInt32(ultimodato[j]);
                if (potencia == '1')
                {
                    // Adds 2^j for every '1'. Example: 101 → 1 + 4 = 5, returned as 5. Any other
                    // character counts as 0.
                    resultado += (double)Math.Pow(2, j);
                }
            }
            return Convert.ToString(resultado);
        }

        /// <summary>
        /// Esta funcion carga las fechas y las horas de la impresora
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public DateTime cargarFechasYHoras(string ipAddress)
        {
            lock (lockObj)
            {
                // Reads the device clock through the native link, starting from DateTime.Now as
                // the fallback.
                int retorno = AbrirMaquina(ipAddress);
                DateTime fecha = DateTime.Now;
                if (retorno == 0)
                {
                    int day, month, year, hour, minutes, seconds;

                    // Only a 0 from both the open and the read leads to building a date from the
                    // returned parts.
                    retorno = API_Funciones_TIJ.LinkMasterHR_DateTime_Read(out day, out month, out year, out hour, out minutes, out seconds);
                    if (retorno == 0)
                    {
                        try
                        {
                            // Out-of-range parts make the DateTime constructor throw; the current
                            // local time is returned then.
                            fecha = new DateTime(year, month, day, hour, minutes, seconds);
                        }
                        catch
                        {
                            fecha = DateTime.Now;
                        }
                    }
                }
                // The link is closed even when opening failed.
                CerrarMaquina();
                return fecha;
            }
        }


        /// <summary>
        /// Esta funcion guarda las fechas y las horas de la impresora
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
                    // Writes the clock through the native link and returns its code, 0 on success.
                    int retorno = AbrirMaquina(ipAddress);
                    if (retorno == 0)
                    {
                        retorno = API_Funciones_TIJ.LinkMasterHR_DateTime_Write(day, month, year, hour, minutes, seconds);
                        // Waits two seconds after the write before closing the link.
                        Thread.Sleep(2000);
                    }
                    CerrarMaquina();
                    return retorno;
                }
                catch
                {
                    return -1;
                }
                finally
                {
                    // Close runs here on every exit, including after an exception, in addition to
                    // the call in the body.
                    CerrarMaquina();
                }
            }
        }

        /// <summary>
        /// Esta función nos retorna los datos de un cartucho, en un dictionary string/string
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public Dictionary<string, string> getParametrosDelCartucho(string ipAddress)
        {
            lock (lockObj)
            {
                // Needs both INK_INFO and CARTRIDGE_INFO to be non-empty; otherwise an empty
                // dictionary is returned.
                Dictionary<string, string> dicInkInfo = INK_INFO();
                Dictionary<string, string> dicCartRigeInfo = CARTRIDGE_INFO();
                Dictionary<string, string> dicDevuelve = new Dictionary<string, string>();
                if (dicInkInfo.Count > 0 && dicCartRigeInfo.Count > 0)
                {
                    // FILL_DATE is parsed in the current culture and only its year and month are
                    // kept. There is no catch, so a missing key or unparsable value throws out of
                    // the method, releasing the lock.
                    DateTime fecha = Convert.ToDateTime(dicCartRigeInfo["FILL_DATE"].ToString());
                    dicDevuelve.Add("head", Convert.ToInt32(0).ToString());
                    // Spaces are removed from the batch text.
                    dicDevuelve.Add("product_batch", dicCartRigeInfo["PRODUCTION_BATCH"].ToString().Replace(" ", ""));
                    dicDevuelve.Add("shelf_year", Convert.ToInt32(fecha.Year).ToString());
                    dicDevuelve.Add("shelf_month", Convert.ToInt32(fecha.Month).ToString());
                    // Numeric type and colour codes are turned into names by getTypeTinta and
                    // getColorTinta; Convert.ToByte requires 0..255.
                    dicDevuelve.Add("ink_type", getTypeTinta(Convert.ToByte(dicCartRigeInfo["INK_TYPE"].ToString())).ToString());
                    dicDevuelve.Add("ink_color", getColorTinta(Convert.ToByte(dicCartRigeInfo["INK_COLOR"].ToString())));
                    dicDevuelve.Add("ink_level", dicCartRigeInfo["INK_LEVEL"].ToString());
                    // Example: INK_VOLUME 42000 divided by 1000 gives 42.0; N1 uses the current
                    // culture's separators.
                    dicDevuelve.Add("ink_volume", (Convert.ToDouble(dicCartRigeInfo["INK_VOLUME"].ToString()) / 1000).ToString("N1"));
                    dicDevuelve.Add("drop_volume", Convert.ToDouble(dicInkInfo["DROP_VOLUME"]).ToString("N1"));
                    // FIRING_VOLTAGE and FIRING_PULSE are divided by 10: 205 → 20.5.
                    dicDevuelve.Add("firing_voltage", (Convert.ToDouble(dicInkInfo["FIRING_VOLTAGE"].ToString()) / 10).ToString("N1"));
                    dicDevuelve.Add("pulse_width", (Convert.ToDouble(dicInkInfo["FIRING_PULSE"].ToString()) / 10).ToString("N1"));

                }


                return dicDevuelve;
            }
        }
        /// <summary>
        /// Esta funcion se utiliza para hacer una copia del index de una tjx
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public Dictionary<string, string> CopiaDelIndexDeLaTJX(string ip)
        {
            Dictionary<string, string> dicOle = new Dictionary<string, string>();
            lock (lockObj)
            {
                try
                {

                    // Takes the FORMAT_LIST index under the lock; FORMAT_LIST already returns an
                    // empty dictionary on its own failures.
                    dicOle = FORMAT_LIST();
                    return dicOle;

                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    return dicOle;
                }
            }


        }

        #region Funciones solo para la TJX 2510
        /// <summary>
        /// Esta funcion se utiliza para borrar un fichero
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="Directorio"></param>
        /// <param name="Fichero"></param>
        /// <returns></returns>
        public int borrarFicheroDeUnJob(string ip, string Directorio, string Fichero)
        {
            lock (lockObj)
            {
                return 0;

            }
        }

        /// <summary>
        /// Esta funcion se utiliza para borrar un directorio
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="Directorio"></param>
        /// <returns></returns>
        public int borrarDirectorioDeUNjob(string ip, string Directorio)
        {
            lock (lockObj)
            {
                return 0;
            }
        }

        public int borrarDirectorioConRutaCompleta(string ip, string Directorio)
        {
            return 0;
        }

        /// <summary>
        /// Esta funcion se utiliza para borrar un fichero
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="Directorio"></param>
        /// <param name="Fichero"></param>
        /// <returns></returns>
        public int borrarFicheroConRutaCompleta(string ip, string Directorio, string Fichero)
        {
            lock (lockObj)
            {
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// Esta funcion se utiliza para borrar un job de la tjx
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public int borrarJobTJX(string ipAddress, string job)
        {
            lock (lockObj)
            {

                try
                {
                    // 0 when DELETE_JOB gets an exact OK, otherwise -1.
                    bool borrar = DELETE_JOB(job);
                    if (borrar)
                    {
                        return 0;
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

        /// <summary>
        /// Esta funcion se utiliza para crear un directorio en la impresora
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="pathDirectorio"></param>
        /// <returns></returns>
        public int crearDirectorio(string ip, string pathDirectorio)
        {
            lock (lockObj)
            {
                // Returns the id from GET_ID, -1 when it could not be read.
                return GET_ID();
            }
        }

        /// <summary>
        /// Esta funcion se utiliza para pausar la impresión
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="cabezal"></param>
        /// <returns></returns>
        public int pausarImpresora(string ip, byte cabezal)
        {
            lock (lockObj)
            {

                // Sends PRINT_STATUS No; the method returns 0 independent of the answer.
                protocol_Print_Status(false);

                return 0;
            }
        }

        /// <summary>
        /// Esta función es la que enviará el job para imprimir a la TJX
        /// </summary>
        /// <param name="idJob"> Indica el id del job, o el nombre si no es 3510 </param>
        /// <param name="dicVariables">Indica las variables del job </param>
        /// <returns></returns>
        public int imprimirJob(string idJob, string offset, string vars, Dictionary<string, string> dicVariables)
        {
            lock (lockObj)
            {

                // IMPR is true only for an OK answer.
                bool retorno = IMPR(idJob, offset, vars, dicVariables);

                if (retorno == true)
                {
                    return 0;
                }
                else
                {
                    // A false from IMPR is rechecked: if the device already reports Print the job
                    // counts as started and 0 is returned, otherwise -1.
                    if (protocol_Get_Status().ToUpper().Equals("PRINT"))
                    {
                        return 0;
                    }
                    return -1;
                }
            }
        }



        /// <summary>
        /// Esta función es la que retornara el número de pixeles de separación entre caracteres
        /// </summary>
        /// <param name="ttf"></param>
        /// <param name="texto"></param>
        /// <param name="tamanoFuente"></param>
        /// <param name="resolucionHorizontalTJX"></param>
        /// <param name="resolucionVerticalTJX"></param>
        /// <param name="tamanoPuntos"></param>
        /// <returns></returns>
        private int SeparacionEntreCaracteres(StringBuilder ttf, string texto, double tamanoFuente, int resolucionHorizontalTJX, int resolucionVerticalTJX, float tamanoPuntos)
        {
            int retorno = 0;
            lock (lockObj)
            {
                try
                {
                    // Sizes are converted with Convert.ToUInt16, which rounds a fractional size to
                    // the nearest integer, halves to even, and throws outside 0..65535; the
                    // exception is logged and 0 returned.
                    int ySize = Convert.ToUInt16(resolucionVerticalTJX);
                    int yRender = Convert.ToUInt16(resolucionVerticalTJX);
                    int xSize = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    int xRender = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));

                    StringBuilder stringBuilderTexto = new StringBuilder(texto);
                    // Example: tamanoPuntos 10 gives 3000 / 102.25 ≈ 29.34, which Convert.ToInt32
                    // rounds to 29.
                    double dif_resolucionesVale = 300f * tamanoPuntos / 102.25;
                    int tamanyoFuenteEnPuntos = Convert.ToInt32(dif_resolucionesVale);

                    // The native estimate is returned directly as the spacing.
                    return API_Funciones_TIJ.LinkMasterHR_ft_estimate_character_tracking_Local(ttf, stringBuilderTexto, xSize, xRender, ySize, yRender, tamanyoFuenteEnPuntos);
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            return retorno;
        }
        #region funciones solo para la TJX 2510
        /// <summary>
        /// Esta función es la que lanzara los ficheros a las fuentes TJX de la impresora
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="nombreDeLaFuente"></param>
        /// <param name="texto"></param>
        /// <param name="tamanoPuntos"></param>
        /// <param name="RutaFuenteLeer"></param>
        /// <param name="RutaFuenteGuardar"></param>
        /// <param name="tamanoFuente"></param>
        /// <param name="resolucionHorizontalTJX"></param>
        /// <param name="resolucionVerticalTJX"></param>
        /// <param name="generarMapa"></param>
        /// <param name="forzarCirilico"></param>
        /// <returns></returns>
        public bool GenerarFuentes(string ip, string nombreDeLaFuente, string texto, float tamanoPuntos, string RutaFuenteLeer, string RutaFuenteGuardar, double tamanoFuente, int resolucionHorizontalTJX, int resolucionVerticalTJX, bool generarMapa, bool forzarCirilico)
        {
            lock (lockObj)
            {
                try
                {
                    // Converts the input TrueType font into the device font file through the
                    // native converter and reports whether it returned 0.
                    StringBuilder pTTFNameIn = new StringBuilder(RutaFuenteLeer);
                    StringBuilder pTTFNameOut = new StringBuilder(RutaFuenteGuardar);

                    // Vertical size and render default to 300; the spacing block below sets them
                    // to 150, 300 or 600.
                    int ySize = 300;
                    int yRender = 300;
                    // Horizontal size and render come from tamanoFuente, rounded by
                    // Convert.ToUInt16.
                    int xSize = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    int xRender = Convert.ToUInt16(Convert.ToUInt16(tamanoFuente));
                    uint flags = 0;
                    // This high bit is set on every call; lower bits are added by culture and
                    // options below.
                    flags |= 0x80000000;
                    if (resolucionVerticalTJX == 600)
                    {
                        flags |= (7 << 4);  //supersampling (anti-aliasing)
                    }
                    string cultureName = System.Globalization.CultureInfo.CurrentCulture.ToString();
                    string selectedFonts = null;
                    // Default character range 32 to 255; crearMapa or forced Cyrillic replace it.
                    int first = Convert.ToUInt16(32);//32
                    int last = Convert.ToUInt16(255);//255
                    // cirilico
                    bool cirilico = false;
                    // The culture name picks the flags: names under the Cyrillic heading add bit
                    // 0x2, names under the Chinese heading add bit 0x4 and build a character map,
                    // and any other culture adds bit 0x1. Every branch except the Chinese ones
                    // sets cirilico, which later enables spacing estimation.
                    switch (cultureName)
                    {
                        case ("ru-RU"):
                            {
                                flags |= 0x00000002;
                                cirilico = true;
                                break;
                            }
                        case ("uk"):
                            {
                                flags |= 0x00000002;
                                cirilico = true;
                                break;
                            }
                        case ("uk-UA"):
                            {
                                flags |= 0x00000002;
                                cirilico = true;
                                break;
                            }
                        case ("bg"):
                            {
                                flags |= 0x00000002;
                                cirilico = true;
                                break;
                            }
                        case ("bg-BG"):
                            {
                                flags |= 0x00000002;
                                cirilico = true;
                                break;
                            }
                        case ("sr-SP-Cyrl"):
                            {
                                flags |= 0x00000002;
                                cirilico = true;
                                break;
                            }
                        case ("mk"):
                            {
                                flags |= 0x00000002;
                                cirilico = true;
                                break;
                            }
                        case ("mk-MK"):
                            {
                                flags |= 0x00000002;
                                cirilico = true;
                                break;
                            }

                        //chino
                        case ("zh-HK"):
                            {
                                flags |= 0x00000004;
                                // crearMapa writes the character list file and sets first and last
                                // to list indices, not character codes.
                                selectedFonts = crearMapa(out first, out last, texto, nombreDeLaFuente);
                                cirilico = false;
                                break;
                            }
                        case ("zh-MO"):
                            {
                                flags |= 0x00000004;
                                selectedFonts = crearMapa(out first, out last, texto, nombreDeLaFuente);
                                cirilico = false;
                                break;
                            }
                        case ("zh-CN"):
                            {
                                flags |= 0x00000004;
                                selectedFonts = crearMapa(out first, out last, texto, nombreDeLaFuente);
                                cirilico = false;
                                break;
                            }
                        case ("zh-CH"):
                            {
                                flags |= 0x00000004;
                                selectedFonts = crearMapa(out first, out last, texto, nombreDeLaFuente);
                                cirilico = false;
                                break;
                            }
                        case ("zh-SG"):
                            {
                                flags |= 0x00000004;
                                selectedFonts = crearMapa(out first, out last, texto, nombreDeLaFuente);
                                cirilico = false;
                                break;
                            }
                        case ("zh-TW"):
                            {
                                flags |= 0x00000004;
                                selectedFonts = crearMapa(out first, out last, texto, nombreDeLaFuente);
                                cirilico = false;
                                break;
                            }
                        default:
                            {
                                // The default branch also sets cirilico, so spacing is estimated
                                // for every culture outside the Chinese list.
                                flags |= 0x00000001;
                                cirilico = true; break;
                            }
                    }



                    //cirilico forzado
                    if (forzarCirilico)
                    {
                        // Clears the three low bits then sets 0x2. Example: after the default
                        // branch 0x80000001 becomes 0x80000002.
                        flags = (flags & ~7u) | 0x00000002;
                        cirilico = true;

                        // The range end becomes 383 instead of 255.
                        last = Convert.ToUInt16(383);
                    }




                    if (generarMapa)
                    {
                        // Map generation overrides both the culture choice and a forced range: it
                        // adds 0x4 while any 0x1 or 0x2 already set remains, replaces first and
                        // last, and turns spacing off.
                        flags |= 0x00000004;
                        selectedFonts = crearMapa(out first, out last, texto, nombreDeLaFuente);
                        cirilico = false;
                    }







                    int spaceX = 0;
                    // Spacing is estimated only without a map and only at 150, 300 or 600; the
                    // same value becomes the vertical size. Any other resolution keeps 300 and
                    // spacing 0.
                    if (cirilico)
                    {
                        if (resolucionVerticalTJX == 150)
                        {
                            spaceX = SeparacionEntreCaracteres(pTTFNameIn, texto, tamanoFuente, 150, 150, tamanoPuntos);
                            ySize = 150;
                            yRender = 150;
                        }
                        else if (resolucionVerticalTJX == 300)
                        {
                            spaceX = SeparacionEntreCaracteres(pTTFNameIn, texto, tamanoFuente, 300, 300, tamanoPuntos);
                            ySize = 300;
                            yRender = 300;
                        }
                        else if (resolucionVerticalTJX == 600)
                        {
                            spaceX = SeparacionEntreCaracteres(pTTFNameIn, texto, tamanoFuente, 600, 600, tamanoPuntos);
                            ySize = 600;
                            yRender = 600;
                        }
                    }

                    try
                    {
                        // A return of 0 from the converter means success; any other code gives
                        // false.
                        int result = API_Funciones_TIJ.LinkMasterHR_ttf2fnt_Local(pTTFNameIn, pTTFNameOut, xSize, xRender, ySize, yRender, flags, first, last, selectedFonts, spaceX);

                        if (result == 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        // Exceptions from the native call give false.
                        return false;
                    }
                }
                #endregion Fin funciones solo para la TJX 2510
                catch
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Esta funcion se utiliza para traer el configNewLaTJX
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="fichero"></param>
        /// <returns></returns>
        public int TraerConfigNew(string ip, out ArrayList fichero)
        {
            // Downloads config.new from the device and returns its recognised content as a list:
            // each section header followed by key=value lines for known keys, with numbers
            // re-parsed. Returns 0 on success, -1 on download failure, an empty file or any parse
            // error.
            lock (lockObj)
            {
                int resultado = -1;
                fichero = new ArrayList();
                if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\config.new"))
                {
                    // FileRecv would overwrite the path anyway; deleting first means the file
                    // exists afterwards only if this download wrote it.
                    File.Delete(@"C:\BRIRITOR\CONFIGURATION\config.new");
                }
                // The remote path 0:\config.new maps to job id 0 in FileRecv.
                resultado = FileRecv(ip, @"C:\BRIRITOR\CONFIGURATION\config.new", "0:" + @"\" + "config.new");
                if (resultado == 0)
                {
                    StreamReader stream = new StreamReader(@"C:\\BRIRITOR\\CONFIGURATION\\config.new");
                    try
                    {
                        string date = string.Empty;
                        string titulo = string.Empty;
                        date = stream.ReadLine();
                        // An empty file sets -1; the reader is reopened and the loop finds no
                        // lines, so -1 is returned with an empty list.
                        if (date == null)
                        {
                            resultado = -1;
                            stream.Close();
                        }
                        stream.Close();
                        stream = new StreamReader(@"C:\\BRIRITOR\\CONFIGURATION\\config.new");
                        while ((date = stream.ReadLine()) != null)
                        {
                            // A line containing [ is taken as a section header and copied as is.
                            if (date.Contains("["))
                            {
                                titulo = date;
                                fichero.Add(titulo);
                            }
                            // Other lines are used only after a header and only under one of the
                            // five known sections, compared case-insensitively; lines before the
                            // first header are dropped.
                            if (!date.Contains("[") && titulo != string.Empty)
                            {
                                if (titulo.ToUpper().Equals("[LAMP]"))
                                {

                                    // Each value goes through separator normalisation and
                                    // Convert.ToInt32, so a fractional value such as 2.5 throws
                                    // and turns the whole result into -1. Unknown keys are
                                    // dropped.
                                    string[] lamp = date.Split('=');
                                    // A line without = has one part; if it equals a known key,
                                    // reading the missing value throws and gives -1.
                                    switch (lamp[0].ToString())
                                    {
                                        case ("distance"):
                                            {
                                                fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(lamp[1])).ToString());
                                                break;
                                            }
                                        case ("offset"):
                                            {
                                                fichero.Add("offset=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(lamp[1])).ToString());
                                                break;
                                            }
                                        case ("enabled"):
                                            {
                                                fichero.Add("enabled=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(lamp[1])).ToString());
                                                break;
                                            }
                                        case ("pwmpower"):
                                            {
                                                fichero.Add("pwmpower=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(lamp[1])).ToString());
                                                break;
                                            }

                                    }
                                }

                                if (titulo.ToUpper().Equals("[PRINT]"))
                                {
                                    string[] print = date.Split('=');

                                    // Only horizres, nozzle_col, rev_print and hs are kept from
                                    // the print section.
                                    switch (print[0].ToString())
                                    {
                                        case ("horizres"):
                                            {
                                                fichero.Add("horizres=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(print[1])).ToString());

                                                break;
                                            }
                                        case ("nozzle_col"):
                                            {
                                                fichero.Add("nozzle_col=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(print[1])).ToString());

                                                break;
                                            }
                                        case ("rev_print"):
                                            {
                                                fichero.Add("rev_print=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(print[1])).ToString());

                                                break;
                                            }
                                        case ("hs"):
                                            {
                                                fichero.Add("hs=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(print[1])).ToString());

                                                break;
                                            }
                                    }
                                }
                                if (titulo.ToUpper().Equals("[CELL]"))
                                {
                                    string[] cell = date.Split('=');
                                    // distance appears in both the lamp and cell sections; the
                                    // current header decides which switch reads it. input is read
                                    // here although the builder never writes it.
                                    switch (cell[0].ToString())
                                    {
                                        case ("mode"):
                                            {
                                                fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(cell[1])).ToString());

                                                break;
                                            }
                                        case ("period"):
                                            {
                                                fichero.Add("period=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(cell[1])).ToString());
                                                break;
                                            }
                                        case ("distance"):
                                            {
                                                fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(cell[1])).ToString());

                                                break;
                                            }
                                        case ("input"):
                                            {
                                                fichero.Add("input=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(cell[1])).ToString());

                                                break;
                                            }
                                    }
                                }
                                if (titulo.ToUpper().Equals("[BASETIME]"))
                                {
                                    string[] basetime = date.Split('=');
                                    switch (basetime[0].ToString())
                                    {
                                        case ("mode"):
                                            {
                                                fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("speed"):
                                            {
                                                // Speed is kept as a double and written back with
                                                // the current culture, so a comma culture produces
                                                // speed=12,5 in the list.
                                                double speed = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1]));
                                                fichero.Add("speed=" + speed.ToString());

                                                break;
                                            }
                                        case ("enc_pulses"):
                                            {
                                                fichero.Add("enc_pulses=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("enc_length"):
                                            {
                                                fichero.Add("enc_length=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                    }
                                }
                                if (titulo.ToUpper().Equals("[FIRING]"))
                                {
                                    string[] basetime = date.Split('=');
                                    switch (basetime[0].ToString())
                                    {
                                        case ("pulsewidth"):
                                            {
                                                fichero.Add("pulsewidth=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("pulsewarming"):
                                            {
                                                fichero.Add("pulsewarming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("voltage"):
                                            {
                                                fichero.Add("voltage=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("warming"):
                                            {
                                                fichero.Add("warming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        // Matches the key frecuency as
                                        // CargarParametrosYCrearConfiginiDeLaImpresoraTIJ writes
                                        // it.
                                        case ("frecuency"):
                                            {
                                                fichero.Add("frecuency=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("spitting"):
                                            {
                                                fichero.Add("spitting=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        resultado = -1;
                    }
                    finally
                    {
                        // The reader is closed on every path after a successful download.
                        stream.Close();
                    }
                }
                return resultado;
            }
        }



        /// <summary>
        /// Esta funcion se utiliza para traer el configINILaTJX
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="fichero"></param>
        /// <returns></returns>
        public int TraerConfigIni(string ip, out ArrayList fichero)
        {
            // Same parsing as TraerConfigNew for config.ini, without the empty-file check: an
            // empty file returns 0 with an empty list.
            lock (lockObj)
            {

                int resultado = -1;
                fichero = new ArrayList();

                if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\config.ini"))
                {
                    File.Delete(@"C:\BRIRITOR\CONFIGURATION\config.ini");
                }
                // The remote path 0:\config.ini maps to job id 0.
                resultado = FileRecv(ip, @"C:\BRIRITOR\CONFIGURATION\config.ini", "0:" + @"\" + "config.ini");
                if (resultado == 0)
                {
                    StreamReader stream = new StreamReader(@"C:\\BRIRITOR\\CONFIGURATION\\config.ini");
                    if (File.Exists(@"C:\\BRIRITOR\\CONFIGURATION\\config.new"))
                    {
                        // The local config.new is deleted while config.ini is being read.
                        File.Delete(@"C:\\BRIRITOR\\CONFIGURATION\\config.new");
                    }
                    try
                    {
                        string date = string.Empty;
                        string titulo = string.Empty;
                        while ((date = stream.ReadLine()) != null)
                        {
                            if (date.Contains("["))
                            {
                                titulo = date;
                                fichero.Add(titulo);
                            }
                            if (!date.Contains("[") && titulo != string.Empty)
                            {
                                if (titulo.ToUpper().Equals("[LAMP]"))
                                {

                                    string[] lamp = date.Split('=');
                                    switch (lamp[0].ToString())
                                    {
                                        // Lamp keys are rewritten as integers; a fractional or
                                        // non-numeric value ends the parse with -1.
                                        case ("distance"):
                                            {
                                                fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(lamp[1])).ToString());
                                                break;
                                            }
                                        case ("offset"):
                                            {
                                                fichero.Add("offset=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(lamp[1])).ToString());
                                                break;
                                            }
                                        case ("enabled"):
                                            {
                                                fichero.Add("enabled=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(lamp[1])).ToString());
                                                break;
                                            }
                                        case ("pwmpower"):
                                            {
                                                fichero.Add("pwmpower=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(lamp[1])).ToString());
                                                break;
                                            }

                                    }
                                }

                                if (titulo.ToUpper().Equals("[PRINT]"))
                                {
                                    string[] print = date.Split('=');

                                    switch (print[0].ToString())
                                    {
                                        case ("horizres"):
                                            {
                                                fichero.Add("horizres=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(print[1])).ToString());

                                                break;
                                            }
                                        case ("nozzle_col"):
                                            {
                                                fichero.Add("nozzle_col=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(print[1])).ToString());

                                                break;
                                            }
                                        case ("rev_print"):
                                            {
                                                fichero.Add("rev_print=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(print[1])).ToString());

                                                break;
                                            }
                                        case ("hs"):
                                            {
                                                fichero.Add("hs=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(print[1])).ToString());

                                                break;
                                            }
                                    }
                                }
                                if (titulo.ToUpper().Equals("[CELL]"))
                                {
                                    string[] cell = date.Split('=');
                                    switch (cell[0].ToString())
                                    {
                                        case ("mode"):
                                            {
                                                fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(cell[1])).ToString());

                                                break;
                                            }
                                        case ("period"):
                                            {
                                                fichero.Add("period=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(cell[1])).ToString());
                                                break;
                                            }
                                        case ("distance"):
                                            {
                                                fichero.Add("distance=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(cell[1])).ToString());

                                                break;
                                            }
                                        case ("input"):
                                            {
                                                fichero.Add("input=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(cell[1])).ToString());

                                                break;
                                            }
                                    }
                                }
                                if (titulo.ToUpper().Equals("[BASETIME]"))
                                {
                                    string[] basetime = date.Split('=');
                                    switch (basetime[0].ToString())
                                    {
                                        case ("mode"):
                                            {
                                                fichero.Add("mode=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("speed"):
                                            {
                                                // Speed is the only value parsed as a double in this
                                                // section.
                                                double speed = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1]));
                                                fichero.Add("speed=" + speed.ToString());

                                                break;
                                            }
                                        case ("enc_pulses"):
                                            {
                                                fichero.Add("enc_pulses=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("enc_length"):
                                            {
                                                fichero.Add("enc_length=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                    }
                                }
                                if (titulo.ToUpper().Equals("[FIRING]"))
                                {
                                    string[] basetime = date.Split('=');
                                    switch (basetime[0].ToString())
                                    {
                                        case ("pulsewidth"):
                                            {
                                                fichero.Add("pulsewidth=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("pulsewarming"):
                                            {
                                                fichero.Add("pulsewarming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("voltage"):
                                            {
                                                fichero.Add("voltage=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("warming"):
                                            {
                                                fichero.Add("warming=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("frecuency"):
                                            {
                                                fichero.Add("frecuency=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                        case ("spitting"):
                                            {
                                                fichero.Add("spitting=" + Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(basetime[1])).ToString());

                                                break;
                                            }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        resultado = -1;
                    }
                    finally
                    {
                        // The reader is closed whether parsing succeeded or not.
                        stream.Close();
                    }
                }
                return resultado;
            }
        }


        /// <summary>
        /// Esta funcion se utiliza para generar la tabla de simbolos
        /// </summary>
        /// <param name="mydocPath"></param>
        /// <param name="dicSimbolos"></param>
        /// <returns></returns>
        public bool GenerarTablaDeSimbolos(string mydocPath, Dictionary<string, string> dicSimbolos)
        {
            // Rewrites SymbolsTable.ini in mydocPath with one key=value line per entry in the
            // dictionary's enumeration order; returns false on any IO error or a null dictionary.
            bool resultado = false;

            try
            {
                string dir = Path.Combine(mydocPath, "SymbolsTable.ini");
                if (File.Exists(dir))
                {
                    // The old file is removed because the writer below appends.
                    File.Delete(dir);
                }
                using (StreamWriter streamWriter = new StreamWriter(dir, true))//append
                {
                    foreach (var item in dicSimbolos)
                    {
                        streamWriter.WriteLine(item.Key + "=" + item.Value);
                    }
                    streamWriter.Close();
                }
                resultado = true;
            }
            catch
            {
                resultado = false;
            }

            return resultado;
        }


        /// <summary>
        /// Esta función es la que generara el mapa para el protocolo, en esta funcion no hay que cambiar
        /// solamente es llamarla, ya que solo usa lo que le pasas desde la OTR
        /// </summary>
        /// <param name="nombreFuente"></param>
        /// <param name="first"></param>
        /// <param name="last"></param>
        /// <param name="texto"></param>
        /// <returns></returns>
        public string crearMapa(out int first, out int last, string texto, string nombreFuente)
        {
            // Builds the sorted set of character codes needed for a font: 32 to 63 always, plus
            // every UTF-16 code unit in texto, merged with codes stored earlier for the same font.
            // The set is written to a text file named after the font under the user profile, count
            // first and then one code per line, and the path is returned.
            first = Convert.ToUInt16(32);
            last = Convert.ToUInt16(255);

            Dictionary<int, int> contador = new Dictionary<int, int>();

            // The 32 codes 32..63 are always included.
            for (int i = 32; i < 64; i++)
            {

                contador.Add(i, 1);
            }
            // Occurrence counts are kept but only the keys are used afterwards; a character
            // outside the basic plane adds its two surrogate codes separately.
            for (int i = 0; i < texto.Length; i++)
            {
                int ascii = Convert.ToInt32(texto[i]);
                if (!contador.ContainsKey(ascii))
                {
                    contador.Add(ascii, 1);
                }
                else
                {
                    int repetir = contador[ascii];
                    repetir++;
                    contador[ascii] = repetir;
                }
            }

            List<int> listado = new List<int>();
            foreach (var item in contador)
            {
                listado.Add(item.Key);
            }

            listado.Sort();
            int[] vector = listado.ToArray();

            int cuantos = vector.Length;

            // first and last become list indices, 0 and count-1. Example: texto Ab adds 65 and 98
            // to the 32 fixed codes, 34 codes in all, so last is 33.
            first = 0;
            last = cuantos - 1;

            string voleocho = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // The font folder under the user profile must already exist; File.Create throws
            // otherwise and the exception reaches the caller.
            voleocho = Path.Combine(voleocho, "BRIRITOR Designer", "TJX", "Fonts", nombreFuente + ".txt");
            if (!File.Exists(voleocho))
            {
                FileStream charListStream = File.Create(voleocho);
                {
                    // Closing the writer closes the underlying FileStream too.
                    StreamWriter writer = new StreamWriter(charListStream);
                    writer.WriteLine(cuantos);
                    for (int i = 0; i < cuantos; i++)
                    {
                        writer.WriteLine(vector[i]);
                    }
                    writer.Close();
                }
            }
            else if (File.Exists(voleocho)) //si existe no cuentes a parte los q tiene ya en la fuente
            {
                StreamReader reader = new StreamReader(voleocho);
                // Skips the stored count; the count is recomputed from the merged set.
                reader.ReadLine();
                string leido = null;
                while ((leido = reader.ReadLine()) != null)
                {
                    // Each stored line must be an integer; any other line throws.
                    int ascii = Convert.ToInt32(leido);
                    if (!contador.ContainsKey(ascii))
                    {
                        contador.Add(ascii, 1);
                    }
                    else
                    {
                        int repetir = contador[ascii];
                        repetir++;
                        contador[ascii] = repetir;
                    }


                }
                reader.Close();
                if (File.Exists(voleocho))
                {
                    // The old file is deleted and rewritten with the merged, sorted codes, so the
                    // stored list only grows.
                    File.Delete(voleocho);
                }
                listado = new List<int>();
                foreach (var item in contador)
                {
                    listado.Add(item.Key);
                }

                listado.Sort();
                vector = listado.ToArray();

                cuantos = vector.Length;
                // last is recomputed as an index into the merged list; first stays 0.
                last = cuantos - 1;

                FileStream charListStream = File.Create(voleocho);
                {
                    StreamWriter writer = new StreamWriter(charListStream);
                    writer.WriteLine(cuantos);
                    for (int i = 0; i < cuantos; i++)
                    {
                        writer.WriteLine(vector[i]);
                    }
                    writer.Close();
                }

                charListStream.Dispose();
            }

            return voleocho;
        }

        /// <summary>
        /// Esta función me sacara el color de la tinta, en base a un ink color volume
        /// </summary>
        /// <param name="ink_color"></param>
        /// <returns></returns>
        public string getColorTinta(byte ink_color)
        {
            // Codes 0 to 7 map to colour names, for example 4 → Red; any other code gives -.
            switch (ink_color)
            {
                case (0):
                    {
                        return "Black";
                    }
                case (1):
                    {
                        return "Blue";
                    }
                case (2):
                    {
                        return "Green";
                    }
                case (3):
                    {
                        return "Cyan";
                    }
                case (4):
                    {
                        return "Red";
                    }
                case (5):
                    {
                        return "Magenta";
                    }
                case (6):
                    {
                        return "Yellow";
                    }
                case (7):
                    {
                        return "White";
                    }
                default:
                    {
                        return "-";
                    }
            }
        }


        /// <summary>
        /// Esta función me se utiliza para sacar el tipo de tinta que estoy utilizando, en base a un ink color volume
        /// </summary>
        /// <param name="ink_Type"></param>
        /// <returns></returns>
        public string getTypeTinta(byte ink_Type)
        {
            // 1 → Water, 2 → Solvent, 3 → UV; any other code, including 0, gives UNKNOWN.
            switch (ink_Type)
            {
                case (1):
                    {
                        return "Water";
                    }
                case (2):
                    {
                        return "Solvent";
                    }
                case (3):
                    {
                        return "UV";
                    }
                default:
                    {
                        return "UNKNOWN";
                    }
            }
        }
        #endregion
    }
}
