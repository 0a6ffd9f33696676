namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class SetCounterAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the SetCounter Answer data to a SetCounter object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> SetCounter ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new SetCounter(), "SET_COUNTER");
        }

        //<summary>
        //Convert a SetCounter object to a XML String. 
        //</summary>
        //<param name="command"> Object SetCounter.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "SET_COUNTER");
        }      
    }
}
