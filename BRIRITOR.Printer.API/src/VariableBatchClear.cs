using System;
using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// VariableBatchClear is used to clear the values of the selected variable overwrite batch.
    /// If no batch name is given, VariableBatchClear will perform a VariableBatchClearAll operation
    /// Note: This method needs to select an External Variable.
    /// </summary>
    public class VariableBatchClear : PrinterCommands.Command , ICommand
    {
        #region Properties
        /// <summary>
        /// Name of the batch inside the variable overwrite to clear.
        /// [Optional]
        /// If no variable name is given, VariableBatchClear will clear all variable(s) inside the selected Variable Overwrite
        /// </summary>
        public string VariableName
        {
            get;
            set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// VariableBatchClear constructor
        /// </summary>
        public VariableBatchClear()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<VariableBatchClearCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<VariableBatchClearAnswer>(printer.Type);
        }
        #endregion
    }
}
