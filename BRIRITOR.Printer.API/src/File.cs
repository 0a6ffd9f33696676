namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// File base class
    /// </summary>
    public abstract class File : PrinterCommands.Command 
    {
        #region Properties

        /// <summary>
        /// Job identifier number  (complies with a 10 registers range), 
        /// which identity must be unique throughout the job definition and download operations.
        /// </summary>
        public int JobId
        {
            get;
            internal set;
        }

        /// <summary>
        /// Valid path name and file name (with its extension) No special 
        /// character is allowed in the file name. They must be converted to 
        /// "_" to prevent any trouble during the file processing. Maximum
        /// file name length is 160 characters. Absence of leading "/ . ./" characters 
        /// is preferred in the file names  or the full path name to prevent the printer 
        /// to reject the command. Given the path is absolute,
        /// then the <see cref="JobId"/> definition is mandatory, hence there's no 
        /// need for using < <see cref="JobId"/>.
        /// </summary>
        public string FileName 
        {
            get;
            internal set;
        }

        /// <summary>
        /// File content (use Base64 encoding beforehand). It's advised 
        /// to split binary content into the following maximum chunks :
        /// - 57344 for PE2
        /// - 20400 for PE3
        /// NB: 57344 * 3 / 4 = 43008 binary data | 20400 * 3 / 4 = 15300 
        /// </summary>
        public string FileContent
        {
            get;
            internal set;
        }
        #endregion

    }

}
