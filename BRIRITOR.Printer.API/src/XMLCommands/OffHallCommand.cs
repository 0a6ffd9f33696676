using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class OffHallCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLCommand(XML, new OffHall(), BatchCommandDictionary.OffHallCommandTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLCommand((BRIRITOR.Printer.API.PrinterCommands.Command)(OffHall)command,
				BatchCommandDictionary.OffHallCommandTagName, false);
		}

		#endregion
	}
}
