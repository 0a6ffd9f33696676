using System.Text;
using System.Xml.XPath;

namespace BRIRITOR.Aplink.API.Commands
{
    public class ActiveConfiguration
    {
        private string configFile;
        private bool fpga;

        public ActiveConfiguration(string configFile, bool FPGA)
        {
            this.fpga = FPGA;
            this.configFile = configFile;
        }
        public ActiveConfigurationAnswer Send(Printer printer)
        {
            return Send(printer, -1);
        }
        public ActiveConfigurationAnswer Send(Printer printer, int boardId)
        {

            AplinkSocket sck = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);
            ActiveConfigurationCommand act_config = new ActiveConfigurationCommand(configFile, fpga, boardId);
            bool tout = false;

            string resp = sck.SendData(act_config.GetXML(), printer.Timeout, ref tout);

            if (!tout)
            {
                return new ActiveConfigurationAnswer(resp);
            }

            return null;
        }
    }
}
