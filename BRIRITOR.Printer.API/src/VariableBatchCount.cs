using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// VariableBatchCount is used to get the count of values in the select variable overwrite batch.     
    /// Note: This method needs to select an External Variable.
    /// </summary>
    public class VariableBatchCount : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Name of an External Variable for which you wish to query the number of batch values.
        /// When not specified, the VariableBatchCount wil query the number of selected External Variable values.
        /// </summary>
        public string VariableName
        {
            get;
            set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// VariableBatchCount constructor
        /// </summary>        
        public VariableBatchCount()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<VariableBatchCountCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<VariableBatchCountAnswer>(printer.Type);
        }
        #endregion
    }
}
