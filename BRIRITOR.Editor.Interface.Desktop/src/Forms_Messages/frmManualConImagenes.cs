/*
 * Shows an image manual organised by folder. A tree lists each subfolder of the Manual directory
 * under the startup path, and choosing a folder loads its files into lstImagenes and shows the
 * first one. The back and forward arrows cycle through that list with wraparound: picImagen.Tag
 * holds the current zero-based index and lblStatus shows it one-based as "n/total". mostrarImagen
 * swaps the displayed image and disposes of the old one.
 */
#region [ Using ]

using System;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

#endregion
namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    #region [ frmManualConImagenes ]
    public partial class frmManualConImagenes : Form
    {
        #region[constructor]
        public frmManualConImagenes(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            // ctrl must be stored before llenarArbol runs, because llenarArbol calls
            // ctrl.Traductor for the root node text.
            this.ctrl = ctrl;
            llenarArbol();
        }
        #endregion
        #region[metodos]
        public void llenarArbol()
        {
            tree.Nodes.Clear();
            // Index 0 is given to the root node and index 3 becomes the tree's selected-node
            // image.
            ImageList imgLst = new ImageList();
            imgLst.Images.Add(Editor.Interface.Desktop.Properties.Resources.baliza_inactiva2);
            imgLst.Images.Add(Editor.Interface.Desktop.Properties.Resources.arrowLeft);
            imgLst.Images.Add(Editor.Interface.Desktop.Properties.Resources.bola_amarilla);
            imgLst.Images.Add(Editor.Interface.Desktop.Properties.Resources.blogDeNotas);
            tree.ImageList = imgLst;

            // If the Manual folder is missing, no nodes are added and nothing is selected, so the
            // viewer starts empty.
            string dir = Path.Combine(Application.StartupPath, "Manual");
            if (Directory.Exists(dir))
            {
                TreeNode nodo = new TreeNode(ctrl.Traductor("Frm_Mensaje_Category"));
                nodo.ImageIndex = 0;
                // Only the immediate subfolders become child nodes, in the order GetDirectories
                // returns them; each keeps its full path in Tag for the selection handlers to read
                // back.
                string[] folders = Directory.GetDirectories(dir);
                for (int i = 0; i < folders.Length; i++)
                {
                    string temp = Path.GetFileName(folders[i]);
                    TreeNode folder = nodo.Nodes.Add(temp);
                    folder.Tag = folders[i].ToString();
                }

                tree.Nodes.Add(nodo);
                nodo.Expand();
                // An empty Manual folder gives a root with no children, so the first child is only
                // expanded if it exists.
                if (nodo.Nodes.Count > 0)
                {
                    nodo.Nodes[0].ExpandAll();
                }

                tree.SelectedImageIndex = 3;
            }

            // The root has no Tag and would load nothing, so the first folder node is selected
            // instead.
            if (tree.Nodes.Count > 0)
            {
                if (tree.Nodes[0].Nodes.Count > 0)
                {
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                }
            }
        }



        private void mostrarImagen(string archivo)
        {
            // The old image is disposed only after the new one is assigned, so the PictureBox
            // never holds a disposed image; disposing also releases the file that Image.FromFile
            // keeps open.
            Image anterior = picImagen.BackgroundImage;
            // A file that is not a readable image makes FromFile throw; the arrow handlers swallow
            // this in their catch, but the tree handlers do not catch it.
            picImagen.BackgroundImage = Image.FromFile(archivo);
            if (anterior != null)
            {
                anterior.Dispose();
            }
        }

        #endregion
        #region[eventos]
        private void picAccept_Click(object sender, EventArgs e)
        {
            
            Close();
        }

        /// <summary>
        /// A click reloads the node's folder even when the node is already selected and AfterSelect
        /// would not fire; the root, whose Tag is null, is ignored.
        /// </summary>
        private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag != null)
            {

                string dir = e.Node.Tag.ToString();
                if (Directory.Exists(dir))
                {
                    // Every file is taken, not only images, and the list is rebuilt from scratch
                    // each time.
                    string[] files = Directory.GetFiles(dir);
                  
                    lstImagenes.Clear();
                    for (int i = 0; i < files.Length; i++)
                    {
                        lstImagenes.Add(files[i]);
                    }

                    if (lstImagenes.Count > 0)
                    {
                        mostrarImagen(lstImagenes[0]);
                        picImagen.Visible = true;
                        picImagen.Refresh();
                        picImagen.Tag = "0";
                        // Tag "0" gives status "1/N"; with 5 files the label reads 1/5.
                        lblStatus.Text = Convert.ToInt16(Convert.ToInt16(picImagen.Tag) + 1).ToString() + "/" + lstImagenes.Count.ToString();
                    }
                    else
                    {
                        // A null Tag makes the arrows do nothing; the previously shown image stays
                        // on screen.
                        picImagen.Tag = null;
                    }
                }

            }
        }

        /// <summary>
        /// Uses the same loading as the mouse-click handler, for selection changes made by keyboard
        /// or by code such as llenarArbol.
        /// </summary>
        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {

                string dir = e.Node.Tag.ToString();
                if (Directory.Exists(dir))
                {
                    string[] files = Directory.GetFiles(dir);

                    lstImagenes.Clear();
                    for (int i = 0; i < files.Length; i++)
                    {
                        lstImagenes.Add(files[i]);
                    }

                    if (lstImagenes.Count > 0)
                    {
                        mostrarImagen(lstImagenes[0]);
                        picImagen.Visible = true;
                        picImagen.Refresh();
                        picImagen.Tag = "0";
                        lblStatus.Text = Convert.ToInt16(Convert.ToInt16(picImagen.Tag) + 1).ToString() + "/" + lstImagenes.Count.ToString();  
                    }
                    else
                    {
                        picImagen.Tag = null;
                    }
                }

            }
        }

        /// <summary>
        /// Moves one image back, wrapping from the first to the last: with 4 images at index 0, the
        /// index becomes 3 and the status shows 4/4.
        /// </summary>
        private void picAtras_Click(object sender, EventArgs e)
        {
            if (lstImagenes.Count > 0)
            {
                if (picImagen.Tag != null)
                {
                    try
                    {
                        // Tag holds a string after loading or wrapping and a boxed int after a
                        // plain step, and Convert.ToInt16 reads both.
                        int posicion = Convert.ToInt16(picImagen.Tag);
                        if (posicion - 1 < 0)
                        {
                            posicion = lstImagenes.Count - 1;
                            mostrarImagen(lstImagenes[posicion]);
                            picImagen.Tag = posicion.ToString();
                            picImagen.Visible = true;
                            picImagen.Refresh();
                            lblStatus.Text = Convert.ToInt16(Convert.ToInt16(posicion) + 1).ToString() + "/" + lstImagenes.Count.ToString();  
                        }
                        else
                        {
                            mostrarImagen(lstImagenes[posicion - 1]);
                            picImagen.Tag = posicion - 1;
                            posicion = Convert.ToInt16(picImagen.Tag);
                            picImagen.Visible = true;
                            picImagen.Refresh();
                            lblStatus.Text = Convert.ToInt16(Convert.ToInt16(posicion) + 1).ToString() + "/" + lstImagenes.Count.ToString();  
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Moves one image forward, wrapping from the last to the first: with 4 images at index 3,
        /// 3+1 is not below 4, so the index resets to 0 and the status shows 1/4.
        /// </summary>
        private void picDelante_Click(object sender, EventArgs e)
        {
            if (lstImagenes.Count > 0)
            {
                if (picImagen.Tag != null)
                {
                    try
                    {
                        int posicion = Convert.ToInt16(picImagen.Tag);
                        if (posicion + 1 < lstImagenes.Count)
                        {
                            mostrarImagen(lstImagenes[posicion + 1]);
                            picImagen.Tag = posicion + 1;
                            posicion = Convert.ToInt16(picImagen.Tag);
                            picImagen.Visible = true;
                            picImagen.Refresh();
                            lblStatus.Text = Convert.ToInt16(Convert.ToInt16(posicion) + 1).ToString() + "/" + lstImagenes.Count.ToString();  
                        }
                        else
                        {
                            posicion = 0;
                            mostrarImagen(lstImagenes[posicion]);
                            picImagen.Tag = posicion.ToString();
                            picImagen.Visible = true;
                            picImagen.Refresh();
                            lblStatus.Text = Convert.ToInt16(Convert.ToInt16(posicion) + 1).ToString() + "/" + lstImagenes.Count.ToString();
                        }
                    }
                    catch { }
                }
            }
        } 
        #endregion
    }
    #endregion
}
