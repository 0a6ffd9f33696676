using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// DateInfo is used to get the printer date & time.
    /// Remark
    /// The time is the local time, not to be confused with UTC time.
    ///</summary>
    public class DateInfo : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Print date. Depending on the printer, strings “DD-MM-YYYY” or “MM/DD/YYYY” are available.
        /// </summary>
        public string date 
        { 
            get; 
            internal set; 
        }

        /// <summary>
        /// Print Time 
        /// </summary>
        public string time 
        { 
            get;
            internal set; 
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// DateInfo constructor
        /// </summary>
        public DateInfo()
        { }

        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<DateInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<DateInfoAnswer>(printer.Type);
        }
        #endregion
    }
}
