using System.Text;

namespace BRIRITOR.Printer.API.Printers
{
	/// <summary>
	/// Interface of the printer 
	/// </summary>
	public interface IPrinter
	{
		/// <summary>
		/// Gets the type of the printer
		/// </summary>
		System.Type Type { get; }

		/// <summary>
		/// Gets the printer IP
		/// </summary>
		string IP { get; }
		
		/// <summary>
		/// Gets the application port number
		/// </summary>
		int Port { get; }

		/// <summary>
		/// Gets the timeout
		/// </summary>
		int Timeout { get; }

		/// <summary>
		/// Gets or sets the user's encoding
		/// </summary>
		Encoding Encoding { get; set; }

		/// <summary>
		/// Gets or sets wether to use headers or not
		/// </summary>
		bool UseHeaders { get; set; }
	}
}
