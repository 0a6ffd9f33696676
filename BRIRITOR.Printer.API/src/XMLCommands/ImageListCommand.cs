/*
 * Converts the image list request to and from XML through the shared simple command helpers, keyed
 * by IMAGE_LIST.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ImageListCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			return base.SimpleFromXMLCommand(XML, new ImageList(), Protocol.IMAGE_LIST);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.IMAGE_LIST, true);
		}

		#endregion
	}
}
