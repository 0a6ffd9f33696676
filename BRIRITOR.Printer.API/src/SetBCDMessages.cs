using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>Set BCD message class.</summary>
	public class BCDSetMessage
	{
		private string format;
        /// <summary>Gets or sets the format.</summary>
		/// <value>The format.</value>
        public string Format { get { return format; } internal set { format = value; } }
        private int number;
        /// <summary>Gets or sets the message number.</summary>
		/// <value>The message number.</value>
        /// <remarks>From 1 to 32.</remarks>
        public int Number { get { return number; } internal set { number = value; } }
        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.BCDSetMessage"/> class.</summary>
        public BCDSetMessage() { }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.BCDSetMessage"/> class.</summary>
        /// <param name="number">Message number.</param>
        /// <param name="format">Format.</param>
        public BCDSetMessage(int number, string format)
        {
            this.Number = number;
            this.Format = format;
        }
	}

    /// <summary>Command Set BCD Messages class.</summary>
	public class SetBCDMessages : Command, ICommand
	{
        /// <summary>Gets or sets the list with messages.</summary>
		/// <value>The list with messages.</value>
        public List<BCDSetMessage> Messages { get; set; }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.SetBCDMessages"/> class.</summary>
        public SetBCDMessages()
        {
            Messages = new List<BCDSetMessage>();
        }

		internal override IXMLProtocol getRequestClass(IPrinter printer)
		{
            return Factory.Create<SetBCDMessagesCommand>(printer.Type);
		}

		internal override IXMLProtocol getAnswerClass(IPrinter printer)
		{
            return Factory.Create<SetBCDMessagesAnswer>(printer.Type);
		}
	}
}
