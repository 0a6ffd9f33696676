using System.Text;
using System.Xml.XPath;

namespace BRIRITOR.Aplink.API.Commands
{
    public class ActiveBCD
    {
        private uint format;
        private int quantity;

        public ActiveBCD(uint format, int quantity)
        {
            this.format = format;
            this.quantity = quantity;
        }
        public ActiveBCDAnswer Send(Printer printer)
        {
            return Send(printer, -1);
        }
        public ActiveBCDAnswer Send(Printer printer, int boardId)
        {
            AplinkSocket sck = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);
            ActiveBCDCommand act_bcd = new ActiveBCDCommand(format, quantity, boardId);
            bool tout = false;

            string resp = sck.SendData(act_bcd.GetXML(), printer.Timeout, ref tout);

            if (!tout)
            {
                return new ActiveBCDAnswer(resp);
            }

            return new ActiveBCDAnswer(string.Empty);
        }
    }
}
