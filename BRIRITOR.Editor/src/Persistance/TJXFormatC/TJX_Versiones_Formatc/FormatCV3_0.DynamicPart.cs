/*
 * Generates the dynamic, per-print part of a C-style program that calls tijvm_ functions, handing
 * it to GuardarEnArchivo line by line (below, "emits" means passing a line to GuardarEnArchivo).
 * CrearParteDinamica walks the object list coleccion several times. It draws a first frame, then
 * opens an event loop that steps counters back on abort, redraws and steps them forward on a
 * refresh-time event, and steps them forward again on a done event. Each drawing pass turns
 * counter, variable, date and fixed barcode objects into tijvm_draw_ or tijvm_label_ calls. Their
 * sizes come from cached or freshly rendered bitmaps, and millimetres are converted through
 * PasarDeMilimetrosAPixels at the shared dpis. After the loops it emits writes of the variable and
 * counter values to a format.ini under directorio, then calls DesinstalarFuentes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Persistance.TJXFormatC;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.TJX.Control;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc;

namespace BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc
{
    public partial class FormatCV3_0 : ITJX_ControlFormatc
    {
        /// <summary>
        /// Emits the whole body of the print loop in one call, so the order of the GuardarEnArchivo
        /// calls below is the order of the generated statements. It reads the fields ctrl, printer,
        /// file, coleccion, g, dpis, dicVariables, dicVariablesLeidas and directorio. It also
        /// changes shared state: it may cache bitmaps in ctrl.ColeccionDeObjetos, and it
        /// regenerates imagenBitmapBarcodeTIJ on barcodes in the last redraw pass. A missing key in
        /// dicVariables, or a suffix that is not numeric after stripping Var or Count, throws and
        /// stops the generation part way through the output.
        /// </summary>
        private void CrearParteDinamica()
        {
            // The empty line and the marker line go into the generated text and separate this
            // section from the lines GuardarEnArchivo received before this method ran.
            GuardarEnArchivo("");
            GuardarEnArchivo("// Creación de parte dinamica del formato");
            double anchuraMaximaDelFormato = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.WIDTH.ToString()));
            double alturaMaximaDelFormato = Convert.ToDouble(
            ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.HEIGHT.ToString()));
            // When a format file is set, its own width and total height replace the printer
            // limits. A null or empty file keeps the printer values parsed above.
            if (file != null && file != String.Empty)
            {
                anchuraMaximaDelFormato = Convert.ToDouble(ctrl.getTipoDeAnchuraDeUnFormato(file, -1));
                alturaMaximaDelFormato = Convert.ToDouble(ctrl.getAlturaTotalFormato(file, -1));
            }

            int numeroDeObjetos = coleccion.Count;
            // Both comment lines land in the generated source as text. They have no effect on this
            // C# method or on its control flow.
            GuardarEnArchivo(
                "// Creación del for de la parte dinamica");
            GuardarEnArchivo("// Esto es una prueba para que la apliación se pare");

            // Opens the outer endless loop of the generated program. It is closed by the second
            // brace written right after the outer abort test near the end, so everything emitted
            // until then runs once per cycle of this loop.
            GuardarEnArchivo("while(1){");
            // Printing is started before the first frame is composed. The refresh branch later
            // stops it and starts it again around each rebuilt frame.
            GuardarEnArchivo("tijvm_print_start();");

            // Copies imgStatic into imgDynamic, so the frame starts from the static background.
            // The dynamic objects below are drawn onto this fresh copy instead of on top of an
            // earlier frame's text.
            GuardarEnArchivo("tijvm_image_replicate(imgDynamic, imgStatic);");
            GuardarEnArchivo("");

            // First drawing pass over coleccion, in list order, so objects are emitted in the
            // order they are stored. The counter test and the variable test are separate if
            // statements, so each object is checked against both. The date and barcode tests sit
            // in the else of the variable test.
            for (int iden = 0; iden < coleccion.Count; iden++)
            {
                BaseObject obj = coleccion[iden];
                GuardarEnArchivo("");
                // Counters are printed from the generated C variable named by NombreVariable,
                // after formatting it into buffer. The printed value therefore follows the counter
                // arithmetic emitted later in the event loop, not the value the counter had at
                // generation time.
                if (coleccion[iden] is TextCounterAplink)
                {
                    GuardarEnArchivo("//CONTADORES (OBJETOS CONTADOR)");
                    GuardarEnArchivo("");
                    String identificador = String.Empty;
                    TextCounterAplink contador = (TextCounterAplink)coleccion[iden];
                    String rotacion;
                    // Maps the rotation enum to the degree text used in
                    // tijvm_draw_set_font_orientation and in the corner switch below. Any value
                    // other than Rotate_0, Rotate_90 or Rotate_180 becomes 270.
                    if (contador.Rotation == RotationAngle.Rotate_0)
                        rotacion = "0";
                    else if (contador.Rotation == RotationAngle.Rotate_90)
                        rotacion = "90";
                    else if (contador.Rotation == RotationAngle.Rotate_180)
                        rotacion = "180";
                    else
                        rotacion = "270";
                    // Both sizes start at zero and are filled from whichever bitmap the lookup
                    // below settles on.
                    double altura = 0;
                    double anchura = 0;
                    // The 20 by 10 bitmap is only a starting value. In this branch one of the
                    // three cases below always assigns imagen, because obj1 is the same element
                    // already known to be a counter.
                    Bitmap imagen = new Bitmap(20, 10);

                    // g wins whenever it is set, even if the object already has
                    // a bitmap. Next comes the bitmap from ctrl.getObject, and only then a fresh
                    // render.
                    if (g != null)
                        imagen = ctrl.getImage(contador, g);
                    else if (ctrl.getObject(contador.intIdOrden) != null && ctrl.getObject(contador.intIdOrden).Bitmap != null)
                        imagen = ctrl.getObject(contador.intIdOrden).Bitmap;
                    else {
                        // Fallback when there is no Graphics and no cached bitmap. The text is
                        // rendered to a bitmap and stored back with setObjectAndBitmap under
                        // intIdOrden, the same key getObject is queried with, so later passes over
                        // this object can take the cached branch.
                        BaseObject obj1 = coleccion[iden];
                        if (obj1 is TextCounterAplink) {
                            imagen = ctrl.getObjetoTextocomoBitmap(null, (TextObject)obj1);
                            ctrl.ColeccionDeObjetos.setObjectAndBitmap((int)obj1.intIdOrden, obj1, imagen);
                        }
                    }

                    // Bitmap pixels are divided by 180, and the results are later passed to
                    // PasarDeMilimetrosAPixels as millimetre values. For a 360 by 90 bitmap,
                    // anchura is 2 and altura is 0.5.
                    altura = Convert.ToDouble(imagen.Height) / Convert.ToDouble(180);
                    anchura = Convert.ToDouble(imagen.Width) / Convert.ToDouble(180);
                    // Start corner in printer pixels at the shared dpis. PasarDeMilimetrosAPixels
                    // returns an integral type, because it is assigned to int w further down. PosX
                    // and PosY therefore hold whole numbers and print without a decimal part when
                    // concatenated.
                    double PosX = PasarDeMilimetrosAPixels(contador.PositionX, dpis);
                    double PosY = PasarDeMilimetrosAPixels(contador.PositionY, dpis);
                    double PosXf = 0;
                    double PosYf = 0;

                    // Computes the opposite corner of the text rectangle as the start corner plus
                    // the rotated extent. With anchura 2 and altura 0.5, case 0 adds the pixels of
                    // 2 mm across and 0.5 mm down. Case 90 swaps them, adding 0.5 across and 2
                    // down.
                    switch (rotacion)
                    {
                        case "0":
                            PosXf = PosX + PasarDeMilimetrosAPixels(anchura, dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels(altura, dpis);
                            break;
                        case "90":
                            PosXf = PosX + PasarDeMilimetrosAPixels(altura, dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels(anchura, dpis);
                            break;
                        case "180":
                            // For 180 degrees the extents handed to the conversion are four times
                            // the width and three times the height: 8 and 1.5 for the 360 by 90
                            // example.
                            PosXf = PosX + PasarDeMilimetrosAPixels((anchura * 4), dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels((altura * 3), dpis);
                            break;
                        case "270":
                            // For 270 degrees the width is kept and the height is tripled, so the
                            // 360 by 90 example passes 2 and 1.5.
                            PosXf = PosX + PasarDeMilimetrosAPixels(anchura, dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels((altura * 3), dpis);
                            break;
                    }

                    // Emits a C sprintf that formats the counter into buffer, with width and
                    // precision both equal to CounterMinimumDigits. With 5 the format is %5.5d, so
                    // a C value of 42 becomes 00042, because integer precision pads with leading
                    // zeros.
                    GuardarEnArchivo(
                    "sprintf(buffer,\"%" + contador.CounterMinimumDigits + "." +
                    contador.CounterMinimumDigits + "d\"," +
                    contador.NombreVariable + ");");
                    // The fallback font name strips spaces from fuente and joins it with
                    // underscores to the printer's horizontal resolution, its vertical resolution
                    // and tamano. Sans Serif at 300 by 300 with size 12 gives
                    // SansSerif_300_300_12. A null fuente throws here.
                    String fuentePostscriptTIJ = contador.fuente.Replace(" ", "");
                    fuentePostscriptTIJ = fuentePostscriptTIJ + "_" +
                                printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" +
                                printer.PMAQUINA.RESOLUCION_VERTICAL + "_" +
                                contador.tamano;
                    // A font name already recorded as sent to the printer wins over the built
                    // name. A null or empty value falls back to the built one.
                    if ((contador.nombreDeLaFuenteEnviadaAlTJX != null &&
                                !(contador.nombreDeLaFuenteEnviadaAlTJX == String.Empty)))
                    {
                        string nombrePostscript = contador.nombreDeLaFuenteEnviadaAlTJX;

                        GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                        nombrePostscript + "\");");
                    }
                    else
                        GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                        fuentePostscriptTIJ + "\");");
                    // The orientation line is emitted after the font name and before the draw
                    // call, so the rotation applies to this object's text in the generated
                    // sequence.
                    GuardarEnArchivo(
                    "tijvm_draw_set_font_orientation(" +
                    rotacion + ");");

                    // Printable is compared through its lower-cased text, so any value whose
                    // string form is yes, in any casing, prints. Otherwise the font and
                    // orientation lines are still emitted, but no text is drawn.
                    if (contador.Printable.ToString().ToLower().Equals("yes"))
                    {
                        // Draws buffer inside the rectangle from (PosX, PosY) to (PosXf, PosYf).
                        // buffer is shared by all counters, and each counter's sprintf is emitted
                        // right before its own draw call, so every draw uses that counter's value.
                        GuardarEnArchivo(
                            "tijvm_draw_out_text_rect(" +
                            PosX + "," +
                            PosY + "," +
                            PosXf + "," +
                            PosYf + "," +
                            "buffer" + ");");
                    }
                }

                // Variable objects: on every frame the generated code reads the value into the C
                // variable NombreVariable with tijvm_varnew_var_read. It then draws that variable
                // directly, with no sprintf.
                if (coleccion[iden] is TextVariableAplink)
                {
                    {
                        GuardarEnArchivo("//VARIABLES (OBJETOS VARIABLES)");
                        GuardarEnArchivo("");
                        String identificador = String.Empty;
                        TextVariableAplink variable = (TextVariableAplink)coleccion[iden];


                        // The slot number comes from the dicVariables entry with every Var removed
                        // and the rest parsed, so Var3 yields 3. A NombreVariable missing from
                        // dicVariables throws KeyNotFoundException, and a remainder that is not an
                        // integer throws FormatException.
                        int identi = Convert.ToInt32(dicVariables[variable.NombreVariable].Replace("Var", ""));
                        // With Var3 the emitted line is tijvm_varnew_var_read(3,NombreVariable).
                        // Because it sits inside the per-frame drawing, the read runs again each
                        // time this code is reached.
                        GuardarEnArchivo(
                        "tijvm_varnew_var_read(" + identi.ToString() + "," + variable.NombreVariable + ");");
                        String rotacion;
                        // Same rotation mapping as for counters, with every unlisted enum value
                        // becoming 270.
                        if (variable.Rotation == RotationAngle.Rotate_0)
                            rotacion = "0";
                        else if (variable.Rotation == RotationAngle.Rotate_90)
                            rotacion = "90";
                        else if (variable.Rotation == RotationAngle.Rotate_180)
                            rotacion = "180";
                        else
                            rotacion = "270";
                        double altura = 0;
                        double anchura = 0;
                        Bitmap imagen = new Bitmap(20, 10);

                        // The bitmap lookup follows the counter order: the Graphics g first, then
                        // the bitmap cached on the object, then a fresh render that is stored for
                        // later passes.
                        if (g != null)
                            imagen = ctrl.getImage(variable, g);
                        else if (ctrl.getObject(variable.intIdOrden) != null && ctrl.getObject(variable.intIdOrden).Bitmap != null)
                            imagen = ctrl.getObject(variable.intIdOrden).Bitmap;
                        else {
                            BaseObject obj1 = coleccion[iden];
                            if (obj1 is TextVariableAplink) {
                                imagen = ctrl.getObjetoTextocomoBitmap(null, (TextObject)obj1);


                                ctrl.ColeccionDeObjetos.setObjectAndBitmap((int)obj1.intIdOrden, obj1, imagen);
                            }
                        }

                        // Size uses the same 180 divisor as counters, so the rectangle arithmetic
                        // below matches theirs for equal bitmaps.
                        altura = Convert.ToDouble(imagen.Height) / Convert.ToDouble(180);
                        anchura = Convert.ToDouble(imagen.Width) / Convert.ToDouble(180);

                        // Start corner of the variable at dpis; like the counter values, it holds
                        // whole numbers.
                        double PosX = PasarDeMilimetrosAPixels(variable.PositionX, dpis);

                        double PosY = PasarDeMilimetrosAPixels(variable.PositionY, dpis);

                        double PosXf = 0;
                        double PosYf = 0;

                        // Same corner rules as for counters, including the 4 and 3 multipliers for
                        // 180 degrees and the tripled height for 270. Only the emitted draw call
                        // differs.
                        switch (rotacion)
                        {
                            case "0":
                                PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                PosYf = PosY + (PasarDeMilimetrosAPixels(altura, dpis));
                                break;
                            case "90":
                                PosXf = PosX + (PasarDeMilimetrosAPixels(altura, dpis));
                                PosYf = PosY + (PasarDeMilimetrosAPixels(anchura, dpis));
                                break;
                            case "180":
                                PosXf = PosX + (PasarDeMilimetrosAPixels((anchura * 4), dpis));
                                PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                break;
                            case "270":
                                PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                break;

                        }
                        ctrl.str2utf8(variable.text);
                        // Fallback font name built from fuente, both printer resolutions and
                        // tamano, the same way as for counters.
                        String fuentePostscriptTIJ = variable.fuente.Replace(" ", "");
                        fuentePostscriptTIJ = fuentePostscriptTIJ + "_" +
                                printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" +
                                printer.PMAQUINA.RESOLUCION_VERTICAL + "_" +
                                variable.tamano;

                        // A font name recorded as sent to the printer takes precedence, as for
                        // counters.
                        if ((variable.nombreDeLaFuenteEnviadaAlTJX != null &&
                                !(variable.nombreDeLaFuenteEnviadaAlTJX == String.Empty)))
                        {
                            string nombrePostscript = variable.nombreDeLaFuenteEnviadaAlTJX;

                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                nombrePostscript + "\");");
                        }
                        else
                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                fuentePostscriptTIJ + "\");");

                        GuardarEnArchivo(
                        "tijvm_draw_set_font_orientation(" +
                        rotacion + ");");
                        // Only variable objects set the draw colour to 0 before drawing. Counters
                        // and dates keep whatever colour the generated code last set.
                        GuardarEnArchivo("tijvm_draw_set_color(0);");
                        if (variable.Printable.ToString().ToLower().Equals("yes"))
                        {
                            // Coordinates go through Convert.ToInt32 here. Since they already hold
                            // whole numbers, the output matches the plain concatenation used for
                            // counters. The last argument is the C variable filled by the var_read
                            // call above.
                            GuardarEnArchivo(
                                "tijvm_draw_out_text_rect(" +
                                Convert.ToInt32(PosX) + "," +
                                Convert.ToInt32(PosY) + "," +
                                Convert.ToInt32(PosXf) + "," +
                                Convert.ToInt32(PosYf) + "," +
                                variable.NombreVariable + ");");
                        }
                    }

                }
                else
                {

                    // Date objects take the printer's current date and time on every frame. The
                    // value is optionally shifted by an expiry offset, formatted into dateini and
                    // drawn.
                    if ((coleccion[iden] is TextDateTimeAplink))
                    {
                        {
                            GuardarEnArchivo("//FECHAS SOLO DATES (OBJETOS DATETIME)");
                            GuardarEnArchivo("");
                            TextDateTimeAplink fecha = (TextDateTimeAplink)coleccion[iden];
                            String rotacion;
                            // Rotation text for the date, with the same fallback to 270.
                            if (fecha.Rotation == RotationAngle.Rotate_0)
                                rotacion = "0";
                            else if (fecha.Rotation == RotationAngle.Rotate_90)
                                rotacion = "90";
                            else if (fecha.Rotation == RotationAngle.Rotate_180)
                                rotacion = "180";
                            else
                                rotacion = "270";
                            double altura = 0;
                            double anchura = 0;
                            // Same three-way bitmap lookup as for the text objects above, caching
                            // a fresh render with setObjectAndBitmap.
                            Bitmap imagen = new Bitmap(20, 10);

                            if (g != null)
                                imagen = ctrl.getImage(fecha, g);
                            else if (ctrl.getObject(fecha.intIdOrden) != null && ctrl.getObject(fecha.intIdOrden).Bitmap != null)
                                imagen = ctrl.getObject(fecha.intIdOrden).Bitmap;
                            else {
                                BaseObject obj1 = coleccion[iden];
                                if (obj1 is TextDateTimeAplink) {
                                    imagen = ctrl.getObjetoTextocomoBitmap(null, (TextObject)obj1);


                                    ctrl.ColeccionDeObjetos.setObjectAndBitmap((int)obj1.intIdOrden, obj1, imagen);
                                }

                            }


                            // Pixel size divided by 180, as for counters and variables.
                            altura = Convert.ToDouble(imagen.Height) / Convert.ToDouble(180);
                            anchura = Convert.ToDouble(imagen.Width) / Convert.ToDouble(180);

                            double PosX = PasarDeMilimetrosAPixels(fecha.PositionX, dpis);
                            double PosY = PasarDeMilimetrosAPixels(fecha.PositionY, dpis);



                            double PosXf = 0;
                            double PosYf = 0;

                            // End corner by rotation, with the same multipliers as the counter
                            // case.
                            switch (rotacion)
                            {
                                case "0":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels(altura, dpis));
                                    break;
                                case "90":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels(altura, dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels(anchura, dpis));
                                    break;
                                case "180":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels((anchura * 4), dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                    break;
                                case "270":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                    break;

                            }

                            // The emitted braces make a C block, so year, month, day, hour,
                            // minutes and seconds are declared fresh for each date object. Without
                            // the block, a second date object would redeclare the same names in
                            // one scope, which C rejects.
                            GuardarEnArchivo("{");
                            GuardarEnArchivo("int year, month, day, hour, minutes, seconds;");
                            // Fills the six locals with the current date and time before any
                            // offset is applied.
                            GuardarEnArchivo("tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");

                            // offsetCaducidad is embedded as a literal number in the generated
                            // call, so a changed offset only takes effect once this code is
                            // generated again.
                            int numero = fecha.offsetCaducidad;

                            String unidadCaducidad = fecha.UnidadCaducidad;
                            // UnidadCaducidad picks the unit: 3 adds days, 4 months and 5 years,
                            // writing the result back into year, month and day. Any other value,
                            // including null, emits no shift. With offset 30 and unit 3 the line
                            // is tijvm_datetime_add_days(year,month,day,30,&year,&month,&day).
                            switch (unidadCaducidad)
                            {
                                case "3":
                                    GuardarEnArchivo("tijvm_datetime_add_days(" +
                                    "year,month,day," + numero.ToString() + "" +
                                    ",&year,&month,&day);");
                                    break;

                                case "4":
                                    GuardarEnArchivo("tijvm_datetime_add_months(" +
                                    "year,month,day," + numero.ToString() + "" +
                                    ",&year,&month,&day);");
                                    break;

                                case "5":
                                    GuardarEnArchivo("tijvm_datetime_add_years(" +
                                    "year,month,day," + numero.ToString() + "" +
                                    ",&year,&month,&day);");
                                    break;
                            }

                            // Both branches convert FormatoFecha with crearFormatoFechas and emit
                            // the same tijvm_datetime_str_get line, so the d, M or y check does
                            // not change the output. FormatoFecha must not be null, since Contains
                            // is called on it.
                            if (fecha.FormatoFecha.Contains("d") || fecha.FormatoFecha.Contains("M") || fecha.FormatoFecha.Contains("y"))
                            {
                                String formatoDeFechaFinal = crearFormatoFechas(fecha.FormatoFecha.ToString());
                                GuardarEnArchivo("dateini = tijvm_datetime_str_get(\"" + formatoDeFechaFinal.ToString() + "\", year, month, day, hour, minutes, seconds);");
                            }
                            else
                            {
                                String formatoDeFechaFinal = crearFormatoFechas(fecha.FormatoFecha.ToString());
                                GuardarEnArchivo("dateini = tijvm_datetime_str_get(\"" + formatoDeFechaFinal + "\", year, month, day, hour, minutes, seconds);");
                            }
                            // Closes the C block. dateini is assigned inside the block and read by
                            // the draw call after it, so it lives outside the block while the six
                            // locals do not.
                            GuardarEnArchivo("}");


                            // Fallback font name for the date, built from fuente, both resolutions
                            // and tamano.
                            String fuentePostscriptTIJ = fecha.fuente.Replace(" ", "");
                            fuentePostscriptTIJ = fuentePostscriptTIJ + "_" +
                                printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" +
                                printer.PMAQUINA.RESOLUCION_VERTICAL + "_" +
                                fecha.tamano;

                            // The font name recorded as sent to the printer wins here as well.
                            if ((fecha.nombreDeLaFuenteEnviadaAlTJX != null &&
                                        !(fecha.nombreDeLaFuenteEnviadaAlTJX == String.Empty)))
                            {
                                string nombrePostscript = fecha.nombreDeLaFuenteEnviadaAlTJX;

                                GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                    nombrePostscript + "\");");
                            }
                            else
                                GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                    fuentePostscriptTIJ + "\");");


                            // Orientation is set before the draw call, using the degree text
                            // chosen above.
                            GuardarEnArchivo(
                            "tijvm_draw_set_font_orientation(" +
                            rotacion + ");");
                            // Draws dateini when Printable reads as yes. The start corner is
                            // computed again with PasarDeMilimetrosAPixels on the same position
                            // and dpis, which gives the same values as PosX and PosY.
                            if (fecha.Printable.ToString().ToLower().Equals("yes"))
                            {
                                GuardarEnArchivo(
                                    "tijvm_draw_out_text_rect(" +
                                    PasarDeMilimetrosAPixels(fecha.PositionX, dpis) + "," +
                                    PasarDeMilimetrosAPixels(fecha.PositionY, dpis) + "," +
                                    PosXf + "," +
                                    PosYf + "," +

                                    "dateini);");
                            }
                        }
                    }
                    else if (coleccion[iden] is BarcodeFormulaAplink && coleccion[iden] is iBarcodeObject) {

                        // For barcode objects that are also iBarcodeObject, the TIJ barcode image
                        // is fetched first, because its pixel size determines the emitted
                        // rectangle.
                        Bitmap miImagen = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)coleccion[iden], null);

                        BarcodeFormulaAplink barcode = (BarcodeFormulaAplink)coleccion[iden];
                        // Only barcodes marked Fijo are emitted in this pass. Any other
                        // tipoDeCodigoVariableOFijo value produces no lines here, apart from
                        // nothing at all for that object.
                        if (barcode.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                        {
                            // Copies the image size through Convert.ToInt16, so a side longer than
                            // 32767 pixels throws OverflowException.
                            Size tamanoImagen = new Size(Convert.ToInt16(miImagen.Width), Convert.ToInt16(miImagen.Height));
                            if (barcode.formatDatamatrix != null && barcode.formatDatamatrix == "Auto")
                            {
                                // For the Auto datamatrix format the size is scaled by 180 /
                                // 102.25 and rounded. A 102-pixel side gives 179.56, which
                                // Convert.ToInt16 rounds to 180.
                                tamanoImagen = new Size(Convert.ToInt16(miImagen.Width * 180 / 102.25), Convert.ToInt16(miImagen.Height * 180 / 102.25));
                            }
                            // new Bitmap(image, size) draws the image at the new size. When the
                            // format is not Auto, the size is unchanged and this only yields a
                            // copy.
                            miImagen = new Bitmap(miImagen, tamanoImagen);

                            // A zero horizontal resolution is replaced with 96 by 96, so the
                            // divisions below get a nonzero divisor. Only the horizontal value is
                            // tested, but SetResolution sets both.
                            if (miImagen.HorizontalResolution == 0)
                                miImagen.SetResolution(96, 96);
                            // Height in millimetres: pixels over dots per inch gives inches, and
                            // multiplying by 2.54 and then 10 gives millimetres. A 96-pixel height
                            // at 96 dpi is 1 inch, which is 25.4 mm.
                            double valor = Convert.ToDouble(miImagen.Height) / Convert.ToDouble(miImagen.VerticalResolution);
                            valor = valor * 2.54;
                            valor = valor * 10;


                            // Width is converted the same way, using the horizontal resolution.
                            double valor2 = Convert.ToDouble(miImagen.Width) / Convert.ToDouble((miImagen.HorizontalResolution));
                            valor2 = valor2 * 2.54;
                            valor2 = valor2 * 10;

                            // Both millimetre sizes go back to printer pixels at
                            // RESOLUCION_VERTICAL, for width and height alike, rather than at the
                            // dpis used for positions.
                            int w = PasarDeMilimetrosAPixels(valor2, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                            int h = PasarDeMilimetrosAPixels(valor, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));

                            BarcodeFormulaAplink barcode1 = (BarcodeFormulaAplink)coleccion[iden];

                            // The text of SymbologyTIJ picks the label call. Most cases are
                            // numeric strings, while EAN-8 and EAN-13 match the texts EAN - 8 and
                            // EAN - 13 with spaces. An unmatched value emits only the blank line.
                            String simbo = barcode1.SymbologyTIJ.ToString();
                            GuardarEnArchivo("");
                            switch (simbo)
                            {
                                // Case 8 emits tijvm_label_code39. Its coordinates go out in the
                                // order Y1, X1, Y2 minus 2, X2, unlike the X-first order of the
                                // EAN calls.
                                case "8":
                                    // Each case wraps its output in a C block, so any names
                                    // declared by the text lines stay local to this barcode and
                                    // several barcodes can emit the same names.
                                    GuardarEnArchivo("{");
                                    // calcularTextoDeUnbarcode returns lines of generated code,
                                    // which are emitted verbatim inside the block. When it returns
                                    // an array, the label call passes the C name str instead of a
                                    // literal, so str must hold the text by then.
                                    string[] textoMostradoPorElBarCodigoCODE_BAR = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoCODE_BAR != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoCODE_BAR) {
                                        GuardarEnArchivo(caracter.ToString());
                                    }

                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    // The start corner is the barcode position at dpis, and the
                                    // end corner adds the w and h computed above.
                                    long intPosX1COE_BAR = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1CODE_BAR = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2CODE_BAR = intPosX1COE_BAR + w;
                                    long intPosY2CODE_BAR = intPosY1CODE_BAR + h;

                                    // With both the text lines and code present, the call passes
                                    // str. Otherwise code is written as a quoted literal, and a
                                    // null code becomes an empty literal, because string
                                    // concatenation treats null as empty.
                                    if (textoMostradoPorElBarCodigoCODE_BAR != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code39(str, " +
                                            intPosY1CODE_BAR + ", " +
                                            intPosX1COE_BAR + "," +
                                            (intPosY2CODE_BAR - 2) + "," +
                                            intPosX2CODE_BAR + "," +
                                            "0, 1, 0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_code39(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosY1CODE_BAR + ", " +
                                            intPosX1COE_BAR + "," +
                                            (intPosY2CODE_BAR - 2) + "," +
                                            intPosX2CODE_BAR + "," +
                                            "0, 1, 0,1,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Case EAN - 8 emits tijvm_label_ean in X1, Y1, X2, Y2 order, with
                                // the bottom edge raised by 2 pixels.
                                case "EAN - 8":
                                    GuardarEnArchivo("{");
                                    // The text lines are fetched separately in each case, so they
                                    // always land inside that case's block.
                                    string[] textoMostradoPorElBarCodigoEAN8 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoEAN8 != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoEAN8)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosX1EAN8 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosY1EAN8 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosY2EAN8 = intPosX1PosX1EAN8 + w;
                                    long intPosY2PosY2EAN8 = intPosY1PosY1EAN8 + h;

                                    // The choice between str and the literal follows the same rule
                                    // as the code39 case: both the array and code must be present
                                    // to use str.
                                    if (textoMostradoPorElBarCodigoEAN8 != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(str, " +
                                            intPosX1PosX1EAN8 + ", " +
                                            intPosY1PosY1EAN8 + "," +
                                            intPosX2PosY2EAN8 + "," +
                                            (intPosY2PosY2EAN8 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosX1EAN8 + ", " +
                                            intPosY1PosY1EAN8 + "," +
                                            intPosX2PosY2EAN8 + "," +
                                            (intPosY2PosY2EAN8 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // EAN - 13 emits the same tijvm_label_ean call shape as EAN - 8.
                                // The two differ only through the text lines and the code.
                                case "EAN - 13":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoEAN13 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoEAN13 != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoEAN13)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXEAN13 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1EAN13 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2EAN13 = intPosX1PosXEAN13 + w;
                                    long intPosY2EAN13 = intPosY1EAN13 + h;

                                    if (textoMostradoPorElBarCodigoEAN13 != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(str, " +
                                            intPosX1PosXEAN13 + ", " +
                                            intPosY1EAN13 + "," +
                                            intPosX2EAN13 + "," +
                                            (intPosY2EAN13 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXEAN13 + ", " +
                                            intPosY1EAN13 + "," +
                                            intPosX2EAN13 + "," +
                                            (intPosY2EAN13 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Case 20 emits tijvm_label_code128 in the same Y-first coordinate
                                // order as the code39 case.
                                case "20":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoEAN128 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoEAN128 != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoEAN128)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXEAN128 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYEAN128 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYEAN128 = intPosX1PosXEAN128 + w;
                                    long intPosY2PosYEAN128 = intPosY1PosYEAN128 + h;

                                    // Example: with the start at (100, 40), w 300 and h 80, the
                                    // call receives 40, 100, 118, 400 in that order.
                                    if (textoMostradoPorElBarCodigoEAN128 != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code128(str, " +
                                            intPosY1PosYEAN128 + ", " +
                                            intPosX1PosXEAN128 + "," +
                                            (intPosY2PosYEAN128 - 2) + "," +
                                            intPosX2PosYEAN128 + "," +
                                            "0, 1, 0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                   "tijvm_label_code128(\"" +
                                       (barcode1.code) + "\", " +
                                       intPosY1PosYEAN128 + ", " +
                                       intPosX1PosXEAN128 + "," +
                                       (intPosY2PosYEAN128 - 2) + "," +
                                       intPosX2PosYEAN128 + "," +
                                       "0, 1, 0,1,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Case 16 emits a tijvm_label_ean call with the same coordinates
                                // and trailing arguments as the EAN cases.
                                case "16":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoMAXICODE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoMAXICODE != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoMAXICODE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXMAXICODE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYMAXICODE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYMAXICODE = intPosX1PosXMAXICODE + w;
                                    long intPosY2PosYMAXICODE = intPosY1PosYMAXICODE + h;

                                    if (textoMostradoPorElBarCodigoMAXICODE != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(str, " +
                                            intPosX1PosXMAXICODE + ", " +
                                            intPosY1PosYMAXICODE + "," +
                                            intPosX2PosYMAXICODE + "," +
                                            (intPosY2PosYMAXICODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXMAXICODE + ", " +
                                            intPosY1PosYMAXICODE + "," +
                                            intPosX2PosYMAXICODE + "," +
                                            (intPosY2PosYMAXICODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Case 58 emits tijvm_label_qr. It is the only case that adds half
                                // of w and h, so its rectangle is half the measured size in each
                                // direction.
                                case "58":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoQR_CODE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoQR_CODE != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoQR_CODE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXQR_CODE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYQR_CODE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    // w and h are ints, so the halves are truncated: 201 becomes
                                    // 100. With w and h 200 at start (100, 50), the end corner is
                                    // (200, 150), emitted as 200 and 148.
                                    long intPosX2PosYQR_CODE = intPosX1PosXQR_CODE + (w / 2);
                                    long intPosY2PosYQR_CODE = intPosY1PosYQR_CODE + (h / 2);

                                    if (textoMostradoPorElBarCodigoQR_CODE != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_qr(str, " +
                                            intPosX1PosXQR_CODE + ", " +
                                            intPosY1PosYQR_CODE + "," +
                                            intPosX2PosYQR_CODE + "," +
                                            (intPosY2PosYQR_CODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_qr(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXQR_CODE + ", " +
                                            intPosY1PosYQR_CODE + "," +
                                            intPosX2PosYQR_CODE + "," +
                                            (intPosY2PosYQR_CODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Case 71 emits tijvm_label_datamatrix. It is the only case that
                                // lengthens the rectangle, adding 10 pixels to the bottom edge. It
                                // also passes the rotation and a mode that
                                // ctrl.getModeSegunDatamatrixFormat derives from formatDatamatrix.
                                case "71":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoDATAMATRIX = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoDATAMATRIX != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoDATAMATRIX)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXDATAMATRIX = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYDATAMATRIX = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYDATAMATRIX = intPosX1PosXDATAMATRIX + w;
                                    long intPosY2PosYDATAMATRIX = intPosY1PosYDATAMATRIX + h;

                                    // rotacionDatamatrix starts at 0. An enum value outside the
                                    // four listed keeps 0, instead of falling to 270 as the text
                                    // objects do.
                                    String rotacionDatamatrix = "0";
                                    switch (barcode1.Rotation) {
                                        case RotationAngle.Rotate_0:
                                            rotacionDatamatrix = "0";
                                            break;
                                        case RotationAngle.Rotate_90:
                                            rotacionDatamatrix = "90";
                                            break;
                                        case RotationAngle.Rotate_180:
                                            rotacionDatamatrix = "180";
                                            break;
                                        case RotationAngle.Rotate_270:
                                            rotacionDatamatrix = "270";
                                            break;
                                    }

                                    switch (barcode1.Rotation) {
                                        case RotationAngle.Rotate_0:
                                            rotacionDatamatrix = "0";
                                            break;
                                        case RotationAngle.Rotate_90:
                                            rotacionDatamatrix = "90";
                                            break;
                                        case RotationAngle.Rotate_180:
                                            rotacionDatamatrix = "180";
                                            break;
                                        case RotationAngle.Rotate_270:
                                            rotacionDatamatrix = "270";
                                            break;
                                    }
                                    // Example: a start of (10, 20) with w and h 50 gives the
                                    // corner 60 and 80 in the call. Rotate_90 writes 90 as the
                                    // rotation argument.
                                    if (textoMostradoPorElBarCodigoDATAMATRIX != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_datamatrix(str, " +
                                            intPosX1PosXDATAMATRIX + ", " +
                                            intPosY1PosYDATAMATRIX + "," +
                                            intPosX2PosYDATAMATRIX + "," +
                                            (intPosY2PosYDATAMATRIX + 10) + "," +
                                            rotacionDatamatrix + ", " +
                                            ctrl.getModeSegunDatamatrixFormat(barcode1.formatDatamatrix) + ", 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_datamatrix(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXDATAMATRIX + ", " +
                                            intPosY1PosYDATAMATRIX + "," +
                                            intPosX2PosYDATAMATRIX + "," +
                                            (intPosY2PosYDATAMATRIX + 10) + "," +
                                            rotacionDatamatrix + ", " +
                                            ctrl.getModeSegunDatamatrixFormat(barcode1.formatDatamatrix) + ", 2,-2,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Case 3 emits tijvm_label_code25 with BARCODE_C25INTER, in
                                // Y-first order.
                                case "3":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE = calcularTextoDeUnbarcode(barcode1);
                                    // Here the text lines are emitted only when both the array and
                                    // code are present. The call below picks str whenever the
                                    // array is present, so with a null code the block holds no
                                    // text lines but still passes str.
                                    if (textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXINTERLEAVED_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYINTERLEAVED_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYINTERLEAVED_TWO_OF_FIVE = intPosX1PosXINTERLEAVED_TWO_OF_FIVE + w;
                                    long intPosY2PosYINTERLEAVED_TWO_OF_FIVE = intPosY1PosYINTERLEAVED_TWO_OF_FIVE + h;

                                    // The literal branch runs only when calcularTextoDeUnbarcode
                                    // returned null.
                                    if (textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(str," +
                                            intPosY1PosYINTERLEAVED_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINTERLEAVED_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINTERLEAVED_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINTERLEAVED_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25INTER,0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(\"" +
                                            (barcode1.code) + "\"," +
                                            intPosY1PosYINTERLEAVED_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINTERLEAVED_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINTERLEAVED_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINTERLEAVED_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25INTER,0,1,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Case 7 emits the same code25 call shape, but with BARCODE_C25IND
                                // in place of BARCODE_C25INTER.
                                case "7":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE = calcularTextoDeUnbarcode(barcode1);
                                    // The same guard pairing as case 3 applies: the text lines
                                    // need code, but the str choice below does not.
                                    if (textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXINDUSTRIAL_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYINDUSTRIAL_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYINDUSTRIAL_TWO_OF_FIVE = intPosX1PosXINDUSTRIAL_TWO_OF_FIVE + w;
                                    long intPosY2PosYINDUSTRIAL_TWO_OF_FIVE = intPosY1PosYINDUSTRIAL_TWO_OF_FIVE + h;

                                    if (textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(str, " +
                                            intPosY1PosYINDUSTRIAL_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINDUSTRIAL_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINDUSTRIAL_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINDUSTRIAL_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25IND,0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosY1PosYINDUSTRIAL_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINDUSTRIAL_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINDUSTRIAL_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINDUSTRIAL_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25IND,0,1,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Case 89 emits tijvm_label_itf14 in X-first order, with trailing
                                // arguments that differ from the EAN ones in the third value.
                                case "89":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoITF14 = calcularTextoDeUnbarcode(barcode1);
                                    // As in the code25 cases, code must be present for the text
                                    // lines to be emitted.
                                    if (textoMostradoPorElBarCodigoITF14 != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoITF14)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXITF14 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYITF14 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYITF14 = intPosX1PosXITF14 + w;
                                    long intPosY2PosYITF14 = intPosY1PosYITF14 + h;

                                    // str is used whenever the array is present, whatever code
                                    // holds.
                                    if (textoMostradoPorElBarCodigoITF14 != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_itf14(str, " +
                                            intPosX1PosXITF14 + ", " +
                                            intPosY1PosYITF14 + "," +
                                            intPosX2PosYITF14 + "," +
                                            (intPosY2PosYITF14 - 2) + "," +
                                            "0, 0, 0,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_itf14(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXITF14 + ", " +
                                            intPosY1PosYITF14 + "," +
                                            intPosX2PosYITF14 + "," +
                                            (intPosY2PosYITF14 - 2) + "," +
                                            "0, 0, 0,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Case 135 emits tijvm_label_upc with BARCODE_UPCA and the bottom
                                // edge raised by 2.
                                case "135":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoUPCA = calcularTextoDeUnbarcode(barcode1);
                                    // The same guard pairing as the code25 and itf14 cases
                                    // applies.
                                    if (textoMostradoPorElBarCodigoUPCA != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoUPCA)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXUPCA = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYUPCA = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYUPCA = intPosX1PosXUPCA + w;
                                    long intPosY2PosYUPCA = intPosY1PosYUPCA + h;

                                    // Both branches end with the same argument tail, so only the
                                    // first argument differs between them.
                                    if (textoMostradoPorElBarCodigoUPCA != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(str, " +
                                            intPosX1PosXUPCA + ", " +
                                            intPosY1PosYUPCA + "," +
                                            intPosX2PosYUPCA + "," +
                                            (intPosY2PosYUPCA - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCA,0,-2);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXUPCA + ", " +
                                            intPosY1PosYUPCA + "," +
                                            intPosX2PosYUPCA + "," +
                                            (intPosY2PosYUPCA - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCA,0,-2);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Case 136 emits the same tijvm_label_upc call shape with
                                // BARCODE_UPCE.
                                case "136":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoUPC_E = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoUPC_E != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoUPC_E)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosUPC_E = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYUPC_E = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYUPC_E = intPosX1PosUPC_E + w;
                                    long intPosY2PosYUPC_E = intPosY1PosYUPC_E + h;

                                    if (textoMostradoPorElBarCodigoUPC_E != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(str, " +
                                            intPosX1PosUPC_E + ", " +
                                            intPosY1PosYUPC_E + "," +
                                            intPosX2PosYUPC_E + "," +
                                            (intPosY2PosYUPC_E - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCE,0,-2);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosUPC_E + ", " +
                                            intPosY1PosYUPC_E + "," +
                                            intPosX2PosYUPC_E + "," +
                                            (intPosY2PosYUPC_E - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCE,0,-2);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Case 51 emits tijvm_label_pharma with BARCODE_PHARMA, in X-first
                                // order.
                                case "51":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElPHARMACODE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElPHARMACODE != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElPHARMACODE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXPHARMACODE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYPHARMACODE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYPHARMACODE = intPosX1PosXPHARMACODE + w;
                                    long intPosY2PosYPHARMACODE = intPosY1PosYPHARMACODE + h;

                                    // str is chosen whenever the array is present; otherwise code
                                    // is quoted.
                                    if (textoMostradoPorElPHARMACODE != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_pharma(str, " +
                                            intPosX1PosXPHARMACODE + ", " +
                                            intPosY1PosYPHARMACODE + "," +
                                            intPosX2PosYPHARMACODE + "," +
                                            (intPosY2PosYPHARMACODE - 2) + "," +
                                            "0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_pharma(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXPHARMACODE + ", " +
                                            intPosY1PosYPHARMACODE + "," +
                                            intPosX2PosYPHARMACODE + "," +
                                            (intPosY2PosYPHARMACODE - 2) + "," +
                                            "0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                    GuardarEnArchivo("}");
                                    break;

                            }
                        }
                    }
                }
            }
            // After the first pass, the blank lines separate the drawing code from the buffer
            // transform.
            GuardarEnArchivo("");

            // Although the name speaks of height, this value comes from the format width in
            // anchuraMaximaDelFormato, converted to pixels at dpis and reduced by one. It is the
            // last argument of every tijvm_buffer_transform emitted in this method.
            int alturaMaximaFinalParaLlamadaAlComandoTransform = PasarDeMilimetrosAPixels(anchuraMaximaDelFormato, dpis)-1;


            GuardarEnArchivo("");


            // Transforms imgDynamic into imgBuffer[iteracion] before the event loop, without
            // flipping iteracion first. The argument set depends only on whether dpis is exactly
            // 300; any other resolution gets the second set.
            if (dpis == 300)
                GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 6, 0, 0,149," + alturaMaximaFinalParaLlamadaAlComandoTransform + ");");
            else
                GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 8, 0, 0,299," + alturaMaximaFinalParaLlamadaAlComandoTransform + ");");



            // Opens the inner event loop, which runs while the generated done flag is nonzero.
            // Only the done branch clears the flag.
            GuardarEnArchivo("done=1;");
            GuardarEnArchivo("while(done) ");
            GuardarEnArchivo("{");

            // Each cycle reads one event. The branches below handle abort, refresh time and done;
            // any other event just reads again.
            GuardarEnArchivo("event=tijvm_event_get();");

            // On abort, the counters are stepped back before the loop is left.
            GuardarEnArchivo(
                  "     if (TIJVM_EV_ABORT == event) {");
            #region
            // Abort rule: a counter above CounterStartValue drops by CounterJump, and otherwise it
            // is set to CounterEndValue. With start 1, end 100 and jump 1, 50 becomes 49 and 1
            // becomes 100. A counter counting down adds CounterJump below CounterStartValue instead.
            for (Int32 valor = 0; valor < coleccion.Count; valor++)
            {

                // Only counters are touched here; every other object kind is skipped.
                if (coleccion[valor] is TextCounterAplink)
                {
                    TextCounterAplink contador = (TextCounterAplink)coleccion[valor];
                    // CounterDirection is compared with exactly 1, and every other value takes the
                    // opposite branch.
                    if (contador.CounterDirection == 1)
                    {
                        // Start, end and jump values are embedded as literal numbers, so the
                        // generated code keeps the values the counter had when it was generated.
                        GuardarEnArchivo("if("+contador.NombreVariable+">"+contador.CounterStartValue+") {");
                        GuardarEnArchivo(contador.NombreVariable+"="+contador.NombreVariable + " - " + contador.CounterJump+";");
                    }
                    else
                    {
                        GuardarEnArchivo("if("+contador.NombreVariable+"<"+contador.CounterStartValue+") {");
                        GuardarEnArchivo(contador.NombreVariable+"="+contador.NombreVariable + " + " + contador.CounterJump+";");
                    }
                    GuardarEnArchivo("}");
                    GuardarEnArchivo("else {");
                    GuardarEnArchivo(contador.NombreVariable + "=" + contador.CounterEndValue + ";");
                    GuardarEnArchivo("}");
                    // Parses the counter's dicVariables entry after removing Count, so Count2
                    // gives 2. A name missing from dicVariables or a remainder that is not numeric
                    // throws and aborts generation.
                    int identi = Convert.ToInt32(dicVariables[contador.NombreVariable].Replace("Count", ""));
                }
            }
            #endregion
            // This break leaves only while(done). The outer loop is left by the second abort test
            // written after the event loop.
            GuardarEnArchivo(
                  "        break;");
            GuardarEnArchivo(
                "     }");

            // On a refresh-time event, the current frame is rebuilt with counters stepped back,
            // and then a next frame is composed with counters stepped forward.
            GuardarEnArchivo(
                "else if (TIJVM_EV_RFRSH_TIME==event) {");


            // Printing stops before imgDynamic is rebuilt, and is restarted further down once the
            // rebuilt frame has been transformed and selected.
            GuardarEnArchivo(
                "tijvm_print_stop();");


            // Resets imgDynamic to the static background, so the redraw does not stack on top of
            // old text.
            GuardarEnArchivo(
            "tijvm_image_replicate(imgDynamic,imgStatic);");

            #region
            // Steps each counter back with the same rules as the abort branch, so the redraw below
            // shows the value from before the last forward step.
            for (Int32 valor = 0; valor < coleccion.Count; valor++)
            {

                if (coleccion[valor] is TextCounterAplink)
                {
                    TextCounterAplink contador = (TextCounterAplink)coleccion[valor];
                    if (contador.CounterDirection == 1)
                    {
                        GuardarEnArchivo("if(" + contador.NombreVariable + ">" + contador.CounterStartValue + ") {");
                        GuardarEnArchivo(contador.NombreVariable + "=" + contador.NombreVariable + " - " + contador.CounterJump + ";");
                    }
                    else
                    {
                        GuardarEnArchivo("if(" + contador.NombreVariable + "<" + contador.CounterStartValue + ") {");
                        GuardarEnArchivo(contador.NombreVariable + "=" + contador.NombreVariable + " + " + contador.CounterJump + ";");
                    }
                    GuardarEnArchivo("}");
                    GuardarEnArchivo("else {");
                    GuardarEnArchivo(contador.NombreVariable + "=" + contador.CounterEndValue + ";");
                    GuardarEnArchivo("}");
                    // Same Count parse as in the abort branch; a bad or missing entry throws here
                    // as well.
                    int identi = Convert.ToInt32(dicVariables[contador.NombreVariable].Replace("Count", ""));
                }
            }
            #endregion
            #region

            // Second drawing pass, inside the refresh branch. It emits the same drawing code as
            // the first pass, including variable reads and date offsets, now for the stepped-back
            // counter values.
            for (Int32 iden = 0; iden < coleccion.Count; iden++)
            {
                BaseObject obj = coleccion[iden];
                GuardarEnArchivo("");
                if (coleccion[iden] is TextCounterAplink)
                {
                    GuardarEnArchivo("//CONTADORES (OBJETOS CONTADOR)");
                    GuardarEnArchivo("");
                    String identificador = String.Empty;
                    TextCounterAplink contador = (TextCounterAplink)coleccion[iden];
                    String rotacion;
                    // Rotation text for the counter; unlisted values become 270.
                    if (contador.Rotation == RotationAngle.Rotate_0)
                        rotacion = "0";
                    else if (contador.Rotation == RotationAngle.Rotate_90)
                        rotacion = "90";
                    else if (contador.Rotation == RotationAngle.Rotate_180)
                        rotacion = "180";
                    else
                        rotacion = "270";
                    double altura = 0;
                    double anchura = 0;
                    // Placeholder that one of the three lookups below always replaces, as in the
                    // first pass.
                    Bitmap imagen = new Bitmap(20, 10);

                    if (g != null)
                        imagen = ctrl.getImage(contador, g);
                    else if (ctrl.getObject(contador.intIdOrden) != null && ctrl.getObject(contador.intIdOrden).Bitmap != null)
                        imagen = ctrl.getObject(contador.intIdOrden).Bitmap;
                    else {
                        BaseObject obj1 = coleccion[iden];
                        if (obj1 is TextCounterAplink) {
                            // With no Graphics and no cached bitmap, the counter text is rendered
                            // again and cached under intIdOrden.
                            imagen = ctrl.getObjetoTextocomoBitmap(null, (TextObject)obj1);


                            ctrl.ColeccionDeObjetos.setObjectAndBitmap((int)obj1.intIdOrden, obj1, imagen);
                        }
                    }

                    // Pixel size over 180, passed on as millimetres: a 180 by 180 bitmap gives 1
                    // and 1.
                    altura = Convert.ToDouble(imagen.Height) / Convert.ToDouble(180);
                    anchura = Convert.ToDouble(imagen.Width) / Convert.ToDouble(180);
                    // Start corner at dpis, in whole pixels.
                    double PosX = PasarDeMilimetrosAPixels(contador.PositionX, dpis);
                    double PosY = PasarDeMilimetrosAPixels(contador.PositionY, dpis);
                    double PosXf = 0;
                    double PosYf = 0;

                    // End corner by rotation, with the same multipliers as in the first pass.
                    switch (rotacion)
                    {
                        case "0":
                            PosXf = PosX + PasarDeMilimetrosAPixels(anchura, dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels(altura, dpis);
                            break;
                        case "90":
                            PosXf = PosX + PasarDeMilimetrosAPixels(altura, dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels(anchura, dpis);
                            break;
                        case "180":
                            PosXf = PosX + PasarDeMilimetrosAPixels((anchura * 4), dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels((altura * 3), dpis);
                            break;
                        case "270":
                            PosXf = PosX + PasarDeMilimetrosAPixels(anchura, dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels((altura * 3), dpis);
                            break;
                    }

                    // The same zero-padded sprintf, so the stepped-back value prints with
                    // CounterMinimumDigits digits.
                    GuardarEnArchivo(
                    "sprintf(buffer,\"%" + contador.CounterMinimumDigits + "." +
                    contador.CounterMinimumDigits + "d\"," +
                    contador.NombreVariable + ");");
                    // Fallback font name with spaces removed and the resolutions and size
                    // appended.
                    String fuentePostscriptTIJ = contador.fuente.Replace(" ", "");
                    fuentePostscriptTIJ = fuentePostscriptTIJ + "_" +
                                printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" +
                                printer.PMAQUINA.RESOLUCION_VERTICAL + "_" +
                                contador.tamano;
                    // The stored printer font name wins when it is not null or empty.
                    if ((contador.nombreDeLaFuenteEnviadaAlTJX != null &&
                                !(contador.nombreDeLaFuenteEnviadaAlTJX == String.Empty)))
                    {
                        string nombrePostscript = contador.nombreDeLaFuenteEnviadaAlTJX;

                        GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                        nombrePostscript + "\");");
                    }
                    else
                        GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                        fuentePostscriptTIJ + "\");");
                    GuardarEnArchivo(
                    "tijvm_draw_set_font_orientation(" +
                    rotacion + ");");

                    // Printable must read as yes in any casing for the draw line to be emitted.
                    if (contador.Printable.ToString().ToLower().Equals("yes"))
                    {
                        // Draws buffer in the rebuilt frame, right after its sprintf.
                        GuardarEnArchivo(
                            "tijvm_draw_out_text_rect(" +
                            PosX + "," +
                            PosY + "," +
                            PosXf + "," +
                            PosYf + "," +
                            "buffer" + ");");
                    }
                }

                // The variable test is again a separate if, with dates and barcodes in its else.
                if (coleccion[iden] is TextVariableAplink)
                {
                    {
                        GuardarEnArchivo("//VARIABLES (OBJETOS VARIABLES)");
                        GuardarEnArchivo("");
                        String identificador = String.Empty;
                        TextVariableAplink variable = (TextVariableAplink)coleccion[iden];


                        // Var suffix parse as in the first pass; Var12 gives 12.
                        int identi = Convert.ToInt32(dicVariables[variable.NombreVariable].Replace("Var", ""));
                        // The variable is read again from the store during the refresh.
                        GuardarEnArchivo(
                        "tijvm_varnew_var_read(" + identi.ToString() + "," + variable.NombreVariable + ");");
                        String rotacion;
                        if (variable.Rotation == RotationAngle.Rotate_0)
                            rotacion = "0";
                        else if (variable.Rotation == RotationAngle.Rotate_90)
                            rotacion = "90";
                        else if (variable.Rotation == RotationAngle.Rotate_180)
                            rotacion = "180";
                        else
                            rotacion = "270";
                        double altura = 0;
                        double anchura = 0;
                        Bitmap imagen = new Bitmap(20, 10);

                        // Same bitmap order: g, then the cached bitmap, then a fresh render stored
                        // back.
                        if (g != null)
                            imagen = ctrl.getImage(variable, g);
                        else if (ctrl.getObject(variable.intIdOrden) != null && ctrl.getObject(variable.intIdOrden).Bitmap != null)
                            imagen = ctrl.getObject(variable.intIdOrden).Bitmap;
                        else {
                            BaseObject obj1 = coleccion[iden];
                            if (obj1 is TextVariableAplink) {
                                imagen = ctrl.getObjetoTextocomoBitmap(null, (TextObject)obj1);


                                ctrl.ColeccionDeObjetos.setObjectAndBitmap((int)obj1.intIdOrden, obj1, imagen);
                            }
                        }

                        // Size over 180 for the variable's rectangle.
                        altura = Convert.ToDouble(imagen.Height) / Convert.ToDouble(180);
                        anchura = Convert.ToDouble(imagen.Width) / Convert.ToDouble(180);
                        double PosX = PasarDeMilimetrosAPixels(variable.PositionX, dpis);
                        double PosY = PasarDeMilimetrosAPixels(variable.PositionY, dpis);


                        double PosXf = 0;
                        double PosYf = 0;

                        // Corner switch with the same rules as the counters.
                        switch (rotacion)
                        {
                            case "0":
                                PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                PosYf = PosY + (PasarDeMilimetrosAPixels(altura, dpis));
                                break;
                            case "90":
                                PosXf = PosX + (PasarDeMilimetrosAPixels(altura, dpis));
                                PosYf = PosY + (PasarDeMilimetrosAPixels(anchura, dpis));
                                break;
                            case "180":
                                PosXf = PosX + (PasarDeMilimetrosAPixels((anchura * 4), dpis));
                                PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                break;
                            case "270":
                                PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                break;

                        }
                        ctrl.str2utf8(variable.text);
                        // Fallback font name for the variable.
                        String fuentePostscriptTIJ = variable.fuente.Replace(" ", "");
                        fuentePostscriptTIJ = fuentePostscriptTIJ + "_" +
                                printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" +
                                printer.PMAQUINA.RESOLUCION_VERTICAL + "_" +
                                variable.tamano;

                        if ((variable.nombreDeLaFuenteEnviadaAlTJX != null &&
                                !(variable.nombreDeLaFuenteEnviadaAlTJX == String.Empty)))
                        {
                            string nombrePostscript = variable.nombreDeLaFuenteEnviadaAlTJX;

                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                nombrePostscript + "\");");
                        }
                        else
                            GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                fuentePostscriptTIJ + "\");");

                        GuardarEnArchivo(
                        "tijvm_draw_set_font_orientation(" +
                        rotacion + ");");
                        // Sets the colour to 0 again before the variable draw.
                        GuardarEnArchivo("tijvm_draw_set_color(0);");
                        if (variable.Printable.ToString().ToLower().Equals("yes"))
                        {
                            // Integer coordinates, and the C variable itself as the text argument.
                            GuardarEnArchivo(
                                "tijvm_draw_out_text_rect(" +
                                Convert.ToInt32(PosX) + "," +
                                Convert.ToInt32(PosY) + "," +
                                Convert.ToInt32(PosXf) + "," +
                                Convert.ToInt32(PosYf) + "," +
                                variable.NombreVariable + ");");
                        }
                    }

                }
                else
                {

                    // Date branch in the refresh pass: a fresh date and time is fetched, so the
                    // rebuilt frame shows the refresh moment.
                    if ((coleccion[iden] is TextDateTimeAplink))
                    {
                        {
                            GuardarEnArchivo("//FECHAS SOLO DATES (OBJETOS DATETIME)");
                            GuardarEnArchivo("");
                            TextDateTimeAplink fecha = (TextDateTimeAplink)coleccion[iden];
                            String rotacion;
                            // Rotation text for the date.
                            if (fecha.Rotation == RotationAngle.Rotate_0)
                                rotacion = "0";
                            else if (fecha.Rotation == RotationAngle.Rotate_90)
                                rotacion = "90";
                            else if (fecha.Rotation == RotationAngle.Rotate_180)
                                rotacion = "180";
                            else
                                rotacion = "270";
                            double altura = 0;
                            double anchura = 0;
                            Bitmap imagen = new Bitmap(20, 10);

                            // Bitmap lookup for the date, caching a fresh render.
                            if (g != null)
                                imagen = ctrl.getImage(fecha, g);
                            else if (ctrl.getObject(fecha.intIdOrden) != null && ctrl.getObject(fecha.intIdOrden).Bitmap != null)
                                imagen = ctrl.getObject(fecha.intIdOrden).Bitmap;
                            else {
                                BaseObject obj1 = coleccion[iden];
                                if (obj1 is TextDateTimeAplink) {
                                    imagen = ctrl.getObjetoTextocomoBitmap(null, (TextObject)obj1);


                                    ctrl.ColeccionDeObjetos.setObjectAndBitmap((int)obj1.intIdOrden, obj1, imagen);
                                }
                            }

                            // Size over 180 for the date's rectangle.
                            altura = Convert.ToDouble(imagen.Height) / Convert.ToDouble(180);
                            anchura = Convert.ToDouble(imagen.Width) / Convert.ToDouble(180);

                            double PosX = PasarDeMilimetrosAPixels(fecha.PositionX, dpis);
                            double PosY = PasarDeMilimetrosAPixels(fecha.PositionY, dpis);



                            double PosXf = 0;
                            double PosYf = 0;

                            // Same corner multipliers by rotation.
                            switch (rotacion)
                            {
                                case "0":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels(altura, dpis));
                                    break;
                                case "90":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels(altura, dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels(anchura, dpis));
                                    break;
                                case "180":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels((anchura * 4), dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                    break;
                                case "270":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                    break;

                            }

                            // A C block again keeps the six date locals separate for each date
                            // object.
                            GuardarEnArchivo("{");
                            GuardarEnArchivo("int year, month, day, hour, minutes, seconds;");
                            GuardarEnArchivo("tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");

                            int numero = fecha.offsetCaducidad;

                            String unidadCaducidad = fecha.UnidadCaducidad;
                            // Unit codes 3, 4 and 5 add days, months or years; other values add
                            // nothing.
                            switch (unidadCaducidad)
                            {
                                case "3":
                                    GuardarEnArchivo("tijvm_datetime_add_days(" +
                                    "year,month,day," + numero.ToString() + "" +
                                    ",&year,&month,&day);");
                                    break;

                                case "4":
                                    GuardarEnArchivo("tijvm_datetime_add_months(" +
                                    "year,month,day," + numero.ToString() + "" +
                                    ",&year,&month,&day);");
                                    break;

                                case "5":
                                    GuardarEnArchivo("tijvm_datetime_add_years(" +
                                    "year,month,day," + numero.ToString() + "" +
                                    ",&year,&month,&day);");
                                    break;
                            }

                            // Either branch emits the same formatted-string line, built by
                            // crearFormatoFechas from FormatoFecha.
                            if (fecha.FormatoFecha.Contains("d") || fecha.FormatoFecha.Contains("M") || fecha.FormatoFecha.Contains("y"))
                            {
                                String formatoDeFechaFinal = crearFormatoFechas(fecha.FormatoFecha.ToString());
                                GuardarEnArchivo("dateini = tijvm_datetime_str_get(\"" + formatoDeFechaFinal.ToString() + "\", year, month, day, hour, minutes, seconds);");
                            }
                            else
                            {
                                String formatoDeFechaFinal = crearFormatoFechas(fecha.FormatoFecha.ToString());
                                GuardarEnArchivo("dateini = tijvm_datetime_str_get(\"" + formatoDeFechaFinal + "\", year, month, day, hour, minutes, seconds);");
                            }
                            // Closes the block; dateini is read after it.
                            GuardarEnArchivo("}");


                            // Fallback font name for the date.
                            String fuentePostscriptTIJ = fecha.fuente.Replace(" ", "");
                            fuentePostscriptTIJ = fuentePostscriptTIJ + "_" +
                                printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" +
                                printer.PMAQUINA.RESOLUCION_VERTICAL + "_" +
                                fecha.tamano;

                            if ((fecha.nombreDeLaFuenteEnviadaAlTJX != null &&
                                        !(fecha.nombreDeLaFuenteEnviadaAlTJX == String.Empty)))
                            {

                                string nombrePostscript = fecha.nombreDeLaFuenteEnviadaAlTJX;

                                GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                    nombrePostscript + "\");");
                            }
                            else
                                GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                    fuentePostscriptTIJ + "\");");


                            GuardarEnArchivo(
                            "tijvm_draw_set_font_orientation(" +
                            rotacion + ");");
                            if (fecha.Printable.ToString().ToLower().Equals("yes"))
                            {
                                // The start corner is recomputed from the position, matching PosX
                                // and PosY.
                                GuardarEnArchivo(
                                    "tijvm_draw_out_text_rect(" +
                                    PasarDeMilimetrosAPixels(fecha.PositionX, dpis) + "," +
                                    PasarDeMilimetrosAPixels(fecha.PositionY, dpis) + "," +
                                    PosXf + "," +
                                    PosYf + "," +
                                    "dateini);");
                            }
                        }
                    }
                    else if (coleccion[iden] is BarcodeFormulaAplink && coleccion[iden] is iBarcodeObject) {

                        // The barcode image is fetched again for the refresh pass, with no
                        // Graphics argument.
                        Bitmap miImagen = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)coleccion[iden], null);

                        BarcodeFormulaAplink miBarcode = (BarcodeFormulaAplink)coleccion[iden];

                        if (miImagen != null)
                        {
                            double barHeight = (double)miBarcode.barHeightTIJ * 8.26771;
                            if (miBarcode.SymbologyTIJ.Equals("80"))
                            {
                                barHeight = (double)miBarcode.barHeightTIJ * 9.1863444;
                            }



                            barHeight = (barHeight * 25.4) / 180.0;


                            StringBuilder stringBuilderText = new StringBuilder(miBarcode.text);

                        }

                        BarcodeFormulaAplink barcode = (BarcodeFormulaAplink)coleccion[iden];
                        // Only fixed barcodes are emitted in this pass too. Unlike the first pass,
                        // the bitmap is not resized; the Auto datamatrix scaling is applied to the
                        // millimetre values instead.
                        if (barcode.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                        {
                            // Same replacement of a zero horizontal resolution with 96 by 96
                            // before dividing.
                            if (miImagen.HorizontalResolution == 0)
                                miImagen.SetResolution(96, 96);
                            // Height in inches from pixels and vertical resolution, before the
                            // Auto adjustment.
                            double valor = Convert.ToDouble(miImagen.Height) / Convert.ToDouble(miImagen.VerticalResolution);
                            if (barcode.formatDatamatrix != null && barcode.formatDatamatrix == "Auto")
                            {
                                // For Auto, the pixel height is scaled by 180 / 102.25 before
                                // dividing by the resolution, without rounding to whole pixels.
                                // 102 pixels at 96 dpi gives 179.56 / 96, about 1.870 inches,
                                // which becomes about 47.5 mm below.
                                valor = ((Convert.ToDouble((Convert.ToDouble(miImagen.Height) * 180) / 102.25))) / Convert.ToDouble(miImagen.VerticalResolution);

                            }


                            valor = valor * 2.54;
                            valor = valor * 10;


                            double valor2 = Convert.ToDouble(miImagen.Width) / Convert.ToDouble((miImagen.HorizontalResolution));
                            if (barcode.formatDatamatrix != null && barcode.formatDatamatrix == "Auto")
                            {
                                // Width takes the same Auto scaling before the conversion to
                                // millimetres.
                                valor2 = Convert.ToDouble((Convert.ToDouble(miImagen.Width) * 180) / 102.25) / (Convert.ToDouble((miImagen.HorizontalResolution)));
                            }
                            valor2 = valor2 * 2.54;
                            valor2 = valor2 * 10;

                            // Pixel sizes are computed at the vertical printer resolution, as in
                            // the first pass.
                            int w = PasarDeMilimetrosAPixels(valor2, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                            int h = PasarDeMilimetrosAPixels(valor, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));

                            BarcodeFormulaAplink barcode1 = (BarcodeFormulaAplink)coleccion[iden];

                            // The symbology text selects the same set of cases as in the first
                            // pass.
                            String simbo = barcode1.SymbologyTIJ.ToString();
                            GuardarEnArchivo("");
                            switch (simbo)
                            {
                                // code39 again, in Y-first order.
                                case "8":
                                    GuardarEnArchivo("{");
                                    // Text lines from calcularTextoDeUnbarcode go inside this
                                    // case's block.
                                    string[] textoMostradoPorElBarCodigoCODE_BAR = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoCODE_BAR != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoCODE_BAR) {
                                        GuardarEnArchivo(caracter.ToString());
                                    }

                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1COE_BAR = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1CODE_BAR = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2CODE_BAR = intPosX1COE_BAR + w;
                                    long intPosY2CODE_BAR = intPosY1CODE_BAR + h;

                                    // str is used only when both the array and code are present;
                                    // otherwise code is quoted.
                                    if (textoMostradoPorElBarCodigoCODE_BAR != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code39(str, " +
                                            intPosY1CODE_BAR + ", " +
                                            intPosX1COE_BAR + "," +
                                            (intPosY2CODE_BAR - 2) + "," +
                                            intPosX2CODE_BAR + "," +
                                            "0, 1, 0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_code39(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosY1CODE_BAR + ", " +
                                            intPosX1COE_BAR + "," +
                                            (intPosY2CODE_BAR - 2) + "," +
                                            intPosX2CODE_BAR + "," +
                                            "0, 1, 0,1,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // EAN - 8 with X-first coordinates and the bottom edge raised by
                                // 2.
                                case "EAN - 8":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoEAN8 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoEAN8 != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoEAN8)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosX1EAN8 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosY1EAN8 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosY2EAN8 = intPosX1PosX1EAN8 + w;
                                    long intPosY2PosY2EAN8 = intPosY1PosY1EAN8 + h;

                                    // Same str-or-literal choice as the other EAN calls.
                                    if (textoMostradoPorElBarCodigoEAN8 != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(str, " +
                                            intPosX1PosX1EAN8 + ", " +
                                            intPosY1PosY1EAN8 + "," +
                                            intPosX2PosY2EAN8 + "," +
                                            (intPosY2PosY2EAN8 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosX1EAN8 + ", " +
                                            intPosY1PosY1EAN8 + "," +
                                            intPosX2PosY2EAN8 + "," +
                                            (intPosY2PosY2EAN8 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // EAN - 13 uses the same tijvm_label_ean shape.
                                case "EAN - 13":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoEAN13 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoEAN13 != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoEAN13)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXEAN13 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1EAN13 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2EAN13 = intPosX1PosXEAN13 + w;
                                    long intPosY2EAN13 = intPosY1EAN13 + h;

                                    if (textoMostradoPorElBarCodigoEAN13 != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(str, " +
                                            intPosX1PosXEAN13 + ", " +
                                            intPosY1EAN13 + "," +
                                            intPosX2EAN13 + "," +
                                            (intPosY2EAN13 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXEAN13 + ", " +
                                            intPosY1EAN13 + "," +
                                            intPosX2EAN13 + "," +
                                            (intPosY2EAN13 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Case 20, code128, in Y-first order.
                                case "20":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoEAN128 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoEAN128 != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoEAN128)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXEAN128 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYEAN128 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYEAN128 = intPosX1PosXEAN128 + w;
                                    long intPosY2PosYEAN128 = intPosY1PosYEAN128 + h;

                                    // str needs both the array and code present.
                                    if (textoMostradoPorElBarCodigoEAN128 != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code128(str, " +
                                            intPosY1PosYEAN128 + ", " +
                                            intPosX1PosXEAN128 + "," +
                                            (intPosY2PosYEAN128 - 2) + "," +
                                            intPosX2PosYEAN128 + "," +
                                            "0, 1, 0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                   "tijvm_label_code128(\"" +
                                       (barcode1.code) + "\", " +
                                       intPosY1PosYEAN128 + ", " +
                                       intPosX1PosXEAN128 + "," +
                                       (intPosY2PosYEAN128 - 2) + "," +
                                       intPosX2PosYEAN128 + "," +
                                       "0, 1, 0,1,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Case 16 is again emitted as a tijvm_label_ean call.
                                case "16":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoMAXICODE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoMAXICODE != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoMAXICODE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXMAXICODE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYMAXICODE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYMAXICODE = intPosX1PosXMAXICODE + w;
                                    long intPosY2PosYMAXICODE = intPosY1PosYMAXICODE + h;

                                    if (textoMostradoPorElBarCodigoMAXICODE != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(str, " +
                                            intPosX1PosXMAXICODE + ", " +
                                            intPosY1PosYMAXICODE + "," +
                                            intPosX2PosYMAXICODE + "," +
                                            (intPosY2PosYMAXICODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXMAXICODE + ", " +
                                            intPosY1PosYMAXICODE + "," +
                                            intPosX2PosYMAXICODE + "," +
                                            (intPosY2PosYMAXICODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // QR case with the halved rectangle.
                                case "58":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoQR_CODE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoQR_CODE != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoQR_CODE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXQR_CODE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYQR_CODE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    // Integer halves of w and h, so odd sizes are truncated.
                                    long intPosX2PosYQR_CODE = intPosX1PosXQR_CODE + (w / 2);
                                    long intPosY2PosYQR_CODE = intPosY1PosYQR_CODE + (h / 2);

                                    if (textoMostradoPorElBarCodigoQR_CODE != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_qr(str, " +
                                            intPosX1PosXQR_CODE + ", " +
                                            intPosY1PosYQR_CODE + "," +
                                            intPosX2PosYQR_CODE + "," +
                                            (intPosY2PosYQR_CODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_qr(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXQR_CODE + ", " +
                                            intPosY1PosYQR_CODE + "," +
                                            intPosX2PosYQR_CODE + "," +
                                            (intPosY2PosYQR_CODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Datamatrix with the bottom edge extended by 10, plus the
                                // rotation and mode arguments.
                                case "71":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoDATAMATRIX = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoDATAMATRIX != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoDATAMATRIX)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXDATAMATRIX = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYDATAMATRIX = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYDATAMATRIX = intPosX1PosXDATAMATRIX + w;
                                    long intPosY2PosYDATAMATRIX = intPosY1PosYDATAMATRIX + h;

                                    // In this pass one rotation switch sets rotacionDatamatrix,
                                    // and any other enum value keeps 0.
                                    String rotacionDatamatrix = "0";
                                    switch (barcode1.Rotation) {
                                        case RotationAngle.Rotate_0:
                                            rotacionDatamatrix = "0";
                                            break;
                                        case RotationAngle.Rotate_90:
                                            rotacionDatamatrix = "90";
                                            break;
                                        case RotationAngle.Rotate_180:
                                            rotacionDatamatrix = "180";
                                            break;
                                        case RotationAngle.Rotate_270:
                                            rotacionDatamatrix = "270";
                                            break;
                                    }

                                    // The mode comes from ctrl.getModeSegunDatamatrixFormat with
                                    // the same formatDatamatrix that chose the Auto scaling above.
                                    if (textoMostradoPorElBarCodigoDATAMATRIX != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_datamatrix(str, " +
                                            intPosX1PosXDATAMATRIX + ", " +
                                            intPosY1PosYDATAMATRIX + "," +
                                            intPosX2PosYDATAMATRIX + "," +
                                            (intPosY2PosYDATAMATRIX + 10) + "," +
                                            rotacionDatamatrix + ", " +
                                            ctrl.getModeSegunDatamatrixFormat(barcode1.formatDatamatrix) + ", 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_datamatrix(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXDATAMATRIX + ", " +
                                            intPosY1PosYDATAMATRIX + "," +
                                            intPosX2PosYDATAMATRIX + "," +
                                            (intPosY2PosYDATAMATRIX + 10) + "," +
                                            rotacionDatamatrix + ", " +
                                            ctrl.getModeSegunDatamatrixFormat(barcode1.formatDatamatrix) + ", 2,-2,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Interleaved code25 in Y-first order.
                                case "3":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE = calcularTextoDeUnbarcode(barcode1);
                                    // Text lines need both the array and code, while the call
                                    // below needs only the array to pass str.
                                    if (textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXINTERLEAVED_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYINTERLEAVED_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYINTERLEAVED_TWO_OF_FIVE = intPosX1PosXINTERLEAVED_TWO_OF_FIVE + w;
                                    long intPosY2PosYINTERLEAVED_TWO_OF_FIVE = intPosY1PosYINTERLEAVED_TWO_OF_FIVE + h;

                                    if (textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(str,"+
                                            intPosY1PosYINTERLEAVED_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINTERLEAVED_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINTERLEAVED_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINTERLEAVED_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25INTER,0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(\"" +
                                            (barcode1.code) + "\"," +
                                            intPosY1PosYINTERLEAVED_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINTERLEAVED_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINTERLEAVED_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINTERLEAVED_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25INTER,0,1,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Industrial code25 with BARCODE_C25IND.
                                case "7":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE = calcularTextoDeUnbarcode(barcode1);
                                    // Same guard pairing as the interleaved case.
                                    if (textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXINDUSTRIAL_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYINDUSTRIAL_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYINDUSTRIAL_TWO_OF_FIVE = intPosX1PosXINDUSTRIAL_TWO_OF_FIVE + w;
                                    long intPosY2PosYINDUSTRIAL_TWO_OF_FIVE = intPosY1PosYINDUSTRIAL_TWO_OF_FIVE + h;

                                    if (textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(str, " +
                                            intPosY1PosYINDUSTRIAL_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINDUSTRIAL_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINDUSTRIAL_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINDUSTRIAL_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25IND,0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosY1PosYINDUSTRIAL_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINDUSTRIAL_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINDUSTRIAL_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINDUSTRIAL_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25IND,0,1,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // itf14 in X-first order.
                                case "89":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoITF14 = calcularTextoDeUnbarcode(barcode1);
                                    // code must be present for the text lines to be emitted here.
                                    if (textoMostradoPorElBarCodigoITF14 != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoITF14)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXITF14 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYITF14 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYITF14 = intPosX1PosXITF14 + w;
                                    long intPosY2PosYITF14 = intPosY1PosYITF14 + h;

                                    if (textoMostradoPorElBarCodigoITF14 != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_itf14(str, " +
                                            intPosX1PosXITF14 + ", " +
                                            intPosY1PosYITF14 + "," +
                                            intPosX2PosYITF14 + "," +
                                            (intPosY2PosYITF14 - 2) + "," +
                                            "0, 0, 0,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_itf14(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXITF14 + ", " +
                                            intPosY1PosYITF14 + "," +
                                            intPosX2PosYITF14 + "," +
                                            (intPosY2PosYITF14 - 2) + "," +
                                            "0, 0, 0,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // UPC-A call with BARCODE_UPCA.
                                case "135":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoUPCA = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoUPCA != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoUPCA)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXUPCA = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYUPCA = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYUPCA = intPosX1PosXUPCA + w;
                                    long intPosY2PosYUPCA = intPosY1PosYUPCA + h;

                                    if (textoMostradoPorElBarCodigoUPCA != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(str, " +
                                            intPosX1PosXUPCA + ", " +
                                            intPosY1PosYUPCA + "," +
                                            intPosX2PosYUPCA + "," +
                                            (intPosY2PosYUPCA - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCA,0,-2);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXUPCA + ", " +
                                            intPosY1PosYUPCA + "," +
                                            intPosX2PosYUPCA + "," +
                                            (intPosY2PosYUPCA - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCA,0,-2);");
                                    GuardarEnArchivo("}");
                                    break;
                                // UPC-E call with BARCODE_UPCE.
                                case "136":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoUPC_E = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoUPC_E != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoUPC_E)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosUPC_E = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYUPC_E = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYUPC_E = intPosX1PosUPC_E + w;
                                    long intPosY2PosYUPC_E = intPosY1PosYUPC_E + h;

                                    if (textoMostradoPorElBarCodigoUPC_E != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(str, " +
                                            intPosX1PosUPC_E + ", " +
                                            intPosY1PosYUPC_E + "," +
                                            intPosX2PosYUPC_E + "," +
                                            (intPosY2PosYUPC_E - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCE,0,-2);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosUPC_E + ", " +
                                            intPosY1PosYUPC_E + "," +
                                            intPosX2PosYUPC_E + "," +
                                            (intPosY2PosYUPC_E - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCE,0,-2);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Pharmacode call with BARCODE_PHARMA.
                                case "51":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElPHARMACODE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElPHARMACODE != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElPHARMACODE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXPHARMACODE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYPHARMACODE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYPHARMACODE = intPosX1PosXPHARMACODE + w;
                                    long intPosY2PosYPHARMACODE = intPosY1PosYPHARMACODE + h;

                                    if (textoMostradoPorElPHARMACODE != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_pharma(str, " +
                                            intPosX1PosXPHARMACODE + ", " +
                                            intPosY1PosYPHARMACODE + "," +
                                            intPosX2PosYPHARMACODE + "," +
                                            (intPosY2PosYPHARMACODE - 2) + "," +
                                            "0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_pharma(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXPHARMACODE + ", " +
                                            intPosY1PosYPHARMACODE + "," +
                                            intPosX2PosYPHARMACODE + "," +
                                            (intPosY2PosYPHARMACODE - 2) + "," +
                                            "0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                    GuardarEnArchivo("}");
                                    break;

                            }
                        }
                    }
                }
            }
            #endregion

            // Flips iteracion between 0 and 1 with a bit mask, so the transform writes the other
            // entry of imgBuffer: 0 becomes 1 and 1 becomes 0.
            GuardarEnArchivo("iteracion =(iteracion +1 ) & 0x01;");
            // Renders the rebuilt frame into the buffer just selected, with the same
            // dpis-dependent arguments as before the loop.
            if (dpis == 300)
                GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 6, 0, 0,149," + alturaMaximaFinalParaLlamadaAlComandoTransform + ");");
            else
                GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 8, 0, 0,299," + alturaMaximaFinalParaLlamadaAlComandoTransform + ");");

            // Selects image iteracion + 2, that is 2 or 3, for printing.
            GuardarEnArchivo("tijvm_print_image_set(iteracion + 2);");
            // Printing restarts here, after having been stopped at the start of this branch.
            GuardarEnArchivo("tijvm_print_start();");
            // Clears imgDynamic back to the static background before the forward-stepped frame is
            // drawn.
            GuardarEnArchivo("tijvm_image_replicate(imgDynamic,imgStatic);");


            #region 
            // Steps each counter forward. Direction 1 adds CounterJump while the value is below
            // CounterEndValue and otherwise wraps to CounterStartValue. With start 1, end 100 and
            // jump 1, 99 becomes 100 and 100 becomes 1.
            for (Int32 valor = 0; valor < coleccion.Count; valor++)
            {

                if (coleccion[valor] is TextCounterAplink)
                {
                    TextCounterAplink contador = (TextCounterAplink)coleccion[valor];
                    // Exactly 1 means counting up; every other value counts down.
                    if (contador.CounterDirection == 1)
                    {
                        GuardarEnArchivo("if(" + contador.NombreVariable + "<" + contador.CounterEndValue + ") {");
                        GuardarEnArchivo(contador.NombreVariable + "=" + contador.NombreVariable + " + " + contador.CounterJump + ";");
                        GuardarEnArchivo("}");
                        GuardarEnArchivo("else {");
                        // The wrap value CounterStartValue is written as a literal.
                        GuardarEnArchivo(contador.NombreVariable + "=" + contador.CounterStartValue + ";");
                        GuardarEnArchivo("}");
                        // Same Count parse as above; a missing or bad entry throws.
                        int identi = Convert.ToInt32(dicVariables[contador.NombreVariable].Replace("Count", ""));
                    }
                    else
                    {
                        // Counting down subtracts CounterJump while the value is above
                        // CounterEndValue. With start 100, end 1 and jump 5, 6 becomes 1, and 1
                        // wraps to 100.
                        GuardarEnArchivo("if(" + contador.NombreVariable + ">" + contador.CounterEndValue + ") {");
                        GuardarEnArchivo(contador.NombreVariable + "=" + contador.NombreVariable + " - " + contador.CounterJump + ";");
                        GuardarEnArchivo("}");
                        GuardarEnArchivo("else {");
                        GuardarEnArchivo(contador.NombreVariable + "=" + contador.CounterStartValue + ";");
                        GuardarEnArchivo("}");
                        int identi = Convert.ToInt32(dicVariables[contador.NombreVariable].Replace("Count", ""));
                    }
                }
            }
            #endregion
            #region
            // Third drawing pass, for the stepped-forward values. The counter test is followed
            // directly by an else that has no variable branch, so variable objects emit only a
            // blank line here and are not redrawn.
            for (Int32 iden = 0; iden < coleccion.Count; iden++)
            {
                BaseObject obj = coleccion[iden];
                GuardarEnArchivo("");
                if (coleccion[iden] is TextCounterAplink)
                {
                    GuardarEnArchivo("//CONTADORES (OBJETOS CONTADOR)");
                    GuardarEnArchivo("");
                    String identificador = String.Empty;
                    TextCounterAplink contador = (TextCounterAplink)coleccion[iden];
                    String rotacion;
                    // Rotation text for the counter in this pass.
                    if (contador.Rotation == RotationAngle.Rotate_0)
                        rotacion = "0";
                    else if (contador.Rotation == RotationAngle.Rotate_90)
                        rotacion = "90";
                    else if (contador.Rotation == RotationAngle.Rotate_180)
                        rotacion = "180";
                    else
                        rotacion = "270";
                    double altura = 0;
                    double anchura = 0;
                    // Placeholder replaced by one of the lookups below.
                    Bitmap imagen = new Bitmap(20, 10);

                    // Graphics g, when set, takes precedence over any cached bitmap.
                    if (g != null)
                        imagen = ctrl.getImage(contador, g);
                    else if (ctrl.getObject(contador.intIdOrden) != null && ctrl.getObject(contador.intIdOrden).Bitmap != null)
                        imagen = ctrl.getObject(contador.intIdOrden).Bitmap;
                    else {
                        BaseObject obj1 = coleccion[iden];
                        if (obj1 is TextCounterAplink) {
                            // A fresh render is cached under intIdOrden for later use.
                            imagen = ctrl.getObjetoTextocomoBitmap(null, (TextObject)obj1);


                            ctrl.ColeccionDeObjetos.setObjectAndBitmap((int)obj1.intIdOrden, obj1, imagen);
                        }
                    }

                    // Size over 180, treated as millimetres by the conversion.
                    altura = Convert.ToDouble(imagen.Height) / Convert.ToDouble(180);
                    anchura = Convert.ToDouble(imagen.Width) / Convert.ToDouble(180);
                    double PosX = PasarDeMilimetrosAPixels(contador.PositionX, dpis);
                    double PosY = PasarDeMilimetrosAPixels(contador.PositionY, dpis);
                    double PosXf = 0;
                    double PosYf = 0;

                    // Corner switch with the same 4 and 3 multipliers.
                    switch (rotacion)
                    {
                        case "0":
                            PosXf = PosX + PasarDeMilimetrosAPixels(anchura, dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels(altura, dpis);
                            break;
                        case "90":
                            PosXf = PosX + PasarDeMilimetrosAPixels(altura, dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels(anchura, dpis);
                            break;
                        case "180":
                            // At 180 degrees a 360 by 90 bitmap passes 8 and 1.5.
                            PosXf = PosX + PasarDeMilimetrosAPixels((anchura * 4), dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels((altura * 3), dpis);
                            break;
                        case "270":
                            PosXf = PosX + PasarDeMilimetrosAPixels(anchura, dpis);
                            PosYf = PosY + PasarDeMilimetrosAPixels((altura * 3), dpis);
                            break;
                    }

                    // Formats the stepped-forward counter with CounterMinimumDigits digits.
                    GuardarEnArchivo(
                    "sprintf(buffer,\"%" + contador.CounterMinimumDigits + "." +
                    contador.CounterMinimumDigits + "d\"," +
                    contador.NombreVariable + ");");
                    // Fallback font name from fuente, resolutions and size.
                    String fuentePostscriptTIJ = contador.fuente.Replace(" ", "");
                    fuentePostscriptTIJ = fuentePostscriptTIJ + "_" +
                                printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" +
                                printer.PMAQUINA.RESOLUCION_VERTICAL + "_" +
                                contador.tamano;
                    // The stored printer font name wins when present.
                    if ((contador.nombreDeLaFuenteEnviadaAlTJX != null &&
                                !(contador.nombreDeLaFuenteEnviadaAlTJX == String.Empty)))
                    {
                        string nombrePostscript = contador.nombreDeLaFuenteEnviadaAlTJX;

                        GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                        nombrePostscript + "\");");
                    }
                    else
                        GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                        fuentePostscriptTIJ + "\");");
                    GuardarEnArchivo(
                    "tijvm_draw_set_font_orientation(" +
                    rotacion + ");");

                    // The draw is emitted only when Printable reads as yes.
                    if (contador.Printable.ToString().ToLower().Equals("yes"))
                    {
                        GuardarEnArchivo(
                            "tijvm_draw_out_text_rect(" +
                            PosX + "," +
                            PosY + "," +
                            PosXf + "," +
                            PosYf + "," +
                            "buffer" + ");");
                    }
                }
                else
                {

                    // Date branch in the last pass, with a fresh date and time.
                    if ((coleccion[iden] is TextDateTimeAplink))
                    {
                        {
                            GuardarEnArchivo("//FECHAS SOLO DATES (OBJETOS DATETIME)");
                            GuardarEnArchivo("");
                            TextDateTimeAplink fecha = (TextDateTimeAplink)coleccion[iden];
                            String rotacion;
                            // Rotation text for the date in this pass.
                            if (fecha.Rotation == RotationAngle.Rotate_0)
                                rotacion = "0";
                            else if (fecha.Rotation == RotationAngle.Rotate_90)
                                rotacion = "90";
                            else if (fecha.Rotation == RotationAngle.Rotate_180)
                                rotacion = "180";
                            else
                                rotacion = "270";
                            double altura = 0;
                            double anchura = 0;
                            Bitmap imagen = new Bitmap(20, 10);

                            // Bitmap lookup for the date, in the same order.
                            if (g != null)
                                imagen = ctrl.getImage(fecha, g);
                            else if (ctrl.getObject(fecha.intIdOrden) != null && ctrl.getObject(fecha.intIdOrden).Bitmap != null)
                                imagen = ctrl.getObject(fecha.intIdOrden).Bitmap;
                            else {
                                BaseObject obj1 = coleccion[iden];
                                if (obj1 is TextDateTimeAplink) {
                                    imagen = ctrl.getObjetoTextocomoBitmap(null, (TextObject)obj1);


                                    ctrl.ColeccionDeObjetos.setObjectAndBitmap((int)obj1.intIdOrden, obj1, imagen);
                                }
                            }


                            // Size over 180 for the date's rectangle.
                            altura = Convert.ToDouble(imagen.Height) / Convert.ToDouble(180);
                            anchura = Convert.ToDouble(imagen.Width) / Convert.ToDouble(180);

                            double PosX = PasarDeMilimetrosAPixels(fecha.PositionX, dpis);
                            double PosY = PasarDeMilimetrosAPixels(fecha.PositionY, dpis);



                            double PosXf = 0;
                            double PosYf = 0;

                            // Corner switch, the same as in the earlier passes.
                            switch (rotacion)
                            {
                                case "0":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels(altura, dpis));
                                    break;
                                case "90":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels(altura, dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels(anchura, dpis));
                                    break;
                                case "180":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels((anchura * 4), dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                    break;
                                case "270":
                                    PosXf = PosX + (PasarDeMilimetrosAPixels(anchura, dpis));
                                    PosYf = PosY + (PasarDeMilimetrosAPixels((altura * 3), dpis));
                                    break;

                            }

                            // A C block scopes the six date locals for this object.
                            GuardarEnArchivo("{");
                            GuardarEnArchivo("int year, month, day, hour, minutes, seconds;");
                            GuardarEnArchivo("tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");

                            int numero = fecha.offsetCaducidad;

                            String unidadCaducidad = fecha.UnidadCaducidad;
                            // Offset unit 3, 4 or 5 for days, months or years; any other value
                            // adds nothing.
                            switch (unidadCaducidad)
                            {
                                case "3":
                                    GuardarEnArchivo("tijvm_datetime_add_days(" +
                                    "year,month,day," + numero.ToString() + "" +
                                    ",&year,&month,&day);");
                                    break;

                                case "4":
                                    GuardarEnArchivo("tijvm_datetime_add_months(" +
                                    "year,month,day," + numero.ToString() + "" +
                                    ",&year,&month,&day);");
                                    break;

                                case "5":
                                    GuardarEnArchivo("tijvm_datetime_add_years(" +
                                    "year,month,day," + numero.ToString() + "" +
                                    ",&year,&month,&day);");
                                    break;
                            }

                            // Both branches emit the same line built by crearFormatoFechas.
                            if (fecha.FormatoFecha.Contains("d") || fecha.FormatoFecha.Contains("M") || fecha.FormatoFecha.Contains("y"))
                            {
                                String formatoDeFechaFinal = crearFormatoFechas(fecha.FormatoFecha.ToString());
                                GuardarEnArchivo("dateini = tijvm_datetime_str_get(\"" + formatoDeFechaFinal.ToString() + "\", year, month, day, hour, minutes, seconds);");
                            }
                            else
                            {
                                String formatoDeFechaFinal = crearFormatoFechas(fecha.FormatoFecha.ToString());
                                GuardarEnArchivo("dateini = tijvm_datetime_str_get(\"" + formatoDeFechaFinal + "\", year, month, day, hour, minutes, seconds);");
                            }
                            GuardarEnArchivo("}");


                            // Fallback font name for the date.
                            String fuentePostscriptTIJ = fecha.fuente.Replace(" ", "");
                            fuentePostscriptTIJ = fuentePostscriptTIJ + "_" +
                                printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" +
                                printer.PMAQUINA.RESOLUCION_VERTICAL + "_" +
                                fecha.tamano;

                            if ((fecha.nombreDeLaFuenteEnviadaAlTJX != null &&
                                        !(fecha.nombreDeLaFuenteEnviadaAlTJX == String.Empty)))
                            {
                                string nombrePostscript = fecha.nombreDeLaFuenteEnviadaAlTJX;

                                GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                    nombrePostscript + "\");");
                            }
                            else
                                GuardarEnArchivo("tijvm_draw_set_font_name(\"" +
                                    fuentePostscriptTIJ + "\");");


                            GuardarEnArchivo(
                            "tijvm_draw_set_font_orientation(" +
                            rotacion + ");");
                            if (fecha.Printable.ToString().ToLower().Equals("yes"))
                            {
                                // Draws dateini from the recomputed start corner to PosXf and
                                // PosYf.
                                GuardarEnArchivo(
                                    "tijvm_draw_out_text_rect(" +
                                    PasarDeMilimetrosAPixels(fecha.PositionX, dpis) + "," +
                                    PasarDeMilimetrosAPixels(fecha.PositionY, dpis) + "," +
                                    PosXf + "," +
                                    PosYf + "," +
                                    "dateini);");
                            }
                        }
                    }
                    else if (coleccion[iden] is BarcodeFormulaAplink && coleccion[iden] is iBarcodeObject) {
                        // Barcode image fetched for the last pass. The size used below comes from
                        // this instance, even after the regeneration that follows.
                        Bitmap miImagen = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)coleccion[iden], null);

                        BarcodeFormulaAplink miBarcode = (BarcodeFormulaAplink)coleccion[iden];

                        // Regeneration runs only when an image was returned.
                        if (miImagen != null)
                        {
                            // barHeight starts as barHeightTIJ times 8.26771, or times 9.1863444
                            // when SymbologyTIJ equals 80.
                            double barHeight = (double)miBarcode.barHeightTIJ * 8.26771;
                            if (miBarcode.SymbologyTIJ.Equals("80"))
                            {
                                barHeight = (double)miBarcode.barHeightTIJ * 9.1863444;
                            }



                            // Then it is scaled by 25.4 / 180: barHeightTIJ 10 gives 82.6771, and
                            // 82.6771 × 25.4 / 180 is about 11.67.
                            barHeight = (barHeight * 25.4) / 180.0;


                            // The StringBuilder carries the barcode text into SymbologiaBarcode.
                            StringBuilder stringBuilderText = new StringBuilder(miBarcode.text);


                            // Regenerates imagenBitmapBarcodeTIJ from SymbologyTIJ, the text,
                            // barHeight and pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, scaleTIJ
                            // and pValorHrtTIJ. The sizes below still come from miImagen, fetched
                            // before this call.
                            miBarcode.imagenBitmapBarcodeTIJ = BRIRITOR.TJX.Control.Funciones_Versiones_TJX.AtributosComunesITJX.SymbologiaBarcode(miBarcode.SymbologyTIJ, stringBuilderText, barHeight, miBarcode.pValorRotateTIJ, miBarcode.pValorModeTIJ, miBarcode.pValorBoxTIJ, miBarcode.scaleTIJ, miBarcode.pValorHrtTIJ);

                        }

                        BarcodeFormulaAplink barcode = (BarcodeFormulaAplink)coleccion[iden];
                        // Only fixed barcodes are emitted in this pass as well.
                        if (barcode.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                        {
                            // A zero horizontal resolution becomes 96 by 96 before dividing.
                            if (miImagen.HorizontalResolution == 0)
                                miImagen.SetResolution(96, 96);
                            // Height in inches before any Auto adjustment.
                            double valor = Convert.ToDouble(miImagen.Height) / Convert.ToDouble(miImagen.VerticalResolution);
                            if (barcode.formatDatamatrix != null && barcode.formatDatamatrix == "Auto")
                            {
                                // Auto scaling of the height by 180 / 102.25, as in the refresh
                                // pass.
                                valor = Convert.ToDouble((Convert.ToDouble(miImagen.Height) * 180) / 102.25) / Convert.ToDouble(miImagen.VerticalResolution);

                            }


                            valor = valor * 2.54;
                            valor = valor * 10;


                            double valor2 = Convert.ToDouble(miImagen.Width) / Convert.ToDouble((miImagen.HorizontalResolution));
                            if (barcode.formatDatamatrix != null && barcode.formatDatamatrix == "Auto")
                            {
                                valor2 = Convert.ToDouble((Convert.ToDouble(miImagen.Width) * 180) / 102.25 / (Convert.ToDouble((miImagen.HorizontalResolution))));
                            }


                            valor2 = valor2 * 2.54;
                            valor2 = valor2 * 10;

                            // Pixel sizes at the vertical printer resolution.
                            int w = PasarDeMilimetrosAPixels(valor2, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                            int h = PasarDeMilimetrosAPixels(valor, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));

                            BarcodeFormulaAplink barcode1 = (BarcodeFormulaAplink)coleccion[iden];

                            String simbo = barcode1.SymbologyTIJ.ToString();
                            GuardarEnArchivo("");
                            // The symbology text selects the label call for the last pass.
                            switch (simbo)
                            {
                                // code39 in Y-first order.
                                case "8":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoCODE_BAR = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoCODE_BAR != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoCODE_BAR)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }

                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1COE_BAR = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1CODE_BAR = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2CODE_BAR = intPosX1COE_BAR + w;
                                    long intPosY2CODE_BAR = intPosY1CODE_BAR + h;

                                    if (textoMostradoPorElBarCodigoCODE_BAR != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code39(str, " +
                                            intPosY1CODE_BAR + ", " +
                                            intPosX1COE_BAR + "," +
                                            (intPosY2CODE_BAR - 2) + "," +
                                            intPosX2CODE_BAR + "," +
                                            "0, 1, 0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_code39(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosY1CODE_BAR + ", " +
                                            intPosX1COE_BAR + "," +
                                            (intPosY2CODE_BAR - 2) + "," +
                                            intPosX2CODE_BAR + "," +
                                            "0, 1, 0,1,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // EAN - 8 call with the raised bottom edge.
                                case "EAN - 8":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoEAN8 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoEAN8 != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoEAN8)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosX1EAN8 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosY1EAN8 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosY2EAN8 = intPosX1PosX1EAN8 + w;
                                    long intPosY2PosY2EAN8 = intPosY1PosY1EAN8 + h;

                                    if (textoMostradoPorElBarCodigoEAN8 != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(str, " +
                                            intPosX1PosX1EAN8 + ", " +
                                            intPosY1PosY1EAN8 + "," +
                                            intPosX2PosY2EAN8 + "," +
                                            (intPosY2PosY2EAN8 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosX1EAN8 + ", " +
                                            intPosY1PosY1EAN8 + "," +
                                            intPosX2PosY2EAN8 + "," +
                                            (intPosY2PosY2EAN8 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // EAN - 13 with the same call shape.
                                case "EAN - 13":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoEAN13 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoEAN13 != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoEAN13)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXEAN13 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1EAN13 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2EAN13 = intPosX1PosXEAN13 + w;
                                    long intPosY2EAN13 = intPosY1EAN13 + h;

                                    if (textoMostradoPorElBarCodigoEAN13 != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(str, " +
                                            intPosX1PosXEAN13 + ", " +
                                            intPosY1EAN13 + "," +
                                            intPosX2EAN13 + "," +
                                            (intPosY2EAN13 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXEAN13 + ", " +
                                            intPosY1EAN13 + "," +
                                            intPosX2EAN13 + "," +
                                            (intPosY2EAN13 - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // code128 in Y-first order.
                                case "20":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoEAN128 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoEAN128 != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoEAN128)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXEAN128 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYEAN128 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYEAN128 = intPosX1PosXEAN128 + w;
                                    long intPosY2PosYEAN128 = intPosY1PosYEAN128 + h;

                                    if (textoMostradoPorElBarCodigoEAN128 != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code128(str, " +
                                            intPosY1PosYEAN128 + ", " +
                                            intPosX1PosXEAN128 + "," +
                                            (intPosY2PosYEAN128 - 2) + "," +
                                            intPosX2PosYEAN128 + "," +
                                            "0, 1, 0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                   "tijvm_label_code128(\"" +
                                       (barcode1.code) + "\", " +
                                       intPosY1PosYEAN128 + ", " +
                                       intPosX1PosXEAN128 + "," +
                                       (intPosY2PosYEAN128 - 2) + "," +
                                       intPosX2PosYEAN128 + "," +
                                       "0, 1, 0,1,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Case 16 is again a tijvm_label_ean call.
                                case "16":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoMAXICODE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoMAXICODE != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoMAXICODE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXMAXICODE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYMAXICODE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYMAXICODE = intPosX1PosXMAXICODE + w;
                                    long intPosY2PosYMAXICODE = intPosY1PosYMAXICODE + h;

                                    if (textoMostradoPorElBarCodigoMAXICODE != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(str, " +
                                            intPosX1PosXMAXICODE + ", " +
                                            intPosY1PosYMAXICODE + "," +
                                            intPosX2PosYMAXICODE + "," +
                                            (intPosY2PosYMAXICODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_ean(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXMAXICODE + ", " +
                                            intPosY1PosYMAXICODE + "," +
                                            intPosX2PosYMAXICODE + "," +
                                            (intPosY2PosYMAXICODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // QR with the halved rectangle.
                                case "58":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoQR_CODE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoQR_CODE != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoQR_CODE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXQR_CODE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYQR_CODE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    // Truncating integer halves of w and h.
                                    long intPosX2PosYQR_CODE = intPosX1PosXQR_CODE + (w / 2);
                                    long intPosY2PosYQR_CODE = intPosY1PosYQR_CODE + (h / 2);

                                    if (textoMostradoPorElBarCodigoQR_CODE != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_qr(str, " +
                                            intPosX1PosXQR_CODE + ", " +
                                            intPosY1PosYQR_CODE + "," +
                                            intPosX2PosYQR_CODE + "," +
                                            (intPosY2PosYQR_CODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_qr(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXQR_CODE + ", " +
                                            intPosY1PosYQR_CODE + "," +
                                            intPosX2PosYQR_CODE + "," +
                                            (intPosY2PosYQR_CODE - 2) + "," +
                                            "0, 0, 2,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Datamatrix, extended by 10 at the bottom.
                                case "71":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoDATAMATRIX = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoDATAMATRIX != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoDATAMATRIX)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXDATAMATRIX = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYDATAMATRIX = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYDATAMATRIX = intPosX1PosXDATAMATRIX + w;
                                    long intPosY2PosYDATAMATRIX = intPosY1PosYDATAMATRIX + h;

                                    // The rotation starts at 0 and is set from the enum; the
                                    // second switch below assigns the same values.
                                    String rotacionDatamatrix = "0";
                                    switch (barcode1.Rotation) {
                                        case RotationAngle.Rotate_0:
                                            rotacionDatamatrix = "0";
                                            break;
                                        case RotationAngle.Rotate_90:
                                            rotacionDatamatrix = "90";
                                            break;
                                        case RotationAngle.Rotate_180:
                                            rotacionDatamatrix = "180";
                                            break;
                                        case RotationAngle.Rotate_270:
                                            rotacionDatamatrix = "270";
                                            break;
                                    }
                                    switch (barcode1.Rotation) {
                                        case RotationAngle.Rotate_0:
                                            rotacionDatamatrix = "0";
                                            break;
                                        case RotationAngle.Rotate_90:
                                            rotacionDatamatrix = "90";
                                            break;
                                        case RotationAngle.Rotate_180:
                                            rotacionDatamatrix = "180";
                                            break;
                                        case RotationAngle.Rotate_270:
                                            rotacionDatamatrix = "270";
                                            break;
                                    }
                                    // The mode comes from formatDatamatrix through
                                    // ctrl.getModeSegunDatamatrixFormat.
                                    if (textoMostradoPorElBarCodigoDATAMATRIX != null && barcode1.code != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_datamatrix(str, " +
                                            intPosX1PosXDATAMATRIX + ", " +
                                            intPosY1PosYDATAMATRIX + "," +
                                            intPosX2PosYDATAMATRIX + "," +
                                            (intPosY2PosYDATAMATRIX + 10) + "," +
                                            rotacionDatamatrix + ", " +
                                            ctrl.getModeSegunDatamatrixFormat(barcode1.formatDatamatrix) + ", 2,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_datamatrix(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXDATAMATRIX + ", " +
                                            intPosY1PosYDATAMATRIX + "," +
                                            intPosX2PosYDATAMATRIX + "," +
                                            (intPosY2PosYDATAMATRIX + 10) + "," +
                                            rotacionDatamatrix + ", " +
                                            ctrl.getModeSegunDatamatrixFormat(barcode1.formatDatamatrix) + ", 2,-2,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Interleaved code25.
                                case "3":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE = calcularTextoDeUnbarcode(barcode1);
                                    // Text lines need code as well as the array.
                                    if (textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXINTERLEAVED_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYINTERLEAVED_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYINTERLEAVED_TWO_OF_FIVE = intPosX1PosXINTERLEAVED_TWO_OF_FIVE + w;
                                    long intPosY2PosYINTERLEAVED_TWO_OF_FIVE = intPosY1PosYINTERLEAVED_TWO_OF_FIVE + h;

                                    if (textoMostradoPorElBarCodigoINTERLEAVED_TWO_OF_FIVE != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(str,"+
                                            intPosY1PosYINTERLEAVED_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINTERLEAVED_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINTERLEAVED_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINTERLEAVED_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25INTER,0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(\"" +
                                            (barcode1.code) + "\"," +
                                            intPosY1PosYINTERLEAVED_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINTERLEAVED_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINTERLEAVED_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINTERLEAVED_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25INTER,0,1,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // Industrial code25.
                                case "7":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXINDUSTRIAL_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYINDUSTRIAL_TWO_OF_FIVE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYINDUSTRIAL_TWO_OF_FIVE = intPosX1PosXINDUSTRIAL_TWO_OF_FIVE + w;
                                    long intPosY2PosYINDUSTRIAL_TWO_OF_FIVE = intPosY1PosYINDUSTRIAL_TWO_OF_FIVE + h;

                                    if (textoMostradoPorElBarCodigoINDUSTRIAL_TWO_OF_FIVE != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(str, " +
                                            intPosY1PosYINDUSTRIAL_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINDUSTRIAL_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINDUSTRIAL_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINDUSTRIAL_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25IND,0,1,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_code25(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosY1PosYINDUSTRIAL_TWO_OF_FIVE + ", " +
                                            intPosX1PosXINDUSTRIAL_TWO_OF_FIVE + "," +
                                            (intPosY2PosYINDUSTRIAL_TWO_OF_FIVE - 2) + "," +
                                            intPosX2PosYINDUSTRIAL_TWO_OF_FIVE + "," +
                                            "0, 1, 0, BARCODE_C25IND,0,1,0);");

                                    GuardarEnArchivo("}");
                                    break;
                                // itf14 in X-first order.
                                case "89":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoITF14 = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoITF14 != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoITF14)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXITF14 = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYITF14 = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYITF14 = intPosX1PosXITF14 + w;
                                    long intPosY2PosYITF14 = intPosY1PosYITF14 + h;

                                    if (textoMostradoPorElBarCodigoITF14 != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_itf14(str, " +
                                            intPosX1PosXITF14 + ", " +
                                            intPosY1PosYITF14 + "," +
                                            intPosX2PosYITF14 + "," +
                                            (intPosY2PosYITF14 - 2) + "," +
                                            "0, 0, 0,-2,0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_itf14(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXITF14 + ", " +
                                            intPosY1PosYITF14 + "," +
                                            intPosX2PosYITF14 + "," +
                                            (intPosY2PosYITF14 - 2) + "," +
                                            "0, 0, 0,-2,0);");
                                    GuardarEnArchivo("}");
                                    break;
                                // UPC-A.
                                case "135":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoUPCA = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoUPCA != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoUPCA)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXUPCA = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYUPCA = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYUPCA = intPosX1PosXUPCA + w;
                                    long intPosY2PosYUPCA = intPosY1PosYUPCA + h;

                                    if (textoMostradoPorElBarCodigoUPCA != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(str, " +
                                            intPosX1PosXUPCA + ", " +
                                            intPosY1PosYUPCA + "," +
                                            intPosX2PosYUPCA + "," +
                                            (intPosY2PosYUPCA - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCA,0,-2);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXUPCA + ", " +
                                            intPosY1PosYUPCA + "," +
                                            intPosX2PosYUPCA + "," +
                                            (intPosY2PosYUPCA - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCA,0,-2);");
                                    GuardarEnArchivo("}");
                                    break;
                                // UPC-E.
                                case "136":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElBarCodigoUPC_E = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElBarCodigoUPC_E != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElBarCodigoUPC_E)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosUPC_E = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYUPC_E = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYUPC_E = intPosX1PosUPC_E + w;
                                    long intPosY2PosYUPC_E = intPosY1PosYUPC_E + h;

                                    if (textoMostradoPorElBarCodigoUPC_E != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(str, " +
                                            intPosX1PosUPC_E + ", " +
                                            intPosY1PosYUPC_E + "," +
                                            intPosX2PosYUPC_E + "," +
                                            (intPosY2PosYUPC_E - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCE,0,-2);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_upc(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosUPC_E + ", " +
                                            intPosY1PosYUPC_E + "," +
                                            intPosX2PosYUPC_E + "," +
                                            (intPosY2PosYUPC_E - 2) + "," +
                                            "0, 0, 2,BARCODE_UPCE,0,-2);");
                                    GuardarEnArchivo("}");
                                    break;
                                // Pharmacode.
                                case "51":
                                    GuardarEnArchivo("{");
                                    string[] textoMostradoPorElPHARMACODE = calcularTextoDeUnbarcode(barcode1);
                                    if (textoMostradoPorElPHARMACODE != null && barcode1.code != null)
                                    foreach (string caracter in textoMostradoPorElPHARMACODE)
                                    {
                                        GuardarEnArchivo(caracter.ToString());
                                    }
                                    ctrl.getColeccionDeObjetos().getBitmap(barcode1.intIdOrden);
                                    long intPosX1PosXPHARMACODE = PasarDeMilimetrosAPixels(barcode1.PositionX, dpis);
                                    long intPosY1PosYPHARMACODE = PasarDeMilimetrosAPixels(barcode1.PositionY, dpis);
                                    long intPosX2PosYPHARMACODE = intPosX1PosXPHARMACODE + w;
                                    long intPosY2PosYPHARMACODE = intPosY1PosYPHARMACODE + h;

                                    if (textoMostradoPorElPHARMACODE != null)
                                        GuardarEnArchivo(
                                        "tijvm_label_pharma(str, " +
                                            intPosX1PosXPHARMACODE + ", " +
                                            intPosY1PosYPHARMACODE + "," +
                                            intPosX2PosYPHARMACODE + "," +
                                            (intPosY2PosYPHARMACODE - 2) + "," +
                                            "0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                    else
                                        GuardarEnArchivo(
                                        "tijvm_label_pharma(\"" +
                                            (barcode1.code) + "\", " +
                                            intPosX1PosXPHARMACODE + ", " +
                                            intPosY1PosYPHARMACODE + "," +
                                            intPosX2PosYPHARMACODE + "," +
                                            (intPosY2PosYPHARMACODE - 2) + "," +
                                            "0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                    GuardarEnArchivo("}");
                                    break;

                            }
                        }
                    }
                }
            }
            #endregion

            // Flips iteracion again, so the forward-stepped frame goes to the other buffer entry.
            GuardarEnArchivo("iteracion =(iteracion +1 ) & 0x01;");
            // Transforms the forward-stepped frame into imgBuffer[iteracion].
            if (dpis == 300)
                GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 6, 0, 0,149," + alturaMaximaFinalParaLlamadaAlComandoTransform + ");");
            else
                GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 8, 0, 0,299," + alturaMaximaFinalParaLlamadaAlComandoTransform + ");");

            // Closes the refresh-time branch.
            GuardarEnArchivo(
                "}");

            // On a done event the inner loop ends after this branch, because done is cleared here.
            GuardarEnArchivo(
               "     else if (TIJVM_EV_DONE == event) {");

            GuardarEnArchivo(
            "done=0;");

            // Selects the last transformed image, iteracion + 2, before flipping iteracion. Doing
            // it in the other order would select the other buffer.
            GuardarEnArchivo(
            "     tijvm_print_image_set(iteracion + 2);");
            // Flips iteracion for the next frame, 0 to 1 or 1 to 0.
            GuardarEnArchivo(
            "     iteracion=( iteracion + 1) & 0x01;");

            // Collects, for each counter stepped forward below, its dicVariables entry and the
            // number in it, such as Count3 mapped to 3. It is filled while the text is generated
            // and read after the loops to emit the counter writes.
            Dictionary<string, int> dicVariablesPorIdentificador = new Dictionary<string, int>();
            // For each dicVariables entry, every counter whose Name equals the key, ignoring case,
            // gets its step code emitted. A counter appears more than once only if several keys
            // match its Name case-insensitively.
            foreach (var par in dicVariables) {
                for (Int32 valor = 0; valor < coleccion.Count; valor++)
                {
                    if (coleccion[valor] is TextCounterAplink)
                    {
                        TextCounterAplink contador = (TextCounterAplink)coleccion[valor];
                        // Matching compares Name with the key, but the entry is then looked up by
                        // NombreVariable, so NombreVariable must also be a key of dicVariables.
                        if (contador.Name.ToLower().Equals(par.Key.ToString().ToLower()))
                        {
                            // Direction 1 counts up toward CounterEndValue and wraps to the start;
                            // other values count down.
                            if (contador.CounterDirection == 1)
                            {
                                GuardarEnArchivo("if(" + contador.NombreVariable + "<" + contador.CounterEndValue + ") {");
                                GuardarEnArchivo(contador.NombreVariable + "=" + contador.NombreVariable + " + " + contador.CounterJump + ";");
                                GuardarEnArchivo("}");
                                GuardarEnArchivo("else {");
                                GuardarEnArchivo(contador.NombreVariable + "=" + contador.CounterStartValue + ";");
                                GuardarEnArchivo("}");
                                // The entry text, such as Count3, becomes the key of the collected
                                // map, and the parsed 3 becomes its value.
                                String valorCount = dicVariables[contador.NombreVariable];
                                Int32 identiVarCounter = Convert.ToInt32(valorCount.Replace("Count", ""));
                                // ContainsKey keeps Dictionary.Add from throwing ArgumentException
                                // when the same entry is reached a second time.
                                if (!dicVariablesPorIdentificador.ContainsKey(valorCount)) {
                                    dicVariablesPorIdentificador.Add(valorCount, identiVarCounter);
                                }
                            }
                            else
                            {
                                // Counting down: while above CounterEndValue, subtract
                                // CounterJump; otherwise wrap to CounterStartValue.
                                GuardarEnArchivo("if(" + contador.NombreVariable + ">" + contador.CounterEndValue + ") {");
                                GuardarEnArchivo(contador.NombreVariable + "=" + contador.NombreVariable + " - " + contador.CounterJump + ";");
                                GuardarEnArchivo("}");
                                GuardarEnArchivo("else {");
                                GuardarEnArchivo(contador.NombreVariable + "=" + contador.CounterStartValue + ";");
                                GuardarEnArchivo("}");
                                // The same entry parse and collection as the upward branch.
                                String valorCount = dicVariables[contador.NombreVariable];
                                Int32 identiVarCounter = Convert.ToInt32(valorCount.Replace("Count", ""));
                                if (!dicVariablesPorIdentificador.ContainsKey(valorCount)) {
                                    dicVariablesPorIdentificador.Add(valorCount, identiVarCounter);
                                }
                            }
                        }
                    }
                }
            }



            // The first brace closes the done branch and the second closes while(done).
            GuardarEnArchivo("}");
            GuardarEnArchivo("}");
            #region
            // Tests the last event again, outside the event loop. After an abort the inner break
            // lands here, and this break leaves while(1). After done the event is not an abort, so
            // the outer loop starts a new cycle.
            GuardarEnArchivo(
                  "     if (TIJVM_EV_ABORT == event) {");
            GuardarEnArchivo(
                  "break;");
            // The first brace closes this if and the second closes while(1), so everything emitted
            // after it runs only once the outer loop has been left by an abort.
            GuardarEnArchivo(
                "}"); GuardarEnArchivo("}");
            #endregion


            // The flag records whether dicVariablesLeidas had at least one entry.
            bool hayLecturaDeVariables = false;
            foreach (var variableLeida in dicVariablesLeidas) {
                // Each key and value of dicVariablesLeidas is emitted as it stands, as
                // tijvm_varnew_var_write(key, value).
                GuardarEnArchivo("tijvm_varnew_var_write(" + variableLeida.Key + ", " + variableLeida.Value + ");");
                hayLecturaDeVariables = true;
            }

            // The format.ini write is emitted only when at least one variable was written.
            if (hayLecturaDeVariables) {
                // The ini path is directorio plus format.ini, with a slash added only when
                // directorio does not end with one. Both /data and /data/ give /data/format.ini.
                if (directorio.EndsWith("/"))
                {
                    string str2 = "tijvm_varnew_format_ini_write(\"" + directorio + ("format.ini\");");
                    // The appended name is lower case, so FFormat.ini can only come from
                    // directorio itself. Contains and Replace compare ordinally, so only that
                    // exact casing is replaced with /format.ini.
                    if (str2.Contains("FFormat.ini"))
                    {
                        str2 = str2.Replace("FFormat.ini", "/format.ini");
                    }
                    GuardarEnArchivo(str2);
                }
                else {
                    string str2 = "tijvm_varnew_format_ini_write(\"" + directorio + ("/format.ini\");");
                    if (str2.Contains("FFormat.ini"))
                    {
                        str2 = str2.Replace("FFormat.ini", "/format.ini");
                    }
                    GuardarEnArchivo(str2);
                }
            }


            // When ExistenFechas reports date objects, the generated code also calls
            // tijvm_conf_rfrsh_clear.
            if (ExistenFechas())
            {
                GuardarEnArchivo("tijvm_conf_rfrsh_clear();");

            }

            //variables
            foreach (var variableNueva in dicVariablesPorIdentificador)
            {
                // Emits a counter write for each collected entry and each counter that matches it,
                // so a counter matching several entries is written once per entry.
                for (Int32 valor = 0; valor < coleccion.Count; valor++)
                {

                    if (coleccion[valor] is TextCounterAplink)
                    {
                        TextCounterAplink contador = (TextCounterAplink)coleccion[valor];
                        String key = variableNueva.Key;
                        // Normalizes the key: an entry containing Count0 has every Count0 removed
                        // and Count prefixed, so Count03 becomes Count3, while Count12 stays as it
                        // is.
                        if (variableNueva.Key.Contains("Count0"))
                        {
                            key = variableNueva.Key.Replace("Count0", "");
                            key = "Count" + key;
                        }
                        // The counter's Name must equal the normalized key, ignoring case, before
                        // any write is considered.
                        if (contador.Name.ToLower().Equals(key.ToString().ToLower()))
                        {
                            // The normalization is repeated with the same result, and the key must
                            // then also equal NombreVariable, ignoring case.
                            if (variableNueva.Key.Contains("Count0"))
                            {
                                key = variableNueva.Key.Replace("Count0", "");
                                key = "Count" + key;
                                if (key.ToLower().Equals(contador.NombreVariable.ToLower()))
                                {
                                    // The value is the number parsed earlier. For Count03 it is 3,
                                    // and the line is tijvm_varnew_cnt_write(3,Count3).
                                    GuardarEnArchivo("tijvm_varnew_cnt_write(" + variableNueva.Value + "," + key + ");");
                                }

                            }
                            else
                            {
                                // Without Count0, the entry text must match NombreVariable,
                                // ignoring case.
                                if (variableNueva.Key.ToLower().Equals(contador.NombreVariable.ToLower()))
                                {
                                    // The original entry text is used as the C name, e.g.
                                    // tijvm_varnew_cnt_write(12,Count12).
                                    GuardarEnArchivo("tijvm_varnew_cnt_write(" + variableNueva.Value + "," + variableNueva.Key + ");");
                                }

                            }
                        }
                    }
                }
            }
            //Fin variables


            if (dicVariablesPorIdentificador.Count != 0) {
                //Almacenamos las variables de los contadores si es que hay
                if (directorio.EndsWith("/"))
                {
                    // Counters were collected, so the generated code consolidates them into
                    // format.ini under directorio, using the same slash and FFormat.ini rules as
                    // the variable write.
                    string str2 = "tijvm_varnew_consolidate_cnt(\"" + directorio + ("format.ini\");");
                    if (str2.Contains("FFormat.ini")) {
                        str2 = str2.Replace("FFormat.ini", "/format.ini");
                    }
                    GuardarEnArchivo(str2);
                }
                else {
                    string str2 = "tijvm_varnew_consolidate_cnt(\"" + directorio + ("/format.ini\");");
                    if (str2.Contains("FFormat.ini")) {
                        str2 = str2.Replace("FFormat.ini", "/format.ini");
                    }
                    GuardarEnArchivo(str2);
                }
                //Hay que escribir las variables
                if (directorio.EndsWith("/"))
                {
                    // format.ini is written again after consolidation. This pair of writes builds
                    // the path with the slash rule but without the FFormat.ini replacement.
                    string str2 = "tijvm_varnew_format_ini_write(\"" + directorio + ("format.ini\");");
                    GuardarEnArchivo(str2);
                }
                else {
                    // Path with an added slash, for a directorio without one.
                    string str2 = "tijvm_varnew_format_ini_write(\"" + directorio + ("/format.ini\");");
                    GuardarEnArchivo(str2);
                }
            }
            // DesinstalarFuentes is called only after every line that names a font has been
            // emitted.
            DesinstalarFuentes();
            // This brace is the last line emitted, after the final format.ini writes.
            GuardarEnArchivo(
                "}");

        }
    }
}
