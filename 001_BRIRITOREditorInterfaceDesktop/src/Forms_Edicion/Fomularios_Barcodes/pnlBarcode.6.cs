using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Component = Neodynamic.WinControls.BarcodeProfessional.Component;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Core;
using Font = System.Drawing.Font;
using Bar = Neodynamic.WinControls.BarcodeProfessional.Bar;
using Error = Neodynamic.WinControls.BarcodeProfessional.Error;
using ErrorEventArgs = System.IO.ErrorEventArgs;
using System.IO;
using System.Runtime;
using BRIRITOR.Printer.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Core.Codigo;
using BRIRITOR.Editor.Core.Entitdades;
using BRIRITOR.Editor.Core.Puentes;
using BRIRITOR.Editor.Core.Puentes.Excepciones;
using BRIRITOR.Editor.Core.Utilitarios;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formulario_Util;
using BRIRITOR.Editor.Interface.Desktop.Configuracion;
using Clases.Control;
using BRIRITOR.Editor.Control.Dispensadores.Modelo;
using BRIRITOR.Editor.Interface.Desktop.Util;
using BRIRITOR.TJX.Control.Data;
using BRIRITOR.Editor.Interface.Desktop.Designs.Common;
using BRIRITOR.Editor.Interface.Desktop.Generated.Localization;
using BRIRITOR.Editor.Util.General;
using BRIRITOR.Editor.Util.General.Ficheros;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    public partial class pnlBarcode : UserControl
    {
        /// <summary>
        /// Static, so every pnlBarcode instance writes through one logger. It is looked up by the
        /// name "DesignerLog", not by type, so log4net returns the same logger to any class asking
        /// for that name, and its configuration applies here.
        /// </summary>
        private static readonly log4net.ILog Log =
           log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Callback signature for switching the display of text values; the single flag carries the
        /// requested on or off state.
        /// </summary>
        public delegate void VerValoresTexto(Boolean ver);
    }
}
