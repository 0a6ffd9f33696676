namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class PrintConfigAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the PrintConfig data to a PrintConfig object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> PrintConfig ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new PrintConfig(), "PRINT_CONFIG");
        }

        //<summary>
        //Convert a PrintConfig object to a XML String. 
        //</summary>
        //<param name="command"> Object PrintConfig.</param>
        /// <returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "PRINT_CONFIG");
        }

    }
}
