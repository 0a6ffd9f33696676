using System.Text;
using System.Xml.XPath;

namespace BRIRITOR.Aplink.API.Commands
{
    public class SendFormat
    {
        private string xmlData = string.Empty;
        private string ubf = string.Empty;
        private string ubc = string.Empty;

        public SendFormat(string xmlFormatContent)
        {
            this.xmlData = xmlFormatContent;
        }

        public SendFormat(string ubf, string ubc)
        {
            this.ubf = ubf;
            this.ubc = ubc;
        }


        public SendFormatAnswer Send(Printer printer)
        {
            return Send(printer, -1);
        }

        public SendFormatAnswer Send(Printer printer, int boardId)
        {
            AplinkSocket sck = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            SendFormatCommand format;
            if (this.xmlData == string.Empty)
            {
                format = new SendFormatCommand(ubf, ubc);
            }
            else
            {
                format = new SendFormatCommand(xmlData);
            }
            bool tout = false;

            string resp = sck.SendData(format.GetXML(), printer.Timeout, ref tout);

            if (!tout)
            {
                return new SendFormatAnswer(resp);
            }

            return null;
        }
    }
}
