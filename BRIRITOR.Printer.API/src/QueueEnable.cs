using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// QueueEnable is used to enable the printer job queue, permitting the printer to process queued jobs
    /// </summary>
    public class QueueEnable : PrinterCommands.Command , ICommand
    {
        #region Public Methods

        /// <summary>
        /// QueueEnable constructor
        /// </summary>
        public QueueEnable()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<QueueEnableCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<QueueEnableAnswer>(printer.Type);
        }
        #endregion
    }
}
