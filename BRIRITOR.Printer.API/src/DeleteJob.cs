using System;

using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.XMLCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// Remark
    /// DeleteJob command can be sent in the USB mass storage mode - See "_CROFF"
    /// command reference manual-. In this case, only the file identifier number
    /// can be provided.
    /// </summary>
    public class DeleteJob : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Job Id number (complies with a 10 adresses range). Used id number must be between 0 and 9999.
        /// If this id is null, all printer format data are deleted.
        /// </summary>
        public int id 
        { 
            get; 
            internal set; 
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// DeleteJob constructor
        /// </summary>
        public DeleteJob()
        { }

        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<DeleteJobCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<DeleteJobAnswer>(printer.Type);
        }
        #endregion
    }
}
