namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class SetDateTimeAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the SetDateTime Answer data to a SetDateTime object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> SetDateTime ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new SetDateTime(), "SET_DATETIME");
        }

        //<summary>
        //Convert a SetDateTime object to a XML String. 
        //</summary>
        //<param name="command"> Object SetDateTime.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "SET_DATETIME");
        }
    }
}
