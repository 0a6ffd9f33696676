/*
 * Shows three lists built from fixed folders under C:/BRIRITOR: format files, configuration files,
 * and images that no format uses. From these lists the user can preview an entry, delete checked
 * entries, delete every unreferenced entry, or pick a format to open. Each list is a TreeView with
 * one root whose direct children are files with their full path in Tag; format and configuration
 * files also get two detail children holding creation and last-access times. Colour carries state:
 * green means a partner of the same base name exists, red means it does not, and the summary
 * counts and the delete-all-unused-configurations action read that red back. After any deletion
 * the handlers rebuild all three lists alphabetically and rewrite the summary messages.
 */
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.LimpiarFicherosAntiguos
{
    public partial class frmCleanFiles : Form
    {

        /// <summary>
        /// Used by the delete handlers to record the failing method's full name and the whole
        /// exception before the message is shown to the user.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// Supplies translated text, the preview bitmap of a format and the list of image names
        /// reported as used; it is set in the constructor before any list is filled, so every fill
        /// method can rely on it.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Results exposed after the form closes: pabrirFormato becomes true only in
        /// picAbrirFormato_Click when the preview shows a .ubf file, and pNombreFormato then holds
        /// that file's full path.
        /// </summary>
        public String pNombreFormato = String.Empty;
        public bool pabrirFormato;

        /// <summary>
        /// The order of steps matters: InitializeComponent must create the controls before
        /// ConfigurarIdiomas writes their texts, and treeFormats must be filled before the
        /// configuration list, whose colouring searches treeFormats by name.
        /// </summary>
        public frmCleanFiles(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            ConfigurarIdiomas();
            // Formats first, because the configuration fill below looks up each configuration's
            // matching format name in this tree.
            this.llenarFormatosPorOrdenAlfabetico();
            this.llenarConfiguracionesPorOrdenAlfabetico();
            // Images last; this fill opens a progress object while it gathers the used-image list
            // and compares it with the folder.
            this.llenarImagenesNoUtilizadasPorOrdenAlfabetico();

            // Each summary line is written only when its tree has a root with at least one file
            // node, so a missing or empty folder writes nothing for that list.
            if (treeFormats.Nodes.Count > 0 && treeFormats.Nodes[0].Nodes.Count > 0)
            {
                // The translated template gets the number of file nodes under the root; detail
                // lines are grandchildren and are not counted, so 12 files in FORMAT give 12.
                escribirLinea(String.Format(ctrl.Traductor("frmCleanMsmFormats"), treeFormats.Nodes[0].Nodes.Count));
            }

            if (treeConfigurations.Nodes.Count > 0 && treeConfigurations.Nodes[0].Nodes.Count > 0)
            {
                if (treeConfigurations.Nodes.Count > 0 && treeConfigurations.Nodes[0].Nodes.Count > 0)
                {
                    // Counts only the red configurations, those with no listed format of the same
                    // name; if treeFormats had no files, no configuration was coloured and this
                    // gives 0.
                    int contador = this.ContarPorColor(treeConfigurations.Nodes[0].Nodes, Color.Red);
                    escribirLinea(String.Format(ctrl.Traductor("frmCleanMsmConfigurationFiles"), contador));
                }
            }

            if (treeImagesNoUtilizadas.Nodes.Count > 0 && treeImagesNoUtilizadas.Nodes[0].Nodes.Count > 0)
            {
                // Every node in this tree is coloured red, so the plain child count is already the
                // number of unreferenced images.
                escribirLinea(String.Format(ctrl.Traductor("frmCleanMsmImagesFiles"), treeImagesNoUtilizadas.Nodes[0].Nodes.Count));
            }
        }

        /// <summary>
        /// Configura la aplicación para mostrarse en varios idiomas.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            // Labels and radio texts replace the designer's English defaults with ctrl.Traductor
            // lookups by key, so this must run after InitializeComponent.
            lblFontSize.Text = ctrl.Traductor("frmCleanFormatFiles");
            lblConfigNotReferenced.Text = ctrl.Traductor("frmCleanConfigNotReferenced");
            lblImagesNotReferenced.Text = ctrl.Traductor("frmCleanImagesNotReferenced");

            rdoOrdenarPorOrdenAlfabetico.Text = ctrl.Traductor("frmCleanAlphabeticalOrder");
            rdoOrdenarPorCreacion.Text = ctrl.Traductor("frmCleanCretionOrder");
            rdoOrdenarPorUltimoAcceso.Text = ctrl.Traductor("frmCleanSortLastAcces");
            rdoExpandAll.Text = ctrl.Traductor("frmCleanExpandAll");
            rdoCollect.Text = ctrl.Traductor("frmCleanCollect");
        }

        /// <summary>
        /// Lists every file in C:/BRIRITOR/FORMAT/ under one root node, sorted by name. When the
        /// folder does not exist, the tree keeps its previous contents, because Clear only runs
        /// inside the check.
        /// </summary>
        private void llenarFormatosPorOrdenAlfabetico()
        {
            if (Directory.Exists("C:/BRIRITOR/FORMAT/") == true)
            {

                treeFormats.Nodes.Clear();

                TreeNode root = treeFormats.Nodes.Add("C:/BRIRITOR/FORMAT/");
                // GetFiles returns only top-level files, so anything inside subfolders of FORMAT
                // is never listed or offered for deletion.
                string[] files = Directory.GetFiles("C:/BRIRITOR/FORMAT/");
                List<FileInfo> listaArchivos = new List<FileInfo>();

                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = new FileInfo(files[i]);
                    listaArchivos.Add(file);
                }

                // Sorting is by FileInfo.Name with the default string comparer; entries with equal
                // keys keep the order GetFiles returned, since LINQ orderby is stable.
                var myData = (from x in listaArchivos
                              orderby x.Name
                              select x).ToArray();

                for (int i = 0; i < myData.Length; i++)
                {
                    // The node text is the bare file name; this text is what EstaEnElArbol later
                    // matches configuration names against, so it must stay the plain name.
                    TreeNode node = root.Nodes.Add(Path.GetFileName(myData[i].Name));
                    // The two detail children carry no Tag; the select and delete handlers resolve
                    // them through their parent's Tag instead.
                    node.Nodes.Add("Creation time: " + myData[i].CreationTime.ToString());
                    node.Nodes.Add("Last acces: " + myData[i].LastAccessTime.ToString());

                    // Tag keeps the full path, which preview, deletion and the open action all
                    // read.
                    node.Tag = myData[i].FullName;
                    // Pairs a format with its configuration by file name: "label.ubf" is looked
                    // for as "C:/BRIRITOR/CONFIGURATION/label.ubc". Green means that file exists;
                    // red means it does not. Replace acts on every ".ubf" in the name, not only
                    // the extension.
                    string rutaConfiguracion = Path.GetFileName(myData[i].Name).Replace(".ubf", ".ubc");
                    rutaConfiguracion = "C:/BRIRITOR/CONFIGURATION/" + rutaConfiguracion;
                    if (File.Exists(rutaConfiguracion))
                    {
                        node.ForeColor = Color.Green;
                    }
                    else
                    {
                        node.ForeColor = Color.Red;
                    }
                }
                // Expanding only the root shows the file names while each file's detail lines stay
                // folded.
                root.Expand();
            }
            // The sort options are reset even when the folder is missing, and then this method's
            // own option is checked so the radio group shows the order just applied.
            this.desCheckear();
            this.rdoOrdenarPorOrdenAlfabetico.Checked = true;
        }

        /// <summary>
        /// Same build as llenarFormatosPorOrdenAlfabetico, but files are ordered by last access
        /// time, oldest first, and the last-access option is checked at the end.
        /// </summary>
        private void llenarFormatosPorUltimoAcceso()
        {
            if (Directory.Exists("C:/BRIRITOR/FORMAT/") == true)
            {

                treeFormats.Nodes.Clear();

                TreeNode root = treeFormats.Nodes.Add("C:/BRIRITOR/FORMAT/");
                string[] files = Directory.GetFiles("C:/BRIRITOR/FORMAT/");
                List<FileInfo> listaArchivos = new List<FileInfo>();

                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = new FileInfo(files[i]);
                    listaArchivos.Add(file);
                }

                var myData = (from x in listaArchivos
                              orderby x.LastAccessTime
                              select x).ToArray();

                for (int i = 0; i < myData.Length; i++)
                {
                    TreeNode node = root.Nodes.Add(Path.GetFileName(myData[i].Name));
                    node.Nodes.Add("Creation time: " + myData[i].CreationTime.ToString());
                    node.Nodes.Add("Last acces: " + myData[i].LastAccessTime.ToString());

                    node.Tag = myData[i].FullName;
                    string rutaConfiguracion = Path.GetFileName(myData[i].Name).Replace(".ubf", ".ubc");
                    rutaConfiguracion = "C:/BRIRITOR/CONFIGURATION/" + rutaConfiguracion;
                    if (File.Exists(rutaConfiguracion))
                    {
                        node.ForeColor = Color.Green;
                    }
                    else
                    {
                        node.ForeColor = Color.Red;
                    }
                }
                root.Expand();
            }
            this.desCheckear();
            this.rdoOrdenarPorUltimoAcceso.Checked = true;
        }

        /// <summary>
        /// Same build as llenarFormatosPorOrdenAlfabetico, but files are ordered by creation time,
        /// oldest first, and the creation option is checked at the end.
        /// </summary>
        private void llenarFormatosPorCreacion()
        {
            if (Directory.Exists("C:/BRIRITOR/FORMAT/") == true)
            {

                treeFormats.Nodes.Clear();

                TreeNode root = treeFormats.Nodes.Add("C:/BRIRITOR/FORMAT/");
                string[] files = Directory.GetFiles("C:/BRIRITOR/FORMAT/");
                List<FileInfo> listaArchivos = new List<FileInfo>();

                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = new FileInfo(files[i]);
                    listaArchivos.Add(file);
                }

                var myData = (from x in listaArchivos
                              orderby x.CreationTime
                              select x).ToArray();

                for (int i = 0; i < myData.Length; i++)
                {
                    TreeNode node = root.Nodes.Add(Path.GetFileName(myData[i].Name));
                    node.Nodes.Add("Creation time: " + myData[i].CreationTime.ToString());
                    node.Nodes.Add("Last acces: " + myData[i].LastAccessTime.ToString());

                    node.Tag = myData[i].FullName;
                    string rutaConfiguracion = Path.GetFileName(myData[i].Name).Replace(".ubf", ".ubc");
                    rutaConfiguracion = "C:/BRIRITOR/CONFIGURATION/" + rutaConfiguracion;
                    if (File.Exists(rutaConfiguracion))
                    {
                        node.ForeColor = Color.Green;
                    }
                    else
                    {
                        node.ForeColor = Color.Red;
                    }
                }
                root.Expand();
            }
            this.desCheckear();
            this.rdoOrdenarPorCreacion.Checked = true;
        }


        /// <summary>
        /// Lists every file in C:/BRIRITOR/CONFIGURATION/ sorted by name and colours each one by
        /// whether a format of the same name is listed. This depends on treeFormats being filled
        /// first.
        /// </summary>
        private void llenarConfiguracionesPorOrdenAlfabetico()
        {
            // Any exception is swallowed and leaves the tree as far as it got; for example, if
            // GetFiles fails after Clear, the tree shows a root with no files and the sort options
            // are not updated.
            try
            {

            
            if (Directory.Exists("C:/BRIRITOR/CONFIGURATION/") == true)
            {
                treeConfigurations.Nodes.Clear();

                TreeNode root = treeConfigurations.Nodes.Add("C:/BRIRITOR/CONFIGURATION/");
                string[] files = Directory.GetFiles("C:/BRIRITOR/CONFIGURATION/");
                List<FileInfo> listaArchivos = new List<FileInfo>();

                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = new FileInfo(files[i]);
                    listaArchivos.Add(file);
                }

                var myData = (from x in listaArchivos
                              orderby x.Name
                              select x).ToArray();

                for (int i = 0; i < myData.Length; i++)
                {
                    TreeNode node = root.Nodes.Add(Path.GetFileName(myData[i].Name));
                    node.Nodes.Add("Creation time: " + myData[i].CreationTime.ToString());
                    node.Nodes.Add("Last acces: " + myData[i].LastAccessTime.ToString());
                    node.Tag = myData[i].FullName;
                    // When treeFormats has no file nodes, the colour stays at its default, so the
                    // node is neither red nor green and is skipped by ContarPorColor and by the
                    // delete-all-unused action.
                    if (treeFormats.Nodes.Count > 0 && treeFormats.Nodes[0].Nodes.Count > 0)
                    {
                        // The format name is derived from the Tag's file name by swapping .ubc for
                        // .ubf, so "label.ubc" is looked up as "label.ubf"; Replace acts on every
                        // occurrence in the name.
                        string rutaAComprobar = Path.GetFileName(node.Tag.ToString()); ;
                        rutaAComprobar = rutaAComprobar.Replace(".ubc", ".ubf");
                        // Only the root's direct children are searched, so detail lines such as
                        // "Creation time: ..." can never match a file name.
                        if (this.EstaEnElArbol(treeFormats.Nodes[0].Nodes, rutaAComprobar) == null)
                        {
                            //EL NODO no esta en el árbol
                            node.ForeColor = Color.Red;
                        }
                        else
                        {
                            //EL NODO si esta en el árbol
                            node.ForeColor = Color.Green;
                        }
                    }
                }

                root.Expand();
            }
            this.desCheckear();
            // Because this runs after the format fill, the alphabetical option ends up checked in
            // the constructor and in the alphabetical handler.
            this.rdoOrdenarPorOrdenAlfabetico.Checked = true;
            }
            catch {}
        }

        /// <summary>
        /// Same as llenarConfiguracionesPorOrdenAlfabetico but ordered by last access time, oldest
        /// first; its colours depend on the format list that the last-access handler fills just
        /// before calling it.
        /// </summary>
        private void llenarConfiguracionesPorUltimoAcceso()
        {
            try
            {


                if (Directory.Exists("C:/BRIRITOR/CONFIGURATION/") == true)
                {
                    treeConfigurations.Nodes.Clear();

                    TreeNode root = treeConfigurations.Nodes.Add("C:/BRIRITOR/CONFIGURATION/");
                    string[] files = Directory.GetFiles("C:/BRIRITOR/CONFIGURATION/");
                    List<FileInfo> listaArchivos = new List<FileInfo>();

                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo file = new FileInfo(files[i]);
                        listaArchivos.Add(file);
                    }

                    var myData = (from x in listaArchivos
                                  orderby x.LastAccessTime
                                  select x).ToArray();

                    for (int i = 0; i < myData.Length; i++)
                    {
                        TreeNode node = root.Nodes.Add(Path.GetFileName(myData[i].Name));
                        node.Nodes.Add("Creation time: " + myData[i].CreationTime.ToString());
                        node.Nodes.Add("Last acces: " + myData[i].LastAccessTime.ToString());
                        node.Tag = myData[i].FullName;
                        if (treeFormats.Nodes.Count > 0 && treeFormats.Nodes[0].Nodes.Count > 0)
                        {
                            string rutaAComprobar = Path.GetFileName(node.Tag.ToString()); ;
                            rutaAComprobar = rutaAComprobar.Replace(".ubc", ".ubf");
                            if (this.EstaEnElArbol(treeFormats.Nodes[0].Nodes, rutaAComprobar) == null)
                            {
                                //EL NODO no esta en el árbol
                                node.ForeColor = Color.Red;
                            }
                            else
                            {
                                //EL NODO si esta en el árbol
                                node.ForeColor = Color.Green;
                            }
                        }
                    }

                    root.Expand();
                }
                this.desCheckear();
                this.rdoOrdenarPorUltimoAcceso.Checked = true;
            }
            catch { }
        }

        /// <summary>
        /// Same as llenarConfiguracionesPorOrdenAlfabetico but ordered by creation time, oldest
        /// first, again relying on treeFormats being filled first.
        /// </summary>
        private void llenarConfiguracionesPorCreacion()
        {
            try
            {

                if (Directory.Exists("C:/BRIRITOR/CONFIGURATION/") == true)
                {
                    treeConfigurations.Nodes.Clear();

                    TreeNode root = treeConfigurations.Nodes.Add("C:/BRIRITOR/CONFIGURATION/");
                    string[] files = Directory.GetFiles("C:/BRIRITOR/CONFIGURATION/");
                    List<FileInfo> listaArchivos = new List<FileInfo>();

                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo file = new FileInfo(files[i]);
                        listaArchivos.Add(file);
                    }

                    var myData = (from x in listaArchivos
                                  orderby x.CreationTime
                                  select x).ToArray();

                    for (int i = 0; i < myData.Length; i++)
                    {
                        TreeNode node = root.Nodes.Add(Path.GetFileName(myData[i].Name));
                        node.Nodes.Add("Creation time: " + myData[i].CreationTime.ToString());
                        node.Nodes.Add("Last acces: " + myData[i].LastAccessTime.ToString());
                        node.Tag = myData[i].FullName;
                        if (treeFormats.Nodes.Count > 0 && treeFormats.Nodes[0].Nodes.Count > 0)
                        {
                            string rutaAComprobar = Path.GetFileName(node.Tag.ToString()); ;
                            rutaAComprobar = rutaAComprobar.Replace(".ubc", ".ubf");
                            if (this.EstaEnElArbol(treeFormats.Nodes[0].Nodes, rutaAComprobar) == null)
                            {
                                //EL NODO no esta en el árbol
                                node.ForeColor = Color.Red;
                            }
                            else
                            {
                                //EL NODO si esta en el árbol
                                node.ForeColor = Color.Green;
                            }
                        }
                    }

                    root.Expand();
                }
                this.desCheckear();
                this.rdoOrdenarPorCreacion.Checked = true;
            }
            catch { }
        }

        /// <summary>
        /// Lists the images in C:/BRIRITOR/IMAGES whose names no format uses, sorted by name, under
        /// a fixed root title.
        /// </summary>
        private void llenarImagenesNoUtilizadasPorOrdenAlfabetico()
        {
            // Declared outside the try so the catch can close it; it stays null if its own
            // construction throws, and the catch checks for that.
            clsLongProcess obj = null;
            try
            {

                obj = new clsLongProcess(ctrl, "", "");
                List<String> imagenesNoUtilizadas = new List<String>();
                // Throws when C:/BRIRITOR/IMAGES does not exist; the catch then only closes the
                // progress object, and the tree keeps its earlier contents because Clear has not
                // yet run.
                string[] todasLasImagenesDeIMAGES = Directory.GetFiles("C:/BRIRITOR/IMAGES");
                List<String> nombreTodasLasImagenesDeimages = new List<string>();

                for (int i = 0; i < todasLasImagenesDeIMAGES.Length; i++)
                {
                    // Only bare names are compared, so an image counts as used when the used list
                    // holds exactly this name; List.Contains uses ordinal, case-sensitive
                    // equality.
                    nombreTodasLasImagenesDeimages.Add(Path.GetFileName(todasLasImagenesDeIMAGES[i]));
                }



                ILecturaEscrituraAplinkUBF controlLecturaEscritura = FachadaAplink.getControlLecturaEscritura(-1);
                // The list of image names reported as used decides everything below: any folder
                // name missing from it is shown as unreferenced and becomes a deletion candidate.
                List<String> listaImagenesUtilizadas = controlLecturaEscritura.getTodasLasImagenesQueSonUtilizadas(ctrl);

                // For example, folder names {a.png, b.png, c.png} and a used list {b.png} leave
                // {a.png, c.png}; each Contains is a linear scan, so the cost grows with folder
                // size times used-list size.
                imagenesNoUtilizadas = nombreTodasLasImagenesDeimages.Where(t => !listaImagenesUtilizadas.Contains(t)).ToList();

                treeImagesNoUtilizadas.Nodes.Clear();



                // The root text is fixed and not translated, and the root has no Tag or parent, so
                // selecting or checking it has no effect on preview or deletion.
                TreeNode root = treeImagesNoUtilizadas.Nodes.Add("IMAGES NOT REFERENCED");
                List<FileInfo> listaArchivos = new List<FileInfo>();

                for (int i = 0; i < imagenesNoUtilizadas.Count; i++)
                {
                    FileInfo file = new FileInfo(imagenesNoUtilizadas[i]);
                    listaArchivos.Add(file);
                }

                var myData = (from x in listaArchivos
                              orderby x.Name
                              select x).ToArray();

                for (int i = 0; i < myData.Length; i++)
                {
                    TreeNode node = root.Nodes.Add(Path.GetFileName(myData[i].Name)); ;
                    // The Tag is rebuilt from the folder path and the name; image nodes get no
                    // detail children, so they are the only nodes under the root.
                    node.Tag = "C:/BRIRITOR/IMAGES/" + myData[i].Name;
                    node.ForeColor = Color.Red;
                }

                root.Expand();
                // On success the progress object is closed here after the tree is built; on
                // failure the catch closes it instead, so it is closed on both paths once it
                // exists.
                obj.Close();



            }
            catch
            {
                if (obj != null) { obj.Close(); }
            }
        }

        /// <summary>
        /// Same as the alphabetical image list, except each FileInfo is built from the full path so
        /// LastAccessTime is read from the real file, ordered oldest first.
        /// </summary>
        private void llenarImagenesNoUtilizadasPorUltimoAcceso()
        {
            clsLongProcess obj = null;
            try
            {

                obj = new clsLongProcess(ctrl, "", "");
                List<String> imagenesNoUtilizadas = new List<String>();
                string[] todasLasImagenesDeIMAGES = Directory.GetFiles("C:/BRIRITOR/IMAGES");
                List<String> nombreTodasLasImagenesDeimages = new List<string>();

                for (int i = 0; i < todasLasImagenesDeIMAGES.Length; i++)
                {
                    nombreTodasLasImagenesDeimages.Add(Path.GetFileName(todasLasImagenesDeIMAGES[i]));
                }



                ILecturaEscrituraAplinkUBF controlLecturaEscritura = FachadaAplink.getControlLecturaEscritura(-1);
                List<String> listaImagenesUtilizadas = controlLecturaEscritura.getTodasLasImagenesQueSonUtilizadas(ctrl);

                imagenesNoUtilizadas = nombreTodasLasImagenesDeimages.Where(t => !listaImagenesUtilizadas.Contains(t)).ToList();

                treeImagesNoUtilizadas.Nodes.Clear();



                TreeNode root = treeImagesNoUtilizadas.Nodes.Add("IMAGES NOT REFERENCED");
                List<FileInfo> listaArchivos = new List<FileInfo>();

                for (int i = 0; i < imagenesNoUtilizadas.Count; i++)
                {
                    FileInfo file = new FileInfo("C:/BRIRITOR/IMAGES/" + imagenesNoUtilizadas[i]);
                    listaArchivos.Add(file);
                }

                var myData = (from x in listaArchivos
                              orderby x.LastAccessTime
                              select x).ToArray();

                for (int i = 0; i < myData.Length; i++)
                {
                    TreeNode node = root.Nodes.Add(Path.GetFileName(myData[i].Name)); ;
                    node.Tag = "C:/BRIRITOR/IMAGES/" + myData[i].Name;
                    node.ForeColor = Color.Red;
                }

                root.Expand();
                obj.Close();



            }
            catch
            {
                if (obj != null) { obj.Close(); }
            }
        }

        /// <summary>
        /// Same as the alphabetical image list, except each FileInfo is built from the full path so
        /// CreationTime is read from the real file, ordered oldest first.
        /// </summary>
        private void llenarImagenesNoUtilizadasPorCreacion()
        {
            clsLongProcess obj = null;
            try
            {

                obj = new clsLongProcess(ctrl, "", "");
                List<String> imagenesNoUtilizadas = new List<String>();
                string[] todasLasImagenesDeIMAGES = Directory.GetFiles("C:/BRIRITOR/IMAGES");
                List<String> nombreTodasLasImagenesDeimages = new List<string>();

                for (int i = 0; i < todasLasImagenesDeIMAGES.Length; i++)
                {
                    nombreTodasLasImagenesDeimages.Add(Path.GetFileName(todasLasImagenesDeIMAGES[i]));
                }



                ILecturaEscrituraAplinkUBF controlLecturaEscritura = FachadaAplink.getControlLecturaEscritura(-1);
                List<String> listaImagenesUtilizadas = controlLecturaEscritura.getTodasLasImagenesQueSonUtilizadas(ctrl);

                imagenesNoUtilizadas = nombreTodasLasImagenesDeimages.Where(t => !listaImagenesUtilizadas.Contains(t)).ToList();

                treeImagesNoUtilizadas.Nodes.Clear();



                TreeNode root = treeImagesNoUtilizadas.Nodes.Add("IMAGES NOT REFERENCED");
                List<FileInfo> listaArchivos = new List<FileInfo>();

                for (int i = 0; i < imagenesNoUtilizadas.Count; i++)
                {
                    FileInfo file = new FileInfo("C:/BRIRITOR/IMAGES/" + imagenesNoUtilizadas[i]);
                    listaArchivos.Add(file);
                }

                var myData = (from x in listaArchivos
                              orderby x.CreationTime
                              select x).ToArray();

                for (int i = 0; i < myData.Length; i++)
                {
                    TreeNode node = root.Nodes.Add(Path.GetFileName(myData[i].Name)); ;
                    node.Tag = "C:/BRIRITOR/IMAGES/" + myData[i].Name;
                    node.ForeColor = Color.Red;
                }

                root.Expand();
                obj.Close();



            }
            catch
            {
                if (obj != null) { obj.Close(); }
            }
        }

        /// <summary>
        /// Control del "Click" en el botón para cancelar.
        /// </summary>
        /// <param name="sender">Control que lanza el evento.</param>
        /// <param name="e">Argumentos que describen el evento.</param>
        private void picCancel_Click(object sender, EventArgs e)
        {
            // Leaves pabrirFormato false, so closing through this button never requests opening a
            // format.
            this.pabrirFormato = false;
            Close();
        }

        /// <summary>
        /// Desackekea los radios buttom que hay para ordenar los archivos 
        /// </summary>
        private void desCheckear()
        {
            // Clears all three sort options; each fill method calls this and then checks its own
            // option, so only one stays checked.
            this.rdoOrdenarPorCreacion.Checked = false;
            this.rdoOrdenarPorOrdenAlfabetico.Checked = false;
            this.rdoOrdenarPorUltimoAcceso.Checked = false;
        }

        /// <summary>
        /// Rebuilds all three lists in alphabetical order and rewrites the summary. It is also
        /// called with null arguments after each deletion, which works because neither argument is
        /// read. Formats are filled before configurations so the colours reflect the new format
        /// list.
        /// </summary>
        private void rdoOrdenarPorOrdenAlfabetico_MouseClick(object sender, MouseEventArgs e)
        {
            this.llenarFormatosPorOrdenAlfabetico();
            this.llenarImagenesNoUtilizadasPorOrdenAlfabetico();
            this.llenarConfiguracionesPorOrdenAlfabetico();
            // Messages are cleared after the fills, so any lines that a delete handler writes
            // after calling this appear below the new counts.
            this.borrarMensajes();
            if (treeFormats.Nodes.Count > 0 && treeFormats.Nodes[0].Nodes.Count > 0)
            {
                // Unlike in the constructor, these summary lines are fixed English text instead of
                // translated templates.
                escribirLinea("Currently there are " + treeFormats.Nodes[0].Nodes.Count + " formats");
            }

            if (treeConfigurations.Nodes.Count > 0 && treeConfigurations.Nodes[0].Nodes.Count > 0)
            {
                if (treeConfigurations.Nodes.Count > 0 && treeConfigurations.Nodes[0].Nodes.Count > 0)
                {
                    int contador = this.ContarPorColor(treeConfigurations.Nodes[0].Nodes, Color.Red);
                    escribirLinea("There are " + contador + " configuration files that are not referenced");
                }
            }

            if (treeImagesNoUtilizadas.Nodes.Count > 0 && treeImagesNoUtilizadas.Nodes[0].Nodes.Count > 0)
            {
                escribirLinea("There are " + treeImagesNoUtilizadas.Nodes[0].Nodes.Count + " images that are not referenced");
            }


        }

        /// <summary>
        /// Creation-time version of the alphabetical handler: all three lists are ordered
        /// oldest-created first, then the summary is rewritten.
        /// </summary>
        private void rdoOrdenarPorCreacion_MouseClick(object sender, MouseEventArgs e)
        {
            this.llenarFormatosPorCreacion();
            this.llenarImagenesNoUtilizadasPorCreacion();
            this.llenarConfiguracionesPorCreacion();
            this.borrarMensajes();
            if (treeFormats.Nodes.Count > 0 && treeFormats.Nodes[0].Nodes.Count > 0)
            {
                escribirLinea("Currently there are " + treeFormats.Nodes[0].Nodes.Count + " formats");
            }

            if (treeConfigurations.Nodes.Count > 0 && treeConfigurations.Nodes[0].Nodes.Count > 0)
            {
                if (treeConfigurations.Nodes.Count > 0 && treeConfigurations.Nodes[0].Nodes.Count > 0)
                {
                    int contador = this.ContarPorColor(treeConfigurations.Nodes[0].Nodes, Color.Red);
                    escribirLinea("There are " + contador + " configuration files that are not referenced");
                }
            }

            if (treeImagesNoUtilizadas.Nodes.Count > 0 && treeImagesNoUtilizadas.Nodes[0].Nodes.Count > 0)
            {
                escribirLinea("There are " + treeImagesNoUtilizadas.Nodes[0].Nodes.Count + " images that are not referenced");
            }


        }

        /// <summary>
        /// Last-access version of the alphabetical handler: all three lists are ordered by oldest
        /// last access, then the summary is rewritten.
        /// </summary>
        private void rdoOrdenarPorUltimoAcceso_MouseClick(object sender, MouseEventArgs e)
        {
            this.llenarFormatosPorUltimoAcceso();
            this.llenarImagenesNoUtilizadasPorUltimoAcceso();
            this.llenarConfiguracionesPorUltimoAcceso();
            this.borrarMensajes();
            if (treeFormats.Nodes.Count > 0 && treeFormats.Nodes[0].Nodes.Count > 0)
            {
                escribirLinea("Currently there are " + treeFormats.Nodes[0].Nodes.Count + " formats");
            }

            if (treeConfigurations.Nodes.Count > 0 && treeConfigurations.Nodes[0].Nodes.Count > 0)
            {
                if (treeConfigurations.Nodes.Count > 0 && treeConfigurations.Nodes[0].Nodes.Count > 0)
                {
                    int contador = this.ContarPorColor(treeConfigurations.Nodes[0].Nodes, Color.Red);
                    escribirLinea("There are " + contador + " configuration files that are not referenced");
                }
            }

            if (treeImagesNoUtilizadas.Nodes.Count > 0 && treeImagesNoUtilizadas.Nodes[0].Nodes.Count > 0)
            {
                escribirLinea("There are " + treeImagesNoUtilizadas.Nodes[0].Nodes.Count + " images that are not referenced");
            }

        }


        /// <summary>
        /// Desackkea los radio button que hay para Expandir
        /// </summary>
        private void desCheckearExpandir()
        {
            // Clears both view options so the handler that follows can check exactly one of them.
            this.rdoExpandAll.Checked = false;
            this.rdoCollect.Checked = false;
        }

        private void rdoExpandAll_MouseClick(object sender, MouseEventArgs e)
        {
            // Nothing is expanded unless treeFormats has a root, because the other two trees are
            // handled only inside that check; ExpandAll opens every file's detail lines.
            this.desCheckearExpandir();
            if (treeFormats.Nodes.Count > 0)
            {
                treeFormats.Nodes[0].ExpandAll();
                if (treeConfigurations.Nodes.Count > 0) { treeConfigurations.Nodes[0].ExpandAll(); }
                if (treeImagesNoUtilizadas.Nodes.Count > 0) { treeImagesNoUtilizadas.Nodes[0].ExpandAll(); }
            }

            rdoExpandAll.Checked = true;
        }

        private void rdoCollect_MouseClick(object sender, MouseEventArgs e)
        {
            this.desCheckearExpandir();
            if (treeFormats.Nodes.Count > 0)
            {
                // Collapse on the root also folds its descendants, and Expand then reopens only
                // the root, so the file names stay visible with every detail line folded.
                treeFormats.Nodes[0].Collapse();
                treeFormats.Nodes[0].Expand();
                if (treeConfigurations.Nodes.Count > 0)
                {
                    treeConfigurations.Nodes[0].Collapse();
                    treeConfigurations.Nodes[0].Expand();
                }
                if (treeImagesNoUtilizadas.Nodes.Count > 0)
                {
                    treeImagesNoUtilizadas.Nodes[0].Collapse();
                    treeImagesNoUtilizadas.Nodes[0].Expand();
                }
            }

            rdoCollect.Checked = true;
        }

        private void treeFormats_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root has neither Tag nor parent, so selecting it leaves the preview unchanged; a
            // file node previews itself and a detail line previews its parent file.
            TreeNode selectNode = treeFormats.SelectedNode;

            if (selectNode.Tag != null)
            {
                // false makes HacerPreview render the path as a format through ctrl instead of
                // loading it as an image file.
                HacerPreview(false, selectNode.Tag.ToString());
            }
            else
            {
                if (selectNode.Parent != null)
                {
                    if (selectNode.Parent.Tag != null)
                    {
                        HacerPreview(false, selectNode.Parent.Tag.ToString());
                    }
                }
            }
        }

        private void treeConfigurations_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode selectNode = treeConfigurations.SelectedNode;

            if (selectNode.Tag != null)
            {
                // Maps a configuration's full path to its format's:
                // "C:\BRIRITOR\CONFIGURATION\label.ubc" becomes "C:\BRIRITOR\FORMAT\label.ubf". Both
                // Replace calls act on every occurrence in the path. If no such format exists, the
                // previous preview stays.
                string rutaFromato = selectNode.Tag.ToString().Replace("CONFIGURATION", "FORMAT");
                rutaFromato = rutaFromato.Replace(".ubc", ".ubf");
                if (File.Exists(rutaFromato))
                {
                    HacerPreview(false, rutaFromato.ToString());
                }
            }
            else
            {
                // A detail line resolves through its parent's configuration path, using the same
                // folder and extension mapping as above.
                if (selectNode.Parent != null)
                {
                    if (selectNode.Parent.Tag != null)
                    {
                        string rutaFromato = selectNode.Parent.Tag.ToString().Replace("CONFIGURATION", "FORMAT");
                        rutaFromato = rutaFromato.Replace(".ubc", ".ubf");
                        if (File.Exists(rutaFromato))
                        {
                            HacerPreview(false, rutaFromato);
                        }
                    }
                }
            }
        }


        private void treeImagesNoUtilizadas_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Image nodes have no detail children; selecting the root, which has no Tag and no
            // parent, does nothing.
            TreeNode selectNode = treeImagesNoUtilizadas.SelectedNode;

            if (selectNode.Tag != null)
            {
                HacerPreview(true, selectNode.Tag.ToString());
            }
            else
            {
                if (selectNode.Parent != null)
                {
                    if (selectNode.Parent.Tag != null)
                    {
                        HacerPreview(true, selectNode.Parent.Tag.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// With imagen true the file at ruta is loaded directly as a bitmap; with false, ctrl
        /// renders the format at ruta. In both cases picMuestra.Tag keeps the path, which
        /// picAbrirFormato_Click reads to decide what to open.
        /// </summary>
        private void HacerPreview(bool imagen, string ruta)
        {
            if (imagen)
            {
                // A Bitmap built from a path keeps the file open until it is disposed, which is
                // why the delete handlers dispose the preview before calling File.Delete.
                Bitmap bp = new Bitmap(ruta);
                Image anterior = picMuestra.BackgroundImage;
                picMuestra.BackgroundImage = bp;
                // The old image is disposed only after the new one is assigned, so the box never
                // holds a disposed image.
                if (anterior != null) { anterior.Dispose(); }
                picMuestra.Tag = ruta;
            }
            else
            {
                // The second argument is passed as null; the preview is whatever bitmap ctrl
                // returns for that path.
                Bitmap bp = ctrl.getBitmapEvnoriaDelformatoX(ruta, null);
                picMuestra.BackgroundImage = bp;
                picMuestra.Tag = ruta;
            }
        }

        /// <summary>
        /// Escribe contenido en el cuadro de texto.
        /// </summary>
        /// <param name="mensaje">Mensaje a escribir</param>     
        private void escribirLinea(string mensaje)
        {
            // Each call adds one line at the end; the text is only reset by borrarMensajes.
            txtMensaje.AppendText(mensaje + Environment.NewLine);
        }

        /// <summary>
        /// Limpia el texto del "TextBox que muestra mensajes/resultados"
        /// </summary>
        private void borrarMensajes()
        {
            txtMensaje.Clear();
        }

        /// <summary>
        /// Obtiene los nodos del TreeView que estan chequeados
        /// </summary>
        /// <returns>Los nodos seleccionados</returns>
        private TreeNode[] TraerNodosSeleccionados(TreeNodeCollection nodos)
        {
            // Looks only at the given collection, not deeper; callers pass a root's children, so a
            // checked root or checked detail line is never returned.
            List<TreeNode> listaNodosEncontrados = new List<TreeNode>();
            for (int i = 0; i < nodos.Count; i++)
            {
                if (nodos[i].Checked == true)
                {
                    listaNodosEncontrados.Add(nodos[i]);
                }
            }

            return listaNodosEncontrados.ToArray();
        }

        private void picBorrarFormatos_Click(object sender, EventArgs e)
        {
            try
            {
                // Nodes[0] throws when the tree has no root, as when the FORMAT folder is missing;
                // the outer catch then logs the exception and shows its message.
                TreeNode[] nodosSeleccionados = TraerNodosSeleccionados(treeFormats.Nodes[0].Nodes);

                if(nodosSeleccionados.Length != 0)
                {
                    // Nothing is asked or deleted when no file is checked.
                    frmMensajePreguntaSioNo pregunta = new frmMensajePreguntaSioNo(ctrl.Traductor(""), ctrl.Traductor("Do you want to delete the selected formats ?"), false, null, "", false, null);
                    pregunta.ShowDialog();
                    if (pregunta.RespuestaAfirmativa)
                    {
                        // ruta is declared outside the loop, so an entry that resolves to no path
                        // keeps the previous one; that file was already deleted, so File.Exists
                        // stops a second delete.
                        String ruta = string.Empty;
                        for (int j = 0; j < nodosSeleccionados.Length; j++)
                        {
                            TreeNode nodoSeleccionado = nodosSeleccionados[j];
                            if (nodoSeleccionado != null)
                            {
                                if (nodoSeleccionado.Tag == null)
                                {
                                    //Si el nodo seleccionado no contiene el tag puede ser las imágenes
                                    if (nodoSeleccionado.Parent != null)
                                    {
                                        if (nodoSeleccionado.Parent.Tag != null)
                                        {
                                            ruta = nodoSeleccionado.Parent.Tag.ToString();
                                        }
                                    }
                                }
                                else
                                { ruta = nodoSeleccionado.Tag.ToString(); }
                            }

                            // Empty or already vanished paths are skipped without a message.
                            if (ruta != string.Empty && File.Exists(ruta))
                            {
                                // The preview is released before each delete, since a previewed
                                // file stays open while its Bitmap lives.
                                if (picMuestra.BackgroundImage != null)
                                {
                                    picMuestra.BackgroundImage.Dispose();
                                    picMuestra.BackgroundImage = null;
                                    picMuestra.Refresh();
                                }
                                // If this throws, the loop stops at this file: earlier deletions
                                // remain and the lists are not refreshed, because control goes
                                // straight to the outer catch.
                                File.Delete(ruta);
                            }
                        }
                        // Refreshes all three lists and the summary, always in alphabetical order
                        // whatever order was shown before.
                        this.rdoOrdenarPorOrdenAlfabetico_MouseClick(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the declaring class and method name with the full exception text, then
                // shows only the exception message in a dialog.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                new frmMensajeUnicoOk(ctrl.Traductor(""), ex.Message, 1, true, false, "", 0, "").ShowDialog();     
            }
        }

        private void picLimpiarUnaImagenesNoUtilizadas_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as picBorrarFormatos_Click, applied to the checked images; image nodes
                // always carry a Tag, so the Parent branch is not reached for them.
                TreeNode[] nodosSeleccionados = TraerNodosSeleccionados(treeImagesNoUtilizadas.Nodes[0].Nodes);

                if (nodosSeleccionados.Length != 0)
                {
                    frmMensajePreguntaSioNo pregunta = new frmMensajePreguntaSioNo(ctrl.Traductor(""), ctrl.Traductor("Do you want to delete the selected configuration files ?"), false, null, "", false, null);
                    pregunta.ShowDialog();
                    if (pregunta.RespuestaAfirmativa)
                    {
                        String ruta = string.Empty;
                        for (int j = 0; j < nodosSeleccionados.Length; j++)
                        {
                            TreeNode nodoSeleccionado = nodosSeleccionados[j];
                            if (nodoSeleccionado != null)
                            {
                                if (nodoSeleccionado.Tag == null)
                                {
                                    //Si el nodo seleccionado no contiene el tag puede ser las imágenes
                                    if (nodoSeleccionado.Parent != null)
                                    {
                                        if (nodoSeleccionado.Parent.Tag != null)
                                        {
                                            ruta = nodoSeleccionado.Parent.Tag.ToString();
                                        }
                                    }
                                }
                                else
                                { ruta = nodoSeleccionado.Tag.ToString(); }
                            }

                            if (ruta != string.Empty && File.Exists(ruta))
                            {
                                if (picMuestra.BackgroundImage != null)
                                {
                                    picMuestra.BackgroundImage.Dispose();
                                    picMuestra.BackgroundImage = null;
                                    picMuestra.Refresh();
                                }
                                File.Delete(ruta);
                            }
                        }
                        this.rdoOrdenarPorOrdenAlfabetico_MouseClick(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                new frmMensajeUnicoOk(ctrl.Traductor(""), ex.Message, 1, true, false, "", 0, "").ShowDialog();     
            }
        }

        private void picBorrarTodasLasImagenesNoreferenciadas_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview is released before the question is asked, so it disappears even when
                // the user answers no.
                if (picMuestra.BackgroundImage != null)
                {
                    picMuestra.BackgroundImage.Dispose();
                    picMuestra.BackgroundImage = null;
                    picMuestra.Refresh();
                }

                frmMensajePreguntaSioNo pregunta = new frmMensajePreguntaSioNo(ctrl.Traductor(""), ctrl.Traductor("Do you want to delete all the images\r\nthat are not used in any format?"), false, null, "", false, null);
                pregunta.ShowDialog();

                List<String> Respuesta = new List<String>();
                List<String> rutasABorrar = new List<String>();

                // Every child of the images root is collected, checked or not, since every entry
                // in this list is an unreferenced image.
                for (int i = 0; i < treeImagesNoUtilizadas.Nodes[0].Nodes.Count; i++)
                {
                    if (treeImagesNoUtilizadas.Nodes[0].Nodes[i].Tag != null)
                    {
                        rutasABorrar.Add(treeImagesNoUtilizadas.Nodes[0].Nodes[i].Tag.ToString());
                    }
                }


                // Paths are gathered whatever the answer, but they are deleted only on yes.
                if (pregunta.RespuestaAfirmativa)
                {
                    for (int i = 0; i < rutasABorrar.Count; i++)
                    {
                        try
                        {
                            // Each delete has its own try, so one file that cannot be removed is
                            // recorded in Respuesta and the remaining files are still deleted.
                            File.Delete(rutasABorrar[i]);

                        }
                        catch { Respuesta.Add(rutasABorrar[i]); }
                    }

                    this.rdoOrdenarPorOrdenAlfabetico_MouseClick(null, null);

                }

                // Failures are written after the refresh has cleared the message box, so they
                // appear below the new counts; after a no answer the list is empty and nothing is
                // written.
                if (Respuesta.Count > 0)
                {
                    for (int i = 0; i < Respuesta.Count; i++)
                    {
                        // Each failed path is passed to the translated template as its single
                        // argument.
                        this.escribirLinea(String.Format(ctrl.Traductor("frmCleanMsmDeleteImages"), Respuesta[i].ToString()));
                    }

                }

            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                new frmMensajeUnicoOk(ctrl.Traductor(""), ex.Message, 1, true, false, "", 0, "").ShowDialog();          
            }
        }

        private void picBorrarConfiguracionesSeleccionadas_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as picBorrarFormatos_Click, applied to checked configuration files;
                // Nodes[0] throws when the CONFIGURATION folder had no root, which the outer catch
                // reports.
                TreeNode[] nodosSeleccionados = TraerNodosSeleccionados(treeConfigurations.Nodes[0].Nodes);

                if (nodosSeleccionados.Length != 0)
                {
                    frmMensajePreguntaSioNo pregunta = new frmMensajePreguntaSioNo(ctrl.Traductor(""), ctrl.Traductor("Do you want to delete the selected configuration files ?"), false, null, "", false, null);
                    pregunta.ShowDialog();
                    if (pregunta.RespuestaAfirmativa)
                    {
                        String ruta = string.Empty;
                        for (int j = 0; j < nodosSeleccionados.Length; j++)
                        {
                            TreeNode nodoSeleccionado = nodosSeleccionados[j];
                            if (nodoSeleccionado != null)
                            {
                                if (nodoSeleccionado.Tag == null)
                                {
                                    //Si el nodo seleccionado no contiene el tag puede ser las imágenes
                                    if (nodoSeleccionado.Parent != null)
                                    {
                                        if (nodoSeleccionado.Parent.Tag != null)
                                        {
                                            ruta = nodoSeleccionado.Parent.Tag.ToString();
                                        }
                                    }
                                }
                                else
                                { ruta = nodoSeleccionado.Tag.ToString(); }
                            }

                            if (ruta != string.Empty && File.Exists(ruta))
                            {
                                if (picMuestra.BackgroundImage != null)
                                {
                                    picMuestra.BackgroundImage.Dispose();
                                    picMuestra.BackgroundImage = null;
                                    picMuestra.Refresh();
                                }
                                File.Delete(ruta);
                            }
                        }
                        this.rdoOrdenarPorOrdenAlfabetico_MouseClick(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                new frmMensajeUnicoOk(ctrl.Traductor(""), ex.Message, 1, true, false, "", 0, "").ShowDialog();     
            }

        }

        private void picBorrarTodasLasConfiguracionesNoUsadas_Click(object sender, EventArgs e)
        {
            try
            {

                // The preview is released before the question, whatever the answer turns out to
                // be.
                if (picMuestra.BackgroundImage != null)
                {
                    picMuestra.BackgroundImage.Dispose();
                    picMuestra.BackgroundImage = null;
                    picMuestra.Refresh();
                }

                frmMensajePreguntaSioNo pregunta = new frmMensajePreguntaSioNo(ctrl.Traductor(""), ctrl.Traductor("Do you want to delete all the configuration files\r\nthat are not used in any format?"), false, null, "", false, null);
                pregunta.ShowDialog();

                List<String> Respuesta = new List<String>();
                List<String> rutasABorrar = new List<String>();

                // The inner try leaves rutasABorrar empty when the tree has no root, so a yes
                // answer then deletes nothing but still refreshes the lists.
                try
                {
                    for (int i = 0; i < treeConfigurations.Nodes[0].Nodes.Count; i++)
                    {
                        // Only red entries are collected, the configurations with no listed format
                        // of the same base name; uncoloured entries, left when treeFormats was
                        // empty, are never picked.
                        if (treeConfigurations.Nodes[0].Nodes[i].Tag != null && treeConfigurations.Nodes[0].Nodes[i].ForeColor == Color.Red)
                        {
                            rutasABorrar.Add(treeConfigurations.Nodes[0].Nodes[i].Tag.ToString());
                        }
                    }
                }
                catch { }

                if (pregunta.RespuestaAfirmativa)
                {
                    for (int i = 0; i < rutasABorrar.Count; i++)
                    {
                        try
                        {
                            // Each delete has its own try, so a file that cannot be removed is
                            // recorded and the rest are still attempted.
                            File.Delete(rutasABorrar[i]);

                        }
                        catch { Respuesta.Add(rutasABorrar[i]); }
                    }

                    this.rdoOrdenarPorOrdenAlfabetico_MouseClick(null, null);

                }

                if (Respuesta.Count > 0)
                {
                    for (int i = 0; i < Respuesta.Count; i++)
                    {
                        // Fixed English text, unlike the translated template used for failed image
                        // deletions.
                        escribirLinea("No delete configuration: " + Respuesta[i].ToString());
                    }

                }

            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                new frmMensajeUnicoOk(ctrl.Traductor(""), ex.Message, 1, true, false, "", 0, "").ShowDialog();     
            }


        }

        /// <summary>
        /// Linear scan for the first node whose Text equals palabra exactly, ordinal and
        /// case-sensitive; it returns null when nothing matches, including for an empty collection.
        /// Only the given level is searched, not children.
        /// </summary>
        public TreeNode EstaEnElArbol(TreeNodeCollection nodes, String palabra)
        {
            TreeNode respuesta = null;
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Text.Equals(palabra))
                {
                    respuesta = nodes[i];
                    break;
                }
            }
            return respuesta;
        }

        /// <summary>
        /// Counts direct members whose ForeColor equals c. Color equality also compares how a
        /// colour was created, so a node set with Color.FromArgb(255, 0, 0) would not count as
        /// Color.Red; nodes left at the default colour count for neither red nor green.
        /// </summary>
        public int ContarPorColor(TreeNodeCollection coleccion, Color c)
        {
            int respuesta = 0;
            for (int i = 0; i < coleccion.Count; i++)
            {
                if (coleccion[i].ForeColor == c)
                {
                    respuesta++;
                }
            }
            return respuesta;
        }

        private void picAbrirFormato_Click(object sender, EventArgs e)
        {
            // Only a preview of a .ubf file qualifies; an image preview or no preview just closes
            // the form with pabrirFormato left false.
            if (picMuestra.Tag != null && picMuestra.Tag.ToString().EndsWith(".ubf"))
            {
                this.pNombreFormato = picMuestra.Tag.ToString();
                this.pabrirFormato = true;
            }
            // The form closes in every case, whether or not a format was chosen.
            this.Close();
        }
    }
}
