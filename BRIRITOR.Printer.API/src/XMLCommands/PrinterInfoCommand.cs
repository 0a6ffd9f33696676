//Ignore Spelling: tag's 
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    /// <summary>
    /// Class that controls the serialization/deserialization of PrinterInfo.
    /// </summary>
    internal abstract class PrinterInfoCommand : XMLProtocol, IXMLProtocol
    {
        /// <summary>
        /// Convert a XML string with the PrinterInfo data to a PrinterInfo object.
        /// </summary>
        /// <param name="XML">String with XML data.</param>
        /// <returns> PrinterInfo ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new PrinterInfo(), "PRINTER_INFO");
        }

        /// <summary>
        /// Convert a PrinterInfo object to a XML String. 
        /// </summary>
        /// <param name="command"> Object PrinterInfo.</param>
        /// <returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((PrinterCommands.Command)command, "PRINTER_INFO", true);
        }       
    }
}
