/*
 * Collects the values edited in the form's property panels, writes them into the object being
 * edited, and closes the form when that succeeds. For an image, pnlTools supplies placement,
 * rotation and colour, and one of several info panels supplies the source path and name. For a
 * consulted image the source file is loaded, resized to the panel's pixel size, optionally
 * dithered and recoloured, and written under C:/BRIRITOR/IMAGES before objImage is pointed at the
 * result. For a shift object, the same tool values are copied along with text style, laser timing
 * for laser types, and the shift entries, which must number at least two. Two helpers check the
 * text and variable panels and throw translated exceptions; another stores the grid setting.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Control;
using BRIRITOR.Editor.Core.Control.FCPictureBox;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties
{
    public partial class frmPropertiesBase : Form
    {
        #region Metodos Publicos y Provados

        /// <summary>
        /// Guarda todos los cambios efectuados sobre la Imagen
        /// </summary>
        private void guardarCambiosObjetoImage()
        {
            // Every failure below, including the translated exceptions thrown for bad input, lands
            // in the catch at the end. The error is logged and shown in a dialog, and the form
            // stays open because Close() is then skipped.
            try
            {
                
                // guardarValoresXY is called before the position properties are read, so
                // pposicionHorizontal and pposicionVertical hold the panel's current values.
                pnlTools.guardarValoresXY();
                string strMetodoConversion = string.Empty;
                objImage.RedimensionadaDesdeMenuPrincipal = false;
                objImage.Alignment = pnlTools.panchor;
                objImage.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                objImage.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));

                // A null rotation gives Rotate_0 here, and the switch below then falls to default.
                // An unrecognised string such as "45" leaves Rotation unchanged.
                if (pnlTools.protation == null)
                {
                    objImage.Rotation = RotationAngle.Rotate_0;
                }

                switch (pnlTools.protation)
                {
                    case "0":
                        objImage.Rotation = RotationAngle.Rotate_0;
                        break;
                    case "90":
                        objImage.Rotation = RotationAngle.Rotate_90;
                        // Any non-zero rotation overwrites the anchor just copied from pnlTools
                        // with "1".
                        objImage.Alignment = "1";
                        break;
                    case "180":
                        objImage.Rotation = RotationAngle.Rotate_180;
                        objImage.Alignment = "1";
                        break;
                    case "270":
                        objImage.Rotation = RotationAngle.Rotate_270;
                        objImage.Alignment = "1";
                        break;
                    default:
                        break;
                }

                // The colour before this edit is kept so the recolouring steps further down can
                // swap it for the newly chosen pnlTools.pcolor.
                Color colorviejo = objImage.Color;
                if (ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.HR)
                {
                    objImage.HRColor = pnlTools.HRSeleccionarColor();
                    objImage.HRTonalidadColor = pnlTools.HRSeleccionTonalidadColor();
                    objImage.HRTonalidadColorId = pnlTools.HRSeleccionTonalidadColorId();
                }
                else
                {
                    // On non-HR machines the plain colour is written to both HRColor and Color. On
                    // HR machines only the HR fields are set and Color keeps its previous value.
                    objImage.HRColor = pnlTools.pcolor;
                    objImage.Color = pnlTools.pcolor;
                }
                objImage.Printable = pnlTools.pprintable;

                // The fixed-image panel is read only while picInfoExtra is "off". "on" means the
                // pictogram panel below supplies the path instead.
                if (pnlInfo.Controls[0] is pnlInfoImage)
                {
                    if(picInfoExtra.Tag.ToString().ToLower().Equals("off"))
                    {
                        pnlInfoImage inf = (pnlInfoImage)pnlInfo.Controls[0];
                        inf.guardarEnPropiedades();
                        objImage.Path = inf.imageSeleccionada;

                        #region Codigo añadido por crear objImage.ImagenOriginalHRPath

                        // The chosen file is also recorded as the original HR path, and its
                        // content is read into imgOriginal64 for the processing steps further
                        // down.
                        objImage.ImagenOriginalHRPath = inf.imageSeleccionada;

                        // A failed read is logged, and imgOriginal64 is cleared.
                        try
                        {
                            objImage.imgOriginal64 = ctrl.getImage(objImage.Path);
                        }
                        catch (Exception ex)
                        {
                            objImage.imgOriginal64 = null;
                            if (Log.IsErrorEnabled) { Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString()); }
                        }

                        #endregion

                        objImage.Name = inf.pNombreImagen;
                        objImage.imagenVariable = inf.pImagenVariable;


                        // A null or empty conversion method from the panel keeps whatever
                        // strMetodoDeconversion the object already had.
                        if (inf.strMetodoDeConversion != null && inf.strMetodoDeConversion != string.Empty)
                        {
                            objImage.strMetodoDeconversion = inf.strMetodoDeConversion;
                        }
                    }
                }


                if (pnlPictograma != null)
                {
                    // A non-empty pictogram path replaces any path set above and marks the image
                    // as a pictogram. That flag selects the pictogram branches later in this
                    // method.
                    if (picInfoExtra.Tag.ToString().ToLower().Equals("on"))
                    {
                        string mipath = pnlPictograma.DevolverPathDePictogramaSeleccionado();
                        if (mipath != null && mipath != string.Empty)
                        {
                            objImage.Path = mipath;
                            objImage.bolPictograma = true;
                        }
                    }
                }

                #region Logica para las imagenes variables

                // When picFont is "on" and the image list exists, that list supplies path, name
                // and conversion method, and the resize-and-save block below is skipped.
                if (pnlListaImagenes != null && picFont.Tag.ToString().ToLower().Equals("on"))
                {
                    pnlInfoImageConsultaLinea inf1 = pnlListaImagenes;
                    inf1.guardarEnPropiedades();
                    objImage.Path = inf1.imageSeleccionada;
                    objImage.Name = inf1.pNombreImagen;


                    if (inf1.strMetodoDeConversion != null && inf1.strMetodoDeConversion != string.Empty)
                    {
                        objImage.strMetodoDeconversion = inf1.strMetodoDeConversion;
                    }
                }
                else if (pnlInfo.Controls[0] is pnlInfoImageConsulta)
                {
                    // Only a consulted-image panel triggers the load, resize and save work that
                    // follows. The name is required because it becomes the file name of the copy
                    // in the images folder.
                    pnlInfoImageConsulta inf = (pnlInfoImageConsulta)pnlInfo.Controls[0];
                    if (inf.getNombre() == null || inf.getNombre() == string.Empty)
                    {
                        throw new Exception(ctrl.Traductor("Frm_Prop_Base_Advertence_Name_is_Empty"));
                    }

                    objImage.Name = inf.getNombre();
                    objImage.imagenVariable = inf.pImagenVariable;
                    objImage.TipoConversionImagenHR = inf.TipoConversorHR;
                    double imgwidth;
                    double imgheight;

                    double anchuradelacanvas;
                    double alturadelacanvas;

                    if (ctrl.canvasWidth > 0)
                    {
                        anchuradelacanvas = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                    }
                    else
                    {
                        anchuradelacanvas = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                    }
                    if (ctrl.canvasHeigth > 0)
                    {
                        alturadelacanvas = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                    }
                    else
                    {
                        alturadelacanvas = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                    }

                    // The target size is the panel's pixel width and height. For example, 200 ×
                    // 100 produces a Size of 200 wide and 100 high.
                    int altodestino = Convert.ToInt32(inf.getHeigthPixeles());
                    int anchodestino = Convert.ToInt32(inf.getWidthPixeles());
                    Size nuevotamano = new Size(anchodestino, altodestino);
                    Bitmap image1 = null;
                    // The decoded image is copied into a new Bitmap and the stream-backed Image is
                    // disposed. This lets the stream close and the source file be deleted or
                    // overwritten later while image1 stays usable.
                    using (FileStream stream = new FileStream(objImage.Path, FileMode.Open, FileAccess.Read))
                    {
                        Image img = Image.FromStream(stream);
                        image1 = new Bitmap(img);

                        img.Dispose();
                        stream.Close();
                    }


                    DirectoryInfo mydir = new DirectoryInfo(objImage.Path);

                    // For a pictogram, every file in the images folder whose name without
                    // extension equals the pictogram name is deleted. image1 is already in memory,
                    // so losing the source file does not affect the resize. Deletion failures are
                    // ignored.
                    if (objImage.bolPictograma)
                    {
                        string nombrepictograma = Path.GetFileNameWithoutExtension(objImage.Path);
                        string[] ficherospictograma;
                        ficherospictograma = Directory.GetFiles("C:/BRIRITOR/IMAGES/");

                        for (int m = 0; m < ficherospictograma.Length; m++)
                        {
                            if (string.Equals(Path.GetFileNameWithoutExtension(ficherospictograma[m]), nombrepictograma, StringComparison.OrdinalIgnoreCase))
                            {
                                try
                                {
                                    File.Delete(ficherospictograma[m]);
                                }
                                catch (Exception wep)
                                {
                                    
                                }
                            }
                        } 
                    }


                    #region Copia de la imagen al directorio de imagenes

                    // If the parent of the path, taken as text and lower-cased, equals "images",
                    // the path is only recorded in imagenABorrar. Otherwise the source is copied
                    // into the images folder.
                    if (mydir.Parent.ToString().ToLower().Equals("images"))
                    {
                        objImage.imagenABorrar = objImage.Path;
                    }
                    else
                    {
                        // The copy is named after objImage.Name with a .gif ending. Any existing
                        // file of that name is removed first, and a failed removal is ignored.
                        string destino = Path.Combine("C:/BRIRITOR/IMAGES/", objImage.Name + ".gif");

                        try
                        {
                            if (File.Exists(destino))
                            {
                                File.Delete(destino);
                            }
                        }
                        catch (Exception ev)
                        {
                        }

                        // File.Copy copies the bytes unchanged, so only the name ends in .gif, not
                        // the format. It throws if the destination still exists, and that
                        // exception reaches the outer catch.
                        File.Copy(objImage.Path, destino);
                    }

                    #endregion


                    int w = nuevotamano.Width;
                    int h = nuevotamano.Height;
                    // Scales the in-memory copy to the target size. image1 is disposed right
                    // after, so the branches below work only from image or from imgOriginal64.
                    Bitmap image = new Bitmap(image1, nuevotamano);

                    image1.Dispose();

                    string imgtimeandname = DateTime.Now.ToString();
                    string rutadeimgtemporal = string.Empty;
                    
                    // Non-pictogram output goes to the images folder as the source's base name
                    // with .bmp. A pictogram is written as Name + .gif, and Path is moved there
                    // immediately.
                    if (!objImage.bolPictograma)
                    {
                       
                        string nombredelaimagen = Path.GetFileNameWithoutExtension(objImage.Path);
                        rutadeimgtemporal = @"C:/BRIRITOR/IMAGES/" + nombredelaimagen + ".bmp";
                         
                    }
                    else
                    {
                        rutadeimgtemporal = @"C:/BRIRITOR/IMAGES/" + objImage.Name + ".gif"; 
                        objImage.Path = rutadeimgtemporal;
                    }

                    // The stored image-processing setting chooses the branch. "FloydSteinberg"
                    // dithers and crops the output, any other value only resizes, and pictograms
                    // take the third branch whatever the setting.
                    string procesado = new LecturaEscrituraFicheroConfiguacionVersionEscritorio().getProcesadoDeImagenesGuardados(getDirectorioConfiguracion());
                    if (procesado.Equals("FloydSteinberg") && objImage.bolPictograma != true)
                    {
                        // objImage.Path still points at the source file here, so imgOriginal64 is
                        // reloaded from it.
                        objImage.imgOriginal64 = ctrl.getImage(objImage.Path);

                        // The dithered resize serves as the result if the original cannot be
                        // decoded or processed in the try block below.
                        Bitmap image12 = BitmapConverter.ConvertBitmap(image, BitmapConverter.ConversionAlgorithm.FloydSteinberg);

                        // The setting is read again from ctrl.configuracion. If that read differs,
                        // the same conversion is run once more, with the same input and algorithm.
                        string metodoconversion = ctrl.configuracion.getProcesadoDeImagenesGuardados("");
                        if (!metodoconversion.Equals("FloydSteinberg"))
                        {
                            image12 = BitmapConverter.ConvertBitmap(image, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                        }

                        try
                        {
                           

                            // When the original is available, it is recoloured to black unless
                            // QueColorEs already reports black. It is then dithered at full size
                            // and only afterwards scaled to the target. Any exception here is
                            // swallowed and the earlier image12 is kept.
                            if (objImage.imgOriginal64 != null)
                            {
                                Bitmap imgorg1 = ctrl.Base64ABitmap(objImage.imgOriginal64);
                                Color color32 = BitmapConverter.QueColorEs(imgorg1);
                                if (color32 != Color.Black)
                                {
                                    imgorg1 = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, imgorg1, 1, color32, Color.Black, true);
                                }

                                image12 = new Bitmap(BitmapConverter.ConvertBitmap(imgorg1, BitmapConverter.ConversionAlgorithm.FloydSteinberg), anchodestino, altodestino);
                            }
                        }
                        catch (Exception mev)
                        {
                        }

                        // The resized image is no longer needed once image12 exists. The forced
                        // collection releases the bitmap before files are deleted and written.
                        image.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                        // Replaces the colour the object had before this edit with the colour now
                        // chosen in pnlTools.
                        image12 = cambiarImagenDeA(image12, colorviejo, pnlTools.pcolor);


                        //Codigo para Borrar imagen si existe
                        if (File.Exists(rutadeimgtemporal))
                        {
                            try
                            {
                                File.Delete(rutadeimgtemporal);
                            }
                            catch (Exception eve)
                            {
                                // If the old file cannot be deleted, the save goes to a file named
                                // from ImageName instead.
                                rutadeimgtemporal = @"C:/BRIRITOR/IMAGES/" + objImage.ImageName + ".bmp";
                            }
                        }
                        // The rectangle starts at (3,3) and is 3 pixels narrower and shorter, so
                        // it trims 3 pixels from the left and top edges only. For a 100 × 50
                        // image, it keeps x 3–99 and y 3–49, giving 97 × 47.
                        var croprect = new Rectangle(3, 3, image12.Width - 3, image12.Height - 3);
                        image12 = ctrl.CropImage(image12, croprect);
                        // The output is written as BMP. The object's recorded size is set to the
                        // panel's target size, not to the cropped size.
                        image12.Save(rutadeimgtemporal, ImageFormat.Bmp);

                        string path1 = objImage.Path;
                        // Path moves to the processed file, and the automatic and manual sizes are
                        // all set to the target dimensions.
                        objImage.ImgRedimensionada = false;
                        objImage.Path = rutadeimgtemporal;
                        objImage.ImgHeight = altodestino;
                        objImage.ImgWidth = anchodestino;
                        objImage.ImgHeightManual = altodestino;
                        objImage.ImgWidthManual = anchodestino;

                        image1.Dispose();
                        image.Dispose();
                        image12.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    else if (objImage.bolPictograma != true)
                    {




                        // This branch runs for any processing setting other than "FloydSteinberg".
                        // The dither below is only a fallback for when the original cannot be
                        // decoded.
                        objImage.imgOriginal64 = ctrl.getImage(objImage.Path);

                        Bitmap image12 = BitmapConverter.ConvertBitmap(image, BitmapConverter.ConversionAlgorithm.FloydSteinberg);

                        try
                        {
                            if (objImage.imgOriginal64 != null)
                            {
                              

                                Bitmap imgorg1 = ctrl.Base64ABitmap(objImage.imgOriginal64);

                                // The original is resized directly without dithering. For 90° and
                                // 270°, width and height are swapped: a 200 × 100 target becomes a
                                // 100 × 200 bitmap.
                                Bitmap redimesionada = new Bitmap(imgorg1, anchodestino, altodestino);
                                if (objImage.Rotation == RotationAngle.Rotate_90 || objImage.Rotation == RotationAngle.Rotate_270)
                                {
                                    redimesionada = new Bitmap(imgorg1, altodestino, anchodestino);
                                }

                                image12 = redimesionada;
                            }
                        }
                        catch (Exception mev1)
                        {
                        }



                        image.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                        // The same colour swap as in the dithered branch is applied, but there is
                        // no crop, so the saved BMP keeps the full target size.
                        image12 = cambiarImagenDeA(image12, colorviejo, pnlTools.pcolor);

                        image12.Save(rutadeimgtemporal, ImageFormat.Bmp);

                        string path1 = objImage.Path;

                        objImage.ImgRedimensionada = false;
                        objImage.Path = rutadeimgtemporal;
                        objImage.ImgHeight = altodestino;
                        objImage.ImgWidth = anchodestino;
                        objImage.ImgHeightManual = altodestino;
                        objImage.ImgWidthManual = anchodestino;

                        image1.Dispose();
                        image.Dispose();
                        image12.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    else if(objImage.bolPictograma)
                    {
                        // For a pictogram, the resized image is set to 96 DPI, resized again to
                        // the target, and saved as a real GIF under the object's name. The file
                        // deleted earlier is recreated there, and Path already points at it.
                        image.SetResolution(96f, 96f);
                        Bitmap image13 = new Bitmap(image, anchodestino, altodestino);
                        image13.Save(@"C:/BRIRITOR/IMAGES/" + objImage.Name + ".gif", ImageFormat.Gif);
                        image13.Dispose();

                        string path1 = objImage.Path;
                        objImage.ImgRedimensionada = false;
                        objImage.Path = rutadeimgtemporal;
                        objImage.ImgHeight = altodestino;
                        objImage.ImgWidth = anchodestino;
                        objImage.ImgHeightManual = altodestino;
                        objImage.ImgWidthManual = anchodestino;

                        image1.Dispose();
                        image.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }






                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                #endregion

                // The form is closed only when every step above finished without an exception.
                Close();
            }
            catch (Exception ep)
            {
                if (Log.IsErrorEnabled) { Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ep.ToString()); }
                // The exception message is passed through Traductor before display, and the dialog
                // is modal.
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Base_ERROR"), ctrl.Traductor(ep.Message), 1, true, false, "", 0, "");
                mensaje.BringToFront();
                mensaje.ShowDialog();
            }
        }
        /// <summary>
        /// Guarda los cambios efectuados sobre el objeto Turno
        /// </summary>
        private void guardarCambiosObjetoTurno()
        {
            // The text panel is refreshed first so that pitalic, pnegrita, psubrallat, pfuente and
            // psize hold the current input.
            pnlText.PonerValoresEnLasPropiedades();
            objForm.cursiva = pnlText.pitalic.ToString();
            objForm.negrita = pnlText.pnegrita.ToString();
            objForm.subrayado = pnlText.psubrallat.ToString();
            objForm.fuente = pnlText.pfuente;
            double siTienesSizeMandaloAChequear = 0;
            // A font size that does not parse throws a translated error. This method has no catch,
            // so the exception goes to the caller.
            if (double.TryParse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlText.psize), out siTienesSizeMandaloAChequear))
            {
                objForm.tamano = siTienesSizeMandaloAChequear;
            }
            else
            {
                throw new Exception(ctrl.Traductor("Frm_Prop_Base_Error_font_size"));
            }
            // Spacing is parsed with double.Parse without the separator conversion used for size
            // and position, so it depends on the current culture.
            objForm.separacion = double.Parse(pnlText.pspacing);

            pnlTools.guardarValoresXY();
            objForm.Alignment = pnlTools.panchor;

            objForm.Alignment = pnlTools.panchor;
            objForm.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
            objForm.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));

            // Rotation follows the same rules as for images, but each angle sets its own anchor:
            // 90 → "4", 180 → "9", 270 → "3".
            if (pnlTools.protation == null)
            {
                objForm.Rotation = RotationAngle.Rotate_0;
            }

            switch (pnlTools.protation)
            {
                case "0":
                    objForm.Rotation = RotationAngle.Rotate_0;
                    break;
                case "90":
                    objForm.Rotation = RotationAngle.Rotate_90;
                    objForm.Alignment = "4";
                    break;
                case "180":
                    objForm.Rotation = RotationAngle.Rotate_180;
                    objForm.Alignment = "9";
                    break;
                case "270":
                    objForm.Rotation = RotationAngle.Rotate_270;
                    objForm.Alignment = "3";
                    break;
                default:
                    break;
            }

            if (ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.HR)
            {
                objForm.HRColor = pnlTools.HRSeleccionarColor();
                objForm.HRTonalidadColor = pnlTools.HRSeleccionTonalidadColor();
                objForm.HRTonalidadColorId = pnlTools.HRSeleccionTonalidadColorId();
            }
            else
            {
                objForm.HRColor = pnlTools.pcolor;
                objForm.Color = pnlTools.pcolor;
            }
            objForm.Printable = pnlTools.pprintable;

            // Laser timing is copied only when the runtime type name contains "laser". Every field
            // uses int.Parse, so a non-numeric entry throws.
            if (objForm.GetType().Name.ToLower().Contains("laser"))
            {
                ((TextFormulaLaser)objForm).Duty = int.Parse(pnlLaser.pDuty);
                ((TextFormulaLaser)objForm).LasFreq = int.Parse(pnlLaser.pFrecuency);
                ((TextFormulaLaser)objForm).JumpDelay = int.Parse(pnlLaser.pJumpDelay);
                ((TextFormulaLaser)objForm).JumpSpeed = int.Parse(pnlLaser.pJumpSpeed);
                ((TextFormulaLaser)objForm).LoffDelay = int.Parse(pnlLaser.pLaserOffDelay);
                ((TextFormulaLaser)objForm).LonDelay = int.Parse(pnlLaser.pLaserOnDelay);
                ((TextFormulaLaser)objForm).MarkDelay = int.Parse(pnlLaser.pMarkDelay);
                ((TextFormulaLaser)objForm).MarkSpeed = int.Parse(pnlLaser.pMarkSpeed);
                ((TextFormulaLaser)objForm).PolDelay = int.Parse(pnlLaser.pPolygonDelay);
            }

            // The info panel's first control is cast to pnlInfoTurnos. The shift panel writes its
            // entries into its properties before they are copied into the object.
            pnlInfoTurnos turnos = (pnlInfoTurnos)pnlInfo.Controls[0];
            turnos.GuardarValoresEnPropiedades();
            ((TextTurnoAplink)objForm).dicTurno = turnos.dicTurnosCreados;
            ((TextTurnoAplink)objForm).text = turnos.pText;

            // With fewer than two shift entries, the values stay stored on the object, but a
            // warning is shown and the form stays open.
            if (((TextTurnoAplink)objForm).dicTurno.Count < 2)
            {
                frmMensajeUnicoOk mensajer = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Shift_leaset_two_inputs"), 1, true, false, "", 0, "");
                mensajer.ShowDialog();
            }
            else
            {
                Close();
            }
        }
        private void GuardarConfiguracionDeVerGrid()
        {
            // Writes the lower-cased string form of verGrid under the "Grid" key through the laser
            // configuration helper.
            ctrlPrincipal.LeerYModificarValorDelLaserCFG("Grid", verGrid.ToString().ToLower());
        }
        /// <summary>
        /// Comprueba que los valores del panel de texto son correctos, en caso contrario lanza excepciones
        /// </summary>
        /// <param name="obj">TextObject(FIX,SERIAL,POSTIT) a comprobar sus valores en el panel</param>
        private void ComprobarValoresPanelTexto(ref TextObject obj)
        {
            // The text panel is refreshed so its p-properties reflect the current input before
            // they are checked.
            pnlText.PonerValoresEnLasPropiedades();

            // Empty text throws a translated exception before anything else is written. A null
            // ptext also differs from string.Empty and takes this branch.
            if (pnlText.ptext != string.Empty)
            {
                if (pnlText.pMultilinea == false)
                {
                    // Text containing a line break is marked multiline even when the panel's
                    // multiline option is off.
                    if (pnlText.ptext.Contains(Environment.NewLine))
                    {
                        obj.Multilinea = true;
                    }
                }


                // The previous text is kept in textoDespuesDeAceptarPropiedades before it is
                // replaced by the panel text.
                obj.textoDespuesDeAceptarPropiedades = obj.text;
                obj.text = pnlText.ptext;
                obj.fuenteTipoGrafico = pnlText.fuenteTipoGrafico;
                obj.Multilinea_Alineacion = pnlText.pAlineacion;

                //comprobar si la fuente soporta el caracter
                bool correcto = true;
                char caracterquenosoporta = ' ';
                // Each character other than CR, LF and tab is tested against a font built from
                // the panel's font and obj.tamano. The size is still the previous value, because
                // tamano is only taken from the panel further down.
                for (int i = 0; i < obj.text.Length; i++)
                {
                    // CR, LF and tab are skipped. Every other character is tested until the first
                    // unsupported one, which stops the loop.
                    if (!obj.text[i].ToString().Equals("\r"))
                    {
                        if (!obj.text[i].ToString().Equals("\n"))
                        {
                            if (!obj.text[i].ToString().Equals("\t"))
                            {
                                try
                                {
                                    string nombredelafuente = pnlText.pfuente;
                                    float tamañodelafuente = Convert.ToSingle(obj.tamano);
                                    using (Font tmpfont = new Font(nombredelafuente, tamañodelafuente))
                                    {
                                        correcto = ctrl.FuenteSoportaEsteCaracter(obj.text[i], tmpfont);
                                    }
                                }
                                catch
                                {
                                    // If the font cannot be built or tested, the character counts
                                    // as supported.
                                    correcto = true;
                                }
                                if (correcto == false)
                                {
                                    caracterquenosoporta = obj.text[i];
                                    break;
                                }
                            }
                        }
                    }
                }
                if (correcto == false)
                {
                    char tmpchar = caracterquenosoporta;
                    // The unsupported character is shown along with its code as four hex digits:
                    // 'é' gives "00E9". This is only a warning, and the method goes on.
                    string hextmp = ((int)tmpchar).ToString("X4");
                    frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_New_Text_Characters_supported"), tmpchar, hextmp), 3, true, false, "", 0, "");
                    mensaje.ShowDialog();

                }
            }
            else
            {
                throw new Exception(ctrl.Traductor("Frm_Prop_Base_This_text_is_empty"));
            }

            // For literal text, multiline and line alignment come from the panel, and the anchor
            // is forced to "1".
            if (obj is TextLiteralAplink)
            {
                ((TextLiteralAplink)obj).Multilinea = pnlText.pMultilinea;
            }

            if (obj is TextLiteralAplink)
            {
                ((TextLiteralAplink)obj).Multilinea_Alineacion = pnlText.pAlineacion;
            }

            if (obj is TextLiteralAplink)
            {
                ((TextLiteralAplink)obj).Alignment = "1";
            }

            obj.tamanoAnchura = Convert.ToDouble(pnlText.pWidth);
            obj.cursiva = pnlText.pitalic.ToString();
            obj.negrita = pnlText.pnegrita.ToString();
            obj.subrayado = pnlText.psubrallat.ToString();
            obj.fuente = pnlText.pfuente;
            obj.inverso = pnlText.pInverted;
            obj.enviarComoImagenFija = pnlText.enviarComoImagenFija;

            // Size is parsed after the separator conversion. An unparsable value throws a
            // translated error.
            double siTienesSizeMandaloAChequear = 0;
            if (double.TryParse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlText.psize), out siTienesSizeMandaloAChequear))
            {
                obj.tamano = siTienesSizeMandaloAChequear;
            }
            else
            {
                throw new Exception(ctrl.Traductor("Frm_Prop_Base_Error_font_size"));
            }
            // A size below 2 is clamped to 2 on the object, and a translated error is still
            // thrown. For example, 1.5 leaves tamano at 2, and the caller receives the exception.
            if (obj.tamano < 2)
            {
                obj.tamano = 2;
                throw new Exception(string.Format(ctrl.Traductor("Frm_Prop_Base_Error_Font_Size_2"), "1"));
            }
            // Spacing is parsed last, so an invalid value throws after every field above has
            // already been written.
            obj.separacion = double.Parse(pnlText.pspacing);
            obj.Multilinea_AutoSize = pnlText.pMultilineaAutoSize;
            // With auto-size on, a literal object's text is pasted again through pasteMultilinea
            // using the object's stored height and width.
            if (obj.Multilinea_AutoSize && obj is TextLiteralAplink)
            {
                ctrl.pasteMultilinea((TextLiteralAplink)obj, pnlText.ptext, ((TextLiteralAplink)obj).Multilinea_Alto, ((TextLiteralAplink)obj).Multilinea_Ancho);
            }
        }
        private void ComprobarValoresVariables(pnlInfoVar pnlInfo)
        {

            // The parameter pnlInfo shadows the form field of the same name. The value is checked
            // before the name, and each empty string throws its own translated message. Null
            // values pass both checks.
            if (pnlInfo.pValorVarialbe == string.Empty)
            {
                throw new Exception(ctrl.Traductor("Frm_Prop_Base_Error_Value_var"));
            }
            if (pnlInfo.pNomVariable == string.Empty)
            {
                throw new Exception(ctrl.Traductor("Frm_Prop_Base_Error_Name_var"));
            }
            // Laser variables receive only the variable name. Other types also get Name, the
            // ask-on-print flag and the multiline alignment.
            if (objVar.GetType().Name.ToLower().Contains("laser"))
            {
                ((TextVariableLaser)objVar).NombreVariable = pnlInfo.pNomVariable;
            }
            else
            {
                ((TextVariableAplink)objVar).NombreVariable = pnlInfo.pNomVariable;
                ((TextVariableAplink)objVar).Name = pnlInfo.pNomVariable;
                ((TextVariableAplink)objVar).PreguntarValorAlimprmir = pnlInfo.pPreguntarValorAlImprimir;
                ((TextVariableAplink)objVar).AlineaciondelaVariableMultilinea = pnlInfo.pAlineaciondelaVariableMultilinea;
            }
            // The value is written both as the object's text and, through TextVariableAplink, as
            // ValueVariable.
            objVar.text = pnlInfo.pValorVarialbe;
            ((TextVariableAplink)objVar).ValueVariable = pnlInfo.pValorVarialbe;

        }

        #endregion
    }
}
