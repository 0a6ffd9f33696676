using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// This command is used to know the state ("CHANGED" or "UNCHANGED") of a given printing format. 
    /// This information is set to "CHANGED" by associated commands like "_SET_FORMAT_COUNTER" or "_SET_VARIABLES". 
    /// One the printing format is set to "CHANGED" state, the "VARS_EVENT" notification reports the event.
    /// </summary>
    public class VarsStatus : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// State can be set to :
        /// 0 = "UNCHANGED"
        /// 1 = "CHANGED"
        /// </summary>
        public int vars 
        { 
            get; 
            internal set; 
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// VarsStatus constructor
        /// </summary>
        public VarsStatus()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<VarsStatusCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer) 
        {
            return Factory.Create<VarsStatusAnswer>(printer.Type);
        }
        #endregion
    }
}
