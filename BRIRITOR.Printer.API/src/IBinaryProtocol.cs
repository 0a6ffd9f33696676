using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API
{
	/// <summary>
	/// This is the base class for a binary protocol decorator. 
	/// It enforces the contract involved in translating a C++ 
	/// binary protocol command into identical BRIRITOR.Printer.API command. 
	/// </summary>
	internal interface IBinaryProtocol
	{
		/// <summary>
		/// Takes a string containing a binary message and maps it
		/// into an object implementing ICommand interface.
		/// It also associates any additional appropriate data to the command, e.g.
		/// answer to a data request.
		/// </summary>
		/// <param name="content">A string containing byte by byte codes of a message</param>
		/// <returns>An object implementing ICommand interface</returns>
		ICommand FromBytes(byte[] content);

		/// <summary>
		/// Maps a command into a string. Additionally associates any 
		/// data to be sent in a command into strings.
		/// </summary>
		/// <param name="command">Command being converted to.</param>
		byte[] ToBytes(ICommand command);
	}
}
