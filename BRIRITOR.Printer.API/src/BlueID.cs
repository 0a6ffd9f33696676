using System;
using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// BlueID is used to get and set Blue ID values. The new key will be applied
    /// at the next printer boot if there is a reboot. If the printer is already in 
    /// the state required by the Blue ID client, the value will be  checked.</summary>
    public class BlueID : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Name of the new security key whose value will be shown in the kay of <value> Blue ID clients</value>. 
        /// Maximum size is 32 characters. A printer can contain several security keys.
        /// 
        /// [Optional]
        /// </summary>
        public string New { get; internal set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Blue ID constructor
        /// </summary>
        public BlueID()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<BlueIDConfigCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<BlueIDConfigAnswer>(printer.Type);
        }

        #endregion
    }
}
