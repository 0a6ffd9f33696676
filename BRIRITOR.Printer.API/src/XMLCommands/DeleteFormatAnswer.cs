namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class DeleteFormatAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the DeleteFormat data to a DeleteFormat object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> DeleteFormat ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new DeleteFormat(), "DELETE_FORMAT");
        }

        //<summary>
        //Convert a DeleteFormat object to a XML String. 
        //</summary>
        //<param name="command"> Object DeleteFormat.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "DELETE_FORMAT");
        }

    }
}
