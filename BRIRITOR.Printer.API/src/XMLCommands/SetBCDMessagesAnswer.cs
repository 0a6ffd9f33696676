namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class SetBCDMessagesAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the SetBCDMessages data to a SetBCDMessages object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> SetBCDMessages ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new SetBCDMessages(), "SET_BCD_MESSAGES");
        }

        //<summary>
        //Convert a SetBCDMessages object to a XML String. 
        //</summary>
        //<param name="command"> Object SetBCDMessages.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "SET_BCD_MESSAGES");
        }
    }
}
