using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>Command Set Encoding class.</summary>
	public class SetEncoding : Command, ICommand
	{
        /// <summary>Gets or sets the encoding.</summary>
		/// <value>The encoding.</value>
        /// <remarks>By default the value is ASCII.</remarks>
        /// <example>SetEncoding encoding = new SetEncoding();encoding.Encoding = "UTF-8".</example>
        public string Encoding { get; set; }

		internal override IXMLProtocol getRequestClass(IPrinter printer)
		{
            return Factory.Create<SetEncodingCommand>(printer.Type);
		}

		internal override IXMLProtocol getAnswerClass(IPrinter printer)
		{
            return Factory.Create<SetEncodingAnswer>(printer.Type);
		}
	}
}
