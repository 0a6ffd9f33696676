using System.Text;
using System.Net;
using BRIRITOR.Aplink.API.Commands;

namespace BRIRITOR.Aplink.API
{
    /// <summary>
    /// Main API connection object
    /// </summary>
    public class Printer : System.IDisposable
    {
        #region PRIVATE MEMBERS

        private string ipAddress;
        private bool _lcx;
        private UdpServer udpsrv;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// IP address of official Aplink printer
        /// </summary>
        public string IpAddress
        {
            get { return this.ipAddress; }
            set
            {
                try {
                    IPAddress ip = IPAddress.Parse(value);
                    this.ipAddress = value;
                }
                catch
                {
                    throw new System.FormatException("Invalid IP Address format");
                }
            }
        }

        /// <summary>
        /// TCP port of official Aplink printer
        /// </summary>
        public int TcpPort { get; set; }

        /// <summary>
        /// Timeout value in milliseconds
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// Read-only value that indicates if the printer is LCX or not.
        /// </summary>
        public bool LCX { get { return this._lcx; } }

        public Encoding Encoding { get; set; }

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Initializes the printer API for use by command-calling parties.
        /// Sets <see cref="IpAddress">IP Address</see> to "0.0.0.0", and 
        /// <see cref="TcpPort">TCP Port</see> to 0
        /// </summary>
        public Printer()
        {
            this.ipAddress = "0.0.0.0";
            this.TcpPort = 0;
            this.Timeout = 0;
            this._lcx = false;
        }
        #endregion

        #region METHODS

        public bool IsAvailable()
        {
            AplinkSocket socket = new AplinkSocket(ipAddress, this.TcpPort, Encoding);
            socket.Timeout = Timeout;

            return socket.TestConnection();
        }

        public void ListenEvents(string localIpAddress, int localPort)
        {
            if (udpsrv == null)
            {
                udpsrv = new UdpServer(localIpAddress, localPort, Encoding.Unicode);
                udpsrv.ReceivedUdpData += new UdpServer.ReceivedData(udpsrv_ReceivedUdpData);
            }
        }

        void udpsrv_ReceivedUdpData(string data)
        {
            string logmsg = string.Empty;

            if (this.PrinterEvent != null)
            {
                PrinterEventType type;

                if (data.Contains("CELL"))
                {
                    type = PrinterEventType.Photocell_Detected;
                }
                else if (data.Contains("PRINTEND"))
                {
                    type = PrinterEventType.Print_End;
                }
                else if (data.Contains("ERROR"))
                {
                    type = PrinterEventType.Error;
                    logmsg = ">>> error info here <<<";
                }
                else
                {
                    type = PrinterEventType.Event_Unknown;
                }

                this.PrinterEvent(type, logmsg);
            }
        }

        public void StopEvents()
        {
            if (udpsrv != null)
            {
                udpsrv.Stop();
            }
            udpsrv = null;
        }

        #endregion

        #region AUXILIAR CLASSES

        public enum PrinterEventType
        {
            Event_Unknown,
            Error,
            Photocell_Detected,
            Print_End
        }

        public delegate void NewPrinterEvent(PrinterEventType printerevent, string data);

        public event NewPrinterEvent PrinterEvent;
        public void Dispose()
        {
            StopEvents();
        }
        #endregion
    }
}
