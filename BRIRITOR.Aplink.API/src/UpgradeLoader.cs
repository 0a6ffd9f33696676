namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Tells the printer to install the loader file found at the given path on the printer.
    /// </summary>
    public class UpgradeLoader
    {
        private string path;

        public UpgradeLoader(string path)
        {
            this.path = path;
        }

        public UpgradeLoaderAnswer Send(Printer printer)
        {
            AplinkSocket sck = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);
            UpgradeLoaderCommand cmd = new UpgradeLoaderCommand(path);
            bool tout = false;

            string resp = sck.SendData(cmd.GetXML(), printer.Timeout, ref tout);

            if (!tout)
            {
                return new UpgradeLoaderAnswer(resp);
            }

            return new UpgradeLoaderAnswer("");
        }
    }
}
