/*
 * Trims text-object bitmaps to their ink, resizes images, and writes the format.ini, format.png
 * and abstract.txt files that describe a print format. RecortarBitmapMargenesInvertidas finds the
 * box of non-white, non-transparent pixels, crops to it through CropImage, and writes the trim
 * offsets back onto the text object. For objects saved by a designer version 2.x below 2.56, it
 * shifts the object's position once. Two path helpers resolve the per-user application folder and
 * its TJX subfolder, where both format.ini writers put their output. The writers share one key
 * layout: name, canvas size, dpi, ink consumption from the rendered format, delays, reversals,
 * then a [variables] section numbering counters and text variables. Only CrearFicheroformatIni
 * hands a variable-name map back to the caller and a slot map to the symbol table generator, while
 * CrearFicheroformatIniBasic first loads delays and reversals from the format's UBC file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.ComponentModel.Design.Serialization;

using log4net;

using BRIRITOR.Editor.Persistance;


namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Four independent scans find the ink box: left edge by columns from the left, right edge
        /// by columns from the right, top by rows from the top, bottom by rows from the bottom.
        /// Each scan stops at its first ink pixel. The result feeds both the crop rectangle and the
        /// millimetre fields stored on obj.
        /// </summary>
        public Bitmap RecortarBitmapMargenesInvertidas(Bitmap bmp, ref Domain.TextObject obj)
        {
            ///VAMOS A BUSCAR UN VALOR INICIAL PARA PODER DARLE VALORES A LAS COORDENADAS Y AL ANCHO/ALTO DE LA IMAGE DE BITMAP DE TEXT OBJECT
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // These defaults describe the whole bitmap, so a bitmap with no ink pixel at all is
            // returned uncropped and gives zero offsets.
            int width = bmp.Width, height = bmp.Height, left = 0, top = 0;
            bool exitFors = false; int costeProceso = 0;
            // Column-major scan from the left: the first column holding ink sets left, and
            // exitFors breaks the outer loop on its next pass.
            for (int i = 0; i < bmp.Width - 1; i++)
            {
                costeProceso += 1;
                if (exitFors)
                {
                    break;
                }
                for (int j = 0; j < bmp.Height - 1; j++)
                {
                    Color pixelColor = bmp.GetPixel(i, j);
                    if (pixelColor.A != 0)
                    {
                        // A pixel counts as ink only when it is not fully transparent and at least
                        // one channel is below 250; a pixel of (250,250,250) or brighter is
                        // treated as background.
                        if (pixelColor.R < 250 || pixelColor.G < 250 || pixelColor.B < 250)
                        {
                            left = i;
                            exitFors = true;
                            break;
                        }

                    }
                }
            }
            exitFors = false;
            // Scanning from the right makes width an exclusive right edge: ink whose last column
            // is 59 gives width = 60.
            for (int i = bmp.Width - 1; i > 0; i--)
            {
                if (exitFors)
                {
                    break;
                }
                for (int j = bmp.Height - 1; j >= 0; j--)
                {
                    Color pixelColor = bmp.GetPixel(i, j);
                    if (pixelColor.A != 0)
                    {
                        if (pixelColor.R < 250 || pixelColor.G < 250 || pixelColor.B < 250)
                        {
                            width = i + 1;
                            exitFors = true;
                            break;
                        }
                    }
                }
            }
            exitFors = false; costeProceso = 0;
            // Row-major scan, so GetPixel takes the column as j and the row as i; the first row
            // holding ink sets top.
            for (int i = 0; i < bmp.Height - 1; i++)
            {
                costeProceso += 1;
                if (exitFors)
                {
                    break;
                }
                for (int j = 0; j < bmp.Width - 1; j++)
                {
                    Color pixelColor = bmp.GetPixel(j, i);
                    if (pixelColor.A != 0)
                    {
                        if (pixelColor.R < 250 || pixelColor.G < 250 || pixelColor.B < 250)
                        {
                            top = i;
                            exitFors = true;
                            break;
                        }
                    }
                }
            }
            exitFors = false;
            // Bottom scan mirrors the right scan, so height is an exclusive bottom edge: ink
            // ending on row 29 gives height = 30.
            for (int i = bmp.Height - 1; i > 0; i--)
            {
                if (exitFors)
                {
                    break;
                }
                for (int j = bmp.Width - 1; j > 0; j--)
                {
                    Color pixelColor = bmp.GetPixel(j, i);
                    if (pixelColor.A != 0)
                    {
                        if (pixelColor.R < 250 || pixelColor.G < 250 || pixelColor.B < 250)
                        {
                            height = i + 1;
                            exitFors = true;
                            break;
                        }
                    }
                }
            }
            // Example: ink in columns 20..59 and rows 10..29 gives left 20, top 10, width 60,
            // height 30, and a rectangle at (20,10) of size 40x20.
            Rectangle rect = new Rectangle(new Point(left, top), new Size(width - left, height - top));

            ///ESTO LO AÑADO PARA SI TRAE UN FORMATO DE UNA VERSION ANTIGUA LE DE EL NUEVO VALOR A LAS COORDENADAS Y LE ASIGNE LA VERSION ACTUAL||
            ///NO LE PUEDO AÑADIR ESTO EN INITOBJDESIGN PORQUE PUEDE SUCEDER QUE DIBUJES UN TEXTO Y LUEGO LE HAGAS EXIT Y VUELVAS A ENTRAR CON LA VERSION VIEJA VUELVES A SUMARLE
            if (obj.versionDesignerComoSeGuardo == null || obj.versionDesignerComoSeGuardo == string.Empty) { obj.versionDesignerComoSeGuardo = "2.55.0.32"; }
            string[] v = obj.versionDesignerComoSeGuardo.Split('.');
            if (v.Length > 1 && Convert.ToInt16(v[0]) == 2 && Convert.ToInt16(v[1]) < 56)
            {
                // The trimmed margins are added to the position so the cropped bitmap stays where
                // the ink was. Example: left = 36 adds 36 * 102.25 / 180 / 2 = 10.225 to
                // PositionX.
                obj.PositionX += left * 102.25 / 180 / 2;
                obj.PositionY += top * 102.25 / 180 / 2;
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // Stamping the running assembly's version keeps a later call from shifting the
                // same object again, as long as that version is not a 2.x below 56.
                obj.versionDesignerComoSeGuardo = version.ToString();

            }
            //PARA EL PISTOLEO
            double mg = left * 25.4 / 102.25; double mss = top * 25.4 / 102.25; double mgg = (double)((width - left) * 25.4 / 102.25); double msss = (double)((height - top) * 25.4 / 102.25);
            // The offsets and cropped size are scaled by 25.4 / 102.25 and rounded to two
            // decimals. Example: left = 36 gives 914.4 / 102.25 = 8.9428…, stored as 8.94.
            obj.recortarBitmapX = Math.Round(mg, 2);
            obj.recortarBitmapY = Math.Round(mss, 2);
            obj.WidthBitmapRecortado = Math.Round(mgg, 2);
            obj.HeightBitmapRecortado = Math.Round(msss, 2);

            // The crop always happens after obj is updated, so the stored offsets match the
            // returned bitmap.
            return (CropImage(bmp, rect));
        }
        /// <summary>
        /// Copies the given section of source into a new bitmap of exactly section's size, with the
        /// section's top-left corner placed at (0,0).
        /// </summary>
        public Bitmap CropImage(Bitmap source, Rectangle section)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The new bitmap is owned by the caller, who must dispose it; source is left
            // untouched.
            var bitmap = new Bitmap(section.Width, section.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The overload taking a source rectangle copies only that part of source, which is
                // how the crop is made.
                g.DrawImage(source, 0, 0, section, GraphicsUnit.Pixel);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return bitmap;
        }
        /// <summary>
        /// Scales Imagen to exactly Ancho x Alto and returns a new JPEG-decoded image. The aspect
        /// ratio is not kept when the requested proportions differ from the source.
        /// </summary>
        public Image Redimensionar(Image Imagen, int Ancho, int Alto)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Format32bppRgb has no alpha channel, and the result is re-encoded as JPEG, so
            // transparency in the source does not survive.
            using (Bitmap Imagen_Redimensionada = new Bitmap(Ancho, Alto, PixelFormat.Format32bppRgb))
            {
                using (Graphics Entorno_Grafico = Graphics.FromImage(Imagen_Redimensionada))
                {

                    Entorno_Grafico.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    Entorno_Grafico.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    Entorno_Grafico.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                    // The whole source rectangle is stretched onto the whole target rectangle,
                    // with bicubic interpolation and antialiasing for smoother edges.
                    Entorno_Grafico.DrawImage(Imagen,
                                              new Rectangle(0, 0, Ancho, Alto),
                                              new Rectangle(0, 0, Imagen.Width, Imagen.Height),
                                              GraphicsUnit.Pixel);

                    // The stream is left open because Image.FromStream needs it for the lifetime
                    // of the returned image. That keeps the result valid after the using blocks
                    // dispose the temporary bitmap.
                    MemoryStream Stream = new MemoryStream();
                    // The 96 dpi resolution is stored in the saved JPEG and carried into the
                    // decoded image.
                    Imagen_Redimensionada.SetResolution(96, 96);
                    Imagen_Redimensionada.Save(Stream, ImageFormat.Jpeg);
                    Imagen = Image.FromStream(Stream);

                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return Imagen;


        }       //Fin Redimensionar      
        /// <summary>
        /// Crea la  carpeta My Document para POST NT y para XP si no setea la ruta directa
        /// </summary>
        public string llenarmydocpath()
        {
            // Returns the per-user base folder and also stores it in the mydocpath field.
            // CrearFicheroformatIni reads it from there before adding TJX.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            mydocpath = string.Empty;
            mydocpath = System.IO.Directory.GetParent(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            // On OS major version 6 or later, the path climbs one more level above the parent of
            // LocalApplicationData. Then, when AppName is set, AppName is appended without
            // creating that folder; otherwise only the base folder is created.
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                mydocpath = System.IO.Directory.GetParent(mydocpath).ToString();
            }
            //Comprueba si la variable no está vacía const PORQUE VA A SACAR LA CARPETA C:\USERS\<USUARIO>\APPDATA\LOCAL(XP )O C:\USERS\<USUARIO>\APPDATALOCAL\APPLICATION NAME(VISTA)
            if (AppName != null && AppName != string.Empty) { mydocpath = System.IO.Path.Combine(mydocpath, AppName); }
            else { System.IO.Directory.CreateDirectory(mydocpath); }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return mydocpath;
        }
        /// <summary>
        /// Same base-path rules as llenarmydocpath, but the local mydocpath shadows the field, so
        /// the field is left unchanged. This version always ends in a TJX folder that exists on
        /// return.
        /// </summary>
        public string llenarmydocpathTJX()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string mydocpath = string.Empty;
            mydocpath = System.IO.Directory.GetParent(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                mydocpath = System.IO.Directory.GetParent(mydocpath).ToString();
            }
            if (AppName != null && AppName != string.Empty) { mydocpath = System.IO.Path.Combine(mydocpath, AppName); }
            // Both branches return the same path; Directory.CreateDirectory also creates any
            // missing parent, such as the AppName folder.
            if (System.IO.Directory.Exists(System.IO.Path.Combine(mydocpath, "TJX")))
            {
                mydocpath = System.IO.Path.Combine(mydocpath, "TJX");

            }
            else
            {
                mydocpath = System.IO.Path.Combine(mydocpath, "TJX");

                System.IO.Directory.CreateDirectory(mydocpath);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return mydocpath;
        }
        /// <summary>
        /// Aligns the printer's horizontal resolution with its head setup and records the value in
        /// ColeccionDeObjetos.resolucionHorizontalFormatoTJX. The checks run in order, the first
        /// match wins, and no match leaves everything unchanged.
        /// </summary>
        public void ComprobarResoluciónHorizontal()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Example: horizontal 1200 with vertical 600 matches here and both values become 600.
            if (machine.PMAQUINA.RESOLUCION_HORIZONTAL >= 600 && machine.PMAQUINA.RESOLUCION_VERTICAL == 600)
            {
                this.ColeccionDeObjetos.resolucionHorizontalFormatoTJX = 600;
                machine.PMAQUINA.RESOLUCION_HORIZONTAL = 600;//YO TENÍA DOS MAQUINA SKI
            }
            else if (machine.tijPrint.nozzle_col == 3 && machine.PMAQUINA.RESOLUCION_VERTICAL == 300)//SKIP_MULTI_HD
            {
                // Reached only when the first test failed; three nozzle columns at vertical 300
                // force horizontal 300.
                this.ColeccionDeObjetos.resolucionHorizontalFormatoTJX = 300;
                machine.PMAQUINA.RESOLUCION_HORIZONTAL = 300;//YO TENÍA DOS MAQUINA SKI
            }
            else if (machine.tijBasetime.mode == 1)//QW Y QX ENTRAN AQUI
            {
                // For base-time mode 1, horizontal copies vertical; for example, vertical 300
                // makes horizontal 300.
                this.ColeccionDeObjetos.resolucionHorizontalFormatoTJX = machine.PMAQUINA.RESOLUCION_VERTICAL;
                machine.PMAQUINA.RESOLUCION_HORIZONTAL = machine.PMAQUINA.RESOLUCION_VERTICAL;//YO TENÍA DOS MAQUINA SKI                
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Crea el ficher format.IN, también crea el fichero de Abstract.txt
        /// </summary>
        public string CrearFicheroformatIni(ref string rutaFormato, ref List<Domain.BaseObject> ListaObjetosFormato, Domain.Base_Objects.Printer p, ref string mydocpath, ref Dictionary<string, string> dicVariableYNombreFormatC, BRIRITOR.TJX.Control.TJXControl c)
        {
            // Writes format.ini, format.png and abstract.txt into the TJX folder, then builds the
            // symbol table from the variable slots. The ref arguments mydocpath and
            // dicVariableYNombreFormatC are replaced and seen by the caller.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The caller's map is replaced on every call; it maps each object's Name to its slot
            // key, such as Count00 or Var03.
            dicVariableYNombreFormatC = new Dictionary<string, string>();
            // Maps each slot key to NombreVariable, or to Name when NombreVariable is null; this
            // is the map given to GenerarTablaDeSimbolos.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string path = System.IO.Directory.GetParent(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                path = System.IO.Directory.GetParent(path).ToString();
            }
            // Uses llenarmydocpath, which also updates the mydocpath field, and then appends TJX;
            // the folder is created below when missing.
            mydocpath = llenarmydocpath();

            mydocpath = System.IO.Path.Combine(mydocpath, "TJX");
            if (!System.IO.Directory.Exists(mydocpath))
            {
                System.IO.Directory.CreateDirectory(mydocpath);
            }
            string ruta = System.IO.Path.Combine(mydocpath, "format.ini");
            if (System.IO.File.Exists(ruta))// Delete the file if it exists.
            {
                System.IO.File.Delete(ruta);
            }
            getFilenameUBFToUBC(rutaFormato);
            // The writer is closed in the finally block, so an exception in the loops still
            // releases format.ini, leaving it partly written.
            System.IO.StreamWriter sw = System.IO.File.CreateText(ruta);            
            try
            {
            string prueba = System.IO.Path.GetFileNameWithoutExtension(rutaFormato);
            // When rutaFormato is rooted, Path.Combine returns it unchanged, so this equals
            // rutaFormato.
            string pathFormatoNombreMasExtension = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(rutaFormato), (rutaFormato));
            sw.WriteLine("[version]");
            sw.WriteLine("version=1");
            sw.WriteLine("[general]");
            sw.WriteLine("name=" + prueba.ToString().ToUpper());
            double widthAncho = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((p.PMAQUINA.WIDTH).ToString()));//WIDTH
            double widthAcoho = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((p.PMAQUINA.HEIGHT).ToString()));//HEIGHT
            string evnoria = "0";//AQUI EL CONSUMO
            

            try
            {
                // Any failure while rendering, saving or counting is swallowed, and consumption
                // stays 0 in the file.
                Image imageConsumo = getBitmapEvnoriaDelformatoX(pathFormatoNombreMasExtension, ListaObjetosFormato, widthAncho, widthAcoho);
                if (System.IO.File.Exists(System.IO.Path.Combine(mydocpath, "TJX", "format.png")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(mydocpath, "format.png"));
                }
                // Saved beside format.ini under the name that the bitmap key below points to.
                imageConsumo.Save(System.IO.Path.Combine(mydocpath, "format.png"));
                // Example: NumeroGotas returning 2045 with vertical resolution 300 gives 2045 *
                // 300 / 102.25 = 6000.
                int consumption = Convert.ToInt32((NumeroGotas(imageConsumo)) * p.PMAQUINA.RESOLUCION_VERTICAL / 102.25);
                evnoria = consumption.ToString();
                imageConsumo.Dispose();
            }
            catch
            {

            }
            sw.WriteLine("bitmap=\"format.png\"");//UBJ
            sw.WriteLine("width=" + canvasWidth.ToString());//APP
            sw.WriteLine("height=" + canvasHeigth.ToString());//APP
            // 300,300 is used when DPI is null.
            string[] v = new string[2];
            v[0] = "300"; v[1] = "300";
            try
            {
                if (p.PMAQUINA.DPI != null)
                {
                    v = p.PMAQUINA.DPI.Split('/');
                }
            }
            catch
            {
            }
            // When DPI has exactly one slash, such as 600/300, the dpi line is written as 600,300
            // from the raw strings. The same parts are then parsed into the resolutions, and a
            // parse failure is ignored.
            if (v.Length == 2)
            {
                string a = v[0].ToString(); string b = v[1].ToString();
                sw.WriteLine("dpi=" + a.ToString() + "," + b.ToString());//UBJ
                try
                {
                    p.PMAQUINA.RESOLUCION_HORIZONTAL = Convert.ToInt16(a);
                    p.PMAQUINA.RESOLUCION_VERTICAL = Convert.ToInt16(b);
                }
                catch
                {
                }
            }
            else
            {
                // Reached when DPI has no slash or more than one. Zero resolutions default to 300
                // before the dpi line is written.
                if (p.PMAQUINA.RESOLUCION_HORIZONTAL == 0) { p.PMAQUINA.RESOLUCION_HORIZONTAL = 300; }
                if (p.PMAQUINA.RESOLUCION_VERTICAL == 0) { p.PMAQUINA.RESOLUCION_VERTICAL = 300; }
                if (getColeccionDeObjetos().resolucionHorizontalFormatoTJX == 0)
                {
                    if (p.PMAQUINA.RESOLUCION_VERTICAL == 600 && p.PMAQUINA.RESOLUCION_HORIZONTAL > 600)
                    {
                        p.PMAQUINA.RESOLUCION_HORIZONTAL = 600;
                    }
                    sw.WriteLine("dpi=" + p.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() + "," + p.PMAQUINA.RESOLUCION_VERTICAL.ToString());//UBJ
                }
                else
                {
                    // Here the collection's value is clamped to 600, not the printer's, and the
                    // dpi line still comes from the printer's resolutions.
                    if (p.PMAQUINA.RESOLUCION_VERTICAL == 600 && getColeccionDeObjetos().resolucionHorizontalFormatoTJX > 600)
                    {
                        getColeccionDeObjetos().resolucionHorizontalFormatoTJX = 600;
                    }
                    sw.WriteLine("dpi=" + p.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() + "," + p.PMAQUINA.RESOLUCION_VERTICAL.ToString());//UBJ
                }
            }            
            sw.WriteLine("consumption=" + evnoria);            
            // These values are written as currently held by p.tijPrint; this method does not read
            // them from the UBC file.
            sw.WriteLine("delay_left=" + p.tijPrint.delay_left);
            sw.WriteLine("delay_right=" + p.tijPrint.delay_right);
            sw.WriteLine("rev_vert=" + p.tijPrint.rev_vert);
            sw.WriteLine("rev_horiz=" + p.tijPrint.rev_hor);
            // b31 is shared by both loops, so the [variables] header is written once, before the
            // first counter or text variable.
            bool b31 = false;
            int aa = 0;            
            dicVariableYNombreFormatC = new Dictionary<string, string>();
            // Counters take slots in list order, starting at Count00.
            foreach (Domain.BaseObject objetoFormato in ListaObjetosFormato)
            {
                if (objetoFormato is Domain.TextCounterAplink)
                {
                    if (b31 == false)
                    {
                        b31 = true;
                        sw.WriteLine("[variables]");
                    }
                    Domain.TextCounterAplink o = (Domain.TextCounterAplink)objetoFormato;
                    // For indexes below 10 a 0 is inserted, so slots read Count03 and later
                    // Count12, always with two digits up to 99.
                    if (aa < 10)
                    {
                        string cad = (o.CounterValue.ToString());
                        // The value is left-padded with zeros to eight characters, for example 42
                        // becomes 00000042; longer values are written in full.
                        cad = cad.PadLeft(8, '0');
                        sw.WriteLine("Count0" + aa + "=" + cad);
                        
                        // Dictionary.Add throws ArgumentException on a duplicate key; that happens
                        // here if two counters share a Name in dicVariableYNombreFormatC. The
                        // exception propagates after the finally closes format.ini.
                        if (o.NombreVariable != null) { dic.Add("Count0" + aa.ToString(), o.NombreVariable); }
                        else
                        {
                            dic.Add("Count0" + aa.ToString(), o.Name);
                        }
                        //MAPEO NOMBRE VARIABLE CON CountXX EN FORMATC
                        if (o.Name != null) { dicVariableYNombreFormatC.Add(o.Name, "Count0" + aa) ; }
                        aa++;
                    }
                    else
                    {
                        string cad = (o.CounterValue.ToString());
                        cad = cad.PadLeft(8, '0');
                        sw.WriteLine("Count" + aa + "=" + cad);
                        if (o.NombreVariable != null) { dic.Add("Count" + aa.ToString(), o.NombreVariable); }
                        else
                        {
                            dic.Add("Count" + aa.ToString(), o.Name);
                        }
                        if (o.Name != null) { dicVariableYNombreFormatC.Add(o.Name, "Count" + aa); }
                        aa++;
                    }


                }
            }
            // Resetting aa makes text variables start at Var00; Var and Count keys never collide
            // in dic.
            aa = 0;
            foreach (Domain.BaseObject objetoFormato in ListaObjetosFormato)
            {
                if (objetoFormato is Domain.TextVariableAplink)
                {
                    if (b31 == false)
                    {
                        b31 = true;
                        sw.WriteLine("[variables]");
                    }
                    Domain.TextVariableAplink o = (Domain.TextVariableAplink)objetoFormato;
                    if (aa < 10)
                    {
                        string cad = (o.text.ToString());
                        // Texts longer than 100 characters are cut to their first 99, so a
                        // 150-character text writes 99 characters and a 100-character text is kept
                        // whole.
                        if (cad.Length > 100)
                        {
                            cad = cad.Substring(0, 99);
                        }
                        sw.WriteLine("Var0" + aa + "=" + cad);
                        if (o.NombreVariable != null) { dic.Add("Var0" + aa.ToString(), o.NombreVariable); }
                        else
                        {
                            dic.Add("Var0" + aa.ToString(), o.Name);
                        }
                        if(o.Name != null) { dicVariableYNombreFormatC.Add(o.Name, "Var0" + aa); }
                        aa++;


                    }
                    else
                    {
                        string cad = (o.text.ToString());
                        if (cad.Length > 100)
                        {
                            cad = cad.Substring(0, 99);
                        }
                        sw.WriteLine("Var" + aa + "=" + cad);
                        if (o.NombreVariable != null) { dic.Add("Var" + aa.ToString(), o.NombreVariable); }
                        else
                        {
                            dic.Add("Var" + aa.ToString(), o.Name);
                        }
                        if (o.Name != null) { dicVariableYNombreFormatC.Add(o.Name, "Var" + aa); }
                        aa++;


                    }

                }
            }
            }
            finally
            {
                sw.Close();
            }

            // abstract.txt holds only the format's file name without extension and is overwritten
            // on each call.
            using (System.IO.StreamWriter sr2 = new System.IO.StreamWriter(System.IO.Path.Combine(mydocpath, "abstract.txt")))
            {
                string path2 = System.IO.Path.GetFileNameWithoutExtension(rutaFormato);
                sr2.WriteLine(path2);
                sr2.Close();
            }
            sw.Close();
            // Called after both files are closed, with the slot-to-name map built from counters
            // and then variables.
            c.instancia.GenerarTablaDeSimbolos(mydocpath, dic);
            return System.IO.Path.Combine(mydocpath, "format.ini").ToString();
        }//fin Creafichero FormatIni        
        /// <summary>
        /// Este método es para formatos basics, ya se hace en CrearFicheroformatIni() prro no sirve out of the bag en formatos TJX_1 debido a la resolucion horizontal
        /// </summary>
        /// <param name="rutaFormato"></param>
        /// <param name="ListaObjetosFormato"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public string CrearFicheroformatIniBasic(string rutaFormato, List<Domain.BaseObject> ListaObjetosFormato, Domain.Base_Objects.Printer p)
        {
            // Writes the same files as CrearFicheroformatIni into the TJX folder, but takes delays
            // and reversals from the format's UBC file when it exists. It uses start values for
            // counters, does not touch the mydocpath field, and generates no symbol table.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // llenarmydocpathTJX already creates the TJX folder and leaves the mydocpath field
            // alone.
            string mydocpath = llenarmydocpathTJX();            
            string path = System.IO.Directory.GetParent(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                path = System.IO.Directory.GetParent(path).ToString();
            }
            if (!System.IO.Directory.Exists(mydocpath))
            {
                System.IO.Directory.CreateDirectory(mydocpath);
            }
            string ruta = System.IO.Path.Combine(mydocpath , "format.ini");

            if (System.IO.File.Exists(ruta))// Delete the file if it exists.
            {
                System.IO.File.Delete(ruta);
            }
            System.IO.StreamWriter sw = System.IO.File.CreateText(ruta);            
            try
            {
            string prueba = System.IO.Path.GetFileNameWithoutExtension(rutaFormato);
            string pathFormatoNombreMasExtension = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(rutaFormato), (rutaFormato));
            sw.WriteLine("[version]");
            sw.WriteLine("version=1");
            sw.WriteLine("[general]");
            sw.WriteLine("name=" + prueba.ToString().ToUpper());
            double widthAncho = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((p.PMAQUINA.WIDTH).ToString()));//WIDTH
            double widthAcoho = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((p.PMAQUINA.HEIGHT).ToString()));//HEIGHT
            string evnoria = "0";
            Image imageConsumo;
            try
            {
                // Rendering, saving and counting failures are swallowed here too, leaving
                // consumption at 0.
                imageConsumo = getBitmapEvnoriaDelformatoX(pathFormatoNombreMasExtension, ListaObjetosFormato, widthAncho, widthAcoho);
                imageConsumo.Save(System.IO.Path.Combine(mydocpath , "format.png"));
                int consumption = Convert.ToInt32((NumeroGotas(imageConsumo)) * p.PMAQUINA.RESOLUCION_VERTICAL / 102.25);
                evnoria = consumption.ToString();
                imageConsumo.Dispose();
            }
            catch
            {

            }


            sw.WriteLine("bitmap=\"format.png\"");
            sw.WriteLine("width=" + canvasWidth.ToString());
            sw.WriteLine("height=" + canvasHeigth.ToString());
            // DPI is rebuilt from the two current resolutions, so the split below yields them
            // back; for example, 600 and 300 give 600/300 and dpi=600,300.
            p.PMAQUINA.DPI = p.PMAQUINA.RESOLUCION_HORIZONTAL + "/" + p.PMAQUINA.RESOLUCION_VERTICAL;

            
            string[] v = p.PMAQUINA.DPI.Split('/');
            if (v.Length == 2)
            {
                string a = v[0].ToString(); string b = v[1].ToString();
                sw.WriteLine("dpi=" + a.ToString() + "," + v[1].ToString());
                try
                {
                    p.PMAQUINA.RESOLUCION_HORIZONTAL = Convert.ToInt16(a);
                    p.PMAQUINA.RESOLUCION_VERTICAL = Convert.ToInt16(b);
                }
                catch
                {
                }
            }
            else if (getColeccionDeObjetos().resolucionHorizontalFormatoTJX == 0)
            {
                if (p.PMAQUINA.RESOLUCION_VERTICAL == 600 && p.PMAQUINA.RESOLUCION_HORIZONTAL > 600)
                {
                    p.PMAQUINA.RESOLUCION_HORIZONTAL = 600;
                }
                sw.WriteLine("dpi=" + p.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() + "," + p.PMAQUINA.RESOLUCION_VERTICAL.ToString());
            }
            else
            {
                if (p.PMAQUINA.RESOLUCION_VERTICAL == 600 && getColeccionDeObjetos().resolucionHorizontalFormatoTJX > 600)
                {
                    getColeccionDeObjetos().resolucionHorizontalFormatoTJX = 600;
                }
                sw.WriteLine("dpi=" + p.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() + "," + p.PMAQUINA.RESOLUCION_VERTICAL.ToString());
            }


            // The delay and reversal values below come from this UBC path only when the file
            // exists; otherwise the printer's current values are written.
            string rutaUbc = getFilenameUBFToUBC(rutaFormato);
            if (System.IO.File.Exists(rutaUbc))
            {
                // The reader is chosen by the format's version as reported for this machine.
                Persistance.ILecturaEscrituraAplinkUBF fUbf = Persistance.FachadaAplink.getControlLecturaEscritura(ComprobarVersionDeUnFormato(rutaFormato, machine));
                // Both delays come from the same getDelay value times 10, so a stored 5 writes 50
                // for left and right.
                int delayLeft = fUbf.getDelay(rutaUbc) * 10;
                int delayRight = fUbf.getDelay(rutaUbc) * 10;
                int rev_print = fUbf.getDireccion(rutaUbc);
                int rev_vert = fUbf.getRev_vertical(rutaUbc);
                int rev_horiz = fUbf.getRev_horizontal(rutaUbc);
                // These are stored on the printer before the delay and reversal lines are written,
                // so the file and p hold the same values afterwards.
                p.tijPrint.delay_left = delayLeft;
                p.tijPrint.delay_right = delayRight;
                p.tijPrint.rev_print = rev_print;
                p.tijPrint.rev_vert = rev_vert;
                p.tijPrint.rev_hor = rev_horiz;
                
            }
            //PARA FORMATOS SIMPLES EL CONSUMO SE HACE CON UBF            
            sw.WriteLine("consumption=" + evnoria);            
            sw.WriteLine("delay_left=" + p.tijPrint.delay_left);
            sw.WriteLine("delay_right=" + p.tijPrint.delay_right);
            sw.WriteLine("rev_vert=" + p.tijPrint.rev_vert);
            sw.WriteLine("rev_horiz=" + p.tijPrint.rev_hor);
            bool b31 = false;
            int aa = 0;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (Domain.BaseObject objetoFormato in ListaObjetosFormato)
            {
                if (objetoFormato is Domain.TextCounterAplink)
                {
                    if (b31 == false)
                    {
                        b31 = true;
                        sw.WriteLine("[variables]");
                    }
                    Domain.TextCounterAplink o = (Domain.TextCounterAplink)objetoFormato;
                    if (aa < 10)
                    {
                        // Counters are written with CounterStartValue here, padded to eight
                        // digits.
                        string cad = (o.CounterStartValue.ToString());
                        cad = cad.PadLeft(8, '0');
                        sw.WriteLine("Count0" + aa + "=" + cad);
                        // A second counter with the same Name makes Dictionary.Add throw
                        // ArgumentException, which propagates after the finally closes format.ini.
                        if (o.Name != null) { dic.Add(o.Name, "Count0" + aa); }
                        aa++;
                    }
                    else
                    {
                        string cad = (o.CounterStartValue.ToString());
                        cad = cad.PadLeft(8, '0');
                        sw.WriteLine("Count" + aa + "=" + cad);
                        if (o.Name != null) { dic.Add(o.Name, "Count" + aa); }
                        aa++;

                        
                    }


                }
            }
            aa = 0;
            // The map is cleared before the text variables, so a Name repeated between a counter
            // and a variable does not throw.
            dic = new Dictionary<string, string>();
            foreach (Domain.BaseObject objetoFormato in ListaObjetosFormato)
            {
                if (objetoFormato is Domain.TextVariableAplink)
                {
                    if (b31 == false)
                    {
                        b31 = true;
                        sw.WriteLine("[variables]");
                    }
                    Domain.TextVariableAplink o = (Domain.TextVariableAplink)objetoFormato;
                    if (aa < 10)
                    {
                        string cad = (o.text.ToString());
                        if (cad.Length > 100)
                        {
                            cad = cad.Substring(0, 99);
                        }
                        sw.WriteLine("Var0" + aa + "=" + cad);
                        if (o.Name != null) { dic.Add(o.Name, "Var0" + aa); }
                        aa++;
                    }
                    else
                    {
                        string cad = (o.text.ToString());
                        if (cad.Length > 100)
                        {
                            cad = cad.Substring(0, 99);
                        }
                        sw.WriteLine("Var" + aa + "=" + cad);
                        if (o.Name != null) { dic.Add(o.Name, "Var" + aa); }
                        aa++;

                       
                    }

                }
            }
            }
            finally
            {
                sw.Close();
                sw.Dispose();
            }

            
            // abstract.txt is rewritten with the format's file name without extension.
            using (System.IO.StreamWriter sr2 = new System.IO.StreamWriter(System.IO.Path.Combine(mydocpath , "abstract.txt")))
            {
                string path2 = System.IO.Path.GetFileNameWithoutExtension(rutaFormato);
                sr2.WriteLine(path2);
                sr2.Close();
                sr2.Dispose();
            }
            sw.Close();
            sw.Dispose();

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Returns the full path of the format.ini just written in the TJX folder.
            return System.IO.Path.Combine(mydocpath , "format.ini").ToString();
        }// fin CreafichFormatIni
    }
    //End ctrlPrincipal
}
//End Aplink
