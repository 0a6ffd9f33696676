/*
 * Maps a ClearBuffer command to and from a CLEAR_BUFFER element through the shared XMLProtocol
 * helpers, passing false as the helper's third argument when writing.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class ClearBufferCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new ClearBuffer(), "CLEAR_BUFFER");
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((ClearBuffer)command, "CLEAR_BUFFER", false);
        }
    }
}
