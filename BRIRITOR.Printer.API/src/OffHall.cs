using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// The OffHall command allows a fast printhead removal.
    /// Useful in case of a printhead jam. Used while the printhead isn't detected, this command does not work.
    /// </summary>
    public class OffHall : PrinterCommands.Command , ICommand
    {
        #region Public Methods

        /// <summary>
        /// OffHall constructor
        /// </summary>
        public OffHall()
        { }

        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<OffHallCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<OffHallAnswer>(printer.Type);
        }
        #endregion
    }
}
