/*
 * Adds a new image object to the editing canvas after the user fills in its properties in a modal
 * dialog. The route it takes depends on the machine type, on configuration and on where the source
 * file lives. First it fixes a position and a unique name. Then it either splits the image into a
 * black layer and a coloured layer that become two canvas objects, or converts the single image,
 * optionally shrinks it to the machine's printable area at 180 pixels per inch, and saves a 96 dpi
 * BMP copy into the fixed images folder. Most routes end the same way: ctrl.addListObject returns
 * an id, canvas.AddItem draws the collection's bitmap for that id, the object tree is refreshed
 * and the new item becomes the only selection. The state the steps share lives on objeto (Path,
 * Name, Color, imgOriginal64) and in the form and canvas flags bolTeCanvis.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Properties;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmColorAImportarSoloBicolor;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.HR.Control;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// A null objeto does nothing except write the entry and exit debug lines. posX and posY
        /// are worked out once at the top and reused by every canvas.AddItem call below, so all
        /// objects added in one call, split layers included, land on the same point. Several modal
        /// dialogs may open in turn: properties, an optional split question, a colour picker or the
        /// image editor, and an oversize question.
        /// </summary>
        private void EnviarAPropiedadesImageAplink(ImageAplink objeto)
        {
            // Logs entry with the declaring type's full name and the method name, both read
            // through reflection. The matching exit line is written at the end, but the early
            // return in the colour-split route skips it.
            Log.Debug($"INI: {System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}");
            if (objeto != null)
            {
                // Set Default Position
                float posX = 5, posY = 5;

                // When object relocation is enabled in the configuration, the default point 5,5 is
                // replaced by a free point that the canvas finds. That point is itself overridden
                // just below when the object already carries a position.
                if (configuracion.getRecolocacionObjetos(""))
                {
                    // puntoLibreEnCanvas returns integer Point coordinates, which are widened to
                    // float here. Like the default point, they are divided by the zoom factor a
                    // few lines below.
                    Point location = canvas.puntoLibreEnCanvas();
                    posX = location.X;
                    posY = location.Y;
                }

                // A stored position wins only when both coordinates are strictly positive. An
                // object at PositionX 120 and PositionY 0 ignores its stored values and keeps the
                // default or free point.
                if (objeto.PositionX > 0 && objeto.PositionY > 0)
                {
                    posX = Convert.ToSingle(objeto.PositionX);
                    posY = Convert.ToSingle(objeto.PositionY);
                }
                // ZoomPct is a percentage, so 150 becomes 1.5. Dividing turns a zoomed screen
                // point into an unzoomed one. At 150 percent the point 300,90 becomes 200,60; at
                // 50 percent it becomes 600,180.
                double porcentajeZoom = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);
                posX = Convert.ToSingle(posX / porcentajeZoom);
                posY = Convert.ToSingle(posY / porcentajeZoom);

                // The unzoomed position is written back to the object, and the same two locals go
                // to every canvas.AddItem call later on.
                objeto.PositionX = posX;
                objeto.PositionY = posY;
                // Alignment starts as the string "1" before the properties dialog opens. Whatever
                // the object holds after the dialog is what the non-TJX canvas.AddItem calls
                // receive.
                objeto.Alignment = "1";

                // Contador de objetos
                ctrl.contarPorTiposDeObjetos(objeto.GetType());

                // Hora para el name y la imagen
                var time = DateTime.Now;
                // This format gives 16 digits: a two-digit year, then month, day, 24-hour hour,
                // minutes, seconds and four fractional-second digits. The result becomes the
                // object's Name, and through ImageName it becomes the base of the BMP file names
                // written later.
                string fixedTime = time.ToString("yyMMddHHmmssffff");
                objeto.Name = fixedTime;

                // Control del nombre hasta que ya no hayan objetos duplicados
                if (ctrl.ExisteNombreDeObjeto(objeto.Name))
                {
                    // Fallback naming when the timestamp name is already taken: the loop probes
                    // Image0, Image1 and so on and keeps the first free name. With Image0 and
                    // Image1 in use it stops at 2 and the name becomes Image2. Gaps are filled
                    // first, so Image1 is chosen when only Image0 and Image2 exist.
                    int numero = 0;
                    while (ctrl.ExisteNombreDeObjeto("Image" + numero))
                    {
                        // Each pass asks ctrl.ExisteNombreDeObjeto about one candidate, so the
                        // number of lookups grows with the number of taken ImageN names.
                        numero = numero + 1;
                    }
                    objeto.Name = ("Image" + numero);
                }

                // ImageName mirrors Name here. The single-image routes build their file name from
                // ImageName, while the split route and the fallback block build it from Name. The
                // two hold the same value when the properties dialog opens.
                objeto.ImageName = objeto.Name;

                // The properties form gets the live object and ctrl, so any edits it makes land
                // directly on objeto. Its salirSinGuardar flag is read below to decide whether the
                // main processing runs.
                frmPropertiesBase frmPropiedades = new frmPropertiesBase(objeto, ctrl);
                frmPropiedades.BringToFront();
                frmPropiedades.ShowInTaskbar = false;
                // ShowDialog blocks until the properties form closes, so the steps below always
                // see the values the user confirmed or left unchanged.
                frmPropiedades.ShowDialog();

                // For the Externo machine type the pictogram flag is cleared after the dialog.
                // Such objects therefore never reach the pictogram-only route at the end of the
                // method or the HR pictogram split.
                if (ctrl != null && ctrl.MachineType == ctrlPrincipal.MachineTypes.Externo)
                {
                    objeto.bolPictograma = false;
                }

                // Segun la maquina cambiara el tratamiento de la imagen si esta seleccionado en la configuracion
                // siempre que la imagen no se encuentre en la ruta c:/BRIRITOR/IMAGES entonces ofrecera ver la imagen
                // o dejarla tal cual
                if (!frmPropiedades.salirSinGuardar && objeto.Path != null && File.Exists(objeto.Path) && (objeto.bolPictograma == false || ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR))
                {
                    // Comprobar si es bicolor y si por configuracion quiere el que se corte por la mitad la imagen
                    bool respuestaCortarImagenBicolor = false;
                    // Offers to split the image into two colour layers when one of the modal
                    // printers has either of the two bicolor model names. The model is upper-cased
                    // before the comparison, so letter case in the stored model does not matter.
                    if (ctrl.machine.IsModalPrinter && ctrl.machine.modalsPrinters != null && ctrl.machine.modalsPrinters.Count > 0)
                    {
                        // The loop breaks on the first matching model, so this loop shows the
                        // question at most once, however many matching printers are listed.
                        for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                        {
                            if (ctrl.machine.modalsPrinters[i].modelo.ToUpper().Equals("BICOLOR MRX 735"))
                            {
                                // Both model names open the same yes/no question with the same
                                // translated title and text. RespuestaAfirmativa becomes the split
                                // decision.
                                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Gnrals_Aplink_ImageProcessing"), ctrl.Traductor("Frm_Image_Bicolor_split_Image"));
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.BringToFront();
                                frm.ShowInTaskbar = false;
                                frm.ShowDialog();
                                respuestaCortarImagenBicolor = frm.RespuestaAfirmativa;
                                break;
                            }
                            else if (ctrl.machine.modalsPrinters[i].modelo.ToUpper().Equals("BICOLOR MRX 72"))
                            {
                                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Gnrals_Aplink_ImageProcessing"), ctrl.Traductor("Frm_Image_Bicolor_split_Image"));
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.BringToFront();
                                frm.ShowInTaskbar = false;
                                frm.ShowDialog();
                                respuestaCortarImagenBicolor = frm.RespuestaAfirmativa;
                                break;
                            }
                        }
                    }

                    // This is a second, independent test on the machine's own NAME. When it
                    // matches, the question opens again even if the loop above already asked, and
                    // this later answer replaces the earlier one. This form opens without the
                    // centring and taskbar settings used above.
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 735") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 72"))
                    {
                        frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Gnrals_Aplink_ImageProcessing"), ctrl.Traductor("Frm_Image_Bicolor_split_Image"));
                        frm.ShowDialog();
                        respuestaCortarImagenBicolor = frm.RespuestaAfirmativa;
                    }

                    // Without a split, PRINTER_TYPE picks the route. Non-HR machines convert and
                    // copy a single image. HR machines either add the image as it is or split a
                    // pictogram into black and red layers.
                    if (!respuestaCortarImagenBicolor)
                    {
                        if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
                        {
                            // Consulta el path de la imagen con el de la propiedad la cual no debe incluir C:/BRIRITOR/IMAGES
                            string dir1 = Path.GetDirectoryName(@objeto.Path);

                            // Both directories go through Path.GetFullPath before the comparison
                            // below, which brings separators and relative segments to one
                            // canonical form. String.Equals is then ordinal and case-sensitive, so
                            // a source folder written with other letter case counts as outside the
                            // images folder.
                            string dir2 = @"C:\BRIRITOR\IMAGES";
                            string strNewfilePath = Path.GetFullPath(@dir2);
                            string strCurrentfilePath = Path.GetFullPath(@dir1);
                            Bitmap bmpImageOriginal;
                            // Image editing on import comes from configuration. When
                            // getNoDongle(false) returns true, editing is forced off and the route
                            // is always one of the no-editor ones.
                            bool EditarImagenesAlImportar = configuracion.getEditarImagenesAlImportar();
                            if (ctrl.getNoDongle(false))
                            {
                                EditarImagenesAlImportar = false;
                            }
                            // The image editor opens only for a file outside the images folder
                            // with editing enabled. Every other case, including a file already
                            // inside that folder, goes to the else branch.
                            if (!strNewfilePath.Equals(strCurrentfilePath) & EditarImagenesAlImportar == true) // Le sumamos true ya que si no es igual a IMAGES y le añadimos true o para preguntarle no, te pregunara de todas formas
                            {
                                // Image.FromFile keeps the source file locked until img is
                                // disposed. That happens only after the editor closes and, on
                                // save, after the new object has been placed.
                                Image img = Image.FromFile(@objeto.Path);
                                // The editor gets ctrl, the object, the loaded image and the mode
                                // string "Inicial". If it closes without salirYGuardar, nothing is
                                // added to the canvas and the method ends after img is released.
                                frmTratamientoImagen newForm = new frmTratamientoImagen(ctrl, objeto, img, "Inicial");

                                newForm.ShowDialog();

                                //Si el formulario ha sido editado
                                if (newForm.salirYGuardar)
                                {
                                    // bmpSeleccionado is the editor's result. Its Base64 form is
                                    // stored at once as imgOriginal64. Only the shrink route below
                                    // overwrites that value with the dithered, reduced image; the
                                    // other two routes keep the edited but undithered image there.
                                    Bitmap selectedBitmap = newForm.bmpSeleccionado;
                                    objeto.imgOriginal64 = ctrl.ImagenABase64(selectedBitmap);

                                    double machineWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("APLINK"))
                                    {
                                        // A margin is taken off the height for two machine types,
                                        // 10 units for APLINK and 2 for TJX. Any other TYPE keeps
                                        // the full value.
                                        machineWidth = machineWidth - 10;
                                    }
                                    else if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                    {
                                        machineWidth = machineWidth - 2;
                                    }

                                    // Treats the values as millimetres and converts them to pixels
                                    // at 180 per inch: mm / 25.4 * 180. A HEIGHT of 50 on an
                                    // APLINK machine gives 40 / 25.4 * 180 = 283.46, which
                                    // Convert.ToInt32 rounds to 283. A WIDTH of 100 gives 708.66,
                                    // rounded to 709.
                                    int machineHeight = Convert.ToInt32(((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(machineWidth.ToString()))) / 25.4) * 180);
                                    // machineHeight limits the image's height and machineWidth2
                                    // its width. The reduced height is formatted back to a string
                                    // and parsed again through the same separator helper.
                                    int machineWidth2 = Convert.ToInt32(((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH))) / 25.4) * 180);

                                    int imgWidth = selectedBitmap.Width;
                                    int imgHeight = selectedBitmap.Height;
                                    // An image is oversize when either side exceeds its limit.
                                    // With the 283 by 709 example above, a 500 by 300 image is
                                    // oversize because its height of 300 is over 283, even though
                                    // its width fits.
                                    if (imgWidth > machineWidth2 || imgHeight > machineHeight)
                                    {
                                        frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Image_Length_Width"));
                                        frm.BringToFront();
                                        frm.ShowInTaskbar = false;
                                        frm.ShowDialog();
                                        // A yes shrinks the image before saving. A no saves it at
                                        // full size, still dithered.
                                        if (frm.RespuestaAfirmativa)
                                        {
                                            // getPorCientoDeReduccionDeImagen returns a whole
                                            // percentage from both image sizes and both limits.
                                            // Integer arithmetic follows: at 75 percent a 1000 by
                                            // 300 image becomes 750 by 225, and any fraction is
                                            // dropped.
                                            int porciento = getPorCientoDeReduccionDeImagen(selectedBitmap.Width, selectedBitmap.Height, machineWidth2, machineHeight);
                                            imgWidth = selectedBitmap.Width * porciento / 100;
                                            imgHeight = selectedBitmap.Height * porciento / 100;

                                            // new Bitmap(source, Size) draws a rescaled copy.
                                            // selectedBitmap then points to that copy, and the
                                            // editor's own bitmap is no longer referenced here.
                                            bmpImageOriginal = new Bitmap(selectedBitmap, new Size(imgWidth, imgHeight));
                                            selectedBitmap = bmpImageOriginal;

                                            // Guarda la imagen en carpeta propia
                                            string strPath = "";
                                            // The copy is written to the fixed images folder as
                                            // ImageName plus .bmp, replacing any file of that
                                            // name. SetResolution changes only the dpi metadata of
                                            // the bitmap before conversion.
                                            strPath = "C:/BRIRITOR/IMAGES/" + objeto.ImageName + ".bmp";
                                            selectedBitmap.SetResolution(96, 96);
                                            // The FloydSteinberg result returned by ConvertBitmap
                                            // is what gets encoded, saved and measured from here
                                            // on.
                                            selectedBitmap = BitmapConverter.ConvertBitmap(selectedBitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                            // Only this shrink route refreshes imgOriginal64, and
                                            // it stores the dithered, reduced image.
                                            objeto.imgOriginal64 = ctrl.ImagenABase64(selectedBitmap);
                                            selectedBitmap.Save(strPath, ImageFormat.Bmp);
                                            // From here objeto.Path names the saved copy in the
                                            // images folder rather than the user's file. Every
                                            // later read of Path, including the size fallbacks,
                                            // sees the copy.
                                            objeto.Path = strPath;

                                            // A fresh copy is kept before selectedBitmap is
                                            // disposed, because queColorEsLAImagen and the cleanup
                                            // below still need a live bitmap.
                                            bmpImageOriginal = new Bitmap(selectedBitmap);
                                            selectedBitmap.Dispose();

                                            // Color is set from the pixels of the saved image, as
                                            // judged by queColorEsLAImagen.
                                            objeto.Color = queColorEsLAImagen(bmpImageOriginal);
                                        }
                                        else
                                        {
                                            // Guarda la imagen en carpeta propia
                                            string strPath = "";
                                            // A no keeps the full size. The image is dithered and
                                            // saved exactly as in the shrink route, but
                                            // imgOriginal64 keeps the undithered editor result
                                            // from above. The saved file is therefore larger than
                                            // the printable area computed above.
                                            strPath = "C:/BRIRITOR/IMAGES/" + objeto.ImageName + ".bmp";
                                            selectedBitmap.SetResolution(96, 96);
                                            selectedBitmap = BitmapConverter.ConvertBitmap(selectedBitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                            selectedBitmap.Save(strPath, ImageFormat.Bmp);
                                            objeto.Path = strPath;

                                            bmpImageOriginal = new Bitmap(selectedBitmap);
                                            selectedBitmap.Dispose();

                                            // As in the shrink route, Color comes from the saved,
                                            // dithered copy.
                                            objeto.Color = queColorEsLAImagen(bmpImageOriginal);
                                        }
                                    }
                                    else
                                    {
                                        // Guarda la imagen en carpeta propia
                                        string strPath = "";
                                        // An image that fits skips the question and takes the same
                                        // save steps as the declined route.
                                        strPath = "C:/BRIRITOR/IMAGES/" + objeto.ImageName + ".bmp";
                                        selectedBitmap.SetResolution(96, 96);
                                        selectedBitmap = BitmapConverter.ConvertBitmap(selectedBitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                        selectedBitmap.Save(strPath, ImageFormat.Bmp);
                                        objeto.Path = strPath;


                                        bmpImageOriginal = new Bitmap(selectedBitmap);
                                        selectedBitmap.Dispose();

                                        objeto.Color = queColorEsLAImagen(bmpImageOriginal);
                                    }

                                    //Default converter method.
                                    objeto.strMetodoDeconversion = "FloydSteinberg";

                                    // Create graphics object
                                    Graphics g = this.CreateGraphics();

                                    //Se llama al metodo que añade las imagenes a la lista
                                    long idObjeto = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Image);

                                    // Añade el objeto pasando un haz de trazos y las coordenadas
                                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                    {
                                        // TJX machines use the canvas overload with an explicit
                                        // top-left anchor and four boolean flags. Other machines
                                        // use the overload that takes the object's Alignment
                                        // string. Both draw the bitmap the collection now holds
                                        // for idObjeto at posX, posY.
                                        canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Image, idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, GenericCanvas.AnchorPoint.TopLeft, objeto.Rotation.ToString(), false, false, true, true);
                                    }
                                    else
                                    {
                                        canvas.AddItem(idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false);
                                    }

                                    // Width and height are read back from the collection's bitmap
                                    // after registration, not from the saved file, so they match
                                    // whatever addListObject stored.
                                    objeto.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Width;
                                    objeto.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Height;


                                    // Actualiza el arbol con los objetos
                                    refrescarArbolObjetos();

                                    // Refresca el canvas seleccionando todos los objetos, deseleccionando y volviendo a seleccionar el nuevo objeto impide que añada 2 stamps
                                    canvas.UnselectAllItems();
                                    // After everything is unselected, only the new item is
                                    // selected. VerBotonesSegunObjeto then receives that one-item
                                    // selection.
                                    canvas.SelectItem(idObjeto);


                                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                                    // bmpImageOriginal, selectedBitmap (a second dispose) and g
                                    // are released. GC.Collect followed by
                                    // WaitForPendingFinalizers then runs the finalizers of bitmaps
                                    // that are no longer referenced, such as the replaced
                                    // intermediates, so their native GDI+ memory and any file
                                    // handles are freed now.
                                    bmpImageOriginal.Dispose();
                                    selectedBitmap.Dispose();
                                    g.Dispose();
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();
                                    // Both bolTeCanvis flags, on the form and on the canvas, are
                                    // set once an image has been placed. Every placing route in
                                    // this method does this except the two HR routes.
                                    bolTeCanvis = true;
                                    canvas.bolTeCanvis = true;
                                } 
                                // img is released whether or not the editor saved, which also ends
                                // the lock on the user's file.
                                img.Dispose();
                            }
                            else
                            {
                                
                                // Reached for a file already in the images folder, or for one
                                // outside it when editing is off. This test separates the two.
                                if (strNewfilePath.Equals(strCurrentfilePath))// Si es igual a IMAGES seguimos con el proceso de añadir la imagen
                                {
                                    // Image.FromFile locks the file, so the pixels are copied into
                                    // a new Bitmap and the loaded image is disposed at once. That
                                    // leaves the file free before anything is written.
                                    Image imgTemporal = Image.FromFile(objeto.Path);
                                    Bitmap bmpTemporalImagen = new Bitmap(imgTemporal);
                                    imgTemporal.Dispose();
                                    double machineWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("APLINK"))
                                    {
                                        machineWidth = machineWidth - 10;
                                    }
                                    else if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                    {
                                        machineWidth = machineWidth - 2;
                                    }

                                    int machineHeight = Convert.ToInt32(((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(machineWidth.ToString()))) / 25.4) * 180);
                                    // The limits are computed as in the editor route, but in this
                                    // branch they only choose between two arms that do the same
                                    // thing.
                                    int machineWidth2 = Convert.ToInt32(((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH))) / 25.4) * 180);

                                    int imgWidth = bmpTemporalImagen.Width;
                                    int imgHeight = bmpTemporalImagen.Height;

                                    // Both arms below run the same steps, so an in-folder image
                                    // larger than the printable area is saved at full size with no
                                    // reduction question. In each arm the image is dithered, its
                                    // Base64 is stored as imgOriginal64 and the result is written
                                    // as ImageName.bmp.
                                    if (imgWidth > machineWidth2 || imgHeight > machineHeight)
                                    {
                                        // Guarda la imagen en carpeta propia
                                        string strPath = "";
                                        strPath = "C:/BRIRITOR/IMAGES/" + objeto.ImageName + ".bmp";
                                        bmpTemporalImagen.SetResolution(96, 96);
                                        bmpTemporalImagen = BitmapConverter.ConvertBitmap(bmpTemporalImagen, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                        objeto.imgOriginal64 = ctrl.ImagenABase64(bmpTemporalImagen);
                                        bmpTemporalImagen.Save(strPath, ImageFormat.Bmp);
                                        objeto.Path = strPath;

                                        bmpImageOriginal = new Bitmap(bmpTemporalImagen);
                                        bmpTemporalImagen.Dispose();
                                        // Color comes from the saved copy, and the temporary
                                        // bitmap is released once its copy exists.
                                        objeto.Color = queColorEsLAImagen(bmpImageOriginal);

                                    }
                                    else
                                    {
                                        string strPath = "";
                                        strPath = "C:/BRIRITOR/IMAGES/" + objeto.ImageName + ".bmp";
                                        bmpTemporalImagen.SetResolution(96, 96);
                                        bmpTemporalImagen = BitmapConverter.ConvertBitmap(bmpTemporalImagen, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                        objeto.imgOriginal64 = ctrl.ImagenABase64(bmpTemporalImagen);
                                        bmpTemporalImagen.Save(strPath, ImageFormat.Bmp);
                                        objeto.Path = strPath;

                                        bmpImageOriginal = new Bitmap(bmpTemporalImagen);
                                        bmpTemporalImagen.Dispose();
                                        objeto.Color = queColorEsLAImagen(bmpImageOriginal);
                                    }

                                    //Default converter method.
                                    objeto.strMetodoDeconversion = "FloydSteinberg";

                                    // Create graphics object
                                    Graphics g = this.CreateGraphics();

                                    // Se llama al metodo que añade las imagenes a la lista
                                    long idObjeto = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Image);

                                    // Añade el objeto pasando un haz de trazos y las coordenadas
                                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                    {
                                        canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Image, idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, GenericCanvas.AnchorPoint.TopLeft, objeto.Rotation.ToString(), false, false, true, true);
                                    }
                                    else
                                    {
                                        // This non-TJX call passes two trailing zero arguments
                                        // that the same call in the editor route does not.
                                        canvas.AddItem(idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                                    }

                                    objeto.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Width;
                                    objeto.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Height;


                                    // Actualiza el arbol con los objetos
                                    refrescarArbolObjetos();

                                    // Refresca el canvas seleccionando todos los objetos, deseleccionando y volviendo a seleccionar el nuevo objeto impide que añada 2 stamps
                                    canvas.UnselectAllItems();
                                    canvas.SelectItem(idObjeto);

                                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                                    // bmpTemporalImagen was already disposed in whichever arm ran.
                                    // A second Dispose on a System.Drawing image does nothing
                                    // more.
                                    bmpImageOriginal.Dispose();
                                    bmpTemporalImagen.Dispose();
                                    g.Dispose();
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();
                                    bolTeCanvis = true;
                                    canvas.bolTeCanvis = true;
                                }
                                else
                                {
                                    // No-editor route for a file outside the images folder.
                                    // Image.FromStream needs its stream open for as long as the
                                    // image is used, so both streams stay open until the object is
                                    // placed and are closed only at the end.
                                    using (FileStream fs = new FileStream(objeto.Path, FileMode.Open, FileAccess.Read))
                                    {
                                        // bmpImageOriginal starts as the file's own bitmap. It is
                                        // the conversion input only when no resize happens. The
                                        // shrink route and the declined route replace it with a
                                        // resized or full-size copy of bmpFichero.
                                        bmpImageOriginal = (Bitmap)Image.FromStream(fs);
                                        bool bolImagenAjustada = false;
                                        // The FileStream above already required the file to exist,
                                        // so in normal flow this test passes.
                                        if (File.Exists(objeto.Path))
                                        {
                                            using (FileStream fsImagen = new FileStream(objeto.Path, FileMode.Open, FileAccess.Read))
                                            {
                                                // This is a second, separate bitmap read from a
                                                // second stream on the same file. Sizes are measured
                                                // on it and resized copies are drawn from it.
                                                // Opening it works because a read-only FileStream
                                                // shares read access by default.
                                                Bitmap bmpFichero = (Bitmap)Image.FromStream(fsImagen);
                                                // Same printable-area computation as in the editor
                                                // route: HEIGHT minus the machine margin becomes
                                                // machineHeight, and WIDTH becomes machineWidth2,
                                                // both at 180 pixels per inch.
                                                double machineWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                                                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("APLINK"))
                                                {
                                                    machineWidth = machineWidth - 10;
                                                }
                                                else if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                                {
                                                    machineWidth = machineWidth - 2;
                                                }

                                                int machineHeight = Convert.ToInt32(((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(machineWidth.ToString()))) / 25.4) * 180);
                                                int machineWidth2 = Convert.ToInt32(((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH))) / 25.4) * 180);

                                                int imgWidth = bmpFichero.Width;
                                                int imgHeight = bmpFichero.Height;

                                                if (imgWidth > machineWidth2 || imgHeight > machineHeight)
                                                {
                                                    // A yes shrinks the image. A no keeps the size but
                                                    // still copies and converts a file outside the
                                                    // images folder. A no for a file whose directory
                                                    // matches that folder exactly converts nothing here
                                                    // and leaves the work to the fallback block below.
                                                    frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Image_Length_Width"));
                                                    frm.BringToFront();
                                                    frm.ShowInTaskbar = false;
                                                    frm.ShowDialog();
                                                    if (frm.RespuestaAfirmativa)
                                                    {
                                                        // Same whole-percent reduction as in the editor
                                                        // route. bmpImageOriginal becomes the reduced copy,
                                                        // and imgWidth and imgHeight carry the reduced size
                                                        // into the Base64 rescaling below.
                                                        int porciento = getPorCientoDeReduccionDeImagen(bmpFichero.Width, bmpFichero.Height, machineWidth2, machineHeight);
                                                        imgWidth = bmpFichero.Width * porciento / 100;
                                                        imgHeight = bmpFichero.Height * porciento / 100;

                                                        bmpImageOriginal = new Bitmap(bmpFichero, new Size(imgWidth, imgHeight));

                                                        // Guarda la imagen en carpeta propia
                                                        string strPath = "C:/BRIRITOR/IMAGES/" + objeto.ImageName + ".bmp";
                                                        // The saved-images processing setting picks the
                                                        // algorithm. "FloydSteinberg" and "Outline" select
                                                        // those algorithms, and any other value uses
                                                        // ConversionAlgorithm.None. Within each, the
                                                        // in-folder and outside arms differ only in whether
                                                        // a failure is logged and whether Color is
                                                        // recomputed.
                                                        if (configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg"))
                                                        {
                                                            // Upper-casing the directory lets this test match
                                                            // the images folder in any letter case, unlike the
                                                            // case-sensitive full-path test that chose this
                                                            // route. This arm can therefore still run for a
                                                            // folder path cased differently.
                                                            if (Path.GetDirectoryName(objeto.Path).ToUpper().Equals(@"C:\BRIRITOR\IMAGES"))
                                                            {
                                                                // The bitmap to save starts as the dithered current
                                                                // image. If the object carries imgOriginal64, that
                                                                // stored image is decoded, dithered with the same
                                                                // algorithm, re-encoded into imgOriginal64, scaled
                                                                // to imgWidth by imgHeight and saved instead. The
                                                                // file then reflects the stored original rather than
                                                                // the file's own pixels.
                                                                Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                try
                                                                {
                                                                    if (objeto.imgOriginal64 != null)
                                                                    {
                                                                        Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                        objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                        // Scaling happens after re-encoding, so
                                                                        // imgOriginal64 keeps the stored image at its stored
                                                                        // size while only the saved file takes the reduced
                                                                        // size.
                                                                        bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                        bitmap = bitmapOriginal;
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                }
                                                                // Runs whether or not the Base64 step succeeded. If
                                                                // that step failed partway, imgOriginal64 may
                                                                // already hold the re-encoded value while bitmap
                                                                // still holds the image built from the file.
                                                                bitmap.SetResolution(96, 96);
                                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                                objeto.Path = strPath;
                                                                // bmpImageOriginal is replaced by a copy of what was
                                                                // saved, so queColorEsLAImagen and the cleanup work
                                                                // on the final pixels. The earlier bmpImageOriginal
                                                                // objects are left to the forced collection at the
                                                                // end.
                                                                bmpImageOriginal = new Bitmap(bitmap);
                                                                bitmap.Dispose();
                                                                // bolImagenAjustada records that a file has been
                                                                // written, which makes the fallback block below skip
                                                                // its work.
                                                                bolImagenAjustada = true;
                                                                objeto.Color = queColorEsLAImagen(bmpImageOriginal);
                                                            }
                                                            else
                                                            {
                                                                // Outside-folder variant with the same steps. A
                                                                // failure is logged with the method name and
                                                                // exception, and Color is not recomputed, so the
                                                                // object keeps whatever Color it already had.
                                                                Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                try
                                                                {
                                                                    if (objeto.imgOriginal64 != null)
                                                                    {
                                                                        Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                        objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                        bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                        bitmap = bitmapOriginal;
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Log.Error($"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}\n{ex}");
                                                                }
                                                                bitmap.SetResolution(96, 96);
                                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                                objeto.Path = strPath;
                                                                bmpImageOriginal = new Bitmap(bitmap);
                                                                bitmap.Dispose();
                                                                bolImagenAjustada = true;
                                                            }
                                                        }
                                                        else if (configuracion.getProcesadoDeImagenesGuardados("").Equals("Outline"))
                                                        {
                                                            if (Path.GetDirectoryName(objeto.Path).ToUpper().Equals(@"C:\BRIRITOR\IMAGES"))
                                                            {
                                                                // Outline setting: the same steps, with
                                                                // ConversionAlgorithm.outline applied both to the
                                                                // file image and to any stored Base64 image.
                                                                Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.outline);
                                                                try
                                                                {
                                                                    if (objeto.imgOriginal64 != null)
                                                                    {
                                                                        Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.outline);
                                                                        objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                        bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                        bitmap = bitmapOriginal;
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                }
                                                                bitmap.SetResolution(96, 96);
                                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                                objeto.Path = strPath;
                                                                bmpImageOriginal = new Bitmap(bitmap);
                                                                bitmap.Dispose();
                                                                bolImagenAjustada = true;
                                                                objeto.Color = queColorEsLAImagen(bmpImageOriginal);
                                                            }
                                                            else
                                                            {
                                                                Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.outline);
                                                                try
                                                                {
                                                                    if (objeto.imgOriginal64 != null)
                                                                    {
                                                                        Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.outline);
                                                                        objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                        bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                        bitmap = bitmapOriginal;
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Log.Error($"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}\n{ex}");
                                                                }
                                                                bitmap.SetResolution(96, 96);
                                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                                objeto.Path = strPath;
                                                                bmpImageOriginal = new Bitmap(bitmap);
                                                                bitmap.Dispose();
                                                                bolImagenAjustada = true;
                                                            }
                                                        }
                                                        else if (Path.GetDirectoryName(objeto.Path).ToUpper().Equals(@"C:\BRIRITOR\IMAGES"))
                                                        {
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.None);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.None);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log.Error($"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}\n{ex}");
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            objeto.Path = strPath;
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            bitmap.Dispose();
                                                            bolImagenAjustada = true;
                                                            objeto.Color = queColorEsLAImagen(bmpImageOriginal);
                                                        }
                                                        else
                                                        {
                                                            // Last shrink arm: outside the folder with no
                                                            // setting matched. Failures are not logged and Color
                                                            // is not updated.
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.None);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.None);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            objeto.Path = strPath;
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            bitmap.Dispose();
                                                            bolImagenAjustada = true;
                                                        }
                                                    }
                                                    else if (!Path.GetDirectoryName(objeto.Path).ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                                    {
                                                        // Guarda la imagen en carpeta propia
                                                        string strPath = "C:/BRIRITOR/IMAGES/" + objeto.ImageName + ".bmp";
                                                        bmpImageOriginal = new Bitmap(bmpFichero, new Size(imgWidth, imgHeight));
                                                        // This arm has no Outline case. With the setting
                                                        // "Outline", the next test only checks the folder,
                                                        // and the image goes through
                                                        // ConversionAlgorithm.None. No arm of this declined
                                                        // route updates Color.
                                                        if (configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg"))
                                                        {
                                                            if (Path.GetDirectoryName(objeto.Path).ToUpper().Equals(@"C:\BRIRITOR\IMAGES"))
                                                            {
                                                                Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                try
                                                                {
                                                                    if (objeto.imgOriginal64 != null)
                                                                    {
                                                                        Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                        objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                        bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                        bitmap = bitmapOriginal;
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Log.Error($"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}\n{ex}");
                                                                }
                                                                bitmap.SetResolution(96, 96);
                                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                                objeto.Path = strPath;
                                                                bmpImageOriginal = new Bitmap(bitmap);
                                                                bitmap.Dispose();
                                                                bolImagenAjustada = true;
                                                            }
                                                            else
                                                            {
                                                                // Same steps as the in-folder arm above, but a
                                                                // failure in the Base64 step is swallowed without a
                                                                // log entry.
                                                                Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                try
                                                                {
                                                                    if (objeto.imgOriginal64 != null)
                                                                    {
                                                                        Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                        objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                        bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                        bitmap = bitmapOriginal;
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                }
                                                                bitmap.SetResolution(96, 96);
                                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                                objeto.Path = strPath;
                                                                bmpImageOriginal = new Bitmap(bitmap);
                                                                bitmap.Dispose();
                                                                bolImagenAjustada = true;
                                                            }
                                                        }
                                                        else if (Path.GetDirectoryName(objeto.Path).ToUpper().Equals(@"C:\BRIRITOR\IMAGES"))
                                                        {
                                                            // None conversion with logging when the upper-cased
                                                            // directory matches the images folder. The saved
                                                            // file keeps the full size.
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.None);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.None);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log.Error($"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}\n{ex}");
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            objeto.Path = strPath;
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            bitmap.Dispose();
                                                            bolImagenAjustada = true;
                                                        }
                                                        else
                                                        {
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.None);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    // Unlike the other arms, the stored Base64 image is
                                                                    // decoded and re-encoded without any conversion
                                                                    // before it is scaled and saved.
                                                                    Bitmap bitmapOriginal = ctrl.Base64ABitmap(objeto.imgOriginal64);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            objeto.Path = strPath;
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            bitmap.Dispose();
                                                            bolImagenAjustada = true;
                                                        }
                                                    }
                                                }

                                                // For an image that fits, imgWidth and imgHeight are
                                                // set to the file's own size, which they already
                                                // hold. An oversize image keeps the reduced or
                                                // unchanged size chosen above.
                                                if (bmpFichero.Width <= machineWidth2 && bmpFichero.Height <= machineHeight)
                                                {
                                                    imgWidth = Convert.ToInt32(bmpFichero.Width);
                                                    imgHeight = Convert.ToInt32(bmpFichero.Height);
                                                }

                                                // Fallback for images that fit, and for a declined
                                                // shrink of a file whose directory string matched
                                                // the images folder exactly. The file name here is
                                                // built from Name, not ImageName, and the two held
                                                // the same value when the properties dialog opened.
                                                if (!bolImagenAjustada)
                                                {
                                                    // Same three-way choice on the processing setting as
                                                    // above. Only the "FloydSteinberg" arms recompute
                                                    // Color. In-folder arms log failures, and outside
                                                    // arms swallow them without a log entry.
                                                    if (configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg"))
                                                    {
                                                        string strPath = "C:/BRIRITOR/IMAGES/" + objeto.Name + ".bmp";
                                                        if (Path.GetDirectoryName(objeto.Path).ToUpper().Equals(@"C:\BRIRITOR\IMAGES"))
                                                        {
                                                            // bmpImageOriginal is still the bitmap read from the
                                                            // first stream, because no resize happens on any
                                                            // path that reaches this block.
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log.Error($"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}\n{ex}");
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            // The saved bitmap is copied into bmpImageOriginal
                                                            // before Path is updated. That copy is what
                                                            // queColorEsLAImagen and the final dispose use.
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            objeto.Path = strPath;
                                                            bitmap.Dispose();
                                                            objeto.Color = queColorEsLAImagen(bmpImageOriginal);
                                                        }
                                                        else
                                                        {
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            objeto.Path = strPath;
                                                            bitmap.Dispose();
                                                            objeto.Color = queColorEsLAImagen(bmpImageOriginal);
                                                        }
                                                    }
                                                    else if (configuracion.getProcesadoDeImagenesGuardados("").Equals("Outline"))
                                                    {
                                                        // Outline arms: the same steps with
                                                        // ConversionAlgorithm.outline. Color keeps its
                                                        // earlier value.
                                                        string strPath = "C:/BRIRITOR/IMAGES/" + objeto.Name + ".bmp";
                                                        if (Path.GetDirectoryName(objeto.Path).ToUpper().Equals(@"C:\BRIRITOR\IMAGES"))
                                                        {
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.outline);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.outline);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log.Error($"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}\n{ex}");
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            objeto.Path = strPath;
                                                            bitmap.Dispose();
                                                        }
                                                        else
                                                        {
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.outline);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.outline);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            objeto.Path = strPath;
                                                            bitmap.Dispose();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Any other setting uses ConversionAlgorithm.None on
                                                        // both the file image and a stored Base64 image.
                                                        // Color keeps its earlier value.
                                                        string strPath = "C:/BRIRITOR/IMAGES/" + objeto.Name + ".bmp";
                                                        if (Path.GetDirectoryName(objeto.Path).ToUpper().Equals(@"C:\BRIRITOR\IMAGES"))
                                                        {
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.None);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.None);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log.Error($"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}\n{ex}");
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            objeto.Path = strPath;
                                                            bitmap.Dispose();
                                                        }
                                                        else
                                                        {
                                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bmpImageOriginal, BitmapConverter.ConversionAlgorithm.None);
                                                            try
                                                            {
                                                                if (objeto.imgOriginal64 != null)
                                                                {
                                                                    Bitmap bitmapOriginal = BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(objeto.imgOriginal64), BitmapConverter.ConversionAlgorithm.None);
                                                                    objeto.imgOriginal64 = ctrl.ImagenABase64(bitmapOriginal);
                                                                    bitmapOriginal = new Bitmap(bitmapOriginal, imgWidth, imgHeight);
                                                                    bitmap = bitmapOriginal;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            bitmap.SetResolution(96, 96);
                                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                                            bmpImageOriginal = new Bitmap(bitmap);
                                                            objeto.Path = strPath;
                                                            bitmap.Dispose();
                                                        }
                                                    }
                                                }

                                                // Create graphics object
                                                Graphics g = this.CreateGraphics();

                                                // Se llama al metodo que añade las imagenes a la lista
                                                long idObjeto = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Image);

                                                // Añade el objeto pasando un haz de trazos y las coordenadas
                                                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                                {
                                                    // Same machine-type split between the two
                                                    // canvas.AddItem overloads as in the editor route.
                                                    canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Image, idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, GenericCanvas.AnchorPoint.TopLeft, objeto.Rotation.ToString(), false, false, true, true);
                                                }
                                                else
                                                {
                                                    canvas.AddItem(idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false);
                                                }

                                                // Reading the size from the collection may fail. The
                                                // catch then measures the saved file directly. new
                                                // Bitmap(path) locks that file, so it is disposed
                                                // right after reading.
                                                try
                                                {
                                                    objeto.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Width;
                                                    objeto.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Height;
                                                }
                                                catch
                                                {
                                                    Bitmap bitmap = new Bitmap(objeto.Path);
                                                    objeto.ImgWidth = bitmap.Width;
                                                    objeto.ImgHeight = bitmap.Height;
                                                    bitmap.Dispose();
                                                }

                                                // Actualiza el arbol con los objetos
                                                refrescarArbolObjetos();

                                                // Refresca el canvas seleccionando todos los objetos, deseleccionando y volviendo a seleccionar el nuevo objeto impide que añada 2 stamps
                                                canvas.UnselectAllItems();
                                                // Only the new item is left selected, and that
                                                // selection is what VerBotonesSegunObjeto receives.
                                                canvas.SelectItem(idObjeto);

                                                VerBotonesSegunObjeto(canvas.SelectedObjects);

                                                // Both bitmaps and the graphics object are released,
                                                // and then finalizers run as in the other routes.
                                                bmpFichero.Dispose();
                                                bmpImageOriginal.Dispose();
                                                g.Dispose();
                                                GC.Collect();
                                                GC.WaitForPendingFinalizers();
                                                bolTeCanvis = true;
                                                canvas.bolTeCanvis = true;
                                                // The two streams are closed explicitly here, and
                                                // the using blocks close them again on exit. A
                                                // repeated close on a FileStream has no further
                                                // effect.
                                                fsImagen.Close();
                                                fs.Close();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                        {
                            {
                                // HR machine without a split. A non-pictogram image is registered
                                // as it is: no conversion, no copy into the images folder, no tree
                                // refresh and no change of selection.
                                if (!objeto.bolPictograma)
                                {
                                    // Create graphics object
                                    Graphics g = this.CreateGraphics();

                                    // Path.Combine with one argument returns that argument
                                    // unchanged, so ImagenOriginalHRPath keeps its value.
                                    string pathOriginal = Path.Combine(objeto.ImagenOriginalHRPath);
                                    objeto.ImagenOriginalHRPath = pathOriginal;

                                    long idObjeto = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Image);
                                    // g is disposed right after registration, because
                                    // canvas.AddItem does not take it.
                                    g.Dispose();
                                    // Drawn with the non-TJX overload whatever the machine TYPE,
                                    // using the object's Alignment string.
                                    canvas.AddItem(idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false);
                                }
                                else
                                {
                                    // HR pictogram route. The flag is cleared, and the image is
                                    // split into a black layer kept on objeto and a red layer on a
                                    // clone. Each layer is saved as its own file and added as its
                                    // own canvas object at the same position.
                                    objeto.bolPictograma = false;

                                    // Create graphics object
                                    Graphics g = this.CreateGraphics();
                                    // ImagenOriginalHRPath holds the user's path only long enough
                                    // to load the file; it is replaced by the black layer's path a
                                    // few lines down.
                                    objeto.ImagenOriginalHRPath = objeto.Path;

                                    // Create the new image object
                                    ImageAplink newAplinkObjectImage = (ImageAplink)objeto.Clone();

                                    // The file is copied into a new Bitmap and the loaded image
                                    // disposed, so the source file is not held open during the
                                    // split.
                                    Image imagenFichero = Image.FromFile(objeto.ImagenOriginalHRPath);
                                    Bitmap bitmapObrigatorioAlunoComGuia = new Bitmap(imagenFichero);
                                    imagenFichero.Dispose();


                                    // BinaryImageParteNegra gives the black part and
                                    // BinaryImageParteDeOtroColor the part in Color.Red. Red is
                                    // fixed here, unlike the split route, which lets the user pick
                                    // the colour.
                                    Bitmap bitmapNegro = BitmapConverter.BinaryImageParteNegra(bitmapObrigatorioAlunoComGuia);
                                    Bitmap bimapColorSeleccionado = BitmapConverter.BinaryImageParteDeOtroColor(bitmapObrigatorioAlunoComGuia, Color.Red);
                                    bitmapObrigatorioAlunoComGuia.Dispose();

                                    // The format yyyyMMddHHmmssfff uses the 24-hour clock (HH) and
                                    // goes to the millisecond. Each of the two file names comes
                                    // from its own DateTime.Now call.
                                    string rutaImagen = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                    // la ruta de la imagen original hrdel objeto seria
                                    objeto.ImagenOriginalHRPath = rutaImagen;

                                    // La ruta de la imagen del False seria
                                    objeto.Path = rutaImagen;
                                    // The black layer is saved to the timestamped path, which
                                    // objeto now uses for both Path and ImagenOriginalHRPath.
                                    // objeto.Name does not change, so it keeps the name chosen at
                                    // the top while its file carries a different timestamp.
                                    // Bitmap.Save without a format picks the encoder from the
                                    // bitmap's own format, not from the .bmp extension.
                                    bitmapNegro.Save(rutaImagen);
                                    bitmapNegro.Dispose();
                                    // These two names are set from the first path and then
                                    // overwritten with the second file's base name before the
                                    // clone is registered.
                                    newAplinkObjectImage.Name = System.IO.Path.GetFileNameWithoutExtension(rutaImagen);
                                    newAplinkObjectImage.ImageName = System.IO.Path.GetFileNameWithoutExtension(rutaImagen);
                                    // objeto is registered and drawn before the second file
                                    // exists. The clone follows as a separate object.
                                    long idObjeto = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Image);
                                    canvas.AddItem(idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false);

                                    // This is a second DateTime.Now call. Even within the same
                                    // millisecond, the O before the extension keeps this path
                                    // different from the first.
                                    string rutaImagen2 = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "O.bmp";
                                    bimapColorSeleccionado.Save(rutaImagen2);
                                    bimapColorSeleccionado.Dispose();

                                    // la ruta de la imagen original hrdel objeto seria
                                    newAplinkObjectImage.ImagenOriginalHRPath = rutaImagen2;
                                    // La ruta de la imagen del False seria
                                    newAplinkObjectImage.Path = rutaImagen2;
                                    newAplinkObjectImage.Name = System.IO.Path.GetFileNameWithoutExtension(rutaImagen2);
                                    newAplinkObjectImage.ImageName = System.IO.Path.GetFileNameWithoutExtension(rutaImagen2);


                                    // The clone carries objeto's properties from the moment it was
                                    // cloned, including Alignment and Rotation, and is drawn at
                                    // the same posX, posY. The two layers therefore overlap
                                    // exactly.
                                    long idObjeto2 = ctrl.addListObject(newAplinkObjectImage, g, ctrlPrincipal.FieldTypes.Image);
                                    g.Dispose();
                                    canvas.AddItem(idObjeto2, ctrl.getColeccionDeObjetos().getBitmap(idObjeto2), posX, posY, newAplinkObjectImage.Alignment, newAplinkObjectImage.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached only with a yes to the split question. Both layers are built
                        // from the source file and kept the same size so they stay aligned.
                        if (respuestaCortarImagenBicolor)
                        {

                            // The stream stays open for as long as the bitmap read from it is
                            // used. The using block closes it on every exit, including the early
                            // return below.
                            using (FileStream fs = new FileStream(@objeto.Path, FileMode.Open, FileAccess.Read))
                            {
                                frmSeleccionarColorBicolor frm = new frmSeleccionarColorBicolor(ctrl);
                                frm.ShowDialog();
                                // Red is the default layer colour. A colour picked in the dialog
                                // is used only when the dialog closes with SalirYGuardar.
                                Color colorSeleccionado = Color.Red;
                                if (frm.SalirYGuardar)
                                {
                                    colorSeleccionado = frm.pseleccion;
                                }

                                Bitmap img = (Bitmap)Image.FromStream(fs);
                                bool bolOriginalImageAdjustedCreated = false;
                                // bitmapLinea1 holds the part of the image in the chosen colour. A
                                // null result shows an error and returns from the whole method, so
                                // nothing is added and the exit debug line is not written.
                                Bitmap bitmapLinea1 = BitmapConverter.BinaryImageParteDeOtroColor(img, colorSeleccionado);

                                if (bitmapLinea1 == null)
                                {
                                    frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Prop_Image_Divide_Color"));
                                    msj.ShowDialog();
                                    return;
                                }

                                // The black part becomes the first layer, kept on objeto. The
                                // coloured part becomes the second layer, on a clone.
                                Bitmap bitmapLinea1Antiguo = BitmapConverter.BinaryImageParteNegra(img);




                                // Working copies are made so that bitmapLinea1Antiguo and
                                // bitmapLinea1 stay available as sources for resizing.
                                Bitmap bitmapOriginal = new Bitmap(bitmapLinea1Antiguo);
                                Bitmap bitmapSeleccionado = new Bitmap(bitmapLinea1);

                                double machineWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                                // The clone is taken before objeto.Path changes. Until a second
                                // file is written, newAplinkObject.Path still names the user's
                                // source file.
                                ImageAplink newAplinkObject = (ImageAplink)objeto.Clone();
                                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("APLINK"))
                                {
                                    machineWidth = machineWidth - 10;
                                }
                                else if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                {
                                    machineWidth = machineWidth - 2;
                                }

                                // Same printable-area limits as in the single-image routes, at 180
                                // pixels per inch.
                                int machineHeight = Convert.ToInt32(((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(machineWidth.ToString()))) / 25.4) * 180);
                                int machineWidth2 = Convert.ToInt32(((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH))) / 25.4) * 180);
                                int imgWidth = bitmapLinea1Antiguo.Width;
                                int imgHeight = bitmapLinea1Antiguo.Height;
                                // The size test uses the black layer's dimensions. Both layers are
                                // later scaled to the same size.
                                if (imgWidth > machineWidth2 || imgHeight > machineHeight)
                                {
                                    frmMensajePreguntaSioNo frm2 = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Image_Length_Width"));
                                    frm2.BringToFront();
                                    frm2.ShowInTaskbar = false;
                                    frm2.ShowDialog();
                                    if (frm2.RespuestaAfirmativa)
                                    {
                                        // One percentage, taken from the black layer's size,
                                        // scales both layers so they stay aligned. At 50 percent,
                                        // for example, two 800 by 400 layers both become 400 by
                                        // 200.
                                        int porciento = getPorCientoDeReduccionDeImagen(bitmapLinea1Antiguo.Width, bitmapLinea1Antiguo.Height, machineWidth2, machineHeight);
                                        imgWidth = bitmapLinea1Antiguo.Width * porciento / 100;
                                        imgHeight = bitmapLinea1Antiguo.Height * porciento / 100;

                                        bitmapOriginal = new Bitmap(bitmapLinea1Antiguo, new Size(imgWidth, imgHeight));
                                        bitmapSeleccionado = new Bitmap(bitmapLinea1, new Size(imgWidth, imgHeight));

                                        // Guarda la imagen en carpeta propia
                                        string strPath = "";
                                        string strPath2 = "";
                                        // Both layer files are named after objeto.Name, with a B
                                        // suffix for the black layer and an O suffix for the
                                        // coloured layer.
                                        strPath = "C:/BRIRITOR/IMAGES/" + objeto.Name + "B.bmp";
                                        strPath2 = "C:/BRIRITOR/IMAGES/" + objeto.Name + "O.bmp";
                                        // In each processing arm, a file in the images folder by
                                        // the upper-cased directory test writes only the black
                                        // layer, as a 1-bit copy from CopyToBpp with no dithering,
                                        // and sets Color from it. A file outside that folder
                                        // writes both layers with the chosen algorithm and gives
                                        // the clone the chosen colour, leaving objeto's Color as
                                        // it was.
                                        if (configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg"))
                                        {
                                            if (Path.GetDirectoryName(objeto.Path).ToUpper().ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                            {
                                                // CopyToBpp with 1 reduces the black layer to one
                                                // bit per pixel instead of running the configured
                                                // algorithm. In this arm the coloured layer is
                                                // neither saved nor assigned.
                                                Bitmap bitmap = BitmapConverter.CopyToBpp(bitmapOriginal, 1);
                                                bitmap.SetResolution(96, 96);
                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                objeto.Path = strPath;

                                                bitmapOriginal = new Bitmap(bitmap);
                                                bitmap.Dispose();
                                                bolOriginalImageAdjustedCreated = true;

                                                objeto.Color = queColorEsLAImagen(bitmapOriginal);
                                            }
                                            else
                                            {
                                                // The black layer is dithered and saved as the B
                                                // file, and objeto.Path moves to it.
                                                Bitmap bitmap = BitmapConverter.ConvertBitmap(bitmapOriginal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                bitmap.SetResolution(96, 96);
                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                objeto.Path = strPath;

                                                bitmapOriginal = new Bitmap(bitmap);
                                                bitmap.Dispose();
                                                bolOriginalImageAdjustedCreated = true;

                                                Bitmap bitmap2 = BitmapConverter.ConvertBitmap(bitmapSeleccionado, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                bitmap2.SetResolution(96, 96);
                                                // ConvertirDeUnColorAOtro receives ctrl, the
                                                // dithered layer, 1, Color.Black and the chosen
                                                // colour. Its result replaces bitmap2, and that
                                                // result is what gets saved as the O file.
                                                bitmap2 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap2, 1, Color.Black, colorSeleccionado, true);
                                                bitmap2.Save(strPath2, ImageFormat.Bmp);
                                                newAplinkObject.Path = strPath2;

                                                // The clone's Color becomes the chosen colour, and
                                                // its Path now names the O file instead of the
                                                // source file.
                                                newAplinkObject.Color = colorSeleccionado;

                                                bitmapSeleccionado = new Bitmap(bitmap2);
                                                bitmap2.Dispose();

                                                bolOriginalImageAdjustedCreated = true;
                                            }
                                        }
                                        else if (configuracion.getProcesadoDeImagenesGuardados("").Equals("Outline"))
                                        {
                                            if (Path.GetDirectoryName(objeto.Path).ToUpper().ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                            {
                                                Bitmap bitmap = BitmapConverter.CopyToBpp(bitmapOriginal, 1);
                                                bitmap.SetResolution(96, 96);
                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                objeto.Path = strPath;

                                                bitmapOriginal = new Bitmap(bitmap);
                                                bitmap.Dispose();
                                                bolOriginalImageAdjustedCreated = true;

                                                objeto.Color = queColorEsLAImagen(bitmapOriginal);
                                            }
                                            else
                                            {
                                                // Outline arm: both layers go through
                                                // ConversionAlgorithm.outline before saving, and the
                                                // coloured one is recoloured as above.
                                                Bitmap bitmap = BitmapConverter.ConvertBitmap(bitmapOriginal, BitmapConverter.ConversionAlgorithm.outline);
                                                bitmap.SetResolution(96, 96);
                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                objeto.Path = strPath;

                                                bitmapOriginal = new Bitmap(bitmap);
                                                bitmap.Dispose();
                                                bolOriginalImageAdjustedCreated = true;

                                                Bitmap bitmap2 = BitmapConverter.ConvertBitmap(bitmapSeleccionado, BitmapConverter.ConversionAlgorithm.outline);
                                                bitmap2.SetResolution(96, 96);
                                                bitmap2 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap2, 1, Color.Black, colorSeleccionado, true);
                                                bitmap2.Save(strPath2, ImageFormat.Bmp);
                                                newAplinkObject.Path = strPath2;

                                                newAplinkObject.Color = colorSeleccionado;

                                                bitmapSeleccionado = new Bitmap(bitmap2);
                                                bitmap2.Dispose();

                                                bolOriginalImageAdjustedCreated = true;
                                            }
                                        }
                                        else
                                        {
                                            if (Path.GetDirectoryName(objeto.Path).ToUpper().ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                            {
                                                Bitmap bitmap = BitmapConverter.CopyToBpp(bitmapOriginal, 1);
                                                bitmap.SetResolution(96, 96);
                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                objeto.Path = strPath;

                                                bitmapOriginal = new Bitmap(bitmap);
                                                bitmap.Dispose();
                                                bolOriginalImageAdjustedCreated = true;

                                                objeto.Color = queColorEsLAImagen(bitmapOriginal);
                                            }
                                            else
                                            {
                                                // Any other setting: both layers pass through
                                                // ConversionAlgorithm.None before saving.
                                                Bitmap bitmap = BitmapConverter.ConvertBitmap(bitmapOriginal, BitmapConverter.ConversionAlgorithm.None);
                                                bitmap.SetResolution(96, 96);
                                                bitmap.Save(strPath, ImageFormat.Bmp);
                                                objeto.Path = strPath;

                                                bitmapOriginal = new Bitmap(bitmap);
                                                bitmap.Dispose();
                                                bolOriginalImageAdjustedCreated = true;

                                                Bitmap bitmap2 = BitmapConverter.ConvertBitmap(bitmapSeleccionado, BitmapConverter.ConversionAlgorithm.None);
                                                bitmap2.SetResolution(96, 96);
                                                bitmap2 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap2, 1, Color.Black, colorSeleccionado, true);
                                                bitmap2.Save(strPath2, ImageFormat.Bmp);
                                                newAplinkObject.Path = strPath2;

                                                newAplinkObject.Color = colorSeleccionado;
                                                bitmapSeleccionado = new Bitmap(bitmap2);
                                                bitmap2.Dispose();

                                                bolOriginalImageAdjustedCreated = true;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Declined shrink for a file outside the folder by the
                                        // case-sensitive test. Both layers are copied at full size
                                        // and processed as in the shrink route, and no arm here
                                        // updates objeto's Color.
                                        if (!Path.GetDirectoryName(objeto.Path).ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                        {
                                            // Guarda la imagen en carpeta propia
                                            imgWidth = bitmapLinea1Antiguo.Width;
                                            imgHeight = bitmapLinea1Antiguo.Height;


                                            bitmapOriginal = new Bitmap(bitmapLinea1Antiguo, new Size(imgWidth, imgHeight));
                                            bitmapSeleccionado = new Bitmap(bitmapLinea1, new Size(imgWidth, imgHeight));


                                            string strPath = "";
                                            string strPath2 = "";
                                            strPath = "C:/BRIRITOR/IMAGES/" + objeto.Name + "B.bmp";
                                            strPath2 = "C:/BRIRITOR/IMAGES/" + objeto.Name + "O.bmp";
                                            if (configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg"))
                                            {
                                                if (Path.GetDirectoryName(objeto.Path).ToUpper().ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                                {
                                                    // 1-bit copy of the black layer only. The clone
                                                    // keeps the source file's path.
                                                    Bitmap bitmap = BitmapConverter.CopyToBpp(bitmapOriginal, 1);
                                                    bitmap.SetResolution(96, 96);
                                                    bitmap.Save(strPath, ImageFormat.Bmp);
                                                    objeto.Path = strPath;

                                                    bitmapOriginal = new Bitmap(bitmap);
                                                    bitmap.Dispose();
                                                    bolOriginalImageAdjustedCreated = true;
                                                }
                                                else
                                                {
                                                    Bitmap bitmap = BitmapConverter.ConvertBitmap(bitmapOriginal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                    bitmap.SetResolution(96, 96);
                                                    bitmap.Save(strPath, ImageFormat.Bmp);
                                                    objeto.Path = strPath;

                                                    bitmapOriginal = new Bitmap(bitmap);
                                                    bitmap.Dispose();
                                                    bolOriginalImageAdjustedCreated = true;

                                                    Bitmap bitmap2 = BitmapConverter.ConvertBitmap(bitmapSeleccionado, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                    bitmap2.SetResolution(96, 96);
                                                    bitmap2 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap2, 1, Color.Black, colorSeleccionado, true);
                                                    bitmap2.Save(strPath2, ImageFormat.Bmp);
                                                    newAplinkObject.Path = strPath2;

                                                    newAplinkObject.Color = colorSeleccionado;
                                                    bitmapSeleccionado = new Bitmap(bitmap2);
                                                    bitmap2.Dispose();

                                                    bolOriginalImageAdjustedCreated = true;
                                                }
                                            }
                                            else if (configuracion.getProcesadoDeImagenesGuardados("").Equals("Outline"))
                                            {
                                                if (Path.GetDirectoryName(objeto.Path).ToUpper().ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                                {
                                                    Bitmap bitmap = BitmapConverter.CopyToBpp(bitmapOriginal, 1);
                                                    bitmap.SetResolution(96, 96);
                                                    bitmap.Save(strPath, ImageFormat.Bmp);
                                                    objeto.Path = strPath;

                                                    bitmapOriginal = new Bitmap(bitmap);
                                                    bitmap.Dispose();
                                                    bolOriginalImageAdjustedCreated = true;
                                                }
                                                else
                                                {
                                                    // Outline arm of the declined route. Here the copy
                                                    // is taken before newAplinkObject.Path is set, which
                                                    // makes no difference to the result.
                                                    Bitmap bitmap = BitmapConverter.ConvertBitmap(bitmapOriginal, BitmapConverter.ConversionAlgorithm.outline);
                                                    bitmap.SetResolution(96, 96);
                                                    bitmap.Save(strPath, ImageFormat.Bmp);
                                                    objeto.Path = strPath;

                                                    bitmapOriginal = new Bitmap(bitmap);
                                                    bitmap.Dispose();
                                                    bolOriginalImageAdjustedCreated = true;

                                                    Bitmap bitmap2 = BitmapConverter.ConvertBitmap(bitmapSeleccionado, BitmapConverter.ConversionAlgorithm.outline);
                                                    bitmap2.SetResolution(96, 96);
                                                    bitmap2 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap2, 1, Color.Black, colorSeleccionado, true);
                                                    bitmap2.Save(strPath2, ImageFormat.Bmp);
                                                    bitmapSeleccionado = new Bitmap(bitmap2);
                                                    newAplinkObject.Path = strPath2;

                                                    newAplinkObject.Color = colorSeleccionado;
                                                    bitmap2.Dispose();

                                                    bolOriginalImageAdjustedCreated = true;
                                                }
                                            }
                                            else
                                            {
                                                if (Path.GetDirectoryName(objeto.Path).ToUpper().ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                                {
                                                    Bitmap bitmap = BitmapConverter.CopyToBpp(bitmapOriginal, 1);
                                                    bitmap.SetResolution(96, 96);
                                                    bitmap.Save(strPath, ImageFormat.Bmp);
                                                    objeto.Path = strPath;
                                                    bitmapOriginal = new Bitmap(bitmap);
                                                    bitmap.Dispose();
                                                    bolOriginalImageAdjustedCreated = true;
                                                }
                                                else
                                                {
                                                    // None arm of the declined route. This arm does not
                                                    // recompute any Color, and it writes both layer
                                                    // files.
                                                    Bitmap bitmap = BitmapConverter.ConvertBitmap(bitmapOriginal, BitmapConverter.ConversionAlgorithm.None);
                                                    bitmap.SetResolution(96, 96);
                                                    bitmap.Save(strPath, ImageFormat.Bmp);
                                                    bitmapOriginal = new Bitmap(bitmap);
                                                    objeto.Path = strPath;

                                                    bitmap.Dispose();

                                                    Bitmap bitmap2 = BitmapConverter.ConvertBitmap(bitmapSeleccionado, BitmapConverter.ConversionAlgorithm.None);
                                                    bitmap2.SetResolution(96, 96);
                                                    bitmap2 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap2, 1, Color.Black, colorSeleccionado, true);
                                                    bitmap2.Save(strPath2, ImageFormat.Bmp);
                                                    bitmapSeleccionado = new Bitmap(bitmap2);
                                                    newAplinkObject.Path = strPath2;

                                                    newAplinkObject.Color = colorSeleccionado;
                                                    bitmap2.Dispose();

                                                    bolOriginalImageAdjustedCreated = true;

                                                }
                                            }
                                        }
                                    }
                                }
                                // Same reset as in the single-image route: only a black layer that
                                // fits resets the sizes to its own.
                                if (bitmapLinea1Antiguo.Width <= machineWidth2 && bitmapLinea1Antiguo.Height <= machineHeight)
                                {
                                    imgWidth = Convert.ToInt32(bitmapLinea1Antiguo.Width);
                                    imgHeight = Convert.ToInt32(bitmapLinea1Antiguo.Height);
                                }

                                // Fallback when no file was written: images that fit, or a
                                // declined shrink for a file whose directory matched the images
                                // folder exactly. The arms mirror those above but also recompute
                                // Color: for objeto in the FloydSteinberg and Outline arms, and
                                // for the clone from the recoloured layer when outside the folder.
                                // Here the recolouring runs before SetResolution.
                                if (!bolOriginalImageAdjustedCreated)
                                {
                                    // Guarda la imagen en carpeta propia
                                    string strPath = "";
                                    string strPath2 = "";
                                    strPath = "C:/BRIRITOR/IMAGES/" + objeto.Name + "B.bmp";
                                    strPath2 = "C:/BRIRITOR/IMAGES/" + objeto.Name + "O.bmp";
                                    if (configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg"))
                                    {
                                        if (Path.GetDirectoryName(objeto.Path).ToUpper().ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                        {
                                            // In-folder arm: a 1-bit copy of the black layer is
                                            // saved as the B file, and only objeto changes.
                                            Bitmap bitmap = BitmapConverter.CopyToBpp(bitmapOriginal, 1);
                                            bitmap.SetResolution(96, 96);
                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                            bitmapOriginal = new Bitmap(bitmap);
                                            objeto.Path = strPath;
                                            bitmap.Dispose();

                                            objeto.Color = queColorEsLAImagen(bitmapOriginal);
                                        }
                                        else
                                        {
                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bitmapOriginal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                            bitmap.SetResolution(96, 96);
                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                            bitmapOriginal = new Bitmap(bitmap);
                                            objeto.Path = strPath;

                                            bitmap.Dispose();
                                            objeto.Color = queColorEsLAImagen(bitmapOriginal);

                                            // The dithered coloured layer is recoloured and then
                                            // saved as the O file, and the clone's Path moves to
                                            // it.
                                            Bitmap bitmap2 = BitmapConverter.ConvertBitmap(bitmapSeleccionado, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                            bitmap2 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap2, 1, Color.Black, colorSeleccionado, true);
                                            bitmap2.SetResolution(96, 96);
                                            bitmap2.Save(strPath2, ImageFormat.Bmp);
                                            bitmapSeleccionado = new Bitmap(bitmap2);
                                            newAplinkObject.Path = strPath2;

                                            newAplinkObject.Color = colorSeleccionado;
                                            bitmap2.Dispose();

                                            // The clone's Color is first set to the chosen colour
                                            // and then replaced by what queColorEsLAImagen reports
                                            // for the saved layer. It is set back to the chosen
                                            // colour before registration further down.
                                            newAplinkObject.Color = queColorEsLAImagen(bitmapSeleccionado);
                                        }
                                    }
                                    else if (configuracion.getProcesadoDeImagenesGuardados("").Equals("Outline"))
                                    {
                                        if (Path.GetDirectoryName(objeto.Path).ToUpper().ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                        {
                                            Bitmap bitmap = BitmapConverter.CopyToBpp(bitmapOriginal, 1);
                                            bitmap.SetResolution(96, 96);
                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                            bitmapOriginal = new Bitmap(bitmap);
                                            objeto.Path = strPath;
                                            bitmap.Dispose();

                                            objeto.Color = queColorEsLAImagen(bitmapOriginal);
                                        }
                                        else
                                        {
                                            // Outline version of the fallback. It updates objeto's
                                            // Color and the clone's Color in the same way as the
                                            // FloydSteinberg arm.
                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bitmapOriginal, BitmapConverter.ConversionAlgorithm.outline);
                                            bitmap.SetResolution(96, 96);
                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                            bitmapOriginal = new Bitmap(bitmap);
                                            objeto.Path = strPath;
                                            bitmap.Dispose();

                                            objeto.Color = queColorEsLAImagen(bitmapOriginal);

                                            Bitmap bitmap2 = BitmapConverter.ConvertBitmap(bitmapSeleccionado, BitmapConverter.ConversionAlgorithm.outline);
                                            bitmap2 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap2, 1, Color.Black, colorSeleccionado, true);
                                            bitmap2.SetResolution(96, 96);
                                            bitmap2.Save(strPath2, ImageFormat.Bmp);
                                            bitmapSeleccionado = new Bitmap(bitmap2);
                                            newAplinkObject.Path = strPath2;

                                            newAplinkObject.Color = colorSeleccionado;
                                            bitmap2.Dispose();

                                            newAplinkObject.Color = queColorEsLAImagen(bitmapSeleccionado);
                                        }
                                    }
                                    else
                                    {
                                        if (Path.GetDirectoryName(objeto.Path).ToUpper().ToString().Equals(@"C:\BRIRITOR\IMAGES"))
                                        {
                                            // In-folder None arm: a 1-bit copy with no Color
                                            // update.
                                            Bitmap bitmap = BitmapConverter.CopyToBpp(bitmapOriginal, 1);
                                            bitmap.SetResolution(96, 96);
                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                            bitmapOriginal = new Bitmap(bitmap);
                                            objeto.Path = strPath;
                                            bitmap.Dispose();
                                        }
                                        else
                                        {
                                            // Outside-folder None arm: both layers are written
                                            // with no Color update. The clone keeps the Color it
                                            // was cloned with until the reassignment before its
                                            // registration.
                                            Bitmap bitmap = BitmapConverter.ConvertBitmap(bitmapOriginal, BitmapConverter.ConversionAlgorithm.None);
                                            bitmap.SetResolution(96, 96);
                                            bitmap.Save(strPath, ImageFormat.Bmp);
                                            bitmapOriginal = new Bitmap(bitmap);
                                            objeto.Path = strPath;
                                            bitmap.Dispose();

                                            Bitmap bitmap2 = BitmapConverter.ConvertBitmap(bitmapSeleccionado, BitmapConverter.ConversionAlgorithm.None);
                                            bitmap2 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap2, 1, Color.Black, colorSeleccionado, true);
                                            bitmap2.SetResolution(96, 96);
                                            bitmap2.Save(strPath2, ImageFormat.Bmp);
                                            bitmapSeleccionado = new Bitmap(bitmap2);
                                            newAplinkObject.Path = strPath2;

                                            newAplinkObject.Color = colorSeleccionado;
                                            bitmap2.Dispose();
                                        }
                                    }
                                }

                                // Create graphics object
                                Graphics g = this.CreateGraphics();
                                // Se llama al metodo que añade las imagenes a la lista
                                long idObjeto = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Image);
                                // Añade el objeto pasando un haz de trazos y las coordenadas
                                canvas.AddItem(idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false);

                                // objeto's width and height are read back from the collection's
                                // bitmap for the B layer.
                                objeto.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Width;
                                objeto.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Height;

                                // Actualiza el arbol con los objetos
                                refrescarArbolObjetos();

                                // Refresca el canvas seleccionando todos los objetos, deseleccionando y volviendo a seleccionar el nuevo objeto impide que añada 2 stamps
                                canvas.UnselectAllItems();
                                // The black layer becomes the only selection before the second
                                // layer is considered.
                                canvas.SelectItem(idObjeto);


                                VerBotonesSegunObjeto(canvas.SelectedObjects);

                                // Only the black-layer bitmaps are released here. The
                                // coloured-layer bitmaps are released only if the second object is
                                // added.
                                bitmapLinea1Antiguo.Dispose();
                                bitmapOriginal.Dispose();
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                bolTeCanvis = true;
                                canvas.bolTeCanvis = true;

                                //Comprueba para que sea diferente la imagen que no se crees 2 del mismo archivo
                                if (!newAplinkObject.Path.Equals(objeto.Path))
                                {
                                    //Create graphics object
                                    this.CreateGraphics().Dispose();

                                    // The clone is added only when its path differs from objeto's,
                                    // which by now holds the B file. In arms that wrote no O file,
                                    // the clone still points at the user's source file, so that
                                    // file becomes the second object. Its Color is forced to the
                                    // chosen colour here, overriding any value set above.
                                    newAplinkObject.Color = colorSeleccionado;

                                    // The graphics object created just above is disposed at once.
                                    // This call passes g from the first registration, which stays
                                    // alive until after this block.
                                    long idObjeto2 = ctrl.addListObject(newAplinkObject, g, ctrlPrincipal.FieldTypes.Image);


                                    // Añade el objeto pasando un haz de trazos y las coordenadas
                                    canvas.AddItem(idObjeto2, ctrl.getColeccionDeObjetos().getBitmap(idObjeto2), posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false);

                                    // The clone's size is read back from the collection for its
                                    // own id, just as objeto's was.
                                    newAplinkObject.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(idObjeto2).Width;
                                    newAplinkObject.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(idObjeto2).Height;


                                    // Actualiza el arbol con los objetos
                                    refrescarArbolObjetos();

                                    // Refresca el canvas seleccionando todos los objetos, deseleccionando y volviendo a seleccionar el nuevo objeto impide que añada 2 stamps
                                    canvas.UnselectAllItems();
                                    // The coloured layer ends up as the only selection, so after a
                                    // split it is the item that VerBotonesSegunObjeto sees last.
                                    canvas.SelectItem(idObjeto2);


                                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                                    // The coloured-layer bitmaps are released only on this path.
                                    // fs.Close here comes before the using block's own close.
                                    bitmapLinea1.Dispose();
                                    bitmapSeleccionado.Dispose();
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();
                                    bolTeCanvis = true;
                                    canvas.bolTeCanvis = true;
                                    fs.Close();
                                }
                                // g is disposed whether or not the second object was added.
                                g.Dispose();
                            }
                        }
                    } 
                } 
                // Han entrado solo por la imagen del QR
                else if (objeto.Path != null && objeto.Path != string.Empty && objeto.bolPictograma == true)
                {
                    // Create graphics object
                    Graphics g = this.CreateGraphics();

                    // Pictogram-only route. It runs when the main condition fails while
                    // bolPictograma is set and the path is non-empty. That includes a properties
                    // dialog closed with salirSinGuardar and a path whose file does not exist,
                    // since either makes the main condition fail. The path is copied to
                    // pathPictogramaGif and the object is registered with no conversion or copy.
                    objeto.pathPictogramaGif = objeto.Path;

                    long idObjeto = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Image);
                    g.Dispose();
                    // Añade el objeto pasando un haz de trazos y las coordenadas
                    canvas.AddItem(idObjeto, ctrl.getColeccionDeObjetos().getBitmap(idObjeto), posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false);
                    // If reading the registered bitmap's size fails, new Bitmap(objeto.Path)
                    // measures the file instead. A missing file makes that constructor throw out
                    // of the method.
                    try
                    {
                        objeto.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Width;
                        objeto.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(idObjeto).Height;
                    }
                    catch
                    {
                        Bitmap bitmap = new Bitmap(objeto.Path);
                        objeto.ImgWidth = bitmap.Width;
                        objeto.ImgHeight = bitmap.Height;
                        bitmap.Dispose();
                    }
                    // Actualiza el arbol con los objetos
                    refrescarArbolObjetos();

                    // Refresca el canvas seleccionando todos los objetos, deseleccionando y volviendo a seleccionar el nuevo objeto impide que añada 2 stamps
                    canvas.UnselectAllItems();
                    // Only the new item is left selected before VerBotonesSegunObjeto reads the
                    // selection.
                    canvas.SelectItem(idObjeto);


                    VerBotonesSegunObjeto(canvas.SelectedObjects);

                    // Finalizers run as in the other routes, and then both bolTeCanvis flags are
                    // set.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
            }
            // Exit log, written on every path that neither returns early nor throws.
            Log.Debug($"FIN: {System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}");
        }

    }
}
