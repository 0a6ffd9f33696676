/*
 * Builds, as lines of script text passed to GuardarEnArchivo, the part of a printer program that
 * redraws the changing objects of a label on each print. It first emits setup lines: it resets
 * iteracion, starts drawing on a bitmap whose width comes from the machine settings or from the
 * format file, and sets the color. It then walks coleccion once and emits font, orientation and
 * text-rectangle commands for counters, variables and dates, and label commands for fixed
 * barcodes. Finally it emits the buffer transform and print calls, sets iteracion to 1, and walks
 * coleccion again to emit the step that advances each counter before the next print.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Persistance.TJXFormatC;
using BRIRITOR.Printer;
using BRIRITOR.Util;
using log4net;
using log4net.Layout;

namespace BRIRITOR.Editor.Persistance.TJXFormatC
{
    namespace TJX_Versiones_Formatc
    {
        /// <summary>
        /// Clase encargada de la creacion del formato fisico TJX Formato C
        /// </summary>
        public partial class FormatCV3_0 : ITJX_ControlFormatc
        {

            /// <summary>
            /// Reads the shared fields ctrl, printer, dpis, g, file, coleccion and dicVariables, so
            /// they must be set before the call. The emitted text must stay in its current order.
            /// Setup comes first, then one drawing block per object, then the transform and print
            /// calls, then the counter updates. The generated script runs top to bottom, so the
            /// counter updates take effect only on the following print.
            /// </summary>
            private void CrearParteDinamicaInitial()
            {
                GuardarEnArchivo("");
                // Starting at 0 makes the buffer transform written after the object loop fill
                // imgBuffer[0] on the first pass. The line written after the print call then
                // switches iteracion to 1.
                GuardarEnArchivo("iteracion=0;");

                GuardarEnArchivo("// Creación de parte dinamica del formato");

                double widthPrinter = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.WIDTH.ToString()));

                double heightOfPrint = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.HEIGHT.ToString()));

                // A format file name replaces both machine values with the ones read from that
                // file. A null or empty file keeps the machine values. The -1 argument is passed
                // through to ctrl as it stands.
                if (file != null && file != string.Empty)
                {
                    widthPrinter = System.Convert.ToDouble(ctrl.getTipoDeAnchuraDeUnFormato(file, -1));
                    heightOfPrint = System.Convert.ToDouble(ctrl.getAlturaTotalFormato(file, -1));
                }

                GuardarEnArchivo("// Creación del for de la parte dinamica");

                GuardarEnArchivo("// Esto es una prueba para que la apliación se pare");

                // The bitmap handle fetched here is the one that tijvm_draw_init receives on the
                // next lines, so it must be emitted first.
                GuardarEnArchivo("bmp=tijvm_image_bitmap_get(1);");
                // Only a resolution of exactly 300 takes the first branch. It passes 150 as the
                // last draw_init argument, and every other dpis value passes 300. The buffer
                // transform at the end uses the matching value minus one (149 or 299), so the two
                // branches must be changed together.
                if (dpis == 300)
                {
                    GuardarEnArchivo(string.Format("tijvm_draw_init(bmp,0," + PasarDeMilimetrosAPixels(widthPrinter, dpis) + ",150);"));
                }
                else
                {
                    GuardarEnArchivo(string.Format("tijvm_draw_init(bmp,0," + PasarDeMilimetrosAPixels(widthPrinter, dpis) + ",300);"));
                }
                
                // This line is emitted after draw_init and before any object block. Every text or
                // barcode drawn below therefore lands on the image after this replication has
                // taken place.
                GuardarEnArchivo("tijvm_image_replicate(imgDynamic, imgStatic);");

                GuardarEnArchivo("");
                // Color 0 is set once here, and counters, dates and barcodes rely on it. The
                // variable branch emits it again after setting its font.
                GuardarEnArchivo("tijvm_draw_set_color(0);");

                // First pass over the objects, in collection order. Each object gets a blank
                // separator line. An object matching none of the types below produces nothing more
                // than that line.
                for (int i = 0; i < coleccion.Count; i++)
                {
                    GuardarEnArchivo("");

                    // This check is a separate if, not part of the else-if chain that follows.
                    // After a counter block is written, the same object is still tested against
                    // the variable, date and barcode types.
                    if (coleccion[i] is TextCounterAplink)
                    {

                        GuardarEnArchivo("//CONTADORES (OBJETOS CONTADOR)");
                        GuardarEnArchivo("");

                        TextCounterAplink textObject = (TextCounterAplink)coleccion[i];

                        string rotation;

                        // Any Rotation value other than 0, 90 or 180 falls to the last branch and
                        // is treated as "270".
                        if (textObject.Rotation == Domain.RotationAngle.Rotate_0)
                        {
                            rotation = "0";
                        }
                        else if (textObject.Rotation == Domain.RotationAngle.Rotate_90)
                        {
                            rotation = "90";
                        }
                        else if (textObject.Rotation == Domain.RotationAngle.Rotate_180)
                        {
                            rotation = "180";
                        }
                        else
                        {
                            rotation = "270";
                        }       

                                                
                        double scaledHeightObject = 0;
                        double scaledWidthObject = 0;                        

                        // This 20 by 10 placeholder is used only if none of the sources below
                        // supplies a bitmap.
                        System.Drawing.Bitmap bitmap = new Bitmap(20,10);

                        // Bitmap source, in priority order: when g is set, ctrl renders the object
                        // with it. Otherwise the bitmap already cached in ctrl for this intIdOrden
                        // is used. Failing both, the text is rendered without a graphics context.
                        if (g != null) bitmap = this.ctrl.getImage(textObject, g);
                        else if (ctrl.getObject(textObject.intIdOrden) != null && ctrl.getObject(textObject.intIdOrden).Bitmap != null)
                            bitmap = ctrl.getObject(textObject.intIdOrden).Bitmap;
                        else
                        {
                            // A freshly rendered bitmap is stored back into ctrl's object
                            // collection under the same intIdOrden. A later call then finds it
                            // through getObject instead of rendering again.
                            BaseObject baseObjTrans = coleccion[i];
                            if (baseObjTrans is TextCounterAplink)
                            {
                                bitmap = this.ctrl.getObjetoTextocomoBitmap(null, (TextObject)baseObjTrans);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(baseObjTrans.intIdOrden, baseObjTrans, bitmap);
                            }
                        }

                      

                        // The bitmap's pixel size is divided by 180, and the result is passed
                        // below to the millimetre-to-pixel conversion. Example: a 360 by 90 bitmap
                        // gives a scaled width of 2.0 and a scaled height of 0.5.
                        scaledHeightObject = Convert.ToDouble(bitmap.Height) / System.Convert.ToDouble(180);
                        scaledWidthObject = Convert.ToDouble(bitmap.Width) / System.Convert.ToDouble(180);


                        // Top-left corner of the text rectangle: the object's position in
                        // millimetres, converted at the current dpis.
                        double x = PasarDeMilimetrosAPixels(textObject.PositionX, dpis);
                        double y = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                        double x2 = 0;
                        double y2 = 0;

                        //Calculado punto 2

                        switch (rotation)        //rotacion del 0, 90, 180, 270
                        {
                            // Unrotated text keeps the width along x and the height along y. With
                            // the 2.0 by 0.5 example, x2 is x plus the converted 2.0 and y2 is y
                            // plus the converted 0.5.
                            case ("0"):
                                x2 = x + PasarDeMilimetrosAPixels(scaledWidthObject, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledHeightObject, dpis);
                                break;

                            // At 90 degrees the scaled height and width trade axes. The 2.0 by 0.5
                            // example adds the converted 0.5 to x and the converted 2.0 to y.
                            case ("90"):

                                x2 = x + PasarDeMilimetrosAPixels(scaledHeightObject, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledWidthObject, dpis);

                                break;

                            // At 180 degrees the scaled width is multiplied by 4 and the height by
                            // 3 before conversion. The 2.0 by 0.5 example converts 8.0 for x2 and
                            // 1.5 for y2.
                            case ("180"):

                                x2 = x + PasarDeMilimetrosAPixels(scaledWidthObject * 4, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledHeightObject * 3, dpis);

                                break;

                            // At 270 degrees the width is used once and the height is multiplied
                            // by 3. The 2.0 by 0.5 example converts 2.0 for x2 and 1.5 for y2.
                            case ("270"):

                                x2 = x + PasarDeMilimetrosAPixels(scaledWidthObject, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledHeightObject * 3, dpis);

                                break;
                        }

                        // Formats the counter's script variable into buffer with a printf pattern
                        // that uses the minimum digits as both width and precision. With
                        // CounterMinimumDigits 5 the pattern is "%5.5d", so a value of 42 prints
                        // as 00042.
                        GuardarEnArchivo("sprintf(buffer,\"%" + textObject.CounterMinimumDigits + "." + textObject.CounterMinimumDigits + "d\"," + textObject.NombreVariable + ");");

                        // The derived font name is the font with spaces removed, then the
                        // horizontal resolution, vertical resolution and size, joined by
                        // underscores. For example, "My Font" at 180 by 180 and size 12 gives
                        // "MyFont_180_180_12".
                        string actualFont = textObject.fuente.Replace(" ", "");

                        actualFont = actualFont + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + textObject.tamano;

                        // A non-empty nombreDeLaFuenteEnviadaAlTJX takes precedence, and that name
                        // is written unchanged instead of the derived one.
                        if (textObject.nombreDeLaFuenteEnviadaAlTJX != null && textObject.nombreDeLaFuenteEnviadaAlTJX != string.Empty)
                        {
                            string pathRam = textObject.nombreDeLaFuenteEnviadaAlTJX;
                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" + pathRam + "\");");
                        }
                        else
                        {
                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" + actualFont + "\");");
                        }

                        // The orientation uses the same rotation string that chose the rectangle's
                        // corner above, so text and box agree.
                        GuardarEnArchivo("tijvm_draw_set_font_orientation(" + rotation + ");");

                        // Printable is compared to "yes" after lowercasing, so "YES" or "Yes" also
                        // pass. Otherwise the sprintf, font and orientation lines are still
                        // emitted, but no draw call is written.
                        if (textObject.Printable.ToLower().Equals("yes"))
                        {
                           
                            // The counter draws the formatted buffer, not the variable itself. The
                            // coordinates are written with the default double-to-string
                            // conversion.
                            GuardarEnArchivo("tijvm_draw_out_text_rect(" + x + "," + y + "," + x2 + "," + y2 + ",buffer);");
                        }


                    }

                    if (coleccion[i] is TextVariableAplink)
                    {
                        GuardarEnArchivo("//VARIABLES (OBJETOS VARIABLES)");
                        GuardarEnArchivo("");

                        // Variables must have an entry in dicVariables keyed by NombreVariable, or
                        // the lookup on the next line cannot produce an index.
                        TextVariableAplink textObject = (TextVariableAplink)coleccion[i];

                        // The slot index is the dictionary value with "Var" removed, parsed as an
                        // integer. Example: "Var3" becomes 3. A value that still contains other
                        // characters after the removal makes Convert.ToInt32 throw.
                        int indexSelectVar = Convert.ToInt32(dicVariables[textObject.NombreVariable].Replace("Var", ""));

                        // The read is emitted before the drawing lines, so the variable already
                        // holds the value it reads when this object is drawn.
                        GuardarEnArchivo("tijvm_varnew_var_read(" + indexSelectVar.ToString() + "," + textObject.NombreVariable + ");");
                        string rotation;

                        if (textObject.Rotation == Domain.RotationAngle.Rotate_0)
                        {
                            rotation = "0";
                        }
                        else if (textObject.Rotation == Domain.RotationAngle.Rotate_90)
                        {
                            rotation = "90";
                        }
                        else if (textObject.Rotation == Domain.RotationAngle.Rotate_180)
                        {
                            rotation = "180";
                        }
                        else
                        {
                            rotation = "270";
                        }

                        double scaledHeightObject = 0;
                        double scaledWidthObject = 0;                        

                        // The bitmap choice below follows the same priority and caching as the
                        // counter branch: the renderer with g first, then the cached bitmap, then
                        // a fresh render that is stored back.
                        System.Drawing.Bitmap bitmap = new Bitmap(20, 10);

                        if (g != null) bitmap = this.ctrl.getImage(textObject, g);
                        else if (ctrl.getObject(textObject.intIdOrden) != null && ctrl.getObject(textObject.intIdOrden).Bitmap != null)
                            bitmap = ctrl.getObject(textObject.intIdOrden).Bitmap;
                        else
                        {
                            BaseObject baseObjTrans = coleccion[i];
                            if (baseObjTrans is TextVariableAplink)
                            {
                                bitmap = this.ctrl.getObjetoTextocomoBitmap(null, (TextObject)baseObjTrans);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(baseObjTrans.intIdOrden, baseObjTrans, bitmap);
                            }
                        }

                        // The same divide-by-180 scaling as the counter branch is applied here.
                        scaledHeightObject = Convert.ToDouble(bitmap.Height) / System.Convert.ToDouble(180);
                        scaledWidthObject = Convert.ToDouble(bitmap.Width) / System.Convert.ToDouble(180);


                        double x = PasarDeMilimetrosAPixels(textObject.PositionX, dpis);
                        double y = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                        double x2 = 0;
                        double y2 = 0;

                        //Calculado punto 2

                        switch (rotation)        //rotacion del 0, 90, 180, 270
                        {
                            // The corner computation repeats the counter rules for each angle,
                            // including the 4 and 3 multipliers at 180 and 270 degrees.
                            case ("0"):
                                x2 = x + PasarDeMilimetrosAPixels(scaledWidthObject, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledHeightObject, dpis);
                                break;

                            case ("90"):

                                x2 = x + PasarDeMilimetrosAPixels(scaledHeightObject, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledWidthObject, dpis);

                                break;

                            case ("180"):

                                x2 = x + PasarDeMilimetrosAPixels(scaledWidthObject * 4, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledHeightObject * 3, dpis);

                                break;

                            case ("270"):

                                x2 = x + PasarDeMilimetrosAPixels(scaledWidthObject, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledHeightObject * 3, dpis);

                                break;
                        }

                        ctrl.str2utf8(textObject.text);

                        // The font name is derived with the same pattern and override as the
                        // counter branch.
                        string actualFont = textObject.fuente.Replace(" ", "");

                        actualFont = actualFont + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + textObject.tamano;

                        if (textObject.nombreDeLaFuenteEnviadaAlTJX != null && textObject.nombreDeLaFuenteEnviadaAlTJX != string.Empty)
                        {
                            string pathRam = textObject.nombreDeLaFuenteEnviadaAlTJX;
                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" + pathRam + "\");");
                        }
                        else
                        {
                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" + actualFont + "\");");
                        }

                        GuardarEnArchivo("tijvm_draw_set_font_orientation(" + rotation + ");");
                        // Color 0 is emitted again inside this block, so it is set right before
                        // the draw call.
                        GuardarEnArchivo("tijvm_draw_set_color(0);");

                        // Printable is converted with ToString before the case-insensitive "yes"
                        // comparison.
                        if (textObject.Printable.ToString().ToLower().Equals("yes"))
                        {
                            // Here the coordinates are converted to whole numbers with
                            // Convert.ToInt32, which rounds half to even. The text drawn is the
                            // script variable named NombreVariable, not a literal.
                            GuardarEnArchivo("tijvm_draw_out_text_rect(" + Convert.ToInt32(x) + "," + Convert.ToInt32(y) + "," + Convert.ToInt32(x2) + "," + Convert.ToInt32(y2) + "," + textObject.NombreVariable + ");");
                        }
                    }
                    else if (coleccion[i] is TextDateTimeAplink)
                    {
                        GuardarEnArchivo("//FECHAS SOLO DATES (OBJETOS DATETIME)");
                        GuardarEnArchivo("");

                        // Date objects are only reached when the object is not a
                        // TextVariableAplink.
                        TextDateTimeAplink textObject = (TextDateTimeAplink)coleccion[i];

                        string rotation;

                        if (textObject.Rotation == Domain.RotationAngle.Rotate_0)
                        {
                            rotation = "0";
                        }
                        else if (textObject.Rotation == Domain.RotationAngle.Rotate_90)
                        {
                            rotation = "90";
                        }
                        else if (textObject.Rotation == Domain.RotationAngle.Rotate_180)
                        {
                            rotation = "180";
                        }
                        else
                        {
                            rotation = "270";
                        }                        

                        // Scaling and corner computation follow the same rules as the counter
                        // branch.
                        double scaledHeightObject = 0;
                        double scaledWidthObject = 0;                       

                        System.Drawing.Bitmap bitmap = new Bitmap(20, 10);

                        if (g != null) bitmap = this.ctrl.getImage(textObject, g);
                        else if (ctrl.getObject(textObject.intIdOrden) != null && ctrl.getObject(textObject.intIdOrden).Bitmap != null)
                            bitmap = ctrl.getObject(textObject.intIdOrden).Bitmap;
                        else
                        {
                            BaseObject baseObjTrans = coleccion[i];
                            if (baseObjTrans is TextDateTimeAplink)
                            {
                                bitmap = this.ctrl.getObjetoTextocomoBitmap(null, (TextObject)baseObjTrans);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(baseObjTrans.intIdOrden, baseObjTrans, bitmap);
                            }
                        }

                        scaledHeightObject = Convert.ToDouble(bitmap.Height) / System.Convert.ToDouble(180);
                        scaledWidthObject = Convert.ToDouble(bitmap.Width) / System.Convert.ToDouble(180);


                        double x = PasarDeMilimetrosAPixels(textObject.PositionX, dpis);
                        double y = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                        double x2 = 0;
                        double y2 = 0;

                        //Calculado punto 2

                        switch (rotation)        //rotacion del 0, 90, 180, 270
                        {
                            case ("0"):
                                x2 = x + PasarDeMilimetrosAPixels(scaledWidthObject, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledHeightObject, dpis);
                                break;

                            case ("90"):

                                x2 = x + PasarDeMilimetrosAPixels(scaledHeightObject, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledWidthObject, dpis);

                                break;

                            case ("180"):

                                x2 = x + PasarDeMilimetrosAPixels(scaledWidthObject * 4, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledHeightObject * 3, dpis);

                                break;

                            case ("270"):

                                x2 = x + PasarDeMilimetrosAPixels(scaledWidthObject, dpis);
                                y2 = y + PasarDeMilimetrosAPixels(scaledHeightObject * 3, dpis);

                                break;
                        }


                        // The braces open a block in the generated script, so the year, month and
                        // day integers declared inside are local. Several date objects can then
                        // each declare them without clashing.
                        GuardarEnArchivo("{");

                        GuardarEnArchivo("int year, month, day, hour, minutes, seconds;");
                        // Fills the six integers with the current date and time when the script
                        // runs, not when this text is generated.
                        GuardarEnArchivo("tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");


                        // offsetCaducidad is inserted as written, in the unit chosen by
                        // UnidadCaducidad. A unit string other than "3", "4" or "5" emits no add
                        // call, so the date prints unshifted.
                        int offset = textObject.offsetCaducidad;
                        string unitDate = textObject.UnidadCaducidad;

                        switch (unitDate)
                        {
                            case "3":  //Dias
                                GuardarEnArchivo("tijvm_datetime_add_days(year,month,day," + offset.ToString() + ",&year,&month,&day);");
                                break;

                            case "4":   //Meses
                                GuardarEnArchivo("tijvm_datetime_add_months(year,month,day," + offset.ToString() + ",&year,&month,&day);");
                                break;

                            case "5":   //Años
                                GuardarEnArchivo("tijvm_datetime_add_years(year,month,day," + offset.ToString() + ",&year,&month,&day);");

                                break;
                        }

                        // Both branches pass FormatoFecha through crearFormatoFechas and embed the
                        // result in quotes. dateini is assigned inside the block but not declared
                        // there, so its value is still available after the closing brace.
                        if (textObject.FormatoFecha.Contains("d") || textObject.FormatoFecha.Contains("M") || textObject.FormatoFecha.Contains("y"))
                        {
                            string newdateformat = crearFormatoFechas(textObject.FormatoFecha.ToString());

                            GuardarEnArchivo("dateini = tijvm_datetime_str_get(\"" + newdateformat.ToString() + "\", year, month, day, hour, minutes, seconds);");
                        }
                        else
                        {
                            string newdateformat = crearFormatoFechas(textObject.FormatoFecha.ToString());

                            GuardarEnArchivo("dateini = tijvm_datetime_str_get(\"" + newdateformat + "\", year, month, day, hour, minutes, seconds);");
                        }

                        GuardarEnArchivo("}");

                        // The font name is derived with the same pattern and override as the
                        // counter branch.
                        string actualFont = textObject.fuente.Replace(" ", "");
                        actualFont = actualFont + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + textObject.tamano;

                        if (textObject.nombreDeLaFuenteEnviadaAlTJX != null && textObject.nombreDeLaFuenteEnviadaAlTJX != string.Empty)
                        {
                            string pathRam = textObject.nombreDeLaFuenteEnviadaAlTJX;
                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" + pathRam + "\");");
                        }
                        else
                        {
                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" + actualFont + "\");");
                        }

                        GuardarEnArchivo("tijvm_draw_set_font_orientation(" + rotation + ");");

                        if (textObject.Printable.ToLower().Equals("yes"))
                        {
                            // The start corner is recomputed with the same conversion that
                            // produced x and y, and the text drawn is dateini.
                            GuardarEnArchivo("tijvm_draw_out_text_rect(" + PasarDeMilimetrosAPixels(textObject.PositionX, dpis)
                                         + "," + PasarDeMilimetrosAPixels(textObject.PositionY, dpis) + "," + x2 + "," + y2 + ",dateini);");
                        }

                    }

                    //OBJETOS ESPECIALES COMO QR O CODIGO DE BARRAS
                    else if (coleccion[i] is BarcodeFormulaAplink && coleccion[i] is iBarcodeObject)
                    {
                        // The barcode image is rendered by ctrl before anything else. The
                        // fixed-code branch reads its size to work out the label's extent.
                        System.Drawing.Bitmap barcodeBitmap = this.ctrl.getImagenBarcodeTIJ(((BarcodeFormulaAplink)coleccion[i]), null);

                        BarcodeFormulaAplink bfb = (BarcodeFormulaAplink)coleccion[i];



                        // An empty SymbologyTIJ is written back to the object as "71". That value
                        // routes the object to the matching case of the switch below.
                        if (bfb.SymbologyTIJ == string.Empty)
                        {
                            bfb.SymbologyTIJ = "71";
                        }

                        if (barcodeBitmap != null)
                        {
                            double barcodeHeightPX = bfb.barHeightTIJ * 8.26771;
                            
                            if (bfb.SymbologyTIJ.Equals("80"))
                            {
                                barcodeHeightPX = bfb.barHeightTIJ * 9.1863444;
                            }
                            barcodeHeightPX = barcodeHeightPX * 25.4/180;
                        }




                        BarcodeFormulaAplink textObject = (BarcodeFormulaAplink)coleccion[i];

                        // Only codes marked Fijo produce output. Codes of any other type emit
                        // nothing here beyond the separator line.
                        if (textObject.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                        {
                            // The target size starts as the rendered bitmap's own size, converted
                            // to Int16.
                            System.Drawing.Size size = new Size(System.Convert.ToInt16(barcodeBitmap.Width), System.Convert.ToInt16(barcodeBitmap.Height));

                            //Escalar cada Pixel, 102.25 px es lo que tiene un pixel de datamatrix en 180dpi
                            if (textObject.formatDatamatrix != null)
                            {
                                // When formatDatamatrix is "Auto", each dimension is scaled by 180
                                // / 102.25. Example: a width of 409 gives 409 × 180 / 102.25 =
                                // 720.
                                if (textObject.formatDatamatrix == "Auto")
                                {
                                    size = new Size(System.Convert.ToInt16((barcodeBitmap.Width * 180) / 102.25),
                                                    System.Convert.ToInt16((barcodeBitmap.Height * 180) / 102.25));
                                }
                            }


                            // The bitmap is resampled to the chosen size. A horizontal resolution
                            // of 0 is replaced with 96 by 96, so the divisions below always have a
                            // non-zero divisor.
                            barcodeBitmap = new Bitmap(barcodeBitmap, size);
                            if (barcodeBitmap.HorizontalResolution == 0)
                                barcodeBitmap.SetResolution(96, 96);

                            //En pixeles
                            double height = System.Convert.ToDouble(barcodeBitmap.Height) / System.Convert.ToDouble(barcodeBitmap.VerticalResolution);
                            // The height is converted from pixels to inches by dividing by the
                            // vertical resolution, then to centimetres (× 2.54), then to
                            // millimetres (× 10). Example: 96 pixels at 96 dpi gives 1 inch, or
                            // 25.4 mm.
                            height = height * 2.54;
                            height = height * 10;

                            double width = System.Convert.ToDouble(barcodeBitmap.Width) / System.Convert.ToDouble(barcodeBitmap.HorizontalResolution);
                            // The width follows the same pixel, inch, centimetre, millimetre chain
                            // using the horizontal resolution.
                            width = width * 2.54;
                            width = width * 10;

                            //En mm ya escalado y listo
                            int xReal = PasarDeMilimetrosAPixels(width,
                                                                Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));

                            // Both extents are converted back to pixels with the printer's
                            // vertical resolution. The label positions below use dpis instead, so
                            // the two must agree for the end corners to land correctly.
                            int yReal = PasarDeMilimetrosAPixels(height,
                                                                Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));


                            textObject = (BarcodeFormulaAplink)coleccion[i];
                            
                            GuardarEnArchivo("");

                            // The symbology string selects the label call. A value matching no
                            // case writes nothing for this barcode, although the size work above
                            // has already run.
                            string barType = textObject.SymbologyTIJ.ToString();

                            switch (barType)
                            {
                                // Each case follows the same pattern: open a script block, write
                                // the helper's lines, take the start corner from the position, and
                                // add xReal and yReal for the end corner. The label call then
                                // receives either str or the literal code.
                                case "8":    //--> CODE39

                                    // The braces keep anything the helper's lines declare local to
                                    // this barcode in the generated script.
                                    GuardarEnArchivo("{");

                                    // The helper's lines are written as they come. The str passed
                                    // to the label call is expected to be defined by them.
                                    var code128stringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (code128stringarray != null)
                                    {
                                        for (int j = 0; j < code128stringarray.Length; j++)
                                            GuardarEnArchivo(code128stringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long x128 = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long y128 = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    // The end corner is the start plus the converted extents.
                                    // Example: a start x of 100 plus an xReal of 250 gives 350.
                                    long x1282 = x128 + xReal;
                                    long y1282 = y128 + yReal;

                                    // str is used only when the helper returned lines and code is
                                    // set. Otherwise code is embedded as a quoted literal, and a
                                    // null code becomes the empty literal "".
                                    if (code128stringarray != null && textObject.code != null)
                                    {
                                        // This call takes its coordinates as start y, start x, end
                                        // y minus 2, then end x, followed by fixed flags.
                                        GuardarEnArchivo("tijvm_label_code39(str, " + y128 + ", " + x128 + ","
                                        + (y1282 - 2) + "," + x1282 + ",0, 1, 0,1,0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_code39(\"" + textObject.code + "\", " + y128 + ", " + x128 + ","
                                        + (y1282 - 2) + "," + x1282 + ",0, 1, 0,1,0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;


                                // The case label is the literal text "EAN - 8", spaces included. A
                                // SymbologyTIJ must match it exactly to reach this case.
                                case "EAN - 8":    //--> EAN 8

                                    GuardarEnArchivo("{");

                                    var ean8stringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (ean8stringarray != null)
                                    {
                                        for (int j = 0; j < ean8stringarray.Length; j++)
                                            GuardarEnArchivo(ean8stringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xean8 = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long yean8 = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long xean82 = xean8 + xReal;
                                    long yean82 = yean8 + yReal;

                                    if (ean8stringarray != null && textObject.code != null)
                                    {
                                        // The EAN call takes start x, start y, end x, then end y
                                        // minus 2, with fixed trailing arguments.
                                        GuardarEnArchivo("tijvm_label_ean(str, " + xean8 + ", " + yean8 + ","
                                        + (xean82 ) + "," + (yean82 - 2) + ",0, 0, 2,-2,0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_ean(\"" + textObject.code + "\", " + xean8 + ", " + yean8 + ","
                                        + (xean82 ) + "," + (yean82 - 2) + ",0, 0, 2,-2,0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;


                                // The literal text "EAN - 13" must match exactly. The emitted call
                                // and arguments are the same as the EAN-8 case.
                                case "EAN - 13":    //--> EAN 13

                                    GuardarEnArchivo("{");

                                    var ean13stringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (ean13stringarray != null)
                                    {
                                        for (int j = 0; j < ean13stringarray.Length; j++)
                                            GuardarEnArchivo(ean13stringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xean13 = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long yean13 = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long xean132 = xean13 + xReal;
                                    long yean132 = yean13 + yReal;

                                    if (ean13stringarray != null && textObject.code != null)
                                    {
                                        GuardarEnArchivo("tijvm_label_ean(str, " + xean13 + ", " + yean13 + ","
                                        + (xean132) + "," + (yean132 - 2) + ",0, 0, 2,-2,0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_ean(\"" + textObject.code + "\", " + xean13 + ", " + yean13 + ","
                                    + (xean132) + "," + (yean132 - 2) + ",0, 0, 2,-2,0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                                // The symbology "20" case writes tijvm_label_code128 with the same
                                // y-first coordinate order as the first case.
                                case "20":    //--> CODE128

                                    GuardarEnArchivo("{");

                                    var code39stringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (code39stringarray != null)
                                    {
                                        for (int j = 0; j < code39stringarray.Length; j++)
                                            GuardarEnArchivo(code39stringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long x39 = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long y39 = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long x392 = x39 + xReal;
                                    long y392 = y39 + yReal;

                                    if (code39stringarray != null && textObject.code != null)
                                    {
                                        GuardarEnArchivo("tijvm_label_code128(str, " + y39 + ", " + x39 + ","
                                        + (y392 - 2) + "," + x392 + ",0, 1, 0,1,0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_code128(\"" + textObject.code + "\", " + y39 + ", " + x39 + ","
                                        + (y392 - 2) + "," + x392 + ",0, 1, 0,1,0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                                // The symbology "16" case writes the same tijvm_label_ean call and
                                // coordinate order as the two EAN cases above.
                                case "16":    //--> EAN

                                    GuardarEnArchivo("{");

                                    var ean16stringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (ean16stringarray != null)
                                    {
                                        for (int j = 0; j < ean16stringarray.Length; j++)
                                            GuardarEnArchivo(ean16stringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xean16 = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long yean16 = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long xean162 = xean16 + xReal;
                                    long yean162 = yean16 + yReal;

                                    if (ean16stringarray != null && textObject.code != null)
                                    {
                                        GuardarEnArchivo("tijvm_label_ean(str, " + xean16 + ", " + yean16 + ","
                                        + (xean162) + "," + (yean162 - 2) + ",0, 0, 2,-2,0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_ean(\"" + textObject.code + "\", " + xean16 + ", " + yean16 + ","
                                        + (xean162) + "," + (yean162 - 2) + ",0, 0, 2,-2,0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                                case "58":    //--> QR CODE

                                    GuardarEnArchivo("{");

                                    var qrstringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (qrstringarray != null)
                                    {
                                        for (int j = 0; j < qrstringarray.Length; j++)
                                            GuardarEnArchivo(qrstringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xqr = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long yqr = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    // QR codes use half of each extent for the end corner.
                                    // Example: an xReal of 200 puts xqr2 100 pixels past xqr.
                                    long xqr2 = xqr + (xReal/2);
                                    long yqr2 = yqr + (yReal/2);

                                    if (qrstringarray != null && textObject.code != null)
                                    {
                                        GuardarEnArchivo("tijvm_label_qr(str, " + xqr + ", " + yqr + ","
                                        + (xqr2) + "," + (yqr2 - 2) + ",0, 0, 2,-2,0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_qr(\"" + textObject.code + "\", " + xqr + ", " + yqr + ","
                                    + (xqr2) + "," + (yqr2 - 2) + ",0, 0, 2,-2,0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                                case "71":    //--> CODE DATAMATRIX

                                    GuardarEnArchivo("{");

                                    var datamatrixstringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (datamatrixstringarray != null)
                                    {
                                        for (int j = 0; j < datamatrixstringarray.Length; j++)
                                            GuardarEnArchivo(datamatrixstringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xdat = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long ydat = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long xdat2 = xdat + xReal;
                                    long ydat2 = ydat + yReal;

                                    // The rotation starts at "0", so any Rotation outside the four
                                    // listed angles is written as 0.
                                    string rotationDat = "0";

                                    switch (textObject.Rotation)
                                    {
                                        case RotationAngle.Rotate_0:
                                                rotationDat = "0";
                                            break;
                                        case RotationAngle.Rotate_90:
                                            rotationDat = "90";
                                            break;
                                        case RotationAngle.Rotate_180:
                                            rotationDat = "180";
                                            break;
                                        case RotationAngle.Rotate_270:
                                            rotationDat = "270";
                                            break;
                                    }

                                    // Here the end y is increased by 10 rather than reduced by 2.
                                    // The mode argument comes from ctrl, based on
                                    // formatDatamatrix.
                                    if (datamatrixstringarray != null && textObject.code != null)
                                    {
                                        GuardarEnArchivo("tijvm_label_datamatrix(str, " + xdat + ", " + ydat + ","
                                        + (xdat2) + "," + (ydat2+10) + ","+rotationDat+"," + ctrl.getModeSegunDatamatrixFormat(textObject.formatDatamatrix) +", 2,-2,0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_datamatrix(\"" + textObject.code + "\", " + xdat + ", " + ydat + ","
                                        + (xdat2) + "," + (ydat2 + 10) + "," + rotationDat + ", " + ctrl.getModeSegunDatamatrixFormat(textObject.formatDatamatrix) + ", 2,-2,0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                                case "3":    //--> CODE I25 INTERLEAVED

                                    GuardarEnArchivo("{");

                                    var i25stringarray = this.calcularTextoDeUnbarcode(textObject);

                                    // In this case the helper's lines are written only when code
                                    // is also non-null.
                                    if (i25stringarray != null && textObject.code != null)
                                    {
                                        for (int j = 0; j < i25stringarray.Length; j++)
                                            GuardarEnArchivo(i25stringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xi25 = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long yi25 = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long xi252 = xi25 + xReal;
                                    long yi252 = yi25 + yReal;

                                    if (i25stringarray != null)
                                    {
                                        // BARCODE_C25INTER is written as a name for the generated
                                        // script to resolve. The coordinates follow the y-first
                                        // order.
                                        GuardarEnArchivo("tijvm_label_code25(str," + yi25 + ", " + xi25 + ","
                                    + (yi252 - 2) + "," + xi252 + ",0, 1, 0, BARCODE_C25INTER,0,1,0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_code25(\"" + textObject.code + "\"," + yi25 + ", " + xi25 + ","
                                    + (yi252 - 2) + "," + xi252 + ",0, 1, 0, BARCODE_C25INTER,0,1,0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                                // This case is the same as the interleaved one except that it
                                // passes BARCODE_C25IND.
                                case "7":    //--> CODE I25 INDUSTRIAL

                                    GuardarEnArchivo("{");

                                    var i25indstringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (i25indstringarray != null && textObject.code != null)
                                    {
                                        for (int j = 0; j < i25indstringarray.Length; j++)
                                            GuardarEnArchivo(i25indstringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xi25ind = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long yi25ind = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long xi25ind2 = xi25ind + xReal;
                                    long yi25ind2 = yi25ind + yReal;

                                    if (i25indstringarray != null)
                                    {
                                        GuardarEnArchivo("tijvm_label_code25(str, " + yi25ind + ", " + xi25ind + ","
                                        + (yi25ind2 - 2) + "," + xi25ind2 + ",0, 1, 0, BARCODE_C25IND,0,1,0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_code25(\"" + textObject.code + "\", " + yi25ind + ", " + xi25ind + ","
                                        + (yi25ind2 - 2) + "," + xi25ind2 + ",0, 1, 0, BARCODE_C25IND,0,1,0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                                // The inner C# braces only scope the case's locals; the emitted
                                // "{" and "}" are separate.
                                case "89":    //--> CODE ITF14
                                    {
                                        GuardarEnArchivo("{");

                                        var itf14stringarray = this.calcularTextoDeUnbarcode(textObject);

                                        if (itf14stringarray != null && textObject.code != null)
                                        {
                                            for (int j = 0; j < itf14stringarray.Length; j++)
                                                GuardarEnArchivo(itf14stringarray[j].ToString());
                                        }

                                        this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                        long xitf14 = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                            dpis);

                                        long yitf14 = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                        long xitf142 = xitf14 + xReal;
                                        long yitf142 = yitf14 + yReal;

                                        if (itf14stringarray != null)
                                        {
                                            // ITF-14 takes its coordinates x first, with end y
                                            // minus 2.
                                            GuardarEnArchivo("tijvm_label_itf14(str, " + xitf14 + ", " + yitf14 + ","
                                            + (xitf142) + "," + (yitf142 - 2) + ",0, 0, 0,-2,0);");
                                        }
                                        else
                                        {
                                            GuardarEnArchivo("tijvm_label_itf14(\"" + textObject.code + "\", " + xitf14 + ", " + yitf14 + ","
                                        + (xitf142) + "," + (yitf142 - 2) + ",0, 0, 0,-2,0);");
                                        }

                                        GuardarEnArchivo("}");
                                        break;
                                    }
                                // UPC-A and UPC-E share tijvm_label_upc. They differ only in the
                                // BARCODE_UPCA or BARCODE_UPCE constant passed to it.
                                case "135":    //--> CODE UPCA

                                    GuardarEnArchivo("{");

                                    var upcastringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (upcastringarray != null && textObject.code != null)
                                    {
                                        for (int j = 0; j < upcastringarray.Length; j++)
                                            GuardarEnArchivo(upcastringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xupca = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long yupca = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long xupca2 = xupca + xReal;
                                    long yupca2 = yupca + yReal;

                                    if (upcastringarray != null)
                                    {
                                        GuardarEnArchivo("tijvm_label_upc(str, " + xupca + ", " + yupca + ","
                                        + (xupca2) + "," + (yupca2 - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_upc(\"" + textObject.code + "\", " + xupca + ", " + yupca + ","
                                        + (xupca2) + "," + (yupca2 - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                                case "136":    //--> CODE UPCE

                                    GuardarEnArchivo("{");

                                    var upcestringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (upcestringarray != null && textObject.code != null)
                                    {
                                        for (int j = 0; j < upcestringarray.Length; j++)
                                            GuardarEnArchivo(upcestringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xupce = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long yupce = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long xupce2 = xupce + xReal;
                                    long yupce2 = yupce + yReal;

                                    if (upcestringarray != null)
                                    {
                                        GuardarEnArchivo("tijvm_label_upc(str, " + xupce + ", " + yupce + ","
                                        + (xupce2) + "," + (yupce2 - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_upc(\"" + textObject.code + "\", " + xupce + ", " + yupce + ","
                                        + (xupce2) + "," + (yupce2 - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                                // Pharma codes emit tijvm_label_pharma with the BARCODE_PHARMA
                                // constant and x-first coordinates.
                                case "51":    //--> CODE PHARMA

                                    GuardarEnArchivo("{");

                                    var pharmastringarray = this.calcularTextoDeUnbarcode(textObject);

                                    if (pharmastringarray != null && textObject.code != null)
                                    {
                                        for (int j = 0; j < pharmastringarray.Length; j++)
                                            GuardarEnArchivo(pharmastringarray[j].ToString());
                                    }

                                    this.ctrl.getColeccionDeObjetos().getBitmap(textObject.intIdOrden);
                                    long xpharma = PasarDeMilimetrosAPixels(textObject.PositionX,
                                                                        dpis);

                                    long ypharma = PasarDeMilimetrosAPixels(textObject.PositionY, dpis);

                                    long xpharma2 = xpharma + xReal;
                                    long ypharma2 = ypharma + yReal;

                                    if (pharmastringarray != null)
                                    {
                                        GuardarEnArchivo("tijvm_label_pharma(str, " + xpharma + ", " + ypharma + ","
                                        + (xpharma2) + "," + (ypharma2 - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                    }
                                    else
                                    {
                                        GuardarEnArchivo("tijvm_label_pharma(\"" + textObject.code + "\", " + xpharma + ", " + ypharma + ","
                                        + (xpharma2) + "," + (ypharma2 - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                    }

                                    GuardarEnArchivo("}");
                                    break;

                            }
                        }
                    }
                }

                GuardarEnArchivo("");

                // One less than the width in pixels, giving the last column index for the
                // transform below.
                int baseLineSelect2 = PasarDeMilimetrosAPixels(widthPrinter,dpis) - 1; 

                GuardarEnArchivo("");
                // At dpis 300 the transform gets 6 and last row 149; any other dpis gets 8 and
                // 299. These rows are one less than the draw_init values emitted at the start.
                if (dpis == 300)
                {
                    GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 6, 0, 0,149," + (baseLineSelect2) + ");");
                }
                else
                {
                    GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 8, 0, 0,299," + (baseLineSelect2) + ");");
                }
                

                // The print call is emitted after the transform, so the printed image already
                // holds the objects drawn above.
                GuardarEnArchivo("tijvm_print_image_set(2);");
                // From here on the generated script uses index 1 of imgBuffer.
                GuardarEnArchivo("iteracion=1;");


                //PARTE DE VARIABLES A SUMAR 1 PARA SU SIGUIENTE VUELTA
                for (int i = 0; i < coleccion.Count; i++)
                {

                    // Second pass: only counters emit anything, and each one advances its script
                    // variable once per print, in collection order.
                    if (coleccion[i] is TextCounterAplink)
                    {
                        var textObject = (TextCounterAplink)coleccion[i];

                        // Only a CounterDirection of 1 counts upward. Every other value takes the
                        // downward branch.
                        if (textObject.CounterDirection == 1)  //ASCENDENTE
                        {
                            // Upward counting adds CounterJump while the value is below
                            // CounterEndValue, and otherwise resets to CounterStartValue. Example:
                            // start 1, end 3, jump 1 prints 1, 2, 3, then 1 again.
                            GuardarEnArchivo("if(" + textObject.NombreVariable + "<" + textObject.CounterEndValue + ") {");
                            GuardarEnArchivo("" + textObject.NombreVariable + "=" + textObject.NombreVariable + " + " + textObject.CounterJump + ";");
                            GuardarEnArchivo("}");
                            GuardarEnArchivo("else {");
                            GuardarEnArchivo("" + textObject.NombreVariable + "=" + textObject.CounterStartValue + ";");
                            GuardarEnArchivo("}");

                            int indexSelectVar = Convert.ToInt32(dicVariables[textObject.NombreVariable].Replace("Count", ""));

                        } //ALGORITMO DESCENDENTE
                        else
                        {
                            // Downward counting subtracts CounterJump while the value is above
                            // CounterEndValue, and otherwise resets to CounterStartValue. Example:
                            // start 10, end 8, jump 1 prints 10, 9, 8, then 10 again.
                            GuardarEnArchivo("if(" + textObject.NombreVariable + ">" + textObject.CounterEndValue + ") {");
                            GuardarEnArchivo("" + textObject.NombreVariable + "=" + textObject.NombreVariable + " - " + textObject.CounterJump + ";");
                            GuardarEnArchivo("}");
                            GuardarEnArchivo("else {");
                            GuardarEnArchivo("" + textObject.NombreVariable + "=" + textObject.CounterStartValue + ";");
                            GuardarEnArchivo("}");

                            int indexSelectVar = Convert.ToInt32(dicVariables[textObject.NombreVariable].Replace("Count", ""));
                        }
                    }

                }
            }
        }
    }
}
