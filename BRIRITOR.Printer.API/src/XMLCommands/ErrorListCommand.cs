namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class ErrorListCommand : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the ErrorList data to a ErrorList object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> ErrorList ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new ErrorList(), "ERROR_LIST");
        }

        //<summary>
        //Convert a ErrorList object to a XML String. 
        //</summary>
        //<param name="command"> Object ErrorList.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((PrinterCommands.Command)command, "ERROR_LIST", true);
        }
    }
}
