using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// The "SENDFILE" command is used to send more or less standard files such as images or  fonts. No special requirement is needed. 
    /// Firmware upgrade and other files including binaries cannot be send using this command. 
    /// The printer still provides ASCII files but <value>Impulse</value>doesn't evaluate the _HID command to send a notification if the file has been received or not. 
    /// <value>Impulse</value>evaluate the notification <value>STATUS_COMPLETE</value>to know when the file has really been installed.
    /// 
    ///When you send a XML file, the filename must have the ".xml" extension.
    /// </summary>
    public class SendFile : File, ICommand
    {
        #region Public Methods

        /// <summary>
        /// SendFile constructor
        /// </summary>
        public SendFile()
        { }

        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<SendFileCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<SendFileAnswer>(printer.Type);
        }

        #endregion

    }
}
