using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// GetID command is used to retrieve the file identifier number.
    /// </summary>
    public class GetID : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Contains the file identifier number.
        /// </summary>
        public int Id 
        {
            get;
            internal set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// GetID constructor
        /// </summary>
        public GetID()
        { }

        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<GetIDCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<GetIDAnswer>(printer.Type);
        }

        #endregion
    }
}
