using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>Version Item class.</summary>
    public class VersionItem
    {
        private string library;
        /// <summary>Gets the library.</summary>
        /// <value>The library.</value>
        public string Library { get { return library; } internal set { library = value; } }
        private string version;
        /// <summary>Gets the version.</summary>
        /// <value>The version.</value>
        public string Version { get { return version; } internal set { version = value; } }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.VersionItem"/> class.</summary>
        public VersionItem() { }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.VersionItem"/> class.</summary>
        /// <param name="library">library name.</param>
        /// <param name="version">version.</param>
        public VersionItem(string library, string version)
        {
            Library = library;
            Version = version;
        }
    }

    /// <summary>Command Version class.</summary>
    /// <remarks>This class obtains the BRIRITOR Aplicacion versions.</remarks>
    public class BRIRITORVersion : Command, ICommand
    {
        List<VersionItem> items;
        /// <summary>Gets the version items.</summary>
        /// <value>The version items.</value>
        public List<VersionItem> VersionItems { get { return items; } internal set { items = value; } }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.BRIRITORVersion"/> class.</summary>
        public BRIRITORVersion()
        {
            VersionItems = new List<VersionItem>();
        }
        internal override IXMLProtocol getRequestClass(IPrinter printer)
        {
            return Factory.Create<VersionCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(IPrinter printer)
        {
            return Factory.Create<VersionAnswer>(printer.Type);
        }
    }
}
