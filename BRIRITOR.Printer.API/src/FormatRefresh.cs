using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// FormatRefresh command is intended as a printer reboot  -works like "_RESTART" command-. 
    /// You can use it to enforce a new configuration without needing to send the 
    ///"_RESTART" command. This command is especially convenient when a new 
    ///format or configuration table  is downloaded> and needed for future jobs.
    /// </summary>
    public class FormatRefresh : PrinterCommands.Command , ICommand
    {
        #region Public Methods

        /// <summary>
        /// FormatRefresh constructor
        /// </summary>
        public FormatRefresh()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<FormatRfrshCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<FormatRfrshAnswer>(printer.Type);
        }
        #endregion
    }
}
