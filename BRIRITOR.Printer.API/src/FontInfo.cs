using System;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// Remark :
    /// FontInfo command can be sent in the USB mass storage mode -See "_CROFF"
    /// command reference manual-. In this case, only the font file name 
    /// can be provided as the full path name is indeed already known.
    /// </summary>
    public class FontInfo : PrinterCommands.Command , ICommand
    {
        #region Properties
        /// <summary>
        /// Name of the font file or its full path name (max size is 64 
        /// characters plus the ".xml" extension). The maximum size of the installed font files is limited (compared to the memory size). 
        /// If the file name doesn't use TTF or XML font formats, the printer assumes the font file format is CDL. Hence, if a font XML file is to be installed, the file name must have the ".xml" extension. XML fonts are safer to handle and are more compatible between printing technologies for any new font or existing font modifications.
        /// If an installed font is a CDL font, a warning is issued in the <value>STATUS_COMPLETE </value>notification to notify  
        /// the user that the font must be converted as soon as possible using the fonts compiler.
        /// </summary>
        public string Name
        {
            get;
            internal set;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// FontInfo constructor
        /// </summary>
        public FontInfo()
        { }

        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<FontInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<FontInfoAnswer>(printer.Type);
        }
        #endregion

    }
}
