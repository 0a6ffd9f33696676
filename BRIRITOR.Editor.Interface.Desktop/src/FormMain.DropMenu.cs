/*
 * Handles mouse-wheel input on the main form and the drop menu shown after a data-source field is
 * dragged from the tree onto the canvas. Each menu handler reads the dragged value, name and drop
 * point that the drag left in form fields, converts the drop point to canvas units and builds a
 * variable, barcode, text or image object. Text, variable and barcode objects go to their property
 * forms, while images are loaded, resized and added straight to the object collection and the
 * canvas. Every successful handler ends by clearing the two drag flags, so a later mouse action is
 * not read as part of the same drag. SepararLineas2 wraps a text object's string into measured
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GenericCanvas;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using Color = System.Drawing.Color;
using Path = System.IO.Path;
using Keys = System.Windows.Forms.Keys;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Wraps obj.text to the object's Multilinea_Ancho width by measuring with TextRenderer and
        /// the object's font, and returns the lines joined, each followed by
        /// ctrl.espacioMultilinea; empty text gives an empty string.
        /// </summary>
        private string SepararLineas2(TextLiteralAplink obj)
        {
            #region
            Log.Info("SepararLineas2");
            #endregion

            string texto = string.Empty;
            string texto_a_tratar = obj.text;

            // The font comes from the controller so the measurement matches how the object is
            // drawn.
            Font newfont = ctrl.TraerFuenteDelObjetoBMP(0, obj);

            Size originalSize = TextRenderer.MeasureText(texto_a_tratar, newfont);

            Size medidas = new Size(Convert.ToInt32(obj.Multilinea_Ancho), Convert.ToInt32(obj.Multilinea_Alto));
            List<string> palabras = new List<string>();
            bool TratamientoTerminado = false;
            char[] tratarTexto = obj.text.ToCharArray();
            string palabra = "";

           
            // The loop body runs once, because TratamientoTerminado is set to true at its end.
            while (!TratamientoTerminado)
            {
                
                // Characters are added one by one to the current line; a line is closed only when
                // the next character no longer fits.
                for (int iCont = 0; iCont < tratarTexto.Length; iCont++)
                {
                   
                    // The trial string carries "\r\n" so the measured width matches a closed line.
                    Size newSize = TextRenderer.MeasureText(palabra + tratarTexto[iCont].ToString() + "\r\n", newfont);

                    // The comparison is strict, so a line exactly as wide as the box counts as
                    // overflowing.
                    if (medidas.Width > newSize.Width)
                    {
                        palabra += tratarTexto[iCont].ToString();
                    }
                    else
                    {
                        palabra += tratarTexto[iCont].ToString();

                        // When the overflowing character is a space, comma or closing parenthesis,
                        // the line ends right after it and the next line starts empty.
                        if (tratarTexto[iCont].Equals(' ') || tratarTexto[iCont].Equals(',') || tratarTexto[iCont].Equals(')'))
                        {

                            palabras.Add(palabra + ctrl.espacioMultilinea);
                            palabra = string.Empty;
                        }
                        else
                        {
                            // Otherwise the line is cut at its last space, searched from the end
                            // down to index 1. For "hello wor" overflowing on 'r', the space at
                            // index 5 is found, "hello" is closed and " wor" starts the next line.
                            // With no space, posicionAinicar stays at Length - 1 and only the last
                            // character moves down.
                            int posicionAinicar = palabra.Length - 1;
                            for (int iContpositionAiniciar = palabra.Length - 1; iContpositionAiniciar > 0; iContpositionAiniciar--)
                            {
                                if (palabra[iContpositionAiniciar].ToString().Equals(" "))
                                {
                                    posicionAinicar = iContpositionAiniciar;
                                    break;
                                }
                            }

                            string aMover = palabra.Substring(posicionAinicar);
                            palabra = palabra.Substring(0, posicionAinicar);
                            palabras.Add(palabra + ctrl.espacioMultilinea);
                            palabra = aMover;
                        }

                    }// End of iF
                }// End of for

                // Any text left after the last character becomes the final line.
                if (palabra != string.Empty)
                {
                    palabras.Add(palabra + ctrl.espacioMultilinea);
                }

                // palabra is reused here to collect the joined result.
                palabra = string.Empty;
                for (int iCont = 0; iCont < palabras.Count; iCont++)
                {
                    palabra += palabras[iCont];
                }

                TratamientoTerminado = true;
            }//End of While

            if (palabras.Count > 0)
            {
                texto = palabra;
            }


            return texto;
        }

        /// <summary>
        /// Ctrl plus the wheel zooms; the wheel alone scrolls the canvas by 20 units per notch. Any
        /// other set of modifiers, such as Ctrl+Shift, is ignored because ModifierKeys is compared
        /// for equality.
        /// </summary>
        private void Form1_MouseWheel(object sender, MouseEventArgs e)
        {
            #region
            Log.Info("Form1_MouseWheel");
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            // A positive Delta means the wheel turned away from the user. A zero Delta takes the
            // zoom-out or scroll-down path.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
            {
                // CTRL pressed
                // Zoom In / Out
                if (e.Delta > 0)
                {
                    //Zoom In
                    Handle_Zoom(ZoomType.In);
                }
                else
                {
                    //Zoom Out
                    Handle_Zoom(ZoomType.Out);
                }
            }
            else if (System.Windows.Forms.Control.ModifierKeys == Keys.None)
            {
                //scroleamos el panel de la operacion
                if (e.Delta > 0)
                {
                    //Scrollear hacia arriba
                    if (vScrollBar.Value - 20 >= vScrollBar.Minimum)
                    {
                        // The value is clamped to Minimum, because ScrollBar.Value throws
                        // ArgumentOutOfRangeException outside Minimum..Maximum. For example, Value
                        // 15 with Minimum 0 gives -5, so Minimum is used.
                        vScrollBar.Value = vScrollBar.Value - 20;
                    }
                    else
                    {
                        vScrollBar.Value = vScrollBar.Minimum;
                    }
                    // Layout is suspended while ScrollVertical moves the canvas, so the form lays
                    // out once afterwards.
                    this.SuspendLayout();
                    ScrollVertical(vScrollBar.Value);
                    this.ResumeLayout();
                }
                else
                {
                    //Scrollear hacia abajo
                    if (vScrollBar.Value + 20 <= vScrollBar.Maximum)
                    {
                        // This is the same clamp toward Maximum for scrolling down.
                        vScrollBar.Value = vScrollBar.Value + 20;
                    }
                    else
                    {
                        vScrollBar.Value = vScrollBar.Maximum;
                    }
                    this.SuspendLayout();
                    ScrollVertical(vScrollBar.Value);
                    this.ResumeLayout();
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Evento del contextMenu de la variable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemVariable_click(object sender, EventArgs e)
        {
            #region
            Log.Info("mnuItemVariable_click");
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            // An empty dragged value shows a warning and then goes on with the literal "1234567"
            // as the variable's text.
            if (valorArrastradoDesdeElArbolDelDAtaSources == string.Empty)
            {
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Prop_Image_Empty"), 3, true, false);
                frm.ShowDialog();
                this.valorArrastradoDesdeElArbolDelDAtaSources = "1234567";
            }
            string[] position = new string[2];
            // The drop point is stored as "x,y". A value without a comma leaves one element, so
            // reading index 1 throws, and a non-integer part makes Convert.ToInt32 throw
            // FormatException.
            string[] apuntPosition = this.posicionArrastradoDesdeElArbolDelDAtaSources.Split(',');

            // The offsets 32 and 41 are subtracted and the result is scaled by 25.4/102.25. For
            // example, x = 134 gives (134 - 32) * 25.4 / 102.25 ≈ 25.34, which rounds to 25.
            int PosicionX = Convert.ToInt32((Convert.ToInt32(apuntPosition[0]) - 32) * 25.4 / 102.25);
            int PosicionY = Convert.ToInt32((Convert.ToInt32(apuntPosition[1]) - 41) * 25.4 / 102.25);
            // el Dragdrop del treeviwe
            string campoElegido = this.nombreCampoDataSourcesDrapDrop;

            // text is the dragged value, NombreVariable is the chosen field and Name is the
            // dragged name, so the three can differ.
            TextVariableAplink textVariable = new TextVariableAplink();
            textVariable.text = valorArrastradoDesdeElArbolDelDAtaSources;
            textVariable.NombreVariable = campoElegido;
            textVariable.Name = nombreArrastradoDesdeElArbolDelDAtaSources;
            textVariable.PositionX = PosicionX;
            textVariable.PositionY = PosicionY;
            textVariable.Color = Color.Tomato;
            textVariable.EsDeExternalDatasource = true;


            // The object is not added here; it is handed to the variable property form, and only
            // after that are the drag flags cleared and the field marked in the tree.
            EnviarAPropiedadesVaribaleAplink(textVariable);
            treeDatasourcesDragDrop = false;
            canvas.dataBaseConnectionEstaArrastrando = false;
            // The tree entry is marked by campoElegido, while the barcode and text handlers mark
            // it by the dragged name.
            this.TreeDataSourcesMarcarComoIntroducidoEnCanvas(campoElegido);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Evento del contexMenu del Barcode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemBarcode_click(object sender, EventArgs e)
        {
            #region
            Log.Info("mnuItemBarcode_click");
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            // It uses the same empty-value handling as the variable handler, falling back to
            // "1234567" for both code and text.
            if (valorArrastradoDesdeElArbolDelDAtaSources == string.Empty)
            {
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Prop_Image_Empty"), 3, true, false);
                frm.ShowDialog();
                this.valorArrastradoDesdeElArbolDelDAtaSources = "1234567";
            }
            string[] position = new string[2];
            string[] apuntPosition = this.posicionArrastradoDesdeElArbolDelDAtaSources.Split(',');

            int PosicionX = Convert.ToInt32((Convert.ToInt32(apuntPosition[0]) - 32) * 25.4 / 102.25);
            int PosicionY = Convert.ToInt32((Convert.ToInt32(apuntPosition[1]) - 41) * 25.4 / 102.25);
            // The wait cursor covers only the construction of the barcode object and is reset
            // before the property form opens.
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            BarcodeFormulaAplink Codigo = new BarcodeFormulaAplink();
            // The symbology is set by numeric enum value, with bar width 3, bar height 15 and the
            // text placed Debajo.
            Codigo.Symbology = (Neodynamic.WinControls.BarcodeProfessional.Symbology)16;
            Codigo.BarWidth = 3;
            Codigo.BarHeight = 15;
            Codigo.code = valorArrastradoDesdeElArbolDelDAtaSources;
            Codigo.text = valorArrastradoDesdeElArbolDelDAtaSources;
            Codigo.PositionX = PosicionX;
            Codigo.PositionY = PosicionY;
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            Codigo.Color = System.Drawing.Color.Tomato;
            Codigo.EsDeExternalDatasource = true;
            Codigo.posicionDelCodigo = PosicionDelCodigo.Debajo;
            // The barcode goes to the barcode property form; the drop point computed above becomes
            // its initial position.
            EnviarAPropieadadesBarcodes(Codigo);
            Codigo.Name = this.nombreArrastradoDesdeElArbolDelDAtaSources;
            treeDatasourcesDragDrop = false;
            canvas.dataBaseConnectionEstaArrastrando = false;
            this.TreeDataSourcesMarcarComoIntroducidoEnCanvas(this.nombreArrastradoDesdeElArbolDelDAtaSources);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Evento del contextMenu del Texto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemText_click(object sender, EventArgs e)
        {
            #region
            Log.Info("mnuItemText_click");
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            // For text, an empty value falls back to "EMPTY" instead of a numeric string.
            if (valorArrastradoDesdeElArbolDelDAtaSources == string.Empty)
            {
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Prop_Image_Empty"), 3, true, false);
                frm.ShowDialog();
                this.valorArrastradoDesdeElArbolDelDAtaSources = "EMPTY";
            }
            TextLiteralAplink textLiteralAplink = new TextLiteralAplink();
            string[] position = new string[2];
            // position and apuntPosition refer to the same split array.
            string[] apuntPosition = position = this.posicionArrastradoDesdeElArbolDelDAtaSources.Split(',');

            int PosicionX = Convert.ToInt32((Convert.ToInt32(apuntPosition[0]) - 32) * 25.4 / 102.25);
            int PosicionY = Convert.ToInt32((Convert.ToInt32(apuntPosition[1]) - 41) * 25.4 / 102.25);
            // Yellow is the colour only while pasteMultilinea runs; Tomato replaces it before the
            // object is passed on.
            textLiteralAplink.Color = Color.Yellow;
            textLiteralAplink.Name = nombreArrastradoDesdeElArbolDelDAtaSources;
            textLiteralAplink.text = valorArrastradoDesdeElArbolDelDAtaSources;
            textLiteralAplink.Multilinea_Alto = 200d;
            textLiteralAplink.Multilinea_Ancho = 650;
            textLiteralAplink.Multilinea = true;
            textLiteralAplink.Multilinea_AutoSize = true;
            // The 200 and 650 passed here match the Multilinea_Alto and Multilinea_Ancho just set,
            // so the text is laid out in the same box the object records.
            ctrl.pasteMultilinea(textLiteralAplink, textLiteralAplink.text, 200, 650);
            textLiteralAplink.PositionX = PosicionX;
            textLiteralAplink.PositionY = PosicionY;
            textLiteralAplink.Color = Color.Tomato;
            textLiteralAplink.EsDeExternalDatasource = true;
            EnviarAPropiedadesTextAplink(textLiteralAplink);
            treeDatasourcesDragDrop = false;
            canvas.dataBaseConnectionEstaArrastrando = false;
            // After the text property form is called, the drag ends and the tree entry for the
            // dragged name is marked.
            this.TreeDataSourcesMarcarComoIntroducidoEnCanvas(this.nombreArrastradoDesdeElArbolDelDAtaSources);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Evento del contextMenu del Image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuitemImage_click(object sender, EventArgs e)
        {
            #region
            Log.Info("mnuitemImage_click");
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            // The image handler has no fallback value: an empty dragged value only shows the
            // warning, and nothing is added.
            ImageAplink image = new ImageAplink();
            string[] position = new string[2];
            string[] apuntPosition = this.posicionArrastradoDesdeElArbolDelDAtaSources.Split(',');

            // The drop point is computed here but is used only on the dithered path below; the
            // other two paths place the image at (5, 5).
            int PosicionX = Convert.ToInt32((Convert.ToInt32(apuntPosition[0]) - 32) * 25.4 / 102.25);
            int PosicionY = Convert.ToInt32((Convert.ToInt32(apuntPosition[1]) - 41) * 25.4 / 102.25);
            image.Name = nombreArrastradoDesdeElArbolDelDAtaSources;
            if (valorArrastradoDesdeElArbolDelDAtaSources != string.Empty)
            {
                image.Path = valorArrastradoDesdeElArbolDelDAtaSources;
                image.EsDeExternalDatasource = true;
                // A bare file name has no directory part, so it is looked up in C:\BRIRITOR\IMAGES;
                // a value that includes a directory is used as given.
                string auxDir = Path.GetDirectoryName(image.Path);
                if (auxDir == "")
                {
                    auxDir = Path.Combine("C:\\BRIRITOR\\IMAGES", image.Path);
                }
                else
                {
                    auxDir = image.Path;
                }
                image.Path = auxDir;
                // The image is loaded only if the resolved file exists and its extension is .jpg,
                // .jpeg, .png or .bmp in any letter case. Otherwise nothing is added, but the
                // data-source tree is still refreshed.
                if ((image.Path != string.Empty) && System.IO.File.Exists(image.Path))
                {
                    if (Path.GetExtension(image.Path).ToLower().Equals(".jpg")
                        || Path.GetExtension(image.Path).ToLower().Equals(".jpeg")
                        || Path.GetExtension(image.Path).ToLower().Equals(".png")
                        || Path.GetExtension(image.Path).ToLower().Equals(".bmp"))
                    {
                        // auxBitmap is declared outside the try so the finally block can dispose
                        // whichever bitmap it holds at that point.
                        Bitmap auxBitmap = null;
                        try
                        {
                            auxBitmap = new Bitmap(image.Path);

                            image.Color = queColorEsLAImagen(auxBitmap);
                            //COMPROBAMOS QUE ES UNA IMAGEN DEL SISTEMA O UNA IMAGEN QUE PROVENGA DEL EDITOR
                            image.Printable = "Yes";
                            // Files already in the editor's IMAGES or BITMAPS folders are used as
                            // they are, only resized. Any other file is checked against the canvas
                            // size and turned into a 1-bit image saved under a new name.
                            if (Path.GetDirectoryName(image.Path).Equals("C:\\BRIRITOR\\IMAGES") || Path.GetDirectoryName(image.Path).Equals("C:\\BRIRITOR\\BITMAPS"))
                            {
                                auxBitmap.SetResolution(180, 180);
                                // The size is scaled by 102.25/180. A 360-pixel-wide bitmap gives
                                // 204.5, and Convert.ToInt32 on a decimal rounds half to even,
                                // giving 204.
                                Decimal anchoDecimal = Convert.ToDecimal(auxBitmap.Width * 102.25 / 180);
                                Decimal altoDecimal = Convert.ToDecimal(auxBitmap.Height * 102.25 / 180);
                                Size medidas = new Size(Convert.ToInt32(anchoDecimal), Convert.ToInt32(altoDecimal));
                                // The resized copy is a separate Bitmap, so it stays valid after
                                // the finally block disposes auxBitmap.
                                Bitmap auxBitmapRedimensionado = new Bitmap(auxBitmap, medidas);

                                image.ImgWidth = Convert.ToInt32(anchoDecimal);
                                image.ImgWidthManual = Convert.ToInt32(anchoDecimal);
                                image.ImgHeight = Convert.ToInt32(altoDecimal);
                                image.ImgHeightManual = Convert.ToInt32(altoDecimal);
                                image.PositionX = 5;
                                image.PositionY = 5;



                                // The Graphics object is needed only by addListObject and is
                                // disposed right after the call.
                                Graphics graphics = this.CreateGraphics();
                                long idBaseObject = ctrl.addListObject(image, graphics, BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Image, true);
                                graphics.Dispose();
                                // The id returned by addListObject links the collection entry to
                                // the canvas item, so setBitmap and AddItem must use the same id.
                                ctrl.getColeccionDeObjetos().setBitmap(idBaseObject, auxBitmapRedimensionado);
                                this.canvas.AddItem(idBaseObject, auxBitmapRedimensionado, Convert.ToSingle(image.PositionX), Convert.ToSingle(image.PositionY), image.Alignment, image.Rotation.ToString(), CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                                this.refrescarArbolObjetos();
                                treeDatasourcesDragDrop = false;
                                canvas.dataBaseConnectionEstaArrastrando = false;
                            }
                            else
                            {
                                // The pixel size is converted to millimetres only to compare it
                                // with the canvas size in millimetres.
                                double milimetrosAncho = ctrl.PixelToMilimeters(auxBitmap.Width);
                                double milimetrosAlto = ctrl.PixelToMilimeters(auxBitmap.Height);

                                double anchoCanvas = this.canvas.intCanvasWidthMilimeters;
                                double altoCanvas = this.canvas.intCanvasHeightMilimeters;
                                bool hayQueRedimensionar = false;
                                if ((milimetrosAlto > altoCanvas) || (milimetrosAncho > anchoCanvas))
                                {
                                    hayQueRedimensionar = true;
                                }

                                if (hayQueRedimensionar)
                                {
                                    double aR = this.canvas.intCanvasWidthMilimeters;
                                    double aH = this.canvas.intCanvasHeightMilimeters;

                                    // The reduction percentage is an int. The following
                                    // multiplications are done in int before division by 100, so
                                    // 2000 px at 40% gives exactly 800.
                                    int porcentajeDeReduccion = this.getPorCientoDeReduccionDeImagen(auxBitmap.Width, auxBitmap.Height, Convert.ToInt32(aR), Convert.ToInt32(aH));

                                    double tamanoAnchoEsquina1 = auxBitmap.Width * porcentajeDeReduccion / 100;
                                    double tamanoAltoEsquina1 = auxBitmap.Height * porcentajeDeReduccion / 100;

                                    // The reduced size is then scaled by 102.25/25.4. For 800 px
                                    // this gives about 3220.5, which Convert.ToInt32 rounds to
                                    // 3220.
                                    tamanoAnchoEsquina1 = tamanoAnchoEsquina1 * 102.25 / 25.4;
                                    tamanoAltoEsquina1 = tamanoAltoEsquina1 * 102.25 / 25.4;

                                    // The original bitmap is disposed as soon as the resized copy
                                    // exists, and auxBitmap then points to the copy.
                                    Bitmap auxBitmapOriginal = auxBitmap;
                                    auxBitmap = new Bitmap(auxBitmapOriginal, new Size(Convert.ToInt32(tamanoAnchoEsquina1), Convert.ToInt32(tamanoAltoEsquina1)));
                                    auxBitmapOriginal.Dispose();

                                    image.ImgWidth = auxBitmap.Width;
                                }

                                image.ImgWidth = auxBitmap.Width;
                                image.ImgHeight = auxBitmap.Height;
                                image.ImgWidthManual = auxBitmap.Width;
                                image.ImgHeightManual = auxBitmap.Height;
                                image.Color = Color.Black;
                                // The image is stored under a new name made from the current time,
                                // "ddMMyyHHmmssfff" plus ".bmp", in the IMAGES folder.
                                var dateAux = DateTime.Now;
                                var identifierAux = dateAux.ToString("ddMMyyHHmmssfff") + ".bmp";
                                image.Path = Path.Combine("C:/BRIRITOR/IMAGES/", identifierAux);


                                // The configured processing name is compared case-insensitively,
                                // so "FloydSteinberg" and "floydsteinberg" both choose dithering.
                                // Any other value uses the converter's algorithm 0.
                                if (configuracion.getProcesadoDeImagenesGuardados("").ToString().ToLower().Equals("floydsteinberg"))
                                {
                                    Bitmap newBitmap = BitmapConverter.ConvertBitmap(auxBitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg);

                                    newBitmap.SetResolution(180, 180);

                                    // The products are computed in int before they are stored as
                                    // doubles. For a width of 500, 500 * 102 / 180 gives 283.
                                    double newResolutionBitmapToCanvasWIdth = newBitmap.Width * 102 / 180;
                                    double newResolutionBitmapToCanvasHeight = newBitmap.Height * 102 / 180;

                                    // EsDeExternalDatasource was set to true above, so here the
                                    // new size equals the bitmap's current size.
                                    if (image.EsDeExternalDatasource)
                                    {
                                        newResolutionBitmapToCanvasWIdth = newBitmap.Width;
                                        newResolutionBitmapToCanvasHeight = newBitmap.Height;
                                    }

                                    newBitmap = new Bitmap(newBitmap, Convert.ToInt32(newResolutionBitmapToCanvasWIdth), Convert.ToInt32(newResolutionBitmapToCanvasHeight));


                                    // Only the dithered image is placed at the drop point instead
                                    // of at (5, 5).
                                    Graphics graphics = this.CreateGraphics();
                                    image.PositionX = PosicionX;
                                    image.PositionY = PosicionY;
                                    long idBaseObject = ctrl.addListObject(image, graphics, BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Image, true);
                                    graphics.Dispose();
                                    ctrl.getColeccionDeObjetos().setBitmap(idBaseObject, newBitmap);
                                    this.canvas.AddItem(idBaseObject, newBitmap, Convert.ToSingle(image.PositionX), Convert.ToSingle(image.PositionY), image.Alignment, image.Rotation.ToString(), CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                                    this.refrescarArbolObjetos();
                                    treeDatasourcesDragDrop = false;
                                    canvas.dataBaseConnectionEstaArrastrando = false;
                                    // The file is written at 96 dpi after the same bitmap has been
                                    // given to the collection and the canvas at 180 dpi.
                                    newBitmap.SetResolution(96, 96);
                                    newBitmap.Save(image.Path);

                                }
                                else
                                {
                                    Bitmap newBitmap = BitmapConverter.ConvertBitmap(auxBitmap, 0);
                                    auxBitmap = null; // returned as newBitmap (1 bpp) or disposed by ConvertBitmap

                                    newBitmap.SetResolution(180, 180);
                                    // On this path the image goes to (5, 5) like images from the
                                    // editor's own folders.
                                    image.PositionX = 5;
                                    image.PositionY = 5;
                                    Graphics graphics = this.CreateGraphics();
                                    long idBaseObject = ctrl.addListObject(image, graphics, BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Image, true);
                                    graphics.Dispose();
                                    ctrl.getColeccionDeObjetos().setBitmap(idBaseObject, newBitmap);
                                    this.canvas.AddItem(idBaseObject, newBitmap, Convert.ToSingle(image.PositionX), Convert.ToSingle(image.PositionY), image.Alignment, image.Rotation.ToString(), CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                                    this.refrescarArbolObjetos();
                                    treeDatasourcesDragDrop = false;
                                    canvas.dataBaseConnectionEstaArrastrando = false;
                                    newBitmap.SetResolution(96, 96);
                                    newBitmap.Save(image.Path);
                                }
                            }
                        }
                        catch (Exception ine)
                        {
                            // Any failure while loading, converting, adding or saving is only
                            // logged, so the user sees no message and a partly added image can
                            // remain.
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ine.ToString());
                        }
                        finally
                        {
                            // auxBitmap is null here when ConvertBitmap took it over; otherwise it
                            // is disposed. The bitmaps given to the canvas are separate objects
                            // and are not touched.
                            if (auxBitmap != null)
                            {
                                auxBitmap.Dispose();
                            }
                        }
                    }
                }
                // The data-source tree is refreshed for every non-empty value, whether or not an
                // image was added.
                this.picRefrescarArbolDelDataSources_Click(null, null);
            }
            else
            {
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Prop_Image_Empty"), 3, true, false);
                frm.ShowDialog();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
    }
}
