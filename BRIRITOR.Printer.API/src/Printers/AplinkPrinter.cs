using System.Linq;
using BRIRITOR.Printer.API.PrinterCommands;
using System.IO.Ports;


namespace BRIRITOR.Printer.API.Printers
{
    /// <summary>
    /// Represents the series of printers APLinkX.
    /// </summary>
    public abstract class AplinkPrinter : Printer
    {
        
        /// <summary>
        /// Initialize the printer protocol.
        /// </summary>
        /// <param name="ip">The IP of the printer. A string with the format "XXX.XXX.XXX.XXX" (clearly, X goes from 0 to 9).</param>
        /// <param name="port">The printer port.</param>
        public AplinkPrinter(string ip, int port) : base(ip, port)
        {
        }
        
    }
}
