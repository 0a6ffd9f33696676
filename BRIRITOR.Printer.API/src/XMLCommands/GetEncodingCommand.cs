namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class GetEncodingCommand : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the GetEncoding data to a GetEncoding object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> GetEncoding ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new GetEncoding(), "GET_ENCODING");
        }

        //<summary>
        //Convert a GetEncoding object to a XML String. 
        //</summary>
        //<param name="command"> Object GetEncoding.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((PrinterCommands.Command)command, "GET_ENCODING", false);
        }
    }
}
