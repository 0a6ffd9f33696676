namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class SetEncodingAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the SetEncoding data to a SetEncoding object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> SetEncoding ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new SetEncoding(), "SET_ENCODING");
        }

        //<summary>
        //Convert a SetEncoding object to a XML String. 
        //</summary>
        //<param name="command"> Object SetEncoding.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "SET_ENCODING");
        }

    }
}
