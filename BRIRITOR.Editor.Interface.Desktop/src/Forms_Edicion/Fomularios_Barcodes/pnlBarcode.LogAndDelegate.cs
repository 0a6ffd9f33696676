/*
 * Adds to the pnlBarcode control a logger shared by every instance and a delegate type that
 * carries one Boolean flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Core;
using Font = System.Drawing.Font;
using ErrorEventArgs = System.IO.ErrorEventArgs;
using System.IO;
using System.Runtime;
using System.Data.SqlTypes;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;
using BRIRITOR.Editor.Core;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    public partial class pnlBarcode : UserControl
    {
        /// <summary>
        /// log4net hands out the same logger for a given name, so this output joins any other code
        /// logging under "DesignerLog".
        /// </summary>
        private static readonly log4net.ILog Log =
           log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Matching methods take the Boolean and return nothing.
        /// </summary>
        public delegate void VerValoresTexto(Boolean ver);
    }
}
