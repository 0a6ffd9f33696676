namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class GetStatusCommand : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the GetStatus data to a GetStatus object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> GetStatus ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new GetStatus(), "GET_STATUS");
        }

        //<summary>
        //Convert a GetStatus object to a XML String. 
        //</summary>
        //<param name="command"> Object GetStatus.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((PrinterCommands.Command)command, "GET_STATUS", true);
        }
    }
}
