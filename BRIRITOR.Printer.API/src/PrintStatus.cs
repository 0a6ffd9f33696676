using System;
using System.IO;
using System.Net.Sockets;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>Command Print Status class.</summary>
	public class PrintStatus : Command, ICommand
	{
		/// <summary>Gets or sets the status of printhead.</summary>
		/// <value>The status of printhead.</value>
        /// <remarks><c>True</c> = ON ; <c>False</c> = OFF.</remarks>
        public bool Status { get; set; }

		internal override IXMLProtocol getRequestClass(IPrinter printer)
		{
            return Factory.Create<PrintStatusCommand>(printer.Type);
		}

		internal override IXMLProtocol getAnswerClass(IPrinter printer)
		{
            return Factory.Create<PrintStatusAnswer>(printer.Type);
		}
	}
}
