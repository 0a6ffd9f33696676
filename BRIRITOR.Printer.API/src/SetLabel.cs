using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// Remark
    /// The SetLabel method must be apply before any new edition (first label) sending.
    /// Side effect
    /// This command causes on state control on all printing formats loaded in the printer.
    /// Normaly only one format using "EXTERNAL_TRIGER" -parameter- is concerned.
    /// Impulse tracks "ID_REFERENCES" notifications in order to check if the printer has taken into account this command.
    /// The following notifications give the reasons for failure (timeout) :
    /// "STATUS: ERROR ID REFERENCES ", or
    /// "STATUS:UNDEFINED SLOT "
    /// </summary>
    public class SetLabel : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Printing format job Id number to instead of the new fetched one
        ///</summary>
        public int id 
        { 
            get; 
            internal set; 
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// SetLabel constructor
        /// </summary>
        public SetLabel()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<SetLabelCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<SetLabelAnswer>(printer.Type);
        }
        #endregion
    }
}
