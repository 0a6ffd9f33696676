using System;
using System.Collections.Generic;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// Remark
    /// Printer Network configurtion request
    /// </summary>
    public class NetInfo : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// The returned variable is a list of 3 variables:
        /// Net: netmask
        /// IP: IP address
        /// Gateway: gateway address
        /// </summary>
        public List<Variable> NetValues
        {
            get;
            internal set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// NetInfo constructor
        /// </summary>
        public NetInfo()
        {
            NetValues = new List<Variable>();
        }

        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<NetInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<NetInfoAnswer>(printer.Type);
        }
        #endregion
    }
}
