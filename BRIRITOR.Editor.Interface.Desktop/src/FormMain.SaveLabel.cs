/*
 * Saves the label format open in the selected tab as a .ubf file under C:/BRIRITOR/FORMAT/, after
 * rewriting the format's image files so their pixels match the sizes set on the canvas.
 * Handle_SaveLabel reads the printer model stored in the existing file and copies the canvas
 * database selection into the controller. It then rebuilds the object collection and runs
 * ComprobarImagenesDeFormato for printers other than HR. Finally it either asks for a name and
 * saves a new format, or replaces an existing file while keeping a temporary backup. Tab texts end
 * in eight spaces and also serve as keys for ListaDeCanvas and the controller's per-document
 * collections, so a rename must re-key both. Its finally block can record the printer model for
 * the file, and it refreshes the multi-document lists on every exit from the try.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace BRIRITOR.Editor.Interface.Desktop
{
    using BRIRITOR.Editor.Persistance;

    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Metodo que guarda el formato.
        /// </summary>
        /// <param name="guardarParaExportar">Indica si se guarda el formato para exportar como .ubf</param>
        public bool Handle_SaveLabel(bool guardarParaExportar, bool duplicarImagenes = false)
        {
            // The steps before the try run outside its finally block. An exception while building
            // the file name or reading the version or model therefore reaches the caller without
            // the printer-model update or the list refresh.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            bool bolMalquinaAntigua = false;
            string ficheroFormato = this.tabsCanvas.SelectedTab.Text;
            // The tab text carries an eight-space suffix, and stripping it and forcing the
            // extension gives the file name. For example, "Etiqueta.ubf        " becomes
            // "Etiqueta.ubf" and then "Etiqueta" + ".ubf". A tab without the suffix is used as it
            // stands.
            if (ficheroFormato.EndsWith("        "))
            {
                ficheroFormato = ficheroFormato.Substring(0, ficheroFormato.Length - 8);
            }
            ficheroFormato = System.IO.Path.GetFileNameWithoutExtension(ficheroFormato) + ".ubf";
            // rutaFicheroFormato names the file as it was before this save, and the version and
            // model below are read from it.
            string rutaFicheroFormato = System.IO.Path.Combine("C:/BRIRITOR/FORMAT/", ficheroFormato);
            ctrl.getTipoDeMaquinaDeUnFormato(rutaFicheroFormato, -1);
            int versionFormato = ctrl.getVersionFormato(System.IO.Path.Combine("C:/BRIRITOR/FORMAT/", ficheroFormato), -1);
            int versionLectura = 3;
            if (!guardarParaExportar)
            {
                versionLectura = versionFormato;
            }
            // Whatever guardarParaExportar and the stored version give, the value that picks the
            // reader below is set here. It is 3 when getMaquinaNuevaV2 reports a new machine,
            // otherwise 2.
            if (ctrl.getMaquinaNuevaV2())
            {
                versionLectura = 3;
            }
            else
            {
                versionLectura = 2;
            }
            // modeloMaquina is the model read from the file as it stands on disk. It fills the
            // warning text below and is compared with the current machine in the finally block.
            string modeloMaquina = FachadaAplink.getControlLecturaEscritura(versionLectura).ComprobarModeloMaquina(rutaFicheroFormato);
            try
            {
                // This applies only to an existing format whose stored setting is "no" in any
                // letter case. bolMalquinaAntigua marks that this call may change the setting, and
                // the branches below that return after the naming or save step put it back to
                // "NO".
                string fijosComoImagenes = ctrl.configuracion.getFijosComoImagenesGuardada();
                if (!this.FormatoNuevo && fijosComoImagenes.ToLower().Equals("no"))
                {
                    bolMalquinaAntigua = true;
                    bool formatoMaquinaNueva = ctrl.FormatoCreadoParaMalquinaNueva(ficheroFormato);
                    bool maquinaNueva = ctrl.getMaquinaNuevaV2();
                    // A format made for a new machine, opened while the current machine is not
                    // new, shows a warning naming the stored model. The setting is then switched
                    // to "YES" for the rest of this save.
                    if (formatoMaquinaNueva && !maquinaNueva)
                    {
                        Forms_Messages.frmMensajeUnicoOk MsgInformacion = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Change_printer_Format_new"), modeloMaquina), 3, true, false, "", 0, "");
                        MsgInformacion.ShowDialog();
                        ctrl.configuracion.setFijosComoImagenesGuardada("YES");
                    }
                }

                // With no canvas nothing is saved: control falls through to return false, and the
                // finally block still runs.
                if (this.canvas != null)
                {
                    // The canvas connection and selected sheet are copied into the controller's
                    // temporary slots only when set, so this call leaves those slots untouched
                    // otherwise. The selected row is copied even when null.
                    if (this.canvas.dataBaseConnection != null)
                    {
                        this.ctrl.setTMPDataBaseConnection(canvas.dataBaseConnection);
                    }

                    var conexionFilaSeleccionada = this.canvas.dataBaseConnectionFilaSeleccionada;
                    this.ctrl.setTMPdataBaseConnectionFilaSeleccionada(canvas.dataBaseConnectionFilaSeleccionada);
                    
                    if (this.canvas.dataBaseConnectionHojaSeleccionada != null)
                    {
                        this.ctrl.setTMPdataBaseConnectionHojaSeleccionada(canvas.dataBaseConnectionHojaSeleccionada);
                    }
                    // The collection is cleared and refilled from the list
                    // ReordenarListaUltimoLasFormulas returns, so the saved order is that list's
                    // order. Images flagged below stay in the collection.
                    List<Domain.BaseObject> listaOrdenada = this.ctrl.ReordenarListaUltimoLasFormulas(this.ctrl.ColeccionDeObjetos.getObjectCollection());
                    this.ctrl.ColeccionDeObjetos.getObjectCollection().Clear();
                    bool rutaInvalida = false;
                    for (int numItemOrdenados = 0; numItemOrdenados < listaOrdenada.Count; numItemOrdenados++)
                    {
                        this.ctrl.ColeccionDeObjetos.getObjectCollection().Add(listaOrdenada[numItemOrdenados]);
                        // An ImageAplink whose Path is missing on disk, or whose check throws,
                        // sets rutaInvalida. One warning covers all such images, and the save goes
                        // on.
                        if (listaOrdenada[numItemOrdenados] is Domain.ImageAplink)
                        {
                            try
                            {
                                if (!System.IO.File.Exists(((Domain.ImageAplink)listaOrdenada[numItemOrdenados]).Path))
                                    rutaInvalida = true;
                            }
                            catch
                            {
                                rutaInvalida = true;
                            }
                        }
                    }
                    if (rutaInvalida)
                    {
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk MsgInformacionAdvertencia = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Mensajes_Remove_Images_no_path"), 3, false, false, "", 2000, "");
                        MsgInformacionAdvertencia.ShowDialog();
                    }

                    // HR printers keep their image files untouched. Other types get images resized
                    // and converted, and also duplicated first when duplicarImagenes is set.
                    if (this.ctrl.machine.PRINTER_TYPE != BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.HR)
                    {
                        this.ComprobarImagenesDeFormato(duplicarImagenes);
                    }

                    // A new format with canvas content goes through naming. When AccionImprimir is
                    // set the keyboard dialog is not shown: the current strNombreFormato is taken
                    // as the value and SalirYGuardar is set, so the save proceeds.
                    if (this.FormatoNuevo && bolTeCanvis)
                    {
                        BRIRITOR.Editor.Interface.Desktop.Keyboards.frmKeyboard g = new BRIRITOR.Editor.Interface.Desktop.Keyboards.frmKeyboard(this.ctrl, this.ctrl.Traductor("Frm_Main_Format"), this.strNombreFormato, false, new char[] { '.', '\"' }, 0);
                        g.BringToFront();
                        g.ShowInTaskbar = false;
                        g.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                        if (!AccionImprimir)
                        {
                            g.ShowDialog();
                        }
                        else
                        {
                            g.valor = this.strNombreFormato;
                            g.SalirYGuardar = true;
                        }

                        // text is the chosen name as NombreFormato returns it. It is the base for
                        // the new tab text, the dictionary keys and the file name passed to
                        // GuardarUbf.
                        string text = NombreFormato(g.valor);
                        // Any other tab already showing the chosen name plus eight spaces is
                        // closed. Its entries under that same padded text are removed from
                        // ListaDeCanvas and from the per-document collections. The selected tab is
                        // never removed here.
                        for (int i = 0; i < this.tabsCanvas.TabPages.Count; i++)
                        {
                            string textoTab = tabsCanvas.TabPages[i].Text;
                            // Si el tabulador existe lo elimina
                            if (tabsCanvas.TabPages[i].Text.Equals(text + "        ") && tabsCanvas.TabPages[i] != tabsCanvas.SelectedTab)
                            {
                                tabsCanvas.TabPages.Remove(tabsCanvas.TabPages[i]);
                                ListaDeCanvas.Remove(textoTab);
                                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Remove(textoTab);
                            }
                        }

                        // When SalirYGuardar is false nothing is renamed or written, and the
                        // method returns false after resetting the setting if bolMalquinaAntigua
                        // is set.
                        if (g.SalirYGuardar)
                        {
                            // Cambiar el clave de la Lista de Canvas por un nuevo nom de format
                            string key = this.tabsCanvas.SelectedTab.Text;
                            // The canvas and its object collection move from the old padded tab
                            // text to text plus eight spaces. Remove runs before Add, so renaming
                            // to the same key leaves the entry in place.
                            if (ListaDeCanvas.ContainsKey(key))
                            {
                                GenericCanvas.BriritorCanvas value = ListaDeCanvas[key];
                                ListaDeCanvas.Remove(key);
                                ListaDeCanvas.Add(text + "        ", value);
                            }

                            if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(key))
                            {
                                BRIRITOR.Editor.Control.LabelObjectCollection coleccion = ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[key];
                                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Remove(key);
                                // Add throws when the new key already exists. The entry under it
                                // is then removed and this document's collection is added again,
                                // so it replaces the earlier one.
                                try
                                {
                                    ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Add(text + "        ", coleccion);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                    ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Remove(text + "        ");
                                    ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Add(text + "        ", coleccion);
                                }
                            }

                            // From here the selected tab, the file and the form state all take the
                            // new name.
                            if (text != null)
                            {
                                if (this.tabsCanvas.SelectedTab != null)
                                {
                                    this.tabsCanvas.SelectedTab.Text = text + "        ";
                                }
                                // An existing file with the new name is deleted before GuardarUbf
                                // writes it. This path keeps no backup copy, unlike the
                                // existing-format branch below.
                                if (File.Exists("C://BRIRITOR/FORMAT/" + text))
                                {
                                    File.Delete("C://BRIRITOR/FORMAT/" + text);
                                }
                                string nuevaClave = text + "        ";
                                this.tabsCanvas.SelectedTab.Text = nuevaClave;
                                if (ListaDeCanvas.ContainsKey(nuevaClave))
                                {
                                    GenericCanvas.BriritorCanvas control = ListaDeCanvas[nuevaClave];

                                    double Canvas_anchuraForm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(control.intCanvasWidthMilimeters.ToString()));
                                    double Canvas_alturaForm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(control.intCanvasHeightMilimeters.ToString()));
                                    ctrl.setLongitudDelFormato(text, Canvas_anchuraForm.ToString());
                                    // The width is stored as the format length before GuardarUbf
                                    // writes the file with the controller's machine settings. Here
                                    // the configuration flag is passed as true.
                                    this.ctrl.GuardarUbf(text, Canvas_anchuraForm, Canvas_alturaForm, this.canvas.formatoDelCanvas, true, this.ctrl.machine, true, false);
                                }
                                else
                                {
                                    double Canvas_anchuraForm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(Canvas_ancho.ToString()));
                                    double Canvas_alturaForm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(Canvas_alto.ToString()));
                                    ctrl.setLongitudDelFormato(text, Canvas_anchuraForm.ToString());
                                    ctrl.setLongitudDelFormato(text, Canvas_anchuraForm.ToString());
                                    this.ctrl.GuardarUbf(text, Canvas_anchuraForm, Canvas_alturaForm, this.canvas.formatoDelCanvas, true, this.ctrl.machine, true, false);
                                }
                                // After the save the form and canvas both stop treating the format
                                // as new. The next save therefore takes the existing-format
                                // branch, with its backup and restore.
                                this.strNombreFormato = text;
                                this.strRutaFormato = System.IO.Path.Combine("C://BRIRITOR/FORMAT/", this.strNombreFormato);
                                this.FormatoNuevo = false;
                                this.canvas.FormatoNuevo = false;
                                this.bolTeCanvis = false;
                                this.canvas.bolTeCanvis = false;
                                string ArchivoFormato = this.strRutaFormato;
                                if (!ArchivoFormato.StartsWith(".ubf"))
                                {
                                    ArchivoFormato += ".ubf";
                                }
                                // The full path of the saved format is added to the controller's
                                // recent-formats list.
                                this.ctrl.setUltimosFormatos(ArchivoFormato);

                                if (bolMalquinaAntigua)
                                {
                                    ctrl.configuracion.setFijosComoImagenesGuardada("NO");
                                }
                                return true;
                            }
                            else
                            {
                                if (bolMalquinaAntigua)
                                {
                                    ctrl.configuracion.setFijosComoImagenesGuardada("NO");
                                }
                                return false;
                            }
                        }
                        else
                        {
                            if (bolMalquinaAntigua)
                            {
                                ctrl.configuracion.setFijosComoImagenesGuardada("NO");
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // An existing format with no objects is not written, and the file on disk
                        // is left as it was.
                        if (this.ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
                        {
                            if (bolMalquinaAntigua)
                            {
                                ctrl.configuracion.setFijosComoImagenesGuardada("NO");
                            }
                            return false;
                        }
                        else
                        {
                            bool guardar = false;
                            string copiaFormato = null;
                            // The current file is guarded during the save. It is copied to a
                            // temporary file and deleted, and the finally block copies it back if
                            // GuardarUbf did not report success or threw, then deletes the copy.
                            // For example, a failed write of "A.ubf" leaves the old "A.ubf"
                            // content in place.
                            string rutaAnterior = "C://BRIRITOR/FORMAT/" + strNombreFormato;

                            if (File.Exists("C://BRIRITOR/FORMAT/" + strNombreFormato))
                            {
                                copiaFormato = System.IO.Path.GetTempFileName();
                                File.Copy(rutaAnterior, copiaFormato, true);
                                File.Delete("C://BRIRITOR/FORMAT/" + strNombreFormato);
                            }

                            // The tab text is rebuilt from strNombreFormato with every ".ubf"
                            // removed and the eight-space suffix added. For example,
                            // "Etiqueta.ubf" gives "Etiqueta        ", which then becomes the
                            // ListaDeCanvas key.
                            if (strNombreFormato.Contains(".ubf"))
                            {
                                this.tabsCanvas.SelectedTab.Text = strNombreFormato.Replace(".ubf", "") + "        ";
                            }
                            else
                            {
                                this.tabsCanvas.SelectedTab.Text = strNombreFormato + "        ";
                            }


                            string key = this.tabsCanvas.SelectedTab.Text;
                            try
                            {
                            // A registered but null canvas entry falls back to the form's current
                            // canvas for its size.
                            if (ListaDeCanvas.ContainsKey(key))
                            {
                                GenericCanvas.BriritorCanvas control = ListaDeCanvas[key];
                                if (control == null)
                                {
                                    control = this.canvas;
                                }

                                // Millimetre sizes are converted to text, adjusted for the
                                // culture's decimal separator and parsed back, as in the
                                // new-format path.
                                double Canvas_anchuraForm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(control.intCanvasWidthMilimeters.ToString()));
                                double Canvas_alturaForm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(control.intCanvasHeightMilimeters.ToString()));
                                ctrl.setLongitudDelFormato(strNombreFormato, Canvas_anchuraForm.ToString());

                                ctrl.setLongitudDelFormato(strNombreFormato, Canvas_anchuraForm.ToString());
                                // Here the canvas's guardarConfiguraciondelFormato value is passed
                                // on, while the new-format path always passes true. guardar holds
                                // GuardarUbf's result and drives both the restore and the return
                                // value.
                                guardar = this.ctrl.GuardarUbf(this.strNombreFormato, Canvas_anchuraForm, Canvas_alturaForm, this.canvas.formatoDelCanvas, this.canvas.guardarConfiguraciondelFormato, this.ctrl.machine, true, false);
                                // The extension check ignores letter case, so "A.UBF" is left as
                                // it is while "A" becomes "A.ubf" before strRutaFormato is built
                                // from it.
                                if (!strNombreFormato.ToLower().EndsWith(".ubf"))
                                {
                                    strNombreFormato = strNombreFormato + ".ubf";
                                }
                            }
                            else
                            {
                                // When the tab key is not registered, the form's own Canvas_ancho
                                // and Canvas_alto give the size.
                                double Canvas_anchuraForm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(Canvas_ancho.ToString()));
                                double Canvas_alturaForm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(Canvas_alto.ToString()));
                                ctrl.setLongitudDelFormato(strNombreFormato, Canvas_anchuraForm.ToString());

                                guardar = this.ctrl.GuardarUbf(this.strNombreFormato, Canvas_anchuraForm, Canvas_alturaForm, this.canvas.formatoDelCanvas, this.canvas.guardarConfiguraciondelFormato, this.ctrl.machine, true, false);
                            }
                            }
                            finally
                            {
                                // This runs even when GuardarUbf throws. guardar is then still
                                // false, so the backup is restored before the exception reaches
                                // the outer catch.
                                if (copiaFormato != null)
                                {
                                    if (!guardar)
                                    {
                                        File.Copy(copiaFormato, rutaAnterior, true);
                                    }
                                    File.Delete(copiaFormato);
                                }
                            }

                            if (guardar)
                            {
                                // On success the form and canvas leave the new-format state, and
                                // the path, with ".ubf" added when missing, goes to the
                                // recent-formats list.
                                this.strRutaFormato = System.IO.Path.Combine("C://BRIRITOR/FORMAT/", strNombreFormato);
                                this.FormatoNuevo = false;
                                this.canvas.FormatoNuevo = false;
                                this.bolTeCanvis = false;
                                this.canvas.bolTeCanvis = false;
                                string formato = this.strRutaFormato;

                                if (!formato.EndsWith(".ubf"))
                                {
                                    formato += ".ubf";
                                }
                                this.ctrl.setUltimosFormatos(formato);

                                if (bolMalquinaAntigua)
                                {
                                    ctrl.configuracion.setFijosComoImagenesGuardada("NO");
                                }
                                return true;
                            }
                            // On failure only the setting is reset, and false is returned with the
                            // earlier file restored.
                            if (bolMalquinaAntigua)
                            {
                                ctrl.configuracion.setFijosComoImagenesGuardada("NO");
                            }
                            return false;
                        }
                    }
                }

                // This is reached only when canvas is null.
                return false;
            }
            catch (Exception e)
            {
                // Any exception in the save is logged and returned to the caller as false. The
                // "YES" setting switched above is not put back on this path.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                return false;
            }
            finally
            {
                // With getRespectOriginPrinter on, the model read before saving is stored for the
                // file in two cases: when the setting branch ran, or when that model's new-machine
                // status differs from the current machine's.
                if (ctrl.configuracion.getRespectOriginPrinter())
                {
                    bool maquinaNuevaFormato = ctrl.getMaquinaNuevaV2(modeloMaquina);
                    bool old = ctrl.getMaquinaNuevaV2();
                    if (bolMalquinaAntigua || maquinaNuevaFormato != old)
                    {
                        // The name is taken again from the tab, which may have been renamed during
                        // the save. For example, the tab "Caja        " stores the model under
                        // "Caja.ubf".
                        ficheroFormato = tabsCanvas.SelectedTab.Text;
                        if (ficheroFormato.EndsWith("        "))
                        {
                            ficheroFormato = ficheroFormato.Substring(0, (ficheroFormato.Length - 8));
                        }
                        ficheroFormato = System.IO.Path.GetFileNameWithoutExtension(ficheroFormato) + ".ubf";
                        ctrl.GuardarMaquinaUBC(ficheroFormato, modeloMaquina);
                    }
                }
                // This runs on every exit from the try, including the early false returns and
                // logged exceptions.
                refrescarListaDeColeccionesMultidocumentos();
            }
        }
        
        /// <summary>
        /// Prepares image files before a save. With duplicarImagenes, each existing image file is
        /// first copied to a new timestamped .bmp under C:/BRIRITOR/IMAGES/ and its object
        /// repointed to that copy. Then each ImageObject with an existing, readable file whose
        /// pixel size differs from ImgWidthManual by ImgHeightManual is resampled. Ordinary images
        /// are converted and written back over their own Path as BMP. Pictograms are written to a
        /// new timestamped .gif, and Path and RutaPictograma are set to it. Exceptions in the loops
        /// are logged and not rethrown, so the caller's save continues.
        /// </summary>
        private void ComprobarImagenesDeFormato(bool duplicarImagenes = false)
    {
        Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        try
        {
            if (duplicarImagenes)
            {
                foreach (BRIRITOR.Editor.Control.LabelObject item in ctrl.getColeccionDeObjetos())
                {
                    // Names come from the current time as yyMMddHHmmssffff, sixteen digits down to
                    // ten-thousandths of a second. Each item waits 10 ms after its name is taken,
                    // image or not, so the next name is read later.
                    DateTime timeNow = DateTime.Now;
                    string path = "C:/BRIRITOR/IMAGES/" + timeNow.ToString("yyMMddHHmmssffff") + ".bmp";
                    System.Threading.Thread.Sleep(10);
                    if (item.CanvasObject is BRIRITOR.Editor.Domain.ImageObject)
                    {
                        string oldPath = ((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).Path;
                        // File.Copy does not overwrite, so a name clash throws. The exception ends
                        // this loop and is logged, and the size check below still runs.
                        if (File.Exists(oldPath))
                        {
                            // The copy keeps the original bytes, whatever their format, under the
                            // .bmp name.
                            File.Copy(oldPath, path);
                            ((Domain.ImageObject)item.CanvasObject).Path = path;
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
        }

        // borderPictos carries the result of GestionDePictogramas from one pictogram to the next
        // and decides below whether ordinary images are recoloured. It starts empty.
        string borderPictos = string.Empty;
        // time is read once, so TMP_path_Picto is the same path for every image in this pass.
        DateTime time = DateTime.Now;
        var objetos = this.ctrl.getColeccionDeObjetos();
        List<BRIRITOR.Editor.Control.LabelObject> listImageObjectWithoutPath = new List<BRIRITOR.Editor.Control.LabelObject>();
        try
        {
            foreach (BRIRITOR.Editor.Control.LabelObject item in this.ctrl.getColeccionDeObjetos())
            {
                if (item.CanvasObject is BRIRITOR.Editor.Domain.ImageObject)
                {
                    string TMP_path_Picto = "C:/BRIRITOR/IMAGES/" + time.ToString("yyMMddHHmmssffff") + ".bmp";
                    // Only image objects with a non-empty Path that are not TextRichObject and
                    // whose file exists are checked.
                    if (((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).Path != null && ((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).Path != string.Empty)
                    {
                        if (!(item.CanvasObject is Domain.TextRichObject))
                        {
                            if (File.Exists(((Domain.ImageObject)item.CanvasObject).Path))
                            {
                                // Tamano y resolucion de la imagen que deberia tener
                                System.Drawing.Bitmap bitMap_Image_Original;
                                // An image that cannot be opened or decoded is logged and skipped,
                                // and the loop moves on to the next object.
                                try
                                {
                                using (var stream = new System.IO.FileStream(((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).Path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                {
                                    bitMap_Image_Original = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(stream);
                                    this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(bitMap_Image_Original.HorizontalResolution.ToString());
                                    this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(bitMap_Image_Original.VerticalResolution.ToString());
                                }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                    continue;
                                }
                                // An image needs work when its pixel size differs from
                                // ImgWidthManual or ImgHeightManual. For example, a 400 by 200
                                // file with a manual size of 409 by 200 qualifies.
                                bool renombrarImagen = false;
                                if (bitMap_Image_Original.Width != ((Domain.ImageObject)item.CanvasObject).ImgWidthManual || 
                                    bitMap_Image_Original.Height != ((Domain.ImageObject)item.CanvasObject).ImgHeightManual)
                                {
                                    renombrarImagen = true;
                                }

                                bool imagenProcesada = false;
                                if (renombrarImagen)
                                {
                                    // This branch takes images that are not pictograms.
                                    // imagenProcesada stops the pictogram branch below from
                                    // handling the same item again.
                                    if (((Domain.ImageAplink)item.CanvasObject) != null && !((Domain.ImageAplink)item.CanvasObject).bolPictograma)
                                    {
                                        imagenProcesada = true;
                                        try
                                        {
                                            // The manual size is scaled by 180 / 102.25, so a
                                            // manual width of 409 gives 73620 / 102.25 = 720
                                            // pixels.
                                            double imageWidthSet = ((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).ImgWidthManual * 180 / 102.25;
                                            double imageHeightSet = ((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).ImgHeightManual * 180 / 102.25;

                                            // An image resized from the main menu uses its manual
                                            // size as pixels instead. Width and height are swapped
                                            // for rotations other than 0 and 180, so 300 by 100
                                            // becomes 100 wide and 300 high.
                                            if (((Domain.ImageObject)item.CanvasObject).RedimensionadaDesdeMenuPrincipal)
                                            {
                                                if (((Domain.ImageObject)item.CanvasObject).Rotation == Domain.RotationAngle.Rotate_0 || ((Domain.ImageObject)item.CanvasObject).Rotation == Domain.RotationAngle.Rotate_180)
                                                {
                                                    imageWidthSet = ((Domain.ImageObject)item.CanvasObject).ImgWidthManual;
                                                    imageHeightSet = ((Domain.ImageObject)item.CanvasObject).ImgHeightManual;
                                                }
                                                else
                                                {
                                                    imageHeightSet = ((Domain.ImageObject)item.CanvasObject).ImgWidthManual;
                                                    imageWidthSet = ((Domain.ImageObject)item.CanvasObject).ImgHeightManual;
                                                }
                                            }

                                            if (((Domain.ImageObject)item.CanvasObject).bolPictograma)
                                            {
                                                imageWidthSet = ((Domain.ImageObject)item.CanvasObject).ImgWidthManual;
                                                imageHeightSet = ((Domain.ImageObject)item.CanvasObject).ImgHeightManual;
                                            }

                                            // Convert.ToInt32 rounds to the nearest integer, with
                                            // halves going to the even value: 720.5 becomes 720
                                            // and 721.5 becomes 722.
                                            System.Drawing.Size imageSizeSet = new System.Drawing.Size(Convert.ToInt32(imageWidthSet), Convert.ToInt32(imageHeightSet));
                                            System.Drawing.Bitmap bitmapSet;
                                            // The resampled copy is built while the stream is
                                            // still open. The new Bitmap does not depend on that
                                            // stream afterwards, so the file at Path can be
                                            // overwritten further down.
                                            using (var stream = new System.IO.FileStream(((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).Path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                            {
                                                using (var imagenLeida = System.Drawing.Image.FromStream(stream))
                                                {
                                                    bitmapSet = new System.Drawing.Bitmap(imagenLeida, imageSizeSet);
                                                }
                                            }

                                            // With the FloydSteinberg setting, a colour other than
                                            // black that QueColorEs returns for the bitmap is
                                            // first mapped to black. The image is then dithered to
                                            // monochrome.
                                            if (configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg") && !((Domain.ImageObject)item.CanvasObject).bolPictograma)
                                            {
                                                Color color = BitmapConverter.QueColorEs(bitmapSet);
                                                if (color != Color.Black)
                                                {
                                                    bitmapSet = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmapSet, 1, color, Color.Black, true);
                                                }
                                                System.Drawing.Bitmap bitmapMono = BitmapConverter.ConvertBitmap(bitmapSet, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                // Path is kept as it is, and TMP_path_Picto is used
                                                // only when Path is empty.
                                                string newPath = ((Domain.ImageObject)item.CanvasObject).Path;
                                                if (newPath == null || newPath == string.Empty)
                                                {
                                                    newPath = TMP_path_Picto;
                                                    ((Domain.ImageObject)item.CanvasObject).Path = newPath;
                                                }

                                                bitMap_Image_Original.Dispose();

                                                // bitmapSet now holds the monochrome result that is
                                                // written over Path further down.
                                                bitmapSet = bitmapMono;
                                                ((Domain.ImageObject)item.CanvasObject).Path = newPath;
                                                // Forces finalisation of images that were not
                                                // disposed before the same path is rewritten.
                                                System.GC.Collect();
                                                System.GC.WaitForPendingFinalizers();
                                            }
                                            else if (!((Domain.ImageObject)item.CanvasObject).bolPictograma)
                                            {
                                                // Non-pictograms use the None conversion (CopyToBpp). On a
                                                // TJX machine the resized bitmap is kept
                                                // unconverted.
                                                System.Drawing.Bitmap bitmapMono = BitmapConverter.ConvertBitmap(bitmapSet, BitmapConverter.ConversionAlgorithm.None);
                                                if (ctrl.machine.PMAQUINA.NAME.Equals("TJX"))
                                                {
                                                    bitmapMono = bitmapSet;
                                                }
                                                // As in the dithering branch, the existing Path is
                                                // reused, so the converted bitmap replaces the
                                                // source file.
                                                string newPath = ((Domain.ImageObject)item.CanvasObject).Path;
                                                if (newPath == null || newPath == string.Empty)
                                                {
                                                    newPath = TMP_path_Picto;
                                                    ((Domain.ImageObject)item.CanvasObject).Path = newPath;
                                                }

                                                bitMap_Image_Original.Dispose();

                                                bitmapSet = bitmapMono;
                                                ((Domain.ImageObject)item.CanvasObject).Path = newPath;
                                                System.GC.Collect();
                                                System.GC.WaitForPendingFinalizers();
                                            }
                                            else if (((Domain.ImageObject)item.CanvasObject).bolPictograma)
                                            {
                                                DateTime TMP_time = DateTime.Now;
                                                string TMP_path_JpgOGif = "C:/BRIRITOR/IMAGES/" + TMP_time.ToString("yyMMddHHmmssffff") + ".bmp";

                                                if (borderPictos == string.Empty)
                                                {
                                                    borderPictos = this.GestionDePictogramas(item, "");
                                                }
                                                else
                                                {
                                                    borderPictos = this.GestionDePictogramas(item, borderPictos);
                                                }

                                                if (((Domain.ImageObject)item.CanvasObject).bolPictograma)
                                                {
                                                    System.Drawing.Bitmap bitmapSet1 = new System.Drawing.Bitmap(bitmapSet, imageSizeSet);
                                                    bitmapSet1.SetResolution(96, 96);
                                                    bitmapSet1.Save(TMP_path_JpgOGif);

                                                    string file = System.IO.Path.GetFileNameWithoutExtension(TMP_path_JpgOGif);
                                                    if (file == null || file == string.Empty)
                                                    {
                                                        file = TMP_path_JpgOGif;
                                                    }

                                                    bitMap_Image_Original.Dispose();
                                                    bitmapSet = bitmapSet1;
                                                    ((Domain.ImageAplink)item.CanvasObject).Path = TMP_path_JpgOGif;
                                                    System.GC.Collect();
                                                    System.GC.WaitForPendingFinalizers();

                                                    listImageObjectWithoutPath.Add(item);
                                                }
                                                else
                                                {
                                                    System.Drawing.Bitmap bitmapSet1 = new System.Drawing.Bitmap(System.Drawing.Image.FromFile(((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).Path), imageSizeSet);
                                                    bitmapSet1.SetResolution(96, 96);
                                                    bitmapSet1.Save(TMP_path_JpgOGif);

                                                    string file = System.IO.Path.GetFileNameWithoutExtension(TMP_path_JpgOGif);
                                                    if (file == null || file == string.Empty)
                                                    {
                                                        file = TMP_path_JpgOGif;
                                                    }

                                                    bitMap_Image_Original.Dispose();
                                                    bitmapSet = bitmapSet1;
                                                    ((Domain.ImageAplink)item.CanvasObject).Path = TMP_path_JpgOGif;
                                                    System.GC.Collect();
                                                    System.GC.WaitForPendingFinalizers();
                                                }
                                            }

                                            // The processed bitmap overwrites the file at Path as
                                            // a 96 dpi BMP, so the object keeps the same path but
                                            // the file's pixels change. Unless borderPictos is
                                            // "on", black is first recoloured to the object's
                                            // Color when that colour is not black.
                                            if (File.Exists(((Domain.ImageObject)item.CanvasObject).Path))
                                            {
                                                string imageName = ((Domain.ImageObject)item.CanvasObject).Name;
                                                string strpath = ((Domain.ImageObject)item.CanvasObject).Path;
                                                if (!borderPictos.Equals("on"))
                                                {
                                                    if (item.CanvasObject.Color != Color.Black)
                                                    {
                                                        bitmapSet = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmapSet, 1, Color.Black, item.CanvasObject.Color, true);
                                                    }
                                                }
                                                bitmapSet.SetResolution(96, 96);
                                                bitmapSet.Save(strpath, System.Drawing.Imaging.ImageFormat.Bmp);
                                                ((Domain.ImageObject)item.CanvasObject).Path = strpath;
                                                if (((Domain.ImageObject)item.CanvasObject).Name == null || ((Domain.ImageObject)item.CanvasObject).Name == string.Empty)
                                                {
                                                    ((Domain.ImageObject)item.CanvasObject).Name = imageName;
                                                }
                                                else if (!((Domain.ImageObject)item.CanvasObject).bolPictograma)
                                                {
                                                    ((Domain.ImageObject)item.CanvasObject).Name = imageName;
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                        }
                                    }
                                }

                                // A pictogram whose size differs reaches this branch, because the
                                // branch above excludes pictograms.
                                if (!imagenProcesada &&
                                    (bitMap_Image_Original.Width != ((Domain.ImageObject)item.CanvasObject).ImgWidthManual ||
                                     bitMap_Image_Original.Height != ((Domain.ImageObject)item.CanvasObject).ImgHeightManual))
                                {
                                    if (((Domain.ImageAplink)item.CanvasObject) != null && ((Domain.ImageAplink)item.CanvasObject).bolPictograma)
                                    {
                                        try
                                        {
                                            // For pictograms the target is the manual size itself,
                                            // not the scaled one.
                                            double imageWidthSet = ((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).ImgWidthManual * 180 / 102.25;
                                            double imageHeightSet = ((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).ImgHeightManual * 180 / 102.25;

                                            if (((Domain.ImageObject)item.CanvasObject).bolPictograma)
                                            {
                                                imageWidthSet = ((Domain.ImageObject)item.CanvasObject).ImgWidthManual;
                                                imageHeightSet = ((Domain.ImageObject)item.CanvasObject).ImgHeightManual;
                                            }

                                            System.Drawing.Size imageSizeSet = new System.Drawing.Size(Convert.ToInt32(imageWidthSet), Convert.ToInt32(imageHeightSet));
                                            System.Drawing.Image imageNormal;
                                            using (var stream = new System.IO.FileStream(((BRIRITOR.Editor.Domain.ImageObject)item.CanvasObject).Path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                            {
                                                using (var imagenLeida = System.Drawing.Image.FromStream(stream))
                                                {
                                                    // The image is copied into a new Bitmap before the
                                                    // stream closes, so the source file is not held
                                                    // open.
                                                    imageNormal = new System.Drawing.Bitmap(imagenLeida);
                                                }
                                            }

                                            if (((Domain.ImageObject)item.CanvasObject).bolPictograma)
                                            {
                                                DateTime TMP_time = DateTime.Now;
                                                string TMP_path_JpgOGif = "C:/BRIRITOR/IMAGES/" + TMP_time.ToString("yyMMddHHmmssffff") + ".bmp";

                                                // GestionDePictogramas receives the previous
                                                // pictogram's result, or an empty string for the
                                                // first pictogram in this pass.
                                                if (borderPictos == string.Empty)
                                                {
                                                    borderPictos = this.GestionDePictogramas(item, "");
                                                }
                                                else
                                                {
                                                    borderPictos = this.GestionDePictogramas(item, borderPictos);
                                                }

                                                if (((Domain.ImageObject)item.CanvasObject).bolPictograma)
                                                {
                                                    // The pictogram is resampled to the manual size, and
                                                    // a GIF copy of it is kept in memory in imageNormal.
                                                    System.Drawing.Bitmap bitmapSet1 = new System.Drawing.Bitmap(imageNormal, imageSizeSet);

                                                    // Guardar antes de cerrar usando MemoryStream
                                                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmapSet1))
                                                    {
                                                        // Habilitar anti-alias para suavizar bordes
                                                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                                                        // Guardar en memoria en formato GIF
                                                        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                                                        bitmapSet1.SetResolution(96, 96);
                                                        bitmapSet1.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Gif);
                                                        imageNormal = System.Drawing.Image.FromStream(memoryStream);
                                                    }
                                                    // The file is written under the timestamped name
                                                    // with "bmp" replaced by "gif", and both Path and
                                                    // RutaPictograma point to it. The previous source
                                                    // file stays on disk.
                                                    string changePath = TMP_path_JpgOGif.Replace("bmp", "gif");
                                                    bitmapSet1.SetResolution(96, 96);
                                                    bitmapSet1.Save(changePath);

                                                    string file = System.IO.Path.GetFileNameWithoutExtension(TMP_path_JpgOGif);
                                                    if (file == null || file == string.Empty)
                                                    {
                                                        file = TMP_path_JpgOGif;
                                                    }

                                                    bitMap_Image_Original.Dispose();
                                                    ((Domain.ImageAplink)item.CanvasObject).Path = changePath;
                                                    ((Domain.ImageAplink)item.CanvasObject).RutaPictograma = changePath;
                                                    System.GC.Collect();
                                                    System.GC.WaitForPendingFinalizers();

                                                    // The item is recorded in listImageObjectWithoutPath
                                                    // after its paths change.
                                                    listImageObjectWithoutPath.Add(item);
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                        }
                                    }
                                }

                                // Each checked item releases its original bitmap and removes any
                                // file at the shared TMP_path_Picto. A failed delete is logged and
                                // the loop moves on.
                                bitMap_Image_Original.Dispose();
                                try
                                {
                                    if (File.Exists(TMP_path_Picto))
                                    {
                                        File.Delete(TMP_path_Picto);
                                    }
                                }
                                catch (Exception e)
                                {
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                }
                            }
                        }
                    }
                }

            }
        }
        catch (Exception e)
        {
            // An exception that escapes the inner catches stops the check for the remaining
            // images. It is logged, and the caller goes on to save with whatever paths were set so
            // far.
            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
        }
    }
    }
}
