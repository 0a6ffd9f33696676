using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// The command QueueStatus is used to retrieve the status of the print job queue.
    /// </summary>
    public class QueueStatus : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Set to true when the job queue is processing. Otherwise it’s set to false.
        /// </summary>
        public bool Enabled 
        {
            get;
            set;
        }

        /// <summary>
        /// Number of the jobs queued. If the job queue is not enabled its value is a 0.
        /// </summary>
        public int JobsQueued 
        { 
            get; 
            set; 
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// QueueStatus constructor
        /// </summary>
        public QueueStatus()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<QueueStatusCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<QueueStatusAnswer>(printer.Type);
        }
        #endregion
    }
}
