using BRIRITOR.Printer.API.PrinterCommands;
using System.Net.Sockets;
using System.Text;
using System.Threading;


namespace BRIRITOR.Printer.API.Printers
{
    /// <summary>
    /// Abstract class that represent a printer.
    /// </summary>
    public abstract class Printer
    {
        /// <summary>
        /// Hold the printer IP. 
        /// </summary>
        string ip;
        /// <summary>
        /// Get the printer IP.
        /// </summary>
        public string IP { get { return ip; } }
        /// <summary>
        /// Hold the printer port. 
        /// </summary>
        int port;
        /// <summary>
        /// Get the printer port.
        /// </summary>
        public int Port { get { return port; } }
        /// <summary>
        /// Hold the printer timeout in miliseconds. Default is 5 seconds.
        /// </summary>
        int timeout = 5000;
        /// <summary>
        /// Get or set the printer timeout in miliseconds. Default is 5 seconds.
        /// </summary>
        public int Timeout { get { return timeout; } set { timeout = value; } }
        /// <summary>
        /// Get or set the printer character encoding. Default is Unicode.
        /// </summary>
        public Encoding Encoding { get; set; }
        /// <summary>
        /// Initialize the printer protocol.
        /// </summary>
        /// <param name="ip">The IP of the printer. A string with the format "XXX.XXX.XXX.XXX" (clearly, X goes from 0 to 9).</param>
        /// <param name="port">The printer port.</param>
        public Printer(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
            Encoding = Encoding.Unicode;
        }

        public bool UseHeaders { get;  set; }
    }
}
