using System;

using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.XMLCommands;
namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// Remark :
    /// DeleteFile command can be sent in the USB mass storage mode - See "_CROFF"
    /// command reference manual-. In this case, only the file name can be provided as
    /// the full path name is indeed already known. 
    /// </summary>
    public class DeleteFile : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// The absolute path to be used with SENDFILE operation is the 
        /// combination of:
        /// 1. The base folder of the file type. IE : /PrinterType/Name (ex: /PE2/Fonts) 
        /// 2. The name of the file, with its extension.
        /// In order to send a file at the root level, the base folder must be in 
        /// the name of the file eg.: my_folder/my_file.pl2 
        /// To use with SENDFILE & DELETEFILE, DIR_DEL... commands, it is mandatory to use path initially gotten from GET_PATH command.        /// 
        /// </summary>
        public string path 
        {
            get;
            internal set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// DeleteFile constructor
        /// </summary>
        public DeleteFile()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<DeleteFileCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<DeleteFileAnswer>(printer.Type);
        }
        #endregion
    }
}
