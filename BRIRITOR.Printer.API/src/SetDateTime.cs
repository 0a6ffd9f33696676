using System;
using System.IO;
using System.Net.Sockets;
using System.Globalization;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>Command Set Date and Time class.</summary>
	public class SetDateTime : Command, ICommand
	{
        /// <summary>Gets or sets the date and time.</summary>
		/// <value>The date and time.</value>
		public System.DateTime DateTime { get; set; }

        internal string GetDate()
        {
            return DateTime.ToString("ddMMyyyy");
        }

        internal string GetTime()
        {
            return DateTime.ToString("HHmmss");
        }
        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.SetDateTime"/> class.</summary>
        public SetDateTime() { }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.SetDateTime"/> class.</summary>
        /// <param name="date">The date.</param>
        /// <param name="time">The time.</param>
        public SetDateTime(string date, string time)
        {
            this.DateTime = System.DateTime.ParseExact(date + time, "ddMMyyyyHHmmss", CultureInfo.InvariantCulture);
        }

		internal override IXMLProtocol getRequestClass(IPrinter printer)
		{
            return Factory.Create<SetDateTimeCommand>(printer.Type);
		}

		internal override IXMLProtocol getAnswerClass(IPrinter printer)
		{
            return Factory.Create<SetDateTimeAnswer>(printer.Type);
		}
	}
}
