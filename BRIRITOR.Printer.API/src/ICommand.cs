using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
	/// <summary>
	///  Basic contract for a command that can be sent to a printer
	/// </summary>
	internal interface ICommand
	{
		/// <summary>
		/// Gets the success of the command
		/// </summary>
		bool Success { get; }
		
		/// <summary>
		/// Gets the error message
		/// </summary>
		string ErrorMessage { get; }
		
		/// <summary>
		/// Gets de printhead
		/// </summary>
		int Printhead { get; }
		
		/// <summary>
		/// Maps and sends the command to the printer in hand
		/// </summary>
		ICommand Send(IPrinter printer);

		/// <summary>
		/// Maps and sends the command to the printer in hand
		/// </summary>
		/// <param name="printer">The printer to send the command to</param>
		/// <param name="printhead">the printhead</param>
		/// <returns>The comman</returns>
		ICommand Send(IPrinter printer, int printhead);
	}
}
