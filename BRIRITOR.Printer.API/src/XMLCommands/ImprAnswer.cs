namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class ImprAnswer : XMLProtocol, IXMLProtocol
    {
        /// <summary>
        /// Convert a XML string with the Impr data to a Impr object.
        /// </summary>
        /// <param name="XML">String with XML data.</param>
        /// <returns> Impr ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new Impr(), "IMPR");
        }

        /// <summary>
        /// Convert a Impr object to a XML String. 
        /// </summary>
        /// <param name="command"> Object Impr.</param>
        /// <returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "IMPR");
        } 
    }
}
