namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class CountersCommand : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the Counters data to a Counters object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> Counters ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new Counters(), "COUNTERS");
        }

        //<summary>
        //Convert a Counters object to a XML String. 
        //</summary>
        //<param name="command"> Object Counters.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((PrinterCommands.Command)command, "COUNTERS", true);
        }
    }
}
