/*
 * Maps a GetID command to and from a GET_ID element with the XMLProtocol helpers. Writing casts to
 * GetID, so any other command type throws.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class GetIDCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new GetID(), "GET_ID");
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((GetID)command, "GET_ID", false);
        }
    }
}
