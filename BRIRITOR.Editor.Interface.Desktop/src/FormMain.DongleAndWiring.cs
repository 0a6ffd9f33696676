/*
 * Connects the main form to the printer, the USB key and the canvas. It builds head lookup tables
 * and printer pictures from the machine description. It keeps one canvas tab plus an optional
 * new-document tab, and draws each tab with a save or close icon. Dongle events drive a miss
 * counter shared by CheckDongle and the two dongle handlers: five misses with no detection in
 * between trigger a recheck, a prompt to the user and, on failure, SetDemoMode. The resulting
 * DongleNotFound flag steers tab drawing and whether the new-document tab is added. The rest
 * subscribes form handlers to the control's progress events and to the canvas's object, mouse and
 * key events, and rebuilds canvas items from an opened format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BRIRITOR.Editor;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;

using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Canvas;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Util;
using System.Drawing.Text;

using System.ComponentModel.Design;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.Security.Cryptography;

using System.Diagnostics;
using Rebex.Net;
using System.IO.Compression;


using System.Net.NetworkInformation;
using AxWMPLib;
using BRIRITOR.Editor.Persistance;
using log4net;

namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>
    /// Unit that contains the Main Form of the application, and the main forms logic
    /// </summary>
    public partial class FormMain : Form
    {
        // Funciones

        #region Funciones relacionadas con la pestaña de multiformato

        /// <summary>
        /// Función que comprueba que la impresora tiene cabezales y los pone en la pestaña Cabezales
        /// de la barra de propiedades
        /// </summary>
        private void ComprobarCabezales()
        {
            // Entry trace built by reflection from the running method's type and name, paired with
            // the FIN trace at the end of this method; a missing FIN in the log means the method
            // threw.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("ComprobarCabezales");

            // The machine height gets a dot decimal separator, so "7,5" becomes "7.5". It is
            // passed with the machine to guardarCabezalesSegunAltura for every machine, before the
            // head count is checked.
            string altura = ctrl.machine.PMAQUINA.HEIGHT.Replace(",", ".");
            guardarCabezalesSegunAltura(altura, ctrl.machine);
            // Only machines with more than one head get the head button and rebuilt tables. With
            // one head or none the button is hidden, and the dictionaries and modal pictures from
            // an earlier call are left as they were.
            if (ctrl.machine.PMAQUINA.HEADS > 1)
            {
                // The comparison is upper-cased and exact, so only these two names hide the
                // button; any other multi-head machine shows it.
                if (!ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("MRX 140") && !ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("MRX 1435"))
                {
                    btnVerCabezales.Visible = true;
                }
                else
                {
                    btnVerCabezales.Visible = false;
                }
                // Both tables are recreated on each call, so heads from a previous machine do not
                // linger.
                dicIDCabezales = new Dictionary<int, string>();
                dicColorCabezales = new Dictionary<int, string>();

                // Non-modal printers fill the ID and colour tables; modal printers instead fill
                // the canvas picture table keyed by height.
                if (!ctrl.machine.IsModalPrinter)
                {
                    for (int i = 0; i < ctrl.machine.PMAQUINA.LISTA_CABEZALES.Count; i++)
                    {
                        BaseMachine.heads cabezal = ctrl.machine.PMAQUINA.LISTA_CABEZALES[i];
                        // Heads that share a canvas position are merged into one comma-joined
                        // string: heads 3 and then 5 at position 1 give dicIDCabezales[1] = "3,5".
                        if (!dicIDCabezales.ContainsKey(cabezal.POSICION_CANVAS))
                        {
                            dicIDCabezales.Add(cabezal.POSICION_CANVAS, cabezal.ID_CABEZAL.ToString());
                            // Colours are keyed by head ID, not position, so each head keeps its
                            // own colour even when merged. A head ID repeated in the list would
                            // make Add throw an ArgumentException.
                            dicColorCabezales.Add(cabezal.ID_CABEZAL, cabezal.COLOR_CABEZAL.ToString());
                        }
                        else
                        {
                            // The new ID is appended after the existing ones, so the string
                            // follows the order of the head list.
                            string val = dicIDCabezales[cabezal.POSICION_CANVAS];
                            val = val + "," + cabezal.ID_CABEZAL.ToString();

                            dicIDCabezales[cabezal.POSICION_CANVAS] = val;
                            dicColorCabezales.Add(cabezal.ID_CABEZAL, cabezal.COLOR_CABEZAL.ToString());
                        }
                    }
                }
                else
                {
                    // A modal printer whose modal list is null or empty gets no pictures at all.
                    if (ctrl.machine.modalsPrinters != null && ctrl.machine.modalsPrinters.Count > 0)
                    {
                        // The outer loop only picks which of the two branches runs. The first pass
                        // already adds every height it can, so later heads add nothing new, and
                        // with no heads nothing is added.
                        for (int i = 0; i < ctrl.machine.PMAQUINA.LISTA_CABEZALES.Count; i++)
                        {
                            BaseMachine.heads cabezal = ctrl.machine.PMAQUINA.LISTA_CABEZALES[i];

                            // Both branches only act on heights that have no picture yet, so a
                            // picture already stored for a height is never replaced. The indexer
                            // assignment in the second branch therefore adds, just as Add does in
                            // the first. Which table applies depends on whether the head's canvas
                            // position is already a key. Both tables map the same models to the
                            // same pictures.
                            if (!canvas.dicImagenImpresoraModal.ContainsKey(cabezal.POSICION_CANVAS))
                            {
                                for (int j = 0; j < ctrl.machine.modalsPrinters.Count; j++)
                                {
                                    // Skipping heights that already have a picture keeps Add from
                                    // throwing when two modal printers share a height; within a
                                    // pass, the first listed model at a height wins.
                                    if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[j].altura))
                                    {
                                        // Models are matched by exact, case-sensitive string; a
                                        // model not listed here leaves its height without a
                                        // picture.
                                        switch (ctrl.machine.modalsPrinters[j].modelo)
                                        {
                                            case "BICOLOR MRX 735":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.mrxBicolor);
                                                break;
                                            case "BICOLOR MRX 72":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.MrxBicolor72);
                                                break;
                                            case "LCX17":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.LCX_XAAR);
                                                break;
                                            case "LCX72":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.LCX_SEIKO);
                                                break;
                                            case "MRX72":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.Mrx_V2);
                                                break;                                            
                                            case "MR2 735":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.MR2);
                                                break;
                                            case "MRX 735":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.MRX);
                                                break;
                                            case "MRX 1435":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.MRX_1435);
                                                break;
                                            case "MRX140":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.MRX140);
                                                break;
                                            case "UVX 735":
                                                canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[j].altura, Properties.Resources.UVX);
                                                break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Same model-to-picture mapping as above, reached when the head's
                                // canvas position is already a key in the picture table.
                                for (int j = 0; j < ctrl.machine.modalsPrinters.Count; j++)
                                {
                                    if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[j].altura))
                                    {
                                        switch (ctrl.machine.modalsPrinters[j].modelo)
                                        {
                                            case "BICOLOR MRX 735":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.mrxBicolor;
                                                break;
                                            case "BICOLOR MRX 72":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.MrxBicolor72;
                                                break;
                                            case "LCX17":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.LCX_XAAR;
                                                break;
                                            case "LCX72":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.LCX_SEIKO;
                                                break;
                                            case "MRX72":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.Mrx_V2;
                                                break;
                                            case "MR2 735":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.MR2;
                                                break;
                                            case "MRX 735":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.MRX;
                                                break;
                                            case "MRX 1435":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.MRX_1435;
                                                break;
                                            case "MRX140":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.MRX140;
                                                break;
                                            case "UVX 735":
                                                canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[j].altura] = Properties.Resources.UVX;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                btnVerCabezales.Visible = false;
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Función que borra todos los canvas que se han creado excepto el primero.
        /// Además guarda los cambios de un canvas a su diccionario.
        /// </summary>
        private void QuitarMultidocumento()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("QuitarMultidocumento");

            #region Volemos les variables
            if (ctrl != null)
            {
                // Runs whenever ctrl exists, before any tab is touched, so it happens even when
                // only one tab is open.
                ctrl.setNoDongleTrueParaNoFalseParaSi(true);
            }
            #endregion

            // Tab 0 is always kept. Every removal targets index 1, so the later tabs shift down
            // until only the first remains; four tabs, for example, take three passes through the
            // loop.
            if (tabsCanvas.TabPages.Count > 1)
            {
                bool esIgual = false;
                while (!esIgual)
                {
                    if (tabsCanvas.TabPages.Count > 1)
                    {
                        // The page's Name, not its visible Text, is the ListaDeCanvas key here.
                        string identificador = tabsCanvas.TabPages[1].Name;
                        // Only tabs registered in ListaDeCanvas have their canvas and objects
                        // deleted; a tab without an entry is removed from the strip with no
                        // further cleanup.
                        if (ListaDeCanvas.ContainsKey(identificador))
                        {
                            // The canvas and its objects are deleted while the key is still valid,
                            // before the page itself goes away.
                            BorrarUnCanvas(identificador);
                            BorrarObjetosDeLaLista(identificador);
                        }
                        tabsCanvas.TabPages.RemoveAt(1);
                        tabsCanvas.Refresh();
                    }
                    else
                    {
                        esIgual = true;
                    }
                }
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Función que pone las configuracion básica del canvas
        /// </summary>
        private void InsertarPrimerCanvas()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("InsertarPrimerCanvas");



            // Acts only when exactly one tab exists; with more tabs, or none, nothing changes, so
            // extra tabs must be removed first, as QuitarMultidocumento does.
            if (tabsCanvas.TabPages.Count == 1)
            {
                // Clearing first makes the shared canvas the page's only control.
                tabsCanvas.TabPages[0].Controls.Clear();
                tabsCanvas.TabPages[0].Controls.Add(canvas);
                String nombre = String.Empty;
                if (strNombreFormato != null)
                {
                    nombre = strNombreFormato.Replace(".ubf", "");
                }
                else
                {
                    // A missing format name is generated and stored back into strNombreFormato, so
                    // later code reuses that name instead of generating another.
                    strNombreFormato = getNombreFormatoNuevo();
                    nombre = strNombreFormato.Replace(".ubf", "");
                }
                // The .ubf extension is removed for display, and Replace drops every occurrence.
                // The trailing spaces widen the tab, leaving room at its right edge where
                // tabsCanvas_DrawItem paints the save or close icon.
                tabsCanvas.TabPages[0].Text = nombre + "        ";

                // añadimos la pestaña de _+_ 
                if (!DongleNotFound)
                {
                    // The new-document tab is added only while the dongle is present; in Lite mode
                    // the strip holds only the format tab.
                    tabsCanvas_PonerPestañaDeNuevo();
                }

                // PRINTER_TYPE is read only when ctrl, machine and PMAQUINA are all non-null;
                // otherwise formatoDelCanvas keeps its previous value.
                if (canvas != null && ctrl != null && ctrl.machine != null && ctrl.machine.PMAQUINA != null)
                {
                    canvas.formatoDelCanvas = ctrl.machine.PRINTER_TYPE.ToString();
                }
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

     

        #region Propiedades de los tabs del formulario
        /// <summary>
        /// Función que dependiendo del color va cambiando el color de la pestaña
        /// </summary>
        private void tabsCanvas_DrawItem(object sender, DrawItemEventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Debug("tabsCanvas_DrawItem");

            // With the dongle present, the tab's text picks one of three renderings; Lite mode is
            // handled in the else branch at the end.
            if (!DongleNotFound)
            {
                // An empty-text tab is drawn as the new-document icon. When it is the only tab,
                // CrearUnCanvasNuevo(0, "") is called instead of drawing, so the strip never shows
                // that icon alone.
                if (tabsCanvas.TabPages[e.Index].Text == string.Empty && tabsCanvas.TabPages.Count == 1)
                {
                    CrearUnCanvasNuevo(0, "");
                }
                else if (tabsCanvas.TabPages[e.Index].Text == string.Empty)
                {
                    e.Graphics.DrawImage(Properties.Resources.Toolbar_New32x32, e.Bounds.Left + 12, e.Bounds.Top + 2, 20f, 20f);
                }
                else
                {
                    Image imageGuardar = Properties.Resources.cerrarPestana;
                    // Selected tab: bold navy name and white page background. The save icon shows
                    // when the format has unsaved changes and the close icon otherwise, 20 px from
                    // the right edge.
                    if (tabsCanvas.SelectedIndex == e.Index) // pestaña seleccionada
                    {
                        // The change state is looked up by passing the tab's Text as the
                        // ListaDeCanvas key.
                        if (bolDocumentoTeCanvis(tabsCanvas.TabPages[e.Index].Text))
                        {
                            imageGuardar = Properties.Resources.Toolbar_Save;
                        }
                        else
                        {
                            imageGuardar = Properties.Resources.cerrarPestana;
                        }
                        e.Graphics.DrawImage(imageGuardar, e.Bounds.Right - 20, e.Bounds.Top + 6, 12f, 12f);

                        // The bold 9 pt font is created and disposed on each paint.
                        using (System.Drawing.Font nombreFormatoFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold))
                        {
                            e.Graphics.DrawString(this.tabsCanvas.TabPages[e.Index].Text, nombreFormatoFont, Brushes.Navy, new Point(e.Bounds.Left + 12, e.Bounds.Top + 4));
                        }

                        // Setting BackColor during painting colours the selected page's content
                        // area white.
                        tabsCanvas.TabPages[e.Index].BackColor = Color.White;
                        // Offsetting down by 1 and then inflating by -1 vertically keeps the
                        // outline inside the tab: bounds at Top 0, Height 24 become Top 2, Height
                        // 22.
                        Rectangle rectangleSelected = e.Bounds;
                        rectangleSelected.Offset(0, 1);
                        rectangleSelected.Inflate(0, -1);
                        e.Graphics.DrawRectangle(Pens.WhiteSmoke, rectangleSelected);
                        e.DrawFocusRectangle();

                    }
                    else // pestaña no seleccionada
                    {

                        // Unselected tabs use the inactive save or close icons, drawn 15 px from
                        // the right edge instead of 20.
                        if (bolDocumentoTeCanvis(tabsCanvas.TabPages[e.Index].Text))
                        {
                            imageGuardar = Properties.Resources.Toolbar_SaveInactiu;
                        }
                        else
                        {
                            imageGuardar = Properties.Resources.cerrarPestanaInhactiva;
                        }

                        // A solid grey (216, 216, 216) brush fills the whole tab first, so the
                        // text, border and icon sit on a uniform background.
                        using (Brush LinearGradientBrush = new SolidBrush(Color.FromArgb(216, 216, 216)))
                        {
                            e.Graphics.FillRectangle(LinearGradientBrush, e.Bounds);

                            // enviamos a dibujar el texto
                            SizeF strSize = e.Graphics.MeasureString(tabsCanvas.TabPages[e.Index].Text, e.Font);

                            // The measured size centres the text: a 100 px wide tab with 60 px of
                            // text starts it at Left + 20, and the extra pixel lowers it slightly.
                            e.Graphics.DrawString(tabsCanvas.TabPages[e.Index].Text, e.Font,
                                Brushes.LightSlateGray, e.Bounds.Left + (e.Bounds.Width - strSize.Width) / 2,
                                e.Bounds.Top + (e.Bounds.Height - strSize.Height) / 2 + 1);

                            Rectangle rectangleTabPage = e.Bounds;
                            rectangleTabPage.Offset(0, 1);
                            rectangleTabPage.Inflate(0, -1);
                            e.Graphics.DrawRectangle(Pens.DarkGray, rectangleTabPage);
                            e.DrawFocusRectangle();
                            e.Graphics.DrawImage(imageGuardar, e.Bounds.Right - 15, e.Bounds.Top + 6, 12f, 12f);
                        }
                    }
                }
            }
            else
            {
                // In Lite mode every tab, an empty-text one included, gets only its text in blue
                // at a fixed offset, so no icons appear and no canvas is created from here.
                e.Graphics.DrawString(this.tabsCanvas.TabPages[e.Index].Text, e.Font,
                Brushes.DodgerBlue, e.Bounds.Left + 12, e.Bounds.Top + 4);
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Función que mira si el formulario tiene cambios
        /// </summary>
        /// <param name="identificador">identificador del formato</param>
        /// <returns></returns>
        private bool bolDocumentoTeCanvis(string identificador)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("bolDocumentoTeCanvis");



            // Returns true only when the key exists, its entry is non-null and that canvas reports
            // unsaved changes; an unknown key or a null entry counts as unchanged.
            if (ListaDeCanvas.ContainsKey(identificador) && ListaDeCanvas[identificador] != null && ListaDeCanvas[identificador].bolTeCanvis)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion Prietats dels tabs del formulari
        #endregion Funciones relacionadas con la pestaña de multiformato

        #region Funciones relacionadas con la carga del control o del dongle
        /// <summary>
        /// Función que carga la configuración del fichero ini que contiene la base de datos
        /// </summary>
        private void CrearConfiguracionPorDefectoDeLosObjetos()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("CrearConfiguracionPorDefectoDeLosObjetos");



            string nombreApp = String.Empty;

            // The product name comes from the executing assembly's AssemblyProductAttribute; when
            // there is none, the entry assembly's simple name is used.
            object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attribs.Length == 0)
            {
                nombreApp = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                nombreApp = ((AssemblyProductAttribute)attribs[0]).Product;
            }

            // ApplicationData is the roaming folder, whose parent is the profile folder on older
            // Windows. On Vista and later (major version 6 or more) the roaming folder sits under
            // AppData, so one more GetParent climbs to the same profile folder.
            string strExePath = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;


            if (Environment.OSVersion.Version.Major >= 6)  //vista y 7
            {
                strExePath = System.IO.Directory.GetParent(strExePath).ToString();
            }

            // The configuration directory is the profile folder joined with the product name by a
            // backslash.
            var strDir = strExePath + "\\" + nombreApp.ToString();

            // The configuration object is handed to ctrl and the app name set on it. ctrl must
            // already exist here because it is used without a null check.
            configuracion = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(strDir);
            ctrl.setConfiguracio(configuracion);
            ctrl.AppName = nombreApp;

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Función que comprueba que exista el dongle
        /// </summary>
        public void CheckDongle()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("CheckDongle");

            // The new Dongle's events are wired before Watch, so events raised while watching
            // reach the miss counter.
            dongle = new Dongle();
            dongle.DongleNotFound += new EventHandler(d_DongleNotFound);
            dongle.DongleFound += new EventHandler(D_DongleFound);

            dongle.Watch();
            dInfo = dongle.Info;
            // dInfo must be non-null here because Version is read without a check; a null or empty
            // version means no key was read.
            string version = dInfo.Version;
            if (version != null && version != String.Empty)
            {
                Version dongleVersion = new Version(version);
                Version assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;

                // Any readable version marks the dongle as present.
                DongleNotFound = false;

            }
            else
            {

                if (ctrl != null)
                {
                    // With no key, the Lite flags are set here only when ctrl exists and the
                    // counter already equals exactly 5. Otherwise they stay as they were and the
                    // event handlers decide.
                    if (contador_dongle == 5)
                    {
                        ctrl.NOdongle = true;
                        DongleNotFound = true;  
                    }
                   
                }

            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }



        /// <summary>
        /// Función que se llama cuando se detecta la llave usb
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_DongleFound(object sender, EventArgs e)
        {
            // Any detection restarts the miss count, so d_DongleNotFound needs five misses with no
            // detection in between before it acts.
            contador_dongle = 0;
        }

        /// <summary>
        /// Función que se llama cuando no se detecta el dongle después de 5 segundos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void d_DongleNotFound(object sender, EventArgs e)
        {
            // Counts misses. Once DongleNotFound is true the count is reset instead, so no recheck
            // or prompt happens in Lite mode.
            contador_dongle++;
            if (!DongleNotFound)
            {
                // On the fifth miss after a reset, the handlers are detached and a fresh Dongle is
                // checked. Removal with a new EventHandler works because delegates compare equal
                // by target and method.
                if (contador_dongle >= 5)
                {
                    dongle.DongleNotFound -= new EventHandler(d_DongleNotFound);
                    dongle.DongleFound -= new EventHandler(D_DongleFound);

                    // The new Dongle has no handlers until it shows a key, so events raised during
                    // the recheck do not reach the counter.
                    dongle = new Dongle();
                    dongle.Watch();

                    // Key found: the count is reset and the handlers are rewired to the new
                    // Dongle, which resumes normal monitoring.
                    if (dongle.Info != null && dongle.Info.Version != null && dongle.Info.Version.ToString() != String.Empty)
                    {
                        contador_dongle = 0;

                        dongle.DongleNotFound += new EventHandler(d_DongleNotFound);
                        dongle.DongleFound += new EventHandler(D_DongleFound);
                    }
                    else
                    {
                        // Otherwise the user is asked whether to keep searching; the modal dialog
                        // blocks this handler until answered.
                        frmMensajePreguntaSioNo frmMensajePreguntasioy = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("frm_Mensaje_Busqueda_Dongle"), false, null, "", false, null);
                        frmMensajePreguntasioy.ShowDialog();

                        if (frmMensajePreguntasioy.RespuestaAfirmativa)
                        {
                            // Five fresh Dongle instances are watched 100 ms apart, blocking the
                            // calling thread for about half a second; only the last instance is
                            // checked and kept.
                            for (int i = 0; i < 5; i++)
                            {
                                dongle = new Dongle();
                                dongle.Watch();
                                System.Threading.Thread.Sleep(100);
                            }

                            if (dongle.Info != null && dongle.Info.Version != null && dongle.Info.Version.ToString() != String.Empty)
                            {
                                contador_dongle = 0;

                                dongle.DongleNotFound += new EventHandler(d_DongleNotFound);
                                dongle.DongleFound += new EventHandler(D_DongleFound);
                            }
                            else
                            {
                                // Final failure: the handlers are removed, the user is told the
                                // editor switches to Lite, is offered a save, and then SetDemoMode
                                // runs.
                                dongle.DongleNotFound -= new EventHandler(d_DongleNotFound);
                                dongle.DongleFound -= new EventHandler(D_DongleFound);

                                frmMensajeUnicoOk ObjFrmMessageUnicoOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("frm_Mensaje_Busqueda_Dongle_Pasar_a_Lite"), 3, true, false, "", 0, "");
                                ObjFrmMessageUnicoOk.ShowDialog();
                                // conseguir que también salte el aviso de si es necesario guardar al pasar a modo Lite
                                PreguntaGuardarAlPasarALite = true;
                                PreguntarSiGuardarAlPasarALite();

                                SetDemoMode();
                            }
                        }
                        else
                        {
                            // Declining the search skips the save prompt and goes straight to Lite
                            // mode.
                            dongle.DongleNotFound -= new EventHandler(d_DongleNotFound);
                            dongle.DongleFound -= new EventHandler(D_DongleFound);

                            SetDemoMode();
                        }


                    }


                }
            }
            else
            {
                // Already in Lite mode, so the count is only reset.
                contador_dongle = 0;
            }

        }

        // Pregunta si es necesario guardar el formato al pasar a modo Lite
        private void PreguntarSiGuardarAlPasarALite()
        {
            // sólo preguntar si guardar o no el formato si el formato tiene objetos
            Boolean formatotieneObjetos = false;
            // With ctrl null the format counts as empty, so no prompt appears.
            if (ctrl != null)
            {
                if (ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
                {
                    formatotieneObjetos = false;
                }
                else
                {
                    formatotieneObjetos = true;
                }
            }

            // The prompt appears only when the format has unsaved changes and at least one object.
            // Both operands are plain bools, so & gives the same result as &&.
            if (bolTeCanvis & formatotieneObjetos)
            {
                frmMensajePreguntaSioNo frmMensajeGuardarSioNo = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Save_Format"), false, null, "", false, null);
                frmMensajeGuardarSioNo.ShowDialog();
                if (frmMensajeGuardarSioNo.RespuestaAfirmativa)
                {
                    double Alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((Canvas_alto).ToString()));
                    double ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((Canvas_ancho).ToString()));

                    // Saves under the current strNombreFormato with the canvas format settings and
                    // the machine. Afterwards both the form's and the canvas's change flags are
                    // cleared, so the same changes do not trigger another prompt.
                    ctrl.GuardarUbf(strNombreFormato, ancho, Alto, canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato, ctrl.machine, true, false);

                    bolTeCanvis = false;
                    canvas.bolTeCanvis = false;
                    System.Threading.Thread.Sleep(250);

                }
            }
        }

        /// <summary>
        /// Función que pone el control en modo Lite
        /// </summary>
        private void SetDemoMode()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("SetDemoMode");



            // Called off the UI thread, the method re-invokes itself synchronously through Invoke,
            // so the form work below always runs on the UI thread; the INI and FIN traces then
            // appear twice.
            if (this.InvokeRequired)
            {
                SetDemoModeInvoker TestDelegate = new SetDemoModeInvoker(SetDemoMode);
                this.Invoke(TestDelegate);
            }
            else
            {
                // The language is re-applied through a new ctrlPrincipal using strIdioma, and the
                // window title reverts to the product name.
                new ctrlPrincipal().CambiarIdiomaAplicacion(strIdioma, string.Empty);
                this.Text = Application.ProductName;

                GC.Collect();

                // DongleNotFound is set before the button check runs; tab drawing,
                // InsertarPrimerCanvas and d_DongleNotFound all branch on this flag.
                DongleNotFound = true;

                ComprobarDongleEInhabilitarBotonesDependiendoDeLaVersion();
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        #endregion Funciones relacionadas con la carga del control o del dongle

        #region Funciones para abrir o crear un formato
        /// <summary>
        /// Función que se llama cuando se abre un formato del control, con esta función se vuelven a poner todos los
        /// objetos en el canvas
        /// </summary>
        private void ComprobarSiElControlContieneObjetosFormatoAbierto()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("ComprobarSiElControlContieneObjetosFormatoAbierto");

                // Every object in ctrl's collection is re-added to the canvas; an object matched
                // by none of the four type checks keeps the defaults, fixed text and single line.
                foreach (LabelObject objetoLabel in ctrl.getColeccionDeObjetos())
                {
                    bool multilinea = false;
                    GenericCanvas.CanvasItem.FieldTypes tipo = GenericCanvas.CanvasItem.FieldTypes.FixedText;
                    // The checks are separate ifs, not else-if, so an object matching more than
                    // one type takes the last match.
                    if (objetoLabel.CanvasObject is TextCounterAplink)
                    {
                        multilinea = true;
                        tipo = GenericCanvas.CanvasItem.FieldTypes.Counter;
                    }

                    if (objetoLabel.CanvasObject is TextLiteralAplink)
                    {
                        multilinea = true;
                        tipo = GenericCanvas.CanvasItem.FieldTypes.FixedText;
                    }

                    if (objetoLabel.CanvasObject is TextDateTimeAplink)
                    {
                        multilinea = true;
                        tipo = GenericCanvas.CanvasItem.FieldTypes.Datetime;
                    }

                    if (objetoLabel.CanvasObject is TextVariableAplink)
                    {
                        multilinea = true;
                        tipo = GenericCanvas.CanvasItem.FieldTypes.VariableText;
                    }

                    // Items are placed at their stored position with a top-left anchor, and the
                    // rotation is passed as text.
                    canvas.AddItem(tipo, objetoLabel.Id, objetoLabel.Bitmap, (float)objetoLabel.CanvasObject.PositionX, (float)objetoLabel.CanvasObject.PositionY, GenericCanvas.AnchorPoint.TopLeft, objetoLabel.CanvasObject.Rotation.ToString(), multilinea, false, true, false, false);
                }

            // The object tree is refreshed once after all items are added, not once per item.
            refrescarArbolObjetos();


            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        #endregion fuera
     
        #region Funciones que se llaman desde el control, ya sea para mostrar o ocultar barras de progreso

        /// <summary>
        /// Subscribes the progress-bar handlers to ctrl's events; each call adds another
        /// subscription, so a second call would make every update run twice.
        /// </summary>
        void GenerarFuncionesInicialesControl()
        {
            this.ctrl.verBarraProgreso += new BRIRITOR.Editor.Control.ctrlPrincipal.verBarraProgresoDelegate(this.ver_BarraProgreso);
            this.ctrl.cambiarValorBarraProgreso += new BRIRITOR.Editor.Control.ctrlPrincipal.cambiarValorBarraProgresoDelegate(this.value_BarraProgreso);
            this.ctrl.esconderBarraProgreso += new BRIRITOR.Editor.Control.ctrlPrincipal.esconderBarraProgresoDelegate(this.esconder_BarraProgreso);
        }

        /// <summary>
        /// Función que esconde la barra de progreso
        /// </summary>
        private void esconder_BarraProgreso()
        {
            // Hiding resets the value to 0, as showing does in ver_BarraProgreso, so the next run
            // starts from an empty bar.
            this.barraProgresoDelcontrol.Visible = false;
            this.barraProgresoDelcontrol.Value = 0;
        }

        /// <summary>
        /// Función que se encarga de ir incrementando el valor de la barra de progreso
        /// </summary>
        /// <param name="valor"></param>
        private void value_BarraProgreso(int valor)
        {
            // Clamps the value to 0..100 and shows the bar: 130 shows 100, -5 shows 0 and 42 shows
            // 42.
            if (valor > 100)
            {
                this.barraProgresoDelcontrol.Value = 100;
                this.barraProgresoDelcontrol.Visible = true;
            }
            else
            {
                if (valor < 0)
                {
                    this.barraProgresoDelcontrol.Value = 0;
                    this.barraProgresoDelcontrol.Visible = true;
                }
                else
                {
                    this.barraProgresoDelcontrol.Value = valor;
                    this.barraProgresoDelcontrol.Visible = true;
                }
            }
        }

        /// <summary>
        /// Función que muestra la barra de progreso
        /// </summary>
        private void ver_BarraProgreso()
        {
            this.barraProgresoDelcontrol.Visible = true;
            this.barraProgresoDelcontrol.Value = 0;
        }

        #endregion

        #region Funciones del canvas

        /// <summary>
        /// Función que enlaza los eventos del canvas con esta función
        /// </summary>
        void GenerarFuncionesInicialesCanvas()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("GenerarFuncionesInicialesCanvas");



            // Zoom starts at 100% for every machine. Only TJX machines are raised to 200% below,
            // and only then is lblZoom updated.
            this.canvas.ZoomPct = 100;

            // Each call adds a full set of canvas subscriptions; running it twice on the same
            // canvas makes every handler fire twice.
            this.canvas.canviomultilineas += new GenericCanvas.BriritorCanvas.CambiarmultilineasEvent(Canvas_canviomultilineas);
            this.canvas.TecladoPress += new GenericCanvas.BriritorCanvas.KeyPress(this.canvas_KeyPress);
            this.canvas.ObjectClick += new GenericCanvas.BriritorCanvas.ObjectClickDelegate(this.briritorCanvas1_ObjectClick);
            this.canvas.ObjectDelete += new GenericCanvas.BriritorCanvas.ObjectActionDelegate(this.briritorCanvas1_ObjectDelete);
            this.canvas.ObjectProperties += new GenericCanvas.BriritorCanvas.ObjectActionDelegate(this.briritorCanvas1_ObjectProperties);
            this.canvas.ObjectMove += new GenericCanvas.BriritorCanvas.ObjectMoveDelegate(this.briritorCanvas1_ObjectMove);
            this.canvas.ObjectCopy += new GenericCanvas.BriritorCanvas.ObjectActionDelegate(this.canvas_ObjectCopy);
            this.canvas.ObjectCut += new GenericCanvas.BriritorCanvas.ObjectActionDelegate(this.canvas_ObjectCut);
            this.canvas.ObjectPaste += new GenericCanvas.BriritorCanvas.ObjectActionDelegate(this.canvas_ObjectPaste);
            this.canvas.ChangeWidth += new GenericCanvas.BriritorCanvas.ObjectActionDelegate(this.canvas_widthCanvas);
            this.canvas.ChangeHeigth += new GenericCanvas.BriritorCanvas.ObjectActionDelegate(this.canvas_heigthCanvas);
            this.canvas.CanvasMouseClick += new GenericCanvas.BriritorCanvas.MouseClick(this.canvas_CanvasMouseClick);
            this.canvas.CanvasMouseDown += new GenericCanvas.BriritorCanvas.MouseDown(this.canvas_CanvasMouseDown);
            this.canvas.ObjectBringToBack += new GenericCanvas.BriritorCanvas.ObjectClickDelegate(this.canvas_BringToBack);
            this.canvas.ObjectBringToFront += new GenericCanvas.BriritorCanvas.ObjectClickDelegate(this.canvas_BringToFront);
            this.canvas.objectDragDrop += new GenericCanvas.BriritorCanvas.DragDropDelegate(this.canvas_DragDrop);
            this.canvas.CanvasMouseUp += new GenericCanvas.BriritorCanvas.MouseUp(this.canvas_MouseUp);
            this.canvas.pnlPublicidad.cerrarPublicidad += new pnlPublicidad.CerrarTodasLasPublicidades(this.PnlPublicidad_cerrarPublicidad);

            this.canvas.ComprobarBarraDeObjetos += new GenericCanvas.BriritorCanvas.ObjectActionDelegate(this.canvas_ActivarBarrasSegunObjetos);          
            this.canvas.NoHayNingunoSeleccionado += new GenericCanvas.BriritorCanvas.NoHayNingunoSeleccionadoEnElCanvas(canvas_ComprobarObjetosSeleccionados);

            // The machine type is compared upper-cased, so "tjx" or "Tjx" also match.
            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
            {
                this.canvas.ZoomPct = 200;
                lblZoom.Text = "Zoom " + canvas.ZoomPct + " %";
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Función que establece que el usuario no tiene que volver a abrir la ventana de publicidad
        /// </summary>
        private void PnlPublicidad_cerrarPublicidad()
        {
            noVolverAAbrirPublicidad = true;
        }

        /// <summary>
        /// Función que actualiza el diccionario si ha cambiado el alto o el ancho de un multilinea.
        /// </summary>
        /// <param name="widht"> ancho del dibujo del multilinea</param>
        /// <param name="height">alto del dibujo del multilinea</param>
        /// <param name="id">id del objeto de la coleccion de canvas.</param>
        private void Canvas_canviomultilineas(double widht, double height, long id)
        {
            // Stores the new multiline drawing size on the object only for TextVariableAplink;
            // unknown ids and other object types are ignored.
            if (ctrl.getColeccionDeObjetos().getObjectCollection() != null)
            {
                if (ctrl.getObject(id) != null)
                {
                    if(ctrl.getObject(id).CanvasObject is TextVariableAplink)
                    {
                        ((TextVariableAplink)ctrl.getObject(id).CanvasObject).Multilinea_Alto = height;
                        ((TextVariableAplink)ctrl.getObject(id).CanvasObject).Multilinea_Ancho = widht;
                    }
                }               
            }
        }

        /// <summary>
        /// Función que refresca el canvas, por si un objeto de texto tiene las variables activas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tree_ChangeObjectVariables_Text(object sender, EventHandler e)
        {


        }

        #region funciones de teclado

        /// <summary>
        /// Función con la que comprobamos que has pulsado la tecla escape para limpiar los datos del canvas
        /// </summary>
        /// <param name="key"></param>
        private void canvas_KeyPress(KeyEventArgs key)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("canvas_KeyPress");

            // Escape clears the system clipboard, which affects every application, ends the
            // held-Control state on the canvas and redraws it.
            if (key.KeyCode == Keys.Escape)
            {
                System.Windows.Forms.Clipboard.Clear();
                canvas.controlApretado = false;
                canvas.RedrawCanvas();

            }
            else
            {
                // Ctrl+Z runs the undo button handler with null sender and args. Escape is tested
                // first, and all other keys are ignored.
                if (key.KeyCode == Keys.Z && key.Control)
                {
                    btnDeshacer_Click(null, null);
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        #endregion
        #endregion Funciones del canvas
    }
}
