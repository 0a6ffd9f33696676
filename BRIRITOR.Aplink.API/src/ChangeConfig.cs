using System.Text;
using System.Xml.XPath;

namespace BRIRITOR.Aplink.API.Commands
{
    public class ChangeConfig
    {
        private string file;
        private string speed;
        private string delay;
        private string direction;

        public ChangeConfig(string ubc_file, string speed, string delay, string direction)
        {
            this.file = ubc_file;
            this.direction = direction;
            this.delay = delay;
            this.speed = speed;
        }

        public ChangeConfigAnswer Send(Printer printer)
        {
            return Send(printer, -1);
        }

        public ChangeConfigAnswer Send(Printer printer, int boardId)
        {
            AplinkSocket sck = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);
            ChangeConfigCommand chg_config = new ChangeConfigCommand(this.file, speed, delay, direction, boardId);
            bool tout = false;

            string resp = sck.SendData(chg_config.GetXML(), printer.Timeout, ref tout);

            if (!tout)
            {
                return new ChangeConfigAnswer(resp);
            }

            return null;
        }
    }
}
