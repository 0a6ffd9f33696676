using System;

using System.IO;

using BRIRITOR.Printer.API;
using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.XMLCommands;

namespace BRIRITOR.Printer.API
{
	/// <summary>
    /// It is mandatory to send the ImprTJX command before sending any other label configuration commands.
	/// </summary>
    public class ImprTJX : LabelConfig, ICommand
    {
		/// <summary>
		/// ImpreTJX constructor
		/// </summary>
        public ImprTJX()
        { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
		{
            return Factory.Create<ImprCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer) 
		{
            return Factory.Create<ImprAnswer>(printer.Type);
        }
    }
}
