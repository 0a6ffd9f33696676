using System.Text;
using System.Xml.XPath;

namespace BRIRITOR.Aplink.API.Commands
{
    public class AddUdpEvents
    {
        private string address;
        private int port;

        public AddUdpEvents(string ipaddress, int port, int BoardId)
        {
            this.address = ipaddress;
            this.port = port;
        }

        public AddUdpEventsAnswer Send(Printer printer)
        {
            AplinkSocket sck = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);
            AddUdpEventsCommand addudpevents = new AddUdpEventsCommand(this.address, this.port);
            bool tout = false;

            string resp = sck.SendData(addudpevents.GetXML(), printer.Timeout, ref tout);

            if (!tout)
            {
                return new AddUdpEventsAnswer(resp);
            }

            return null;
        }
    }
}
