using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// The "RECVFILE " command is used to stream file from the printer with a border frame. 
    /// There is no specific requirement no matter the file type. 
    /// Firmware upgrade and other file type including binaries cannot be send using this command. 
    /// So any file can be transmitted with _RECVFILE , including binaries.
    /// </summary>
    public class RecvFile : File, ICommand
    {
        #region Public Methods

        /// <summary>
        /// RecvFile constructor
        /// </summary>
        public RecvFile()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<RecvFileCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<RecvFileAnswer>(printer.Type);
        }
        #endregion
    }
}
