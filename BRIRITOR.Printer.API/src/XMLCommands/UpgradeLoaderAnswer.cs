namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class UpgradeLoaderAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the UpgradeLoader data to a UpgradeLoader object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> UpgradeLoader ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new UpgradeLoader(), "UPGRADE_LOADER");
        }

        //<summary>
        //Convert a UpgradeLoader object to a XML String. 
        //</summary>
        //<param name="command"> Object UpgradeLoader.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((PrinterCommands.Command)command, "UPGRADE_LOADER");
        }

    }
}
