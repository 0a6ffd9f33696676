using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop;
using BRIRITOR.Editor.Interface.Desktop.RichTextBox;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using Microsoft.Win32;
using GenericCanvas;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text;
using System.Resources;
using System.IO.Ports;
using DraggableTabControl;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Linq;


namespace BRIRITOR.Editor.Interface.Desktop
{
	/// <summary>
	/// Clase principal del programa que se ejecutará al arrancar el editor
	/// </summary>
	public partial class FormMain : Form
	{
        #region Métodos
        #region EnviarITabControl
        /// <summary>
        /// Enviar datos del Objeto Texto Enriquecido a sus propiedades
        /// </summary>
        /// <param name="objeto">Objeto de tipo TextRichObject</param>
        private void EnviarAPropiedadesTextoEnriquecido(BRIRITOR.Editor.Domain.TextRichObject objeto)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // The editor dialog is 90 % of the main form, so a 1280 x 800 window opens it at 1152
            // x 720.
            System.Drawing.Size size = new Size(Convert.ToInt32((Width * 0.9)), Convert.ToInt32((Height * 0.9)));
            BRIRITOR.Editor.Interface.Desktop.RichTextBox.frmTextRichBox frmAddTextoRico = new BRIRITOR.Editor.Interface.Desktop.RichTextBox.frmTextRichBox(this.ctrl, objeto, size);
            //PASAR CENTRADO
            frmAddTextoRico.StartPosition = FormStartPosition.CenterScreen;
            frmAddTextoRico.ShowDialog();
            // Cancelling the dialog leaves objeto untouched and writes nothing to disk.
            if (frmAddTextoRico.SalirYGuardar == true)
            {//Solo si pulsamos sobre el botón aceptar, es cuando generamos un nuevo objeto....
                // Generamos la ruta donde guardar la imagen.
                string strPathImagen = "";
                DateTime now = DateTime.Now;

                // The file name is the current time down to ten-thousandths of a second. Two
                // images created within the same tick would share one path, and the second save
                // overwrites the first.
                strPathImagen = "C:/BRIRITOR/IMAGES/" + now.ToString("yyMMddHHmmssffff") + ".bmp";
                // Pasamos el codigo Hmtl al TextRichObject
                objeto.codigo = frmAddTextoRico.pCodigo;
                // Pasamos el path de la imagen generada
                objeto.Path = strPathImagen;
                // Guardamos la imagen generada del RichText, con la resolucion estandar de la imagen. Sino podemos tener problemas al cargar la misma imagen.
                Bitmap imgQuitaFondo = frmAddTextoRico.pBitmap;
                imgQuitaFondo.SetResolution(96, 96);
                imgQuitaFondo.Save(strPathImagen);
                // The bitmap handed over by the dialog is disposed here, so pBitmap must not be
                // read again after this.
                imgQuitaFondo.Dispose();

                // Si tenemos los datos cargados del Objeto, es que hemos pulsado sobre el boton Aceptar y todo ha ido bien generando un Objeto Imagen.
                if (objeto != null)
                {
                    // (5, 5) is used only when free-slot relocation is off and the object has no
                    // position. It is still divided by the zoom below.
                    float X = 5;
                    float Y = 5;

                    // MUY IMPORTANTE. En winforms, el tamaño del canvas y la posición del objeto de esta multiplicada por el zoom.
                    // Luego es necesario dividir todo para mostrar el objeto en el lugar correcto, del revés funciona igual, puesto que se multiplicará toda la posición y tamaño por el zoom.

                    // Cargamos una posición X e Y libre dentro del canvas
                    if (configuracion.getRecolocacionObjetos(""))
                    {
                        Point newPoint = this.canvas.puntoLibreEnCanvas();
                        X = newPoint.X;
                        Y = newPoint.Y;
                    }
                    // Sobreescribimos el pto X e Y al crearla(hay que crearla aqui ya que visualmente es mas rapido).
                    if (objeto.PositionX > 0 && objeto.PositionY > 0)
                    {
                        X = Convert.ToSingle(objeto.PositionX);
                        Y = Convert.ToSingle(objeto.PositionY);

                    }

                    // ZoomPct is a percentage and canvas coordinates are scaled by it. At 200 %, a
                    // free point of (100, 50) is stored as (50, 25), while AddItem still receives
                    // the same values.
                    double zoom = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);
                    //Ajustamos Zoom
                    X = Convert.ToSingle(X / zoom);
                    Y = Convert.ToSingle(Y / zoom);


                    //Guardamos coord. X i Y
                    objeto.PositionX = X;
                    objeto.PositionY = Y;

                    //Creamos el objeto dentro de la lista
                    objeto.Alignment = "1";
                    ctrl.contarPorTiposDeObjetos(objeto.GetType());
                    // The default name is the timestamp part of the file name. If that is taken,
                    // the lowest free "Image" + n from 0 upwards is used instead.
                    objeto.Name = Path.GetFileNameWithoutExtension(strPathImagen);
                    if (ctrl.ExisteNombreDeObjeto(objeto.Name))
                    {
                        int i = 0;
                        while (ctrl.ExisteNombreDeObjeto("Image" + i))
                        {
                            ++i;
                        }

                        objeto.Name = "Image" + i;
                    }

                    objeto.ImageName = objeto.Name;

                    //SI la aplicación es de tipo APLINK, el los objetos imagenes pondremos por defecto a NO tratar como pictograma, OJO!!!!
                    if (ctrl != null)
                        if (ctrl.MachineType != null)
                            if (ctrl.MachineType == ctrlPrincipal.MachineTypes.Aplink)
                                objeto.bolPictograma = false;

                    //Dibujamos la imagen en winforms(problemática con la carga de imagenes que debe leerse a través de un stream...)
                    using (FileStream fs = new FileStream(objeto.Path, FileMode.Open, FileAccess.Read))
                    {
                        Bitmap imgNext;

                        imgNext = (Bitmap)Bitmap.FromStream(fs);

                        if (File.Exists(objeto.Path))
                        {
                            using (FileStream fector = new FileStream(objeto.Path, FileMode.Open, FileAccess.Read))
                            {
                                Bitmap imagen = (Bitmap)Bitmap.FromStream(fector);
                                // Comprobamos si supera los valores del cabezal plegado
                                double height = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("APLINK"))
                                    height = height - 10.0;
                                else if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                    height = height - 2.0;
                                // Fold-head limits in pixels at 180 dpi: the millimetre value from
                                // the machine profile has its decimal separator adapted to the
                                // current culture before parsing. For example, 50 mm on APLINK
                                // loses 10 mm, and 40 / 25.4 * 180 = 283.46 rounds to 283 px. A
                                // width of 100 mm gives 708.66, which rounds to 709 px.
                                int HeightPlegado = Convert.ToInt32((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(height.ToString())) / 25.4) * 180); ;
                                int widthPlegado = Convert.ToInt32((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH)) / 25.4) * 180);// en px recuperar height y width del cabezal plegado
                                int widthNext = imagen.Width;
                                int heightNext = imagen.Height;


                                // Comprobamos si supera los valores del cabezal plegado
                                if (widthNext > widthPlegado || heightNext > HeightPlegado)
                                {
                                    string strPathImagenRichText = "";
                                    // Oversized images are dithered to black and white and saved
                                    // as "<ImageName>RichText.bmp", and objeto.Path is moved to
                                    // that file. Images that fit keep the timestamped file.
                                    strPathImagenRichText = "C:/BRIRITOR/IMAGES/" + objeto.ImageName + "RichText.bmp";
                                    imgNext = new Bitmap(imagen, new Size(widthNext, heightNext));
                                    // Probamos con el procesado de imagen que tenemos programado.
                                    if (configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg"))
                                    {
                                        Bitmap imgBlackAndWhite;
                                        imgBlackAndWhite = BitmapConverter.ConvertBitmap(imgNext, BitmapConverter.ConversionAlgorithm.FloydSteinberg);

                                        imgBlackAndWhite.SetResolution(96, 96);
                                        imgBlackAndWhite.Save(strPathImagenRichText, ImageFormat.Bmp);
                                        objeto.Path = strPathImagenRichText;
                                        // Copying to a new Bitmap lets the dithered one be
                                        // disposed at once, while imgNext keeps a copy that does
                                        // not depend on that object.
                                        imgNext = new Bitmap(imgBlackAndWhite);
                                        imgBlackAndWhite.Dispose();
                                    }
                                    else
                                    {
                                        Bitmap imgBlackAndWhite;
                                        imgBlackAndWhite = BitmapConverter.ConvertBitmap(imgNext, BitmapConverter.ConversionAlgorithm.None);
                                        imgBlackAndWhite.SetResolution(96, 96);
                                        imgBlackAndWhite.Save(strPathImagenRichText, ImageFormat.Bmp);
                                        objeto.Path = strPathImagenRichText;
                                        imgNext = new Bitmap(imgBlackAndWhite);
                                        imgBlackAndWhite.Dispose();
                                    }
                                }
                                // Las guardamos para no recargarlas mas tarde
                                if (imagen.Width <= widthPlegado && imagen.Height <= HeightPlegado)
                                {
                                    widthNext = Convert.ToInt32(imagen.Width);
                                    heightNext = Convert.ToInt32(imagen.Height);
                                }

                                Graphics g = this.CreateGraphics();
                                long index = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Image, true);
                                // The object is registered in the list as an Image field but goes
                                // on the canvas as a RichText item. The canvas shows the bitmap
                                // held by the collection, not imgNext.
                                canvas.AddItem(index, ctrl.getColeccionDeObjetos().getBitmap(index), X, Y, objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.FixedText, false, false, false, 0, 0);
                                objeto.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(index).Width;
                                objeto.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(index).Height;

                                refrescarArbolObjetos();

                                // Clearing the selection first leaves the new item as the only
                                // selected one, so the buttons shown next match it alone.
                                canvas.UnselectAllItems();
                                canvas.SelectItem(index);

                                VerBotonesSegunObjeto(canvas.SelectedObjects);

                                // Borrar imagenes
                                imagen.Dispose();
                                imgNext.Dispose();
                                System.GC.Collect();
                                // This blocks until pending finalizers have run, after the
                                // explicit disposals above.
                                System.GC.WaitForPendingFinalizers();
                                // The dirty flag is set on both the form and the canvas, and both
                                // are read when deciding whether the file needs saving.
                                bolTeCanvis = true; //Controlar cambios en el fichero para comprobar si se guardado después de un cambio.
                                canvas.bolTeCanvis = true;

                                fector.Close();
                                fs.Close();
                            }
                        }
                    }
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Enviar datos del Objeto Turno a sus propiedades
        /// </summary>
        /// <param name="objeto">Objeto de tipo TextTurnoAplink</param>
        private void EnviarAPropiedadesTextTurnoAplink(BRIRITOR.Editor.Domain.TextTurnoAplink objeto)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            float X = 5;
            float Y = 5;

            // Cargamos una posición X e Y libre dentro del canvas
            if (configuracion.getRecolocacionObjetos(""))
            {
                Point newPoint = this.canvas.puntoLibreEnCanvas();
                X = newPoint.X;
                Y = newPoint.Y;
            }
            // Sobreescribimos el pto X e Y al crearla(hay que crearla aqui ya que visualmente es mas rapido).
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                X = Convert.ToSingle(objeto.PositionX);
                Y = Convert.ToSingle(objeto.PositionY);

            }

            // Depdendiendo del zoom del canvas, habimos bien tambien el objeto dentro de él
            double zoom = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);
            // Unlike the rich-text and formula cases, the turn position is rounded to whole units.
            // Convert.ToInt32 rounds halves to even, so 101 at 200 % gives 50.5 and becomes 50,
            // and 75 at 150 % gives 50.
            X = Convert.ToInt32(X / zoom);
            Y = Convert.ToInt32(Y / zoom);

            //Guardamos coord.
            objeto.PositionX = X;
            objeto.PositionY = Y;

            //Creamos el objeto dentro de la lista
            objeto.Alignment = "1";

            bool mostrar = false;
            // Without a data source, a properties dialog opens first. Cancelling it abandons
            // creation, though the font combo and the object tree are still refreshed at the end.
            if (objeto.DataSource == null || objeto.DataSource == string.Empty)
            {
                BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase ProperiesTextEdit = new BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase(objeto, this.ctrl, null, false);
                ProperiesTextEdit.ShowDialog();
                if (ProperiesTextEdit.salirSinGuardar == false)
                {
                    mostrar = true;
                }
            }
            else
            {
                mostrar = true;
            }
            if (mostrar)
            {

                string valor = string.Empty;
                valor = objeto.text;

                // When properties are shown on creation, this second dialog decides instead. That
                // branch skips the default naming and saved styles and adds the item centred. With
                // an empty data source, the user can see two dialogs in a row.
                if (verPropiedadesAlCrear)
                {

                    BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase ProperiesTextEdit = new BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase(objeto, this.ctrl, strIdioma, false);
                    ProperiesTextEdit.ShowDialog();

                    // Si las hemos aceptado, mostramos la imagen en el canvas
                    if (ProperiesTextEdit.salirSinGuardar == false)
                    {
                        // Dibujamos la imagen en winforms
                        Graphics g = this.CreateGraphics();
                        long index = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.FixedText, true);
                        Bitmap bitmap = ctrl.getListObjectsBitmap(index, null);
                        // No tenemos las propiedades de rotacion y alineamiento del objeto definitivas al crearlas porque this.canvas el form propiedades aún no nos ha sobreescrito las propiedades. Las cargamos en el método siguiente de refrescar objetos.
                        canvas.AddItem(CanvasItem.FieldTypes.FixedText, index, bitmap, X, Y, AnchorPoint.MiddleCenter, objeto.Rotation.ToString(), true, false, true, false, false);
                        canvas.UnselectAllItems();
                        canvas.SelectItem(index);
                        this.VerBotonesSegunObjeto(this.canvas.SelectedObjects);
                        bolTeCanvis = true; //Controlar cambios en el fichero para comprobar si se guardado después de un cambio.
                        canvas.bolTeCanvis = true;
                    }
                }
                else
                {
                    //si el objecte no te nom, li posem un per defecte
                    if (objeto.Name == null || objeto.Name == string.Empty)
                    {
                        // Contador de objetos por nombre
                        objeto.Name = "Turn" + ctrl.contarPorTiposDeObjetos(objeto.GetType());
                    }

                    // omplim el nou text de les caracteristiques del text generic aplink
                    if (ctrl.ExisteNombreDeObjeto(objeto.Name))
                    {
                        // If the name is already taken, the lowest free "Turn" + n from 0 upwards
                        // is used.
                        bool colocado = false;
                        int i = 0;
                        while (!colocado)
                        {
                            if (!ctrl.ExisteNombreDeObjeto("Turn" + i))
                            {
                                objeto.Name = "Turn" + i;
                                colocado = true;
                            }
                            else i = i + 1;
                        }
                    }

                    objeto.tamanoAltura = 1;
                    objeto.tamanoAnchura = 100;
                    objeto.text = valor;
                    objeto.inverso = "No";
                    objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                    objeto.fuente = configuracion.getFuenteGuardada();
                    // TJX forces bold, underline and italic off. This check reads NAME rather than
                    // TYPE and is case-sensitive, unlike the fold-height check above.
                    if (ctrl.machine.PMAQUINA.NAME.ToString().Equals("TJX"))
                    {
                        objeto.negrita = "No";
                        objeto.subrayado = "No";
                        objeto.cursiva = "No";
                    }
                    else
                    {
                        objeto.negrita = configuracion.getNegritaGuardada();
                        objeto.subrayado = configuracion.getSubrrallatGuardada();
                        objeto.cursiva = configuracion.getCursivaGuardada();
                    }
                    // An empty saved value defaults the field to printable "Yes".
                    if (configuracion.getPrintableGuardada() != string.Empty)
                    {
                        objeto.Printable = configuracion.getPrintableGuardada();
                    }
                    else
                    {
                        objeto.Printable = "Yes";
                    }
                    // An empty or unrecognised saved colour falls back to Black.
                    if (configuracion.getColorGuardada() != string.Empty)
                    {
                        switch (configuracion.getColorGuardada())
                        {
                            case "Black":
                                objeto.Color = Color.Black;
                                break;
                            case "Red":
                                objeto.Color = Color.Red;
                                break;
                            case "Green":
                                objeto.Color = Color.Green;
                                break;
                            case "Blue":
                                objeto.Color = Color.Blue;
                                break;
                            default:
                                objeto.Color = Color.Black;
                                break;
                        }
                    }
                    else
                    {
                        objeto.Color = Color.Black;
                    }
                    // An empty or unrecognised saved rotation leaves the object's current rotation
                    // unchanged.
                    if (configuracion.getRotacionGuardada() != string.Empty)
                    {
                        switch (configuracion.getRotacionGuardada())
                        {
                            case "0":
                                objeto.Rotation = RotationAngle.Rotate_0;
                                break;
                            case "90":
                                objeto.Rotation = RotationAngle.Rotate_90;
                                break;
                            case "180":
                                objeto.Rotation = RotationAngle.Rotate_180;
                                break;
                            case "270":
                                objeto.Rotation = RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }
                    }
                    // A non-empty saved anchorage replaces the "1" assigned above, and that value
                    // is what the canvas receives.
                    if (configuracion.getAnchorageGuardada() != string.Empty)
                    {
                        objeto.Alignment = configuracion.getAnchorageGuardada();
                    }
                    Graphics g = this.CreateGraphics();
                    // This runs after the saved colour is set and before addListObject renders the
                    // bitmap, so its colour is the one drawn.
                    this.setColorObjetoSegunCabezal(objeto);
                    long index = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.FixedText, true);
                    Bitmap bitmap = ctrl.getListObjectsBitmap(index, null);
                    canvas.AddItem(index, bitmap, X, Y, objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.FixedText, false, false, false, 0, 0);
                    canvas.UnselectAllItems();
                    canvas.SelectItem(index);
                    this.VerBotonesSegunObjeto(this.canvas.SelectedObjects);
                    bolTeCanvis = true; //Controlar cambios en el fichero para comprobar si se guardado después de un cambio.
                    canvas.bolTeCanvis = true;

                    // Only one turn field is allowed from this path, so the add button is disabled
                    // and its text shows the help line. The properties-on-creation branch does not
                    // disable it.
                    btnAddTurno.Enabled = false;
                    btnAddTurno.Text = ctrl.Traductor("Frm_Main_Turno_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Turno_Add_Help2");
                }
            }
            // The cast requires TextTurnoAplink to be a TextObject. It also runs when creation was
            // cancelled.
            seleccionarFuenteDelCombo(objeto.fuente, objeto.tamano);
            refrescarArbolObjetos();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Selecciona en el toolbar la fuente y el tamaño del objeto de texto
        /// </summary>
        /// <param name="font">Nombre de la fuente</param>
        /// <param name="size">Tamaño de la fuente</param>
        private void seleccionarFuenteDelCombo(string font, double size)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // A null font or a size of zero or less leaves the toolbar unchanged.
            if (font != null && size > 0)
            {
                try
                {
                    // Null is already excluded above, so only an empty name gets the default HR
                    // font.
                    if (string.IsNullOrEmpty(font))
                    {
                        font = ObtenerFuentePorDefectoHR();
                    }

                    // A font missing from the list leaves the current selection as it is.
                    if (toolStripComboFonts.Items.Contains(font))
                    {
                        toolStripComboFonts.SelectedItem = font;
                    }

                    // Sizes are matched as text in the current culture, so 10.5 is looked up as
                    // "10,5" under a comma-decimal culture. A size that is not listed is still
                    // typed into the box.
                    if (this.toolStripComboSizeFonts.Items.Contains(size.ToString()))
                    {
                        this.toolStripComboSizeFonts.Text = size.ToString();
                        this.toolStripComboSizeFonts.SelectedItem = size.ToString();
                    }
                    else
                    {
                        this.toolStripComboSizeFonts.Text = size.ToString();
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so a failed sync never stops field
                    // creation.
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Comprueba en el caso del APLINK que los textos de tipo formula, turno, counter y variable son admitidos por el XF(en forma de codigos)
        /// </summary>
        /// <param name="objeto">Objeto de texto a comprobar</param>
        /// <returns>bool</returns>
        private bool AdmiteFuenteGrafica(BRIRITOR.Editor.Domain.TextObject objeto)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Boolean admiteEnviarComoGrafico = false;

            // Only APLINK can answer true; every other machine type always gets false.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
            {
                // These five code-based types are never sent as graphics. A null object fails
                // every "is" test, falls through and returns false.
                if (objeto is TextTurnoAplink || objeto is TextFormulaAplink || objeto is TextCounterAplink || objeto is TextVariableAplink || objeto is TextDateTimeAplink)
                {
                    admiteEnviarComoGrafico = false;
                }
                else if (objeto != null)
                {
                    admiteEnviarComoGrafico = true;
                }
                else
                {
                    admiteEnviarComoGrafico = false;
                }
            }


            Log.Debug("admiteEnviarComoGrafico =" + admiteEnviarComoGrafico.ToString());
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return admiteEnviarComoGrafico;
        }



        /// <summary>
        /// Enviar datos del Objeto Formula a sus propiedades
        /// </summary>
        /// <param name="objeto">Objeto de tipo TextFormulaAplink</param>
        private void EnviarAPropiedadesFormulaAplink(BRIRITOR.Editor.Domain.TextFormulaAplink objeto)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Saved defaults are applied before the name prompt, so they stay on objeto even if
            // the user cancels. Unlike the turn field, no TJX override is applied here.
            objeto.inverso = "No";
            objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
            objeto.fuente = configuracion.getFuenteGuardada();
            objeto.negrita = configuracion.getNegritaGuardada();
            objeto.subrayado = configuracion.getSubrrallatGuardada();
            objeto.cursiva = configuracion.getCursivaGuardada();

            // Dependiendo de la calidad de impresión, podemos tener cambios imperceptibles en el tamaño de la fuente.
            objeto.tamanoAnchura = 100;

            if (configuracion.getPrintableGuardada() != string.Empty)
            {
                objeto.Printable = configuracion.getPrintableGuardada();
            }
            else
            {
                objeto.Printable = "Yes";
            }
            if (configuracion.getColorGuardada() != string.Empty)
            {
                switch (configuracion.getColorGuardada())
                {
                    case "Black":
                        objeto.Color = Color.Black;
                        break;
                    case "Red":
                        objeto.Color = Color.Red;
                        break;
                    case "Green":
                        objeto.Color = Color.Green;
                        break;
                    case "Blue":
                        objeto.Color = Color.Blue;
                        break;
                    default:
                        objeto.Color = Color.Black;
                        break;
                }
            }
            else
            {
                objeto.Color = Color.Black;
            }
            if (configuracion.getRotacionGuardada() != string.Empty)
            {
                switch (configuracion.getRotacionGuardada())
                {
                    case "0":
                        objeto.Rotation = RotationAngle.Rotate_0;
                        break;
                    case "90":
                        objeto.Rotation = RotationAngle.Rotate_90;
                        break;
                    case "180":
                        objeto.Rotation = RotationAngle.Rotate_180;
                        break;
                    case "270":
                        objeto.Rotation = RotationAngle.Rotate_270;
                        break;
                    default:
                        break;
                }
            }
            if (configuracion.getAnchorageGuardada() != string.Empty)
            {
                objeto.Alignment = configuracion.getAnchorageGuardada();
            }

            float X = 5;
            float Y = 5;

            // Cargamos una posición X e Y libre dentro del canvas
            if (configuracion.getRecolocacionObjetos(""))
            {
                Point newPoint = this.canvas.puntoLibreEnCanvas();
                X = newPoint.X;
                Y = newPoint.Y;
            }
            // Sobreescribimos el pto X e Y al crearla(hay que crearla aqui ya que visualmente es mas rapido).
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                X = Convert.ToSingle(objeto.PositionX);
                Y = Convert.ToSingle(objeto.PositionY);

            }

            // Depdendiendo del zoom del canvas, habimos bien tambien el objeto dentro de él
            double zoom = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);
            X = Convert.ToSingle(X / zoom);
            Y = Convert.ToSingle(Y / zoom);

            //Guardamos coord.
            objeto.PositionX = X;
            objeto.PositionY = Y;

            //Creamos el objeto dentro de la lista
            objeto.Alignment = "1";

            // Además queremos un nombre distinto para la formula, en principio fijo.
            int idF = ctrl.contarPorTiposDeObjetos(objeto.GetType());
            BRIRITOR.Editor.Interface.Desktop.Keyboards.frmKeyboard frmKeyboard = new BRIRITOR.Editor.Interface.Desktop.Keyboards.frmKeyboard(ctrl, ctrl.Traductor("Frm_Main_Nom_formula"), "Formula" + idF, false, null, 0);
            frmKeyboard.ShowDialog();
            if (frmKeyboard.SalirYGuardar == true)
            {
                // The same keyboard is shown again until its value is a name not already used, or
                // until it is cancelled.
                while (frmKeyboard.SalirYGuardar && ctrl.ExisteNombreDeObjeto(frmKeyboard.getValue()))
                {
                    frmKeyboard.ShowDialog();
                }
            }

            // The result of the last showing decides. The accepted value becomes both the object
            // name and the formula name.
            if (frmKeyboard.SalirYGuardar)
            {
                objeto.Name = frmKeyboard.getValue();
                objeto.FormulaName = frmKeyboard.getValue();
                
                // Formulario de propiedades
                BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase ProperiesTextEdit = new BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase(objeto, this.ctrl, null, false);
                ProperiesTextEdit.ShowDialog();
                KeyPreview = true;

                if (ProperiesTextEdit.salirSinGuardar == false)
                {
                    // An empty formula value adds nothing and only shows a warning.
                    if (objeto.FormulaValue != string.Empty)
                    {
                        // The text is set to the evaluated formula before rendering, so the bitmap
                        // shows the result rather than the expression.
                        objeto.text = ctrl.InterpretarFormula(objeto.FormulaValue);
                        Graphics g = this.CreateGraphics();
                        this.setColorObjetoSegunCabezal(objeto);
                        long index = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Formula, true);
                        Bitmap bitmap = ctrl.getListObjectsBitmap(index, null);
                        canvas.AddItem(index, bitmap, X, Y, objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.Formula, false, false, false, 0, 0);

                        canvas.UnselectAllItems();
                        canvas.SelectItem(index);
                        this.VerBotonesSegunObjeto(this.canvas.SelectedObjects);
                        bolTeCanvis = true; //Controlar cambios en el fichero para comprobar si se guardado después de un cambio.
                        canvas.bolTeCanvis = true;
                    }
                    else
                    {
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensajeUnicoOk = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(
                               this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Prop_Base_Error_Value_var"), 3, true, false, "", 0, "");
                        frmMensajeUnicoOk.ShowDialog();
                    }
                }
            }
            // The object tree is refreshed on every path, including a cancelled name or properties
            // dialog.
            refrescarArbolObjetos();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion EnviarITabControl
        #endregion
    }
}
