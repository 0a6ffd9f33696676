namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class PrintStatusAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the PrintStatus data to a PrintStatus object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> PrintStatus ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new PrintStatus(), "PRINT_STATUS");
        }

        //<summary>
        //Convert a PrintStatus object to a XML String. 
        //</summary>
        //<param name="command"> Object PrintStatus.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "PRINT_STATUS");
        }

    }
}
