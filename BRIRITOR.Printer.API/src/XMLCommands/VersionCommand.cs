/*
 * Maps the VERSION request to and from XML entirely through the shared simple command helpers,
 * parsing into a fresh BRIRITORVersion and passing false as the writer's third argument.
 */
using System;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class VersionCommand : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(String XML)
        {
            return SimpleFromXMLCommand(XML, new BRIRITORVersion(), "VERSION");
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((PrinterCommands.Command)command, "VERSION", false);
        }

        #endregion
    }
}
