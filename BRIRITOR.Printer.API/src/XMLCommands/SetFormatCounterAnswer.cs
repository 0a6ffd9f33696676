
/*
 * Maps the answer to a SET_FORMAT_COUNTER command to and from XML using only the shared simple
 * answer helpers, parsing into a fresh SetFormatCounter.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class SetFormatCounterAnswer : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new SetFormatCounter(), "SET_FORMAT_COUNTER");
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "SET_FORMAT_COUNTER");
        }

        #endregion
    }
}
