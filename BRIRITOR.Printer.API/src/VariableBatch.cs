using System;

using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.XMLCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// The VariableBatch command is used to select and populate a external variable overwrite batch. 
    /// Once a external variable overwrite batch has been selected, any operation concerning VariableBatch, VariableBatchCount or VariableBatchClear will only refer to this selected overwrite batch.
    /// To change the external variable overwrite batch in use, simply re-send VariableBatch command with new VariableName and/or batch values. In either case you need to reload you batch values before printer process overwrite batch.
    /// Note: This method needs to select an External variable.
    /// </summary>
    public class VariableBatch : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Values that will be placed inside the selected variable overwrite batchstructure.
        /// </summary>
        public string[] Values
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the variable overwrite batch to select and or fill with Batch Values
        /// </summary>
        public string VariableName
        {
            get;
            set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// VariableBatch constructor
        /// </summary>        
        public VariableBatch()
        { }

        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<VariableBatchCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<VariableBatchAnswer>(printer.Type);
        }
        #endregion
    }
}
