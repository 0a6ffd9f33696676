using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API
{
	/// <summary>
	/// This is the basic XML protocol decorator, it serves the purpose of inheritance
	/// </summary>
	internal interface IXMLProtocol
	{
		/// <summary>
		/// Takes an XML string containing a message and maps it into an object implementing ICommand interface. It also
		/// associates any additional appropriate data to the command, e.g. answer to a data request.
		/// </summary>
		/// <param name="XML">plain text XML</param>
		/// <returns>Returns a command</returns>
		ICommand FromXML(string XML);

		/// <summary>
		/// Maps a command into plain text XML message
		/// </summary>
		/// <param name="command">Command being converted to.</param>
		/// <returns>Returns the plain text XML </returns>
		string ToXML(ICommand command);
	}
}
