/*
 * Converts an off-hall answer through the simple-answer helpers, using the same tag name as the
 * off-hall command.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class OffHallAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLAnswer(XML, new OffHall(), BatchCommandDictionary.OffHallCommandTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLAnswer((OffHall)command, BatchCommandDictionary.OffHallCommandTagName);
		}

		#endregion
	}
}
