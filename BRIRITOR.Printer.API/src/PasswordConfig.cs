using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// PasswordConfig is used to update the application password.
    /// </summary>
    public class PasswordConfig : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Old password (except for TJet printers on 1st change request e.g : 12345678)
        /// </summary>
        public string Old 
        { 
            get; 
            internal set; 
        }

        /// <summary>
        /// New Password
        /// </summary>
        public string New 
        { 
            get;
            internal set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// PasswordConfig constructor
        /// </summary>
        public PasswordConfig()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<PasswordConfigCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<PasswordConfigAnswer>(printer.Type);
        }
        #endregion
    }
}
