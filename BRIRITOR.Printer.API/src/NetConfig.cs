using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// Semantic
    /// After each "NET_CONFIG" command use next API method (RestartImediatly), 
    /// as a net config update request to consider. Or use instead method "SetRestartRequest"
    /// to wait a reboot of the printer.
    /// </summary>
    public class NetConfig : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Network mask
        /// </summary>
        public string Net 
        { 
            get; 
            internal set; 
        }

        /// <summary>
        /// IP address
        /// </summary>
        public string IP 
        { 
            get; 
            internal set;
        }

        /// <summary>
        /// Gateway address
        /// </summary>
        public string Gateway 
        {
            get; 
            internal set; 
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// NetConfig constructor
        /// </summary>
        public NetConfig()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<NetConfigCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<NetConfigAnswer>(printer.Type);
        }
        #endregion
    }
}
