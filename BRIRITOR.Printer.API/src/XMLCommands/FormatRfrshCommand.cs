/*
 * Maps a FormatRefresh command to and from a FORMAT_RFRSH element through the XMLProtocol helpers.
 * Unlike ClearBuffer and GetID, writing passes true as the third argument.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class FormatRfrshCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new FormatRefresh(), "FORMAT_RFRSH");
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((FormatRefresh)command, "FORMAT_RFRSH", true);
        }
    }
}
