using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    public class GetPath : PrinterCommands.Command , ICommand
    {
        #region Properties

        /// <summary>
        /// Base folder name.
        /// There is no header in the answer to the GET_PATH command.
        /// Warning: if + If just one root folder exit, all files and folders will be moved one level above.
        /// E.g.: "Form" will appear like as "Form/MyForm".  To know folder name (special case) explicitly,
        /// the query without path must be sent to retrievethe root folder name.
        /// For example, in MAM mode the Fonts folder will be located to a root directory named /1-Impulse/PE2. 
        /// The command GET_PATH helps user to determine which folder to use. 
        /// Returned path will be /1-Impulse/PE2/Fonts. This path must be used in combination of file name 
        /// to send file, delete file... Sending a file without using those ‘special’ folders will not work.
        /// 
        /// Special path. Available values:,
        ///“Fonts”, “Config”, “Form”, “Images”, “Upgrades”, “PersoFP”, “2Soft”, “Backup” and “Log”.
        /// </summary>
        public string path 
        {
            get;
            internal set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// GetPath constructor
        /// </summary>
        public GetPath()
        { }

        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<GetPathCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<GetPathAnswer>(printer.Type);
        }
        #endregion
    }
}
