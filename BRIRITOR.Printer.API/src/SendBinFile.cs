using System;

using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.XMLCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// The SendBinFile command is used to send binaries into the printer to update the system (firmware) or 
    /// to modify the internal simulator binaries like font files or image files. 
    /// Please contact our technical support team before running this command.
    /// </summary>
    public class SendBinFile : PrinterCommands.Command, ICommand
    {

        #region Properties

        /// <summary>
        /// Name of the upgrade file. 
        /// </summary>
        public String FileName 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Type of the file
        /// </summary>
        public FileTypes FileType 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Raw Binary content of the file 
        /// </summary>
        public byte[] Content
        {
            get;
            set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// SendBinFile constructor
        /// </summary>
        public SendBinFile()
        { }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<SendBinFileCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<SendBinFileAnswer>(printer.Type);
        }
        #endregion

        #region Enumerations

        /// <summary>
        /// File types list
        /// </summary>
        public enum FileTypes
        {
            /// <summary>
            /// HMI Upgrade file (TJxxx only)
            /// </summary>
            HMI_Upgrade,

            /// <summary>
            /// Printer Engine Upgrade file
            /// </summary>
            PE_Upgrade,

            /// <summary>
            /// font file
            /// </summary>
            Font,

            /// <summary>
            /// image file
            /// </summary>
            Image,

            /// <summary>
            /// CLDN file
            /// </summary>
            CLDN,

            /// <summary>
            /// Firmware: the HMI upgrade (HMIupgrade.txt)
            /// </summary>
            Firmware = HMI_Upgrade,

            /// <summary>
            /// Printer Engine firmware (peupgrade.txt)
            /// </summary>
            Firmware_PE = PE_Upgrade,

            /// <summary>
            /// HR-E user interface: the HMI upgrade
            /// </summary>
            HREUserInterface = HMI_Upgrade,

            /// <summary>
            /// HR-E solution firmware: the Printer Engine upgrade
            /// </summary>
            HRESolutionFirmware = PE_Upgrade

        } //enum

        #endregion

    }
}
