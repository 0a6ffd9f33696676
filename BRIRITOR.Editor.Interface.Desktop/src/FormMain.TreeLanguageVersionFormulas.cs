/*
 * Adds helpers to the main form for the object tree, the language menu, naming new documents,
 * checking the update server over HTTP and FTP, interpreting GS1 barcode formulas and rebuilding
 * formula objects on the canvas. The controller `ctrl` holds the label objects and settings, and
 * `canvas` draws them, so each change to an object is made in both. CheckVersion fills the shared
 * `UpgradeInfo` list, the upgrade flags and the available-version fields, using NuevaRevision to
 * tell a revision from a new version. DownloadInstallerHTTP later passes that list and version to
 * the download dialog, so it relies on CheckVersion having run first. RefrescarFormulas removes
 * each formula object from both stores and adds it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using System.Text;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using System.Net;
using System.ComponentModel;
using System.Threading;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.HR.Control;
using Rebex.Net;

using System.Diagnostics;
using BRIRITOR.Aplink.API;
using GenericCanvas;
using System.Linq;

using log4net.Core;
using System.Text;
using log4net;

namespace BRIRITOR.Editor.Interface.Desktop {
    public partial class FormMain : Form {

        /// <summary>
        /// Walks only the grandchildren of the first root node, which is two levels down, and
        /// deeper nodes are never visited. A node whose Tag equals `id` gets image 13 and every
        /// other tagged node gets image 0, so one call also clears the previous selection. The
        /// `node` argument is not read, and the method returns null in every case; its effect is
        /// only on the tree.
        /// </summary>
        private TreeNode SeleccionarNodos(long id, TreeNode node) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            if (treeObjects.Nodes.Count > 0) {
                for (int i = 0; i < treeObjects.Nodes[0].Nodes.Count; i++) {
                    for (int j = 0; j < treeObjects.Nodes[0].Nodes[i].Nodes.Count; j++) {
                        if (treeObjects.Nodes[0].Nodes[i].Nodes[j].Tag != null) {

                            // Tag is converted to Int64, so a Tag that is not numeric throws here.
                            if (Convert.ToInt64(treeObjects.Nodes[0].Nodes[i].Nodes[j].Tag) == id) {
                                treeObjects.Nodes[0].Nodes[i].Nodes[j].ImageIndex = 13;
                                treeObjects.Nodes[0].Nodes[i].Nodes[j].Tag = id;
                            } else {
                                treeObjects.Nodes[0].Nodes[i].Nodes[j].ImageIndex = 0;
                            }

                        }
                    }
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                    "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return null;
        }

        /// <summary>
        /// Searches depth first from `node` for the node whose Tag equals `id`, paints it red and
        /// sets image 12 on it and on its parent.
        /// </summary>
        private TreeNode MarcarObjetoQueEstaFuera(long id, TreeNode node) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            if (node.Tag != null && Convert.ToInt32(node.Tag) == id) {
                node.ForeColor = Color.Red;
                node.ImageIndex = 12;
                // The matched node must have a parent, because a root node's Parent is null and
                // this line would throw.
                node.Parent.ImageIndex = 12;
                node.Tag = id;
                return node;
            }

            // The results of the recursive calls are not used, so the node is returned only when
            // `node` itself matches. A match found deeper is still marked, but the caller gets
            // null.
            foreach (TreeNode fNode in node.Nodes) {
                MarcarObjetoQueEstaFuera(id, fNode);
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                    "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return null;
        }

        /// <summary>
        /// Undoes MarcarObjetoQueEstaFuera with the same depth-first search. It restores the dark
        /// blue text and leaves image 12 on the node and its parent.
        /// </summary>
        private TreeNode DesMarcarObjetoQueEstaFuera(long id, TreeNode node) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            if (node.Tag != null && Convert.ToInt32(node.Tag) == id) {
                node.ForeColor = Color.DarkBlue;
                node.ImageIndex = 12;
                node.Parent.ImageIndex = 12;
                node.Tag = id;

                return node;
            }

            foreach (TreeNode fNode in node.Nodes) {
                DesMarcarObjetoQueEstaFuera(id, fNode);
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                    "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return null;
        }

        /// <summary>
        /// Cambia las posiciones x,y de un objeto a 0 para marcar que esta en estado de alerta
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clickDerechoEnTree(object sender, EventArgs e) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // The object id travels in the menu item's Tag. Any other sender does nothing. The
            // controller's object and the canvas item are both moved to 0,0, so the two stay in
            // step.
            if (sender is ToolStripMenuItem) {
                long id = Convert.ToInt64(((ToolStripMenuItem)sender).Tag);
                LabelObject lo = ctrl.getObject(id);
                lo.CanvasObject.PositionX = 0;
                lo.CanvasObject.PositionY = 0;
                canvas.MoverObjetoAPosicion(id, 0, 0);
                canvas.Refresh();
            }
        }
        /// <summary>
        /// Marca en el menu de idiomas el idioma indicado
        /// </summary>
        /// <param name="idioma"></param>
        private void CheckearElIdiomaEnLaListaDeIdiomas(string idioma) {

            // Entries in the language list are two comma-separated names. This method assumes each
            // entry has at least two parts, because `spl[1]` is read.
            List<string> lista = ctrl.ListaDeTodosLosIdiomasDisponibles();
            // Both names default to `idioma`, so a language missing from the list still checks a
            // menu item whose text equals it. If several entries match, the last one wins.
            string[] arr = new string[] { idioma, idioma };
            for (int i = 0; i < lista.Count; i++) {
                string[] spl = lista[i].Split(new Char[] { ',' });
                if (idioma.ToLower().Equals(spl[0].ToLower()) || idioma.ToLower().Equals(spl[1].ToLower())) {
                    arr[0] = spl[0];
                    arr[1] = spl[1];
                }
            }

            // Checks every menu item whose text matches either name, ignoring case, and unchecks
            // all others. Exactly one language then appears selected, unless no item matches.
            foreach (ToolStripMenuItem item in mnuToolsLanguage.DropDownItems) {
                string a = item.Text;
                if (arr[0].ToLower().Equals(a.ToLower()) || arr[1].ToLower().Equals(a.ToLower())) {
                    item.CheckState = CheckState.Checked;
                } else {
                    item.CheckState = CheckState.Unchecked;
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Este metodo cambia los idiomas de la aplicación y de los objetos. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CambiarIdiomaDeLaAplicacion(object sender, EventArgs e) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // The product name comes from the assembly's product attribute. If that attribute is
            // missing, the entry assembly's name is used instead.
            string aName = string.Empty;
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length == 0) {
                aName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            } else {
                aName = ((AssemblyProductAttribute)(attributes[0])).Product;
            }
            // Derives the folder for the desktop configuration file from the application-data
            // path. For example, `C:\Users\<user>\AppData\Roaming` has the parent `AppData`. On OS
            // major version 6 or later, the code goes up one more level to `C:\Users\<user>`, and
            // then the product name is appended.
            string fileName = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;

            if (Environment.OSVersion.Version.Major >= 6) {
                fileName = Directory.GetParent(fileName).ToString();
            }
            string RutaApp = fileName + @"\" + aName.ToString();

            ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
            strIdioma = string.Empty;

            List<string> lista = ctrl.ListaDeTodosLosIdiomasDisponibles();

            if (lista != null) {
                for (int i = 0; i < lista.Count; i++) {
                    string[] spl = lista[i].Split(new Char[] { ',' });
                    // Matches the menu text against the second part of each entry exactly, with
                    // case counting, and takes the first part as the language code. So the second
                    // part is the shown name and the first part is the code that gets stored.
                    if (spl[1].ToString().Equals(item.Text)) {
                        strIdioma = spl[0];
                    }

                }
            }

            // If no entry matched, the sender's string form is used as the language. For a menu
            // item, that string form is its text.
            if (strIdioma == string.Empty) {
                strIdioma = sender.ToString();

            }
            // The order matters. The controller switches language first, and then language updates
            // are checked, the form's texts are reconfigured and the menu check marks are set.
            // Only after that is the choice saved, the tree rebuilt and the canvas switched to
            // `ctrl.idioma`.
            ctrl.CambiarIdiomaAplicacion(strIdioma, "");
            ComprobarSiExistenActualizacionesDeIdiomas();
            ConfigurarIdioma();
            CheckearElIdiomaEnLaListaDeIdiomas(strIdioma);
            LecturaEscrituraFicheroConfiguacionVersionEscritorio le = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(RutaApp);
            le.setIdiomaGuardado(strIdioma);
            refrescarArbolObjetos();
            canvas.CambiarIdioma(ctrl.idioma);
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Finds the first `DocumentN` name, counting from 1, that has no `.ubf` file in the format
        /// folder and no open canvas. Open canvases are looked up with eight trailing spaces
        /// appended to the name. For example, if Document1.ubf exists and Document2 is open but not
        /// saved, Document1 is skipped by the outer loop and the inner loop moves past 2, so the
        /// result is Document3. The `Document*` file list that is read first is not used.
        /// </summary>
        public string getNombreFormatoNuevo() {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                          "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            int contador = 0;
            bool encontrado = false;
            string[] DocumentosBarras = Directory.GetFiles("C:/BRIRITOR/FORMAT/", "Document*");
            string nuevoN = "Document" + contador;
            do {
                contador = contador + 1;
                if (!File.Exists(@"C:/BRIRITOR/FORMAT/" + "Document" + contador + ".ubf")) {
                    // This point is reached only when `DocumentN.ubf` is absent. If that name is
                    // open, the inner loop moves forward until it finds a number that is neither
                    // open nor on disk, and `contador` takes that number.
                    if (ListaDeCanvas.ContainsKey("Document" + contador + "        ")) {
                        bool aceptado = false;
                        int contador2 = contador;
                        do {
                            if (ListaDeCanvas.ContainsKey("Document" + contador2 + "        ")) {
                                contador2 = contador2 + 1;
                            } else if (!File.Exists(@"C:/BRIRITOR/FORMAT/" + "Document" + contador2 + ".ubf")) {
                                aceptado = true;
                                contador = contador2;
                            } else {
                                contador2 = contador2 + 1;
                            }
                        } while (aceptado == false);
                    }
                    encontrado = true;
                    nuevoN = "Document" + contador;
                }
            } while (encontrado == false);


            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                      "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return nuevoN;
        }
        /// <summary>
        /// Requests a text file named after the running assembly's Major.Minor version, for example
        /// `3.2.txt`, and shows its first line in the server-message label. Any failure, such as a
        /// missing file or the 5-second timeout, is logged and hides the label.
        /// </summary>
        public void VerErrores() {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                string acutal = version.Major.ToString() + "." + version.Minor.ToString();

                WebRequest webRequest = WebRequest.Create("http://updates.example//ERRORES//" + acutal + ".txt");
                webRequest.Timeout = 5000;
                webRequest.UseDefaultCredentials = true;
                // The proxy gets the same default credentials as the request, so the download can
                // pass an authenticating proxy.
                webRequest.Proxy.Credentials = webRequest.Credentials;
                using (Stream stream = webRequest.GetResponse().GetResponseStream()) {
                    StreamReader sr = new StreamReader(stream, Encoding.Default);

                    this.lblMensajeDeErrorDelServidor.Text = sr.ReadLine();
                    this.lblMensajeDeErrorDelServidor.Visible = true;
                    this.lblMensajeDeErrorDelServidor.BringToFront();
                }
            } catch (Exception e) {
                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                          "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());
                this.lblMensajeDeErrorDelServidor.Visible = false;
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }




        /// <summary>
        /// Reads the published version from the first line of the version file. If it is newer than
        /// the running assembly, the method sets the new-version label and, when a second line
        /// gives a path, sets the upgrade flags and adds every remaining line to `UpgradeInfo`. It
        /// then adds the lines of each older release-notes file whose version is above the
        /// installed Major.Minor. Every exception is logged and swallowed, so lines added before a
        /// failure stay in `UpgradeInfo`.
        /// </summary>
        public void CheckVersion() {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try {
                Log.Info("CheckVersion");
                string phpPath = "http://updates.example//ubsdesigner.txt";
                string phpPath2 = "http://updates.example//RELEASE_NOTES_OLD//";

                // The FTP listing is fetched before anything else. A failure in it yields an empty
                // list, so the release-notes loop below then does nothing.
                List<string> RELEASES_NOTES_OLD = ListDirectoryURL();

                // In download-test mode, a dialog shows the test path and three bars turn
                // orange-red. The test version file is then used, and the controller's test flag
                // is set, with the controller created first if it is still null.
                if (EnTestDeDescarga) {
                    frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk("Tipo Test para nuevo release la ruta de acceso es: ", "http://updates.example/TEST/ubsdesigner.txt", 2, true, false, "", 0, "");
                    frmMensaje.StartPosition = FormStartPosition.CenterScreen;
                    frmMensaje.ShowDialog();
                    this.toolSideToolbar.BackColor = Color.OrangeRed;
                    this.panScrollV.BackColor = Color.OrangeRed;
                    this.panScrollH.BackColor = Color.OrangeRed;
                    phpPath = "http://updates.example/TEST/ubsdesigner.txt";
                    if (ctrl != null) {
                        ctrl.testMode = true;
                    } else {
                        ctrl = new ctrlPrincipal();
                        ctrl.testMode = true;
                    }
                }



                WebRequest webRequest = WebRequest.Create(phpPath);
                webRequest.Timeout = 5000;
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = webRequest.Credentials;
                using (Stream stream = webRequest.GetResponse().GetResponseStream()) {
                    StreamReader sr = new StreamReader(stream);
                    string versionString = sr.ReadLine();
                    // An empty first line skips the comparison. A missing line gives null, which
                    // passes this check but makes the Version constructor throw, and that
                    // exception lands in the catch below.
                    if (versionString != string.Empty) {
                        Version version = new Version(versionString);
                        Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                        if (version > currentVersion) {
                            // A release with the same major and minor number counts as a revision
                            // (blue label, nothing opened at start). Any other newer release
                            // counts as a new version (green label, `abrirNuevaVersionAlIniciar`
                            // set to true).
                            if (NuevaRevision(version, currentVersion)) {
                                lblNewVersion.Text = "New revision available";
                                lblNewVersion.BackColor = Color.Blue;
                                abrirNuevaVersionAlIniciar = false;
                            } else {
                                lblNewVersion.Text = "New version available";
                                lblNewVersion.BackColor = Color.Green;
                                abrirNuevaVersionAlIniciar = true;
                            }
                            // The second line is the upgrade path. Only when it is present are the
                            // flags set and the lines after it, the notes for this release,
                            // collected.
                            string upgradePath = sr.ReadLine();
                            if (upgradePath != string.Empty) {
                                UpgradeAvailable = true;
                                UpgradePath = upgradePath;
                                lblNewVersion.ForeColor = Color.White;

                                while (!sr.EndOfStream) {
                                    UpgradeInfo.Add(sr.ReadLine());
                                }
                            }
                        }
                        Log.Info("Version instalada: " + currentVersion.ToString());
                        Log.Info("Version colgada: " + version.ToString());
                    }
                }

                Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                string acutal = ver.Major.ToString() + "." + ver.Minor.ToString();
                // Each listed name loses `.txt` and is compared as a Version with the installed
                // Major.Minor. For example, with 2.3 installed and files 2.3.txt, 2.4.txt and
                // 2.5.txt, the notes of 2.4 and 2.5 are appended and 2.3 is skipped because it is
                // equal. A name that does not parse as a version throws and ends the loop.
                for (int i = 0; i < RELEASES_NOTES_OLD.Count; i++) {
                    string Path = RELEASES_NOTES_OLD[i].ToString().Replace(".txt", "");
                    Version v1 = new Version(acutal);
                    Version v2 = new Version(Path);
                    if (v1 < v2) {
                        WebRequest webRequest1 = WebRequest.Create(phpPath2 + RELEASES_NOTES_OLD[i].ToString());
                        webRequest1.Timeout = 5000;
                        webRequest1.UseDefaultCredentials = true;
                        webRequest1.Proxy.Credentials = webRequest1.Credentials;
                        using (Stream stream1 = webRequest1.GetResponse().GetResponseStream()) {
                            StreamReader sr1 = new StreamReader(stream1);

                            while (!sr1.EndOfStream) {
                                UpgradeInfo.Add(sr1.ReadLine());
                            }
                        }
                    }
                }
            } catch (Exception e) {
                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                          "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());

            }
        }

        /// <summary>
        /// Lists the entries of an FTP directory at `url`, using the form's `usuario` and `pass`,
        /// with a 5-second timeout, and returns them sorted as strings. Unlike ListDirectoryURL, it
        /// catches nothing, so network or login errors reach the caller.
        /// </summary>
        public List<string> ListDirectoryURL2(string url) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            Log.Info("ListDirectoryURL2");
            List<string> lista = new List<string>();
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
            request.Method = WebRequestMethods.Ftp.ListDirectory;
            request.Timeout = 5000;
            request.Credentials = new NetworkCredential(usuario, pass);
            using (FtpWebResponse ftpResponse = (FtpWebResponse)request.GetResponse())
            using (StreamReader response = new StreamReader(ftpResponse.GetResponseStream())) {
                string aux = response.ReadLine();
                // Reading stops at the end of the stream or at the first empty line, so entries
                // after a blank line are not returned.
                while (!String.IsNullOrEmpty(aux)) {
                    lista.Add(aux);
                    aux = response.ReadLine();
                }
            }
            lista.Sort();
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return lista;
        }

        /// <summary>
        /// Lists the release-notes folder on the update server over FTP, with a 2-second timeout,
        /// and returns the names sorted as strings. The sort is by text, not by version.
        /// </summary>
        public List<string> ListDirectoryURL() {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try {
                Log.Info("ListDirectoryURL");
                List<string> lista = new List<string>();
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://updates.example//RELEASE_NOTES_OLD/");
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Timeout = 2000;
                request.Credentials = new NetworkCredential(usuario, pass);
                using (FtpWebResponse ftpResponse = (FtpWebResponse)request.GetResponse())
                using (StreamReader response = new StreamReader(ftpResponse.GetResponseStream())) {
                    string aux = response.ReadLine();
                    while (!String.IsNullOrEmpty(aux)) {
                        lista.Add(aux);
                        aux = response.ReadLine();
                    }
                }
                lista.Sort();
                return lista;
            } catch (Exception e) {
                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                          "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());

                // Any failure returns an empty list instead of throwing. CheckVersion depends on
                // this so it can go on without release notes.
                return new List<string>();
            }

        }

        /// <summary>
        /// Compares only the first two parts, major and minor, of the published and installed
        /// versions. If they match, the method stores the published version as the available
        /// revision and returns true. Otherwise it stores it as the available new version and
        /// returns false.
        /// </summary>
        private bool NuevaRevision(Version vColgada, Version vInstalada) {
            bool esVesion = false;
            string strVCOlgada = vColgada.ToString();
            string strVInstalada = vInstalada.ToString();
            if (!string.IsNullOrEmpty(strVCOlgada) && !string.IsNullOrEmpty(strVInstalada)) {
                string[] splVColgada = strVCOlgada.Split(new char[] { '.' });
                string[] splVInstalada = strVInstalada.Split(new char[] { '.' });
                if (splVColgada[0].Equals(splVInstalada[0]) && splVColgada[1].Equals(splVInstalada[1])) {
                    // estoy en la misma milestone 
                    NuevaRevisionDisponible = vColgada;
                    esVesion = true;
                } else {
                    //estoy en otra milestone
                    NuevaVersionDisponible = vColgada;
                    esVesion = false;
                }
            }
            return esVesion;
        }

        /// <summary>
        /// Shows the download dialog modally for the installer at `httpPath`. The dialog gets the
        /// collected upgrade notes as a string array and the new version stored by NuevaRevision,
        /// so CheckVersion must have run before this.
        /// </summary>
        private void DownloadInstallerHTTP(string httpPath, bool nueva) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            Log.Info("DownloadInstallerHTTP");
            // The target file goes in the user's Personal (Documents) folder and keeps the URL's
            // file name. For example, a path ending in `setup.exe` is saved as `setup.exe` there.
            string localPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.GetFileName(httpPath));
            frmDownload newFrmDownload =
                new frmDownload(ctrl, httpPath, localPath, (string[])UpgradeInfo.ToArray(typeof(string)), NuevaVersionDisponible, nueva);
            newFrmDownload.BringToFront();
            newFrmDownload.ShowInTaskbar = true;
            try {
                newFrmDownload.ShowDialog();
            } catch (Exception e) {
                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                          "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());

            } finally {
                // The dialog is disposed in `finally`, so it is released even when ShowDialog
                // throws.
                newFrmDownload.Dispose();
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }



        /// <summary>
        /// Rebuilds every text formula object, and then every GS1 barcode formula that refers to a
        /// code, by removing each one from the canvas and the controller and adding it back. Adding
        /// it back re-renders its bitmap with current values.
        /// </summary>
        private void RefrescarFormulas() {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // Ids are collected first so that the object collection is not changed while it is
            // being enumerated. The loop below deletes and re-adds objects.
            List<long> lista = new List<long>();
            foreach (LabelObject obj in ctrl.getColeccionDeObjetos()) {
                //FORMULAS
                if (obj.CanvasObject is TextFormulaAplink) {
                    lista.Add(obj.Id);
                }
            }
            //FORMULAS
            foreach (var id in lista) {
                BaseObject obj = ctrl.getColeccionDeObjetos().getObject(id);
                canvas.RemoveItem(id, true);
                ctrl.deleteObjectToList(id);
                Graphics g = this.CreateGraphics();
                // Re-adding returns a new id. The canvas item is created under that new id, while
                // the removal above used the old one.
                long elId3 = ctrl.addListObject(obj, g, ctrlPrincipal.FieldTypes.Formula, true);
                Bitmap bmp77 = ctrl.getListObjectsBitmap(elId3);
                // Aplink places the item by its top-left corner at whole-pixel coordinates.
                // Externo keeps fractional coordinates and passes true as the first flag. Any
                // other printer type gets no canvas item back.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink) {
                    canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.TopLeft, obj.Rotation.ToString(), false, false, true, false, false);
                } else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo) {
                    canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (float)obj.PositionX, (float)obj.PositionY, AnchorPoint.TopLeft, obj.Rotation.ToString(), true, false, true, false, false);
                } else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX) {
                    // For TJX, Alignment values "1" to "9" map to the anchor points in reading
                    // order, like a keypad: "1" is top-left, "5" is middle-center and "9" is
                    // bottom-right. Any other value matches no case and adds nothing to the
                    // canvas.
                    switch (obj.Alignment) {
                        case "1":
                            canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.TopLeft, obj.Rotation.ToString(), false, false, true, false, false);
                            break;
                        case "2":
                            canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.TopCenter, obj.Rotation.ToString(), false, false, true, false, false);
                            break;
                        case "3":
                            canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.TopRight, obj.Rotation.ToString(), false, false, true, false, false);
                            break;
                        case "4":
                            canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.MiddleLeft, obj.Rotation.ToString(), false, false, true, false, false);
                            break;
                        case "5":
                            canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.MiddleCenter, obj.Rotation.ToString(), false, false, true, false, false);
                            break;
                        case "6":
                            canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.MiddleRight, obj.Rotation.ToString(), false, false, true, false, false);
                            break;
                        case "7":
                            canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.BottomLeft, obj.Rotation.ToString(), false, false, true, false, false);
                            break;
                        case "8":
                            canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.BottomCenter, obj.Rotation.ToString(), false, false, true, false, false);
                            break;
                        case "9":
                            canvas.AddItem(CanvasItem.FieldTypes.Formula, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, AnchorPoint.BottomRight, obj.Rotation.ToString(), false, false, true, false, false);
                            break;
                    }
                }
            }

            // Only GS1 barcode formulas whose code type refers to another code are rebuilt in this
            // second pass.
            List<long> listaFormulasGS1 = new List<long>();
            foreach (LabelObject obj in ctrl.getColeccionDeObjetos()) {
                if (obj.CanvasObject is BarcodeFormulaAplink) {
                    BarcodeFormulaAplink objformula = obj.CanvasObject as BarcodeFormulaAplink;
                    if (objformula.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.HACE_REFERENCIA_AL_CODIGO) {
                        listaFormulasGS1.Add(obj.Id);
                    }
                }
            }
            //FORMULAS GS1
            foreach (var id in listaFormulasGS1) {
                // All formulas are recalculated before each barcode is read back, so the rebuilt
                // bitmap holds current values.
                ctrl.RecalcularTodasLasFormulas();
                BaseObject obj = ctrl.getColeccionDeObjetos().getObject(id);
                canvas.RemoveItem(id, true);
                ctrl.deleteObjectToList(id);
                Graphics g = this.CreateGraphics();
                long elId3 = ctrl.addListObject(obj, g, ctrlPrincipal.FieldTypes.Barcode, true);
                Bitmap bmp77 = ctrl.getListObjectsBitmap(elId3);
                // Outside Externo printers, only Alignment "1" to "3" is honoured (top-left,
                // top-center, top-right). Any other value falls back to top-left.
                if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.Externo) {
                    AnchorPoint alignment = AnchorPoint.TopLeft;
                    switch (obj.Alignment) {
                        case "1":
                            alignment = AnchorPoint.TopLeft;
                            break;
                        case "2":
                            alignment = AnchorPoint.TopCenter;
                            break;
                        case "3":
                            alignment = AnchorPoint.TopRight;
                            break;
                    }
                    canvas.AddItem(CanvasItem.FieldTypes.Barcode, elId3, bmp77, (int)obj.PositionX, (int)obj.PositionY, alignment, obj.Rotation.ToString(), false, false, true, false, false);
                } else {
                    canvas.AddItem(CanvasItem.FieldTypes.Barcode, elId3, bmp77, (float)obj.PositionX, (float)obj.PositionY, AnchorPoint.TopLeft, obj.Rotation.ToString(), true, false, true, true, false);
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Replaces each GS1 formula entry's value in `diccodigoMasterGS1` with the current value
        /// of the variable it names, and records field lengths in `diclongitudDeLasVariables`. The
        /// method changes `obj` in place and returns it. On any error, such as an application
        /// identifier missing from the controller's coding table, the error is logged and `obj` is
        /// returned with only the entries done so far updated.
        /// </summary>
        public BarcodeFormulaAplink interPretarFormulaGS1(BarcodeFormulaAplink obj) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try {
                foreach (KeyValuePair<string, string> kvp in obj.dicformulaCreadaGS1) {
                    //El KeyValuePair.key es el caracter donde va a ser insertada la variable
                    //El KeyValuePair.Value es la variable la cual va a ser leida
                    string nombreDeVariable = kvp.Value;
                    BaseObject variableAleer = ctrl.getVariableObject(nombreDeVariable);

                    string valorDeLaVariable = string.Empty;

                    // A variable that is not a text object, null included since `is` is false on
                    // null, falls through to use the variable name itself as the value.
                    if (variableAleer is TextObject) {
                        if (variableAleer is TextDateTimeAplink) {
                            try {
                                if (variableAleer != null) {
                                    // A date-time variable is written as `yyMMdd`, six digits with
                                    // two each for year, month and day. If its text does not parse
                                    // as a date, the raw text is used instead.
                                    valorDeLaVariable = Convert.ToDateTime(((TextObject)variableAleer).text).ToString("yyMMdd");
                                } else {
                                    valorDeLaVariable = nombreDeVariable;
                                }
                            } catch (Exception e) {
                                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                          "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());

                                if (variableAleer != null) {
                                    valorDeLaVariable = ((TextObject)variableAleer).text;
                                } else {
                                    valorDeLaVariable = nombreDeVariable;
                                }
                            }
                        } else if (variableAleer is TextCounterAplink) {
                            try {
                                //Si el texto es un contador, la formula tiene que meter la cantidad de ceros correspondiente, si es que en los caracteres reservados del contador hay ceros
                                obj.diclongitudDeLasVariables[kvp.Key] = ((TextCounterAplink)variableAleer).CounterMinimumDigits;
                                if (variableAleer != null) {
                                    valorDeLaVariable = ((TextObject)variableAleer).text;
                                } else {
                                    valorDeLaVariable = nombreDeVariable;
                                }
                            } catch (Exception e) {
                                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                          "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());

                            }
                        } else {
                            valorDeLaVariable = ((TextObject)variableAleer).text;
                        }
                    } else {
                        valorDeLaVariable = nombreDeVariable;
                    }
                    // The key is the application identifier in parentheses, such as `(01)`. The
                    // parentheses are stripped to look up the field length in the controller's
                    // coding table, and that lookup throws if the identifier is missing.
                    string key = kvp.Key.ToString().Replace(")", "");
                    key = key.ToString().Replace("(", "");
                    string valorDeLongitud = ctrl.diccionarioDeCodificaciones[key];
                    string keyCodificacionGS1 = string.Empty;
                    //Si la variable es de texto... el codigo de barras tiene que ser del tipo [código tipo 128] "este es un texto de formula"
                    if (!(valorDeLongitud.Contains("n"))) {
                        if (obj.diccheckDigitsEnIA != null && obj.diccheckDigitsEnIA.ContainsKey("(" + key + ")") && obj.diccheckDigitsEnIA["(" + key + ")"]) {
                            // When a check digit is flagged for this identifier, the value must be
                            // numeric, because it is converted to Int64 to compute the modulo-10
                            // digit that is appended.
                            valorDeLaVariable = valorDeLaVariable + ctrl.Modulo10(Convert.ToInt64(valorDeLaVariable));
                        }
                        keyCodificacionGS1 = obj.diccodigoMasterGS1[kvp.Key];
                        // For example, a length of "14" with the value "12345" gives
                        // "00000000012345". A value already longer than the length is left
                        // unchanged.
                        valorDeLaVariable = valorDeLaVariable.PadLeft(Convert.ToInt32(valorDeLongitud), '0');
                        obj.diclongitudDeLasVariables[kvp.Key] = Convert.ToInt32(valorDeLongitud);
                    } else {
                        //Sino en cambio el codigo de barras tiene que ser del tipo [EAN 128] ((01)11010(15)0911640101(3103)000178)
                        keyCodificacionGS1 = obj.diccodigoMasterGS1[kvp.Key];
                        if (variableAleer != null)
                            valorDeLaVariable = ((TextObject)variableAleer).text;
                    }
                    // The computed value overwrites the entry for the same key, so whatever string
                    // was stored there before is replaced.
                    obj.diccodigoMasterGS1[kvp.Key] = valorDeLaVariable;
                }
                return obj;
            } catch (Exception e) {
                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                          "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());
                return obj;

            }

        }

        /// <summary>
        /// Returns the largest whole percentage, from 100 down, at which both scaled sides fit
        /// within the maximum. Integer division is used, so results round down. For example,
        /// 800x600 into 400x400 gives 50, since 800*50/100 = 400 and 600*50/100 = 300. An image
        /// that already fits returns 100.
        /// </summary>
        public int getPorCientoDeReduccionDeImagen(int ancho, int alto, int maxAncho, int maxAlto) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            int resultado = 100;

            while ((ancho * resultado / 100) > maxAncho || ((alto * resultado / 100) > maxAlto)) {
                resultado--;
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return resultado;
        }

        /// <summary>
        /// Validates the font size only when the combo has text, so clearing the combo does not
        /// trigger validation.
        /// </summary>
        private void toolStripComboSizeFonts_SelectedIndexChanged(object sender, EventArgs e) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            string value = toolStripComboSizeFonts.Text;
            if (value.Length > 0) {
                toolStripComboSizeFontsValidar(value);
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Clears `EjecutarEventoDeCambioDeFonts` when the mouse is pressed on the font-size combo,
        /// before any selection change from that click arrives.
        /// </summary>
        private void toolStripComboSizeFonts_MouseDown(object sender, MouseEventArgs e) {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            EjecutarEventoDeCambioDeFonts = false;
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName +
                   "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }


    }

}
