/*
 * Lists the image files of one folder as pages of ten thumbnails, lets the user pick one, and
 * writes the chosen folder and file name back into an ImageAplink object. CargarImagenesDeRuta
 * filters the folder into listaDeImagenes, counts the pages and shows the first.
 * AvanzarListaDeImagenes and RetrocederListaDeImagenes move indexDeImagen and PaginaActual and
 * pass ten paths to CargarImagenes, which fills pic1 to pic10 and stores each path in the
 * picture's Tag. Clicking a thumbnail highlights its panel, and CargarValoresDeLaImagen shows the
 * file name and its size in millimetres and stores the name in objImg.nameImageSelected. The
 * folder travels through objImg.pathSelected and objImg.Path; each time the control becomes
 * visible, the folder is reloaded and the stored image is searched for page by page and
 * highlighted, while guardarEnPropiedades turns the current state into pNombreImagen and
 * imageSeleccionada.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using System.IO;
using System.Drawing;
using BRIRITOR.Editor.Core.Control.FCPictureBox;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using System.Reflection;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    public partial class pnlInfoImage : UserControl
    {
        /// <summary>
        /// Shared logger named "DesignerLog"; the VisibleChanged handler and the two parameter
        /// methods write INI and FIN debug lines to it around their work.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Number of ten-image pages, computed as a ceiling in CargarImagenesDeRuta: 23 images give
        /// 2 full pages plus 1 for the remaining 3, so 3.
        /// </summary>
        private int totalPaginas;
        /// <summary>
        /// Number of the page on screen, counted from 1. It is 0 after a reload until
        /// AvanzarListaDeImagenes shows the first page, and it changes only when a page load placed
        /// at least one image.
        /// </summary>
        private int PaginaActual;
        /// <summary>
        /// Folder currently listed. It is set from objImg, from the last folder kept by ctrl, from
        /// the default folder or from the folder dialog, and is then passed to
        /// CargarImagenesDeRuta.
        /// </summary>
        public string RutaActual;

        public string pNombreImagen { get; set; }
        /// <summary>
        /// Full path of the chosen image, or String.Empty. Most methods here reset it to empty, and
        /// guardarEnPropiedades rebuilds it from the folder label and objImg.nameImageSelected.
        /// </summary>
        public string imageSeleccionada { get; set; }
        /// <summary>
        /// Set from ctrl.configuracion when a new folder is picked in picEditarRuta_Click.
        /// </summary>
        public string strMetodoDeConversion { get; set; }
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Key in listaDeImagenes of the last image placed on the current page, or -1 before the
        /// first page. Paging moves it forward and back in steps that match the pages.
        /// </summary>
        private int indexDeImagen = -1;
        /// <summary>
        /// Images of the folder keyed 0, 1, 2 and so on with no gaps. Paging and the search in
        /// mostrarImagenSeleccionada read keys by position, and a missing key throws.
        /// </summary>
        private Dictionary<int, string> listaDeImagenes = new Dictionary<int,string>();
        /// <summary>
        /// Image element being edited. This panel reads its Path, Name and imagenVariable, and
        /// writes its pathSelected, nameImageSelected and Path.
        /// </summary>
        public ImageAplink objImg;
        /// <summary>
        /// Mirrors the on/off state of the variable-image switch; ImagenVariable and
        /// picImagenVariable_Click keep it in step with the switch Tag.
        /// </summary>
        public bool pImagenVariable;
        /// <summary>
        /// True only while the constructor runs, so an initial load of a folder with no usable
        /// images does not pop up the error dialog.
        /// </summary>
        private bool primeraCarga;
        /// <summary>
        /// Builds the panel for one image element. ctrl is stored before ConfigurarIdiomas and
        /// ComprobarRuta because both call into it, and ComprobarRuta must run before the folder
        /// label is filled because it chooses RutaActual.
        /// </summary>
        public pnlInfoImage(ImageAplink objeto,ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            objImg = objeto;
            // Set before any load so that CargarImagenesDeRuta stays silent; the last line of the
            // constructor clears it again.
            primeraCarga = true;
            ConfigurarIdiomas();
            ComprobarRuta();
            lblValueRuta.Text = RutaActual;
            txtNombreImagen.Text = objImg.Name;
            // The folder label is checked first because Path.GetFullPath throws on an empty
            // string; a relative folder is resolved against the process's current directory.
            if (!String.IsNullOrEmpty(lblValueRuta.Text))
                objImg.pathSelected = Path.GetFullPath(lblValueRuta.Text);
            ImagenVariable(objImg);
            if (!String.IsNullOrEmpty(lblValueRuta.Text))
                PasarParametrosAOtroPanel();
            primeraCarga = false;
            
        }
        /// <summary>
        /// Shows the variable-image switch according to objeto.imagenVariable when the machine type
        /// is Aplink, and hides the switch and its label when it is Externo. Any other type leaves
        /// the switch as the designer set it, with no Tag.
        /// </summary>
        private void ImagenVariable(ImageAplink objeto)
        {
            if(ctrl.MachineType == ctrlPrincipal.MachineTypes.Aplink)
            {
                if (objeto.imagenVariable)
                {
                    // The Tag string is what picImagenVariable_Click reads to decide which way to
                    // toggle.
                    picImagenVariable.Tag = "on";
                    picImagenVariable.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                    pImagenVariable = true;
                }
                else
                {
                    picImagenVariable.Tag = "off";
                    picImagenVariable.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                    pImagenVariable = false;
                }
            }
            else if(ctrl.MachineType == ctrlPrincipal.MachineTypes.Externo)
            {
                picImagenVariable.Visible = false;
                lblVariable.Visible = false;
            }
           
        }
        /// <summary>
        /// Picks the folder to list, in this order: the folder part of objImg.Path, then the last
        /// image folder kept by ctrl if that directory still exists, then the fixed default folder.
        /// Any exception is swallowed, leaving RutaActual as it was.
        /// </summary>
        private void ComprobarRuta()
        {
            try
            {
                if (objImg != null)
                {
                    if (objImg.Path != null && objImg.Path != String.Empty)
                    {
                        // Path.GetDirectoryName drops the last path part, so C:\Imgs\logo.png
                        // gives C:\Imgs.
                        RutaActual = System.IO.Path.GetDirectoryName(objImg.Path);
                        imageSeleccionada = objImg.Path;
                        CargarImagenesDeRuta(RutaActual);
                    }
                    else if (ctrl.getUltimaRutaImagen() != null && ctrl.getUltimaRutaImagen() != String.Empty && Directory.Exists(ctrl.getUltimaRutaImagen()))
                    {
                        RutaActual = ctrl.getUltimaRutaImagen();
                        CargarImagenesDeRuta(RutaActual);
                    }
                    else
                    {
                        // Fixed default folder; CargarImagenesDeRuta applies its extra name filter
                        // only to this folder.
                        RutaActual = @"C:/BRIRITOR/IMAGES/";
                        CargarImagenesDeRuta(RutaActual);
                    }
                }
                
            }
            catch { }
        }

        /// <summary>
        /// Replaces the designer texts of six labels with the translations ctrl.Traductor returns
        /// for their keys; the page counter and the folder value keep their own text.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            lblVariable.Text = ctrl.Traductor("Frm_Prop_Image_Variable");
            lblPath.Text = ctrl.Traductor("Frm_Prop_Image_Path");
            lblNameImage.Text = ctrl.Traductor("Frm_Prop_Image_Name");
            lblNombreImagen.Text = ctrl.Traductor("Frm_Prop_Image_Image_Name");
            lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Width_Image_MM");
            lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Height_Image_MM");
        }

        /// <summary>
        /// Rebuilds the list and the first page for the folder ruta. It clears the selection and
        /// the thumbnails, filters the files, keys the remaining images from 0, computes
        /// totalPaginas and shows page 1; with no images it hides the bottom strip.
        /// Directory.GetFiles throws for a missing folder, and the catch then leaves the thumbnails
        /// and listaDeImagenes empty without touching the page counters.
        /// </summary>
        private void CargarImagenesDeRuta(string ruta)
        {
            try
            {
                imageSeleccionada = String.Empty;
                // Emptied before the filter runs, so a failure below leaves no entries from the
                // previous folder.
                listaDeImagenes = new Dictionary<int, string>();
                // Frees the bitmaps of the current page before the new ones are loaded.
                limpiarPictures();

                string[] myFiles = Directory.GetFiles(ruta);

                List<string> lstImagenPath = new List<string>();

                //Esto es para que no te rompa al traer iconos backupeados de la aplicacion
                for (int i = 0; i < myFiles.Length; i++)
                {
                    string nuevaImagen = Path.GetFileNameWithoutExtension(myFiles[i].ToString());
                    // Names of two characters or fewer, counted without the extension, are skipped
                    // entirely, such as a.png or ab.jpg. Longer names have their last character
                    // read for the check below.
                    if (nuevaImagen != null && nuevaImagen != string.Empty && nuevaImagen.Length > 2)
                    {
                        string substring = nuevaImagen.Substring(nuevaImagen.Length - 1, 1);
                        // Compared as full paths ignoring letter case and the trailing slash, so
                        // the same folder written with backslashes or without the trailing slash
                        // also drops files ending in d or t.
                        if (String.Equals(Path.GetFullPath(ruta).TrimEnd('\\', '/'), Path.GetFullPath(@"C:/BRIRITOR/IMAGES/").TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
                        {
                            // Only in the default folder, names whose last character is a
                            // lowercase d or t are dropped, along with .gif files. So logo_t.png
                            // is skipped but LOGO_T.png is kept, because the test is case
                            // sensitive.
                            if (!substring.Equals("d") && !substring.Equals("t") && !Path.GetExtension(myFiles[i]).ToLower().Equals(".gif"))
                            {
                                lstImagenPath.Add(myFiles[i].ToString());
                            }
                        }
                        else
                        {
                            //Los .gif no se cargan
                            if (!Path.GetExtension(myFiles[i]).ToLower().Equals(".gif"))
                            {
                                lstImagenPath.Add(myFiles[i].ToString());
                            }
                        }
                    }
                }

                //Pasamos las imagenes de la lista a un array
                myFiles = new String[lstImagenPath.Count];
                // The filtered paths replace myFiles, so the message check further down counts
                // only files that passed the filter.
                for (int i = 0; i < lstImagenPath.Count; i++)
                {
                    myFiles[i] = lstImagenPath[i].ToString();
                }

                int cont = 0;
                
                // Only bmp, jpg, jpeg and png files enter listaDeImagenes; cont gives them
                // consecutive keys, so skipped files leave no gaps.
                for (int i = 0; i < myFiles.Length; i++)//Tenemos un vector con todos los paths de las imagenes a analizar
                {
                    if(esUnaImagen(myFiles[i].ToString()))
                    {
                        listaDeImagenes.Add(cont,myFiles[i].ToString());
                        cont++;
                    }
                }
                if (listaDeImagenes.Count > 0)
                {
                    int total = listaDeImagenes.Count;
                    int cociente = listaDeImagenes.Count / 10;
                    // A remainder adds one partial page: 20 images give 2 pages, and 21 give 3.
                    if (total % 10 > 0)
                    {
                        totalPaginas = cociente + 1;
                    }
                    else
                    {
                        totalPaginas = cociente;
                    }
                    // Resetting the index to -1 and the page to 0 makes AvanzarListaDeImagenes
                    // start at key 0 and raise the page to 1.
                    indexDeImagen = -1;
                    PaginaActual = 0;
                    AvanzarListaDeImagenes();
                    // The strip with the name, size, switch and paging arrows is shown only when
                    // at least one image was found.
                    pnlBottom.Visible = true;

                }
                else
                {
                    pnlBottom.Visible = false;
                    // The error dialog needs files that passed the name filter but none with a
                    // listed image extension, and it is not shown during construction. An empty
                    // folder hides the strip silently.
                    if (listaDeImagenes.Count == 0 && myFiles.Length != 0 && !primeraCarga)
                    {
                        frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Image_ERRORS"), ctrl.Traductor("Frm_Prop_Image_No_Images"), 1, true);
                        msj.ShowDialog();
                    }
                }
                // Nothing between the reset at the top and here assigns imageSeleccionada, so
                // whenever this point is reached the name and size labels are hidden and every
                // panel highlight is cleared.
                if (imageSeleccionada == String.Empty)
                {
                    VerNombreYLongitud(false);
                    DesenablarTodosLosPictures();
                }
            }
            catch { }
        }
    
        /// <summary>
        /// Disposes the background bitmap of all ten thumbnails, which also releases the files they
        /// were read from, then sets each to null so no control keeps a disposed image. The null
        /// assignments stand outside the try, so they run even if a Dispose throws. Tags are left
        /// as they are, which RetrocederListaDeImagenes relies on through PicturesCargadas.
        /// </summary>
        private void limpiarPictures()
        {
            try
            {
                if (pic1.BackgroundImage != null) pic1.BackgroundImage.Dispose();
                if(pic2.BackgroundImage != null) pic2.BackgroundImage.Dispose();
                if (pic3.BackgroundImage != null) pic3.BackgroundImage.Dispose();
                if (pic4.BackgroundImage != null) pic4.BackgroundImage.Dispose();
                if (pic5.BackgroundImage != null) pic5.BackgroundImage.Dispose();
                if (pic6.BackgroundImage != null) pic6.BackgroundImage.Dispose();
                if (pic7.BackgroundImage != null) pic7.BackgroundImage.Dispose();
                if (pic8.BackgroundImage != null) pic8.BackgroundImage.Dispose();
                if (pic9.BackgroundImage != null) pic9.BackgroundImage.Dispose();
                if (pic10.BackgroundImage != null) pic10.BackgroundImage.Dispose();
            }
            catch { }
            pic1.BackgroundImage = null;
            pic2.BackgroundImage = null;
            pic3.BackgroundImage = null;
            pic4.BackgroundImage = null;
            pic5.BackgroundImage = null;
            pic6.BackgroundImage = null;
            pic7.BackgroundImage = null;
            pic8.BackgroundImage = null;
            pic9.BackgroundImage = null;
            pic10.BackgroundImage = null;
        }
        /// <summary>
        /// Counts thumbnails whose Tag is not null. CargarImagenes sets Tag to null for empty
        /// slots, so after a page load this is the number of images on that page, for example 3 on
        /// the last page of 23 images. A Tag of String.Empty still counts.
        /// </summary>
        private int PicturesCargadas()
        {
            int cantidadDePicturesCargadas = 0;
            if (pic1.Tag != null) cantidadDePicturesCargadas++;
            if (pic2.Tag != null) cantidadDePicturesCargadas++;
            if (pic3.Tag != null) cantidadDePicturesCargadas++;
            if (pic4.Tag != null) cantidadDePicturesCargadas++;
            if (pic5.Tag != null) cantidadDePicturesCargadas++;
            if (pic6.Tag != null) cantidadDePicturesCargadas++;
            if (pic7.Tag != null) cantidadDePicturesCargadas++;
            if (pic8.Tag != null) cantidadDePicturesCargadas++;
            if (pic9.Tag != null) cantidadDePicturesCargadas++;
            if (pic10.Tag != null) cantidadDePicturesCargadas++;
            return cantidadDePicturesCargadas;
        }
        /// <summary>
        /// Puts up to ten paths into the thumbnails; an empty string marks an empty slot, whose
        /// image and Tag become null. With avanzar true, entry i goes to pic(i+1); with false the
        /// order is reversed, entry 0 to pic10 and entry 9 to pic1, so a list built from the
        /// highest key down still shows in ascending order. listaAcargar needs at least ten
        /// entries. Returns whether any slot got a path, and returns false without touching
        /// anything when listaDeImagenes is empty.
        /// </summary>
        private bool CargarImagenes(List<string> listaAcargar, bool avanzar)
        {
            bool esImagenValida = false;
            if (listaDeImagenes.Count > 0)
            {
                if (avanzar)
                {
                    if (listaAcargar[0] != String.Empty)
                    {
                        try
                        {
                            // A file that GDI+ cannot open shows a copy of the imagenNotFound
                            // resource. The Tag still holds the real path, so a click still tries
                            // that file.
                            pic1.BackgroundImage = new Bitmap(listaAcargar[0]);
                        }
                        catch
                        {
                            pic1.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        // The Tag links a thumbnail back to its file: ImagenClick_Click reads it,
                        // and PicturesCargadas counts the non-null ones.
                        pic1.Tag =  listaAcargar[0].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic1.BackgroundImage = null;
                        pic1.Tag = null;
                    }
                    if (listaAcargar[1] != String.Empty)
                    {
                        try
                        {
                            pic2.BackgroundImage = new Bitmap(listaAcargar[1]);
                        }
                        catch
                        {
                            pic2.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic2.Tag = listaAcargar[1].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic2.BackgroundImage = null;
                        pic2.Tag = null;
                    }

                    if (listaAcargar[2] != String.Empty)
                    {
                        try
                        {
                            pic3.BackgroundImage = new Bitmap(listaAcargar[2]);
                        }
                        catch
                        {
                            pic3.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic3.Tag = listaAcargar[2].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic3.BackgroundImage = null;
                        pic3.Tag = null;
                    }

                    if (listaAcargar[3] != String.Empty)
                    {
                        try
                        {
                            pic4.BackgroundImage = new Bitmap(listaAcargar[3]);
                        }
                        catch
                        {
                            pic4.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic4.Tag = listaAcargar[3].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic4.BackgroundImage = null;
                        pic4.Tag = null;
                    }

                    if (listaAcargar[4] != String.Empty)
                    {
                        try
                        {
                            pic5.BackgroundImage = new Bitmap(listaAcargar[4]);
                        }
                        catch
                        {
                            pic5.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic5.Tag = listaAcargar[4].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic5.BackgroundImage = null;
                        pic5.Tag = null;
                    }

                    if (listaAcargar[5] != String.Empty)
                    {
                        try
                        {
                            pic6.BackgroundImage = new Bitmap(listaAcargar[5]);
                        }
                        catch
                        {
                            pic6.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic6.Tag = listaAcargar[5].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic6.BackgroundImage = null;
                        pic6.Tag = null;
                    }

                    if (listaAcargar[6] != String.Empty)
                    {
                        try
                        {
                            pic7.BackgroundImage = new Bitmap(listaAcargar[6]);
                        }
                        catch
                        {
                            pic7.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic7.Tag = listaAcargar[6].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic7.BackgroundImage = null;
                        pic7.Tag = null;
                    }

                    if (listaAcargar[7] != String.Empty)
                    {
                        try
                        {
                            pic8.BackgroundImage = new Bitmap(listaAcargar[7]);
                        }
                        catch
                        {
                            pic8.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic8.Tag = listaAcargar[7].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic8.BackgroundImage = null;
                        pic8.Tag = null;
                    }

                    if (listaAcargar[8] != String.Empty)
                    {
                        try
                        {
                            pic9.BackgroundImage = new Bitmap(listaAcargar[8]);
                        }
                        catch
                        {
                            pic9.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic9.Tag = listaAcargar[8].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic9.BackgroundImage = null;
                        pic9.Tag = null;
                    }

                    if (listaAcargar[9] != String.Empty)
                    {
                        try
                        {
                            pic10.BackgroundImage = new Bitmap(listaAcargar[9]);
                        }
                        catch
                        {
                            pic10.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic10.Tag = listaAcargar[9].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic10.BackgroundImage = null;
                        pic10.Tag = null;
                    }
                }
                else
                {  

                    // Reverse branch: entries arrive highest key first, such as keys 19 down to
                    // 10, and end up with key 10 in pic1 and key 19 in pic10.
                    if (listaAcargar[0] != String.Empty)
                    {
                        try
                        {
                            pic10.BackgroundImage = new Bitmap(listaAcargar[0]);
                        }
                        catch
                        {
                            pic10.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic10.Tag = listaAcargar[0].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic10.BackgroundImage = null;
                        pic10.Tag = null;
                    }
                    if (listaAcargar[1] != String.Empty)
                    {
                        try
                        {
                            pic9.BackgroundImage = new Bitmap(listaAcargar[1]);
                        }
                        catch
                        {
                            pic9.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic9.Tag = listaAcargar[1].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic9.BackgroundImage = null;
                        pic9.Tag = null;
                    }

                    if (listaAcargar[2] != String.Empty)
                    {
                        try
                        {
                            pic8.BackgroundImage = new Bitmap(listaAcargar[2]);
                        }
                        catch
                        {
                            pic8.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic8.Tag = listaAcargar[2].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic8.BackgroundImage = null;
                        pic8.Tag = null;
                    }

                    if (listaAcargar[3] != String.Empty)
                    {
                        try
                        {
                            pic7.BackgroundImage = new Bitmap(listaAcargar[3]);
                        }
                        catch
                        {
                            pic7.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic7.Tag = listaAcargar[3].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic7.BackgroundImage = null;
                        pic7.Tag = null;
                    }

                    if (listaAcargar[4] != String.Empty)
                    {
                        try
                        {
                            pic6.BackgroundImage = new Bitmap(listaAcargar[4]);
                        }
                        catch
                        {
                            pic6.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic6.Tag = listaAcargar[4].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic6.BackgroundImage = null;
                        pic6.Tag = null;
                    }

                    if (listaAcargar[5] != String.Empty)
                    {
                        try
                        {
                            pic5.BackgroundImage = new Bitmap(listaAcargar[5]);
                        }
                        catch
                        {
                            pic5.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic5.Tag = listaAcargar[5].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic5.BackgroundImage = null;
                        pic5.Tag = null;
                    }

                    if (listaAcargar[6] != String.Empty)
                    {
                        try
                        {
                            pic4.BackgroundImage = new Bitmap(listaAcargar[6]);
                        }
                        catch
                        {
                            pic4.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic4.Tag = listaAcargar[6].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic4.BackgroundImage = null;
                        pic4.Tag = null;
                    }

                    if (listaAcargar[7] != String.Empty)
                    {
                        try
                        {
                            pic3.BackgroundImage = new Bitmap(listaAcargar[7]);
                        }
                        catch
                        {
                            pic3.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic3.Tag = listaAcargar[7].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic3.BackgroundImage = null;
                        pic3.Tag = null;
                    }

                    if (listaAcargar[8] != String.Empty)
                    {
                        try
                        {
                            pic2.BackgroundImage = new Bitmap(listaAcargar[8]);
                        }
                        catch
                        {
                            pic2.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic2.Tag = listaAcargar[8].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic2.BackgroundImage = null;
                        pic2.Tag = null;
                    }

                    if (listaAcargar[9] != String.Empty)
                    {
                        try
                        {
                            pic1.BackgroundImage = new Bitmap(listaAcargar[9]);
                        }
                        catch
                        {
                            pic1.BackgroundImage = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.imagenNotFound);
                        }
                        pic1.Tag = listaAcargar[9].ToString();
                        esImagenValida = true;
                    }
                    else
                    {
                        pic1.BackgroundImage = null;
                        pic1.Tag = null;
                    }
                }
            }
            return esImagenValida;
        }
        /// <summary>
        /// Shows the previous page. indexDeImagen first moves to the last key of the previous page,
        /// and ten keys are read downwards from it without changing it. It therefore again ends on
        /// the last key shown, where AvanzarListaDeImagenes also leaves it.
        /// </summary>
        private void RetrocederListaDeImagenes()
        {
            if (PaginaActual > 1)//Si retrocedio de pagina
            {
                List<String> lista = new List<string>();

                // From page 3 or later, subtracting the number of images on the current page lands
                // on the last key of the previous page. With 23 images, page 3 shows keys 20 to
                // 22, and indexDeImagen 22 minus 3 gives 19; going back to page 1 sets 9 directly.
                if (PaginaActual != 2)
                {
                    indexDeImagen -= PicturesCargadas();
                }
                else
                {
                    indexDeImagen = 9;
                }
                int auxIndexDeImagen = indexDeImagen;
                // Every earlier page holds ten images, so keys indexDeImagen down to indexDeImagen
                // minus 9 all exist, for example 19 down to 10, and no empty strings are needed
                // here.
                for (int j = 0; j < 10; j++)//Cargamos 10 imagenes para mostrar en los pictures (en orden inverso porque es retrocede)
                {
                    lista.Add(listaDeImagenes[auxIndexDeImagen]);
                    auxIndexDeImagen--;
                }
                if (lista.Count > 0)
                {
                    bool seCargaronImagenes = CargarImagenes(lista, false);
                    // Zoom scales each image to fit its 110 by 110 thumbnail while keeping its
                    // proportions.
                    pic1.BackgroundImageLayout = ImageLayout.Zoom;
                    pic2.BackgroundImageLayout = ImageLayout.Zoom;
                    pic3.BackgroundImageLayout = ImageLayout.Zoom;
                    pic4.BackgroundImageLayout = ImageLayout.Zoom;
                    pic5.BackgroundImageLayout = ImageLayout.Zoom;
                    pic6.BackgroundImageLayout = ImageLayout.Zoom;
                    pic7.BackgroundImageLayout = ImageLayout.Zoom;
                    pic8.BackgroundImageLayout = ImageLayout.Zoom;
                    pic9.BackgroundImageLayout = ImageLayout.Zoom;
                    pic10.BackgroundImageLayout = ImageLayout.Zoom;
                    if (seCargaronImagenes)
                    {
                        PaginaActual--;
                        // The counter reads as current over total, for example "2 / 3".
                        lblPaginas.Text = PaginaActual + " / " + totalPaginas;
                    }

                }

            }
        }
        /// <summary>
        /// Shows the next page by taking the ten keys after indexDeImagen, padding with empty
        /// strings past the end. With 23 images, going from page 2 to 3 moves indexDeImagen from 19
        /// to 22, and pic4 to pic10 get empty strings. The page number rises only if at least one
        /// slot received a path.
        /// </summary>
        private void AvanzarListaDeImagenes()
        {
            if (PaginaActual < totalPaginas)//Si avanzo de pagina
            {
                List<String> lista = new List<string>();
                
                for (int j = 0; j < 10;j++)//Cargamos 10 imagenes para mostrar en los pictures 
                {
                    if (indexDeImagen < listaDeImagenes.Count - 1)
                    {
                        indexDeImagen++;
                        lista.Add(listaDeImagenes[indexDeImagen].ToString());
                    }
                    else
                    {
                        lista.Add(String.Empty);
                    }
                }

                bool seCargaronImagenes = CargarImagenes(lista,true);
                pic1.BackgroundImageLayout = ImageLayout.Zoom;
                pic2.BackgroundImageLayout = ImageLayout.Zoom;
                pic3.BackgroundImageLayout = ImageLayout.Zoom;
                pic4.BackgroundImageLayout = ImageLayout.Zoom;
                pic5.BackgroundImageLayout = ImageLayout.Zoom;
                pic6.BackgroundImageLayout = ImageLayout.Zoom;
                pic7.BackgroundImageLayout = ImageLayout.Zoom;
                pic8.BackgroundImageLayout = ImageLayout.Zoom;
                pic9.BackgroundImageLayout = ImageLayout.Zoom;
                pic10.BackgroundImageLayout = ImageLayout.Zoom;
                if (seCargaronImagenes)
                {
                    PaginaActual++;
                    lblPaginas.Text = PaginaActual + " / " + totalPaginas;
                }
               

            }
        }
        /// <summary>
        /// Decides by file extension alone, ignoring case: .bmp, .jpg, .jpeg and .png count as
        /// images, and anything else or any exception gives false. The file content is not read.
        /// </summary>
        private bool esUnaImagen(String path)
        {
            try
            {
                string sFileExtension = Path.GetExtension(path);
                if (sFileExtension.ToLower().Equals(".bmp") || sFileExtension.ToLower().Equals(".jpg") || sFileExtension.ToLower().Equals(".jpeg") || sFileExtension.ToLower().Equals(".png"))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Handles clicks on all ten thumbnails. A thumbnail is ignored if its Tag is null (an
        /// empty slot) or is the same String.Empty instance set by
        /// QuitarTagsEnLosPicturesDeLaPantalla, and also if it has no background image.
        /// </summary>
        private void ImagenClick_Click(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;


            if (pictureBox.Tag != null && pictureBox.Tag != (object)String.Empty)
            {
                imageSeleccionada = String.Empty;
                if (pictureBox.BackgroundImage != null)
                {
                    // DesenablarTodosLosPictures hides the name and size labels, so
                    // VerNombreYLongitud(true) has to come after it. The highlight goes on the 120
                    // by 120 panel around the 110 by 110 picture, so it shows as a 5-pixel frame.
                    DesenablarTodosLosPictures();
                    pictureBox.Parent.BackColor = Color.Moccasin;
                    // Only objImg.nameImageSelected is recorded here; imageSeleccionada stays
                    // empty until guardarEnPropiedades builds it.
                    CargarValoresDeLaImagen(pictureBox.Tag);
                    VerNombreYLongitud(true);
                }
            }
        }

        /// <summary>
        /// Clears any highlight by painting all ten frame panels in the control's own background
        /// colour, 249, 249, 249, and hides the name and size labels.
        /// </summary>
        private void DesenablarTodosLosPictures()
        {
            pic1.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            pic2.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            pic3.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            pic4.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            pic5.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            pic6.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            pic7.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            pic8.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            pic9.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            pic10.Parent.BackColor = Color.FromArgb(249, 249, 249);//Blanco
            VerNombreYLongitud(false);
        }

        private void picRetroceder_Click(object sender, EventArgs e)
        {
            // On page 1 the thumbnails are kept, since RetrocederListaDeImagenes loads nothing
            // there; the selection is cleared on every click.
            if(PaginaActual > 1)
            {
                limpiarPictures();
            }
            imageSeleccionada = String.Empty;
            DesenablarTodosLosPictures();
            RetrocederListaDeImagenes();
        }

        private void picAvanzar_Click(object sender, EventArgs e)
        {
            // On the last page the thumbnails are kept, since AvanzarListaDeImagenes loads nothing
            // there.
            if (PaginaActual < totalPaginas)
            {
                limpiarPictures();
            }
            imageSeleccionada = String.Empty;
            DesenablarTodosLosPictures();
            AvanzarListaDeImagenes();
        }

        /// <summary>
        /// Lets the user pick another folder through a FolderBrowserDialog, which opens on the last
        /// remembered folder when that folder still exists. On OK, the folder is remembered, the
        /// paging state and thumbnail Tags are reset, the folder is listed, the conversion method
        /// is read from the configuration, and the folder is passed to objImg.pathSelected. Cancel
        /// changes nothing.
        /// </summary>
        private void picEditarRuta_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog path = new FolderBrowserDialog();
            path.Description = ctrl.Traductor("Frm_Prop_Image_Path");
            string folderPadre = ctrl.getUltimaRutaImagen();
            if (System.IO.Directory.Exists(folderPadre))
            {
                path.RootFolder = Environment.SpecialFolder.MyComputer;
                // Path.Combine with an empty second part returns folderPadre unchanged.
                string nuevaCarpeta = System.IO.Path.Combine(folderPadre, "");
                path.SelectedPath = nuevaCarpeta;
            }
            DialogResult result = path.ShowDialog();

            if (result == DialogResult.OK)
            {
                RutaActual = path.SelectedPath;
                string pathHastaFolder = path.SelectedPath.ToString() + @"\";
                // The remembered folder ends in a backslash, while RutaActual and the label keep
                // the dialog's path without it.
                ctrl.setUltimaRutaImagen(pathHastaFolder);
                listaDeImagenes = new Dictionary<int, string>();
                lblValueRuta.Text = RutaActual;
                // The page counters are zeroed and shown as "0 / 0" until the new folder's first
                // page raises them.
                totalPaginas = 0;
                PaginaActual = 0;
                lblPaginas.Text = PaginaActual + " / " + totalPaginas;
                QuitarTagsEnLosPicturesDeLaPantalla();
                CargarImagenesDeRuta(RutaActual);
                strMetodoDeConversion = ctrl.configuracion.getProcesadoDeImagenesGuardados("");
                PasarParametrosAOtroPanel();
            }

        }
        /// <summary>
        /// Sets every Tag to String.Empty rather than null. If the new folder has images,
        /// CargarImagenes then gives each slot a path or null; if it has none, the tags stay
        /// String.Empty, which ImagenClick_Click treats as empty slots.
        /// </summary>
        private void QuitarTagsEnLosPicturesDeLaPantalla()
        {
            pic1.Tag = String.Empty;
            pic2.Tag = String.Empty;
            pic3.Tag = String.Empty;
            pic4.Tag = String.Empty;
            pic5.Tag = String.Empty;
            pic6.Tag = String.Empty;
            pic7.Tag = String.Empty;
            pic8.Tag = String.Empty;
            pic9.Tag = String.Empty;
            pic10.Tag = String.Empty;
        }

        /// <summary>
        /// Reads the image at ruta, shows its file name and its size in millimetres, stores the
        /// name in objImg.nameImageSelected and passes the folder on. The size assumes 180 pixels
        /// per inch: 360 pixels give 360 × 25.4 / 180 = 50.8 mm, shown rounded to one decimal. Both
        /// machine-type branches run the same computation. A file that cannot be opened leaves the
        /// labels and objImg unchanged, because the catch swallows the error.
        /// </summary>
        private void CargarValoresDeLaImagen(Object ruta)
        {
            try{
                FileInfo info = new FileInfo((string)ruta);
                if (info != null)
                {
                    // The using block disposes the bitmap once the size is read, so the file is
                    // not kept open.
                    using (Bitmap bmp = new Bitmap((string)ruta))
                    if (bmp != null)
                    {
                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
                        {
                            decimal widthMM = Convert.ToDecimal(bmp.Width * 25.4 / 180d);
                            decimal heightMM = Convert.ToDecimal(bmp.Height * 25.4 / 180d);

                            lblWidthImageMM.Text =  ctrl.Traductor("Frm_Prop_Image_Width_Image_MM") + " " + Math.Round(widthMM,1) + " mm";
                            lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Height_Image_MM") + " " + Math.Round(heightMM,1) + " mm";
                            lblNameImage.Text = info.Name;
                            objImg.nameImageSelected = info.Name;
                            PasarParametrosAOtroPanel();
                        }
                        else
                        {
                            decimal widthMM = Convert.ToDecimal(bmp.Width * 25.4 / 180d);
                            decimal heightMM = Convert.ToDecimal(bmp.Height * 25.4 / 180d);

                            lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Width_Image_MM") + " " + Math.Round(widthMM, 1) + " mm";
                            lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Height_Image_MM") + " " + Math.Round(heightMM, 1) + " mm";
                            lblNameImage.Text = info.Name;
                            objImg.nameImageSelected = info.Name;
                            PasarParametrosAOtroPanel();
                        }
       
                    }
                   
                }
            }
            catch{}
        }

        /// <summary>
        /// Shows or hides the three labels for file name, width and height together.
        /// </summary>
        private void VerNombreYLongitud(bool ver)
        {
            lblNameImage.Visible = ver;
            lblHeightImageMM.Visible = ver;
            lblWidthImageMM.Visible = ver;
        }
        /// <summary>
        /// A name label reading "Name" or its translation, or an empty image name, is taken as no
        /// image chosen. Otherwise the stored path is
        /// folder text and file name joined by Path.Combine, e.g. C:\Imgs and logo.png give C:\Imgs\logo.png.
        /// </summary>
        public void guardarEnPropiedades()
        {
            // The text box value is taken as it is, even when no image is chosen.
            pNombreImagen = txtNombreImagen.Text;
            if (lblNameImage.Text.Equals("Name") || lblNameImage.Text.Equals(ctrl.Traductor("Frm_Prop_Image_Name")) || String.IsNullOrEmpty(objImg.nameImageSelected))
            {
                imageSeleccionada = String.Empty;
            }
            else
            {
                imageSeleccionada = Path.Combine(lblValueRuta.Text, objImg.nameImageSelected);
            }
        }

        /// <summary>
        /// Toggles the switch by its Tag string. ImagenVariable sets that Tag only for the Aplink
        /// machine type, and under Externo the switch is hidden.
        /// </summary>
        private void picImagenVariable_Click(object sender, EventArgs e)
        {
            if (picImagenVariable.Tag.ToString().Equals("on"))
            {
                pImagenVariable = false;
                picImagenVariable.Tag = "off";
                picImagenVariable.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            }
            else 
            {
                pImagenVariable = true;
                picImagenVariable.Tag = "on";
                picImagenVariable.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            }
        }

        /// <summary>
        /// Each time the control is shown, the folder stored in objImg is restored first, because
        /// mostrarImagenSeleccionada builds its search path from objImg.Path. When the control is
        /// hidden, only the log lines are written.
        /// </summary>
        private void pnlInfoImage_VisibleChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (this.Visible == true)
            {

                RecuperarParametrosDeOtroPanel();
                mostrarImagenSeleccionada();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Reloads the folder in objImg.Path, which resets to page 1, then looks for the stored
        /// file by walking listaDeImagenes ten keys at a time and showing the next page after each
        /// miss, so the page on screen is the one holding the match. nroDeBasura then holds the
        /// matching key: key 23 is found on page 3 and picks slot 23 % 10 = 3, which is pic4. A
        /// file no longer in the folder makes the lookup ask for a key past the last one; the catch
        /// ends the method, and the last page stays shown without a highlight.
        /// </summary>
        private void mostrarImagenSeleccionada()
        {
            try
            {
                string imagenBuscada = Path.Combine(objImg.Path, objImg.nameImageSelected);
                RutaActual = objImg.Path;
                CargarImagenesDeRuta(RutaActual);
                if (listaDeImagenes.Count > 0)
                {
                    int nroDeBasura = 0;
                    // With an empty folder or stored name, no search runs and nroDeBasura stays 0,
                    // so pic1 is highlighted.
                    if (!String.IsNullOrEmpty(objImg.Path) && !String.IsNullOrEmpty(objImg.nameImageSelected))
                    {
                        bool encontrado = false;
                        while (!encontrado)
                        {
                            for (int i = 0; i < 10; i++)
                            {
                                // An exact, case-sensitive comparison against the paths from
                                // Directory.GetFiles, which begin with the folder as written in
                                // objImg.Path.
                                if (listaDeImagenes[nroDeBasura] == imagenBuscada)
                                {
                                    encontrado = true;
                                    imageSeleccionada = imagenBuscada;
                                    break;
                                }
                                nroDeBasura++;
                            }
                            if (!encontrado)
                            {
                                // As in picAvanzar_Click, the last page is not freed, since
                                // nothing replaces it.
                                if (PaginaActual < totalPaginas)
                                {
                                    limpiarPictures();
                                }
                                AvanzarListaDeImagenes();
                            }
                        }
                    }
                    SeleccionarImagen(imagenBuscada, nroDeBasura);
                }
            }
            catch { }
        }

        /// <summary>
        /// The selection and every highlight are cleared first, which hides the labels; then the
        /// slot is highlighted, the file is read and the labels are shown again.
        /// </summary>
        private void SeleccionarImagen(string imagenBuscada,int picID)
        {
            imageSeleccionada = String.Empty;
            DesenablarTodosLosPictures();
            SeleccionarPicture(picID);
            CargarValoresDeLaImagen(imagenBuscada);
            VerNombreYLongitud(true);
        }
        /// <summary>
        /// Maps a key in listaDeImagenes to its slot on the page by the remainder after dividing by
        /// 10: 0 goes to pic1, 9 to pic10 and 14 to pic5. The default case is not reached for
        /// non-negative keys.
        /// </summary>
        private void SeleccionarPicture(int picID)
        {
            switch (picID % 10)
            {
                case 0: pic1.Parent.BackColor = Color.Moccasin; break;
                case 1: pic2.Parent.BackColor = Color.Moccasin; break;
                case 2: pic3.Parent.BackColor = Color.Moccasin; break;
                case 3: pic4.Parent.BackColor = Color.Moccasin; break;
                case 4: pic5.Parent.BackColor = Color.Moccasin; break;
                case 5: pic6.Parent.BackColor = Color.Moccasin; break;
                case 6: pic7.Parent.BackColor = Color.Moccasin; break;
                case 7: pic8.Parent.BackColor = Color.Moccasin; break;
                case 8: pic9.Parent.BackColor = Color.Moccasin; break;
                case 9: pic10.Parent.BackColor = Color.Moccasin; break;
                default: break;
            }
        }
        /// <summary>
        /// Copies the folder label, made absolute with Path.GetFullPath, into objImg.pathSelected,
        /// which RecuperarParametrosDeOtroPanel reads back when the control is shown again.
        /// Path.GetFullPath throws on an empty label, which is why the constructor checks the label
        /// first.
        /// </summary>
        private void PasarParametrosAOtroPanel()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            objImg.pathSelected = Path.GetFullPath(lblValueRuta.Text);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Restores the folder from objImg.pathSelected into objImg.Path and the folder label, and
        /// shows the stored file name. With no pathSelected, objImg and the labels stay as they
        /// are.
        /// </summary>
        private void RecuperarParametrosDeOtroPanel()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (!String.IsNullOrEmpty(objImg.pathSelected))
            {
                objImg.Path = Path.GetFullPath(objImg.pathSelected);
                lblValueRuta.Text = objImg.Path;
                lblNameImage.Text = objImg.nameImageSelected;
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
    }
}
