/*
 * Generates format.c, a C program for the tijvm runtime, by walking a list of design objects and
 * writing one C statement at a time into a TJX folder under the user profile. CrearFromatC is the
 * only entry point. It stores the device directory, resolution and object list in fields, then
 * calls the section writers in a fixed order, and all of them append through GuardarEnArchivo.
 * Objects that never change are drawn once into image 0. Counters, dates and variable barcodes are
 * redrawn into image 1 and moved into one of two alternating print buffers. Because the class is a
 * singleton, fields such as g and guardando carry over from one generation to
 * the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRIRITOR.Editor.Domain;
using System.Drawing;
using BRIRITOR.Editor.Control;
using System.IO;
using System.Threading;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.TJX.Control;
using System.Reflection;

namespace BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc
{
    /// <summary>
    /// Every setting of one generation lives in instance fields rather than parameters, so the
    /// private writers only work after CrearFromatC has filled them. The private constructor and
    /// the Instance property keep a single shared object.
    /// </summary>
    public class FormatCV2_9EInferiores : ITJX_ControlFormatc
    {
        #region "Variables"

        /// <summary>
        /// Controller that supplies the object collection, cached bitmaps, stored format sizes and
        /// name lookups used by every writer. It is replaced on every CrearFromatC call.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Stays false until the first line is written. At that point GuardarEnArchivo recreates
        /// format.c and sets it to true, and every later line is appended. Nothing resets it, so
        /// later generations always append. Each one still starts a new file only because
        /// CrearFromatC deletes format.c beforehand.
        /// </summary>
        private bool guardando;
        /// <summary>
        /// Writer that GuardarEnArchivo reopens for each line and closes straight after, so no
        /// handle stays open between calls.
        /// </summary>
        private StreamWriter fichero;
        /// <summary>
        /// Label width in pixels at dpis, computed from the printer width in millimetres. For
        /// example, 50 mm at 300 dpi gives 50 / 25.4 * 300 = 590.55, which rounds to 591.
        /// </summary>
        private int anchoDeLaetiqueta;
        /// <summary>
        /// Fixed height of 12.7 mm converted at dpis: 150 pixels at 300 dpi and 300 pixels at 600
        /// dpi.
        /// </summary>
        private int altoDeLaetiqueta;
        /// <summary>
        /// Maps each counter or variable name to its stored key. The digits left after removing
        /// "Count" or "Var" are the number passed to the runtime read and write calls, so "Count03"
        /// means 3. Every counter and variable object needs an entry, or indexing throws
        /// KeyNotFoundException and generation stops partway through the file.
        /// </summary>
        private Dictionary<string, string> dicVariables;
        /// <summary>
        /// True when the object list holds a counter, a date or a variable barcode. It decides
        /// whether the file ends with the double-buffered print loop or with the static-only loop.
        /// </summary>
        private bool TieneParteDinamica;
        /// <summary>
        /// Objects written in list order. That order sets the order of the emitted drawing calls
        /// and the numbering of the str0, str1 pieces inside each barcode block.
        /// </summary>
        private List<BaseObject> coleccion;
        /// <summary>
        /// Graphics used to size texts. When it is set, text bitmaps come from ctrl.getImage
        /// instead of the controller's cached object bitmaps. It keeps its value between calls, and
        /// getMedidaDeUnaFuente assigns one when it is null.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// Device folder, always starting with "0:" once CrearFromatC has normalised it. The
        /// emitted calls address format.ini and the images subfolder under it.
        /// </summary>
        private string directorio = string.Empty;
        /// <summary>
        /// Printer whose PMAQUINA block supplies width, height and both resolutions. These feed
        /// pixel sizes and the generated font keys.
        /// </summary>
        private BRIRITOR.Editor.Domain.Base_Objects.Printer printer;
        /// <summary>
        /// Local folder that receives format.c. llenarmydocpath fills it before any line is
        /// written.
        /// </summary>
        private String mydocpath = string.Empty;
        /// <summary>
        /// Vertical resolution used for every coordinate, raised to 300 when the printer reports
        /// less. The writers branch on whether it equals 300 to choose image heights and transform
        /// arguments.
        /// </summary>
        private int dpis = 300;
        
        /// <summary>
        /// Format name. When it is non-empty, width and height come from the controller's stored
        /// format instead of the printer. Each CrearFromatC call sets it, a null argument included.
        /// </summary>
        private string file = string.Empty;

        /// <summary>
        /// Every non-comment line written during the current generation, in order. DesinstalarFuentes searches
        /// it so the same uninstall call is not emitted twice.
        /// </summary>
        private List<string> LineaEscrita = new List<string>();
        
        /// <summary>
        /// Single instance, created on the first read of Instance.
        /// </summary>
        private static FormatCV2_9EInferiores _instance;

        /// <summary>
        /// Fixed prologue, written first. It includes the runtime header, defines the event codes
        /// compared with tijvm_event_get and the barcode type constants passed to the label calls,
        /// then opens main. Inside main it declares the image handles, the 200-char counter buffer,
        /// dateini, event, iteracion and done. main is left open; the closing brace comes from
        /// CargarStaticPart2 or CrearParteDinamica.
        /// </summary>
        const string DEFINES = @"
/**
*	\file format.c
*/
#include ""tijvm.ph""
#define TIJVM_EV_ABORT	1
#define TIJVM_EV_DONE	2
#define TIJVM_EV_RFRSH_TIME 3
#define BARCODE_C25INTER    3
#define BARCODE_C25IND  7
#define BARCODE_UPCA    34
#define BARCODE_UPCE    37
#define BARCODE_PHARMA  51
#define BARCODE_PHARMA_TWO  53

/**
*	Entry point
*/
void main(void) {
void *imgStatic, *imgDynamic, *imgBuffer[2], *bmp;
char *format;
char buffer[200];
char *dateini;
int event;
int iteracion;
int done;
";
        #endregion
        /// <summary>
        /// Private so the class can only be reached through Instance.
        /// </summary>
        private FormatCV2_9EInferiores() { }

        /// <summary>
        /// Returns the shared generator. Because it is shared, any state one CrearFromatC call
        /// leaves in fields is visible to the next call.
        /// </summary>
        public static FormatCV2_9EInferiores Instance
        {
            get
            {
                // Lazy creation: the first read allocates the object, and both branches then
                // return the same stored reference.
                if (_instance == null)
                {
                    _instance = new FormatCV2_9EInferiores();
                    return _instance;
                }
                else
                {
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Writes format.c for one design. directorio is the device folder and dicVariables maps
        /// counter and variable names to their numbers. coleccion overrides the controller's
        /// objects, file names a stored format whose size replaces the printer's, and gr, when
        /// given, is the Graphics used to size texts. Fields are filled first because every writer
        /// reads them. Sections are then written in the order the C program needs: prologue,
        /// declarations, buffers, fonts, drawing, loop.
        /// </summary>
        public void CrearFromatC(ctrlPrincipal ctrl, BRIRITOR.Editor.Domain.Base_Objects.Printer p,string directorio, Dictionary<string, string> dicVariables, List<BaseObject> coleccion = null,string file = null,Graphics gr = null)
        {
            // A null gr keeps whatever Graphics the singleton already holds, including one left by
            // an earlier call or by getMedidaDeUnaFuente.
            if (gr != null){
                g = gr;
            }
            // Rewrites a host path into device form by swapping its first character for 0 and
            // turning backslashes into slashes, so C:\Jobs\A becomes 0:/Jobs/A. A path that
            // already starts with "0:" is kept as it is, backslashes included. An empty string
            // makes Substring throw ArgumentOutOfRangeException.
            if (!directorio.StartsWith("0:")){
                string directoriocambiado = directorio.Substring(1);
                directorio = "0"+ directoriocambiado;
                if (directorio.Contains("\\")){
                        directorio = directorio.Replace("\\","/");
                }
            }

            this.ctrl = ctrl;
            this.printer = p;
            // Resolution below 300 is raised to 300, so a 200 dpi printer is treated as 300 while
            // a 600 dpi printer keeps 600.
            dpis = p.PMAQUINA.RESOLUCION_VERTICAL;
            if (dpis < 300){
                dpis = 300;
            }
            this.dicVariables = dicVariables;
            // An explicit list takes priority; otherwise the controller's current collection is
            // used. That list is then what ComprobarSiHayParteDinamica and all writers inspect.
            if (coleccion != null){
                this.coleccion = coleccion;
            }else{
                this.coleccion = ctrl.getColeccionDeObjetos().getObjectCollection();
            }
            this.file = file;
            // Decided before anything is written, because it selects the whole tail of the
            // program.
            if (coleccion != null){
                this.TieneParteDinamica = ComprobarSiHayParteDinamica(ctrl, coleccion);
            }else{
                this.TieneParteDinamica = ComprobarSiHayParteDinamica(ctrl);
            }

            // mydocpath must be resolved before devolverRutaFichero, which looks for format.c
            // there. A file left by an earlier run is deleted so the first write starts clean.
            llenarmydocpath();
            string rutaficher = devolverRutaFichero();
            if(File.Exists(devolverRutaFichero())){
                File.Delete(rutaficher);
            }
            this.LineaEscrita.Clear();
            // Stored after normalisation, because the writers read the field and not the
            // parameter.
            this.directorio = directorio;

            // A 50 mm width at 300 dpi gives 591 pixels here.
            anchoDeLaetiqueta = PasarDeMilimetrosAPixels(Convert.ToInt32(p.PMAQUINA.WIDTH),dpis);
            altoDeLaetiqueta =PasarDeMilimetrosAPixels(12.7,dpis);

            // The prologue goes first, so everything written after it lands inside main.
            GuardarEnArchivo(DEFINES);
            // Any date switches the runtime refresh on. A date also makes TieneParteDinamica true,
            // so the matching tijvm_conf_rfrsh_clear written at the end of CrearParteDinamica is
            // always reached.
            if (ExistenFechas()){
                GuardarEnArchivo(@"tijvm_conf_rfrsh_set();");
            }
            // Order matters here. Counters and variables must be declared and read before the
            // drawing code names them, and buffers and fonts must exist before any drawing or
            // printing call.
            CrearBloqueDeclaracionDeVariables();
            CreateImageBuffers();
            CargarFuentes();
            // With changing content, the static layout is drawn once, CrearParteDinamicaInitial
            // composes and queues the first image, and CrearParteDinamica writes the endless print
            // loop and closes main. Without changing content, CargarStaticPart2 queues the static
            // image and closes main.
            if (this.TieneParteDinamica){

                CargarStaticPart();
                CrearParteDinamicaInitial();
                CrearParteDinamica();
            }else{
                CargarStaticPart();
                CargarStaticPart2();
            }
        }

        /// <summary>
        /// Returns true as soon as one date object is found. An empty list gives false.
        /// </summary>
        private bool ExistenFechas(){
            bool output = false;
            for(int i = 0; i < this.coleccion.Count;i++){
                if (this.coleccion[i] is TextDateTimeAplink){
                    output = true;
                    break;
                }
            }
            return output;
        }

        /// <summary>
        /// Resolves the folder for format.c. It starts from the parent of the local
        /// application-data folder and goes one more level up when the Windows major version is 6
        /// or higher. It then adds an optional AppName subfolder and finally TJX.
        /// </summary>
        private void llenarmydocpath()
        {
            mydocpath = System.IO.Directory.GetParent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)).FullName;
                      
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                // Vista or higher
                 mydocpath = System.IO.Directory.GetParent(mydocpath).ToString();
            }
            
            
            // A null or empty AppName leaves the profile-level folder as the base.
            if(ctrl.AppName != null  && ctrl.AppName != string.Empty){
                mydocpath = System.IO.Path.Combine(mydocpath, ctrl.AppName);
            }

            // Both branches end in the TJX subfolder; only the missing-folder branch creates it.
            if(System.IO.Directory.Exists(System.IO.Path.Combine(mydocpath,"TJX"))){
                mydocpath = System.IO.Path.Combine(mydocpath,"TJX");
            }else{
                mydocpath = System.IO.Path.Combine(mydocpath,"TJX");
                System.IO.Directory.CreateDirectory(mydocpath);
            }
        }
        
        /// <summary>
        /// Emits, inside main, the init call naming format.ini followed by one read per counter and
        /// per variable. Their C variables therefore hold stored values before any drawing code
        /// uses them. Dates produce no output here.
        /// </summary>
        private void CrearBloqueDeclaracionDeVariables(){
            
            GuardarEnArchivo("");
            GuardarEnArchivo("//  crear la declaración de variables en el archivo ");
            // Shared by counters and variables, so tijvm_varnew_init is written once, before the
            // first read of either kind. It is never written when the list has neither.
            bool primeravez = false;
            int countTest = 1;
            for (int i = 0; i < this.coleccion.Count; i++){

                if (this.coleccion[i] is TextCounterAplink){//isCounter
                    if (!primeravez){
                        // Joins directorio and format.ini with exactly one separator, so "0:/jobs"
                        // and "0:/jobs/" both give "0:/jobs/format.ini".
                        if(directorio.EndsWith("/") || directorio.EndsWith("\\")){
                            
                            string tempdirec = directorio.ToString() + "format.ini";
                            GuardarEnArchivo(@"tijvm_varnew_init(""" + tempdirec + @""");");
                        }else{
                            string TestDirectorio = directorio.ToString() + "/format.ini";
                            GuardarEnArchivo(@"tijvm_varnew_init(""" + TestDirectorio + @""");");
                        }
                        primeravez = true;
                    }

                    TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                    // The number comes from the mapped key: "Count03" loses "Count" to leave "03",
                    // which parses to 3. A key whose remainder is not numeric makes
                    // Convert.ToInt32 throw FormatException.
                    int varCounter = Convert.ToInt32(dicVariables[objeto.NombreVariable].Replace("Count", ""));
                    // Declares the counter as a C long named after the object's NombreVariable and
                    // loads it from its number, for example long
                    // Counter1=tijvm_varnew_cnt_read(3);.
                    GuardarEnArchivo(@"long " + objeto.NombreVariable + @"=tijvm_varnew_cnt_read(" + varCounter.ToString() + ");");
                }

                // Both branches build lines that begin with //, and GuardarEnArchivo drops such
                // lines. A date object therefore adds nothing to the file here; its value is read
                // from the clock in the dynamic sections.
                if (this.coleccion[i] is TextDateTimeAplink){
                    
                    TextDateTimeAplink fecha = (TextDateTimeAplink)this.coleccion[i];
                    if (fecha.FormatoFecha.Contains("d") || fecha.FormatoFecha.Contains("Y") || fecha.FormatoFecha.Contains("M") || fecha.FormatoFecha.Contains("y"))
                    {
                        GuardarEnArchivo(@"//time_t " + fecha.NombreVariable + @" = time(0);");
                    }
                    else if (fecha.FormatoFecha.Contains("h") || fecha.FormatoFecha.Contains("m") || fecha.FormatoFecha.Contains("s") || fecha.FormatoFecha.Contains("H"))
                    {
                        GuardarEnArchivo(@"//time_t " + fecha.NombreVariable + @" = time(0);");
                    }
                
                }

                // Variable texts share the single init call with counters through primeravez.
                if (this.coleccion[i] is TextVariableAplink){
                    if (!primeravez){
                        if (directorio.EndsWith("/") || directorio.EndsWith("\\"))
                        {

                            string tempdirec = directorio.ToString() + "format.ini";
                            // Any form-feed character in the joined path is replaced by "/f". The
                            // counter branch does not apply this replacement.
                            tempdirec = tempdirec.Replace("\f","/f");
                            GuardarEnArchivo(@"tijvm_varnew_init(""" + tempdirec + @""");");
                        }
                        else
                        {
                            string TestDirectorio = directorio.ToString() + "/format.ini";
                            TestDirectorio = TestDirectorio.Replace("\f","/f");
                            GuardarEnArchivo(@"tijvm_varnew_init(""" + TestDirectorio + @""");");
                        }
                        primeravez = true;
                    }
                    // The cast is safe because of the type test above; NombreVariable becomes both
                    // the C identifier and the dictionary key.
                    TextVariableAplink objeto = (TextVariableAplink)this.coleccion[i];
                    string AñadePorSiEsNecesario;
                    if (countTest < 10)
                    {
                        AñadePorSiEsNecesario = "0" + countTest;
                    }
                    else
                    {
                        AñadePorSiEsNecesario = countTest.ToString();
                    }
                    // Declares a 200-char C buffer named after the variable. CargarStaticPart
                    // later passes that same name to tijvm_draw_out_text_rect.
                    GuardarEnArchivo("char " + objeto.NombreVariable + "[200];");
                    // "Var07" becomes 7, the number whose stored text is read into the buffer. A
                    // missing dictionary entry throws KeyNotFoundException before the read line is
                    // written.
                    int varCounter = Convert.ToInt32(dicVariables[objeto.NombreVariable].Replace("Var", ""));
                    GuardarEnArchivo("tijvm_varnew_var_read(" + varCounter.ToString() + "," + objeto.NombreVariable + ");");
                    countTest++;
                }
            }
        }

        /// <summary>
        /// Emits creation of the two drawing images, ids 0 and 1, and the two print buffers, ids 2
        /// and 3. Ids 0 and 1 are the ones later fetched with tijvm_image_bitmap_get, and 2 and 3
        /// are the ones later selected with tijvm_print_image_set.
        /// </summary>
        private void CreateImageBuffers(){
            GuardarEnArchivo("");
            GuardarEnArchivo(@"//Creación de la generación de imagenes de buffer");
            double wmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.WIDTH));
            double hmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.HEIGHT));
            // A stored format name replaces the printer sizes with that format's width and total
            // height, read through the controller.
            if (file != null && file != string.Empty)
            {
                wmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.getTipoDeAnchuraDeUnFormato(file, -1).ToString()));
                hmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.getAlturaTotalFormato(file, -1).ToString()));
            }

            // Uses the width in pixels at dpis, with height 150 at 300 dpi and 300 at 600 dpi. Any
            // other resolution falls to the last branch and gets 150. For example, a 50 mm width
            // at 600 dpi emits imgStatic=tijvm_image_new(0,1181,300);.
            if (dpis == 300){
                GuardarEnArchivo(@"imgStatic=tijvm_image_new(0," + PasarDeMilimetrosAPixels(wmm, dpis) + @",150);");
                GuardarEnArchivo(@"imgDynamic=tijvm_image_new(1," + PasarDeMilimetrosAPixels(wmm, dpis) + @",150);");
            }else if(dpis == 600){
                GuardarEnArchivo(@"imgStatic=tijvm_image_new(0," + PasarDeMilimetrosAPixels(wmm, dpis) + @",300);");
                GuardarEnArchivo(@"imgDynamic=tijvm_image_new(1," + PasarDeMilimetrosAPixels(wmm, dpis) + @",300);");
            }else{
                GuardarEnArchivo(@"imgStatic=tijvm_image_new(0," + PasarDeMilimetrosAPixels(wmm, dpis) + @",150);");
                GuardarEnArchivo(@"imgDynamic=tijvm_image_new(1," + PasarDeMilimetrosAPixels(wmm, dpis) + @",150);");
            }

            // Both buffers use the same width as the images. The middle argument is 7 at 300 dpi
            // and 8 at any other resolution.
            if (dpis == 300){
                GuardarEnArchivo(@"imgBuffer[0]=tijvm_buffer_new(2,7," + PasarDeMilimetrosAPixels(wmm, dpis) + @");");
                GuardarEnArchivo(@"imgBuffer[1]=tijvm_buffer_new(3,7," + PasarDeMilimetrosAPixels(wmm, dpis) + @");");
            }else{
                GuardarEnArchivo(@"imgBuffer[0]=tijvm_buffer_new(2,8,"+ PasarDeMilimetrosAPixels(wmm, dpis) + @");");
                GuardarEnArchivo(@"imgBuffer[1]=tijvm_buffer_new(3,8," + PasarDeMilimetrosAPixels(wmm, dpis) + @");");
            }
        }

        /// <summary>
        /// Emits one tijvm_draw_install_font per distinct font key used by counters, dates and
        /// variables, each loaded from 0:/root/fonts on the device. Fixed texts are left out
        /// because CargarStaticPart draws them from image files.
        /// </summary>
        private void CargarFuentes(){
            List<BaseObject> var = this.coleccion;
            GuardarEnArchivo("");
            GuardarEnArchivo("// Creación de fuentes que se han utilizado en el formato");

            // Keys already installed during this call, so a font shared by several objects is
            // installed once.
            List<string> fontsCargadas = new List<string>();

            for (int i =0; i < var.Count;i++){
                // Selection is by interface, after which the object is cast to TextObject. An
                // implementer that is not a TextObject would throw InvalidCastException.
                if (var[i] is iVariableObject || var[i] is iDateTimeObject || var[i] is iCounterObject){
                    TextObject textObject = (TextObject)var[i];
                    string fuenteName = textObject.fuente.Replace(" ","");
                    // The key is the font name without spaces, then both resolutions and the size.
                    // "Arial Black" at 300 by 300 and size 12 gives "ArialBlack_300_300_12", so
                    // the file is 0:/root/fonts/ArialBlack_300_300_12.fnt.
                    fuenteName = fuenteName + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + textObject.tamano;
                    // Blocks the calling thread for 50 ms on every qualifying object, repeated
                    // fonts included.
                    System.Threading.Thread.Sleep(50);
                    if(!fontsCargadas.Contains(fuenteName)){
                        // A non-empty nombreDeLaFuenteEnviadaAlTJX replaces the key as both file
                        // name and install name. Deduplication still uses the generated key, so a
                        // second object with the same key but a different sent name installs
                        // nothing.
                        if (((TextObject)var[i]).nombreDeLaFuenteEnviadaAlTJX != null && ((TextObject)var[i]).nombreDeLaFuenteEnviadaAlTJX != String.Empty){
                            string nombredefuente = ((TextObject)var[i]).nombreDeLaFuenteEnviadaAlTJX;
                            GuardarEnArchivo("tijvm_draw_install_font(\"0:/root/fonts/" + nombredefuente + ".fnt\",\"" + nombredefuente + "\");");
                            fontsCargadas.Add(fuenteName);
                        }else{
                            GuardarEnArchivo("tijvm_draw_install_font(\"0:/root/fonts/" + fuenteName + ".fnt\",\"" + fuenteName + "\");");
                            fontsCargadas.Add(fuenteName);
                        }
                    }
                }
            }
        }//end function

        /// <summary>
        /// Emits uninstall calls for the fonts of counters, dates and variables, by sent name when
        /// one was used to install and by generated key otherwise. Both loop variants call it just
        /// before main is closed.
        /// </summary>
        private void DesinstalarFuentes()
        {
            List<BaseObject> var = this.coleccion;
            GuardarEnArchivo("");
            GuardarEnArchivo("// Desistalación de fuentes");
            for (int i = 0; i < var.Count; i++)
            {
                if (var[i] is TextCounterAplink || var[i] is TextDateTimeAplink || var[i] is TextVariableAplink)
                {
                    TextObject textObject = (TextObject)var[i];
                    string fuenteName = textObject.fuente.Replace(" ", "");
                    fuenteName = fuenteName + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + textObject.tamano;
                    if (textObject.nombreDeLaFuenteEnviadaAlTJX != null && textObject.nombreDeLaFuenteEnviadaAlTJX != String.Empty){
                        fuenteName = textObject.nombreDeLaFuenteEnviadaAlTJX;
                    }
                    // The exact uninstall line is searched in everything this generation has
                    // written, so repeated keys produce a single call.
                    if (!LineaEscrita.Contains(@"tijvm_draw_uninstall_font(""" + fuenteName + @""");"))
                    {
                        GuardarEnArchivo("tijvm_draw_uninstall_font(\"" + fuenteName + "\");");
                    }
                }
            }
        }

        /// <summary>
        /// Returns each distinct font family of the list's text objects in first-seen order.
        /// Comparison is exact, so names that differ only in case or spacing count as different.
        /// </summary>
        private List<string> getFuentesDeObjetos(){
            List<string> fontsCargadas  = new List<string>();
            for (int i =0; i < this.coleccion.Count;i++){
                if (this.coleccion[i] is TextObject){
                    TextObject temp = (TextObject)this.coleccion[i];
                    if (!fontsCargadas.Contains(temp.fuente)){
                        fontsCargadas.Add(temp.fuente);
                    }
                }
            }
            return fontsCargadas;
        }

        /// <summary>
        /// Draws every fixed object into image 0: fixed texts and images as image files, fixed
        /// barcodes as saved bitmaps, and variable texts from their C buffers. It runs for both
        /// static and dynamic designs, before any loop is written.
        /// </summary>
        private void CargarStaticPart(){
            // Same size source as CreateImageBuffers, so the drawing area matches the images
            // already created.
            double wmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.WIDTH));
            double hmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.HEIGHT));
            if (file != null && file != string.Empty)
            {
                wmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.getTipoDeAnchuraDeUnFormato(file, -1).ToString()));
                hmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.getAlturaTotalFormato(file, -1).ToString()));
            }
            GuardarEnArchivo("");
            GuardarEnArchivo("// Parte estatica del formato");
            // Image 0 is imgStatic, created in CreateImageBuffers.
            GuardarEnArchivo(@"bmp=tijvm_image_bitmap_get(0);");

            // The drawing area is the label width in pixels by 150 rows at 300 dpi, and 300 rows
            // for any other resolution.
            if (dpis == 300){
                GuardarEnArchivo(@"tijvm_draw_init(bmp,0," + PasarDeMilimetrosAPixels(wmm, dpis) +  @",150);");
            }else{
                GuardarEnArchivo(@"tijvm_draw_init(bmp,0," + PasarDeMilimetrosAPixels(wmm, dpis) + @",300);");
            }
            
            GuardarEnArchivo(@"tijvm_draw_clear();");

            for (int i = 0; i< this.coleccion.Count;i++){
                // Fixed text that was pre-rendered to an image file. Loading the Bitmap checks
                // that the file is readable. Any failure is logged, and that object simply emits
                // nothing.
                if (this.coleccion[i] is TextLiteralAplink)
                {
                    try{
                        TextLiteralAplink literalimage = (TextLiteralAplink)this.coleccion[i];
                        Bitmap imagen = new Bitmap(literalimage.enviarComoImagenFijaPath);

                        GuardarEnArchivo(@"");
                        string dirimagen = Path.GetFileName(literalimage.enviarComoImagenFijaPath);
                        // The device path is directorio plus images/ plus the local file name, so
                        // "0:/job" and a local D:\x\logo.bmp give "0:/job/images/logo.bmp".
                        if(directorio.Trim().EndsWith("\\") || directorio.Trim().EndsWith("/")){
                            dirimagen = directorio + "images/" + dirimagen;
                        }else{
                            dirimagen = directorio + "/images/" + dirimagen;
                        }
                        imagen.Dispose();
                        imagen = new Bitmap(literalimage.enviarComoImagenFijaPath);
                        double alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((imagen.Height / (Convert.ToDouble(180))).ToString()));
                        alto = alto * 2.54;
                        if (dpis == 300)
                        {
                            alto = alto * 10;
                        }else{
                            alto = alto * 20;
                        }
                        double ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((imagen.Width / (Convert.ToDouble(180))).ToString()));
                        imagen.Dispose();
                        ancho = ancho * 2.54;
                        if (dpis == 300)
                        {
                            ancho = ancho * 10;
                        }else{
                            ancho = ancho * 20;
                        }
                        int anchoenpixeles = PasarDeMilimetrosAPixels(ancho, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        int altoenpixeles = PasarDeMilimetrosAPixels(alto, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        // Places the file at the object's position converted to pixels at dpis,
                        // with the whole label width and height in pixels as the size arguments
                        // and 0 last.
                        GuardarEnArchivo(@"tijvm_draw_image_file(""" + dirimagen + @""","+ PasarDeMilimetrosAPixels(literalimage.PositionX,dpis) +"," + PasarDeMilimetrosAPixels(literalimage.PositionY, dpis) + "," + PasarDeMilimetrosAPixels(wmm, dpis) + "," + PasarDeMilimetrosAPixels(hmm, dpis) + ",0);");
                    }catch (Exception _ex_2){
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + _ex_2.ToString());
                    }
                }
                // Images follow the same pattern as pre-rendered texts, including the logged skip
                // when the file cannot be loaded.
                if (this.coleccion[i] is ImageAplink){
                    try{
                        ImageAplink imageaplink = (ImageAplink)this.coleccion[i];
                        Bitmap imaget = new Bitmap(imageaplink.Path);

                        GuardarEnArchivo(@"");
                        // Strips a fixed local image-folder prefix written with forward slashes,
                        // so subfolders survive: ".../IMAGES/logos/a.bmp" under "0:/job" becomes
                        // "0:/job/images/logos/a.bmp". The match is exact and case-sensitive, so a
                        // path with backslashes keeps its full text.
                        string dirimagen = imageaplink.Path.Replace("C:/BRIRITOR/IMAGES/","");

                        if (directorio.Trim().EndsWith("\\") || directorio.Trim().EndsWith("/")){
                            dirimagen = directorio + "images/" + dirimagen;
                        }else{
                            dirimagen = directorio + "/images/" + dirimagen;
                        }

                        imaget.Dispose();
                        imaget = new Bitmap(imageaplink.Path);
                        double alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((imaget.Height / (Convert.ToDouble(180))).ToString()));
                        alto = alto * 2.54;
                        if (dpis == 300){
                            alto = alto * 10;

                        }else{
                            alto = alto * 20;
                        }
                        double ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((imaget.Width / (Convert.ToDouble(180))).ToString()));
                        imaget.Dispose();
                        ancho = ancho * 2.54;
                        if (dpis == 300){
                            ancho = ancho * 10;
                        }else{
                            ancho = ancho * 20;
                        }
                        int anchoenpixeles = PasarDeMilimetrosAPixels(ancho, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        int altoenpixeles = PasarDeMilimetrosAPixels(alto, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        GuardarEnArchivo(@"tijvm_draw_image_file(""" + dirimagen + @"""," + PasarDeMilimetrosAPixels(imageaplink.PositionX, dpis) + "," + PasarDeMilimetrosAPixels(imageaplink.PositionY, dpis) + "," + PasarDeMilimetrosAPixels(wmm, dpis) + "," + PasarDeMilimetrosAPixels(hmm, dpis) + ",0);");
                    }catch (Exception _ex_3){
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + _ex_3.ToString());
                    }
                }

                // Fixed barcodes are drawn here as bitmaps. Variable ones are emitted as label
                // calls in the dynamic sections.
                if (this.coleccion[i] is BarcodeFormulaAplink){
                    BarcodeFormulaAplink barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                    if (barcodeaplink.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo){
                        Bitmap td;
                        td = barcodeaplink.imagenBitmapBarcodeTIJ;
                        // The bitmap is saved locally as Name.bmp in a fixed configuration folder,
                        // replacing any older copy. The emitted call refers to the same file name
                        // under the device images folder.
                        string path = Path.Combine(@"C:\BRIRITOR\CONFIGURATION\", barcodeaplink.Name + ".bmp");
                        string dirimagen = barcodeaplink.Name + ".bmp";
                        // If the stored bitmap is null or the save fails, the error is logged and
                        // the bitmap is taken again from ctrl.getListObjectsBitmap. When that
                        // returns null, it comes from ctrl.getImagenBarcodeTIJ instead. A failure
                        // in that fallback leaves the method by exception.
                        try{
                                if (File.Exists(path)){
                                    File.Delete(path);
                                }
                                td.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                        }catch (Exception _ex_1){
                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + _ex_1.ToString());
                            td = ctrl.getListObjectsBitmap(barcodeaplink.intIdOrden, null);
                            if (td != null){
                                td.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                            }else{
                                td = ctrl.getImagenBarcodeTIJ(barcodeaplink, null);
                                td.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                            }
                        }

                        if (directorio.Trim().EndsWith("\\") || directorio.Trim().EndsWith("/")){
                            dirimagen = directorio + "images/" + dirimagen;
                        }else{
                            dirimagen = directorio + "/images/" + dirimagen;
                        }
                        // Reopens the saved file. If no save succeeded this throws and stops
                        // generation, because it is outside any try.
                        Bitmap td2 = new Bitmap(path);
                        double altomm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((td2.Height / (Convert.ToDouble(300))).ToString()));
                        altomm = altomm * 2.54;
                        altomm = altomm * 10;
                        double anchomm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((td2.Width / (Convert.ToDouble(300))).ToString()));
                        anchomm = anchomm * 2.54;
                        anchomm = anchomm * 10;
                        int anchoenpixeles = PasarDeMilimetrosAPixels(anchomm, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        int altoenpixeles = PasarDeMilimetrosAPixels(altomm, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        td2.Dispose();
                        // Same placement as images: object position in pixels, with the full label
                        // size.
                        GuardarEnArchivo(@"tijvm_draw_image_file(""" + dirimagen + @"""," + PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis) + "," + PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis) + "," + PasarDeMilimetrosAPixels(wmm, dpis) + "," + PasarDeMilimetrosAPixels(hmm, dpis) + ",0);");
                    }
                }

                // Variable texts are drawn here once, from the buffers filled by
                // tijvm_varnew_var_read, and are not redrawn per print. Only counters, dates and
                // variable barcodes make a design dynamic.
                if (this.coleccion[i] is TextVariableAplink){

                        GuardarEnArchivo(@"//VARIABLES (OBJETOS VARIABLES)");
                        GuardarEnArchivo(@"");

                        TextVariableAplink objeto = (TextVariableAplink)this.coleccion[i];
                        string angle;
                        // Rotate_0, Rotate_90 and Rotate_180 map to their degrees; every other
                        // value maps to 270.
                        if (objeto.Rotation == RotationAngle.Rotate_0){
                            angle = "0";
                        } else if (objeto.Rotation == RotationAngle.Rotate_90){
                            angle = "90";
                        } else if (objeto.Rotation == RotationAngle.Rotate_180){
                            angle = "180";
                        } else{
                            angle = "270";
                        }
                        double alto = 0;
                        double ancho = 0;
                        // A 20 by 10 placeholder, kept only if neither source below supplies a
                        // bitmap.
                        Bitmap bmap = new Bitmap(20, 10);
                        // With a Graphics, the bitmap comes from ctrl.getImage. Otherwise the
                        // controller's object for intIdOrden supplies its Bitmap.
                        if (g != null){
                            bmap = ctrl.getImage(objeto, g);
                        }else{
                            try{
                                bmap = ctrl.getObject(objeto.intIdOrden).Bitmap;
                            }catch{
                                for (int r = 0; r < ctrl.ColeccionDeObjetos.getObjectCollection().Count; r++){
                                    if (ctrl.ColeccionDeObjetos.getObjectCollection()[r] is TextVariableAplink && ((TextVariableAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[r]).NombreVariable.Equals(objeto.NombreVariable))
                                    {
                                        bmap = ctrl.getObject(((TextVariableAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[r]).intIdOrden).Bitmap;
                                        objeto.intIdOrden = ((TextVariableAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[r]).intIdOrden;
                                    }
                                }
                            }
                        }
                        // The bitmap size divided by 180 gives the values then passed as
                        // millimetres. A 90 by 36 bitmap gives ancho 0.5 and alto 0.2, which
                        // become 6 and 2 pixels at 300 dpi.
                        alto = Convert.ToDouble(bmap.Height) / Convert.ToDouble(180);
                        ancho = Convert.ToDouble(bmap.Width) / Convert.ToDouble(180);
                        
                        // Despite the names, Xmm and Ymm hold pixel positions: PositionX 10 mm at
                        // 300 dpi gives 118.
                        double Xmm = PasarDeMilimetrosAPixels(objeto.PositionX, dpis);
                        double Ymm = PasarDeMilimetrosAPixels(objeto.PositionY, dpis);
                        double Xmmfinal = 0;
                        double Ymmfinal = 0;
                        // Sets the far corner for each rotation. At 0 the width and height are
                        // added. At 90 they are swapped. At 180 four widths and three heights are
                        // added, and at 270 one width and three heights. With the numbers above at
                        // 0, the box runs from 118 to 124 across.
                        switch (angle){
                            case @"0":
                                Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                                Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto, dpis);
                                break;
                            case @"90":
                                Xmmfinal = Xmm + PasarDeMilimetrosAPixels(alto, dpis);
                                Ymmfinal = Ymm + PasarDeMilimetrosAPixels(ancho, dpis);
                                break;
                            case @"180":
                                Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho * 4, dpis);
                                Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                                break;
                            case @"270":
                                Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                                Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                                break;
                        }
                        string str = ctrl.str2utf8(objeto.text);

                        // Generated font key, identical to the one CargarFuentes installed. It is
                        // used unless the object names a sent font.
                        string nombrefuente = objeto.fuente.Replace(" ", "");
                        nombrefuente = nombrefuente + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + objeto.tamano;

                        if (objeto.nombreDeLaFuenteEnviadaAlTJX != null && objeto.nombreDeLaFuenteEnviadaAlTJX != string.Empty){
                            string nombredefuente = objeto.nombreDeLaFuenteEnviadaAlTJX;
                            GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombredefuente + @""");");
                        }else{
                            GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombrefuente + @""");");
                        }
                        // Orientation is the rotation in degrees written as text, for example
                        // tijvm_draw_set_font_orientation(90);.
                        GuardarEnArchivo(@"tijvm_draw_set_font_orientation(" + angle + ");");
                        // Colour 0 is set before every variable text drawn in the static image.
                        GuardarEnArchivo(@"tijvm_draw_set_color(0);"); //cambio el color de la fuente.
                        // Printable is compared with "yes" ignoring case. Any other value still
                        // sets the font but draws nothing.
                        if(objeto.Printable.ToString().ToLower().Equals("yes")){
                            // The coordinates are already whole numbers, so Convert.ToInt32 only
                            // changes their type. The text argument is the C buffer name, not a
                            // literal.
                            GuardarEnArchivo(@"tijvm_draw_out_text_rect(" + Convert.ToInt32(Xmm) + @"," + Convert.ToInt32(Ymm) + "," + Convert.ToInt32(Xmmfinal) + "," + Convert.ToInt32(Ymmfinal) + "," + objeto.NombreVariable + ");");
                        }
                }
            }//Cierro el for
        }

        /// <summary>
        /// Ends the program for a design where nothing changes between prints. The static image is
        /// put into buffer 0 once and printed repeatedly until an abort event, then fonts are
        /// uninstalled and main is closed.
        /// </summary>
        private void CargarStaticPart2(){

            // Index used by tijvm_buffer_transform below; it stays 0 in this variant.
            GuardarEnArchivo(@"iteracion=0;");

            double wmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.WIDTH.ToString()));
            double hmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.HEIGHT.ToString()));

            if (file != null && file != string.Empty){
                wmm = Convert.ToDouble(ctrl.getTipoDeAnchuraDeUnFormato(file, -1));
                hmm = Convert.ToDouble(ctrl.getAlturaTotalFormato(file, -1));
            }
            GuardarEnArchivo("// Creación del for de la parte stataica mejora la carencia");
            // One less than the label width in pixels, for example 590 for 591.
            int anchoenpixeles = PasarDeMilimetrosAPixels(wmm, dpis) - 1;
            // 149 and 299 are one less than the 150 and 300 heights used for the images, paired
            // with 6 and 8 respectively.
            if (dpis == 300){
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgStatic, 6, 0, 0,149," + anchoenpixeles + ");");
            }else{
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgStatic, 8, 0, 0,299," + anchoenpixeles + ");");
            }

            // Id 2 is imgBuffer[0], as created in CreateImageBuffers.
            GuardarEnArchivo(@"tijvm_print_image_set(2);");

            // Each pass starts a print and reads one event. An abort breaks out; a done event
            // falls through to the next pass.
            GuardarEnArchivo("while(1){");
            GuardarEnArchivo("tijvm_print_start();");
            GuardarEnArchivo("event=tijvm_event_get();");
            GuardarEnArchivo("     if (TIJVM_EV_ABORT == event) {");
            GuardarEnArchivo("        break;");
            GuardarEnArchivo("     }");
            GuardarEnArchivo("     else if (TIJVM_EV_DONE == event) {");
            // The first brace closes the done branch and the second closes the while loop.
            GuardarEnArchivo("}");
            GuardarEnArchivo("}");

            // Uninstall calls sit after the loop but still inside main.
            DesinstalarFuentes();

            // Closes main, opened by the prologue.
            GuardarEnArchivo("}");
        }
        
        /// <summary>
        /// Composes and queues the first dynamic image. Image 1 starts from the static layout, then
        /// counters, dates and variable barcodes are drawn with their starting values. The result
        /// is transformed into buffer 0, print image 2 is selected, and the counters advance so the
        /// loop from CrearParteDinamica starts on the next values.
        /// </summary>
        private void CrearParteDinamicaInitial(){
            GuardarEnArchivo("");
            // iteracion starts at 0, so this first image goes into imgBuffer[0].
            GuardarEnArchivo("iteracion=0;");
            GuardarEnArchivo("// Creación de parte dinamica del formato");

            double wmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.WIDTH.ToString()));
            double hmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.HEIGHT.ToString()));

            // When a format name is set, its sizes are parsed here without
            // CambiarElSeparadorDeDecimalesPorElCulture, unlike in CargarStaticPart.
            if (file != null && file != string.Empty)
            {
                wmm = Convert.ToDouble(ctrl.getTipoDeAnchuraDeUnFormato(file, -1));
                hmm = Convert.ToDouble(ctrl.getAlturaTotalFormato(file, -1));
            }
            int numobjetos = this.coleccion.Count;
            GuardarEnArchivo("// Creación del for de la parte dinamica");
            GuardarEnArchivo("// Esto es una prueba para que la apliación se pare");
            
            // Image 1 is imgDynamic, the surface for everything redrawn per print.
            GuardarEnArchivo(@"bmp=tijvm_image_bitmap_get(1);");
            
            if(dpis == 300){
                GuardarEnArchivo(@"tijvm_draw_init(bmp,0," + PasarDeMilimetrosAPixels(wmm, dpis) + @",150);");
            }else{
                GuardarEnArchivo(@"tijvm_draw_init(bmp,0," + PasarDeMilimetrosAPixels(wmm, dpis) + @",300);");
            }

            // Emitted before any dynamic drawing so image 1 starts from the static layout and the
            // dynamic items are drawn over the fixed ones.
            GuardarEnArchivo(@"tijvm_image_replicate(imgDynamic, imgStatic);");
            
            GuardarEnArchivo(@"");
            // Colour 0 is set once here, before all dynamic objects of this pass.
            GuardarEnArchivo(@"tijvm_draw_set_color(0);");

        
            // Only counters, dates and barcodes act in this loop; fixed and variable texts are
            // already in image 0.
            for (int i = 0; i < this.coleccion.Count;i++){
                var temp = this.coleccion[i];
                GuardarEnArchivo(@"");
                if (this.coleccion[i] is TextCounterAplink)
                {
                    
                    // Section labels beginning with // are dropped by GuardarEnArchivo and never
                    // reach the file.
                    GuardarEnArchivo(@"//CONTADORES (OBJETOS CONTADOR)");
                    GuardarEnArchivo(@"");
                    string nombrevariable = string.Empty;
                    TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                    string angle;
                    if (objeto.Rotation == RotationAngle.Rotate_0){
                        angle = "0";
                    } else if (objeto.Rotation == RotationAngle.Rotate_90){
                        angle = "90";
                    } else if (objeto.Rotation == RotationAngle.Rotate_180){
                        angle = "180";
                    } else{
                        angle = "270";
                    }
                    double alto = 0;
                    double ancho = 0;
                    Bitmap bmap = new Bitmap(20, 10);
                    // Bitmap source order: ctrl.getImage when g is set, then the controller's
                    // cached bitmap. As a last resort the bitmap comes from
                    // ctrl.getObjetoTextocomoBitmap and is stored back into the controller's
                    // collection.
                    if (g != null){
                        bmap = ctrl.getImage(objeto, g);
                    }else{
                        if (ctrl.getObject(objeto.intIdOrden) != null && ctrl.getObject(objeto.intIdOrden).Bitmap != null){
                            bmap = ctrl.getObject(objeto.intIdOrden).Bitmap;
                        }else{
                            BaseObject naobject = this.coleccion[i];
                            if (naobject is TextCounterAplink){
                                bmap = ctrl.getObjetoTextocomoBitmap(null,(TextObject)naobject);
                                // Stores the new bitmap under the same intIdOrden, so later
                                // lookups in this generation find it cached.
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(naobject.intIdOrden,naobject, bmap);
                            }      
                        }
                    }
                    // Same divide-by-180 sizing as the variable texts in CargarStaticPart, so the
                    // box comes from the design-time bitmap, not from the value printed later.
                    alto = Convert.ToDouble(bmap.Height) / Convert.ToDouble(180);
                    ancho = Convert.ToDouble(bmap.Width) / Convert.ToDouble(180);

                    double Xmm = PasarDeMilimetrosAPixels(objeto.PositionX, dpis);
                    double Ymm = PasarDeMilimetrosAPixels(objeto.PositionY, dpis);
                    double Xmmfinal = 0;
                    double Ymmfinal = 0;
                    switch (angle){
                        case @"0":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto, dpis);
                            break;
                        case @"90":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(alto, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(ancho, dpis);
                            break;
                        case @"180":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho * 4, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                        case @"270":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                    }
                    // For five minimum digits this emits sprintf(buffer,"%5.5d",Counter1);. The
                    // precision pads with zeros, so 42 prints as 00042 and 123456 keeps all six
                    // digits.
                    GuardarEnArchivo(@"sprintf(buffer,""%" + objeto.CounterMinimumDigits + "." + objeto.CounterMinimumDigits + @"d"","+objeto.NombreVariable+@");");
                    string nombrefuente = objeto.fuente.Replace(" ", "");
                    nombrefuente = nombrefuente + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + objeto.tamano;

                    // A sent font name takes priority over the generated key, matching what
                    // CargarFuentes installed.
                    if (objeto.nombreDeLaFuenteEnviadaAlTJX != null && objeto.nombreDeLaFuenteEnviadaAlTJX != string.Empty){
                        string nombredefuente = objeto.nombreDeLaFuenteEnviadaAlTJX;
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombredefuente + @""");");
                    }else{
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombrefuente + @""");");
                    }
                    GuardarEnArchivo(@"tijvm_draw_set_font_orientation(" + angle + ");");
                    // Printable compared with "yes" ignoring case. A counter marked otherwise is
                    // still formatted and advanced but not drawn.
                    if (objeto.Printable.ToLower().Equals("yes")){
                        // Xmm and the end points are doubles holding whole numbers, so their
                        // string form carries no decimal separator whatever the current culture.
                        GuardarEnArchivo(@"tijvm_draw_out_text_rect(" + Xmm + "," + Ymm + "," + Xmmfinal + "," + Ymmfinal + @",buffer);");
                    }
                }

                else if (this.coleccion[i] is TextDateTimeAplink){
                    
                    GuardarEnArchivo(@"//FECHAS SOLO DATES (OBJETOS DATETIME)");
                    GuardarEnArchivo(@"");
                    // Each date is computed on the device at draw time, from the clock plus its
                    // expiry offset.
                    TextDateTimeAplink objeto = (TextDateTimeAplink)this.coleccion[i];
                    string angle;
                    if (objeto.Rotation == RotationAngle.Rotate_0){
                        angle = "0";
                    } else if (objeto.Rotation == RotationAngle.Rotate_90){
                        angle = "90";
                    } else if (objeto.Rotation == RotationAngle.Rotate_180){
                        angle = "180";
                    } else{
                        angle = "270";
                    }

                    double alto = 0;
                    double ancho = 0;
                   Bitmap bmap = new Bitmap(20,10);
                    if (g != null){
                        bmap = ctrl.getImage(objeto, g);
                    }else{
                        if (ctrl.getObject(objeto.intIdOrden) != null && ctrl.getObject(objeto.intIdOrden).Bitmap != null){
                            bmap = ctrl.getObject(objeto.intIdOrden).Bitmap;
                        }else{
                            BaseObject naobject = this.coleccion[i];
                            if (naobject is TextDateTimeAplink){
                                bmap = ctrl.getObjetoTextocomoBitmap(null, (TextObject)naobject);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(naobject.intIdOrden, naobject, bmap);
                            }
                        }
                    }
                    alto = Convert.ToDouble(bmap.Height) / Convert.ToDouble(180);
                    ancho = Convert.ToDouble(bmap.Width) / Convert.ToDouble(180);

                    double Xmm = PasarDeMilimetrosAPixels(objeto.PositionX, dpis);
                    double Ymm = PasarDeMilimetrosAPixels(objeto.PositionY, dpis);
                    double Xmmfinal = 0;
                    double Ymmfinal = 0;
                    switch (angle){
                        case @"0":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto, dpis);
                            break;
                        case @"90":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(alto, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(ancho, dpis);
                            break;
                        case @"180":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho * 4, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                        case @"270":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                    }

                    // The braces scope year through seconds to this one date, so several dates can
                    // each declare them. Only dateini outlives the block.
                    GuardarEnArchivo(@"{");
                    GuardarEnArchivo(@"int year, month, day, hour, minutes, seconds;");
                    GuardarEnArchivo(@"tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");
                    
                    int offsetcaducidad = objeto.offsetCaducidad;
                    // UnidadCaducidad "3" adds days, "4" months and "5" years, using
                    // offsetCaducidad. Any other unit emits no offset, so the current date is
                    // printed.
                    switch(objeto.UnidadCaducidad){
                        case "3":
                            GuardarEnArchivo(@"tijvm_datetime_add_days(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                        case "4":
                            GuardarEnArchivo(@"tijvm_datetime_add_months(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                        case "5":
                            GuardarEnArchivo(@"tijvm_datetime_add_years(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                    }
                    // Either way, the design pattern is turned into runtime tokens by
                    // crearFormatoFechas, so dd/MM/yyyy becomes %d/%m/%Y.
                    if (objeto.FormatoFecha.Contains("d") || objeto.FormatoFecha.Contains("M") || objeto.FormatoFecha.Contains("y")){
                        string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                        GuardarEnArchivo(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha.ToString() + @""", year, month, day, hour, minutes, seconds);");
                    }else{
                        string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                        GuardarEnArchivo(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha + @""", year, month, day, hour, minutes, seconds);");
                    }
                    
                    // Closes the scope; dateini keeps the formatted text for the draw call below.
                    GuardarEnArchivo(@"}");
                    string nombrefuente = objeto.fuente.Replace(" ", "");
                    nombrefuente = nombrefuente + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + objeto.tamano;

                    if (objeto.nombreDeLaFuenteEnviadaAlTJX != null && objeto.nombreDeLaFuenteEnviadaAlTJX != string.Empty){
                        string nombredefuente = objeto.nombreDeLaFuenteEnviadaAlTJX;
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombredefuente + @""");");
                    }else{
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombrefuente + @""");");
                    }

                    GuardarEnArchivo(@"tijvm_draw_set_font_orientation(" + angle + @");");
                    if (objeto.Printable.ToLower().Equals("yes")){
                        // Uses the start position recomputed in pixels, the same values as Xmm and
                        // Ymm.
                        GuardarEnArchivo(@"tijvm_draw_out_text_rect(" + PasarDeMilimetrosAPixels(objeto.PositionX, dpis) + "," + PasarDeMilimetrosAPixels(objeto.PositionY, dpis) + "," + Xmmfinal + "," + Ymmfinal + ",dateini);");
                    }

                }//End if it is an TextObjectAplink


                else if (this.coleccion[i] is BarcodeFormulaAplink &&  this.coleccion[i] is iBarcodeObject){
                    //Extraemos la imagen del barcode para calcular las medidas en dots del bitmap que se va a imprimir
                    Bitmap bmp = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)this.coleccion[i], null);
                    // Only objects that are both BarcodeFormulaAplink and iBarcodeObject arrive
                    // here. The bitmap above, from ctrl.getImagenBarcodeTIJ, is used only for
                    // measuring.
                    BarcodeFormulaAplink barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                    // An empty symbology is set to "71" on the object itself. The Datamatrix case
                    // is therefore taken, and the later passes see the same value.
                    if (barcodeaplink.SymbologyTIJ == string.Empty){
                        barcodeaplink.SymbologyTIJ = "71";
                    }
                    if (bmp != null){
                        double anchoenmm = barcodeaplink.barHeightTIJ * 8.26771;
                        if (barcodeaplink.SymbologyTIJ.Equals("80")){
                            anchoenmm = barcodeaplink.barHeightTIJ * 9.1863444;
                        }
                        anchoenmm = (anchoenmm * 25.4) / 180;
                    }

                    barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                    // Fixed barcodes were already drawn as images in CargarStaticPart, so only
                    // variable ones are emitted here.
                    if (barcodeaplink.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable){
                        // Auto Datamatrix sizes are scaled by 180 / 102.25 before measuring, so
                        // 100 by 100 pixels becomes 176 by 176. Convert.ToInt16 throws
                        // OverflowException beyond 32767.
                        Size tam = new Size(Convert.ToInt16(bmp.Width), Convert.ToInt16(bmp.Height));
                        if (barcodeaplink.formatDatamatrix != null && barcodeaplink.formatDatamatrix == "Auto"){
                            tam = new Size(Convert.ToInt16(bmp.Width * 180 / 102.25), Convert.ToInt16(bmp.Height * 180 / 102.25));
                        }
                        // Resamples to the new size so the resolution-based millimetre values
                        // below reflect it.
                        bmp = new Bitmap(bmp, tam);

                        // Millimetres are pixels divided by the bitmap's dpi, times 2.54 and 10.
                        // For example, 176 pixels at a reported 300 dpi gives 14.9 mm.
                        decimal altoenmm = Convert.ToDecimal(bmp.Height) / Convert.ToDecimal(bmp.VerticalResolution);
                        altoenmm = Convert.ToDecimal(decimal.Multiply(altoenmm, Convert.ToDecimal(2.54)));
                        altoenmm = Convert.ToDecimal(decimal.Multiply(altoenmm, 10));
                        decimal anchoenmm = Convert.ToDecimal(bmp.Width) / Convert.ToDecimal(bmp.HorizontalResolution);
                        anchoenmm = Convert.ToDecimal(decimal.Multiply(anchoenmm, Convert.ToDecimal(2.54)));
                        anchoenmm = Convert.ToDecimal(decimal.Multiply(anchoenmm, 10));

                        // Pixel sizes use the printer's raw vertical resolution rather than dpis,
                        // so 14.9 mm at 600 gives 352.
                        int anchoenpixeles = PasarDeMilimetrosAPixels(Convert.ToDouble(anchoenmm), Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        int altoenpixeles = PasarDeMilimetrosAPixels(Convert.ToDouble(altoenmm), Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));

                        barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                        GuardarEnArchivo(@"");

                        // Each case opens a C block so its str buffers are local to this barcode.
                        // Inside it writes the lines that build str, then the label call.
                        string symbology = barcodeaplink.SymbologyTIJ.ToString();
                        switch (symbology){
                            case "8": //Code39
                                GuardarEnArchivo(@"{");
                                // Builds str from the formula pieces, inside this block.
                                string[] texto_code39 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_code39 != null){
                                    for (int u = 0; u < texto_code39.Length; u++){
                                        GuardarEnArchivo(@"" + texto_code39[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                // The start corner is the position in pixels at dpis. The far
                                // corner adds the barcode size computed at the printer's vertical
                                // resolution.
                                long whereX_code39 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_code39 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_code39 = whereX_code39 + anchoenpixeles;
                                long finalY_code39 = whereY_code39 + altoenpixeles;
                                // calcularTextoDeUnbarcode always returns an array and fills code
                                // from text when code was null, so the literal fallback is used
                                // only when both are null. The bottom edge is pulled up by 2
                                // pixels.
                                if (texto_code39 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_code39(str, " + whereX_code39 + @", " + whereY_code39 + "," + finalX_code39 + "," + (finalY_code39 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code39(""" + barcodeaplink.code + @""", " + whereX_code39 + @", " + whereY_code39 + "," + finalX_code39 + "," + (finalY_code39 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // EAN-8, EAN-13 and the symbologies 20 and 16 all go to
                            // tijvm_label_ean with identical arguments.
                            case "EAN - 8":
                                GuardarEnArchivo(@"{");
                                string[] texto_ean8 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_ean8 != null){
                                    for (int u = 0; u < texto_ean8.Length; u++){
                                        GuardarEnArchivo(@"" + texto_ean8[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_ean8 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_ean8 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_ean8 = whereX_ean8 + anchoenpixeles;
                                long finalY_ean8 = whereY_ean8 + altoenpixeles;
                                if (texto_ean8 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_ean8 + @", " + whereY_ean8 + "," + finalX_ean8 + "," + (finalY_ean8 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_ean8 + @", " + whereY_ean8 + "," + finalX_ean8 + "," + (finalY_ean8 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Same emission as EAN-8; only the case label differs.
                            case "EAN - 13":
                                GuardarEnArchivo(@"{");
                                string[] texto_ean13 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_ean13 != null){
                                    for (int u = 0; u < texto_ean13.Length; u++){
                                        GuardarEnArchivo(@"" + texto_ean13[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_ean13 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_ean13 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_ean13 = whereX_ean13 + anchoenpixeles;
                                long finalY_ean13 = whereY_ean13 + altoenpixeles;
                                if (texto_ean13 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_ean13 + @", " + whereY_ean13 + "," + finalX_ean13 + "," + (finalY_ean13 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_ean13 + @", " + whereY_ean13 + "," + finalX_ean13 + "," + (finalY_ean13 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Symbology 20 is emitted exactly like the EAN cases.
                            case "20":
                                GuardarEnArchivo(@"{");
                                string[] texto_20 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_20 != null){
                                    for (int u = 0; u < texto_20.Length; u++){
                                        GuardarEnArchivo(@"" + texto_20[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_20 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_20 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_20 = whereX_20 + anchoenpixeles;
                                long finalY_20 = whereY_20 + altoenpixeles;
                                if (texto_20 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_20 + @", " + whereY_20 + "," + finalX_20 + "," + (finalY_20 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_20 + @", " + whereY_20 + "," + finalX_20 + "," + (finalY_20 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Symbology 16 also goes through tijvm_label_ean.
                            case "16":
                                GuardarEnArchivo(@"{");
                                string[] texto_16 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_16 != null){
                                    for (int u = 0; u < texto_16.Length; u++){
                                        GuardarEnArchivo(@"" + texto_16[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_16 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_16 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_16 = whereX_16 + anchoenpixeles;
                                long finalY_16 = whereY_16 + altoenpixeles;
                                if (texto_16 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_16 + @", " + whereY_16 + "," + finalX_16 + "," + (finalY_16 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_16 + @", " + whereY_16 + "," + finalX_16 + "," + (finalY_16 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // QR uses tijvm_label_qr with the same box and trailing arguments as
                            // Code 39.
                            case "58": //QR
                                GuardarEnArchivo(@"{");
                                string[] texto_qr = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_qr != null){
                                    for (int u = 0; u < texto_qr.Length; u++){
                                        GuardarEnArchivo(@"" + texto_qr[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_qr = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_qr = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_qr = whereX_qr + anchoenpixeles;
                                long finalY_qr = whereY_qr + altoenpixeles;
                                if (texto_qr != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_qr(str, " + whereX_qr + @", " + whereY_qr + "," + finalX_qr + "," + (finalY_qr - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_qr(""" + barcodeaplink.code + @""", " + whereX_qr + @", " + whereY_qr + "," + finalX_qr + "," + (finalY_qr - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Datamatrix extends the bottom edge by 10 pixels instead of trimming
                            // 2. Its mode is whatever ctrl.getModeSegunDatamatrixFormat returns
                            // for formatDatamatrix.
                            case "71": //Datamatrix
                                GuardarEnArchivo(@"{");
                                string[] texto_datamatrix = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_datamatrix != null){
                                    for (int u = 0; u < texto_datamatrix.Length; u++){
                                        GuardarEnArchivo(@"" + texto_datamatrix[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_datamatrix = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_datamatrix = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_datamatrix = whereX_datamatrix + anchoenpixeles;
                                long finalY_datamatrix = whereY_datamatrix + altoenpixeles;
                                if (texto_datamatrix != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_datamatrix(str, " + whereX_datamatrix + @", " + whereY_datamatrix + "," + finalX_datamatrix + "," + (finalY_datamatrix + 10) + ",0,"+ ctrl.getModeSegunDatamatrixFormat(barcodeaplink.formatDatamatrix)+ @", 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_datamatrix(""" + barcodeaplink.code + @""", " + whereX_datamatrix + @", " + whereY_datamatrix + "," + finalX_datamatrix + "," + (finalY_datamatrix + 10) + ",0, " + ctrl.getModeSegunDatamatrixFormat(barcodeaplink.formatDatamatrix) + @", 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Interleaved 2 of 5 passes BARCODE_C25INTER from the prologue,
                            // followed by a 1. Here the str-building lines are written only when
                            // code is non-null.
                            case "3": //Codigo 2 de 5 intercalado
                                GuardarEnArchivo(@"{");
                                string[] texto_5porde5 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_5porde5 != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_5porde5.Length; u++){
                                        GuardarEnArchivo(@"" + texto_5porde5[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_5porde5 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_5porde5 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_5porde5 = whereX_5porde5 + anchoenpixeles;
                                long finalY_5porde5 = whereY_5porde5 + altoenpixeles;
                                if (texto_5porde5 != null){
                                    GuardarEnArchivo(@"tijvm_label_code25(str," + whereX_5porde5 + @", " + whereY_5porde5 + "," + finalX_5porde5 + "," + (finalY_5porde5 - 2) + ",0, 0, 2, BARCODE_C25INTER,1,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code25(""" + barcodeaplink.code + @"""," + whereX_5porde5 + @", " + whereY_5porde5 + "," + finalX_5porde5 + "," + (finalY_5porde5 - 2) + ",0, 0, 2, BARCODE_C25INTER,1,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Industrial 2 of 5 differs from the interleaved case only in passing
                            // BARCODE_C25IND and a 0 after it.
                            case "7": //Codigo 2 de 5 industrial
                                GuardarEnArchivo(@"{");
                                string[] texto_5porindus = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_5porindus != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_5porindus.Length; u++){
                                        GuardarEnArchivo(@"" + texto_5porindus[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_5porindus = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_5porindus = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_5porindus = whereX_5porindus + anchoenpixeles;
                                long finalY_5porindus = whereY_5porindus + altoenpixeles;
                                if (texto_5porindus != null){
                                    GuardarEnArchivo(@"tijvm_label_code25(str, " + whereX_5porindus + @", " + whereY_5porindus + "," + finalX_5porindus + "," + (finalY_5porindus - 2) + ",0, 0, 2,BARCODE_C25IND, 0,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code25(""" + barcodeaplink.code + @""", " + whereX_5porindus + @", " + whereY_5porindus + "," + finalX_5porindus + "," + (finalY_5porindus - 2) + ",0, 0, 2,BARCODE_C25IND, 0,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // ITF-14 has its own call and passes 0 where the other linear codes
                            // pass 2.
                            case "89": //ITF14
                                GuardarEnArchivo(@"{");
                                string[] texto_itf14 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_itf14 != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_itf14.Length; u++){
                                        GuardarEnArchivo(@"" + texto_itf14[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_itf14 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_itf14 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_itf14 = whereX_itf14 + anchoenpixeles;
                                long finalY_itf14 = whereY_itf14 + altoenpixeles;
                                if (texto_itf14 != null){
                                    GuardarEnArchivo(@"tijvm_label_itf14(str, " + whereX_itf14 + ", " + whereY_itf14 + @"," + finalX_itf14 + "," + (finalY_itf14 - 2) + ",0, 0, 0,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_itf14(""" + barcodeaplink.code + @""", " + whereX_itf14 + ", " + whereY_itf14 + @"," + finalX_itf14 + "," + (finalY_itf14 - 2) + ",0, 0, 0,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // UPC-A and UPC-E share tijvm_label_upc, told apart by BARCODE_UPCA or
                            // BARCODE_UPCE, and end their argument list at -2.
                            case "135": //UPC-A
                                GuardarEnArchivo(@"{");
                                string[] texto_65upca = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_65upca != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_65upca.Length; u++){
                                        GuardarEnArchivo(@"" + texto_65upca[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_65upca = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_65upca = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_65upca = whereX_65upca + anchoenpixeles;
                                long finalY_65upca = whereY_65upca + altoenpixeles;
                                if (texto_65upca != null){
                                    GuardarEnArchivo(@"tijvm_label_upc(str, " + whereX_65upca + @", " + whereY_65upca + "," + finalX_65upca + "," + (finalY_65upca - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_upc(""" + barcodeaplink.code + @""", " + whereX_65upca + @", " + whereY_65upca + "," + finalX_65upca + "," + (finalY_65upca - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // UPC-E: same emission as UPC-A, with BARCODE_UPCE.
                            case "136": //UPC-E
                                GuardarEnArchivo(@"{");
                                string[] texto_upce = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_upce != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_upce.Length; u++){
                                        GuardarEnArchivo(@"" + texto_upce[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_upce = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_upce = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_upce = whereX_upce + anchoenpixeles;
                                long finalY_upce = whereY_upce + altoenpixeles;
                                if (texto_upce != null){
                                    GuardarEnArchivo(@"tijvm_label_upc(str, " + whereX_upce + @", " + whereY_upce + "," + finalX_upce + "," + (finalY_upce - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_upc(""" + barcodeaplink.code + @""", " + whereX_upce + @", " + whereY_upce + "," + finalX_upce + "," + (finalY_upce - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Pharmacode passes BARCODE_PHARMA from the prologue.
                            case "51": //PHARMA
                                GuardarEnArchivo(@"{");
                                string[] texto_pharma = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_pharma != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_pharma.Length; u++){
                                        GuardarEnArchivo(@"" + texto_pharma[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_pharma = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_pharma = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_pharma = whereX_pharma + anchoenpixeles;
                                long finalY_pharma = whereY_pharma + altoenpixeles;
                                if (texto_pharma != null){
                                    GuardarEnArchivo(@"tijvm_label_pharma(str, " + whereX_pharma + @", " + whereY_pharma + "," + finalX_pharma + "," + (finalY_pharma - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_pharma(""" + barcodeaplink.code + @""", " + whereX_pharma + @", " + whereY_pharma + "," + finalX_pharma + "," + (finalY_pharma - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Any other symbology writes nothing for this barcode in the dynamic
                            // image.
                            default:break;
                        }
                    }
                }
            }

            GuardarEnArchivo(@"");

            // Last column index, one less than the label width in pixels.
            int anchoenpixeles_ = PasarDeMilimetrosAPixels(wmm, dpis)-1;

            GuardarEnArchivo(@"");
            // Transforms image 1 into imgBuffer[iteracion], which is imgBuffer[0] on this first
            // composition.
            if (dpis == 300){
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 6, 0, 0,149," + anchoenpixeles_ + ");");
            }else{
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 8, 0, 0,299," + anchoenpixeles_ + ");");
            }

            // Selects id 2, which is buffer 0, as the image to print.
            GuardarEnArchivo(@"tijvm_print_image_set(2);");
            // The next composition goes into imgBuffer[1] while buffer 0 is selected.
            GuardarEnArchivo(@"iteracion=1;");


            // Advances every counter once, so the loop's first composition shows the next value.
            for (int i = 0; i < this.coleccion.Count; i++){

             
                if (this.coleccion[i] is TextCounterAplink){
                    TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                    // Direction 1 counts up: start 1, end 3, jump 1 gives 1, 2, 3, then 1 again
                    // because 3 is not below 3. Any other direction counts down: start 10, end 1,
                    // jump 3 gives 10, 7, 4, 1, then 10.
                    if (objeto.CounterDirection == 1){
                        GuardarEnArchivo("if(" + objeto.NombreVariable + "<" + objeto.CounterEndValue + ") {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.NombreVariable + " + " + objeto.CounterJump + ";");
                        GuardarEnArchivo("}");
                        GuardarEnArchivo("else {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.CounterStartValue + ";");
                        GuardarEnArchivo("}");
                        // Also requires the counter to have a dicVariables entry with a numeric
                        // suffix, or generation stops with an exception at this point.
                        int varCounter = Convert.ToInt32(dicVariables[objeto.NombreVariable].Replace("Count", ""));
                    }else{
                        GuardarEnArchivo("if(" + objeto.NombreVariable + ">" + objeto.CounterEndValue + ") {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.NombreVariable + " - " + objeto.CounterJump + ";");
                        GuardarEnArchivo("}");
                        GuardarEnArchivo("else {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.CounterStartValue + ";");
                        GuardarEnArchivo("}");
                        int varCounter = Convert.ToInt32(dicVariables[objeto.NombreVariable].Replace("Count", ""));
                    }
                }

            }
        }

        /// <summary>
        /// Writes the print loop and everything after it up to main's closing brace. Each outer
        /// pass starts a print, redraws the dynamic objects into image 1 and transforms it into
        /// imgBuffer[iteracion], then waits for events. On abort, counters step back and the loop
        /// ends. A refresh-time event rebuilds both queued images with the current clock. On done,
        /// the composed buffer is selected, iteracion flips and counters advance. Afterwards,
        /// counters are written back and fonts uninstalled.
        /// </summary>
        private void CrearParteDinamica(){
            GuardarEnArchivo("");
            GuardarEnArchivo("// Creación de parte dinamica del formato");

            double wmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.WIDTH.ToString()));
            double hmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.HEIGHT.ToString()));

            if (file != null && file != string.Empty)
            {
                wmm = Convert.ToDouble(ctrl.getTipoDeAnchuraDeUnFormato(file, -1));
                hmm = Convert.ToDouble(ctrl.getAlturaTotalFormato(file, -1));
            }

            int numobjetos = this.coleccion.Count;
            GuardarEnArchivo("// Creación del for de la parte dinamica");
            GuardarEnArchivo("// Esto es una prueba para que la apliación se pare");
            // Outer loop, left only through the abort check at its end.
            GuardarEnArchivo("while(1){");
            // Printing is started at the top of every pass, before the next image is composed.
            GuardarEnArchivo(@"tijvm_print_start();");
            // Image 1 is reset from the static layout so the previous values are gone before
            // redrawing.
            GuardarEnArchivo(@"tijvm_image_replicate(imgDynamic, imgStatic);");
            GuardarEnArchivo(@"");
            // First redraw, with the same per-object code as CrearParteDinamicaInitial and counter
            // values already advanced.
            for (int i = 0; i < this.coleccion.Count;i++){
                var temp = this.coleccion[i];
                GuardarEnArchivo(@"");
		
                if (this.coleccion[i] is TextCounterAplink){
                    
                    GuardarEnArchivo(@"//CONTADORES (OBJETOS CONTADOR)");
                    GuardarEnArchivo(@"");
                    string nombrevariable = string.Empty;
                    TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                    string angle;
                    if (objeto.Rotation == RotationAngle.Rotate_0){
                        angle = "0";
                    } else if (objeto.Rotation == RotationAngle.Rotate_90){
                        angle = "90";
                    } else if (objeto.Rotation == RotationAngle.Rotate_180){
                        angle = "180";
                    } else{
                        angle = "270";
                    }
                    double alto = 0;
                    double ancho = 0;
                    // Placeholder bitmap, replaced by one of the three sources below.
                    Bitmap bmap = new Bitmap( 20,10);
                    if (g != null){
                        bmap = ctrl.getImage(objeto, g);
                    }else{
                        if (ctrl.getObject(objeto.intIdOrden) != null && ctrl.getObject(objeto.intIdOrden).Bitmap != null){
                            bmap = ctrl.getObject(objeto.intIdOrden).Bitmap;
                        }else{
                            BaseObject naobject = this.coleccion[i];
                            if (naobject is TextCounterAplink){
                                // Used only when the controller holds no object or no bitmap for
                                // this intIdOrden; the result is cached back.
                                bmap = ctrl.getObjetoTextocomoBitmap(null, (TextObject)naobject);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(naobject.intIdOrden, naobject, bmap);
                            }
                        }
                    }
                    alto = Convert.ToDouble(bmap.Height) / Convert.ToDouble(180);
                    ancho = Convert.ToDouble(bmap.Width) / Convert.ToDouble(180);

                    double Xmm = PasarDeMilimetrosAPixels(objeto.PositionX, dpis);
                    double Ymm = PasarDeMilimetrosAPixels(objeto.PositionY, dpis);
                    double Xmmfinal = 0;
                    double Ymmfinal = 0;
                    switch (angle){
                        case @"0":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto, dpis);
                            break;
                        case @"90":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(alto, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(ancho, dpis);
                            break;
                        case @"180":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho * 4, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                        case @"270":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                    }
                    // The counter is formatted again in every pass from its C variable, so each
                    // image shows the value current when it was composed.
                    GuardarEnArchivo(@"sprintf(buffer,""%" + objeto.CounterMinimumDigits + "." + objeto.CounterMinimumDigits + @"d"","+objeto.NombreVariable+@");");
                    string nombrefuente = objeto.fuente.Replace(" ", "");
                    nombrefuente = nombrefuente + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + objeto.tamano;

                    if (objeto.nombreDeLaFuenteEnviadaAlTJX != null && objeto.nombreDeLaFuenteEnviadaAlTJX != string.Empty){
                        string nombredefuente = objeto.nombreDeLaFuenteEnviadaAlTJX;
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombredefuente + @""");");
                    }else{
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombrefuente + @""");");
                    }
                    GuardarEnArchivo(@"tijvm_draw_set_font_orientation(" + angle + ");");
                    // Non-printable counters are still advanced by the loop but never drawn.
                    if (objeto.Printable.ToLower().Equals("yes")){
                        GuardarEnArchivo(@"tijvm_draw_out_text_rect(" + Xmm + "," + Ymm + "," + Xmmfinal + "," + Ymmfinal + @",buffer);");
                    }
                }

                else if (this.coleccion[i] is TextDateTimeAplink){
                    
                    GuardarEnArchivo(@"//FECHAS SOLO DATES (OBJETOS DATETIME)");
                    GuardarEnArchivo(@"");
                    // The clock is read again in every pass, so each image carries the device time
                    // from when it was composed.
                    TextDateTimeAplink objeto = (TextDateTimeAplink)this.coleccion[i];
                    string angle;
                    if (objeto.Rotation == RotationAngle.Rotate_0){
                        angle = "0";
                    } else if (objeto.Rotation == RotationAngle.Rotate_90){
                        angle = "90";
                    } else if (objeto.Rotation == RotationAngle.Rotate_180){
                        angle = "180";
                    } else{
                        angle = "270";
                    }

                    double alto = 0;
                    double ancho = 0;
                    Bitmap bmap = new Bitmap(20,10);
                    if (g != null){
                        bmap = ctrl.getImage(objeto, g);
                    }else{
                        if (ctrl.getObject(objeto.intIdOrden) != null && ctrl.getObject(objeto.intIdOrden).Bitmap != null){
                            bmap = ctrl.getObject(objeto.intIdOrden).Bitmap;
                        }else{
                            BaseObject naobject = this.coleccion[i];
                            if (naobject is TextDateTimeAplink){
                                bmap = ctrl.getObjetoTextocomoBitmap(null, (TextObject)naobject);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(naobject.intIdOrden, naobject, bmap);
                            }
                        }
                    }
                    alto = Convert.ToDouble(bmap.Height) / Convert.ToDouble(180);
                    ancho = Convert.ToDouble(bmap.Width) / Convert.ToDouble(180);

                    double Xmm = PasarDeMilimetrosAPixels(objeto.PositionX, dpis);
                    double Ymm = PasarDeMilimetrosAPixels(objeto.PositionY, dpis);
                    double Xmmfinal = 0;
                    double Ymmfinal = 0;
                    switch (angle){
                        case @"0":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto, dpis);
                            break;
                        case @"90":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(alto, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(ancho, dpis);
                            break;
                        case @"180":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho * 4, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                        case @"270":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                    }

                    GuardarEnArchivo(@"{");
                    GuardarEnArchivo(@"int year, month, day, hour, minutes, seconds;");
                    GuardarEnArchivo(@"tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");
                    
                    int offsetcaducidad = objeto.offsetCaducidad;
                    // Offset rules match CrearParteDinamicaInitial: only units 3, 4 and 5 move the
                    // date.
                    switch(objeto.UnidadCaducidad){
                        case "3":
                            GuardarEnArchivo(@"tijvm_datetime_add_days(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                        case "4":
                            GuardarEnArchivo(@"tijvm_datetime_add_months(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                        case "5":
                            GuardarEnArchivo(@"tijvm_datetime_add_years(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                    }
                    // Pattern translation goes through crearFormatoFechas each time the section is
                    // generated, so the same pattern always yields the same runtime string.
                    if (objeto.FormatoFecha.Contains("d") || objeto.FormatoFecha.Contains("M") || objeto.FormatoFecha.Contains("y")){
                        string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                        GuardarEnArchivo(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha.ToString() + @""", year, month, day, hour, minutes, seconds);");
                    }else{
                        string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                        GuardarEnArchivo(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha + @""", year, month, day, hour, minutes, seconds);");
                    }


                    GuardarEnArchivo(@"}");
                   
                    string nombrefuente = objeto.fuente.Replace(" ", "");
                    nombrefuente = nombrefuente + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + objeto.tamano;

                    if (objeto.nombreDeLaFuenteEnviadaAlTJX != null && objeto.nombreDeLaFuenteEnviadaAlTJX != string.Empty){
                        string nombredefuente = objeto.nombreDeLaFuenteEnviadaAlTJX;
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombredefuente + @""");");
                    }else{
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombrefuente + @""");");
                    }

                    GuardarEnArchivo(@"tijvm_draw_set_font_orientation(" + angle + @");");
                    if (objeto.Printable.ToLower().Equals("yes")){
                        GuardarEnArchivo(@"tijvm_draw_out_text_rect(" +PasarDeMilimetrosAPixels(objeto.PositionX, dpis) + "," + PasarDeMilimetrosAPixels(objeto.PositionY, dpis) + "," + Xmmfinal + "," + Ymmfinal + @",dateini);");
                    }
                }//End if it is an TextObjectAplink


                else if (this.coleccion[i] is BarcodeFormulaAplink && this.coleccion[i] is iBarcodeObject){

                    //Extraemos la imagen del barcode para calcular las medidas en dots del bitmap que se va a imprimir
                    Bitmap bmp = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)this.coleccion[i], null);
                    // By this point the initial pass has already replaced an empty symbology with
                    // "71" on the same object.
                    BarcodeFormulaAplink barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                    if (barcodeaplink.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
                    {

                        // Same Auto Datamatrix resampling as the initial pass, with the same Int16
                        // limit.
                        Size tam = new Size(Convert.ToInt16(bmp.Width), Convert.ToInt16(bmp.Height));
                        if (barcodeaplink.formatDatamatrix != null && barcodeaplink.formatDatamatrix == "Auto")
                        {
                            tam = new Size(Convert.ToInt16(bmp.Width * 180 / 102.25), Convert.ToInt16(bmp.Height * 180 / 102.25));
                        }
                        bmp = new Bitmap(bmp, tam);

                        // Same millimetre formula as the initial pass, computed in double instead
                        // of decimal.
                        double altoenmm = Convert.ToDouble(bmp.Height) / Convert.ToDouble(bmp.VerticalResolution);
                        altoenmm = altoenmm * 2.54;
                        altoenmm = altoenmm * 10;
                        double anchoenmm = Convert.ToDouble(bmp.Width) / Convert.ToDouble(bmp.HorizontalResolution);
                        anchoenmm = anchoenmm * 2.54;
                        anchoenmm = anchoenmm * 10;

                        // Width and height are converted at the printer's vertical resolution, as
                        // in the initial pass.
                        int anchoenpixeles = PasarDeMilimetrosAPixels(anchoenmm, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        int altoenpixeles = PasarDeMilimetrosAPixels(altoenmm, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));

                        barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                        GuardarEnArchivo(@"");

                        // Same symbology cases as the initial pass, each in its own C block.
                        string symbology = barcodeaplink.SymbologyTIJ.ToString();
                        switch (symbology){
                            case "8": //Code39
                                GuardarEnArchivo(@"{");
                                // Each barcode gets its own braces, so str, str0, str1 and so on
                                // can be declared again for the next barcode.
                                string[] texto_code39 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_code39 != null){
                                    for (int u = 0; u < texto_code39.Length; u++){
                                        GuardarEnArchivo(@"" + texto_code39[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_code39 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_code39 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_code39 = whereX_code39 + anchoenpixeles;
                                long finalY_code39 = whereY_code39 + altoenpixeles;
                                // Same box rule as before: the bottom edge is pulled up by 2
                                // pixels.
                                if (texto_code39 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_code39(str, " + whereX_code39 + @", " + whereY_code39 + "," + finalX_code39 + "," + (finalY_code39 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code39(""" + barcodeaplink.code + @""", " + whereX_code39 + @", " + whereY_code39 + "," + finalX_code39 + "," + (finalY_code39 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // EAN-8 is unchanged from the initial pass.
                            case "EAN - 8":
                                GuardarEnArchivo(@"{");
                                string[] texto_ean8 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_ean8 != null){
                                    for (int u = 0; u < texto_ean8.Length; u++){
                                        GuardarEnArchivo(@"" + texto_ean8[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_ean8 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_ean8 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_ean8 = whereX_ean8 + anchoenpixeles;
                                long finalY_ean8 = whereY_ean8 + altoenpixeles;
                                if (texto_ean8 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_ean8 + @", " + whereY_ean8 + "," + finalX_ean8 + "," + (finalY_ean8 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_ean8 + @", " + whereY_ean8 + "," + finalX_ean8 + "," + (finalY_ean8 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // EAN-13 shares the EAN call.
                            case "EAN - 13":
                                GuardarEnArchivo(@"{");
                                string[] texto_ean13 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_ean13 != null){
                                    for (int u = 0; u < texto_ean13.Length; u++){
                                        GuardarEnArchivo(@"" + texto_ean13[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_ean13 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_ean13 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_ean13 = whereX_ean13 + anchoenpixeles;
                                long finalY_ean13 = whereY_ean13 + altoenpixeles;
                                if (texto_ean13 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_ean13 + @", " + whereY_ean13 + "," + finalX_ean13 + "," + (finalY_ean13 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_ean13 + @", " + whereY_ean13 + "," + finalX_ean13 + "," + (finalY_ean13 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Symbology 20 shares the EAN call.
                            case "20":
                                GuardarEnArchivo(@"{");
                                string[] texto_20 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_20 != null){
                                    for (int u = 0; u < texto_20.Length; u++){
                                        GuardarEnArchivo(@"" + texto_20[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_20 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_20 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_20 = whereX_20 + anchoenpixeles;
                                long finalY_20 = whereY_20 + altoenpixeles;
                                if (texto_20 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_20 + @", " + whereY_20 + "," + finalX_20 + "," + (finalY_20 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_20 + @", " + whereY_20 + "," + finalX_20 + "," + (finalY_20 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Symbology 16 shares the EAN call.
                            case "16":
                                GuardarEnArchivo(@"{");
                                string[] texto_16 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_16 != null){
                                    for (int u = 0; u < texto_16.Length; u++){
                                        GuardarEnArchivo(@"" + texto_16[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_16 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_16 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_16 = whereX_16 + anchoenpixeles;
                                long finalY_16 = whereY_16 + altoenpixeles;
                                if (texto_16 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_16 + @", " + whereY_16 + "," + finalX_16 + "," + (finalY_16 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_16 + @", " + whereY_16 + "," + finalX_16 + "," + (finalY_16 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // QR follows the Code 39 argument layout.
                            case "58": //QR
                                GuardarEnArchivo(@"{");
                                string[] texto_qr = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_qr != null){
                                    for (int u = 0; u < texto_qr.Length; u++){
                                        GuardarEnArchivo(@"" + texto_qr[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_qr = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_qr = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_qr = whereX_qr + anchoenpixeles;
                                long finalY_qr = whereY_qr + altoenpixeles;
                                if (texto_qr != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_qr(str, " + whereX_qr + @", " + whereY_qr + "," + finalX_qr + "," + (finalY_qr - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_qr(""" + barcodeaplink.code + @""", " + whereX_qr + @", " + whereY_qr + "," + finalX_qr + "," + (finalY_qr - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Datamatrix keeps the +10 bottom edge and the mode lookup.
                            case "71": //Datamatrix
                                GuardarEnArchivo(@"{");
                                string[] texto_datamatrix = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_datamatrix != null){
                                    for (int u = 0; u < texto_datamatrix.Length; u++){
                                        GuardarEnArchivo(@"" + texto_datamatrix[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_datamatrix = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_datamatrix = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_datamatrix = whereX_datamatrix + anchoenpixeles;
                                long finalY_datamatrix = whereY_datamatrix + altoenpixeles;
                                if (texto_datamatrix != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_datamatrix(str, " + whereX_datamatrix + @", " + whereY_datamatrix + "," + finalX_datamatrix + "," + (finalY_datamatrix + 10) + ",0, " + ctrl.getModeSegunDatamatrixFormat(barcodeaplink.formatDatamatrix) + @", 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_datamatrix(""" + barcodeaplink.code + @""", " + whereX_datamatrix + @", " + whereY_datamatrix + "," + finalX_datamatrix + "," + (finalY_datamatrix + 10) + ",0, " + ctrl.getModeSegunDatamatrixFormat(barcodeaplink.formatDatamatrix) + @", 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Interleaved 2 of 5 keeps BARCODE_C25INTER.
                            case "3": //Codigo 2 de 5 intercalado
                                GuardarEnArchivo(@"{");
                                string[] texto_5porde5 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_5porde5 != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_5porde5.Length; u++){
                                        GuardarEnArchivo(@"" + texto_5porde5[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_5porde5 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_5porde5 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_5porde5 = whereX_5porde5 + anchoenpixeles;
                                long finalY_5porde5 = whereY_5porde5 + altoenpixeles;
                                if (texto_5porde5 != null){
                                    GuardarEnArchivo(@"tijvm_label_code25(str," + whereX_5porde5 + @", " + whereY_5porde5 + "," + finalX_5porde5 + "," + (finalY_5porde5 - 2) + ",0, 0, 2, BARCODE_C25INTER,1,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code25(""" + barcodeaplink.code + @"""," + whereX_5porde5 + @", " + whereY_5porde5 + "," + finalX_5porde5 + "," + (finalY_5porde5 - 2) + ",0, 0, 2, BARCODE_C25INTER,1,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Industrial 2 of 5 keeps BARCODE_C25IND.
                            case "7": //Codigo 2 de 5 industrial
                                GuardarEnArchivo(@"{");
                                string[] texto_5porindus = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_5porindus != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_5porindus.Length; u++){
                                        GuardarEnArchivo(@"" + texto_5porindus[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_5porindus = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_5porindus = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_5porindus = whereX_5porindus + anchoenpixeles;
                                long finalY_5porindus = whereY_5porindus + altoenpixeles;
                                if (texto_5porindus != null){
                                    GuardarEnArchivo(@"tijvm_label_code25(str, " + whereX_5porindus + @", " + whereY_5porindus + "," + finalX_5porindus + "," + (finalY_5porindus - 2) + ",0, 0, 2,BARCODE_C25IND, 0,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code25(""" + barcodeaplink.code + @""", " + whereX_5porindus + @", " + whereY_5porindus + "," + finalX_5porindus + "," + (finalY_5porindus - 2) + ",0, 0, 2,BARCODE_C25IND, 0,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // ITF-14, with 0 in place of 2.
                            case "89": //ITF14
                                GuardarEnArchivo(@"{");
                                string[] texto_itf14 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_itf14 != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_itf14.Length; u++){
                                        GuardarEnArchivo(@"" + texto_itf14[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_itf14 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_itf14 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_itf14 = whereX_itf14 + anchoenpixeles;
                                long finalY_itf14 = whereY_itf14 + altoenpixeles;
                                if (texto_itf14 != null){
                                    GuardarEnArchivo(@"tijvm_label_itf14(str, " + whereX_itf14 + ", " + whereY_itf14 + @"," + finalX_itf14 + "," + (finalY_itf14 - 2) + ",0, 0, 0,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_itf14(""" + barcodeaplink.code + @""", " + whereX_itf14 + ", " + whereY_itf14 + @"," + finalX_itf14 + "," + (finalY_itf14 - 2) + ",0, 0, 0,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // UPC-A through tijvm_label_upc.
                            case "135": //UPC-A
                                GuardarEnArchivo(@"{");
                                string[] texto_65upca = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_65upca != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_65upca.Length; u++){
                                        GuardarEnArchivo(@"" + texto_65upca[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_65upca = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_65upca = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_65upca = whereX_65upca + anchoenpixeles;
                                long finalY_65upca = whereY_65upca + altoenpixeles;
                                if (texto_65upca != null){
                                    GuardarEnArchivo(@"tijvm_label_upc(str, " + whereX_65upca + @", " + whereY_65upca + "," + finalX_65upca + "," + (finalY_65upca - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_upc(""" + barcodeaplink.code + @""", " + whereX_65upca + @", " + whereY_65upca + "," + finalX_65upca + "," + (finalY_65upca - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // UPC-E through tijvm_label_upc.
                            case "136": //UPC-E
                                GuardarEnArchivo(@"{");
                                string[] texto_upce = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_upce != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_upce.Length; u++){
                                        GuardarEnArchivo(@"" + texto_upce[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_upce = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_upce = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_upce = whereX_upce + anchoenpixeles;
                                long finalY_upce = whereY_upce + altoenpixeles;
                                if (texto_upce != null){
                                    GuardarEnArchivo(@"tijvm_label_upc(str, " + whereX_upce + @", " + whereY_upce + "," + finalX_upce + "," + (finalY_upce - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_upc(""" + barcodeaplink.code + @""", " + whereX_upce + @", " + whereY_upce + "," + finalX_upce + "," + (finalY_upce - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Pharmacode with BARCODE_PHARMA.
                            case "51": //PHARMA
                                GuardarEnArchivo(@"{");
                                string[] texto_pharma = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_pharma != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_pharma.Length; u++){
                                        GuardarEnArchivo(@"" + texto_pharma[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_pharma = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_pharma = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_pharma = whereX_pharma + anchoenpixeles;
                                long finalY_pharma = whereY_pharma + altoenpixeles;
                                if (texto_pharma != null){
                                    GuardarEnArchivo(@"tijvm_label_pharma(str, " + whereX_pharma + @", " + whereY_pharma + "," + finalX_pharma + "," + (finalY_pharma - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_pharma(""" + barcodeaplink.code + @""", " + whereX_pharma + @", " + whereY_pharma + "," + finalX_pharma + "," + (finalY_pharma - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                        }
                    }
                }
            }
            
            GuardarEnArchivo(@"");

            // Last column index, computed once and reused by the three transforms written below.
            int anchoenpixeles_ = PasarDeMilimetrosAPixels(wmm, dpis)-1;

            GuardarEnArchivo(@"");
            // On the first pass iteracion is 1, so imgBuffer[1] receives the new image while id 2
            // stays selected.
            if (dpis == 300){
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 6, 0, 0,149," + anchoenpixeles_ + ");");
            }else{
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 8, 0, 0,299," + anchoenpixeles_ + ");");
            }

            // done keeps the inner loop waiting for events until a done event clears it.
            GuardarEnArchivo(@"done=1;");
            GuardarEnArchivo(@"while(done) ");
            GuardarEnArchivo(@"{");
            
            // One event is read per inner pass. Events matching no branch just send the loop round
            // to wait again.
            GuardarEnArchivo(@"event=tijvm_event_get();");
            // Abort path.
            GuardarEnArchivo("     if (TIJVM_EV_ABORT == event) {");

            // Before leaving, each counter steps back by one jump, wrapping to its end value when
            // at or below its start. With start 1, end 3 and jump 1, 2 becomes 1 and 1 becomes 3,
            // the exact reverse of the upward count. The stored value then matches the image last
            // selected for printing. Counters counting down add the jump instead, wrapping to
            // their end value when at or above their start.
            for (int i = 0; i < this.coleccion.Count; i++){
                if (this.coleccion[i] is TextCounterAplink){
                    TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                    if (objeto.CounterDirection == 1){
                        GuardarEnArchivo("if("+ objeto.NombreVariable +">"+ objeto.CounterStartValue+") {");
                        GuardarEnArchivo( objeto.NombreVariable +"="+objeto.NombreVariable + " - "+ objeto.CounterJump +";");
                    }else{
                        GuardarEnArchivo("if("+ objeto.NombreVariable +"<"+ objeto.CounterStartValue+") {");
                        GuardarEnArchivo( objeto.NombreVariable +"="+objeto.NombreVariable + " + "+ objeto.CounterJump +";");
                    }
                    GuardarEnArchivo("}");
                    GuardarEnArchivo("else {");
                    GuardarEnArchivo( objeto.NombreVariable +"=" + objeto.CounterEndValue + ";");
                    GuardarEnArchivo("}");
                    int varCounter = Convert.ToInt32(dicVariables[objeto.NombreVariable].Replace("Count", ""));
                }
            }

            // break leaves only the inner wait loop; the abort check written after that loop then
            // leaves the outer one.
            GuardarEnArchivo("        break;");
            GuardarEnArchivo("     }");
            // Refresh-time event, switched on at the start only when dates exist. Printing stops,
            // and both queued images are rebuilt so their dates follow the current clock.
            GuardarEnArchivo(@"else if (TIJVM_EV_RFRSH_TIME==event) {");

            // Printing is stopped before the buffers are rebuilt.
            GuardarEnArchivo(@"tijvm_print_stop();");
            // Image 1 is reset from the static layout for the rebuild.
            GuardarEnArchivo(@"tijvm_image_replicate(imgDynamic,imgStatic);");
            // Counters step back first, so the rebuilt image shows the same counter value as the
            // selected image it replaces.
            for (int i = 0; i < this.coleccion.Count; i++)
            {
                if (this.coleccion[i] is TextCounterAplink)
                {
                    TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                    if (objeto.CounterDirection == 1){
                        GuardarEnArchivo("if(" + objeto.NombreVariable + ">" + objeto.CounterStartValue + ") {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.NombreVariable + " - " + objeto.CounterJump + ";");
                    }else{
                        GuardarEnArchivo("if(" + objeto.NombreVariable + "<" + objeto.CounterStartValue + ") {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.NombreVariable + " + " + objeto.CounterJump + ";");
                    }
                    GuardarEnArchivo("}");
                    GuardarEnArchivo("else {");
                    GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.CounterEndValue + ";");
                    GuardarEnArchivo("}");
                    int varCounter = Convert.ToInt32(dicVariables[objeto.NombreVariable].Replace("Count", ""));
                }
            }

            //Crear Initial Static
            for (int i = 0; i < this.coleccion.Count; i++)
            {
                // Rebuild of the selected image with the rolled-back counters and a fresh clock
                // reading.
                var temp = this.coleccion[i];
                GuardarEnArchivo(@"");

                // Counter drawing is identical to the first redraw, using the rolled-back value.
                if (this.coleccion[i] is TextCounterAplink)
                {

                    GuardarEnArchivo(@"//CONTADORES (OBJETOS CONTADOR)");
                    GuardarEnArchivo(@"");
                    string nombrevariable = string.Empty;
                    TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                    string angle;
                    if (objeto.Rotation == RotationAngle.Rotate_0){
                        angle = "0";
                    } else if (objeto.Rotation == RotationAngle.Rotate_90){
                        angle = "90";
                    } else if (objeto.Rotation == RotationAngle.Rotate_180){
                        angle = "180";
                    } else{
                        angle = "270";
                    }
                    double alto = 0;
                    double ancho = 0;
                    // Placeholder, replaced by ctrl.getImage, the cached bitmap or a newly cached
                    // one.
                    Bitmap bmap = new Bitmap(20,10);
                    if (g != null){
                        bmap = ctrl.getImage(objeto, g);
                    }else{
                        if (ctrl.getObject(objeto.intIdOrden) != null && ctrl.getObject(objeto.intIdOrden).Bitmap != null){
                            bmap = ctrl.getObject(objeto.intIdOrden).Bitmap;
                        }else{
                            BaseObject naobject = this.coleccion[i];
                            if (naobject is TextCounterAplink){
                                bmap = ctrl.getObjetoTextocomoBitmap(null, (TextObject)naobject);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(naobject.intIdOrden, naobject, bmap);
                            }
                        }
                    }
                    
                    alto = Convert.ToDouble(bmap.Height) / Convert.ToDouble(180);
                    ancho = Convert.ToDouble(bmap.Width) / Convert.ToDouble(180);

                    double Xmm = PasarDeMilimetrosAPixels(objeto.PositionX, dpis);
                    double Ymm = PasarDeMilimetrosAPixels(objeto.PositionY, dpis);
                    double Xmmfinal = 0;
                    double Ymmfinal = 0;
                    switch (angle){
                        case @"0":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto, dpis);
                            break;
                        case @"90":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(alto, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(ancho, dpis);
                            break;
                        case @"180":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho * 4, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                        case @"270":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                    }
                    // Formats the rolled-back value with the same zero padding.
                    GuardarEnArchivo(@"sprintf(buffer,""%" + objeto.CounterMinimumDigits + "." + objeto.CounterMinimumDigits + @"d"","+objeto.NombreVariable+@");");
                    string nombrefuente = objeto.fuente.Replace(" ", "");
                    nombrefuente = nombrefuente + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + objeto.tamano;

                    if (objeto.nombreDeLaFuenteEnviadaAlTJX != null && objeto.nombreDeLaFuenteEnviadaAlTJX != string.Empty){
                        string nombredefuente = objeto.nombreDeLaFuenteEnviadaAlTJX;
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombredefuente + @""");");
                    }else{
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombrefuente + @""");");
                    }
                    GuardarEnArchivo(@"tijvm_draw_set_font_orientation(" + angle + ");");
                    if (objeto.Printable.ToLower().Equals("yes")){
                        GuardarEnArchivo(@"tijvm_draw_out_text_rect(" + Xmm + "," + Ymm + "," + Xmmfinal + "," + Ymmfinal + @",buffer);");
                    }
                }

                else if (this.coleccion[i] is TextDateTimeAplink){
                    
                    // Dates read the clock again, which is the purpose of the refresh rebuild.
                    GuardarEnArchivo(@"//FECHAS SOLO DATES (OBJETOS DATETIME)");
                    GuardarEnArchivo(@"");
                    TextDateTimeAplink objeto = (TextDateTimeAplink)this.coleccion[i];
                    string angle;
                    if (objeto.Rotation == RotationAngle.Rotate_0){
                        angle = "0";
                    } else if (objeto.Rotation == RotationAngle.Rotate_90){
                        angle = "90";
                    } else if (objeto.Rotation == RotationAngle.Rotate_180){
                        angle = "180";
                    } else{
                        angle = "270";
                    }

                    double alto = 0;
                    double ancho = 0;
                    Bitmap bmap = new Bitmap(20,10);
                    if (g != null){
                        bmap = ctrl.getImage(objeto, g);
                    }else{
                        if (ctrl.getObject(objeto.intIdOrden) != null && ctrl.getObject(objeto.intIdOrden).Bitmap != null){
                            bmap = ctrl.getObject(objeto.intIdOrden).Bitmap;
                        }else{
                            BaseObject naobject = this.coleccion[i];
                            if (naobject is TextDateTimeAplink){
                                bmap = ctrl.getObjetoTextocomoBitmap(null, (TextObject)naobject);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(naobject.intIdOrden, naobject, bmap);
                            }
                        }
                    }
                   
                    alto = Convert.ToDouble(bmap.Height) / Convert.ToDouble(180);
                    ancho = Convert.ToDouble(bmap.Width) / Convert.ToDouble(180);

                    double Xmm = PasarDeMilimetrosAPixels(objeto.PositionX, dpis);
                    double Ymm = PasarDeMilimetrosAPixels(objeto.PositionY, dpis);
                    double Xmmfinal = 0;
                    double Ymmfinal = 0;
                    switch (angle){
                        case @"0":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto, dpis);
                            break;
                        case @"90":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(alto, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(ancho, dpis);
                            break;
                        case @"180":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho * 4, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                        case @"270":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                    }

                    // New scope for the date fields, as in the other passes.
                    GuardarEnArchivo(@"{");
                    GuardarEnArchivo(@"int year, month, day, hour, minutes, seconds;");
                    GuardarEnArchivo(@"tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");

                    int offsetcaducidad = objeto.offsetCaducidad;
                    // Expiry offset applied as in the other passes.
                    switch (objeto.UnidadCaducidad){
                        case "3":
                            GuardarEnArchivo(@"tijvm_datetime_add_days(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                        case "4":
                            GuardarEnArchivo(@"tijvm_datetime_add_months(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                        case "5":
                            GuardarEnArchivo(@"tijvm_datetime_add_years(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                    }
                    // Same pattern translation through crearFormatoFechas.
                    if (objeto.FormatoFecha.Contains("d") || objeto.FormatoFecha.Contains("M") || objeto.FormatoFecha.Contains("y")){
                        string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                        GuardarEnArchivo(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha.ToString() + @""", year, month, day, hour, minutes, seconds);");
                    }else{
                        string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                        GuardarEnArchivo(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha + @""", year, month, day, hour, minutes, seconds);");
                    }

                    GuardarEnArchivo(@"}");

                    string nombrefuente = objeto.fuente.Replace(" ", "");
                    nombrefuente = nombrefuente + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + objeto.tamano;

                    if (objeto.nombreDeLaFuenteEnviadaAlTJX != null && objeto.nombreDeLaFuenteEnviadaAlTJX != string.Empty){
                        string nombredefuente = objeto.nombreDeLaFuenteEnviadaAlTJX;
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombredefuente + @""");");
                    }else{
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombrefuente + @""");");
                    }

                    GuardarEnArchivo(@"tijvm_draw_set_font_orientation(" + angle +");");
                    if (objeto.Printable.ToLower().Equals("yes")){
                        GuardarEnArchivo(@"tijvm_draw_out_text_rect(" + PasarDeMilimetrosAPixels(objeto.PositionX, dpis) + "," + PasarDeMilimetrosAPixels(objeto.PositionY, dpis) + "," + Xmmfinal + "," + Ymmfinal + ",dateini);");
                    }
                }//End if TextDateTimeAplink
                else if (this.coleccion[i] is BarcodeFormulaAplink && this.coleccion[i] is iBarcodeObject){
                    //Extraemos la imagen del barcode para calcular las medidas en dots del bitmap que se va a imprimir
                    Bitmap bmp = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)this.coleccion[i], null);
                    // In this rebuild the bitmap is not resampled. The Auto Datamatrix scale of
                    // 180 / 102.25 is applied to the millimetre values instead, using the original
                    // bitmap's resolution.
                    BarcodeFormulaAplink barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                    if (bmp != null){
                        double anchoenmm = barcodeaplink.barHeightTIJ * 8.26771;
                        if (barcodeaplink.SymbologyTIJ.Equals("80")){
                            anchoenmm = barcodeaplink.barHeightTIJ * 9.1863444;
                        }
                        anchoenmm = (anchoenmm * 25.4) / 180;
                        StringBuilder st = new StringBuilder(barcodeaplink.text);
                    }
                    barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                    if (barcodeaplink.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
                    {
                        // Height in millimetres from pixels and the bitmap's vertical resolution.
                        double altoenmm = Convert.ToDouble(bmp.Height) / Convert.ToDouble(bmp.VerticalResolution);
                        if (barcodeaplink.formatDatamatrix != null && barcodeaplink.formatDatamatrix == "Auto"){
                            altoenmm = Convert.ToDouble(bmp.Height * 180 / 102.25) / Convert.ToDouble(bmp.VerticalResolution);
                        }
                        altoenmm = altoenmm * 2.54;
                        altoenmm = altoenmm * 10;

                        double anchoenmm = Convert.ToDouble(bmp.Width) / Convert.ToDouble(bmp.HorizontalResolution);
                        if (barcodeaplink.formatDatamatrix != null && barcodeaplink.formatDatamatrix == "Auto"){
                            anchoenmm = Convert.ToDouble(bmp.Width * 180 / 102.25) / Convert.ToDouble(bmp.HorizontalResolution);
                        }
                        anchoenmm = anchoenmm * 2.54;
                        anchoenmm = anchoenmm * 10;
                        int anchoenpixeles = PasarDeMilimetrosAPixels(anchoenmm, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        int altoenpixeles = PasarDeMilimetrosAPixels(altoenmm, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));

                        barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                        GuardarEnArchivo(@"");

                        // Same symbology cases and arguments as the other passes.
                        string symbology = barcodeaplink.SymbologyTIJ.ToString();
                        switch (symbology){
                            // Code 39 block.
                            case "8": //Code39
                                GuardarEnArchivo(@"{");
                                string[] texto_code39 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_code39 != null){
                                    for (int u = 0; u < texto_code39.Length; u++){
                                        GuardarEnArchivo(@"" + texto_code39[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_code39 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_code39 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_code39 = whereX_code39 + anchoenpixeles;
                                long finalY_code39 = whereY_code39 + altoenpixeles;
                                if (texto_code39 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_code39(str, " + whereX_code39 + @", " + whereY_code39 + "," + finalX_code39 + "," + (finalY_code39 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code39(""" + barcodeaplink.code + @""", " + whereX_code39 + @", " + whereY_code39 + "," + finalX_code39 + "," + (finalY_code39 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // EAN-8 block.
                            case "EAN - 8":
                                GuardarEnArchivo(@"{");
                                string[] texto_ean8 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_ean8 != null){
                                    for (int u = 0; u < texto_ean8.Length; u++){
                                        GuardarEnArchivo(@"" + texto_ean8[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_ean8 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_ean8 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_ean8 = whereX_ean8 + anchoenpixeles;
                                long finalY_ean8 = whereY_ean8 + altoenpixeles;
                                if (texto_ean8 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_ean8 + @", " + whereY_ean8 + "," + finalX_ean8 + "," + (finalY_ean8 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_ean8 + @", " + whereY_ean8 + "," + finalX_ean8 + "," + (finalY_ean8 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // EAN-13 block.
                            case "EAN - 13":
                                GuardarEnArchivo(@"{");
                                string[] texto_ean13 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_ean13 != null){
                                    for (int u = 0; u < texto_ean13.Length; u++){
                                        GuardarEnArchivo(@"" + texto_ean13[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_ean13 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_ean13 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_ean13 = whereX_ean13 + anchoenpixeles;
                                long finalY_ean13 = whereY_ean13 + altoenpixeles;
                                if (texto_ean13 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_ean13 + @", " + whereY_ean13 + "," + finalX_ean13 + "," + (finalY_ean13 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_ean13 + @", " + whereY_ean13 + "," + finalX_ean13 + "," + (finalY_ean13 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Symbology 20 block.
                            case "20":
                                GuardarEnArchivo(@"{");
                                string[] texto_20 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_20 != null){
                                    for (int u = 0; u < texto_20.Length; u++){
                                        GuardarEnArchivo(@"" + texto_20[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_20 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_20 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_20 = whereX_20 + anchoenpixeles;
                                long finalY_20 = whereY_20 + altoenpixeles;
                                if (texto_20 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_20 + @", " + whereY_20 + "," + finalX_20 + "," + (finalY_20 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_20 + @", " + whereY_20 + "," + finalX_20 + "," + (finalY_20 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Symbology 16 block.
                            case "16":
                                GuardarEnArchivo(@"{");
                                string[] texto_16 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_16 != null){
                                    for (int u = 0; u < texto_16.Length; u++){
                                        GuardarEnArchivo(@"" + texto_16[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_16 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_16 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_16 = whereX_16 + anchoenpixeles;
                                long finalY_16 = whereY_16 + altoenpixeles;
                                if (texto_16 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_16 + @", " + whereY_16 + "," + finalX_16 + "," + (finalY_16 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_16 + @", " + whereY_16 + "," + finalX_16 + "," + (finalY_16 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // QR block.
                            case "58": //QR
                                GuardarEnArchivo(@"{");
                                string[] texto_qr = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_qr != null){
                                    for (int u = 0; u < texto_qr.Length; u++){
                                        GuardarEnArchivo(@"" + texto_qr[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_qr = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_qr = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_qr = whereX_qr + anchoenpixeles;
                                long finalY_qr = whereY_qr + altoenpixeles;
                                if (texto_qr != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_qr(str, " + whereX_qr + @", " + whereY_qr + "," + finalX_qr + "," + (finalY_qr - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_qr(""" + barcodeaplink.code + @""", " + whereX_qr + @", " + whereY_qr + "," + finalX_qr + "," + (finalY_qr - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Datamatrix block, with the +10 bottom edge.
                            case "71": //Datamatrix
                                GuardarEnArchivo(@"{");
                                string[] texto_datamatrix = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_datamatrix != null){
                                    for (int u = 0; u < texto_datamatrix.Length; u++){
                                        GuardarEnArchivo(@"" + texto_datamatrix[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_datamatrix = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_datamatrix = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_datamatrix = whereX_datamatrix + anchoenpixeles;
                                long finalY_datamatrix = whereY_datamatrix + altoenpixeles;
                                if (texto_datamatrix != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_datamatrix(str, " + whereX_datamatrix + @", " + whereY_datamatrix + "," + finalX_datamatrix + "," + (finalY_datamatrix + 10) + ",0, "+ctrl.getModeSegunDatamatrixFormat(barcodeaplink.formatDatamatrix)+@", 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_datamatrix(""" + barcodeaplink.code + @""", " + whereX_datamatrix + @", " + whereY_datamatrix + "," + finalX_datamatrix + "," + (finalY_datamatrix + 10) + ",0, "+ctrl.getModeSegunDatamatrixFormat(barcodeaplink.formatDatamatrix)+@", 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Interleaved 2 of 5 block.
                            case "3": //Codigo 2 de 5 intercalado
                                GuardarEnArchivo(@"{");
                                string[] texto_5porde5 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_5porde5 != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_5porde5.Length; u++){
                                        GuardarEnArchivo(@"" + texto_5porde5[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_5porde5 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_5porde5 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_5porde5 = whereX_5porde5 + anchoenpixeles;
                                long finalY_5porde5 = whereY_5porde5 + altoenpixeles;
                                if (texto_5porde5 != null){
                                    GuardarEnArchivo(@"tijvm_label_code25(str," + whereX_5porde5 + @", " + whereY_5porde5 + "," + finalX_5porde5 + "," + (finalY_5porde5 - 2) + ",0, 0, 2, BARCODE_C25INTER,1,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code25(""" + barcodeaplink.code + @"""," + whereX_5porde5 + @", " + whereY_5porde5 + "," + finalX_5porde5 + "," + (finalY_5porde5 - 2) + ",0, 0, 2, BARCODE_C25INTER,1,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Industrial 2 of 5 block.
                            case "7": //Codigo 2 de 5 industrial
                                GuardarEnArchivo(@"{");
                                string[] texto_5porindus = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_5porindus != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_5porindus.Length; u++){
                                        GuardarEnArchivo(@"" + texto_5porindus[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_5porindus = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_5porindus = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_5porindus = whereX_5porindus + anchoenpixeles;
                                long finalY_5porindus = whereY_5porindus + altoenpixeles;
                                if (texto_5porindus != null){
                                    GuardarEnArchivo(@"tijvm_label_code25(str, " + whereX_5porindus + @", " + whereY_5porindus + "," + finalX_5porindus + "," + (finalY_5porindus - 2) + ",0, 0, 2,BARCODE_C25IND, 0,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code25(""" + barcodeaplink.code + @""", " + whereX_5porindus + @", " + whereY_5porindus + "," + finalX_5porindus + "," + (finalY_5porindus - 2) + ",0, 0, 2,BARCODE_C25IND, 0,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // ITF-14 block.
                            case "89": //ITF14
                                GuardarEnArchivo(@"{");
                                string[] texto_itf14 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_itf14 != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_itf14.Length; u++){
                                        GuardarEnArchivo(@"" + texto_itf14[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_itf14 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_itf14 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_itf14 = whereX_itf14 + anchoenpixeles;
                                long finalY_itf14 = whereY_itf14 + altoenpixeles;
                                if (texto_itf14 != null){
                                    GuardarEnArchivo(@"tijvm_label_itf14(str, " + whereX_itf14 + ", " + whereY_itf14 + @"," + finalX_itf14 + "," + (finalY_itf14 - 2) + ",0, 0, 0,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_itf14(""" + barcodeaplink.code + @""", " + whereX_itf14 + ", " + whereY_itf14 + @"," + finalX_itf14 + "," + (finalY_itf14 - 2) + ",0, 0, 0,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // UPC-A block.
                            case "135": //UPC-A
                                GuardarEnArchivo(@"{");
                                string[] texto_65upca = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_65upca != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_65upca.Length; u++){
                                        GuardarEnArchivo(@"" + texto_65upca[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_65upca = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_65upca = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_65upca = whereX_65upca + anchoenpixeles;
                                long finalY_65upca = whereY_65upca + altoenpixeles;
                                if (texto_65upca != null){
                                    GuardarEnArchivo(@"tijvm_label_upc(str, " + whereX_65upca + @", " + whereY_65upca + "," + finalX_65upca + "," + (finalY_65upca - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_upc(""" + barcodeaplink.code + @""", " + whereX_65upca + @", " + whereY_65upca + "," + finalX_65upca + "," + (finalY_65upca - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // UPC-E block.
                            case "136": //UPC-E
                                GuardarEnArchivo(@"{");
                                string[] texto_upce = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_upce != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_upce.Length; u++){
                                        GuardarEnArchivo(@"" + texto_upce[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_upce = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_upce = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_upce = whereX_upce + anchoenpixeles;
                                long finalY_upce = whereY_upce + altoenpixeles;
                                if (texto_upce != null){
                                    GuardarEnArchivo(@"tijvm_label_upc(str, " + whereX_upce + @", " + whereY_upce + "," + finalX_upce + "," + (finalY_upce - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_upc(""" + barcodeaplink.code + @""", " + whereX_upce + @", " + whereY_upce + "," + finalX_upce + "," + (finalY_upce - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Pharmacode block.
                            case "51": //PHARMA
                                GuardarEnArchivo(@"{");
                                string[] texto_pharma = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_pharma != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_pharma.Length; u++){
                                        GuardarEnArchivo(@"" + texto_pharma[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_pharma = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_pharma = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_pharma = whereX_pharma + anchoenpixeles;
                                long finalY_pharma = whereY_pharma + altoenpixeles;
                                if (texto_pharma != null){
                                    GuardarEnArchivo(@"tijvm_label_pharma(str, " + whereX_pharma + @", " + whereY_pharma + "," + finalX_pharma + "," + (finalY_pharma - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_pharma(""" + barcodeaplink.code + @""", " + whereX_pharma + @", " + whereY_pharma + "," + finalX_pharma + "," + (finalY_pharma - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                        }
                    }
                }
            }

            // Flips iteracion between 0 and 1: 1 becomes (1 + 1) & 1 = 0, and 0 becomes 1. After
            // this flip it indexes the buffer that was selected for printing.
            GuardarEnArchivo(@"iteracion =(iteracion +1 ) & 0x01;");
            // The rebuilt image goes into the buffer selected by the flipped index.
            if (dpis == 300){
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 6, 0, 0,149," + anchoenpixeles_ + ");");
            }else{
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 8, 0, 0,299," + anchoenpixeles_ + ");");
            }
            // The print id is iteracion + 2, so index 0 selects id 2 and index 1 selects id 3,
            // matching the ids given to tijvm_buffer_new.
            GuardarEnArchivo(@"tijvm_print_image_set(iteracion + 2);");
            // Printing resumes once the rebuilt buffer is selected.
            GuardarEnArchivo(@"tijvm_print_start();");
            // Image 1 is reset again for the following image.
            GuardarEnArchivo(@"tijvm_image_replicate(imgDynamic,imgStatic);");

            // Counters move forward again, undoing the step back, so the following image continues
            // the sequence.
            for (int i = 0; i < this.coleccion.Count; i++){
                if (this.coleccion[i] is TextCounterAplink){
                    TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                    if (objeto.CounterDirection == 1){
                        GuardarEnArchivo("if(" + objeto.NombreVariable + "<" + objeto.CounterEndValue + ") {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.NombreVariable + " + " + objeto.CounterJump + ";");
                        GuardarEnArchivo("}");
                        GuardarEnArchivo("else {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.CounterStartValue + ";");
                        GuardarEnArchivo("}");
                        int varCounter = Convert.ToInt32(dicVariables[objeto.NombreVariable].Replace("Count", ""));
                    }else{
                        GuardarEnArchivo("if(" + objeto.NombreVariable + ">" + objeto.CounterEndValue + ") {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.NombreVariable + " - " + objeto.CounterJump + ";");
                        GuardarEnArchivo("}");
                        GuardarEnArchivo("else {");
                        GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.CounterStartValue + ";");
                        GuardarEnArchivo("}");
                        int varCounter = Convert.ToInt32(dicVariables[objeto.NombreVariable].Replace("Count", ""));
                    }
                }
            }

            // Second rebuild: composes the pending image, the one not yet selected, with the
            // advanced counters and the fresh clock.
            for (int i = 0; i < this.coleccion.Count; i++)
            {
                var temp = this.coleccion[i];
                GuardarEnArchivo(@"");

                if (this.coleccion[i] is TextCounterAplink)
                {

                    GuardarEnArchivo(@"//CONTADORES (OBJETOS CONTADOR)");
                    GuardarEnArchivo(@"");
                    string nombrevariable = string.Empty;
                    TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                    string angle;
                    if (objeto.Rotation == RotationAngle.Rotate_0){
                        angle = "0";
                    } else if (objeto.Rotation == RotationAngle.Rotate_90){
                        angle = "90";
                    } else if (objeto.Rotation == RotationAngle.Rotate_180){
                        angle = "180";
                    } else{
                        angle = "270";
                    }
                    double alto = 0;
                    double ancho = 0;
                    // Placeholder bitmap, as in every other text branch.
                    Bitmap bmap = new Bitmap(20, 10);
                    if (g != null){
                        bmap = ctrl.getImage(objeto, g);
                    }else{
                        if (ctrl.getObject(objeto.intIdOrden) != null && ctrl.getObject(objeto.intIdOrden).Bitmap != null){
                            bmap = ctrl.getObject(objeto.intIdOrden).Bitmap;
                        }else{
                            BaseObject naobject = this.coleccion[i];
                            if (naobject is TextCounterAplink){
                                bmap = ctrl.getObjetoTextocomoBitmap(null, (TextObject)naobject);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(naobject.intIdOrden, naobject, bmap);
                            }
                        }
                    }
                    alto = Convert.ToDouble(bmap.Height) / Convert.ToDouble(180);
                    ancho = Convert.ToDouble(bmap.Width) / Convert.ToDouble(180);

                    double Xmm = PasarDeMilimetrosAPixels(objeto.PositionX, dpis);
                    double Ymm = PasarDeMilimetrosAPixels(objeto.PositionY, dpis);
                    double Xmmfinal = 0;
                    double Ymmfinal = 0;
                    switch (angle){
                        case @"0":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto, dpis);
                            break;
                        case @"90":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(alto, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(ancho, dpis);
                            break;
                        case @"180":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho * 4, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                        case @"270":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                    }
                    // Formats the re-advanced counter value.
                    GuardarEnArchivo(@"sprintf(buffer,""%" + objeto.CounterMinimumDigits + "." + objeto.CounterMinimumDigits + @"d"","+objeto.NombreVariable+@");");
                    string nombrefuente = objeto.fuente.Replace(" ", "");
                    nombrefuente = nombrefuente + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + objeto.tamano;

                    if (objeto.nombreDeLaFuenteEnviadaAlTJX != null && objeto.nombreDeLaFuenteEnviadaAlTJX != string.Empty){
                        string nombredefuente = objeto.nombreDeLaFuenteEnviadaAlTJX;
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombredefuente + @""");");
                    }else{
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombrefuente + @""");");
                    }
                    GuardarEnArchivo(@"tijvm_draw_set_font_orientation(" + angle + ");");
                    if (objeto.Printable.ToLower().Equals("yes")){
                        GuardarEnArchivo(@"tijvm_draw_out_text_rect(" + Xmm + "," + Ymm + "," + Xmmfinal + "," + Ymmfinal + @",buffer);");
                    }
                }

                else if (this.coleccion[i] is TextDateTimeAplink){

                    GuardarEnArchivo(@"//FECHAS SOLO DATES (OBJETOS DATETIME)");
                    GuardarEnArchivo(@"");
                    // Dates again read the current clock.
                    TextDateTimeAplink objeto = (TextDateTimeAplink)this.coleccion[i];
                    string angle;
                    if (objeto.Rotation == RotationAngle.Rotate_0){
                        angle = "0";
                    } else if (objeto.Rotation == RotationAngle.Rotate_90){
                        angle = "90";
                    } else if (objeto.Rotation == RotationAngle.Rotate_180){
                        angle = "180";
                    } else{
                        angle = "270";
                    }

                    double alto = 0;
                    double ancho = 0;
                    Bitmap bmap = new Bitmap(20, 10);
                    if (g != null){
                        bmap = ctrl.getImage(objeto, g);
                    }else{
                        if (ctrl.getObject(objeto.intIdOrden) != null && ctrl.getObject(objeto.intIdOrden).Bitmap != null){
                            bmap = ctrl.getObject(objeto.intIdOrden).Bitmap;
                        }else{
                            BaseObject naobject = this.coleccion[i];
                            if (naobject is TextDateTimeAplink){
                                bmap = ctrl.getObjetoTextocomoBitmap(null, (TextObject)naobject);
                                ctrl.ColeccionDeObjetos.setObjectAndBitmap(naobject.intIdOrden, naobject, bmap);
                            }
                        }
                    }
                    alto = Convert.ToDouble(bmap.Height) / Convert.ToDouble(180);
                    ancho = Convert.ToDouble(bmap.Width) / Convert.ToDouble(180);

                    double Xmm = PasarDeMilimetrosAPixels(objeto.PositionX, dpis);
                    double Ymm = PasarDeMilimetrosAPixels(objeto.PositionY, dpis);
                    double Xmmfinal = 0;
                    double Ymmfinal = 0;
                    switch (angle){
                        case @"0":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto, dpis);
                            break;
                        case @"90":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(alto, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(ancho, dpis);
                            break;
                        case @"180":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho * 4, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                        case @"270":
                            Xmmfinal = Xmm + PasarDeMilimetrosAPixels(ancho, dpis);
                            Ymmfinal = Ymm + PasarDeMilimetrosAPixels(alto * 3, dpis);
                            break;
                    }

                    // Scope for the date fields.
                    GuardarEnArchivo(@"{");
                    GuardarEnArchivo(@"int year, month, day, hour, minutes, seconds;");
                    GuardarEnArchivo(@"tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");

                    int offsetcaducidad = objeto.offsetCaducidad;
                    switch (objeto.UnidadCaducidad){
                        case "3":
                            GuardarEnArchivo(@"tijvm_datetime_add_days(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                        case "4":
                            GuardarEnArchivo(@"tijvm_datetime_add_months(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                        case "5":
                            GuardarEnArchivo(@"tijvm_datetime_add_years(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                            break;
                    }
                    if (objeto.FormatoFecha.Contains("d") || objeto.FormatoFecha.Contains("M") || objeto.FormatoFecha.Contains("y")){
                        string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                        GuardarEnArchivo(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha.ToString() + @""", year, month, day, hour, minutes, seconds);");
                    }else{
                        string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                        GuardarEnArchivo(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha + @""", year, month, day, hour, minutes, seconds);");
                    }

                    GuardarEnArchivo(@"}");

                    string nombrefuente = objeto.fuente.Replace(" ", "");
                    nombrefuente = nombrefuente + "_" + printer.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + printer.PMAQUINA.RESOLUCION_VERTICAL + "_" + objeto.tamano;

                    if (objeto.nombreDeLaFuenteEnviadaAlTJX != null && objeto.nombreDeLaFuenteEnviadaAlTJX != string.Empty){
                        string nombredefuente = objeto.nombreDeLaFuenteEnviadaAlTJX;
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombredefuente + @""");");
                    }else{
                        GuardarEnArchivo(@"tijvm_draw_set_font_name(""" + nombrefuente + @""");");
                    }

                    GuardarEnArchivo(@"tijvm_draw_set_font_orientation(" + angle + ");");
                    if (objeto.Printable.ToLower().Equals("yes")){
                        GuardarEnArchivo(@"tijvm_draw_out_text_rect(" + PasarDeMilimetrosAPixels(objeto.PositionX, dpis) + "," + PasarDeMilimetrosAPixels(objeto.PositionY, dpis) + "," + Xmmfinal + "," + Ymmfinal + ",dateini);");
                    }
                }//End if TextDateTimeAplink
                else if (this.coleccion[i] is BarcodeFormulaAplink && this.coleccion[i] is iBarcodeObject){
                    //Extraemos la imagen del barcode para calcular las medidas en dots del bitmap que se va a imprimir
                    Bitmap bmp = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)this.coleccion[i], null);
                    // In this pass the barcode bitmap is also regenerated through
                    // SymbologiaBarcode and stored on the object, which no other pass does.
                    BarcodeFormulaAplink barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                    if (bmp != null){
                        double anchoenmm = barcodeaplink.barHeightTIJ * 8.26771;
                        if (barcodeaplink.SymbologyTIJ.Equals("80")){
                            anchoenmm = barcodeaplink.barHeightTIJ * 9.1863444;
                        }
                        // Value derived from barHeightTIJ. A bar height of 10 gives 10 * 8.26771 *
                        // 25.4 / 180 = 11.67, or 12.96 for symbology 80. It is handed to
                        // SymbologiaBarcode together with the object's rotate, mode, box, scale
                        // and HRT settings.
                        anchoenmm = (anchoenmm * 25.4) / 180;
                        StringBuilder st = new StringBuilder(barcodeaplink.text);
                        // The new bitmap replaces imagenBitmapBarcodeTIJ on the object, the field
                        // CargarStaticPart saves for fixed barcodes.
                        barcodeaplink.imagenBitmapBarcodeTIJ = BRIRITOR.TJX.Control.Funciones_Versiones_TJX.AtributosComunesITJX.SymbologiaBarcode(barcodeaplink.SymbologyTIJ, st, anchoenmm, barcodeaplink.pValorRotateTIJ, barcodeaplink.pValorModeTIJ, barcodeaplink.pValorBoxTIJ, barcodeaplink.scaleTIJ, barcodeaplink.pValorHrtTIJ);
                    }
                    barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                    if (barcodeaplink.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
                    {
                        // Same millimetre computation as the first rebuild.
                        double altoenmm = Convert.ToDouble(bmp.Height) / Convert.ToDouble(bmp.VerticalResolution);
                        if (barcodeaplink.formatDatamatrix != null && barcodeaplink.formatDatamatrix == "Auto"){
                            altoenmm = Convert.ToDouble(bmp.Height * 180 / 102.25) / Convert.ToDouble(bmp.VerticalResolution);
                        }
                        altoenmm = altoenmm * 2.54;
                        altoenmm = altoenmm * 10;

                        double anchoenmm = Convert.ToDouble(bmp.Width) / Convert.ToDouble(bmp.HorizontalResolution);
                        if (barcodeaplink.formatDatamatrix != null && barcodeaplink.formatDatamatrix == "Auto"){
                            anchoenmm = Convert.ToDouble(bmp.Width * 180 / 102.25) / Convert.ToDouble(bmp.HorizontalResolution);
                        }
                        anchoenmm = anchoenmm * 2.54;
                        anchoenmm = anchoenmm * 10;
                        int anchoenpixeles = PasarDeMilimetrosAPixels(anchoenmm, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));
                        int altoenpixeles = PasarDeMilimetrosAPixels(altoenmm, Convert.ToInt32(printer.PMAQUINA.RESOLUCION_VERTICAL));

                        barcodeaplink = (BarcodeFormulaAplink)this.coleccion[i];
                        GuardarEnArchivo(@"");

                        // Same symbology cases as the other passes.
                        string symbology = barcodeaplink.SymbologyTIJ.ToString();
                        switch (symbology){
                            // Code 39 block.
                            case "8": //Code39
                                GuardarEnArchivo(@"{");
                                string[] texto_code39 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_code39 != null){
                                    for (int u = 0; u < texto_code39.Length; u++){
                                        GuardarEnArchivo(@"" + texto_code39[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_code39 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_code39 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_code39 = whereX_code39 + anchoenpixeles;
                                long finalY_code39 = whereY_code39 + altoenpixeles;
                                if (texto_code39 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_code39(str, " + whereX_code39 + @", " + whereY_code39 + "," + finalX_code39 + "," + (finalY_code39 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code39(""" + barcodeaplink.code + @""", " + whereX_code39 + @", " + whereY_code39 + "," + finalX_code39 + "," + (finalY_code39 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // EAN-8 block.
                            case "EAN - 8":
                                GuardarEnArchivo(@"{");
                                string[] texto_ean8 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_ean8 != null){
                                    for (int u = 0; u < texto_ean8.Length; u++){
                                        GuardarEnArchivo(@"" + texto_ean8[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_ean8 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_ean8 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_ean8 = whereX_ean8 + anchoenpixeles;
                                long finalY_ean8 = whereY_ean8 + altoenpixeles;
                                if (texto_ean8 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_ean8 + @", " + whereY_ean8 + "," + finalX_ean8 + "," + (finalY_ean8 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_ean8 + @", " + whereY_ean8 + "," + finalX_ean8 + "," + (finalY_ean8 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // EAN-13 block.
                            case "EAN - 13":
                                GuardarEnArchivo(@"{");
                                string[] texto_ean13 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_ean13 != null){
                                    for (int u = 0; u < texto_ean13.Length; u++){
                                        GuardarEnArchivo(@"" + texto_ean13[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_ean13 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_ean13 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_ean13 = whereX_ean13 + anchoenpixeles;
                                long finalY_ean13 = whereY_ean13 + altoenpixeles;
                                if (texto_ean13 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_ean13 + @", " + whereY_ean13 + "," + finalX_ean13 + "," + (finalY_ean13 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_ean13 + @", " + whereY_ean13 + "," + finalX_ean13 + "," + (finalY_ean13 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Symbology 20 block.
                            case "20":
                                GuardarEnArchivo(@"{");
                                string[] texto_20 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_20 != null){
                                    for (int u = 0; u < texto_20.Length; u++){
                                        GuardarEnArchivo(@"" + texto_20[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_20 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_20 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_20 = whereX_20 + anchoenpixeles;
                                long finalY_20 = whereY_20 + altoenpixeles;
                                if (texto_20 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_20 + @", " + whereY_20 + "," + finalX_20 + "," + (finalY_20 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_20 + @", " + whereY_20 + "," + finalX_20 + "," + (finalY_20 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Symbology 16 block.
                            case "16":
                                GuardarEnArchivo(@"{");
                                string[] texto_16 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_16 != null){
                                    for (int u = 0; u < texto_16.Length; u++){
                                        GuardarEnArchivo(@"" + texto_16[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_16 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_16 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_16 = whereX_16 + anchoenpixeles;
                                long finalY_16 = whereY_16 + altoenpixeles;
                                if (texto_16 != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_ean(str, " + whereX_16 + @", " + whereY_16 + "," + finalX_16 + "," + (finalY_16 - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_ean(""" + barcodeaplink.code + @""", " + whereX_16 + @", " + whereY_16 + "," + finalX_16 + "," + (finalY_16 - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // QR block.
                            case "58": //QR
                                GuardarEnArchivo(@"{");
                                string[] texto_qr = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_qr != null){
                                    for (int u = 0; u < texto_qr.Length; u++){
                                        GuardarEnArchivo(@"" + texto_qr[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_qr = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_qr = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_qr = whereX_qr + anchoenpixeles;
                                long finalY_qr = whereY_qr + altoenpixeles;
                                if (texto_qr != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_qr(str, " + whereX_qr + @", " + whereY_qr + "," + finalX_qr + "," + (finalY_qr - 2) + ",0, 0, 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_qr(""" + barcodeaplink.code + @""", " + whereX_qr + @", " + whereY_qr + "," + finalX_qr + "," + (finalY_qr - 2) + ",0, 0, 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Datamatrix block.
                            case "71": //Datamatrix
                                GuardarEnArchivo(@"{");
                                string[] texto_datamatrix = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_datamatrix != null){
                                    for (int u = 0; u < texto_datamatrix.Length; u++){
                                        GuardarEnArchivo(@"" + texto_datamatrix[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_datamatrix = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_datamatrix = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_datamatrix = whereX_datamatrix + anchoenpixeles;
                                long finalY_datamatrix = whereY_datamatrix + altoenpixeles;
                                if (texto_datamatrix != null && barcodeaplink.code != null){
                                    GuardarEnArchivo(@"tijvm_label_datamatrix(str, " + whereX_datamatrix + @", " + whereY_datamatrix + "," + finalX_datamatrix + "," + (finalY_datamatrix + 10) + ",0, " + ctrl.getModeSegunDatamatrixFormat(barcodeaplink.formatDatamatrix) + @", 2,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_datamatrix(""" + barcodeaplink.code + @""", " + whereX_datamatrix + @", " + whereY_datamatrix + "," + finalX_datamatrix + "," + (finalY_datamatrix + 10) + ",0, " + ctrl.getModeSegunDatamatrixFormat(barcodeaplink.formatDatamatrix) + @", 2,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Interleaved 2 of 5 block.
                            case "3": //Codigo 2 de 5 intercalado
                                GuardarEnArchivo(@"{");
                                string[] texto_5porde5 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_5porde5 != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_5porde5.Length; u++){
                                        GuardarEnArchivo(@"" + texto_5porde5[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_5porde5 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_5porde5 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_5porde5 = whereX_5porde5 + anchoenpixeles;
                                long finalY_5porde5 = whereY_5porde5 + altoenpixeles;
                                if (texto_5porde5 != null){
                                    GuardarEnArchivo(@"tijvm_label_code25(str," + whereX_5porde5 + @", " + whereY_5porde5 + "," + finalX_5porde5 + "," + (finalY_5porde5 - 2) + ",0, 0, 2, BARCODE_C25INTER,1,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code25(""" + barcodeaplink.code + @"""," + whereX_5porde5 + @", " + whereY_5porde5 + "," + finalX_5porde5 + "," + (finalY_5porde5 - 2) + ",0, 0, 2, BARCODE_C25INTER,1,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Industrial 2 of 5 block.
                            case "7": //Codigo 2 de 5 industrial
                                GuardarEnArchivo(@"{");
                                string[] texto_5porindus = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_5porindus != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_5porindus.Length; u++){
                                        GuardarEnArchivo(@"" + texto_5porindus[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_5porindus = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_5porindus = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_5porindus = whereX_5porindus + anchoenpixeles;
                                long finalY_5porindus = whereY_5porindus + altoenpixeles;
                                if (texto_5porindus != null){
                                    GuardarEnArchivo(@"tijvm_label_code25(str, " + whereX_5porindus + @", " + whereY_5porindus + "," + finalX_5porindus + "," + (finalY_5porindus - 2) + ",0, 0, 2,BARCODE_C25IND, 0,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_code25(""" + barcodeaplink.code + @""", " + whereX_5porindus + @", " + whereY_5porindus + "," + finalX_5porindus + "," + (finalY_5porindus - 2) + ",0, 0, 2,BARCODE_C25IND, 0,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // ITF-14 block.
                            case "89": //ITF14
                                GuardarEnArchivo(@"{");
                                string[] texto_itf14 = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_itf14 != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_itf14.Length; u++){
                                        GuardarEnArchivo(@"" + texto_itf14[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_itf14 = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_itf14 = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_itf14 = whereX_itf14 + anchoenpixeles;
                                long finalY_itf14 = whereY_itf14 + altoenpixeles;
                                if (texto_itf14 != null){
                                    GuardarEnArchivo(@"tijvm_label_itf14(str, " + whereX_itf14 + ", " + whereY_itf14 + @"," + finalX_itf14 + "," + (finalY_itf14 - 2) + ",0, 0, 0,-2,0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_itf14(""" + barcodeaplink.code + @""", " + whereX_itf14 + ", " + whereY_itf14 + @"," + finalX_itf14 + "," + (finalY_itf14 - 2) + ",0, 0, 0,-2,0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // UPC-A block.
                            case "135": //UPC-A
                                GuardarEnArchivo(@"{");
                                string[] texto_65upca = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_65upca != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_65upca.Length; u++){
                                        GuardarEnArchivo(@"" + texto_65upca[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_65upca = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_65upca = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_65upca = whereX_65upca + anchoenpixeles;
                                long finalY_65upca = whereY_65upca + altoenpixeles;
                                if (texto_65upca != null){
                                    GuardarEnArchivo(@"tijvm_label_upc(str, " + whereX_65upca + @", " + whereY_65upca + "," + finalX_65upca + "," + (finalY_65upca - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_upc(""" + barcodeaplink.code + @""", " + whereX_65upca + @", " + whereY_65upca + "," + finalX_65upca + "," + (finalY_65upca - 2) + ",0, 0, 2,BARCODE_UPCA,0,-2);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // UPC-E block.
                            case "136": //UPC-E
                                GuardarEnArchivo(@"{");
                                string[] texto_upce = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_upce != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_upce.Length; u++){
                                        GuardarEnArchivo(@"" + texto_upce[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_upce = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_upce = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_upce = whereX_upce + anchoenpixeles;
                                long finalY_upce = whereY_upce + altoenpixeles;
                                if (texto_upce != null){
                                    GuardarEnArchivo(@"tijvm_label_upc(str, " + whereX_upce + @", " + whereY_upce + "," + finalX_upce + "," + (finalY_upce - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_upc(""" + barcodeaplink.code + @""", " + whereX_upce + @", " + whereY_upce + "," + finalX_upce + "," + (finalY_upce - 2) + ",0, 0, 2,BARCODE_UPCE,0,-2);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                            // Pharmacode block.
                            case "51": //PHARMA
                                GuardarEnArchivo(@"{");
                                string[] texto_pharma = calcularTextoDeUnbarcode(barcodeaplink);
                                if (texto_pharma != null && barcodeaplink.code != null){
                                    for (int u = 0; u < texto_pharma.Length; u++){
                                        GuardarEnArchivo(@"" + texto_pharma[u].ToString());
                                    }
                                }
                                ctrl.getColeccionDeObjetos().getBitmap(barcodeaplink.intIdOrden);
                                long whereX_pharma = PasarDeMilimetrosAPixels(barcodeaplink.PositionX, dpis);
                                long whereY_pharma = PasarDeMilimetrosAPixels(barcodeaplink.PositionY, dpis);
                                long finalX_pharma = whereX_pharma + anchoenpixeles;
                                long finalY_pharma = whereY_pharma + altoenpixeles;
                                if (texto_pharma != null){
                                    GuardarEnArchivo(@"tijvm_label_pharma(str, " + whereX_pharma + @", " + whereY_pharma + "," + finalX_pharma + "," + (finalY_pharma - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                }else{
                                    GuardarEnArchivo(@"tijvm_label_pharma(""" + barcodeaplink.code + @""", " + whereX_pharma + @", " + whereY_pharma + "," + finalX_pharma + "," + (finalY_pharma - 2) + ",0, 0, 2,BARCODE_PHARMA, -2, 0);");
                                }
                                GuardarEnArchivo(@"}");
                                break;
                        }
                    }
                }
            }

            // Second flip: iteracion returns to its value at the event, and the pending image goes
            // back into that same buffer.
            GuardarEnArchivo(@"iteracion =(iteracion +1 ) & 0x01;");
            if (dpis == 300){
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 6, 0, 0,149," + anchoenpixeles_ + ");");
            }else{
                GuardarEnArchivo(@"tijvm_buffer_transform(imgBuffer[iteracion], imgDynamic, 8, 0, 0,299," + anchoenpixeles_ + ");");
            }
            // Closes the refresh branch.
            GuardarEnArchivo(@"}");
            // Done event: the inner loop ends, the composed buffer is selected and the counters
            // advance for the next outer pass.
            GuardarEnArchivo("     else if (TIJVM_EV_DONE == event) {");
            // Clearing done ends the inner wait loop after this branch.
            GuardarEnArchivo("done=0;");
            // Selects the buffer filled by the last outer pass.
            GuardarEnArchivo("     tijvm_print_image_set(iteracion + 2);");
            // The next outer pass composes into the other buffer.
            GuardarEnArchivo("     iteracion=( iteracion + 1) & 0x01;");

            // Collects each advanced counter's key and number, so values can be written back after
            // the loop.
            Dictionary<string, int> WriteCounters = new Dictionary<string, int>();

            // Counters advance here only when their Name equals a dicVariables key, ignoring case.
            // The outer loop runs over the dictionary, so a counter matching no key is not
            // advanced on done.
            foreach (KeyValuePair<string, string> kvp in this.dicVariables){
                for (int i = 0; i < this.coleccion.Count; i++){
                    if (this.coleccion[i] is TextCounterAplink){
                        TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
                        if(objeto.Name.ToLower().Equals(kvp.Key.ToString().ToLower())){
                            if (objeto.CounterDirection == 1){
                                GuardarEnArchivo("if(" + objeto.NombreVariable + "<" + objeto.CounterEndValue + ") {");
                                GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.NombreVariable + " + " + objeto.CounterJump + ";");
                                GuardarEnArchivo("}");
                                GuardarEnArchivo("else {");
                                GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.CounterStartValue + ";");
                                GuardarEnArchivo("}");

                                // The mapped key, such as "Count03", is kept with its number 3,
                                // once however many times it matches.
                                string variablesformatteada = dicVariables[objeto.NombreVariable];
                                int varCounter = Convert.ToInt32(variablesformatteada.Replace("Count", ""));
                                if (!WriteCounters.ContainsKey(variablesformatteada)){
                                    WriteCounters.Add(variablesformatteada, varCounter);
                                }
                            }else{
                                GuardarEnArchivo("if(" + objeto.NombreVariable + ">" + objeto.CounterEndValue + ") {");
                                GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.NombreVariable + " - " + objeto.CounterJump + ";");
                                GuardarEnArchivo("}");
                                GuardarEnArchivo("else {");
                                GuardarEnArchivo(objeto.NombreVariable + "=" + objeto.CounterStartValue + ";");
                                GuardarEnArchivo("}");
                                string variablesformatteada = dicVariables[objeto.NombreVariable];
                                int varCounter = Convert.ToInt32(variablesformatteada.Replace("Count", ""));
                                if (!WriteCounters.ContainsKey(variablesformatteada))
                                {
                                    WriteCounters.Add(variablesformatteada, varCounter);
                                }
                            }
                        }
                    }
                }
            }
            // The first brace closes the done branch and the second closes the inner wait loop.
            GuardarEnArchivo("}");
            GuardarEnArchivo(@"}");
            // An abort has already left the inner loop; this check carries it out of the outer
            // loop.
            GuardarEnArchivo("     if (TIJVM_EV_ABORT == event) {");
            GuardarEnArchivo("break;");
            GuardarEnArchivo("}");
            GuardarEnArchivo(@"}");
            // Switches refresh back off after the loop, matching the set call written at the
            // start.
            if (ExistenFechas()){
                GuardarEnArchivo(@"tijvm_conf_rfrsh_clear();");
            }
            // Writes each collected counter back under its number. The variable name in the call
            // is rebuilt from the key and must equal the counter's NombreVariable, ignoring case.
            foreach (KeyValuePair<string,int> kvp in WriteCounters){
                for (int i = 0; i < this.coleccion.Count; i++){
                    if (this.coleccion[i] is TextCounterAplink){
                        TextCounterAplink objeto = (TextCounterAplink)this.coleccion[i];
						string test = kvp.Key;
						// A key containing "Count0" loses that text: "Count03" becomes "3" and
						// then "Count3", so tijvm_varnew_cnt_write(3,Count3); is written when
						// Count3 is the counter's name. A key such as "Count12" is compared as it
						// stands.
						if (kvp.Key.Contains("Count0")){
							test = kvp.Key.Replace("Count0","");
							test = "Count" + test;
						}
						
                        if (objeto.Name.ToLower().Equals(test.ToString().ToLower())){
						
							if (kvp.Key.Contains("Count0")){
								test = kvp.Key.Replace("Count0","");
								test = "Count" + test;
						
								if (test.ToLower().Equals(objeto.NombreVariable.ToLower())){
									GuardarEnArchivo("tijvm_varnew_cnt_write("+kvp.Value+","+test+ ");");
								}
							}else{
								if (kvp.Key.ToLower().Equals(objeto.NombreVariable.ToLower())){
									GuardarEnArchivo("tijvm_varnew_cnt_write(" + kvp.Value + "," + kvp.Key + ");");
								}
							}
                        }
                    }
                }
            }
            // When at least one counter was collected, consolidate_cnt is emitted on the same
            // format.ini path. Here only a trailing forward slash is checked.
            if (WriteCounters.Count != 0){
                if (directorio.EndsWith("/")){
                    string writeconsolidate = @"tijvm_varnew_consolidate_cnt(""" + directorio + @"format.ini"");";
                    GuardarEnArchivo(writeconsolidate);
                }else{
                    string writeconsolidate = @"tijvm_varnew_consolidate_cnt(""" + directorio + @"/format.ini"");";
                    GuardarEnArchivo(writeconsolidate);
                }
            }

            // Fonts are uninstalled after the loop, inside main.
            DesinstalarFuentes();
            // Closes main, opened by the prologue.
            GuardarEnArchivo(@"}");
					
        }

        /// <summary>
        /// Returns the full path of format.c only when the file already exists, and an empty string
        /// otherwise, so it cannot name a file that is still to be created.
        /// </summary>
        public string devolverRutaFichero(){
            if (System.IO.File.Exists(System.IO.Path.Combine(mydocpath, "format.c"))){
                return System.IO.Path.Combine(mydocpath, "format.c");
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes one line of C to format.c, opening and closing the file each time so the file is
        /// complete after every call.
        /// </summary>
        private void GuardarEnArchivo(string linea)
        {
            // Lines starting with // are dropped entirely, neither written nor recorded, so labels
            // passed this way never appear in the output.
            if (!linea.StartsWith("//")){
                if (!this.guardando)
                {
                    // The first write of the instance deletes any existing file and creates it
                    // again.
                    if (File.Exists(System.IO.Path.Combine(mydocpath, "format.c")))
                    {
                        File.Delete(System.IO.Path.Combine(mydocpath, "format.c"));
                    }
                    this.fichero = File.CreateText(System.IO.Path.Combine(mydocpath, "format.c"));
                    this.fichero.WriteLine(linea);
                    this.LineaEscrita.Add(linea);
                    this.fichero.Close();
                    this.guardando = true;
                }
                else {
                    // Later writes append; AppendText creates the file if it is missing.
                    this.fichero = File.AppendText(System.IO.Path.Combine(mydocpath, "format.c"));
                    this.fichero.WriteLine(linea);
                    this.LineaEscrita.Add(linea);
                    this.fichero.Close();
                }
            }
        }

        /// <summary>
        /// True when some object changes between prints: any counter, any date, or a barcode marked
        /// Variable. Variable texts alone do not count. When col is given it is scanned instead of
        /// the field. An empty list gives false.
        /// </summary>
        private bool ComprobarSiHayParteDinamica(ctrlPrincipal ctrl, List<BaseObject> col = null) { 
            bool salida = false;
            if (col == null){
                for (int i = 0; i < this.coleccion.Count; i++){
                    var temp = this.coleccion[i];
                    if (this.coleccion[i] is TextCounterAplink) { return true; }
                    if (this.coleccion[i] is TextDateTimeAplink){ return true; }
    				if (this.coleccion[i] is BarcodeFormulaAplink && this.coleccion[i] is iBarcodeObject && ((BarcodeFormulaAplink)this.coleccion[i]).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable){
                        return true;
                    }
                }
            }else{
                for (int i = 0; i < col.Count; i++){
                    var temp = col[i];
                    if (col[i] is TextCounterAplink) { return true; }
                    if (col[i] is TextDateTimeAplink) { return true; }
                    if (col[i] is BarcodeFormulaAplink && col[i] is iBarcodeObject && ((BarcodeFormulaAplink)col[i]).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
                    {
                        return true;
                    }
                }
            }

            return salida;
        }

        /// <summary>
        /// Millimetres divided by 25.4 and multiplied by dpi, then rounded to the nearest integer
        /// by Convert.ToInt32, with halves going to the even neighbour. For example, 10 mm at 300
        /// gives 118.11, so 118, and 25.4 mm gives exactly 300.
        /// </summary>
        private int PasarDeMilimetrosAPixels(double milimetros, int dpis){
            return Convert.ToInt32(((milimetros / 25.4) * dpis));
        }

        /// <summary>
        /// Inverse conversion with the same rounding: 590 pixels at 300 dpi give 49.95, so 50 mm.
        /// </summary>
        private int PasarDePxelesAMilimetros(double pixeles, int dpis){
            return Convert.ToInt32((pixeles * 25.4) / dpis);
        }

        /// <summary>
        /// Measures obj.text in its font and returns width and height as whole millimetres in
        /// string form, defaulting to "0".
        /// </summary>
        private string[] getMedidaDeUnaFuente(TextObject obj){

            string[] output = { "0", "0" };

            bool negrita = false;
            bool cursiva = false;
            bool subrayado = false;

            // Each style flag is on only for a case-insensitive "yes"; null counts as off.
            if (obj.negrita != null && obj.negrita.ToLower().Equals("yes")){
                negrita  = true;
            }
            if (obj.subrayado != null && obj.subrayado.ToLower().Equals("yes")){
                subrayado  = true;
            }
            if (obj.cursiva != null && obj.cursiva.ToLower().Equals("yes")){
                cursiva = true;
            }
            FontStyle style = FontStyle.Regular;
            if (negrita){
                style |= FontStyle.Bold;
            }
            if (cursiva){
                style |= FontStyle.Italic;
            }
            if (subrayado){
                style |= FontStyle.Underline;
            }
            // The pixel size is tamano multiplied by the two fixed factors, about 1.42 per unit,
            // so size 10 gives a 14.2-pixel font.
            Font font = new Font(obj.fuente, (Convert.ToSingle(obj.tamano * (0.35277777910232544)*4.025590611639408)), style, GraphicsUnit.Pixel);
            // Without a Graphics, a 1000 by 1000 bitmap supplies one and it is kept in the field.
            // From then on the text branches of this instance take the ctrl.getImage path.
            if(g == null){
                Bitmap Fuentesoutput = new Bitmap(1000, 1000);
                g = Graphics.FromImage(Fuentesoutput);
            }
            // The measured pixels go through PasarDePxelesAMilimetros with 180 as its dpis
            // argument, so the results are whole millimetres.
            SizeF medidafuente = g.MeasureString(obj.text, font);
            output[0] = PasarDePxelesAMilimetros(medidafuente.Width,180).ToString();
            output[1] = PasarDePxelesAMilimetros(medidafuente.Height,180).ToString();

            return output;
        }

        /// <summary>
        /// Returns now plus the expiry offset: unit "4" adds months, "5" adds years, and any other
        /// value, "3" included, adds days. This differs from the emitted C, where a unit other than
        /// 3, 4 or 5 adds nothing.
        /// </summary>
        private DateTime crearObjetoDatetimeSegunObjetoDateAplink(TextDateTimeAplink fecha){

            DateTime output = DateTime.Now;

            switch (fecha.UnidadCaducidad)
            {
                case "4":
                    output = output.AddMonths(fecha.offsetCaducidad);
                    break;
                case "5":
                    output = output.AddYears(fecha.offsetCaducidad);
                    break;
                default:
                    output = output.AddDays(fecha.offsetCaducidad);
                    break;
            }
            
            return output;
        }

        /// <summary>
        /// Returns the C lines that build a barcode's text in str from its FormulaName. The
        /// '&amp;'-separated pieces are either literals or names of counters, variables or dates.
        /// Each date piece reads the clock in the returned lines, just before its own assignment.
        /// </summary>
        private string[] calcularTextoDeUnbarcode(iBarcodeObject obj){
            System.Collections.ArrayList Text = new System.Collections.ArrayList();
            // A null code is filled from the object's text, which changes the object.
            if (obj.code == null){
                obj.code = ((BarcodeFormulaAplink)obj).text;
            }
            // Spaces around each piece are removed, those inside literals kept. The formula "LOT
            // A" & Counter1 gives the pieces "LOT A", still quoted, and Counter1.
            string[] Text2unformat = ((BarcodeFormulaAplink)obj).FormulaName.ToString().Split('&');
            string[] Text2 = new string[Text2unformat.Length];
            for (int i = 0; i < Text2unformat.Length; i++){
                Text2[i] = Text2unformat[i].ToString().Trim();
            }
	
            // str is declared once per barcode block and receives every piece.
            string test = @"char str [200];";
            Text.Add(test);

            bool fechaañadida = false;
            for (int i = 0; i < Text2.Length; i++){
                if(i == 0){
                    // A piece that is not an object name is a literal. Its quotes are removed and
                    // it is copied into str, giving char str0[200]; strcpy(str0,"LOT A");
                    // strcpy(str,str0);.
                    if (!ctrl.ExisteNombreDeObjeto(Text2[i])){

                        test = @"char str" + i + @"[200];";
                        Text.Add(test);

                        if(Text2[i].Contains(@"""")){
                            Text2[i] = Text2[i].Replace(@"""","");
                        }
                        test = @"strcpy(str"+ i + @",""" + Text2[i].ToString()+@""");";
						Text.Add(test);
						
						test = @"strcpy(str,str" + i + @");";
                        Text.Add(test);
                    }else{
                        // A named piece is resolved through ctrl.getVariableObject and handled by
                        // its kind. A name resolving to any other kind adds nothing.
                        BaseObject temporalaplink = ctrl.getVariableObject(Text2[i].ToString());
                        if (temporalaplink is TextCounterAplink){
                            test = @"char str" + i + @"[200];";
                            Text.Add(test);
                            // Counters are formatted with their minimum digits, as in the drawing
                            // code, so %5.5d turns 42 into 00042.
                            test = @"sprintf(str"+i+@",""%" + ((TextCounterAplink)temporalaplink).CounterMinimumDigits+"."+ ((TextCounterAplink)temporalaplink).CounterMinimumDigits +@"d""," + Text2[i].ToString() + ");";
                            Text.Add(test);
                            test = @"strcpy(str,str" + i + @");";
                            Text.Add(test);
                        }else if (temporalaplink is TextVariableAplink){
                            test = @"char str" + i + @"[200];";
                            Text.Add(test);
                            // Variables are referenced by their C buffer name, without quotes.
                            test = @"strcpy(str"+i+@","+ Text2[i].ToString()+@");";
                            Text.Add(test);
							test = @"strcpy(str,str"+i+@");";
							Text.Add(test);
                        }else if (temporalaplink is TextDateTimeAplink){
							
							// The date fields are declared once per call. Each date piece then
							// reads the clock and applies its own offset.
							if (!fechaañadida){
                                fechaañadida = true;
                                GuardarEnArchivo(@"int year, month, day, hour, minutes, seconds;");
                            }
                            Text.Add(@"tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");
  
                            int offsetcaducidad = ((TextDateTimeAplink)temporalaplink).offsetCaducidad;
                            switch (((TextDateTimeAplink)temporalaplink).UnidadCaducidad)
                            {
                                case "3":
                                    Text.Add(@"tijvm_datetime_add_days(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                                    break;
                                case "4":
                                    Text.Add(@"tijvm_datetime_add_months(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                                    break;
                                case "5":
                                    Text.Add(@"tijvm_datetime_add_years(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                                    break;
                            }
                            if (((TextDateTimeAplink)temporalaplink).FormatoFecha.Contains("d") || ((TextDateTimeAplink)temporalaplink).FormatoFecha.Contains("M") || ((TextDateTimeAplink)temporalaplink).FormatoFecha.Contains("y")){
                                string tempformatofecha = crearFormatoFechas(((TextDateTimeAplink)temporalaplink).FormatoFecha.ToString());
                                // dateini is set too, in the same way as in the drawing code.
                                Text.Add(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha.ToString() + @""", year, month, day, hour, minutes, seconds);");
                            }else{
                                string tempformatofecha = crearFormatoFechas(((TextDateTimeAplink)temporalaplink).FormatoFecha.ToString());
                                Text.Add(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha + @""", year, month, day, hour, minutes, seconds);");
                            }

                            TextDateTimeAplink objeto = (TextDateTimeAplink)temporalaplink;

                            // A per-piece buffer that receives the formatted date for this piece.
                            test = @"char str" + i + @"[200];";
                            Text.Add(test);

                            if (objeto.FormatoFecha.Contains("d") || objeto.FormatoFecha.Contains("M") || objeto.FormatoFecha.Contains("y")){
                                string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                                Text.Add(@"strcpy(str" + i + @", tijvm_datetime_str_get(""" + tempformatofecha.ToString() + @""", year, month, day, hour, minutes, seconds));");
                            }else{
                                string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                                Text.Add(@"strcpy(str" + i + @", tijvm_datetime_str_get(""" + tempformatofecha + @""", year, month, day, hour, minutes, seconds));");
                            }
                            test = @"strcpy(str,str" + i + @");";
                            Text.Add(test);
                        }
                    }
                }else {//else de if i == 0
                    // Pieces after the first use strcat, so str holds the pieces in formula order:
                    // "LOT A" followed by 00042 gives LOT A00042.
                    if (!ctrl.ExisteNombreDeObjeto(Text2[i])){
                        test = @"char str" + i + @"[200];";
                        Text.Add(test);
                        if (Text2[i].Contains(@"""")){
                            Text2[i] = Text2[i].Replace(@"""", "");
                        }
                        test = @"strcpy(str" + i + @",""" + Text2[i].ToString() + @""");";
                        Text.Add(test);
						
                        test = @"strcat(str,str" + i + @");";
                        Text.Add(test);
                    }else{
                        BaseObject temporalaplink = ctrl.getVariableObject(Text2[i].ToString());
                        if (temporalaplink is TextCounterAplink){
                            test = @"char str" + i + @"[200];";
                            Text.Add(test);
                            test = @"sprintf(str"+i+@",""%" + ((TextCounterAplink)temporalaplink).CounterMinimumDigits + "." + ((TextCounterAplink)temporalaplink).CounterMinimumDigits + @"d""," + Text2[i].ToString() + ");";
                            Text.Add(test);
                            test = @"strcat(str,str" + i + @");";
                            Text.Add(test);
                        }else if (temporalaplink is TextVariableAplink){
                            test = @"char str" + i + @"[200];";
                            // Quotes are also stripped from variable names before they are used as
                            // identifiers.
                            if (Text2[i].Contains(@"""")){
                                Text2[i] = Text2[i].Replace(@"""", "");
                            }
                            Text.Add(test);
                            test = @"strcpy(str" + i + @"," + Text2[i].ToString() + @");";
                            Text.Add(test);
                            test = @"strcat(str,str" + i + @");";
                            Text.Add(test);
                        }else if (temporalaplink is TextDateTimeAplink){
                            // Shares the fechaañadida flag with the first piece, so the
                            // declaration is written once even when the formula opens with a date.
                            if(!fechaañadida){
                                fechaañadida = true;
                                GuardarEnArchivo(@"int year, month, day, hour, minutes, seconds;");
                            }
                            Text.Add(@"tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);");

                            int offsetcaducidad = ((TextDateTimeAplink)temporalaplink).offsetCaducidad;
                            switch (((TextDateTimeAplink)temporalaplink).UnidadCaducidad)
                            {
                                case "3":
                                    Text.Add(@"tijvm_datetime_add_days(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                                    break;
                                case "4":
                                    Text.Add(@"tijvm_datetime_add_months(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                                    break;
                                case "5":
                                    Text.Add(@"tijvm_datetime_add_years(year,month,day," + offsetcaducidad.ToString() + @",&year,&month,&day);");
                                    break;
                            }
                            if (((TextDateTimeAplink)temporalaplink).FormatoFecha.Contains("d") || ((TextDateTimeAplink)temporalaplink).FormatoFecha.Contains("M") || ((TextDateTimeAplink)temporalaplink).FormatoFecha.Contains("y")){
                                string tempformatofecha = crearFormatoFechas(((TextDateTimeAplink)temporalaplink).FormatoFecha.ToString());
                                Text.Add(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha.ToString() + @""", year, month, day, hour, minutes, seconds);");
                            }else{
                                string tempformatofecha = crearFormatoFechas(((TextDateTimeAplink)temporalaplink).FormatoFecha.ToString());
                                Text.Add(@"dateini = tijvm_datetime_str_get(""" + tempformatofecha + @""", year, month, day, hour, minutes, seconds);");
                            }

                            TextDateTimeAplink objeto = (TextDateTimeAplink)temporalaplink;
                            test = @"char str" + i + @"[200];";
                            Text.Add(test);
                            if (objeto.FormatoFecha.Contains("d") || objeto.FormatoFecha.Contains("M") || objeto.FormatoFecha.Contains("y")){
                                string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                                Text.Add(@"strcpy(str" + i + @", tijvm_datetime_str_get(""" + tempformatofecha.ToString() + @""", year, month, day, hour, minutes, seconds));");
                            }else{
                                string tempformatofecha = crearFormatoFechas(objeto.FormatoFecha.ToString());
                                Text.Add(@"strcpy(str" + i + @", tijvm_datetime_str_get(""" + tempformatofecha + @""", year, month, day, hour, minutes, seconds));");
                            }
                            test = @"strcat(str,str" + i + @");";
                            Text.Add(test);
                        }
                    }
                }
            }
            // Copies the ArrayList into the string array that the callers loop over.
            string[] algo = new string[Text.Count];
            for (int i = 0; i < Text.Count; i++){
                algo[i] = Text[i].ToString();
			}
            return algo;
        }

        /// <summary>
        /// Maps design date tokens to the runtime's % tokens. Runs of lowercase m map to months,
        /// like M; minutes come from runs of n, and ddd maps to %w.
        /// </summary>
        private void llenardiccionarioDeFormatosDeFechas(out Dictionary<string, string> dicFormatos ){
            dicFormatos = new Dictionary<string, string>();
            dicFormatos.Add("yyyy","%Y");
            dicFormatos.Add("yyy","%Y");
            dicFormatos.Add("yy","%y");
            dicFormatos.Add("y","%y");

            dicFormatos.Add("MMMM", "%B");
            dicFormatos.Add("MMM", "%b");
            dicFormatos.Add("MM", "%m");
            dicFormatos.Add("M", "%m");
            dicFormatos.Add("mmmm", "%B");
            dicFormatos.Add("mmm", "%b");
            dicFormatos.Add("mm", "%m");
            dicFormatos.Add("m", "%m");
            
            dicFormatos.Add("ddddd","%A");
            dicFormatos.Add("dddd","%A");
            dicFormatos.Add("ddd","%w"); 
            dicFormatos.Add("dd","%d");
            dicFormatos.Add("d","%d");
            
            dicFormatos.Add("HH","%H");
            dicFormatos.Add("H","%H");
            dicFormatos.Add("hh","%I");
            dicFormatos.Add("h","%I");
            dicFormatos.Add("nnnnn", "%M");
            dicFormatos.Add("nnnn", "%M");
            dicFormatos.Add("nnn", "%M");
            dicFormatos.Add("nn","%M");
            dicFormatos.Add("n","%M");
            
            dicFormatos.Add("ss","%S");
            dicFormatos.Add("s","%S");  
            
            dicFormatos.Add("tt","%p");
            dicFormatos.Add("t","%p");
            dicFormatos.Add("zzz","%z");
            dicFormatos.Add("zz","%z");
            dicFormatos.Add("z","%z");
            dicFormatos.Add("ww", "%W"); // Numero de ultima semana.
            dicFormatos.Add("w", "%W");
            dicFormatos.Add("j","%j");
            dicFormatos.Add("jj","%j");
            dicFormatos.Add("jjj","%j");
        }

        /// <summary>
        /// Converts a date pattern to runtime tokens. The pattern is split on common separators. A
        /// pattern with none, such as yyyyMMdd, is instead cut into runs of one letter, giving
        /// yyyy, MM and dd. Each piece found in the table is then replaced throughout the original
        /// string.
        /// </summary>
        public string crearFormatoFechas(string formato){

            Dictionary<string, string> dicFormaFechas;
            llenardiccionarioDeFormatosDeFechas(out dicFormaFechas);
            // Since % is a separator, an already translated token splits into pieces that are not
            // in the table and stays unchanged.
            char[] separators = new char[] { ' ', ',', '.',':', '/','-','\\','%'};
            string[] separatedByvalueText = formato.Split(separators);
            // Run splitting: each character joins the current run while it equals the run's last
            // character, so "yyMMdd" yields yy, MM and dd. An empty pattern yields one empty
            // piece, which matches nothing, so the result is empty.
            if (separatedByvalueText.Length == 1){
                string mierror = separatedByvalueText[0].ToString();
                System.Collections.ArrayList a = new System.Collections.ArrayList();
                string b = string.Empty;
                for (int i = 0; i < mierror.Length; i++){
                    if (i == 0){
                        b = mierror[i].ToString();
                    }else if (b[b.Length - 1].Equals(mierror[i])){
                        b = b + mierror[i].ToString();
                    }else{
                        a.Add(b);
                        b = mierror[i].ToString();
                    }
                }
                a.Add(b);
                separatedByvalueText = (string[])a.ToArray(typeof(string));
            }
            // Replacement is textual over the whole pattern, in piece order. dd/MM/yyyy becomes
            // %d/%m/%Y, and HH:mm becomes %H:%m because mm is a month token. Pieces not in the
            // table, such as literal words, stay as written.
            for (int i =0; i < separatedByvalueText.Length;i++){
                if (dicFormaFechas.ContainsKey(separatedByvalueText[i])){
                    formato = formato.Replace(separatedByvalueText[i], dicFormaFechas[separatedByvalueText[i]]);
                }
            }
            return formato;
        }

        /// <summary>
        /// Logger named DesignerLog, used when saving a fixed barcode bitmap fails.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
    }
}
