using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// QueueClear is used to clear the job queue
    /// </summary>
    public class QueueClear : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Name of the batch inside the variable overwrite to flush.       
        /// If no variable name is given, all jobs in the queue are cleared. If a variable name is given, only jobs using this variable will be cleared (automatically calls BatchOverwriteCancelAll when batch is empty)
        /// </summary>
        public string VariableName
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// QueueClear constructor
        /// </summary>
        public QueueClear()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<QueueClearCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<QueueClearAnswer>(printer.Type);
        }

        #endregion
    }
}
