/*
 * Lets the user pick a predefined shape image from subfolders of the FormasDeIconos folder beside
 * the executable and returns its file path to the caller. The constructor must first fill
 * dicRutasImagenesTree2 (category folder name to file paths) through llenarArbol_1, and only then
 * build the category tree from it through llenarArbol_2. Selecting a category loads its images
 * into the list view, and each item is labelled with its index into that category's path list.
 * Accepting turns the selected item back into a path in pRetorno and sets SaliryGuardar, while
 * cancelling only clears SaliryGuardar and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Editor.Core.Control.FCPictureBox;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using Label = BRIRITOR.Editor.Core.Control.CLabel;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Formas
{
    /// <summary>
    /// Ventana para seleccionar una forma predefinida.
    /// </summary>
    public partial class frmFormas : Form
    {
        /// <summary>
        /// Ruta de la imagen seleccionada.
        /// </summary>
        public string pRetorno = string.Empty;

        //Dictionary to add Category and Paths
       
        BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        /// <summary>
        /// Maps each category folder name, without its path, to the full paths of the files
        /// directly inside it. It is filled by llenarArbol_1 and read by llenarArbol_2,
        /// llenarImagenes and picAccept_Click.
        /// </summary>
        public Dictionary<string, List<string>> dicRutasImagenesTree2 = new Dictionary<string, List<string>>();

        /// <summary>
        /// Is true only after Accept with a selected item, and is set to false by Cancel. Closing
        /// the window any other way leaves it at its default of false.
        /// </summary>
        public bool SaliryGuardar;
        /// <summary>
        /// Is set when the accepted image comes from a category whose name, ignoring case, is
        /// "dangerous goods". The form never sets it back to false.
        /// </summary>
        public bool pPasarPorProcesoBW = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        public frmFormas(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();

            this.ctrl = ctrl;

            ConfigurarIdiomas();

            // This call must come first, because llenarArbol_2 builds its nodes only from the
            // dictionary that this call fills.
            llenarArbol_1();
            llenarArbol_2();
        }

        /// <summary>
        /// Executa quan el formulari es llança per primera vegada.
        /// </summary>
        private void frmFormas_Load(object sender, EventArgs e)
        {
        }

        public void ConfigurarIdiomas()
        {
            this.Text = ctrl.Traductor("Frm_main_pre_designed_Shapes");
        }

        /// <summary>
        /// Does nothing if the folder is missing, which leaves the dictionary and therefore the
        /// category tree empty.
        /// </summary>
        public void llenarArbol_1()
        {
            int cantidadImagen = 0;

            String path = Path.Combine(Application.StartupPath, "FormasDeIconos");

            if (Directory.Exists(path))
            {
                TreeNode CategoriaImagen = new TreeNode(ctrl.Traductor("Frm_Mensaje_Category"));
                CategoriaImagen.ImageIndex =  0;

                String[] Category = System.IO.Directory.GetDirectories(path);
                
                for(int i = 0; i < Category.Length; i++)
                {
                    TreeNode img = CategoriaImagen.Nodes.Add(Path.GetFileName(Category[i].ToString()));
                    img.ImageIndex = 1;
                    String[] Array = System.IO.Directory.GetFiles(Category[i].ToString());

                    for (int j = 0; j < Array.Length; j++)
                    {
                        TreeNode subCategoriImg = img.Nodes.Add(Path.GetFileName(Array[j].ToString()));

                        cantidadImagen += 1;

                        subCategoriImg.ImageIndex = 2;

                        subCategoriImg.Tag = Array[j].ToString();
                    }

                    // Both branches store a fresh list of the folder's file paths, so a repeated
                    // folder name replaces the earlier entry rather than merging with it.
                    if (!this.dicRutasImagenesTree2.ContainsKey(Path.GetFileName(Category[i].ToString())))
                    {
                        List<String> lista = new List<string>();
                        for (int l = 0; l < Array.Length; l++)
                        {
                            lista.Add(Array[l].ToString());
                        }
                        this.dicRutasImagenesTree2.Add(Path.GetFileName(Category[i].ToString()), lista);
                    }
                    else {
                        List<String> lista = new List<string>();
                        for (int l = 0; l < Array.Length; l++)
                        {
                            lista.Add(Array[l].ToString());
                        }
                        this.dicRutasImagenesTree2[Path.GetFileName(Category[i].ToString())] = lista;
                    }
                }
            }
        }

        private void treeIconos_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
           
        }

        private void treeIconos_AfterSelect(object sender, TreeViewEventArgs e)
        {
           
        }

        public void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            SolidBrush b = new SolidBrush(Color.FromArgb(0,32,91));

            // The background fill is used only when the state is exactly Focused plus Selected.
            // Any other combination of flags draws plain dark-blue text.
            if ((e.State == (TreeNodeStates.Focused | TreeNodeStates.Selected)))
            {
                e.Graphics.FillRectangle(b, e.Bounds);
                e.Graphics.DrawString(e.Node.Text , new Font("Arial", 10), Brushes.White, e.Bounds);
            }
            else
            {
                e.Graphics.DrawString(e.Node.Text, new Font("Arial", 10), b, e.Bounds);
            }
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
        }

        public void llenarArbol_2()
        {
            // Clears the tree first so that a second call does not duplicate the category nodes.
            treeTab2.Nodes.Clear();

            // Puts four icons into an image list. The root node uses index 0, and
            // SelectedImageIndex 3 gives the icon shown on the selected node.
            ImageList imagenes = new ImageList();
            imagenes.Images.Add(Resources.baliza_taronja);
            imagenes.Images.Add(Resources.arrowLeft);
            imagenes.Images.Add(Resources.bola_amarilla);
            imagenes.Images.Add(Resources.baliza_verda);
            treeTab2.ImageList = imagenes;
            
            TreeNode CategoriaImagen = new TreeNode(ctrl.Traductor("Frm_Mensaje_Category"));
            CategoriaImagen.ImageIndex = 0;
            treeTab2.Nodes.Add(CategoriaImagen);
            CategoriaImagen.Expand();
            foreach(KeyValuePair<string, List<string>> opar in this.dicRutasImagenesTree2)
            {
                TreeNode img = CategoriaImagen.Nodes.Add(opar.Key);             
            }
         
            if ((CategoriaImagen.Nodes.Count > 0))
            {
                CategoriaImagen.Nodes[0].ExpandAll();
            }
            treeTab2.SelectedImageIndex = 3;

            // Category nodes are added with no children, so this preselects the first category
            // only when there are at least two. With exactly one category, nothing is preselected.
            if (treeTab2.Nodes.Count > 0 && treeTab2.Nodes[0].Nodes.Count > 1 && treeTab2.Nodes[0].Nodes[0].Nodes.Count == 0) 
            {
                treeTab2.SelectedNode = treeTab2.Nodes[0].Nodes[0];
            }
        }

        private void treeTab2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node text is used as the dictionary key. The root "Category" node usually has no
            // entry in the dictionary, so selecting it just empties the list view.
            if (e.Node.Text != null)
            {
                String Categoria = e.Node.Text.ToString();

                llenarImagenes(Categoria);
            }
        }

        private void treeTab2_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Reloads the list only for nodes that carry a Tag, using the Tag as the category key.
            if (e.Node.Tag != null)
            {
                String key = e.Node.Tag.ToString();
         
                llenarImagenes(key);
            }
        }

        private void treeTab2_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            SolidBrush b = new SolidBrush(Color.FromArgb(0, 32, 91));

            if ((e.State == (TreeNodeStates.Focused | TreeNodeStates.Selected)))
            {
                e.Graphics.FillRectangle(b, e.Bounds);
                e.Graphics.DrawString(e.Node.Text, new Font("Arial", 10), Brushes.White, e.Bounds);
            }
            else
            {
                e.Graphics.DrawString(e.Node.Text, new Font("Arial", 10), b, e.Bounds);
            }
        }

        /// <summary>
        /// The item text and image index are both the file's position i in the category list. For
        /// example, with three files the items are "0", "1" and "2", and picAccept_Click later
        /// parses "2" back to reach lista[2].
        /// </summary>
        private void llenarImagenes(String key) {
            lstImagenes.Items.Clear();
            // The old image list is detached before it is disposed, so the list view never refers
            // to an ImageList that has already been disposed.
            ImageList anterior = lstImagenes.LargeImageList;
            lstImagenes.LargeImageList = null;
            if (anterior != null)
            {
                anterior.Dispose();
            }
            if (this.dicRutasImagenesTree2.ContainsKey(key))
            {
                ImageList img = new ImageList();
                List<String> lista = this.dicRutasImagenesTree2[key];
                for (int i = 0; i < lista.Count; i++)
                {
                    // Copying the loaded image into a new Bitmap allows the Image from FromFile to
                    // be disposed at once, so the file on disk is not kept locked.
                    using (Image imagen = Image.FromFile(lista[i].ToString()))
                    {
                        img.Images.Add(new Bitmap(imagen));
                    }
                    lstImagenes.View = View.LargeIcon;
                    img.ImageSize = new Size(40, 40);
                    lstImagenes.LargeImageList = img;
                    ListViewItem itm = new ListViewItem(i.ToString(), i);
                    itm.Tag = key.ToString();
                    lstImagenes.Items.Add(itm);
                }
            }
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            SaliryGuardar = false;
            Close();
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            if (lstImagenes.SelectedItems.Count > 0)
            {
                SaliryGuardar = true;
                ListViewItem p = lstImagenes.SelectedItems[0];

                // The Tag holds the category key and the Text holds the index, so together they
                // locate the original path.
                List<String> lista = this.dicRutasImagenesTree2[p.Tag.ToString()];
                
                if (p.Tag.ToString().ToLower().Equals("dangerous goods"))
                {
                    pPasarPorProcesoBW = true;
                }
                
                // Parses the item text as a 16-bit index. This works as long as the category has
                // no more than 32767 images.
                String rutaImagen = lista[Convert.ToInt16(p.Text)];

                this.pRetorno = rutaImagen;
                
                Close();
            }
            else {
                // Shown when Accept is pressed with nothing selected. The form stays open and the
                // result fields are not changed.
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Select_a_Object"), 2, true, false, "", 0, "");
                mensaje.StartPosition = FormStartPosition.CenterScreen;
                mensaje.ShowDialog();
            }
        }
    }
}
