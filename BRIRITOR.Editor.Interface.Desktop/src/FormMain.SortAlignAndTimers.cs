/*
 * Holds event handlers and helpers for the main editor window. They switch the object tree between
 * alphabetical and grouped order, pass alignment commands on to the canvas, toggle canvas vertex
 * options, and paint tree nodes and menu colours. Two timer ticks keep form state in step with the
 * controller: one repeats text-object renaming, canvas sizes, object ordering ids, scroll bars and
 * machine-type settings, and the other pings the printer to read its version once. The
 * MirarSiHaAbiertoAlgunArchivo method takes format files dropped in a per-user Process folder and
 * opens each one in a new canvas tab. Most handlers bracket their work with INI/FIN debug logs,
 * and many log and swallow exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;
using System.Net;
using System.IO.Compression;
using Rebex.Net;

using System.Reflection;

using System.Drawing.Printing;
using BRIRITOR.Editor.Interface.Desktop.Properties;

using BRIRITOR.Aplink.API;

using System.Threading;
using AxWMPLib;

using System.Timers;
using BRIRITOR.Editor.Interface.Desktop;


using DraggableTabControl;
using GenericCanvas;


using log4net;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Puts the object tree in alphabetical order, or back in grouped order if it already is.
        /// The Tag values "on"/"off" on the two picture buttons store which view is active, and the
        /// two buttons always hold opposite tags, icons and borders. A null Tag counts as "off", so
        /// the first click on this button sorts.
        /// </summary>
        private void picOrdenarDeAaZ_Click(object sender, EventArgs e)
        {
            // The method name is built by reflection, so these INI/FIN lines stay correct if the
            // method is renamed.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("picOrdenarDeAaZ_Click");
                // When alphabetical view is off, sort a copy of the collection by name and rebuild
                // the tree from it, then show this button as active and the group button as
                // inactive.
                if (picOrdenarDeAaZ.Tag == null || picOrdenarDeAaZ.Tag.Equals("off"))
                {
                    List<BaseObject> lista = ctrl.getColeccionDeObjetos().getObjectCollection();
                    lista = Ordernar(lista);
                    this.refrescarArbolObjetosTree(lista);
                    picOrdenarDeAaZ.Tag = "on";
                    picOrdenarPorGrupos.Tag = "off";
                    picOrdenarPorGrupos.BackgroundImage = Properties.Resources.OrdenarPorGrupos_X;
                    this.picOrdenarPorGrupos.BorderStyle = BorderStyle.None;
                    picOrdenarDeAaZ.BackgroundImage = Properties.Resources.OrdenarAlfabeticamente_Ok;
                    this.picOrdenarDeAaZ.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    // When alphabetical view is already on, rebuild the tree with the overload
                    // that takes no list, which is the grouped view, and swap the tags, icons and
                    // borders back.
                    List<BaseObject> lista = ctrl.getColeccionDeObjetos().getObjectCollection();
                    this.refrescarArbolObjetosTree();
                    picOrdenarDeAaZ.Tag = "off";
                    picOrdenarPorGrupos.Tag = "on";
                    picOrdenarPorGrupos.BackgroundImage = Properties.Resources.OrdenarPorGrupos_Ok;
                    this.picOrdenarPorGrupos.BorderStyle = BorderStyle.FixedSingle;
                    picOrdenarDeAaZ.BackgroundImage = Properties.Resources.OrdenarAlfabeticamente_X;
                    this.picOrdenarDeAaZ.BorderStyle = BorderStyle.None;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failed refresh leaves the tags as
                // they were before the failing step, and the FIN log below still runs.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Mirrors picOrdenarDeAaZ_Click from the group button's side. With this button off (or its
        /// Tag null) it switches to grouped view. With it on, clicking switches to alphabetical
        /// view, so both buttons act as toggles between the same two states.
        /// </summary>
        private void picOrdenarPorGrupos_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("picOrdenarPorGrupos_Click");
                if (picOrdenarPorGrupos.Tag == null || picOrdenarPorGrupos.Tag.Equals("off"))
                {
                    // Tags are set before the tree refresh here, unlike the A–Z handler, so if
                    // refrescarArbolObjetosTree throws, the tags already say "grouped" while the
                    // icons have not changed.
                    picOrdenarDeAaZ.Tag = "off";
                    picOrdenarPorGrupos.Tag = "on";
                    this.refrescarArbolObjetosTree();
                    picOrdenarPorGrupos.BackgroundImage = Properties.Resources.OrdenarPorGrupos_Ok;
                    this.picOrdenarPorGrupos.BorderStyle = BorderStyle.FixedSingle;
                    picOrdenarDeAaZ.BackgroundImage = Properties.Resources.OrdenarAlfabeticamente_X;
                    this.picOrdenarDeAaZ.BorderStyle = BorderStyle.None;
                }
                else
                {
                    picOrdenarDeAaZ.Tag = "on";
                    picOrdenarPorGrupos.Tag = "off";
                    List<BaseObject> lista = ctrl.getColeccionDeObjetos().getObjectCollection();
                    lista = Ordernar(lista);
                    this.refrescarArbolObjetosTree(lista);
                    picOrdenarPorGrupos.BackgroundImage = Properties.Resources.OrdenarPorGrupos_X;
                    this.picOrdenarPorGrupos.BorderStyle = BorderStyle.None;
                    picOrdenarDeAaZ.BackgroundImage = Properties.Resources.OrdenarAlfabeticamente_Ok;
                    this.picOrdenarDeAaZ.BorderStyle = BorderStyle.FixedSingle;
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Sorts in place by Name in ascending order using String.CompareTo, and returns the same
        /// list reference it was given. For each i, the inner loop over j from 0 to i swaps
        /// whenever element i sorts before element j. After step i, the first i+1 entries are in
        /// order. For example, names [C, A, B] become [A, C, B] at i=1, then [A, B, C] at i=2.
        /// </summary>
        private List<BaseObject> Ordernar(List<BaseObject> lista)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("Ordernar");
            for (int i = 0; i < lista.Count; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    // An element whose Name is null is never moved by a comparison in which it is
                    // at position i. A non-null name compared with a null one gives a positive
                    // result, so no swap happens then either.
                    if (lista[i].Name != null)
                    {
                        if (lista[i].Name.CompareTo(lista[j].Name) < 0)
                        {
                            object tmp = lista[i];
                            lista[i] = lista[j];
                            lista[j] = (BaseObject)tmp;
                        }
                    }
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return lista;
        }

        /// <summary>
        /// The four align buttons forward to the canvas menu handlers with null sender and args.
        /// The canvas methods therefore must not depend on those arguments.
        /// </summary>
        private void toolStripButtonAlignLeft_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("toolStripButtonAlignLeft_Click");
            canvas.leftToolStripMenuItem_Click(null, null);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        private void toolStripButtonAlignRight_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("toolStripButtonAlignRight_Click");
            canvas.rightToolStripMenuItem_Click(null, null);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        private void toolStripButtonAlignTop_Click(object sender, EventArgs e)
        {
            Log.Info("toolStripButtonAlignTop_Click");
            canvas.topToolStripMenuItem_Click(null, null);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        private void toolStripButtonAlignBottom_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("toolStripButtonAlignBottom_Click");
            canvas.bottomToolStripMenuItem_Click(null, null);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Toggles whether the canvas draws vertex coordinates and swaps the button icon to match.
        /// Refresh forces a repaint so the change shows at once.
        /// </summary>
        private void verticecordenada_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (canvas.verticeCordenada == false)
            {
                canvas.verticeCordenada = true;
                this.verticecordenada.Image = Properties.Resources.VerticeCordenadaActivo;
                this.canvas.Refresh();
            }
            else
            {

                canvas.verticeCordenada = false;
                this.verticecordenada.Image = Properties.Resources.VerticeCordenada;
                this.canvas.Refresh();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Flips the canvas verticeCentral flag and repaints. There is no icon change for this
        /// option.
        /// </summary>
        private void centrarVerticeEnElCanvas_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (canvas.verticeCentral == true)
            {
                canvas.verticeCentral = false;
            }
            else
            {
                canvas.verticeCentral = true;
            }
            this.canvas.Refresh();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Returns whatever BitmapConverter.QueColorEs reports for the bitmap. There is no FIN log
        /// because the method returns directly.
        /// </summary>
        private Color queColorEsLAImagen(Bitmap bmp)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("queColorEsLAImagen");
            return BitmapConverter.QueColorEs(bmp);
        }



        /// <summary>
        /// Gives every TextLiteralAplink a unique name among the text literals. The first object
        /// with a given name keeps it. Each later one with the same name is renamed to the first
        /// "TextN" (N from 0 upward) that ctrl.ExisteNombreDeObjeto reports as unused. For example,
        /// if Text0 and Text1 are reported as taken, a duplicate becomes Text2. The tree is rebuilt
        /// only if at least one rename happened.
        /// </summary>
        public void refrescarNombresDeObjetosTextoLiteral()
        {
            List<BaseObject> lista = ctrl.ColeccionDeObjetos.getObjectCollection();
            // Holds only names of text literals, keyed by Name. A null Name makes ContainsKey
            // throw ArgumentNullException, which stops the pass at that object.
            Dictionary<string, BaseObject> dic = new Dictionary<string, BaseObject>();
            bool refrescarArbol = false;

            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i] is BRIRITOR.Editor.Domain.TextLiteralAplink)
                {
                    if (dic.ContainsKey(lista[i].Name))
                    {
                        //ha repetido el nombre!
                        //buscar el proximo nombre libre!
                        bool finded = false;
                        // n restarts at 0 for each duplicate, so every rename searches the full
                        // TextN sequence again through the controller.
                        int n = 0;
                        while (!finded)
                        {
                            string s = "Text" + n.ToString();
                            if (ctrl.ExisteNombreDeObjeto(s))
                            {
                                // ja existeix, seguim buscant
                                n++;
                            }
                            else
                            {
                                // no existeix, guardamos el nou nom i el afegim al diccionary
                                lista[i].Name = s;
                                // The new name is recorded so that a later object already carrying
                                // this generated name is itself treated as a duplicate and
                                // renamed.
                                dic.Add(s, lista[i]);
                                //seguir con el proximo
                                finded = true;
                                refrescarArbol = true;
                            }
                        }
                    }
                    else
                    {
                        // Non-text objects are not checked, so a text literal may still share a
                        // name with another kind of object.
                        dic.Add(lista[i].Name, lista[i]);
                    }
                }
            }

            if (refrescarArbol)
            {
                this.refrescarArbolObjetos();
            }
        }

        /// <summary>
        /// Periodic tick that resyncs form and canvas state with the controller. Each step runs in
        /// order inside one try, so an exception in a later step skips the rest of that tick only,
        /// and the next tick tries again.
        /// </summary>
        private void TimerOrdenarIDs_Tick(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("Timer ordenar ids");
                
                // Renaming failures are discarded silently, so the remaining steps of the tick
                // still run.
                try
                {
                    this.refrescarNombresDeObjetosTextoLiteral();
                }
                catch
                {
                }

                // Every branch here sets the image-mode message invisible, whatever the machine
                // type or the saved fixed-as-image setting.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                {
                    if (configuracion.getFijosComoImagenesGuardada().ToString().ToUpper().Equals("NO"))
                    {
                        this.mensajeEnviarComoImagenActivada.Visible = false;
                    }
                    else
                    {
                        this.mensajeEnviarComoImagenActivada.Visible = false;
                    }
                }
                else
                {
                    this.mensajeEnviarComoImagenActivada.Visible = false;
                }

                // Animates the version-loading bar by 20 per tick while the verPrgBarDeLeerVersion
                // flag is set. Starting at 0, it goes 20, 40, 60, 80, 100 over five ticks. The
                // sixth tick sees exactly 100, hides the bar and clears the flag.
                if (verPrgBarDeLeerVersion)
                {
                    prgBarCargandoVersion.Visible = true;
                    if (prgBarCargandoVersion.Value < 100 && prgBarCargandoVersion.Value + 20 <= 100)
                    {
                        prgBarCargandoVersion.Value = prgBarCargandoVersion.Value + 20;
                        this.prgBarCargandoVersion.Refresh();
                    }
                    else if (prgBarCargandoVersion.Value == 100)
                    {
                        prgBarCargandoVersion.Visible = false;
                        verPrgBarDeLeerVersion = false;
                    }
                }

                // Copies the machine's head count to the canvas each tick, and marks the machine
                // as modal when it has any modal printers. The flag is only set to true here,
                // never reset.
                if (this.canvas != null && this.ctrl != null && this.ctrl.machine != null && this.ctrl.machine.PMAQUINA != null)
                {
                    this.canvas.cabezales = this.ctrl.machine.PMAQUINA.HEADS;
                    if (this.ctrl.machine.modalsPrinters.Count > 0)
                    {
                        this.ctrl.machine.IsModalPrinter = true;
                    }
                }

                // Pushes the canvas size in millimetres to the controller, and copies each label
                // object's Id into its canvas object's intIdOrden, so the canvas ordering follows
                // the ids.
                if (this.ctrl != null)
                {
                    this.ctrl.canvasWidth = this.canvas.intCanvasWidthMilimeters;
                    this.ctrl.canvasHeigth = this.canvas.intCanvasHeightMilimeters;

                    if (this.ctrl.ColeccionDeObjetos != null)
                    {
                        foreach (LabelObject lo in this.ctrl.ColeccionDeObjetos)
                        {
                            lo.CanvasObject.intIdOrden = lo.Id;
                        }
                    }
                }

                // Scroll bars are rebuilt only when the form size differs from the last recorded
                // size. Storing the new size afterwards stops this from repeating on every tick.
                if (this.SizeOriginal != this.Size)
                {
                    this.IniciarScrollBars();
                    this.SizeOriginal = this.Size;
                }

                // Any machine type whose text contains "TJX" (case-insensitive) disables the
                // add-shift button and puts the canvas in TJX mode. Any other non-null type
                // enables it again.
                if (this.ctrl != null && this.ctrl.machine != null && this.ctrl.machine.PMAQUINA != null && this.ctrl.machine.PMAQUINA.TYPE != null)
                {
                    if (this.ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                    {
                        this.btnAddTurno.Enabled = false;
                        this.canvas.EsTJX = true;
                    }
                    else
                    {
                        this.canvas.EsTJX = false;
                        this.btnAddTurno.Enabled = true;
                    }
                }

                Log.Info("Salir Timer ordenar ids");
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Pings the printer's IP with a 500 ms timeout and reads its version once after the first
        /// successful reply. A failed ping sets noHayConexionEnImpresora, shows the refresh icon,
        /// marks the machine as disconnected and shows "V-?" in dark red. While that flag stays
        /// set, later ticks skip the ping and only log.
        /// </summary>
        private void timerPreguntarVersionImpresoras_Tick(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("timer version de impresora");
                if (!noHayConexionEnImpresora)
                {
                    //PING 
                    int timeout = 500;
                    // IPAddress.Parse throws on a malformed PRINTER_IP. The catch below logs it
                    // and the tick ends without changing the connection state.
                    System.Net.IPAddress ip = System.Net.IPAddress.Parse(this.ctrl.machine.PRINTER_IP);
                    PingReply r;
                    using (Ping p = new Ping())
                    {
                        r = p.Send(ip, timeout);
                    }
                    // versionleida stops preguntarVersionDeImpresora from being called on every
                    // tick while the printer keeps answering. It is reset on failure, so the
                    // version is read again after a later successful ping.
                    if (r.Status == IPStatus.Success)
                    {
                        if (versionleida == false)
                        {
                            preguntarVersionDeImpresora();
                            versionleida = true;
                        }
                    }
                    else
                    {
                        noHayConexionEnImpresora = true;
                        picRefrescarVersion.Visible = true;
                        picMaquinaConectada.BackgroundImage = Properties.Resources.MaquinaDesconectada;
                        picMaquinaConectada.Tag = null;
                        picMaquinaConectada.BackgroundImageLayout = ImageLayout.Zoom;
                        lblVersionDeLaMaquina.Text = string.Empty;
                        this.lblVersionDeLaMaquina.Text = "V-?";
                        this.lblVersionDeLaMaquina.Refresh();
                        this.lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
                        this.prgBarCargandoVersion.Visible = false;
                        this.versionleida = false;
                    }
                }
                // This line runs even when the ping was skipped. It reads PMAQUINA, so a null
                // PMAQUINA sends control to the catch.
                Log.Info("Version de impresora: " + this.ctrl.machine.PMAQUINA.NAME);
                Log.Info("Salir del timer version de impresora");
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Opens format files handed over through a Process folder under the user's profile. Each
        /// file there is deleted first, and its file name is then looked up under
        /// C:/BRIRITOR/FORMAT/. Only names ending in ".ubf" are opened, each in a new canvas tab.
        /// When the dongle is present, a format whose name matches an open tab shows a warning and
        /// ends the whole method.
        /// </summary>
        private void MirarSiHaAbiertoAlgunArchivo()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("MirarSiHaAbiertoAlgunArchivo");
                String productName = string.Empty;

                // The product name comes from the executing assembly's AssemblyProductAttribute,
                // or from the entry assembly's name if the attribute is absent. It names the
                // per-product folder.
                object[] att = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (att.Length == 0)
                {
                    productName = Assembly.GetEntryAssembly().GetName().Name;
                }
                else
                {
                    productName = ((AssemblyProductAttribute)att[0]).Product;
                }
                // Goes up from LocalApplicationData. On OS major version 6 or later,
                // C:\Users\<user>\AppData\Local becomes C:\Users\<user>\AppData and then
                // C:\Users\<user>. On older versions only the first step is taken.
                string winPath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    winPath = Directory.GetParent(winPath).ToString();
                }

                // Copies the current canvas size in millimetres to the form and controller before
                // any file opens, but only when the canvas has a positive size.
                if (this.canvas != null && this.canvas.intCanvasWidth > 0 && this.canvas.intCanvasHeight > 0)
                {
                    this.Canvas_alto = this.canvas.intCanvasHeightMilimeters;
                    this.Canvas_ancho = this.canvas.intCanvasWidthMilimeters;
                    if (ctrl != null)
                    {
                        ctrl.canvasHeigth = this.Canvas_alto;
                        ctrl.canvasWidth = this.Canvas_ancho;
                    }
                }

                string processFolder = System.IO.Path.Combine(winPath + "\\" + productName.ToString(), "Process");
                if (Directory.Exists(processFolder))
                {
                    String[] files = Directory.GetFiles(processFolder);
                    for (int j = 0; j < files.Length; j++)
                    {
                        Log.Info("MirarSiHaAbiertoAlgunArchivo 2");    // BRIRITOR V184.7
                        //Borrar archivo de carpeta process
                        String fileName = Path.GetFileName(files[j].ToString());
                        // The handed-over file is removed before it is opened. A file that fails
                        // to open, or is skipped because it is not .ubf, is not retried on a later
                        // call.
                        File.Delete(files[j]);
                        String pathABrirFormato1 = Path.Combine("C:/BRIRITOR/FORMAT/", fileName);
                        // The extension check is an exact, case-sensitive match on ".ubf".
                        if (Path.GetExtension(pathABrirFormato1).Equals(".ubf"))
                        {
                            Log.Info("MirarSiHaAbiertoAlgunArchivo 3"); // BRIRITOR V184.7

                            bool abriendo = true;

                            // pAbrirFormulario is set for every .ubf file, whether or not it ends
                            // up being opened.
                            this.pAbrirFormulario = true;

                            if (DongleNotFound == false)
                            {
                                Log.Info("MirarSiHaAbiertoAlgunArchivo 4"); // BRIRITOR V184.7

                                // COMPROBAR QUE NO SE HA ABIERTO ANTES, si se ha abierto mostrar un mensaje de error 
                                abriendo = false;

                                for (int h = 0; h < tabsCanvas.TabPages.Count; h++)
                                {
                                    Log.Info("MirarSiHaAbiertoAlgunArchivo 5"); // BRIRITOR V184.7

                                    String nombre = tabsCanvas.TabPages[h].Text;
                                    nombre = nombre.Replace("        ", "");
                                    if (nombre.Equals(Path.GetFileNameWithoutExtension(pathABrirFormato1)) || nombre.Equals(pathABrirFormato1.Replace(".ubf", "")))
                                    {
                                        Log.Info("MirarSiHaAbiertoAlgunArchivo 6"); // BRIRITOR V184.7

                                        new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning") + " [ " + nombre + " ]", ctrl.Traductor("Tab_Multiples_Doc_Format_Exist"), (int)frmMensajeUnicoOk.tipoIcono.aviso, true, false, "", 0, "") { ShowInTaskbar = false }.ShowDialog();
                                        // Returning here also skips the remaining files in the
                                        // folder and the tree and canvas refresh at the end of the
                                        // loop.
                                        return;
                                    }
                                    else
                                    {
                                        Log.Info("MirarSiHaAbiertoAlgunArchivo 8"); // BRIRITOR V184.7

                                        abriendo = true;

                                        Log.Info("MirarSiHaAbiertoAlgunArchivo 9"); // BRIRITOR V184.7
                                    }
                                }
                            }

                            if (abriendo) // BRIRITOR V184.7
                            {
                                Log.Info("MirarSiHaAbiertoAlgunArchivo 10"); // BRIRITOR V184.7

                                if (DongleNotFound == false)
                                {
                                    Log.Info("MirarSiHaAbiertoAlgunArchivo 11"); // BRIRITOR V184.7
                                    // The ".ubf" suffix is removed before the tab is created and
                                    // Abrir is called, so Abrir receives the path without an
                                    // extension.
                                    pathABrirFormato1 = pathABrirFormato1.Replace(".ubf", "");
                                    this.CrearUnCanvasNuevo(this.tabsCanvas.TabPages.Count - 1, pathABrirFormato1);
                                    this.tabsCanvas.SelectedTab.Text = pathABrirFormato1 + "        ";
                                    double retornMax = Abrir(pathABrirFormato1);
                                    Log.Info("MirarSiHaAbiertoAlgunArchivo 12"); // BRIRITOR V184.7

                                    // A positive return from Abrir becomes the canvas width and
                                    // resets zoom to 100%. A return of zero or less leaves the
                                    // width and zoom as they were.
                                    if (retornMax > 0)
                                    {
                                        this.Canvas_ancho = retornMax;
                                        this.canvas.ZoomPct = 100;
                                        this.lblZoom.Text = "Zoom " + this.canvas.ZoomPct + " %";
                                        
                                        Log.Info("MirarSiHaAbiertoAlgunArchivo 13"); // BRIRITOR V184.7
                                    }

                                    // An exact "tjx" machine type (case-insensitive) overrides the
                                    // zoom with 200%, even after the 100% set just above.
                                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("tjx"))
                                    {
                                        this.canvas.ZoomPct = 200;
                                        this.lblZoom.Text = "Zoom " + this.canvas.ZoomPct + " %";
                                        
                                        Log.Info("MirarSiHaAbiertoAlgunArchivo 14"); // BRIRITOR V184.7
                                    }
                                    Log.Info("MirarSiHaAbiertoAlgunArchivo 15"); // BRIRITOR V184.7
                                }
                                else
                                {
                                    // Without the dongle, when a canvas already exists the user is
                                    // first asked whether to save it. Handle_SaveLabel runs only
                                    // on a yes answer, and the file is opened either way, with the
                                    // same steps as the dongle branch.
                                    if (bolTeCanvis)
                                    {
                                        frmMensajePreguntaSioNo f1 = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Save_Format"));//¿Desea guardar los cambios realizados en el formato abierto?
                                        f1.BringToFront();
                                        f1.ShowInTaskbar = false;
                                        f1.ShowDialog();
                                        if (f1.RespuestaAfirmativa)
                                        {
                                            this.Handle_SaveLabel(false);
                                        }
                                    }


                                    pathABrirFormato1 = pathABrirFormato1.Replace(".ubf", "");
                                    this.CrearUnCanvasNuevo(this.tabsCanvas.TabPages.Count - 1, pathABrirFormato1);
                                    this.tabsCanvas.SelectedTab.Text = pathABrirFormato1 + "        ";
                                    double retornMax = Abrir(pathABrirFormato1);
                                    if (retornMax > 0)
                                    {
                                        this.Canvas_ancho = retornMax;
                                        this.canvas.ZoomPct = 100;
                                        this.lblZoom.Text = "Zoom " + this.canvas.ZoomPct + " %";
                                    }

                                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("tjx"))
                                    {
                                        this.canvas.ZoomPct = 200;
                                        this.lblZoom.Text = "Zoom " + this.canvas.ZoomPct + " %";
                                    }
                                }

                            }

                        }

                        // These lines run once for every file in the folder, including files that
                        // were not .ubf, and the form is maximized each time.
                        this.refrescarListaDeColeccionesMultidocumentos();
                        this.canvas.Refresh();
                        this.refrescarArbolObjetosTree();
                        this.WindowState = FormWindowState.Maximized;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// On hovering a top menu entry, every menu item is first reset to black and then the
        /// hovered item is coloured dark blue. Each language item is checked only if its text
        /// matches the translated current language name, case-insensitively.
        /// </summary>
        private void EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            this.mnuMainFileCambiarColorANegro();
            if (sender is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)sender).ForeColor = Color.FromArgb(0, 32, 91);
            }
            if (mnuToolsLanguage.DropDownItems.Count > 0)
            {
                for (int m = 0; m < mnuToolsLanguage.DropDownItems.Count; m++)
                {
                    if (mnuToolsLanguage.DropDownItems[m].Text.ToString().ToUpper().Equals(this.ctrl.Traductor("Frm_Tag_Language_Name").ToString().ToUpper()))
                    {
                        ((ToolStripMenuItem)mnuToolsLanguage.DropDownItems[m]).CheckState = CheckState.Checked;
                    }
                    else
                    {
                        ((ToolStripMenuItem)mnuToolsLanguage.DropDownItems[m]).CheckState = CheckState.Unchecked;
                    }
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Sets the fore colour to black on three levels: main menu items, their drop-down items,
        /// and one level below those. Deeper levels are not touched. Separators are skipped before
        /// the casts, so every other item at the first two levels must be a ToolStripMenuItem or
        /// the cast throws.
        /// </summary>
        private void mnuMainFileCambiarColorANegro()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            for (int i = 0; i < mnuMainMenu.Items.Count; i++)
            {
                mnuMainMenu.Items[i].ForeColor = Color.Black;
                if (!(mnuMainMenu.Items[i] is ToolStripSeparator))
                {
                    for (int j = 0; j < ((ToolStripMenuItem)mnuMainMenu.Items[i]).DropDownItems.Count; j++)
                    {
                        ((ToolStripMenuItem)mnuMainMenu.Items[i]).DropDownItems[j].ForeColor = Color.Black;
                        if (!(((ToolStripMenuItem)mnuMainMenu.Items[i]).DropDownItems[j] is ToolStripSeparator))
                        {
                            for (int k = 0; k < ((ToolStripMenuItem)((ToolStripMenuItem)mnuMainMenu.Items[i]).DropDownItems[j]).DropDownItems.Count; k++)
                            {
                                ((ToolStripMenuItem)((ToolStripMenuItem)mnuMainMenu.Items[i]).DropDownItems[j]).DropDownItems[k].ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Owner-draws object tree nodes in Tahoma 10. The state is compared with ==, so only a
        /// state of exactly Selected or exactly Focused gets the sandy brown fill. Combined flags,
        /// such as Selected together with Focused, fall to the plain branch that draws text only.
        /// </summary>
        private void treeObjects_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                if (e.State == TreeNodeStates.Selected)
                {
                    Log.Info("1");
                    Color NodeColor = Color.SandyBrown;
                    Log.Info("2");
                    // Brush and font are created per node and disposed by the using blocks. The
                    // stock Brushes.DarkBlue is shared and must not be disposed.
                    using (Brush b = new SolidBrush(NodeColor))
                    using (System.Drawing.Font f = new System.Drawing.Font("Tahoma", 10F))
                    {
                        Log.Info("3");
                        e.Graphics.FillRectangle(b, e.Bounds);
                        Log.Info("4");
                        e.Graphics.DrawString(e.Node.Text, f, Brushes.DarkBlue, e.Bounds);
                    }
                }
                else if (e.State == TreeNodeStates.Focused)
                {
                    Log.Info("5");
                    Color NodeColor = Color.SandyBrown;
                    Log.Info("6");
                    using (Brush b = new SolidBrush(NodeColor))
                    using (System.Drawing.Font f = new System.Drawing.Font("Tahoma", 10F))
                    {
                        Log.Info("7");
                        e.Graphics.FillRectangle(b, e.Bounds);
                        Log.Info("8");
                        e.Graphics.DrawString(e.Node.Text, f, Brushes.DarkBlue, e.Bounds);
                    }
                }
                else
                {
                    using (System.Drawing.Font f = new System.Drawing.Font("Tahoma", 10F))
                    {
                        e.Graphics.DrawString(e.Node.Text, f, Brushes.DarkBlue, e.Bounds);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                Log.Info("ERROR treeObjects_DrawNode: " + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Owner-draws data source tree nodes in Arial 10. Only the exact combination Focused plus
        /// Selected is filled with moccasin. Every other state, including Selected alone, draws
        /// black text without a background.
        /// </summary>
        private void treeDataSources_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("treeDataSources_DrawNode");
            if (e.State == (TreeNodeStates.Focused | TreeNodeStates.Selected))
            {
                using (Brush b = new SolidBrush(Color.Moccasin))
                using (System.Drawing.Font f = new System.Drawing.Font("Arial", 10F))
                {
                    e.Graphics.FillRectangle(b, e.Bounds);
                    e.Graphics.DrawString(e.Node.Text, f, Brushes.Black, e.Bounds);
                }
            }
            else
            {
                using (System.Drawing.Font f = new System.Drawing.Font("Arial", 10F))
                {
                    e.Graphics.DrawString(e.Node.Text, f, Brushes.Black, e.Bounds);
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }
}
