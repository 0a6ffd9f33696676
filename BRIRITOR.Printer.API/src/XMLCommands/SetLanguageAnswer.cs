
/*
 * Maps the answer to a SET_LANGUAGE command to and from XML using only the shared simple answer
 * helpers, parsing into a fresh SetLanguage.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class SetLanguageAnswer : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new SetLanguage(), "SET_LANGUAGE");
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "SET_LANGUAGE");
        }

        #endregion
    }
}
