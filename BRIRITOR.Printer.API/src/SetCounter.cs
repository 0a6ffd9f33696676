using System;
using System.IO;
using System.Net.Sockets;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>Command Set Counter class.</summary>
	public class SetCounter : Command, ICommand
	{
        /// <summary>Gets or sets the counter number.</summary>
		/// <value>The counter number.</value>
        public int Name { get; set; }
        /// <summary>Gets or sets the value to be set.</summary>
		/// <value>The value to be set.</value>
        /// <remarks>From 0 to 99,999,999.</remarks>
		public int Value { get; set; }

		internal override IXMLProtocol getRequestClass(IPrinter printer)
		{
            return Factory.Create<SetCounterCommand>(printer.Type);
		}

		internal override IXMLProtocol getAnswerClass(IPrinter printer)
		{
            return Factory.Create<SetCounterAnswer>(printer.Type);
		}
	}
}
