using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// QueueDisable is used to disable and empty the printer job queue.
    /// This method will also remove jobs from specified variable overwrite batch.
    /// Note: This method will remove all the jobs from External Variable if VariableName not defined
    /// </summary>

    public class QueueDisable : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// [Optional] Name of the variable overwrite batch to clear.
        /// </summary>
        public string VariableName
        {
            get;
            set;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// QueueDisable constructor
        /// </summary>
        public QueueDisable()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<QueueDisableCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<QueueDisableAnswer>(printer.Type);
        }
        #endregion
    }
}
