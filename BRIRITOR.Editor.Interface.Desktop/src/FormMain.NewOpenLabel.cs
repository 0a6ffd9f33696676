/*
 * Handles creating and opening label formats in the main window, plus the fast horizontal scroll
 * buttons and a check for fonts missing from the system. Handle_NewLabel and Handle_OpenLabel
 * first offer to save pending changes (bolTeCanvis). Handle_OpenLabel then calls AbrirFormulario,
 * which picks a .ubf file, refuses one already shown in a tab, creates its tab and canvas, and
 * calls Abrir. Abrir reconciles the file's printer type with the current machine before handing
 * the file to AbrirFormato, returning the format width or -1. Tab texts, ListaDeCanvas and the
 * controller's per-document object collections all use the format name followed by eight spaces as
 * their key, so every place that builds or compares these names must add or strip the same
 * padding.
 */
namespace BRIRITOR.Editor.Interface.Desktop {
    using log4net;
    using Neodynamic.WinControls.BarcodeProfessional;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using BRIRITOR.Editor.Control;
    using BRIRITOR.Editor.Persistance;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

    public partial class FormMain : Form {

        #region Metodos Propios


        /// <summary>
        /// Jumps the view to the right end. The canvas is scrolled by 9999 and the scrollbar is
        /// pinned to its Maximum. The form's own ScrollHorizontal is then applied from that
        /// scrollbar value, with layout suspended so the dependent controls are rearranged in one
        /// pass.
        /// </summary>
        private void btnScrollRightFast_Click(object sender, EventArgs e) {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            canvas.ScrollHorizontal(9999);
            hScrollBar.Value = hScrollBar.Maximum;
            this.SuspendLayout();
            ScrollHorizontal(hScrollBar.Value);
            this.ResumeLayout();
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Mirror of the fast-right handler: scrolls the canvas by -9999, pins the scrollbar to its
        /// Minimum and realigns the form from that value with layout suspended.
        /// </summary>
        private void btnScrollLeftFast_Click(object sender, EventArgs e) {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            canvas.ScrollHorizontal(-9999);
            hScrollBar.Value = hScrollBar.Minimum;
            this.SuspendLayout();
            ScrollHorizontal(hScrollBar.Value);
            this.ResumeLayout();
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Returns the name under which a format may be saved, or null when the user refuses to
        /// overwrite an existing file of that name. Every occurrence of ".ubf" is stripped first,
        /// so "Box.ubf" becomes "Box", and the file C:/BRIRITOR/FORMAT/Box.ubf is then looked for.
        /// </summary>
        private string NombreFormato(string nom) {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            if ((nom != null) && (nom.Contains(".ubf"))) {
                nom = nom.Replace(".ubf", "");
            }

            // Only an existing file needs confirmation; a new name falls through to the final
            // return unchanged.
            if (File.Exists(@"C:/BRIRITOR/FORMAT/" + nom + ".ubf")) {
                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(
                    ctrl.Traductor("Frm_Message_Title_Info"),
                    ctrl.Traductor("Frm_Main_Rename_Format") + "\r" + nom,
                    false,null);

                // While a print action is running no dialog is shown and the overwrite is taken as
                // accepted, so printing is never blocked by a prompt.
                if (!this.AccionImprimir) {
                    frm.ShowDialog();
                } else {
                    frm.RespuestaAfirmativa = true;
                }

                if (frm.RespuestaAfirmativa) {

                    //borrar el tab que tenia el mismo nombre y no era el formato actual, esto sucedera cuando se este guardando y 
                    //comparando durante esta operación un formato con el nombre del formato actual, porque entonces se abria otro 
                    //tab con el mismo nombre
                    for (int i = 0; i < this.tabsCanvas.TabPages.Count; i++) {
                        // Tab texts carry eight trailing spaces, so "Box" is matched against "Box
                        // ". The selected tab is excluded because it is the document being saved;
                        // only a second tab with the same name is closed, together with its canvas
                        // and object list.
                        if ((this.tabsCanvas.TabPages[i].Text.Equals(nom + "        ")) &&
                            (this.tabsCanvas.TabPages[i] != this.tabsCanvas.SelectedTab)) {

                            BorrarUnCanvas(this.tabsCanvas.TabPages[i].Text);
                            BorrarObjetosDeLaLista(this.tabsCanvas.TabPages[i].Text);
                            this.tabsCanvas.TabPages.RemoveAt(i);
                        }
                    }

                    // Accepted overwrite: the bare name without extension is returned for saving.
                    return nom;
                }
                // Null tells the caller the user declined to overwrite the existing file.
                return null;
            }

            return nom;
        }

        /// <summary>
        /// Replaces the active canvas with an empty format sized for the current machine and
        /// registers it as a new document.
        /// </summary>
        private void Handle_NewLabel() {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            // bolTeCanvis marks unsaved changes. The save offer must come before the canvas is
            // cleared below, or those changes would be lost.
            if (bolTeCanvis) {
                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(
                    ctrl.Traductor("Frm_Message_Title_Info"),
                    ctrl.Traductor("Frm_Main_Save_Format"),
                    false,null);
                frm.ShowDialog();

                if (frm.RespuestaAfirmativa) {
                    Handle_SaveLabel(false, false);
                }
            }

            // The new-format flag is kept both on the form and on the canvas, so both must be set
            // together.
            FormatoNuevo = true;
            this.canvas.FormatoNuevo = true;
            strNombreFormato = getNombreFormatoNuevo();

            ctrl.crearCanvasNuevo();

            this.canvas.RemoveAll();

            // Without a selected machine the canvas keeps its previous size and printer type.
            // Machine width and height are stored as text, so the decimal separator is adapted to
            // the current culture before conversion.
            if (ctrl.machine != null) {
                this.canvas.SetSize(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH)), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT)));
                // TJX machines start at 100 % zoom here, while an opened TJX format starts at 200
                // % in Handle_OpenLabel.
                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("tjx")) {
                    this.canvas.ZoomPct = 100;
                }
                canvas.formatoDelCanvas = ctrl.machine.PRINTER_TYPE.ToString();
                this.canvas.Refresh();
            }

            // Clears the controller's object list so the tree refreshed next shows no objects from
            // the previous format.
            ctrl.deleteObjectToListALL();
            this.Text = "BRIRITOR Designer [ " + this.strNombreFormato + " ]";
            refrescarArbolObjetos();
            // The change flags and the file path are reset after clearing, so the empty canvas is
            // not reported as unsaved and a later save has no path to reuse.
            this.bolTeCanvis = false;
            this.canvas.bolTeCanvis = false;
            this.strRutaFormato = string.Empty;
            this.canvas.Refresh();

            //3º)crear la coleccion de objetos para multiples documentos
            this.tabsCanvas.SelectedTab.Text = strNombreFormato + "        ";

            // The padded name, for example "Label1" stored as "Label1        ", is the same key
            // used for the tab text, the canvas list and the controller's collection, so later
            // lookups by tab text find all three.
            this.ListaDeCanvas.Add(strNombreFormato + "        ", this.canvas);
            this.ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Add(strNombreFormato + "        ", new LabelObjectCollection());
            refrescarListaDeColeccionesMultidocumentos();

            // A new format has no database connection, so both database panels are hidden.
            VerDataBaseConnectionNavegador(false);
            VerDAtaBaseConnectionTree(false);

            noVerParametrosFormato(false);
            // Zoom is reset last, after the canvas has its final size.
            Handle_Zoom(ZoomType.Reset);

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Lets the user pick and open a format, then rejects formats that need a licence the
        /// current installation does not have.
        /// </summary>
        private void Handle_OpenLabel() {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            //comprobar si el usuario quiere guardar los cambios
            if (bolTeCanvis) {
                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(
                    ctrl.Traductor("Frm_Message_Title_Info"),
                    ctrl.Traductor("Frm_Main_Save_Format"),
                    false,null);
                frm.ShowDialog();

                if (frm.RespuestaAfirmativa) {
                    Handle_SaveLabel(false, false);
                }
            }

            // Flags are cleared before the file is read, so anything loading marks as changed
            // (such as font substitution) stays visible afterwards.
            bolTeCanvis = false;
            canvas.bolTeCanvis = false;
            FormatoNuevo = false;
            canvas.FormatoNuevo = false;

            //lectura del archivo .ubf por seleccion del usuario:
            string formato = AbrirFormulario(); //aquí se crea el canvas y el tab

            // The four licence checks below each pair a format feature with getNoDongle(false).
            // The first match shows its message, closes every document and starts a fresh empty
            // label, so only one message is ever shown. This first one covers formats with a
            // database connection.
            if ((ctrl.getTieneConexionABBDD(formato, -1)) && (ctrl.getNoDongle(false))) {

                frmMensajeUnicoOk mfd = new frmMensajeUnicoOk(
                    ctrl.Traductor("Frm_Message_Title_Info"),
                    ctrl.Traductor("Frm_Messages_Conection_With_License"),
                    2, true, false, "", 0,"");
                mfd.ShowDialog();

                this.CerrarTodo();
                this.Handle_NewLabel();

                return;
            }

            // Formats made for a Pro printer model; the model name is inserted into the message.
            if (ctrl.getFormatoDeVersionPro(formato, -1) && (ctrl.getNoDongle(false)))
            {
                frmMensajeUnicoOk mfd = new frmMensajeUnicoOk(
               ctrl.Traductor("Frm_Message_Title_Info"), string.Format(ctrl.Traductor("Frm_Label_with_Pro_Printer"),
               ctrl.getModeloMaquina(formato, -1))
               , 2, true, false, "", 0, "");
                mfd.ShowDialog();

                CerrarTodo();
                Handle_NewLabel();

                return;
            }

            //mensaje de error en caso de que sea una impresora modular, no podemos leear los formatos modulares.
            if ((ctrl.getImpresoraModular(formato, -1)) && (ctrl.getNoDongle(false))) {
                frmMensajeUnicoOk mfd = new frmMensajeUnicoOk(
                ctrl.Traductor("Frm_Message_Title_Info"),
                ctrl.Traductor("Frm_Messages_Conection_With_License_2"),
                2, true, false, "", 0,"");
                mfd.ShowDialog();

                this.CerrarTodo();
                this.Handle_NewLabel();

                return;
            }

            // Same rejection for formats of the 1435 or bicolor printers.
            if ((ctrl.getImpresora1435oBicolor(formato, -1)) && (ctrl.getNoDongle(false))) {

                frmMensajeUnicoOk mfd = new frmMensajeUnicoOk(
                ctrl.Traductor("Frm_Message_Title_Info"),
                ctrl.Traductor("Frm_Messages_Conection_With_License_3"),
                2, true, false, "", 0, "");
                mfd.ShowDialog();

                this.CerrarTodo();
                this.Handle_NewLabel();

                return;
            }

            // Reached only when no licence check applied.
            this.refrescarListaDeColeccionesMultidocumentos();
            // Canvas_ancho may have been updated by AbrirFormulario from the width Abrir returned.
            canvas.SetSize(Canvas_ancho, Canvas_alto);
            // A machine without a stored type gets one looked up from its name, since the next
            // line calls ToString on TYPE.
            if (ctrl.machine.PMAQUINA.TYPE == null) {
                ctrl.machine.PMAQUINA.TYPE = ctrl.getTypePrinter(ctrl.machine.PMAQUINA.NAME).ToString();
            }
            // TJX formats are shown at 200 %, and the zoom label is updated to match.
            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("tjx")) {
                this.canvas.ZoomPct = 200;
                lblZoom.Text = "Zoom " + this.canvas.ZoomPct + " %";
                this.canvas.Refresh();
            }

            // An empty formato means no file was picked or opening was refused, so there are no
            // format parameters to show.
            if (formato != String.Empty) {
                verParametrosFormato(formato);
            }

            Handle_Zoom(ZoomType.Reset);

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            // For TJX machines the progress bar is hidden and reset after a 100 ms pause.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
            {
                System.Threading.Thread.Sleep(100);
                barraProgresoDelcontrol.Visible = false;
                barraProgresoDelcontrol.Value = 0;
            }
        }

        /// <summary>
        /// Abre la opción de abrir formulario y crea el canvas
        /// </summary>
        /// <returns></returns>
        private string AbrirFormulario() {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Stays empty unless a file is chosen; an empty return means nothing was opened.
            string formato = string.Empty;

            // The licence state chooses the dialog: the custom open dialog built with ctrl when
            // getNoDongle(false) is false, the standard OpenFileDialog otherwise. Both branches
            // then run the same duplicate check and loading steps.
            if (!ctrl.getNoDongle(false)) {
                using (CustomControls.MyOpenFileDialogControl2 ofd = new CustomControls.MyOpenFileDialogControl2(ctrl)) {
                    ofd.FileDlgFilter = "BRIRITOR Format Files (*.ubf)|*.ubf";
                    ofd.FileDlgInitialDirectory = "C:\\BRIRITOR\\FORMAT";
                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        formato = ofd.FileDlgFileName;
                        bool control = true;

                        // Set before loading so other code can tell a format is being opened.
                        this.pAbrirFormulario = true;
                        // With DongleNotFound false, control becomes true only if at least one tab
                        // exists and none shows this file's name. With no tabs at all it stays
                        // false, and nothing is loaded.
                        if (!DongleNotFound) {
                            control = false;
                            //comprobar con multidocumentos existentes si no se a abierto el mismo archivo ya.
                            for (int h = 0; h < this.tabsCanvas.TabPages.Count; h++) {

                                String nom2 = this.tabsCanvas.TabPages[h].Text;
                                // The eight-space padding is removed so the tab text can be
                                // compared with the bare file name.
                                nom2 = nom2.Replace("        ", String.Empty);

                                if (nom2.Equals(Path.GetFileNameWithoutExtension(formato))) {

                                    frmMensajeUnicoOk frm1 = new frmMensajeUnicoOk(
                                        ctrl.Traductor("Frm_Message_Title_Warning") + " [ " + nom2 + "" + " ]",
                                        ctrl.Traductor("Tab_Multiples_Doc_Format_Exist"),
                                        3, true, false, "", 0,"");

                                    frm1.ShowDialog();
                                    // Returning early skips every later step, including the
                                    // recent-formats update.
                                    return String.Empty;
                                } else {
                                    control = true;
                                }
                            }
                        }
                        if (control) {
                            if (!DongleNotFound) {
                                // A new tab and canvas are created for the file before Abrir runs,
                                // so the data is read into that canvas; the selected tab then gets
                                // the padded file name.
                                CrearUnCanvasNuevo(this.tabsCanvas.TabPages.Count - 1, Path.GetFileNameWithoutExtension(formato));
                                tabsCanvas.SelectedTab.Text = Path.GetFileNameWithoutExtension(formato) + "        ";
                            }
                            // Abrir returns the format width, or -1 when the file was refused or
                            // could not be read.
                            double ancho = Abrir(formato);
                            // Only a positive width replaces the stored canvas width and resets
                            // zoom to 100 %. On failure the previous width is kept.
                            if (ancho > 0) {
                                this.Canvas_ancho = ancho;
                                this.canvas.ZoomPct = 100;
                                lblZoom.Text = "Zoom " + this.canvas.ZoomPct + " %";
                            }
                        }

                    }
                }
            } else {

                // Same flow as the branch above, except that TJX machines then get 200 % zoom here
                // as well.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "BRIRITOR Format Files (*.ubf)|*.ubf";
                ofd.InitialDirectory = "C:\\BRIRITOR\\FORMAT";
                ofd.Multiselect = false;
                if (ofd.ShowDialog() == DialogResult.OK) {
                    formato = ofd.FileName;
                    bool control = true;

                    this.pAbrirFormulario = true;
                    if (!DongleNotFound) {
                        control = false;
                        //comprobar con multidocumentos existentes si no se a abierto el mismo archivo ya.
                        for (int h = 0; h < this.tabsCanvas.TabPages.Count; h++) {

                            String nom2 = this.tabsCanvas.TabPages[h].Text;
                            nom2 = nom2.Replace("        ", String.Empty);

                            if (nom2.Equals(Path.GetFileNameWithoutExtension(formato))) {

                                frmMensajeUnicoOk frm1 = new frmMensajeUnicoOk(
                                    ctrl.Traductor("Frm_Message_Title_Warning") + " [ " + nom2 + "" + " ]",
                                    ctrl.Traductor("Tab_Multiples_Doc_Format_Exist"),
                                    3, true,false, "", 0, "");
                                frm1.ShowDialog();
                                return String.Empty;
                            } else {
                                control = true;
                            }
                        }
                    }
                    if (control) {
                        if (!DongleNotFound) {
                            CrearUnCanvasNuevo(this.tabsCanvas.TabPages.Count - 1, Path.GetFileNameWithoutExtension(formato));
                            tabsCanvas.SelectedTab.Text = Path.GetFileNameWithoutExtension(formato) + "        ";
                        }
                        double ancho = Abrir(formato);
                        if (ancho > 0) {
                            this.Canvas_ancho = ancho;
                            this.canvas.ZoomPct = 100;
                            lblZoom.Text = "Zoom " + this.canvas.ZoomPct + " %";
                        }
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("tjx")) {
                            this.canvas.ZoomPct = 200;
                            lblZoom.Text = "Zoom " + this.canvas.ZoomPct + " %";
                        }
                    }

                }
            }

            // Runs whether or not a file was opened, so the document list and canvas always
            // reflect the current tabs.
            this.refrescarListaDeColeccionesMultidocumentos();

            this.canvas.Refresh();

            try {
                // Keeps the machine's stored width equal to the controller's canvas width, both
                // compared as text. Any exception here is only logged, so opening continues.
                if (!ctrl.canvasWidth.ToString().Equals(ctrl.machine.PMAQUINA.WIDTH.ToString()))
                    ctrl.machine.PMAQUINA.WIDTH = ctrl.canvasWidth.ToString();
            } catch (Exception ex) {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            // Called even when formato is empty because the dialog was cancelled.
            this.ctrl.setUltimosFormatos(formato);

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            return formato;
        }

        /// <summary>
        /// abre un objeto label de un fichero
        /// </summary>
        /// <param name="formato">fichero a abrir</param>
        /// <returns>anchura del formato abierto, o -1 si no se ha abierto</returns>
        private double Abrir(string formato) {
            // strRutaFormato is set before anything is checked, so it holds this path even when -1
            // is returned.
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            this.strRutaFormato = formato;
            bool control = false;

            try {
                // Height, width, machine type and model are read from the file; the -1 argument is
                // passed to every such controller query in this file.
                double alto = ctrl.getAlturaDeUnFormato(formato, -1);
                double ancho = ctrl.getTipoDeAnchuraDeUnFormato(formato, -1);
                string tipoMaquina = ctrl.getTipoDeMaquinaDeUnFormato(formato, -1);
                string modeloMaquina = ctrl.getModeloMaquina(formato, -1);
                // A model of the other colour version only produces a notice; loading goes on.
                if (!ctrl.getMaquinaEsMismaVersionAzulONegra(modeloMaquina)) {

                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(
                    ctrl.Traductor("Frm_Message_Title_Info"),
                    ctrl.Traductor("Frm_Formato_Para_Azul_O_Negra"),
                    2, true, false, "", 0,"");
                    frm.ShowDialog();
                }

                // Without a dongle, Pro-model formats are refused before any machine settings are
                // changed.
                if ((ctrl.NOdongle) && (ctrl.ImpresoraVersionPro(modeloMaquina))) {
                    return -1;
                }

                bool modular = ctrl.getImpresoraModular(formato, -1);

                // The file width is copied into the machine settings only when it was found (not
                // -1) and a machine is loaded.
                if ((ancho != -1) && (ctrl.machine != null) && (ctrl.machine.PMAQUINA != null)) {
                    ctrl.machine.PMAQUINA.WIDTH = ancho.ToString();
                    ctrl.machine.IsModalPrinter = modular;
                }

                // An empty type in the file skips the machine check and leads straight to loading.
                if (!tipoMaquina.Equals(string.Empty)) {

                    // The comparison ignores case. A mismatch keeps the user in the loop below
                    // until a matching machine is chosen or the selection form is closed by the
                    // user.
                    if (!tipoMaquina.ToUpper().Equals(ctrl.machine.PMAQUINA.TYPE.ToUpper())) {
                        bool salida = false;

                        while (!salida) {
                            //confirmar si el usuario quiere cambiar el modelo de la machine
                            frmMensajeUnicoOk frm = new frmMensajeUnicoOk(
                                ctrl.Traductor("Frm_Message_Title_Warning"),
                                string.Format(ctrl.Traductor("Frm_Main_Format_Machine"), tipoMaquina),
                                3, true, false, "", 0,"");
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();


                            //seleccionar la maquina cuyo original del formato de la maquina es este
                            string product = string.Empty;
                            // The product name used to load the printer list comes from the
                            // executing assembly's AssemblyProduct attribute, or from the entry
                            // assembly's name when that attribute is absent.
                            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                            if (attributes.Length == 0) {
                                product = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                            } else {
                                product = ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
                            }

                            //leo las impresoras del fichero
                            PrinterList MaquinasEnLaBaseDeDatos = new LecturaEscriturArchivoPrintersXML().Load(product);
                            ArrayList maquinasParaListView = new ArrayList();

                            //leo las impresoras que ya se abierto.
                            for (int i = 0; i < this.tabsCanvas.TabPages.Count; i++) {
                                // Gathers the machine id of every canvas in every tab, and passes
                                // them to the selection form with the printer list.
                                for (int j = 0; j < this.tabsCanvas.TabPages[i].Controls.Count; j++) {
                                    if (this.tabsCanvas.TabPages[i].Controls[j] is GenericCanvas.BriritorCanvas) {
                                        GenericCanvas.BriritorCanvas canvas = (GenericCanvas.BriritorCanvas)this.tabsCanvas.TabPages[i].Controls[j];
                                        maquinasParaListView.Add(canvas.idMaquinaParaCanvas);
                                    }
                                }
                            }

                            Forms_Edicion.Formularios_Printer.frmSelectExistingPrinter frm1 = new Forms_Edicion.Formularios_Printer.frmSelectExistingPrinter(this.ctrl, MaquinasEnLaBaseDeDatos, maquinasParaListView, false);
                            frm1.ShowDialog();

                            // After a confirmed selection the new machine type is compared with
                            // the file's type. A match ends the loop and applies the machine's
                            // name, id, canvas format (TJX or Aplink), height and picture to the
                            // current canvas.
                            if (frm1.SalirYGuardar == true) {
                                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals(tipoMaquina)) {
                                    salida = true;
                                    PonerNombreImpresora();
                                    canvas.idMaquinaParaCanvas = ctrl.machine.ID;

                                    #region nuevaImg

                                    if (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals("TJX")) {
                                        canvas.formatoDelCanvas = ctrlPrincipal.MachineTypes.TJX.ToString();
                                        Canvas_alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                                    } else {
                                        canvas.formatoDelCanvas = ctrlPrincipal.MachineTypes.Aplink.ToString();
                                        Canvas_alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                                    }

                                    CargarFotoImpresora(tipoMaquina);
                                    lblZoom.Text = "Zoom " + this.canvas.ZoomPct + " %";

                                    #endregion
                                } else {
                                    // A confirmed but non-matching machine shows the warning
                                    // again, and the loop asks once more.
                                    frmMensajeUnicoOk frm2 = new frmMensajeUnicoOk(
                                        ctrl.Traductor("Frm_Message_Title_Warning"),
                                        string.Format(ctrl.Traductor("Frm_Main_Format_Machine"), tipoMaquina),
                                        3, true, false, "", 0, "");
                                    frm2.StartPosition = FormStartPosition.CenterScreen;
                                    frm2.ShowDialog();
                                }

                            } else {
                                // A selection that was not confirmed removes the tab at position
                                // Count-2, along with its canvas, and selects the first remaining
                                // tab.
                                int k = this.tabsCanvas.TabPages.Count;
                                string name = tabsCanvas.TabPages[k - 2].Text;
                                this.BorrarUnCanvas(name);
                                this.tabsCanvas.TabPages.RemoveAt(k - 2);
                                if (this.tabsCanvas.TabPages.Count > 0) {
                                    this.tabsCanvas.SelectedTab = this.tabsCanvas.TabPages[0];
                                    this.tabsCanvas.SelectedIndex = 0;
                                }
                            }
                            // Closing the selection form by the user ends the loop and sets
                            // control, so the file is not loaded and -1 is returned.
                            if (frm1.CerradoPorElUsuario) {
                                frm1.Dispose();
                                salida = true;
                                control = true;
                            }
                        }
                    }
                }

                // control is still false when the type matched, when the file had no type, or when
                // a machine was chosen in the loop.
                if (!control) {
                    // Files with a format version below 2 are opened only if the user confirms;
                    // AbrirFormato then returns the width.
                    if (ctrl.getVersionFormato(formato, -1) < 2) {
                        frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(
                            ctrl.Traductor("Frm_Message_Title_Warning"),
                            ctrl.Traductor("Frm_Main_Version_Error"),
                                false,null);
                        frm.ShowDialog();
                        if (frm.RespuestaAfirmativa) {
                            return AbrirFormato(formato);
                        }

                        // If the user declines to open an old-version format, -1 is returned, so
                        // the caller does not treat the file as opened.
                        return -1;
                    }
                    return AbrirFormato(formato);
                }

                // Reached only after the user closed the machine selection form.
                return -1;
            } catch (Exception ex) {
                // Any failure while reading or loading is logged and reported, and -1 tells the
                // caller nothing was opened.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(
                                        ctrl.Traductor("Frm_Message_Title_Error"),
                                        ctrl.Traductor("Frm_Main_Error_Format"),
                                        1, true, false, "", 0,"");
                frm.ShowDialog();
                return -1;
            }

        }

        /// <summary>
        /// Replaces the font of each text object whose font is not installed with the saved default
        /// font, then lists the missing names.
        /// </summary>
        private void ComprobarFuentesExistentes(List<BRIRITOR.Editor.Domain.BaseObject> ListaObjetosFormato) {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            string fuenteBase = ctrl.configuracion.getFuenteGuardada();
            List<string> fuentesNoExistentes = new List<string>();

            //primero ver cuales son las no existentes
            foreach (BRIRITOR.Editor.Domain.BaseObject bobj in ListaObjetosFormato) {
                // Only TextObject entries with a non-null font are checked. One name is added per
                // object, so a font used by three objects appears three times.
                if ((bobj != null) && (bobj is BRIRITOR.Editor.Domain.TextObject)) {
                    string fuente = ((BRIRITOR.Editor.Domain.TextObject)bobj).fuente;
                    if ((fuente != null) && (!fuenteExiste(fuente))) {
                        ActualizarFuenteObjeto((BRIRITOR.Editor.Domain.TextObject)bobj, fuenteBase);
                        fuentesNoExistentes.Add(fuente);
                    }
                }
            }
            //mostrar mensaje indicando que fuentes no existen y por cuales se han sustituido
            if (fuentesNoExistentes.Count() > 0) {
                // The substitutions change the format, so it is marked as unsaved and the user
                // will be offered a save.
                bolTeCanvis = true;
                MostrarMensajeListaFuentesInexistentes(fuentesNoExistentes, fuenteBase);
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Builds the message body. Inside the loop count is always below fontList.Count, so each
        /// font name is preceded by a line break, giving one name per line.
        /// </summary>
        private void MostrarMensajeListaFuentesInexistentes(List<string> fontList, string fuenteBase) {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            int count = 0;
            string fonts = string.Empty;
            foreach (string font in fontList) {
                if (count < fontList.Count()) {
                    fonts = fonts + "\r\n" + font;
                } else {
                    fonts += font;
                }
                count++;
            }
            string text = string.Format(ctrl.Traductor("Frm_Font_Not_Found"), fuenteBase);
            frmMensajeUnicoOkSCroll frm = new frmMensajeUnicoOkSCroll(
                ctrl.Traductor("Frm_Message_Title_Info"), text + "\r\n" + fonts.ToString(), 
                2, true, false, "", 0,"");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Changes the object in place, so the change shows wherever that object is referenced.
        /// </summary>
        private void ActualizarFuenteObjeto(BRIRITOR.Editor.Domain.TextObject tobj, string fuenteBase) {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            tobj.fuente = fuenteBase;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// A font counts as installed when its name appears, ignoring case, anywhere inside a value
        /// name of the machine-wide or per-user Fonts registry key, or when ctrl.fuenteInstalada
        /// accepts it. For example, "Arial" matches "Arial Bold (TrueType)".
        /// </summary>
        private bool fuenteExiste(string font) {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try {
                bool exist = false;

                // Both keys are read from the same path, one under LocalMachine and one under
                // CurrentUser.
                Microsoft.Win32.RegistryKey fKey1;
                fKey1 = Microsoft.Win32.Registry.LocalMachine;
                fKey1 = fKey1.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Windows NT\\\\CurrentVersion\\\\Fonts");

                Microsoft.Win32.RegistryKey fKey;
                fKey = Microsoft.Win32.Registry.CurrentUser;
                fKey = fKey.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Windows NT\\\\CurrentVersion\\\\Fonts");

                string[] nLli = new string[0];
                string[] nfi = new string[0];

                // Each registry key's font names are read when it opens; a key that does not open
                // leaves its list empty, and the check through ctrl below still follows.
                if (fKey1 != null) nLli = fKey1.GetValueNames();
                if (fKey != null) nfi = fKey.GetValueNames();
                if (fKey1 != null) fKey1.Close();
                if (fKey != null) fKey.Close();

                //primero ver si existe la fuente en la sección localmachine
                foreach (string s in nLli) {
                    // A substring test, so a shorter name is also found inside a longer one.
                    if (s.ToUpper().Contains(font.ToUpper())) //toUpper para que si no coinciden las mayusculas también busque.
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist) {
                    foreach (string s in nfi) {
                        if (s.ToUpper().Contains(font.ToUpper())) {
                            exist = true;
                            break;
                        }
                    }
                }
                // The controller check runs only when neither registry list matched.
                if (!exist) {
                    exist = ctrl.fuenteInstalada(font);
                }

                return exist;
            } catch (Exception ex) {
                // Any exception makes the font count as missing, so ComprobarFuentesExistentes
                // replaces it with the default font.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                Log.Info("Error al acceder al registro a buscar las fuentes: " + ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
