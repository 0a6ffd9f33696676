/*
 * Generates a C program for the tijvm printer runtime from a label's objects, writing it line by
 * line through GuardarEnArchivo. CrearFromatC is the only entry point. It normalizes the device
 * directory, stores the control, printer, resolution, object collection and format file in fields,
 * and clears the per-run lists. It then calls the section writers in a fixed order: header,
 * refresh setup, variable declarations, image buffers, fonts, static drawing, and finally either
 * the dynamic part or the static print loop. The writers take their inputs from those fields, and
 * CrearBloqueDeclaracionDeVariables fills dicVariablesLeidas for CargarStaticPart2 to write back
 * at the end. Every caller shares one instance through Instance, so fields keep their values
 * between runs unless CrearFromatC resets them.
 */
namespace BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using BRIRITOR.Editor.Control;
    using BRIRITOR.Editor.Domain;
    using BRIRITOR.Editor.Domain.Barcodes;
    using BRIRITOR.Printer.API;
    using File = System.IO.File;
    using System.Linq;

    public partial class FormatCV3_0 : ITJX_ControlFormatc
    {
        private static FormatCV3_0 _instance;
        /// <summary>
        /// Holds the same text that CrearFromatC writes first: event and barcode defines, then the
        /// opening of main and its local declarations. In the static-only path, the brace opened
        /// here is closed by the last line that CargarStaticPart2 writes.
        /// </summary>
        private const string DEFINES = "\r\n/**\r\n*\t\\file format.c\r\n*/\r\n#include \"tijvm.ph\"\r\n#define TIJVM_EV_ABORT\t1\r\n#define TIJVM_EV_DONE\t2\r\n#define TIJVM_EV_RFRSH_TIME 3\r\n#define BARCODE_C25INTER    3\r\n#define BARCODE_C25IND  7\r\n#define BARCODE_UPCA    34\r\n#define BARCODE_UPCE    37\r\n#define BARCODE_PHARMA  51\r\n#define BARCODE_PHARMA_TWO  53\r\n\r\n/**\r\n*\tEntry point\r\n*/\r\nvoid main(void) {\r\nvoid *imgStatic, *imgDynamic, *imgBuffer[2], *bmp;\r\nchar *format;\r\nchar buffer[200];\r\nchar *dateini;\r\nint event;\r\nint iteracion;\r\nint done;\r\n";
        private string directorio = string.Empty;
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        private bool guardando;
        private StreamWriter fichero;
        private int anchoDeLaetiqueta;
        private int altoDeLaetiqueta;
        /// <summary>
        /// Maps each variable or counter name to a code such as Var5 or Count3. The number left
        /// after removing the prefix becomes the index passed to the tijvm_varnew calls.
        /// </summary>
        private Dictionary<string, string> dicVariables;
        private bool TieneParteDinamica;
        /// <summary>
        /// Objects of the current label; every writer loops over it in order, so the generated
        /// lines follow collection order.
        /// </summary>
        private List<BRIRITOR.Editor.Domain.BaseObject> coleccion;
        private Graphics g;
        private string mydocpath = string.Empty;
        /// <summary>
        /// Set on each run from the printer's vertical resolution and never below 300. The writers
        /// choose their 300-specific constants only when it equals exactly 300.
        /// </summary>
        private int dpis = 300;
        private string file = string.Empty;
        private BRIRITOR.Editor.Domain.Base_Objects.Printer printer;
        /// <summary>
        /// Cleared at the start of each run; DesinstalarFuentes looks in it for an exact uninstall
        /// line before writing one.
        /// </summary>
        private List<string> LineaEscrita = new List<string>();
        /// <summary>
        /// The key is the number from a VarN code, held as text, and the value is the variable
        /// name. When two variables share a number, the first name is kept.
        /// </summary>
        private Dictionary<string, string> dicVariablesLeidas = new Dictionary<string, string>();

        private FormatCV3_0()
        {
        }

        /// <summary>
        /// All conversions share this one instance. CrearFromatC empties LineaEscrita and
        /// dicVariablesLeidas, so entries from an earlier call do not reach the next.
        /// </summary>
        public static FormatCV3_0 Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FormatCV3_0();
                    return _instance;
                }
                return _instance;
            }
        }

        /// <summary>
        /// Sets every field the section writers read and then calls them, so none of them can run
        /// on its own first. When coleccion is null, the control's collection is used. A null gr
        /// keeps the Graphics from an earlier run.
        /// </summary>
        public void CrearFromatC(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, BRIRITOR.Editor.Domain.Base_Objects.Printer p, string directorio, Dictionary<string, string> dicVariables, List<BRIRITOR.Editor.Domain.BaseObject> coleccion = null, string file = null, Graphics gr = null)
        {
            if (gr != null)
            {
                this.g = gr;
            }
            // A directory that does not already start with 0: gets its first character replaced by
            // 0 and its backslashes turned into slashes, so C:\root\fmt becomes 0:/root/fmt. A
            // directory that already starts with 0: keeps any backslashes. An empty string makes
            // Substring(1) throw ArgumentOutOfRangeException.
            if (!directorio.StartsWith("0:"))
            {
                string str = directorio.Substring(1);
                directorio = "0" + str;
                if (directorio.Contains(@"\"))
                {
                    directorio = directorio.Replace(@"\", "/");
                }
            }
            this.ctrl = ctrl;
            this.printer = p;
            this.dpis = p.PMAQUINA.RESOLUCION_VERTICAL;
            // A printer reporting 200 is treated as 300. A printer reporting 600 stays at 600,
            // which later selects the 600-specific constants in CreateImageBuffers.
            if (this.dpis < 300)
            {
                this.dpis = 300;
            }
            this.dicVariables = dicVariables;
            if (coleccion != null)
            {
                this.coleccion = coleccion;
            }
            else
            {
                this.coleccion = ctrl.getColeccionDeObjetos().getObjectCollection();
            }
            this.file = file;
            // The dynamic check receives the caller's collection, or null when none was given, and
            // not the collection just stored from the control.
            if (coleccion != null)
            {
                this.TieneParteDinamica = this.ComprobarSiHayParteDinamica(ctrl, coleccion);
            }
            else
            {
                this.TieneParteDinamica = this.ComprobarSiHayParteDinamica(ctrl, null);
            }
            // The documents path is resolved before devolverRutaFichero is called. Any file
            // already at that path is deleted, so the run does not add to an older output.
            this.llenarmydocpath();
            string str5 = this.devolverRutaFichero();
            if (File.Exists(this.devolverRutaFichero()))
            {
                File.Delete(str5);
            }
            this.LineaEscrita.Clear();
            this.dicVariablesLeidas.Clear();
            // this.directorio is assigned here, before the writers that build device paths from
            // it; moving this line later would make them use the previous run's directory.
            this.directorio = directorio;
            this.anchoDeLaetiqueta = this.PasarDeMilimetrosAPixels(Convert.ToInt32(p.PMAQUINA.WIDTH), this.dpis);
            this.altoDeLaetiqueta = this.PasarDeMilimetrosAPixels(12.7, this.dpis);
            this.GuardarEnArchivo("\r\n/**\r\n*\t\\file format.c\r\n*/\r\n#include \"tijvm.ph\"\r\n#define TIJVM_EV_ABORT\t1\r\n#define TIJVM_EV_DONE\t2\r\n#define TIJVM_EV_RFRSH_TIME 3\r\n#define BARCODE_C25INTER    3\r\n#define BARCODE_C25IND  7\r\n#define BARCODE_UPCA    34\r\n#define BARCODE_UPCE    37\r\n#define BARCODE_PHARMA  51\r\n#define BARCODE_PHARMA_TWO  53\r\n\r\n/**\r\n*\tEntry point\r\n*/\r\nvoid main(void) {\r\nvoid *imgStatic, *imgDynamic, *imgBuffer[2], *bmp;\r\nchar *format;\r\nchar buffer[200];\r\nchar *dateini;\r\nint event;\r\nint iteracion;\r\nint done;\r\n");
            // Only labels with at least one date-time object write the refresh setup call.
            if (this.ExistenFechas())
            {
                this.GuardarEnArchivo("tijvm_conf_rfrsh_set();");
            }
            this.CrearBloqueDeclaracionDeVariables();
            this.CreateImageBuffers();
            this.CargarFuentes();
            // Both paths draw the static layer first. With a dynamic part, the two dynamic writers
            // follow; otherwise CargarStaticPart2 writes the fixed print loop and closes main.
            if (this.TieneParteDinamica)
            {
                this.CargarStaticPart();
                this.CrearParteDinamicaInitial();
                this.CrearParteDinamica();
            }
            else
            {
                this.CargarStaticPart();
                this.CargarStaticPart2();
            }
            Thread.Sleep(200);
        }

        /// <summary>
        /// Stops at the first TextDateTimeAplink found; an empty collection gives false.
        /// </summary>
        private bool ExistenFechas()
        {
            bool flag = false;
            for (int i = 0; i < this.coleccion.Count; i++)
            {
                if (this.coleccion[i] is TextDateTimeAplink)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Builds the local TJX folder: the parent of LocalApplicationData, one more level up on
        /// Windows major version 6 or later, then AppName if it is set, then TJX. On such a system,
        /// a LocalApplicationData of C:\Users\name\AppData\Local gives C:\Users\name after the
        /// first two steps.
        /// </summary>
        private void llenarmydocpath()
        {
            this.mydocpath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
            {
                this.mydocpath = Directory.GetParent(this.mydocpath).ToString();
            }
            if ((this.ctrl.AppName != null) && (this.ctrl.AppName != string.Empty))
            {
                this.mydocpath = Path.Combine(this.mydocpath, this.ctrl.AppName);
            }
            // Both branches produce the same path; only the branch for a missing folder creates
            // it.
            if (Directory.Exists(Path.Combine(this.mydocpath, "TJX")))
            {
                this.mydocpath = Path.Combine(this.mydocpath, "TJX");
            }
            else
            {
                this.mydocpath = Path.Combine(this.mydocpath, "TJX");
                Directory.CreateDirectory(this.mydocpath);
            }
        }

        /// <summary>
        /// Writes a declaration for each counter, date-time and variable object in collection
        /// order, and records variable numbers in dicVariablesLeidas for the write-back in
        /// CargarStaticPart2.
        /// </summary>
        private void CrearBloqueDeclaracionDeVariables()
        {
            this.GuardarEnArchivo("");
            this.GuardarEnArchivo("//  crear la declaración de variables en el archivo ");
            // flag is shared by counters and variables, so the tijvm_varnew_init call is written
            // once, before whichever of them comes first.
            bool flag = false;
            int num = 1;
            for (int i = 0; i < this.coleccion.Count; i++)
            {
                string str;
                if (this.coleccion[i] is TextCounterAplink)
                {
                    TextCounterAplink c = (TextCounterAplink)this.coleccion[i];
                    if (!flag)
                    {
                        // A slash is added only when the directory has no trailing one, so 0:/root
                        // and 0:/root/ both give 0:/root/format.ini.
                        if (this.directorio.EndsWith("/") || this.directorio.EndsWith(@"\"))
                        {
                            str = this.directorio.ToString() + "format.ini";
                            this.GuardarEnArchivo("tijvm_varnew_init(\"" + str + "\");");
                            // rutaFormatini is recorded only in this counter branch.
                            this.rutaFormatini = str;
                        }
                        else
                        {
                            str = this.directorio.ToString() + "/format.ini";
                            this.GuardarEnArchivo("tijvm_varnew_init(\"" + str + "\");");
                            this.rutaFormatini = str;
                        }
                        flag = true;
                    }
                    // The counter's code with Count removed must be an integer: Count3 gives
                    // tijvm_varnew_cnt_read(3). A missing name throws KeyNotFoundException, and a
                    // non-numeric remainder throws FormatException.
                    int num3 = Convert.ToInt32(this.dicVariables[c.NombreVariable].Replace("Count", ""));
                    this.GuardarEnArchivo("long " + c.NombreVariable + "=tijvm_varnew_cnt_read(" + num3.ToString() + ");");
                }
                if (this.coleccion[i] is TextDateTimeAplink)
                {
                    TextDateTimeAplink textObject = (TextDateTimeAplink)this.coleccion[i];
                    // All three branches write the same commented-out time_t line. A format
                    // containing any of d, Y, M, y, h, m, s or H gets it; any other format writes
                    // nothing.
                    if ((textObject.FormatoFecha.Contains("d") || textObject.FormatoFecha.Contains("Y")) || (textObject.FormatoFecha.Contains("M") || textObject.FormatoFecha.Contains("y")))
                    {
                        this.GuardarEnArchivo("//time_t " + textObject.NombreVariable + " = time(0);");
                    }
                    else if (textObject.FormatoFecha.Contains("h") || textObject.FormatoFecha.Contains("m"))
                    {
                        this.GuardarEnArchivo("//time_t " + textObject.NombreVariable + " = time(0);");
                    }
                    else if (textObject.FormatoFecha.Contains("s") || textObject.FormatoFecha.Contains("H"))
                    {
                        this.GuardarEnArchivo("//time_t " + textObject.NombreVariable + " = time(0);");
                    }
                }
                if (this.coleccion[i] is TextVariableAplink)
                {
                    TextVariableAplink aplink2 = (TextVariableAplink)this.coleccion[i];
                    if (!flag)
                    {
                        if (this.directorio.EndsWith("/") || this.directorio.EndsWith(@"\"))
                        {
                            str = this.directorio.ToString() + "format.ini";
                            // Unlike the counter branch, this branch turns any form-feed character
                            // in the path into /f and leaves rutaFormatini unchanged.
                            str = str.Replace("\f", @"/f");
                            this.GuardarEnArchivo("tijvm_varnew_init(\"" + str + "\");");
                        }
                        else
                        {
                            str = this.directorio.ToString() + "/format.ini";
                            str = str.Replace("\f", @"/f");
                            this.GuardarEnArchivo("tijvm_varnew_init(\"" + str + "\");");
                        }
                        flag = true;
                    }
                    this.GuardarEnArchivo("char " + aplink2.NombreVariable + "[200];");
                    // Var5 gives key 5. A later variable with the same number still gets its own
                    // char declaration, but dicVariablesLeidas keeps the first name.
                    int key = Convert.ToInt32(this.dicVariables[aplink2.NombreVariable].Replace("Var", ""));
                    if (!this.dicVariablesLeidas.ContainsKey(key.ToString()))
                    {
                        this.dicVariablesLeidas.Add(key.ToString(), aplink2.NombreVariable);
                    }
                    num++;
                }
            }
        }

        private void CreateImageBuffers()
        {
            this.GuardarEnArchivo("");
            this.GuardarEnArchivo("//Creación de la generación de imagenes de buffer");
            // Sizes default to the printer's values. When a format file is set, they are replaced
            // by the control's values for that file.
            double num = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.printer.PMAQUINA.WIDTH));
            double num2 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.printer.PMAQUINA.HEIGHT));
            if ((this.file != null) && (this.file != string.Empty))
            {
                num = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.ctrl.getTipoDeAnchuraDeUnFormato(this.file, -1).ToString()));
                num2 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.ctrl.getAlturaTotalFormato(this.file, -1).ToString()));
            }
            // Because dpis is never below 300, the else branches handle values above 300 other
            // than 600. Both 300 and, for example, 400 pass 150 to tijvm_image_new; only 600
            // passes 300.
            if (this.dpis == 300)
            {
                this.GuardarEnArchivo("imgStatic=tijvm_image_new(0," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ",150);");
                this.GuardarEnArchivo("imgDynamic=tijvm_image_new(1," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ",150);");
            }
            else if (this.dpis == 600)
            {
                this.GuardarEnArchivo("imgStatic=tijvm_image_new(0," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ",300);");
                this.GuardarEnArchivo("imgDynamic=tijvm_image_new(1," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ",300);");
            }
            else
            {
                this.GuardarEnArchivo("imgStatic=tijvm_image_new(0," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ",150);");
                this.GuardarEnArchivo("imgDynamic=tijvm_image_new(1," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ",150);");
            }
            // The buffer call uses 7 only at exactly 300; 400 and 600 both use 8.
            if (this.dpis == 300)
            {
                this.GuardarEnArchivo("imgBuffer[0]=tijvm_buffer_new(2,7," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ");");
                this.GuardarEnArchivo("imgBuffer[1]=tijvm_buffer_new(3,7," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ");");
            }
            else
            {
                this.GuardarEnArchivo("imgBuffer[0]=tijvm_buffer_new(2,8," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ");");
                this.GuardarEnArchivo("imgBuffer[1]=tijvm_buffer_new(3,8," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ");");
            }
        }

        /// <summary>
        /// Installs each distinct font once. The key joins the font name without spaces, both
        /// printer resolutions and the size: Arial Black at 300 by 300, size 12, gives
        /// ArialBlack_300_300_12.
        /// </summary>
        private void CargarFuentes()
        {
            List<BaseObject> fromColeccion = this.coleccion;
            this.GuardarEnArchivo("");
            this.GuardarEnArchivo("// Creación de fuentes que se han utilizado en el formato");
            List<string> list = new List<string>();
            for (int i = 0; i < fromColeccion.Count; i++)
            {
                // Objects are selected by interface here, but they must also be TextObject or the
                // cast throws InvalidCastException. DesinstalarFuentes selects by the three Aplink
                // classes instead.
                if (((fromColeccion[i] is iVariableObject) || (fromColeccion[i] is iDateTimeObject)) || (fromColeccion[i] is iCounterObject))
                {
                    TextObject obj2 = (TextObject)fromColeccion[i];
                    string str = obj2.fuente.Replace(" ", "");
                    str = str + "_" + this.printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + this.printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + obj2.tamano;
                    // Pauses 50 ms for each matching object, including objects whose key is
                    // already installed.
                    Thread.Sleep(50);
                    // Duplicates are detected by the computed key, not by the installed name. Two
                    // objects with the same key but different sent names install only the first
                    // one's font.
                    if (!list.Contains(str))
                    {
                        // When a sent font name is set, it replaces the key both in the .fnt path
                        // under 0:/root/fonts and as the installed name.
                        if (((TextObject)fromColeccion[i]).nombreDeLaFuenteEnviadaAlTJX != null && ((TextObject)fromColeccion[i]).nombreDeLaFuenteEnviadaAlTJX != string.Empty)
                        {
                            var nameFont = ((TextObject)fromColeccion[i]).nombreDeLaFuenteEnviadaAlTJX;
                            this.GuardarEnArchivo("tijvm_draw_install_font(\"0:/root/fonts/" + nameFont + ".fnt\",\"" + nameFont + "\");");
                            list.Add(str);
                        }
                        else {
                            this.GuardarEnArchivo("tijvm_draw_install_font(\"0:/root/fonts/" + str + ".fnt\",\"" + str + "\");");
                            list.Add(str);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uninstall uses the name that was installed: the sent name when there is one, else the
        /// computed key. A name whose uninstall line is already in LineaEscrita is not emitted again.
        /// </summary>
        private void DesinstalarFuentes()
        {
            List<BaseObject> coleccion = this.coleccion;
            this.GuardarEnArchivo("");
            this.GuardarEnArchivo("// Desistalación de fuentes");
            for (int i = 0; i < coleccion.Count; i++)
            {
                if (((coleccion[i] is TextCounterAplink) || (coleccion[i] is TextDateTimeAplink)) || (coleccion[i] is TextVariableAplink))
                {
                    TextObject obj2 = (TextObject)coleccion[i];
                    // The name is built the same way as in CargarFuentes, so it matches what
                    // CargarFuentes would install for this object.
                    string str = obj2.fuente.Replace(" ", "");
                    str = str + "_" + this.printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + this.printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + obj2.tamano;
                    if (obj2.nombreDeLaFuenteEnviadaAlTJX != null && obj2.nombreDeLaFuenteEnviadaAlTJX != string.Empty)
                    {
                        str = obj2.nombreDeLaFuenteEnviadaAlTJX;
                    }
                    if (!this.LineaEscrita.Contains("tijvm_draw_uninstall_font(\"" + str + "\");"))
                    {
                        this.GuardarEnArchivo("tijvm_draw_uninstall_font(\"" + str + "\");");
                    }
                }
            }
        }

        /// <summary>
        /// Returns each TextObject's font name once, in first-seen order and with spaces kept,
        /// unlike the keys built for install and uninstall. An empty collection gives an empty
        /// list.
        /// </summary>
        private List<string> getFuentesDeObjetos()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < this.coleccion.Count; i++)
            {
                if (this.coleccion[i] is TextObject)
                {
                    TextObject obj2 = (TextObject)this.coleccion[i];
                    if (!list.Contains(obj2.fuente))
                    {
                        list.Add(obj2.fuente);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The static layer is drawn into bitmap 0. Literals and images that fail to load are
        /// skipped and logged, and the blank separator line may already have been written for
        /// them.
        /// </summary>
        private void CargarStaticPart()
        {
            // The format width and height are passed in full as the last size arguments of every
            // tijvm_draw_image_file call below.
            double num = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.printer.PMAQUINA.WIDTH));
            double num2 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.printer.PMAQUINA.HEIGHT));
            if ((this.file != null) && (this.file != string.Empty))
            {
                num = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.ctrl.getTipoDeAnchuraDeUnFormato(this.file, -1).ToString()));
                num2 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.ctrl.getAlturaTotalFormato(this.file, -1).ToString()));
            }
            this.GuardarEnArchivo("");
            this.GuardarEnArchivo("// Parte estatica del formato");
            this.GuardarEnArchivo("bmp=tijvm_image_bitmap_get(0);");
            // Here any dpis other than 300 writes 300, unlike CreateImageBuffers, where only 600
            // does.
            if (this.dpis == 300)
            {
                this.GuardarEnArchivo("tijvm_draw_init(bmp,0," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ",150);");
            }
            else
            {
                this.GuardarEnArchivo("tijvm_draw_init(bmp,0," + this.PasarDeMilimetrosAPixels(num, this.dpis) + ",300);");
            }
            this.GuardarEnArchivo("tijvm_draw_clear();");
            for (int i = 0; i < this.coleccion.Count; i++)
            {
                if (this.coleccion[i] is TextLiteralAplink)
                {
                    try
                    {
                        TextLiteralAplink aplink = (TextLiteralAplink)this.coleccion[i];
                        // Opening the bitmap first makes a missing or unreadable file throw into
                        // the catch below, so no draw call is written for it.
                        Bitmap map = new Bitmap(aplink.enviarComoImagenFijaPath);
                        this.GuardarEnArchivo("");
                        // Only the file name is kept and placed under images in the device
                        // directory: 0:/root with logo.bmp gives 0:/root/images/logo.bmp.
                        string str = Path.GetFileName(aplink.enviarComoImagenFijaPath);
                        if (this.directorio.Trim().EndsWith(@"\") || this.directorio.Trim().EndsWith("/"))
                        {
                            str = this.directorio + "images/" + str;
                        }
                        else
                        {
                            str = this.directorio + "/images/" + str;
                        }
                        map.Dispose();
                        map = new Bitmap(aplink.enviarComoImagenFijaPath);
                        double num3 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture((Convert.ToDouble(map.Height) / 180.0).ToString()));
                        num3 *= 2.54;
                        if (this.dpis == 300)
                        {
                            num3 *= 10.0;
                        }
                        else
                        {
                            num3 *= 20.0;
                        }
                        double num4 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture((Convert.ToDouble(map.Width) / 180.0).ToString()));
                        map.Dispose();
                        num4 *= 2.54;
                        if (this.dpis == 300)
                        {
                            num4 *= 10.0;
                        }
                        else
                        {
                            num4 *= 20.0;
                        }
                        this.PasarDeMilimetrosAPixels(num4, Convert.ToInt32(this.printer.PMAQUINA.RESOLUCION_VERTICAL));
                        this.PasarDeMilimetrosAPixels(num3, Convert.ToInt32(this.printer.PMAQUINA.RESOLUCION_VERTICAL));
                        // The literal is drawn at its own X and Y, with no anchor adjustment,
                        // unlike images and barcodes.
                        this.GuardarEnArchivo("tijvm_draw_image_file(\"" + str + "\"," + this.PasarDeMilimetrosAPixels(aplink.PositionX, this.dpis) + "," + this.PasarDeMilimetrosAPixels(aplink.PositionY, this.dpis) + "," + this.PasarDeMilimetrosAPixels(num, this.dpis) + "," + this.PasarDeMilimetrosAPixels(num2, this.dpis) + ",0);");
                    }
                    catch (Exception exception)
                    {
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exception.ToString());
                    }
                }
                if (this.coleccion[i] is ImageAplink)
                {
                    try
                    {
                        ImageAplink aplink2 = (ImageAplink)this.coleccion[i];
                        Bitmap map2 = new Bitmap(aplink2.Path);
                        this.GuardarEnArchivo("");
                        // Removes the text C:/BRIRITOR/IMAGES/, matched case-sensitively and with
                        // forward slashes. A path written with backslashes stays whole and is
                        // appended after images/.
                        string str2 = aplink2.Path.Replace("C:/BRIRITOR/IMAGES/", "");
                        if (this.directorio.Trim().EndsWith(@"\") || this.directorio.Trim().EndsWith("/"))
                        {
                            str2 = this.directorio + "images/" + str2;
                        }
                        else
                        {
                            str2 = this.directorio + "/images/" + str2;
                        }
                        map2.Dispose();
                        map2 = new Bitmap(aplink2.Path);
                        double num5 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture((Convert.ToDouble(map2.Height) / 180.0).ToString()));
                        num5 *= 2.54;
                        if (this.dpis == 300)
                        {
                            num5 *= 10.0;
                        }
                        else
                        {
                            num5 *= 20.0;
                        }
                        double num6 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture((Convert.ToDouble(map2.Width) / 180.0).ToString()));
                        map2.Dispose();
                        num6 *= 2.54;
                        if (this.dpis == 300)
                        {
                            num6 *= 10.0;
                        }
                        else
                        {
                            num6 *= 20.0;
                        }
                        this.PasarDeMilimetrosAPixels(num6, Convert.ToInt32(this.printer.PMAQUINA.RESOLUCION_VERTICAL));
                        this.PasarDeMilimetrosAPixels(num5, Convert.ToInt32(this.printer.PMAQUINA.RESOLUCION_VERTICAL));
                        // The draw position comes from the control's anchor methods, which receive
                        // the object's alignment, rotation, width and height.
                        double[] numArray = new double[] { this.ctrl.getXSegunAnclaAdverso(aplink2.PositionX, aplink2.Alignment.ToString(), aplink2.Rotation.ToString(), aplink2.objectWidth, false), this.ctrl.getYSegunAnclaAdverso(aplink2.PositionY, aplink2.Alignment.ToString(), aplink2.Rotation.ToString(), aplink2.objectHeight, false) };
                        this.GuardarEnArchivo("tijvm_draw_image_file(\"" + str2 + "\"," + this.PasarDeMilimetrosAPixels(numArray[0], this.dpis) + "," + this.PasarDeMilimetrosAPixels(numArray[1], this.dpis) + "," + this.PasarDeMilimetrosAPixels(num, this.dpis) + "," + this.PasarDeMilimetrosAPixels(num2, this.dpis) + ",0);");
                    }
                    catch (Exception exception)
                    {
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exception.ToString());
                    }
                }
                if (this.coleccion[i] is BarcodeFormulaAplink)
                {
                    BarcodeFormulaAplink objeto = (BarcodeFormulaAplink)this.coleccion[i];
                    // Only fixed barcodes are drawn into the static layer; variable barcodes write
                    // nothing here.
                    if (objeto.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                    {
                        // The barcode is rendered, saved as Name.bmp under
                        // C:\BRIRITOR\CONFIGURATION, and then referenced on the device by file
                        // name under images.
                        Bitmap listObjectsBitmap = this.ctrl.getImagenBarcodeTIJ(objeto, null);
                        string str3 = Path.Combine(@"C:\BRIRITOR\CONFIGURATION\", objeto.Name + ".bmp");
                        string fname = objeto.Name + ".bmp";
                        try
                        {
                            if (File.Exists(str3))
                            {
                                try
                                {
                                    File.Delete(str3);
                                    listObjectsBitmap.Save(str3, ImageFormat.Bmp);
                                }
                                catch (Exception exception)
                                {
                                    // If replacing the existing file fails, the names Barcode0,
                                    // Barcode1 and so on are tried until File.Delete returns
                                    // without throwing. That happens for a name with no file or a
                                    // file that can be removed, and the loop keeps going until it
                                    // does.
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exception.ToString());
                                    int num7 = 0;
                                    bool flag = false;
                                    string name = "Barcode" + num7;
                                    string fileName = Path.Combine(@"C:\BRIRITOR\CONFIGURATION\", name + ".bmp");
                                    while (!flag)
                                    {
                                        try
                                        {
                                            fileName = Path.Combine(@"C:\BRIRITOR\CONFIGURATION\", name + ".bmp");
                                            File.Delete(fileName);
                                            flag = true;
                                        }
                                        catch
                                        {
                                            num7++;
                                            name = "Barcode" + num7;
                                        }
                                    }
                                    listObjectsBitmap.Save(fileName, ImageFormat.Bmp);
                                    // This renames the barcode object itself, so the new name
                                    // remains after this call and is used for the device path
                                    // below.
                                    objeto.Name = name;
                                    str3 = fileName;
                                    fname = objeto.Name + ".bmp";
                                }
                            }
                            else
                            {
                                listObjectsBitmap.Save(str3, ImageFormat.Bmp);
                            }
                        }
                        catch (Exception exception2)
                        {
                            // Any other failure falls back to the control's bitmap for the
                            // object's order index, or to a fresh render when that is null, saved
                            // to str3. An exception thrown here propagates out of CrearFromatC.
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exception2.ToString());
                            listObjectsBitmap = this.ctrl.getListObjectsBitmap(objeto.intIdOrden, null);
                            if (listObjectsBitmap != null)
                            {
                                listObjectsBitmap.Save(str3, ImageFormat.Bmp);
                            }
                            else
                            {
                                listObjectsBitmap = this.ctrl.getImagenBarcodeTIJ(objeto, null);
                                listObjectsBitmap.Save(str3, ImageFormat.Bmp);
                            }
                        }
                        if (this.directorio.Trim().EndsWith(@"\") || this.directorio.Trim().EndsWith("/"))
                        {
                            fname = this.directorio + "images/" + fname;
                        }
                        else
                        {
                            fname = this.directorio + "/images/" + fname;
                        }
                        // The saved file is reopened only to measure it. Dividing by 6.7 gives
                        // millimetres, so a 670 by 201 pixel bitmap is 100 by 30 mm, and unrotated
                        // its width reaches the X anchor as 100 * 180 / 102.25, about 176.04.
                        Bitmap bitmap3 = new Bitmap(str3);
                        double num9 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture((Convert.ToDouble(bitmap3.Height) / 6.7).ToString()));
                        double num10 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture((Convert.ToDouble(bitmap3.Width) / 6.7).ToString()));
                        bitmap3.Dispose();
                        // The anchor methods take a size that * 102.25 / 180 gives millimetres: num10 x num9 are millimetres.
                        // Turned 90 or 270, the barcode's height lies along X and its width along Y.
                        bool girado = (objeto.Rotation == RotationAngle.Rotate_90) || (objeto.Rotation == RotationAngle.Rotate_270);
                        double[] numArray2 = new double[] { this.ctrl.getXSegunAnclaAdverso(objeto.PositionX, objeto.Alignment.ToString(), objeto.Rotation.ToString(), (girado ? num9 : num10) * 180 / 102.25, false), this.ctrl.getYSegunAnclaAdverso(objeto.PositionY, objeto.Alignment.ToString(), objeto.Rotation.ToString(), (girado ? num10 : num9) * 180 / 102.25, false) };
                        this.GuardarEnArchivo("tijvm_draw_image_file(\"" + fname + "\"," + this.PasarDeMilimetrosAPixels(Convert.ToDouble(numArray2[0]), this.dpis) + "," + this.PasarDeMilimetrosAPixels(Convert.ToDouble(numArray2[1]), this.dpis) + "," + this.PasarDeMilimetrosAPixels(num, this.dpis) + "," + this.PasarDeMilimetrosAPixels(num2, this.dpis) + ",0);");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the static-only print loop and the end of main. It copies the static image into
        /// buffer 0, calls tijvm_print_image_set(2), and loops on events until an abort breaks out;
        /// the done event has an empty body. After the loop it uninstalls fonts and writes the
        /// variables back, then the format.ini file if any were written.
        /// </summary>
        private void CargarStaticPart2()
        {
            this.GuardarEnArchivo("iteracion=0;");
            double num = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.printer.PMAQUINA.WIDTH.ToString()));
            double num2 = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.printer.PMAQUINA.HEIGHT.ToString()));
            if ((this.file != null) && (this.file != string.Empty))
            {
                // With a format file, the control's values are converted directly, without the
                // separator step the other writers use.
                num = Convert.ToDouble(this.ctrl.getTipoDeAnchuraDeUnFormato(this.file, -1));
                num2 = Convert.ToDouble(this.ctrl.getAlturaTotalFormato(this.file, -1));
            }
            this.GuardarEnArchivo("// Creación del for de la parte stataica mejora la carencia");
            // One less than the format width in pixels, so a width of 1000 pixels gives 999.
            int num3 = this.PasarDeMilimetrosAPixels(num, this.dpis) - 1;
            // The 300 case passes 6 and 149; any other dpis passes 8 and 299.
            if (this.dpis == 300)
            {
                this.GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgStatic, 6, 0, 0,149," + num3 + ");");
            }
            else
            {
                this.GuardarEnArchivo("tijvm_buffer_transform(imgBuffer[iteracion], imgStatic, 8, 0, 0,299," + num3 + ");");
            }
            this.GuardarEnArchivo("tijvm_print_image_set(2);");
            this.GuardarEnArchivo("while(1){");
            this.GuardarEnArchivo("tijvm_print_start();");
            this.GuardarEnArchivo("event=tijvm_event_get();");
            this.GuardarEnArchivo("     if (TIJVM_EV_ABORT == event) {");
            this.GuardarEnArchivo("        break;");
            this.GuardarEnArchivo("     }");
            this.GuardarEnArchivo("     else if (TIJVM_EV_DONE == event) {");
            this.GuardarEnArchivo("}");
            this.GuardarEnArchivo("}");
            this.DesinstalarFuentes();
            bool flag = false;
            // Each variable is written back under its number: key 5 with the name lote gives
            // tijvm_varnew_var_write(5, lote);.
            foreach (KeyValuePair<string, string> pair in this.dicVariablesLeidas)
            {
                this.GuardarEnArchivo("tijvm_varnew_var_write(" + pair.Key + ", " + pair.Value + ");");
                flag = true;
            }
            if (flag)
            {
                string input;
                // The path is joined as in CrearBloqueDeclaracionDeVariables, adding a slash only
                // when the directory lacks a trailing one.
                if (this.directorio.EndsWith("/"))
                {
                    input = "tijvm_varnew_format_ini_write(\"" + this.directorio + "format.ini\");";
                    if (input.Contains("FFormat.ini"))
                    {
                        input = input.Replace("FFormat.ini", "/format.ini");
                    }
                    this.GuardarEnArchivo(input);
                }
                else
                {
                    input = "tijvm_varnew_format_ini_write(\"" + this.directorio + "/format.ini\");";
                    if (input.Contains("FFormat.ini"))
                    {
                        input = input.Replace("FFormat.ini", "/format.ini");
                    }
                    this.GuardarEnArchivo(input);
                }
            }
            // Closes the main function opened by the header.
            this.GuardarEnArchivo("}");
        }

        /// <summary>
        /// Set only when a counter is declared. CrearFromatC does not reset it, so after a run with
        /// no counter it keeps the value from an earlier run.
        /// </summary>
        private string rutaFormatini = string.Empty;
    }
}
