using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// Remark
    /// This command can be sent in the USB mass storage mode - See "_CROFF" command 
    /// reference manual-. In this case, only the file name can be provided as the full path name is known.
    ///
    /// This command stops all current printing and/or encoding jobs. It clears all information 
    /// in the transmission buffer before sending it to the printer. It's useful when the printer 
    /// is not ready at the start of a command or when to too much noise is present during the 
    /// command. Each time you start a print task, use _CLEAR_BUFFER command to initialize the communication.
    /// </summary>
    public class ClearBuffer : PrinterCommands.Command , ICommand
    {
        #region Public Methods

        /// <summary>
        /// ClearBuffer constructor
        /// </summary>
        public ClearBuffer()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<ClearBufferCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<ClearBufferAnswer>(printer.Type);
        }
        #endregion
    }
}
