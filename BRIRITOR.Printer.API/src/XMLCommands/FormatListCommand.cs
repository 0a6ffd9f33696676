//Ignore Spelling: tag's TPVCommand
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    /// <summary>
    /// Class that controls the serialization/deserialization of FormatList.
    /// </summary>
    internal abstract class FormatListCommand : XMLProtocol, IXMLProtocol
    {
        /// <summary>
        /// Convert a XML string with the FormatList data to a FormatList object.
        /// </summary>
        /// <param name="XML">String with XML data.</param>
        /// <returns> FormatList ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new FormatList(), "FORMAT_LIST");
        }

        /// <summary>
        /// Convert a FormatList object to a XML String. 
        /// </summary>
        /// <param name="command"> Object FormatList.</param>
        /// <returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((PrinterCommands.Command)command, "FORMAT_LIST", true);
        }
    }
}
