/*
 * Maps the PRINTING_FORMAT command to and from XML entirely through the shared simple helpers,
 * passing a fresh PrintingFormat for parsing and true as the writer's third argument.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class PrintingFormatCommand : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new PrintingFormat(), "PRINTING_FORMAT");            
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((PrinterCommands.Command)command, "PRINTING_FORMAT", true);
        }

        #endregion
    }
}
