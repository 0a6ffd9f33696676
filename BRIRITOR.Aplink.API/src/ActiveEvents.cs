namespace BRIRITOR.Aplink.API.Commands
{
    public class ActiveEvents
    {
        public ActiveEvents() { }

        public ActiveEventsAnswer Send(Printer printer, bool activate)
        {
            return Send(printer, activate, -1);
        }

        public ActiveEventsAnswer Send(Printer printer, bool activate, int boardId)
        {
            AplinkSocket socket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);
            ActiveEventsCommand cmd = new ActiveEventsCommand(activate, boardId);
            bool tout = false;

            string answer = socket.SendData(cmd.GetXML(), printer.Timeout, ref tout);

            if (!tout)
            {
                return new ActiveEventsAnswer(answer);
            }
            else
            {
                return null;
            }
        }

        public string GetCommandText(bool activate, int boardId)
        {
            ActiveEventsCommand cmd = new ActiveEventsCommand(activate, boardId);
            return cmd.GetXML();
        }
    }
}
