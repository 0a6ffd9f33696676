using System.Text;
using System.Xml.XPath;

namespace BRIRITOR.Aplink.API.Commands
{
    public class ReloadFonts
    {

        public ReloadFonts() {}

        public ReloadFontsAnswer Send(Printer printer)
        {
            AplinkSocket sck = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);
            ReloadFontsCommand cmd = new ReloadFontsCommand();
            bool tout = false;

            string resp = sck.SendData(cmd.GetXML(), printer.Timeout, ref tout);

            if (!tout)
            {
                return new ReloadFontsAnswer(resp);
            }

            return null;
        }
    }
}
