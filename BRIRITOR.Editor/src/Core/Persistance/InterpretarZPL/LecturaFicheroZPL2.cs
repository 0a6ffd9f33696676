/*
 * Parses label command text into the list of LabelObject items the editor shows. The constructor
 * fills the table of known command keys, then runs convertir. convertir cuts the text into field
 * chunks and gives each one to InterpretarInstruccion, which splits a chunk into caret and tilde
 * commands. interpretarElObjeto then routes each command by its first three characters to a
 * funcion* handler that changes one shared LabelObject. Handlers also keep state on the instance
 * across chunks, such as the last ^FO position, the last font, pending ^FN, ^FC and ^BS data,
 * label size and name counters. Helpers decode embedded bitmaps, resize them, encode them as
 * base64 and build date format strings.
 */
#region "using"
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using System.Globalization;
using System.Threading;
#endregion

namespace BRIRITOR.Editor.Core.Persistance.InterpretarZPL
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// All parsing happens in the constructor. Afterwards callers read lstBaseObject and the public
    /// size and rotation fields, and getBitmap renders the parsed objects into a single image.
    /// </summary>
    public class LecturaFicheroZPL2
    {
        #region "variables"
        /// <summary>
        /// Controller passed in by the caller. Only funcionGB uses it, to normalise the decimal
        /// separator of the scaled box width. getBitmap builds its own local controller and does
        /// not use this one.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Resolution of the source text. ^FO and ^FT coordinates and ^GB sizes are multiplied by
        /// dpi/180. Most barcode, circle and diagonal arguments are multiplied by 180/dpi, and font
        /// heights by 72/dpi. It is set before convertir runs because every handler depends on it.
        /// </summary>
        private int dpi;
        private string funcionPOInvertido;
        /// <summary>
        /// Arguments of the last ^FC, one string per comma-separated piece. While it is non-null,
        /// the next ^FD removes each piece from its data, reads the rest as a date pattern and then
        /// sets this back to null, so one ^FC affects one ^FD.
        /// </summary>
        public string[] clockSeparator;
        /// <summary>
        /// Set by ^BS and cleared by the next ^FD. That ^FD then turns an EAN13 object into
        /// CODE_EAN13_5 and appends its data to the text already held.
        /// </summary>
        private bool esExtensionDelCodigo;
        /// <summary>
        /// Set together with keyARecoger when ^FN names a key that dicObjBBDD already holds. The
        /// next ^FD swaps the current object for the stored one, writes its data there and clears
        /// both fields. The swap can happen in a later chunk than the ^FN.
        /// </summary>
        public bool recogerObjetoDelDiccionario;
        /// <summary>
        /// Font height and name remembered by ^A0 and ^AS. ^BC uses them when it asks for text
        /// below the bars and its own object has no font size yet.
        /// </summary>
        private double ultimaTamanoFuenteLeida;
        /// <summary>
        /// Only the keys matter: InterpretarInstruccion keeps a chunk only if one of its commands
        /// starts with a key from this table. The actual routing is done by the switch in
        /// interpretarElObjeto, not by this dictionary.
        /// </summary>
        public Dictionary<string, estructuraDelcomando> dicComando = new Dictionary<string, estructuraDelcomando>();
        public Dictionary<string, int[]> dicRedimensionImagenes = new Dictionary<string, int[]>();
        /// <summary>
        /// Result list. convertir appends the kept objects to it. ^GFB appends its image here
        /// directly, ^FD reads the last entry to attach data to a barcode, and devolverNombre
        /// counts entries by field type.
        /// </summary>
        public List<LabelObject> lstBaseObject = new List<LabelObject>();
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        
        /// <summary>
        /// Label width set by ^PW as dots divided by 8. For example, ^PW800 gives 100.
        /// </summary>
        public int labelWidth = 100;        
        /// <summary>
        /// Label length set by ^LL as dots divided by 8, rounded to a whole number. For example,
        /// ^LL1218 gives 152.25, which is stored as 152.
        /// </summary>
        public double altura = 72;
        /// <summary>
        /// Holds the converted [x, y] of the most recent ^FO, or is empty. convertir copies it into
        /// objects that end up at 0,0, and ponerPosicionGuardada consumes and clears it.
        /// </summary>
        public List<int> lstPosicionPrevia = new List<int>();
        /// <summary>
        /// Objects registered by ^FN, keyed by the command text without its caret, for example
        /// "FN1". A later ^FN with the same key, followed by ^FD, fills the stored object instead
        /// of a new one.
        /// </summary>
        public Dictionary<string, LabelObject> dicObjBBDD = new Dictionary<string, LabelObject>();
        public string keyARecoger = string.Empty;
        private string ultimaFuenteLeida = string.Empty;
        /// <summary>
        /// Binary image data looked up by ^GFB under the keys imagen_1, imagen_2 and so on, in the
        /// order the ^GFB commands occur. A ^GFB whose key is absent builds no image.
        /// </summary>
        public Dictionary<string, byte[]> diccionarioImagen = new Dictionary<string, byte[]>();
        /// <summary>
        /// Reset to false at the start of every interpretarElObjeto call and passed to funcionFT by
        /// reference.
        /// </summary>
        public bool HaEntradoEnFuncionFT = false;        
        /// <summary>
        /// Rotation taken from the last ^FW. It is stored on the reader only and is not copied into
        /// any object.
        /// </summary>
        public LabelObject.RotationAngle rotacionDeLaEtiqueta = LabelObject.RotationAngle.r0;
        /// <summary>
        /// Incremented once per interpretarElObjeto call, including chunks whose object is later
        /// dropped. getNewNombreVariable builds names from it, so the first chunk to need one gets
        /// obj0.
        /// </summary>
        public int cantidadDeObjetos = 0;
        /// <summary>
        /// Counts ^GFB commands, each of which increments it before building its lookup key. The
        /// first ^GFB therefore reads imagen_1.
        /// </summary>
        public int contadorDeImagenesBinaria = 0;

        #endregion
        #region "constructor"
        /// <summary>
        /// dpi must be stored and the command table filled before convertir runs. The handlers
        /// divide by dpi, and InterpretarInstruccion discards every chunk when the table is empty.
        /// </summary>
        public LecturaFicheroZPL2(int dpi, string fichero, ctrlPrincipal ctrl)
        {
            this.dpi = dpi;
            this.ctrl = ctrl;
            llenarDiccionarioDeComands();
            // convertir fills and returns the same lstBaseObject instance, so this assignment
            // keeps the reference the field already held.
            lstBaseObject = convertir(fichero);   
            
        }
        #endregion

        /// <summary>
        /// Debido a que en inglés el separador decimal es el '.' busco si el valor contiente un separador distinto y si fuera el caso 
        /// se lo cambio por el correspondiente
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
        {
            // Only one kind of separator is replaced, and the comma is checked first. Under a
            // culture whose separator is a dot, "12,5" becomes "12.5"; under a comma culture,
            // "12.5" becomes "12,5". Convert.ToChar requires the culture's separator to be exactly
            // one character.
            string separador = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string temporal = valor;
            if (temporal.Contains(","))
                temporal = temporal.Replace(',', Convert.ToChar(separador));
            else if (temporal.Contains("."))
                temporal = temporal.Replace('.', Convert.ToChar(separador));

            return temporal;
        }

        /// <summary>
        /// Convierte la lista en los objetos que conforman la etiqueta
        /// </summary>
        /// <returns></returns>
        public List<LabelObject> convertir(string texto)
        {

            #region "declaración lista de String"
            // Collects every command chunk of the text in order, one entry per field, before any
            // of them is interpreted.
            List<string> lstString = new List<string>();
            #endregion

            #region "Inicio de recorrido de texto"
            // "XZ" counts as a separator alongside the line breaks, wherever those two letters
            // appear. For example, "^XA^FO10,10^FDabc^FS^XZ" splits into "^XA^FO10,10^FDabc^FS^",
            // and the empty piece after it is dropped.
            string[] lineas = texto.Split(new string[] { "\r\n", "\n", "XZ" }, StringSplitOptions.RemoveEmptyEntries);
            for (int contLineas = 0; contLineas < lineas.Length; contLineas++)
            {
                if (lineas[contLineas] != null && lineas[contLineas] != string.Empty)
                {
                    // Splitting at ^FS makes each piece hold the commands of one field, with ^FS
                    // itself removed. The line above yields "^XA^FO10,10^FDabc" and "^". The lone
                    // "^" has no known command and is rejected later.
                    string[] instruccionEtiqueta = lineas[contLineas].Split(new string[] { "^FS" }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < instruccionEtiqueta.Length; i++)
                    {
                        lstString.Add(instruccionEtiqueta[i]);
                    }
                }
            }
            #endregion

            #region "Interpretación de cada linea de la lista de texto"
            //interpretar cada comando de la lista de String
            for (int cont = 0; cont < lstString.Count; cont++)
            {
                // Returns null when no command in the chunk has a known key, or when funcionFD
                // attached the chunk's data to the previous barcode instead of making a new
                // object.
                LabelObject lblObjet = InterpretarInstruccion(lstString[cont]);

                // Objects still at FieldClass None are dropped here. Chunks holding only setup
                // commands such as ^XA or ^PW add nothing to the result, although their handlers
                // may already have updated fields on the reader.
                if (lblObjet != null && lblObjet.FieldClass != LabelObject.FieldClasses.None)
                {
                    // An object left at 0,0 inherits the last ^FO position, but only when that
                    // position is not itself 0,0. A chunk with its own ^FO has already set both
                    // its object and lstPosicionPrevia, so this mostly affects chunks with no ^FO.
                    if (lblObjet.PositionX == 0 && lblObjet.PositionY == 0)
                        if (lstPosicionPrevia.Count == 2)
                            if (lstPosicionPrevia[0] != 0 || lstPosicionPrevia[1] != 0)
                            {
                                lblObjet.PositionY = lstPosicionPrevia[1];
                                lblObjet.PositionX = lstPosicionPrevia[0];
                            }
                    lstBaseObject.Add(lblObjet);
                }
            }
            #endregion

            #region "final del método"
            //ponemos una alineación por defecto si es que no se le puso ninguna alineación poco fiable esta manera
            for (int cont = 0; cont < lstBaseObject.Count; cont++)
            {
                if (lstBaseObject[cont].Alignment == null)
                    lstBaseObject[cont].Alignment = "1";

                if (lstBaseObject[cont].Color == null)
                    lstBaseObject[cont].Color = "Black";

                // Overwrites every name, including names set earlier by ^FN, ^DG, ^GF and ^SN,
                // with obj_0, obj_1 and so on in list order.
                lstBaseObject[cont].VariableName = "obj_" + cont.ToString();
            }
            #endregion
            return lstBaseObject;
        }//convertir()

        public LabelObject InterpretarInstruccion(string texto)
        {
            // Each chunk starts with a fresh object. Only state kept on the reader itself carries
            // over from earlier chunks.
            LabelObject obj = new LabelObject();
            #region "creación del objeto a partir del String"
            #region "separado de comandos"
            // RemoveEmptyEntries drops the empty piece before the leading caret, so
            // "^FO10,10^FDabc" gives "FO10,10" and "FDabc".
            string[] lstString = texto.Split(new string[] { "^" }, StringSplitOptions.RemoveEmptyEntries);
            //estoy separando los caracteres~ que va a me llegar en vez de ^

            List<string> lstCorrecionDeString = new List<string>();
            for (int i = 0; i < lstString.Length; i++)
            {
                string[] nuevoArrelo = null;
                // Tilde commands can follow caret commands without a caret between them. They are
                // split off here so each becomes its own entry. A tilde inside field data is split
                // off the same way.
                if (lstString[i].Contains("~"))
                    nuevoArrelo = lstString[i].Split(new char[] { '~' });

                if (nuevoArrelo == null)
                    lstCorrecionDeString.Add("^" + lstString[i]);
                else
                {
                    #region "condificación de ^"
                    for (int i2 = 0; i2 < nuevoArrelo.Length; i2++)
                    {
                        // The first piece came before any tilde and gets its caret back; every
                        // later piece gets a tilde. For example, "FDabc~DGR:X" becomes "^FDabc"
                        // and "~DGR:X".
                        if (i2 == 0)
                            lstCorrecionDeString.Add("^" + nuevoArrelo[i2]);
                        else
                            lstCorrecionDeString.Add("~" + nuevoArrelo[i2]);
                    }
                    nuevoArrelo = null;
                    #endregion
                }
            }
            #endregion

            // Objects print by default. Only ^FX turns printing off.
            obj.Print = true;
            lstString = lstCorrecionDeString.ToArray();

            #region "condificación del objeto"
            for (int i = 0; i < lstString.Length; i++)
            {

                // At least three characters are needed for the three-character key taken on the
                // next line.
                if (lstString[i] != null && lstString[i] != string.Empty && lstString[i].Length > 2)
                {
                    string Atributo = lstString[i].Substring(0, 3);
                    // The first known key decides that the chunk is kept. interpretarElObjeto then
                    // walks the whole command array, including commands that come before that key.
                    if (dicComando.ContainsKey(Atributo))
                    {
                        obj = interpretarElObjeto(lstString, obj);
                        return obj;
                    }
                }
            }
            #endregion
            #endregion
            // Reached for chunks such as the "^" left by the "^XZ" split, where no command starts
            // with a known key.
            return null;
        }//InterpretarInstruccion()

        public LabelObject interpretarElObjeto(string[] texto, LabelObject obj)
        {
            try
            {
                // Guard for direct callers. InterpretarInstruccion always passes a non-null
                // object.
                if (obj == null)
                    obj = new LabelObject();

                HaEntradoEnFuncionFT = false;
                for (int i = 0; i < texto.Length; i++)
                {

                    #region "inicio correcion de objetos"
                    // Each command has its own try. A handler that throws (for example from
                    // Convert on an empty argument) only skips the rest of that command, and
                    // anything it had already written to the shared object stays.
                    try
                    {
                    // Commands of three characters or fewer, such as "^XA", reach no handler. The
                    // switch key is the first three characters with their prefix, so ^CC goes to
                    // funcionCC and ~CC to funcionCCbis.
                    if (texto[i].Length > 3)
                        switch (texto[i].Substring(0, 3))
                        {
                            case "^A":
                                obj = funcionA(texto[i], obj);
                                break;
                            case "^A@":
                                obj = funcionA0(texto[i], obj);
                                break;
                            case "^A0":
                                obj = funcionA0(texto[i], obj);
                                break;
                            case "^AS":
                                obj = funcionAS(texto[i], obj);
                                break;
                            case "^AD":
                                obj = funcionAD(texto[i], obj);
                                break;
                            case "^B1":
                                obj = funcionB1(texto[i], obj);
                                break;
                            case "^B2":
                                obj = funcionB2(texto[i], obj);
                                break;
                            case "^B3":
                                obj = funcionB3(texto[i], obj);
                                break;
                            case "^B4":
                                obj = funcionB4(texto[i], obj);
                                break;
                            case "^B5":
                                obj = funcionB5(texto[i], obj);
                                break;
                            case "^B7":
                                obj = funcionB7(texto[i], obj);
                                break;
                            case "^B8":
                                obj = funcionB8(texto[i], obj);
                                break;
                            case "^B9":
                                obj = funcionB9(texto[i], obj);
                                break;
                            case "^BA":
                                obj = funcionBA(texto[i], obj);
                                break;
                            case "^BB":
                                obj = funcionBB(texto[i], obj);
                                break;
                            case "^BC":
                                obj = funcionBC(texto[i], obj);
                                break;
                            case "^BD":
                                obj = funcionBD(texto[i], obj);
                                break;
                            case "^BE":
                                obj = funcionBE(texto[i], obj);
                                break;
                            case "^BF":
                                obj = funcionBF(texto[i], obj);
                                break;
                            case "^BI":
                                obj = funcionBI(texto[i], obj);
                                break;
                            case "^BJ":
                                obj = funcionBJ(texto[i], obj);
                                break;
                            case "^BK":
                                obj = funcionBK(texto[i], obj);
                                break;
                            case "^BL":
                                obj = funcionBL(texto[i], obj);
                                break;
                            case "^BM":
                                obj = funcionBM(texto[i], obj);
                                break;
                            case "^BO":
                                obj = funcionBO(texto[i], obj);
                                break;
                            case "^BP":
                                obj = funcionBP(texto[i], obj);
                                break;
                            case "^BQ":
                                obj = funcionBQ(texto[i], obj);
                                break;
                            case "^BR":
                                obj = funcionBR(texto[i], obj);
                                break;
                            case "^BS":
                                obj = funcionBS(texto[i], obj);
                                break;
                            case "^BT":
                                obj = funcionBT(texto[i], obj);
                                break;
                            case "^BU":
                                obj = funcionBU(texto[i], obj);
                                break;
                            case "^BX":
                                obj = funcionBX(texto[i], obj);
                                break;
                            case "^BY":
                                obj = funcionBY(texto[i], obj);
                                break;
                            case "^BZ":
                                obj = funcionBZ(texto[i], obj);
                                break;
                            case "^CC":
                                obj = funcionCC(texto[i], obj);
                                break;
                            case "^CD":
                                obj = funcionCD(texto[i], obj);
                                break;
                            case "~CC":
                                obj = funcionCCbis(texto[i], obj);
                                break;
                            case "~CD":
                                obj = funcionCDbis(texto[i], obj);
                                break;
                            case "^CF":
                                obj = funcionCF(texto[i], obj);
                                break;
                            case "^CI":
                                obj = funcionCI(texto[i], obj);
                                break;
                            case "^CM":
                                obj = funcionCM(texto[i], obj);
                                break;
                            case "^CO":
                                obj = funcionCO(texto[i], obj);
                                break;
                            case "~CT":
                                obj = funcionCTbis(texto[i], obj);
                                break;
                            case "^CT":
                                obj = funcionCT(texto[i], obj);
                                break;
                            case "^CV":
                                obj = funcionCV(texto[i], obj);
                                break;
                            case "^CW":
                                obj = funcionCW(texto[i], obj);
                                break;
                            case "~DB":
                                obj = funcionDBbis(texto[i], obj);
                                break;
                            case "~DE":
                                obj = funcionDEbis(texto[i], obj);
                                break;
                            case "^DF":
                                obj = funcionDF(texto[i], obj);
                                break;
                            case "~DG":
                                obj = funcionDGbis(texto[i], obj);
                                break;
                            case "^DG":
                                obj = funcionDG(texto[i], obj);
                                break;
                            case "~DN":
                                obj = funcionDNbis(texto[i], obj);
                                break;
                            case "~DS":
                                obj = funcionDSbis(texto[i], obj);
                                break;
                            case "~DT":
                                obj = funcionDTbis(texto[i], obj);
                                break;
                            case "~DU":
                                obj = funcionDUbis(texto[i], obj);
                                break;
                            case "~DY":
                                obj = funcionDYbis(texto[i], obj);
                                break;
                            case "~EG":
                                obj = funcionEGbis(texto[i], obj);
                                break;
                            case "^FB":
                                obj = funcionFB(texto[i], obj);
                                break;
                            case "^FC":
                                obj = funcionFC(texto[i], obj);
                                break;
                            case "^FD":
                                obj = funcionFD(texto[i], obj);
                                break;
                            case "^FH":
                                obj = funcionFH(texto[i], obj);
                                break;
                            case "^FM":
                                obj = funcionFM(texto[i], obj);
                                break;
                            case "^FN":
                                obj = funcionFN(texto[i], obj);
                                break;
                            case "^FO":
                                obj = funcionFO(texto[i], obj);
                                break;
                            case "^FP":
                                obj = funcionFP(texto[i], obj);
                                break;
                            case "^FR":
                                obj = funcionFR(texto[i], obj);
                                break;
                            case "^FS":
                                obj = funcionFS(texto[i], obj);
                                break;
                            case "^FT":
                                // funcionFT receives the flag by reference. Because the flag is
                                // reset at the top of this method, it starts each chunk as false.
                                obj = funcionFT(texto[i], obj,ref HaEntradoEnFuncionFT);
                                break;
                            case "^FV":
                                obj = funcionFV(texto[i], obj);
                                break;
                            case "^FW":
                                obj = funcionFW(texto[i], obj);
                                break;
                            case "^FX":
                                obj = funcionFX(texto[i], obj);
                                break;
                            case "^GB":
                                obj = funcionGB(texto[i], obj);
                                break;
                            case "^GC":
                                obj = funcionGC(texto[i], obj);
                                break;
                            case "^GD":
                                obj = funcionGD(texto[i], obj);
                                break;
                            case "^GE":
                                obj = funcionGE(texto[i], obj);
                                break;
                            case "^GF":
                                obj = funcionGF(texto[i], obj);
                                break;
                            case "^GS":
                                obj = funcionGS(texto[i], obj);
                                break;
                            case "~HB":
                                obj = funcionHBbis(texto[i], obj);
                                break;
                            case "~HD":
                                obj = funcionHDbis(texto[i], obj);
                                break;
                            case "^HF":
                                obj = funcionHF(texto[i], obj);
                                break;
                            case "^HG":
                                obj = funcionHG(texto[i], obj);
                                break;
                            case "^HH":
                                obj = funcionHH(texto[i], obj);
                                break;
                            case "~HI":
                                obj = funcionHIbis(texto[i], obj);
                                break;
                            case "~HM":
                                obj = funcionHMbis(texto[i], obj);
                                break;
                            case "~HS":
                                obj = funcionHSbis(texto[i], obj);
                                break;
                            case "~HU":
                                obj = funcionHUbis(texto[i], obj);
                                break;
                            case "^HV":
                                obj = funcionHV(texto[i], obj);
                                break;
                            case "^HW":
                                obj = funcionHW(texto[i], obj);
                                break;
                            case "^HY":
                                obj = funcionHY(texto[i], obj);
                                break;
                            case "^HZ":
                                obj = funcionHZ(texto[i], obj);
                                break;
                            case "^ID":
                                obj = funcionID(texto[i], obj);
                                break;
                            case "^IL":
                                obj = funcionIL(texto[i], obj);
                                break;
                            case "^IM":
                                obj = funcionIM(texto[i], obj);
                                break;
                            case "^IS":
                                obj = funcionIS(texto[i], obj);
                                break;
                            case "~JA":
                                obj = funcionJAbis(texto[i], obj);
                                break;
                            case "^JB":
                                obj = funcionJB(texto[i], obj);
                                break;
                            case "~JB":
                                obj = funcionJBbis(texto[i], obj);
                                break;
                            case "~JC":
                                obj = funcionJCbis(texto[i], obj);
                                break;
                            case "~JD":
                                obj = funcionJDbis(texto[i], obj);
                                break;
                            case "~JE":
                                obj = funcionJEbis(texto[i], obj);
                                break;
                            case "~JF":
                                obj = funcionJFbis(texto[i], obj);
                                break;
                            case "~JG":
                                obj = funcionJGbis(texto[i], obj);
                                break;
                            case "^JJ":
                                obj = funcionJJ(texto[i], obj);
                                break;
                            case "~JL":
                                obj = funcionJLbis(texto[i], obj);
                                break;
                            case "^JM":
                                obj = funcionJM(texto[i], obj);
                                break;
                            case "~JN":
                                obj = funcionJNbis(texto[i], obj);
                                break;
                            case "~JO":
                                obj = funcionJObis(texto[i], obj);
                                break;
                            case "~JP":
                                obj = funcionJPbis(texto[i], obj);
                                break;
                            case "~JR":
                                obj = funcionJRbis(texto[i], obj);
                                break;
                            case "^JS":
                                obj = funcionJS(texto[i], obj);
                                break;
                            case "~JS":
                                obj = funcionJSbis(texto[i], obj);
                                break;
                            case "^JT":
                                obj = funcionJT(texto[i], obj);
                                break;
                            case "^JU":
                                obj = funcionJU(texto[i], obj);
                                break;
                            case "^JW":
                                obj = funcionJW(texto[i], obj);
                                break;
                            case "~JX":
                                obj = funcionJXbis(texto[i], obj);
                                break;
                            case "^JZ":
                                obj = funcionJZ(texto[i], obj);
                                break;
                            case "~KB":
                                obj = funcionKBbis(texto[i], obj);
                                break;
                            case "^KD":
                                obj = funcionKD(texto[i], obj);
                                break;
                            case "^KL":
                                obj = funcionKL(texto[i], obj);
                                break;
                            case "^KN":
                                obj = funcionKN(texto[i], obj);
                                break;
                            case "^KP":
                                obj = funcionKP(texto[i], obj);
                                break;
                            case "^LH":
                                obj = funcionLH(texto[i], obj);
                                break;
                            case "^LL":
                                obj = funcionLL(texto[i], obj);
                                break;
                            case "^LR":
                                obj = funcionLR(texto[i], obj);
                                break;
                            case "^LS":
                                obj = funcionLS(texto[i], obj);
                                break;
                            case "^LT":
                                obj = funcionLT(texto[i], obj);
                                break;
                            case "^MC":
                                obj = funcionMC(texto[i], obj);
                                break;
                            case "^MD":
                                obj = funcionMD(texto[i], obj);
                                break;
                            case "^MF":
                                obj = funcionMF(texto[i], obj);
                                break;
                            case "^ML":
                                obj = funcionML(texto[i], obj);
                                break;
                            case "^MM":
                                obj = funcionMM(texto[i], obj);
                                break;
                            case "^MN":
                                obj = funcionMN(texto[i], obj);
                                break;
                            case "^MP":
                                obj = funcionMP(texto[i], obj);
                                break;
                            case "^MT":
                                obj = funcionMT(texto[i], obj);
                                break;
                            case "^MU":
                                obj = funcionMU(texto[i], obj);
                                break;
                            case "^MW":
                                obj = funcionMW(texto[i], obj);
                                break;
                            case "~NC":
                                obj = funcionNCbis(texto[i], obj);
                                break;
                            case "^NI":
                                obj = funcionNIbis(texto[i], obj);
                                break;
                            case "~NR":
                                obj = funcionNRbis(texto[i], obj);
                                break;
                            case "^NS":
                                obj = funcionNS(texto[i], obj);
                                break;
                            case "~NT":
                                obj = funcionNTbis(texto[i], obj);
                                break;
                            case "^PF":
                                obj = funcionPF(texto[i], obj);
                                break;
                            case "^PH":
                                obj = funcionPH(texto[i], obj);
                                break;
                            case "~PH":
                                obj = funcionPHbis(texto[i], obj);
                                break;
                            case "^PM":
                                obj = funcionPM(texto[i], obj);
                                break;
                            case "^PO":
                                obj = funcionPO(texto[i], obj);
                                break;
                            case "^PP":
                                obj = funcionPP(texto[i], obj);
                                break;
                            case "~PP":
                                obj = funcionPPbis(texto[i], obj);
                                break;
                            case "^PQ":
                                obj = funcionPQ(texto[i], obj);
                                break;
                            case "^PR":
                                obj = funcionPR(texto[i], obj);
                                break;
                            case "~PR":
                                obj = funcionPRbis(texto[i], obj);
                                break;
                            case "~PS":
                                obj = funcionPSbis(texto[i], obj);
                                break;
                            case "^PW":
                                obj = funcionPW(texto[i], obj);
                                break;
                            case "~RO":
                                obj = funcionRObis(texto[i], obj);
                                break;
                            case "^SC":
                                obj = funcionSC(texto[i], obj);
                                break;
                            case "~SD":
                                obj = funcionSDbis(texto[i], obj);
                                break;
                            case "^SE":
                                obj = funcionSE(texto[i], obj);
                                break;
                            case "^SF":
                                obj = funcionSF(texto[i], obj);
                                break;
                            case "^SL":
                                obj = funcionSL(texto[i], obj);
                                break;
                            case "^SN":
                                obj = funcionSN(texto[i], obj);
                                break;
                            case "^SO":
                                obj = funcionSO(texto[i], obj);
                                break;
                            case "^SP":
                                obj = funcionSP(texto[i], obj);
                                break;
                            case "^SQ":
                                obj = funcionSQ(texto[i], obj);
                                break;
                            case "^SR":
                                obj = funcionSR(texto[i], obj);
                                break;
                            case "^SS":
                                obj = funcionSS(texto[i], obj);
                                break;
                            case "^ST":
                                obj = funcionST(texto[i], obj);
                                break;
                            case "^SX":
                                obj = funcionSX(texto[i], obj);
                                break;
                            case "^SZ":
                                obj = funcionSZ(texto[i], obj);
                                break;
                            case "~TA":
                                obj = funcionTAbis(texto[i], obj);
                                break;
                            case "^TO":
                                obj = funcionTO(texto[i], obj);
                                break;
                            case "~WC":
                                obj = funcionWCbis(texto[i], obj);
                                break;
                            case "^WD":
                                obj = funcionWD(texto[i], obj);
                                break;
                            case "^XA":
                                obj = funcionXA(texto[i], obj);
                                break;
                            case "^XB":
                                obj = funcionXB(texto[i], obj);
                                break;
                            case "^XF":
                                obj = funcionXF(texto[i], obj);
                                break;
                            case "^XG":
                                obj = funcionXG(texto[i], obj);
                                break;
                            case "^XZ":
                                obj = funcionXZ(texto[i], obj);
                                break;
                            case "^ZZ":
                                obj = funcionZZ(texto[i], obj);
                                break;
                            default:
                                break;
                        }
                    }
                    catch { }
                    #endregion
                }
                // Counts every chunk that reaches this point, including chunks whose object
                // convertir later drops.
                cantidadDeObjetos++;

                return obj;
            }
            catch
            {
                // Only reached for exceptions outside the per-command try. It returns the object
                // in whatever state it reached.
                return obj;
            }
        }//interpretarElObjeto()
        

        #region "Comandos Zebra"
        #region "(A) Comandos de escalado"
        public LabelObject funcionA(string atributo, LabelObject obj)
        {
            return obj;
        }

        /// <summary>
        /// Example: "^A0N,30,25" at dpi 300 gives rotation r0 and a height of 30*72/300 = 7.2,
        /// stored as 7. The width argument is not read. The name is fixed to Tahoma and remembered,
        /// with the size, for later ^BC fields.
        /// </summary>
        public LabelObject funcionA0(string atributo, LabelObject obj)
        {
            string[] valores = atributo.Replace("^A0", string.Empty).Split(new char[] { ',' });
            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                // Convert.ToInt16 on a double rounds to the nearest whole number and breaks ties
                // towards even, so 7.5 becomes 8 and 6.5 becomes 6.
                double tamañoFuente = Convert.ToDouble(valores[1].ToString()) * 72 / this.dpi;
                obj.FontSize = Convert.ToInt16(tamañoFuente);
                
                    obj.FontName = "Tahoma";
                    ultimaFuenteLeida = obj.FontName;
                    ultimaTamanoFuenteLeida = obj.FontSize;
            }
            return obj;
        }//funcionA0
        
        /// <summary>
        /// Same as funcionA0, except that the height always uses the 300 divisor. "^ASN,60"
        /// therefore gives 60*72/300 = 14.4, which becomes 14, whatever dpi the reader was built
        /// with.
        /// </summary>
        public LabelObject funcionAS(string atributo, LabelObject obj)
        {
            string[] valores = atributo.Replace("^AS", string.Empty).Split(new char[] { ',' });
            if (valores.Length > 0)
            {
                try
                {
                    string orientacion = valores[0].ToString();
                    obj.Rotation = TraerRotacion(orientacion);
                }
                catch { }
            }
            if (valores.Length > 1)
            {
                //el tamaño de la fuente de estar basado en el 300dpis
                double tamañoFuente = Convert.ToDouble(valores[1].ToString()) * 72 / 300;
                obj.FontSize = Convert.ToInt16(tamañoFuente);
                
                    obj.FontName = "Tahoma";
                    ultimaFuenteLeida = obj.FontName;
                    ultimaTamanoFuenteLeida = obj.FontSize;
                
            }
            return obj;
        }//funcionAS
        
        /// <summary>
        /// Sets rotation, size (height*72/dpi) and the fixed name Arial. Unlike ^A0 and ^AS it does
        /// not update the remembered font that ^BC falls back on.
        /// </summary>
        public LabelObject funcionAD(string atributo, LabelObject obj)
        {
            string[] valores = atributo.Replace("^AD", string.Empty).Split(new char[] { ',' });
            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                double tamañoFuente = Convert.ToDouble(valores[1].ToString()) * 72 / this.dpi;
                obj.FontSize = Convert.ToInt16(tamañoFuente);
                obj.FontName = "Arial";
            }
            return obj;
        }//funcionAD
        #endregion




        #region "(B) Comandos de código de barras"
        /// <summary>
        /// Like the other handlers whose body is only a return, the command is accepted and its
        /// arguments are ignored. A chunk containing only such commands keeps FieldClass None and
        /// convertir drops it.
        /// </summary>
        public LabelObject funcionB1(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionB1
        
        /// <summary>
        /// Makes the object an Interleaved 2 of 5 barcode. Argument 0 is the orientation, 1 the bar
        /// height and 4 the check-digit flag. Arguments 2, 3 and 5 are not read.
        /// </summary>
        public LabelObject funcionB2(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.Interleaved2of5;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^B2", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }

            if (valores.Length > 0)
            {
                try
                {
                    string orientacion = valores[0].ToString();
                    obj.Rotation = TraerRotacion(orientacion);
                }
                catch { }
            }
            if (valores.Length > 1)
            {
                try
                {
                    string altura = valores[1].ToString();
                    // The decimal overload of PasarDePuntosaMilimetros is chosen because the value
                    // is a decimal. It multiplies by dpi/180, which cancels the scaling above, so
                    // a raw height of 100 gives 100*25.4/102.25 ≈ 24.84 at any dpi.
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(CambiarElSeparadorDeDecimalesPorElCulture(altura)), this.dpi);
                }
                catch { }
            }
            if (valores.Length > 2) { }
            if (valores.Length > 3)
            { }
            if (valores.Length > 4)
            {
                try
                {
                    // Upper-casing makes n and N both turn the check digit off. Any other value,
                    // including an empty argument, turns it on.
                    if (valores[4].ToString().ToUpper().Equals("N"))
                        obj.BarcodeCheckDigit = false;
                    else
                        obj.BarcodeCheckDigit = true;
                }
                catch { }
            }
            if (valores.Length > 5)
            { }

            return obj;
        }//funcionB2
       
        /// <summary>
        /// Code 39 takes its arguments in a different order from ^B2: the check-digit flag is
        /// argument 1 and the height is argument 2.
        /// </summary>
        public LabelObject funcionB3(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.Code39;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^B3", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }

           if (valores.Length > 0)
            {
                try
                {
                    string orientacion = valores[0].ToString();
                    obj.Rotation = TraerRotacion(orientacion);
                }
                catch { }
            }
            if (valores.Length > 1)
            {
                try
                {
                    if (valores[1].ToString().ToUpper().Equals("N"))
                        obj.BarcodeCheckDigit = false;
                    else
                        obj.BarcodeCheckDigit = true;
                }
                catch { }
            }
            if (valores.Length > 2)
            {
                try
                {
                    string altura = valores[2].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(altura), this.dpi);
                }
                catch { }
            }
            if (valores.Length > 3) { }
            if (valores.Length > 4) { }
            if (valores.Length > 5) { }
            

            return obj;
        }//funcionB3
        

        public LabelObject funcionB4(string atributo, LabelObject obj)
        {          
            return obj;
        }//funcionB4
       
        public LabelObject funcionB5(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionB5
        
        public LabelObject funcionB7(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.CODE_PDF417;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^B7", "").Split(new char[] { ',' });
            // Only argument 1, the height, is scaled. Arguments 2 to 4 keep their raw values.
            for (int i = 1; i < valores.Length && i < 2; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }


            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                string altura = valores[1].ToString();
                // These assignments have no try of their own. An empty or non-numeric argument
                // ends the handler at that point, and the per-command catch keeps whatever had
                // already been set.
                obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(altura), Convert.ToDecimal(this.dpi));
            }
            if (valores.Length > 2)
            {
                string zonaTranquila = valores[2].ToString();
                // Convert.ToInt16 on a string accepts only whole numbers, so "2" works but "2.5"
                // throws and stops the handler here.
                obj.QuietZone = Convert.ToInt16(zonaTranquila);
            }
            if (valores.Length > 3)
            {
                string numeroDeColumnas = valores[3].ToString();
                obj.Barcode2DColumns = Convert.ToInt16(numeroDeColumnas);
            }
            if (valores.Length > 4)
            {
                string numeroDeFilas = valores[4].ToString();
                obj.Barcode2DRows = Convert.ToInt16(numeroDeFilas);
            }
            if (valores.Length > 5)
            {

            }

            return obj;
        }//funcionB7
        
        public LabelObject funcionB8(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.EAN8;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^B8", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }

            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                try
                {
                    string altura = valores[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(altura), Convert.ToDecimal(this.dpi));
                }
                catch { }
            }
            if (valores.Length > 2)
            {
                // Arguments 2 and 3 are compared with an exact, case-sensitive "Y". When both are
                // Y, argument 3 runs second and leaves the text above the bars.
                if (valores[2].Equals("Y"))
                    obj.BarcodeTextPosition = LabelObject.TextPosition.Below;
            }
            if (valores.Length > 3)
            {
                if (valores[3].Equals("Y"))
                    obj.BarcodeTextPosition = LabelObject.TextPosition.Above;
            }
            if (valores.Length > 4)
            {

            }
            if (valores.Length > 5)
            {

            }

            return obj;
        }//funcionB8
        
        /// <summary>
        /// Maps to UPC_E. Argument 0 is the orientation, 1 the height and 4 the check-digit flag.
        /// In the first sample above, argument 4 is "Y", so the check digit is turned on.
        /// </summary>
        public LabelObject funcionB9(string atributo, LabelObject obj)
        {
            /*
             ^BY2,3.0,10^FS
             ^FO6,523^B9N,10,Y,N,Y^FD0123456^FS
             * 
             ^BY2,3.0,10^FS
             ^FO6,532^B9N,10,Y,N,Y^FD1234567890^FS
             * 
             ^BY1,3.0,21^FS 
             ^FO514,275^B9^FD08771941^FS
             */
            obj.Symbology = LabelObject.BarcodeSymbology.UPC_E;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^B9", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }

            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                string altura = valores[1].ToString();
                obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(altura), Convert.ToDecimal(this.dpi));
            }
            if (valores.Length > 2) { }
            if (valores.Length > 3)
            { }
            //el siguiente parametro es el que me indica si se ha de calcular el digito de control o no
            if (valores.Length > 4)
            {
                if (valores[4].ToString().ToUpper().Equals("N"))
                    obj.BarcodeCheckDigit = false;
                else
                    obj.BarcodeCheckDigit = true;
            }
            if (valores.Length > 5)
            { }

            return obj;
        }//funcionB9
        
        /// <summary>
        /// Code 93 reads the same positions as ^B9: orientation, height, and the check digit at
        /// argument 4. Only N or n turns the check digit off.
        /// </summary>
        public LabelObject funcionBA(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.CODE_CODE93;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BA", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }

            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                string altura = valores[1].ToString();
                obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(altura), Convert.ToDecimal(this.dpi));
            }
            if (valores.Length > 2) { }
            if (valores.Length > 3)
            { }
            //el siguiente parametro es el que me indica si se ha de calcular el digito de control o no
            if (valores.Length > 4)
            {
                if (valores[4].ToString().ToUpper().Equals("N"))
                    obj.BarcodeCheckDigit = false;
                else
                    obj.BarcodeCheckDigit = true;
            }
            if (valores.Length > 5)
            { }

            return obj;
        }//funcionBA
        
        public LabelObject funcionBB(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionBB

        public LabelObject funcionBC(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.Code128;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BC", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(Convert.ToDouble(valores[i]) * 180 / this.dpi))).ToString();
                }
                catch { }
            


            if (valores.Length > 0)
            {
                try
                {
                    string orientacion = valores[0].ToString();
                    obj.Rotation = TraerRotacion(CambiarElSeparadorDeDecimalesPorElCulture(orientacion));
                }
                catch { }
            }
            if (valores.Length > 1)
            {
                try
                {
                    string altura = valores[1].ToString();
                    // Converting through double and then decimal picks the decimal overload of
                    // PasarDePuntosaMilimetros, so the dpi factors cancel as in ^B2.
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(altura))), this.dpi);
                }
                catch { }
            }
            if (valores.Length > 2)
            {
                try
                {
                    // Text below the bars needs a font. The font from this chunk's ^A0, ^AS or ^AD
                    // wins. Otherwise the font last remembered by ^A0 or ^AS is used, and failing
                    // both, 6-point Tahoma.
                    if (valores[2].ToString().Equals("Y"))
                    {
                        obj.BarcodeTextPosition = LabelObject.TextPosition.Below;
                        if (obj.FontSize == 0)
                        {
                            // The remembered font is used only when both its name and size are
                            // set. Before any ^A0 or ^AS has run, the 6-point default applies.
                            if (ultimaFuenteLeida != string.Empty && ultimaTamanoFuenteLeida != 0)
                            {
                                obj.FontSize = ultimaTamanoFuenteLeida;
                                obj.FontName = ultimaFuenteLeida;
                            }
                            else
                            {
                                obj.FontSize = 6.000d;
                                obj.FontName = "Tahoma";
                            }

                        }
                    }
                }
                catch { }

            }
            if (valores.Length > 3)
            {

            }
            //el siguiente parametro es el que me indica si se ha de calcular el digito de control o no
            if (valores.Length > 4)
            {
                try
                {
                    // This comparison is case-sensitive, unlike ^B2 and ^B9. Only an upper-case N
                    // turns the check digit off.
                    if (valores[4].ToString().Equals("N"))
                        obj.BarcodeCheckDigit = false;
                    else
                        obj.BarcodeCheckDigit = true;
                }
                catch { }

            }
            if (valores.Length > 5)
            {

            }

            return obj;
        }//funcionBC
        
        public LabelObject funcionBD(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionBD

        public LabelObject funcionBE(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.EAN13;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            String[] valores = atributo.Replace("^BE", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    // Removes any CR LF pair left inside an argument before the numeric scaling.
                    // convertir has already split lines, so this only matters for direct callers.
                    valores[i] = valores[i].Replace("\r\n", "");
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                   
                }
                catch { }

            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                try
                {
                    string altura = valores[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(altura), Convert.ToDecimal(this.dpi));
                }
                catch { }
            }
            if (valores.Length > 2)
            {
                try
                {
                    // Argument 2 chooses Below or None, but when argument 3 is present it
                    // overrides that choice. For example, "^BEN,100,Y,N" and "^BEN,100,N,N" both
                    // end with the text Below.
                    if (valores[2].Equals("Y"))
                        obj.BarcodeTextPosition = LabelObject.TextPosition.Below;
                    else
                        obj.BarcodeTextPosition = LabelObject.TextPosition.None;
                }
                catch { }
            }
            if (valores.Length > 3)
            {
                try
                {
                    if (valores[3].Equals("N"))
                        obj.BarcodeTextPosition = LabelObject.TextPosition.Below;
                    else
                        obj.BarcodeTextPosition = LabelObject.TextPosition.Above;
                }
                catch { }
            }
            if (valores.Length > 4)
            {

            }
            if (valores.Length > 5)
            {

            }

            return obj;
        }//funcionBE
        
        /// <summary>
        /// Stored as EAN13 with orientation and height. Arguments from position 2 onwards are not
        /// read.
        /// </summary>
        public LabelObject funcionBF(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.EAN13;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BF", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }

            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                string altura = valores[1].ToString();
                obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(altura), Convert.ToDecimal(this.dpi));
            }
            if (valores.Length > 2) { }
            if (valores.Length > 3)
            { }
            if (valores.Length > 4)
            { }
            if (valores.Length > 5)
            { }

            return obj;
        }//funcionBF
        
        /// <summary>
        /// Industrial 2 of 5 with orientation and height only. The remaining arguments are not
        /// read.
        /// </summary>
        public LabelObject funcionBI(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.Industrial2of5;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BI", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }

            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                string altura = valores[1].ToString();
                obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(altura), Convert.ToDecimal(this.dpi));
            }
            if (valores.Length > 2) { }
            if (valores.Length > 3)
            { }
            if (valores.Length > 4)
            { }
            if (valores.Length > 5)
            { }

            return obj;
        }//funcionBI
        
        public LabelObject funcionBJ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionBJ
        
        public LabelObject funcionBK(string atributo, LabelObject obj)
        {
            /*
            ^BY2,3.0,60^FS
            ^FO6,142^BK,,90,N,N^FDA7613131^FS
            */
            obj.Symbology = LabelObject.BarcodeSymbology.CODE_CODABAR;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            // Sample above: "^BK,,90,N,N" splits into "", "", "90", "N" and "N". The empty
            // orientation maps to r0, and only the 90 is scaled.
            String[] valores = atributo.Replace("^BK", "").Split(new char[] { ',' });
            
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }

            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                // The check digit is switched off whenever a second argument exists, whatever its
                // value, including the empty one in the sample.
                obj.BarcodeCheckDigit = false;
            }
            if (valores.Length > 2)
            {
                string altura = valores[2].ToString();
                obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDecimal(altura), Convert.ToDecimal(this.dpi));
            }
            if (valores.Length > 3) { }
            if (valores.Length > 4)
            { }
            if (valores.Length > 5)
            {
                string inicioTexto = valores[5].ToString();
                // The start and stop characters are wrapped around whatever TextValue holds when
                // ^BK runs. When ^FD comes later in the chunk, funcionFD assigns TextValue again.
                obj.TextValue = inicioTexto + obj.TextValue;
            }
            if (valores.Length > 6)
            {
                string finTexto = valores[6].ToString();
                obj.TextValue = obj.TextValue + finTexto;
            }

            return obj;
        }//funcionBK
        
        public LabelObject funcionBL(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionBL

        public LabelObject funcionBM(string atributo, LabelObject obj)
        {          
            return obj;
        }//funcionBM
        
        public LabelObject funcionBO(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.CODE_AZTEC;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BO", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }
            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                string magFactor = valores[1].ToString();
                // The magnification has been scaled by 180/dpi and must still be a whole number
                // for Convert.ToInt16. A value of 5 at dpi 300 gives 3; at dpi 203 the result is
                // fractional, so the handler stops here.
                obj.BarcodeRatio = Convert.ToInt16(magFactor);
            }
            if (valores.Length > 2) { }
            if (valores.Length > 3)
            {
                string errorCountrol = valores[3].ToString();
                // Error-control values pass through the scaling loop too. Numbers are scaled, and
                // anything that is not numeric is stored as written.
                obj.Code2DErrorLevel = errorCountrol;
            }
            if (valores.Length > 4)
            { }
            if (valores.Length > 5)
            { }
            if (valores.Length > 6)
            { }

            return obj;
        }//funcionBO
        
        public LabelObject funcionBP(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionBP
        
        /// <summary>
        /// Arguments 0 and 1 are not read for QR codes. Only the magnification and the
        /// error-control argument are used.
        /// </summary>
        public LabelObject funcionBQ(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.QRCode;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BQ", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }
            if (valores.Length > 0)
            {
            }
            if (valores.Length > 1)
            {
            }
            if (valores.Length > 2)
            {
                string magFactor = valores[2].ToString();
                // The magnification becomes the bar width after 180/dpi scaling. Convert.ToSingle
                // accepts fractions, so "10" at dpi 300 gives 6 and at dpi 203 about 8.87.
                obj.BarcodeBarWidth = Convert.ToSingle(magFactor);
            }
            if (valores.Length > 3)
            {
                string errorCountrol = valores[3].ToString();
                obj.Code2DErrorLevel = errorCountrol;
            }
            if (valores.Length > 4)
            { }
            if (valores.Length > 5)
            { }
            if (valores.Length > 6)
            { }

            return obj;
        }//funcionBQ
        
        public LabelObject funcionBR(string atributo, LabelObject obj)
        {
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BR", "").Split(new char[] { ',' });
            // The symbology number is copied before the scaling loop. Otherwise "1" would become
            // 0.6 at dpi 300 and match no case below.
            string tipoSimbologia = valores.Length > 1 ? valores[1] : string.Empty;
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }
            if (valores.Length > 0)
            {
                try
                {
                    string orientacion = valores[0].ToString();
                    obj.Rotation = TraerRotacion(orientacion);
                }
                catch { }
                
            }
            if (valores.Length > 1)
            {
                // Types 1 to 6 all map to the same stacked DataBar symbology. Types 11 and 12 both
                // map to EAN128, and unknown numbers leave the symbology unchanged.
                switch (tipoSimbologia)
                {
                    case "1":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;
                        break;
                    case "2":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;
                        break;
                    case "3":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;
                        break;
                    case "4":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;
                        break;
                    case "5":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;
                        break;
                    case "6":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;
                        break;
                    case "7":
                        obj.Symbology = LabelObject.BarcodeSymbology.UPC_A;
                        break;
                    case "8":
                        obj.Symbology = LabelObject.BarcodeSymbology.UPC_E;
                        break;
                    case "9":
                        obj.Symbology = LabelObject.BarcodeSymbology.EAN13;
                        break;
                    case "10":
                        obj.Symbology = LabelObject.BarcodeSymbology.EAN8;
                        break;
                    case "11":
                        obj.Symbology = LabelObject.BarcodeSymbology.EAN128;
                        break;
                    case "12":
                        obj.Symbology = LabelObject.BarcodeSymbology.EAN128;
                        break;
                    default:
                        break;
                }
            }
            if (valores.Length > 2)
            {
                string ratio = valores[2].ToString();
                // The ratio has been scaled by 180/dpi and must be whole for Convert.ToInt16.
                // Otherwise the handler stops here, before the height and columns are read.
                obj.BarcodeRatio = Convert.ToInt16(ratio);
            }
            if (valores.Length > 3)
            {
                
            }
            if (valores.Length > 4)
            {
                string alturaDeCaracteres = valores[4].ToString();
                // Here the scaled height is stored directly, without PasarDePuntosaMilimetros, so
                // it has a different unit from the heights set by ^BC or ^B2.
                obj.BarcodeBarHeight = Convert.ToInt16(alturaDeCaracteres);
            }
            if (valores.Length > 5)
            {
                string numeroDeColumnas = valores[5].ToString();
                obj.Barcode2DColumns = Convert.ToInt16(numeroDeColumnas);
            }
            if (valores.Length > 6)
            {
                
            }

            return obj;
        }//funcionBR
        
        public LabelObject funcionBS(string atributo, LabelObject obj)
        {

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BS", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }
            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                string altura = valores[1].ToString();
                // As in ^BR, the height is the scaled number itself, and Convert.ToInt16 needs it
                // to be whole.
                obj.BarcodeBarHeight = Convert.ToInt16(altura);
            }
            if (valores.Length > 2)
            {
                string ratio = valores[2].ToString();
                obj.BarcodeRatio = Convert.ToInt16(ratio);
            }
            // Marks that the next ^FD continues the current barcode's data. The flag stays set
            // even if an argument above threw first, because the per-command catch skips only this
            // line.
            esExtensionDelCodigo = true;
            return obj;
        }//funcionBS
        
        public LabelObject funcionBT(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionBT
        
        public LabelObject funcionBU(string atributo, LabelObject obj)
        {
            // UPC_A with orientation, height and a check-digit flag at argument 4. The height is
            // stored without the millimetre conversion, and only an upper-case N turns the check
            // digit off.
            obj.Symbology = LabelObject.BarcodeSymbology.UPC_A;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BU", "").Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / this.dpi)).ToString();
                }
                catch { }
            if (valores.Length > 0)
            {
                string orientacion = valores[0].ToString();
                obj.Rotation = TraerRotacion(orientacion);
            }
            if (valores.Length > 1)
            {
                string altura = valores[1].ToString();
                obj.BarcodeBarHeight = Convert.ToInt16(altura);
            }
            if (valores.Length > 2) { }
            if (valores.Length > 3)
            { }
            //el siguiente parametro es el que me indica si se ha de calcular el digito de control o no
            if (valores.Length > 4)
            {
                if (valores[4].ToString().Equals("N"))
                    obj.BarcodeCheckDigit = false;
                else
                    obj.BarcodeCheckDigit = true;
            }
            if (valores.Length > 5)
            { }

            return obj;
        }//funcionBU
        
        public LabelObject funcionBX(string atributo, LabelObject obj)
        {

            /*este codigo tiene tres posibles valores de iniciación
             IDENTIFIER
            -----------
            X',': ECC
            X: ECC
            X'72',' : 3-digit
            X': Numeric, 
            X': Alphanumeric
            
             LOCATION (tal cual el identificador 2)
            ------------
            
             ORIENTATION1 (tal cual el identificador 2)
            --------------------------------------
             
             DIMENSIONAL HEIGHT
            ------------------------
             1Dot, L 
            DimensionalHeight = 1..10132
             I ' ' 

            Dot = Dimensional Height/invalid input
            Dot, =1.0
            Dot,0=1.0
            Dot,1=1.1
            Dot,9=1.9

             SEGMENT WIDTH
            -------------
             2Dot, L 
            SegmentWidth = 2...84, even only
            SegmentWidth = SegmentHeight
             String 

            Dot = 28 if width is greater than 28;
            otherwise, SegmentWidth = SegmentHeight
            Dot,=2.0

             QUALITY
            --------
             3, L
            Quality = 400...599
             String 
            Quality = 0 if invalid; else use input

             WAND TYPE
             ---------
             4, U 
             A,C 
            WandType = 1 / Automatic Wand Settings = 1;  (tal cual y como el orientation)

             PRIMARY SIGNAL ELEMENT
             ----------------------
             5, U
             D,N,I
            PrimarySignalElement = 1 / Dark; PrimarySignalElement = 2 / Normal ';
            PrimarySignalElement = 3 / Inverse (En este caso la imagen negativa se hace blanco).
            
             BRUSH STROKE
             ------------
             6, U 
             A,C
             BrushStroke = 1 /automatic brush stroke (Esto es seleccionable)
            BrushStroke = 2 / minimum brush stroke

             CUSTOMER SEGMENT CONFIGURATION
             ------------------
             7,
             Optional and unsupported
             */
            String[] valores = atributo.Replace("^BX", "").Split(new char[] { ',' });
            obj.Symbology = LabelObject.BarcodeSymbology.DataMatrix;
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            // The error level is taken from argument 2 before the scaling loop, so a value such as
            // "200" is kept as written.
            if (valores.Length > 2)
                obj.Code2DErrorLevel = valores[2].ToString();

            for (int i = 0; i < valores.Length; i++)
                try
                {
                    // This loop uses a fixed divisor of 300 instead of dpi. For example, "20"
                    // becomes 12 at any resolution.
                    valores[i] = Convert.ToDouble((Convert.ToDouble(valores[i]) * 180 / 300)).ToString();
                }
                catch { }


            
            if (valores.Length > 0)
                obj.Rotation = TraerRotacion(valores[0]);
            
            if (valores.Length > 1)
            {
                string ancho = valores[1].ToString();
                // Argument 1 becomes the bar width after that fixed scaling. In the sample under
                // funcionFC, ",20,200,,,,,,6" gives a width of 12 and a blank orientation, which
                // maps to r0.
                obj.BarcodeBarWidth = Convert.ToSingle(ancho);
            }
            
            if (valores.Length > 3)
            {
                try
                {
                    string caracteresAdicionales = valores[3].ToString();
                    // When argument 3 exists it replaces the level taken from argument 2 with its
                    // own text, as it stands after the scaling loop.
                    obj.Code2DErrorLevel = caracteresAdicionales;
                }
                catch { }

            }
            if (valores.Length > 4)
            { }
            if (valores.Length > 5)
            { }
            return obj;
        }//funcionBX
        
        /// <summary>
        /// Sets the module width, ratio and height. It also marks the object as a formula barcode,
        /// so a chunk holding only ^BY, such as the first line of the sample under funcionB9,
        /// passes convertir's filter.
        /// </summary>
        public LabelObject funcionBY(string atributo, LabelObject obj)
        {
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            String[] valores = atributo.Replace("^BY", "").Split(new char[] { ',' });
            decimal calculoDeValorDeBarcode = new decimal();
            for (int i = 0; i < valores.Length; i++)
                try
                {
                    // Parses and reformats each argument as a decimal. Arguments that cannot be
                    // parsed stay as text and make the conversions below throw.
                    valores[i] = Convert.ToDecimal(valores[i]).ToString();
                }
                catch { }
            if (valores.Length > 0)
            {
                // Width = value*180/dpi, then Convert.ToInt32 on a decimal rounds ties to even.
                // ^BY2 gives 1.2, stored as 1, at dpi 300 and 1.77, stored as 2, at dpi 203.
                calculoDeValorDeBarcode = Convert.ToDecimal(valores[0]) * Convert.ToDecimal(180) / this.dpi;
                obj.BarcodeBarWidth = Convert.ToInt32(calculoDeValorDeBarcode);
            }
            if (valores.Length > 1)
            {
                try
                {
                    double ratio = Convert.ToDouble(valores[1]);
                    // The ratio keeps its fraction: "3.0" at dpi 300 becomes 1.8.
                    obj.BarcodeRatio = Convert.ToDouble(ratio * 180 / this.dpi);
                }
                catch { }
            }
            if (valores.Length > 2)
            {
                try
                {
                    // The height is divided by 7 and then scaled by 180/dpi. "60" at dpi 300 gives
                    // 60/7*0.6 ≈ 5.14, stored as 5.
                    decimal altura = Convert.ToDecimal(valores[2]) / new decimal(7) * Convert.ToDecimal(180) / this.dpi;
                    obj.BarcodeBarHeight = Convert.ToInt32(altura);
                }
                catch { }
            }
            return obj;
        }//funcionBY

        public LabelObject funcionBZ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionBZ


        #endregion

        #region "(C) Comandos de gráficos"
        public LabelObject funcionCC(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCC
        
        public LabelObject funcionCD(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCD
        
        public LabelObject funcionCCbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCC
       
        public LabelObject funcionCDbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCD

        #endregion

        #region "(C) Comandos de configuración"
        public LabelObject funcionCF(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCF
       
        public LabelObject funcionCI(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCI
       
        public LabelObject funcionCM(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCM
       
        public LabelObject funcionCO(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCO
       
        public LabelObject funcionCTbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCT
       
        public LabelObject funcionCT(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCT
        
        public LabelObject funcionCV(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCV
       
        public LabelObject funcionCW(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionCW
        #endregion

        #region "(D) Descargar comandos"
        public LabelObject funcionDBbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionDB
       
        public LabelObject funcionDEbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionDE
       
        public LabelObject funcionDF(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionDF
       
        /// <summary>
        /// Builds an image from a tilde download. Expected text has the form
        /// name.GRF,total,perRow,:Z64:data:check. The data after ":Z64:" is decoded, and the
        /// preceding arguments give the name and the byte counts.
        /// </summary>
        public LabelObject funcionDGbis(string atributo, LabelObject obj)
        {
            obj.FieldType = LabelObject.FieldTypes.Fixed;
            obj.FieldClass = LabelObject.FieldClasses.Image;
            bool esComprimido = false;
            // The flag checks for "Z64:" anywhere in the text. The decoder unpacks compressed data
            // only when this flag is true.
            if (atributo.Contains("Z64:"))
                esComprimido = true;
             
            
            // Everything after ":Z64:" becomes the image text, still including the trailing
            // ":check" part that ConvertStringToBitmap expects.
            int indice = atributo.IndexOf(":Z64:");
            string imagenDepurada = atributo.Substring(indice + 5, atributo.Length - (indice + 5));
            
            // Removing ":Z64:" and the data leaves the header. Splitting it on commas puts the
            // name in slot 0, the total byte count in 1 and the bytes per row in 2.
            string[] valores = atributo.Replace(":Z64:" + imagenDepurada, string.Empty).Split(new char[] { ',' });
            valores[0] = valores[0].Replace(".GRF", string.Empty);
            valores[0] = valores[0].Replace("^DGR:", string.Empty);
            obj.VariableName = valores[0];
            int totalBytes = Convert.ToInt32(valores[1]);
            int TotalBytesPorFila = Convert.ToInt32(valores[2]);

            // Calls the overload that also takes the object. That overload already scales the
            // bitmap by 180/dpi and stores a BMP base64 copy in ImagePath with the [DATA] prefix.
            Bitmap bit = ConvertStringToBitmap(totalBytes, TotalBytesPorFila, imagenDepurada, esComprimido, obj.VariableName, obj);
                // Multiplying by dpi/180 undoes the decoder's scaling. For example, 50 bytes per
                // row gives 400 pixels, the decoder shrinks that to 240 at dpi 300, and
                // 240*300/180 restores 400.
                int anchoImagen = Convert.ToInt32(Convert.ToDouble(bit.Width * dpi / 180f));
                int largoImagen = Convert.ToInt32(Convert.ToDouble(bit.Height * dpi / 180f));


                obj.WidthSize = anchoImagen;
                obj.HeightSize = largoImagen;

                Size maximo = new Size(Convert.ToInt32(obj.WidthSize), Convert.ToInt32(obj.HeightSize));
                // When decoding fails the bitmap is null, so bit.Width above throws and the
                // per-command catch ends this handler with the class already set to Image.
                obj.Bitmap = (Bitmap)ResizePicture(bit, maximo);
            




            return obj;
        }//funcionDG
       
        /// <summary>
        /// Caret form of the download. It decodes and sizes the image exactly as funcionDGbis does,
        /// and also stores a JPEG copy for persistence.
        /// </summary>
        public LabelObject funcionDG(string atributo, LabelObject obj)
        {
            obj.FieldType = LabelObject.FieldTypes.Fixed;
            obj.FieldClass = LabelObject.FieldClasses.Image;
            bool esComprimido = false;
            if (atributo.Contains("Z64:"))
                esComprimido = true;


            int indice = atributo.IndexOf(":Z64:");
            string imagenDepurada = atributo.Substring(indice + 5, atributo.Length - (indice + 5));

            string[] valores = atributo.Replace(":Z64:" + imagenDepurada, string.Empty).Split(new char[] { ',' });
            valores[0] = valores[0].Replace(".GRF", string.Empty);
            valores[0] = valores[0].Replace("^DGR:", string.Empty);
            obj.VariableName = valores[0];

            int totalBytes = Convert.ToInt32(valores[1]);
            int TotalBytesPorFila = Convert.ToInt32(valores[2]);

            Bitmap bit = ConvertStringToBitmap(totalBytes, TotalBytesPorFila, imagenDepurada, esComprimido, obj.VariableName, obj);

                int anchoImagen = Convert.ToInt32(Convert.ToDouble(bit.Width * dpi / 180f));
                int largoImagen = Convert.ToInt32(Convert.ToDouble(bit.Height * dpi / 180f));


                Size maximo = new Size(anchoImagen, largoImagen);
                // The resized bitmap replaces the decoded one, so Bitmap and ImagePath below both
                // describe the restored size.
                bit = (Bitmap)ResizePicture(bit, maximo);

                using (MemoryStream ms = new MemoryStream())
                using (Bitmap bmptemp = new Bitmap(bit))
                {
                    // Saves a copy of the bitmap as JPEG. The base64 of the full stream, with the
                    // [DATA] prefix, replaces the BMP copy the decoder stored in ImagePath.
                    bmptemp.Save(ms, ImageFormat.Jpeg);

                    string base64 = Convert.ToBase64String(ms.ToArray()); //Get Base64
                    obj.ImagePath = "[DATA]"+base64;
                }

                obj.WidthSize = anchoImagen;
                obj.HeightSize = largoImagen;

                obj.Bitmap = bit;
            




            return obj;
        }//funcionDG
        
        public LabelObject funcionDNbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionDN
       
        public LabelObject funcionDSbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionDS
       
        public LabelObject funcionDTbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionDT
       
        public LabelObject funcionDUbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionDU
        
        public LabelObject funcionDYbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionDY
        
        public LabelObject funcionEGbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionEG
        #endregion

        #region "(F) x Comandos de campo"
        #region "(F) 1 de 6 Comandos"
        public LabelObject funcionFB(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionFB
        #endregion
        #region "(F) 2 de 6 Comandos"
        /// <summary>
        /// Marks the object as a date/time text field and stores the ^FC arguments for the next
        /// ^FD. The sample above shows the kind of label this handles.
        /// </summary>
        public LabelObject funcionFC(string atributo, LabelObject obj)
        {
            /*
             ^FWB
            ^FO139,520^BX,20,200,,,,,,6
            ^FD1F03010177867608122020HN774V0YI3D54530^FS
            ^FO245,520^AC,20,27^FDTS:30JAN14 15:40^FS
            */
            //hay que recoger la información y añadirla a la información que está en el objeto actual
            obj.FieldClass = LabelObject.FieldClasses.Text;
            obj.FieldType = LabelObject.FieldTypes.Datetime;

            String[] valores = atributo.Replace("^FC", "").Split(new char[] { ',' });

            // For example, "^FC%" leaves a single separator "%". The next ^FD turns "%d/%m/%y"
            // into "d/m/y" before it is parsed as a date pattern.
            this.clockSeparator = valores;
            
            return obj;
        }//funcionFC
        
        public LabelObject funcionFD(string atributo, LabelObject obj)
        {

            string cadena = atributo.Replace("^FD", "");
            // Blank data, made only of spaces, becomes the literal "<EMPTY>". Because cadena is
            // never null here, the null test only guards the empty string.
            string cadenSinEspacios = cadena.Replace(" ", "");
            bool salirDeFuncion = false;
            if ((cadena == null || cadena == string.Empty || cadenSinEspacios.Length == 0))
            {
                cadena = "<EMPTY>";
            }
            else if (cadena.Contains(">"))
            {
                #region "correctores de caracteres de información"
                // Each '>' is dropped together with the character right after it. For example,
                // ">;12>6AB" gives "12AB", and ">:ABC" gives "ABC".
                string texto = "";
                bool esCaracterIgnorable = false;
                for (int i = 0; i < cadena.ToCharArray().Length; i++)
                {
                    if (cadena.ToCharArray()[i].Equals('>'))
                        esCaracterIgnorable = true;
                    else
                    {
                        if (!esCaracterIgnorable)
                            texto = texto + cadena.ToCharArray()[i].ToString();
                        else
                            esCaracterIgnorable = false;
                    }
                }
                cadena = texto;
                #endregion
            }

            // A pending ^FN key swaps obj for the object stored under that key. The rest of this
            // method then writes the data into that stored object, which carries the position and
            // font from the chunk that registered it.
            if (recogerObjetoDelDiccionario && keyARecoger != string.Empty)
            {
                obj = dicObjBBDD[keyARecoger];
                obj.TextValue = cadena;
                obj.TextValueCalculated = cadena;
                recogerObjetoDelDiccionario = false;
                keyARecoger = string.Empty;
                salirDeFuncion = true;
            }

            // The ^BS flag is cleared here even when the object is not EAN13. Only EAN13 objects
            // switch to CODE_EAN13_5 and have the data appended.
            if (esExtensionDelCodigo)
            {
                //ESTO ES PARA EL CODIGO EAN128 y el codigo EAN13 con extension de dos caracteres
                if (obj.Symbology == LabelObject.BarcodeSymbology.EAN13)
                {
                    obj.Symbology = LabelObject.BarcodeSymbology.CODE_EAN13_5;
                    obj.TextValue = obj.TextValue + cadena;
                    obj.TextValueCalculated = obj.TextValueCalculated + cadena;
                }

                esExtensionDelCodigo = false;
                salirDeFuncion = true;
            }
            
            // Date fields return early. The data, with the ^FC separators removed, is read as a
            // date pattern, and the text is that pattern applied to the current time.
            if (clockSeparator != null && clockSeparator.Length > 0)
            {
                DateTime time = DateTime.Now;
                for (int i = 0; i < clockSeparator.Length; i++)
                {
                    cadena = cadena.Replace(clockSeparator[i], string.Empty);
                }
                obj.FieldClass = LabelObject.FieldClasses.Text;
                obj.FieldType = LabelObject.FieldTypes.Datetime;
                // formatoDeFecha turns letters such as d, m, y and S into .NET specifiers. For
                // example, "d/m/y" becomes "dd/MM/yy".
                obj.DateTimeFormat = formatoDeFecha(cadena);
                try
                {
                    // Rendered with the es-US culture. Any exception leaves the previous text in
                    // place and still ends the ^FC state below.
                    string fecha = ParsePieceDate(time, obj.DateTimeFormat, new CultureInfo("es-US"));
                    obj.TextValue = fecha;
                    obj.TextValueCalculated = fecha;
                }
                catch { }

                salirDeFuncion = true;
                clockSeparator = null;
                return obj;
            }

            // Barcode data loses the characters > ; : ( and ). For example, "(01)123" is stored as
            // "01123".
            if (obj.FieldClass == LabelObject.FieldClasses.Barcode)
            {
                cadena = cadena.Replace(">", string.Empty);
                cadena = cadena.Replace(";", string.Empty);
                cadena = cadena.Replace(":", string.Empty);
                cadena = cadena.Replace("(", string.Empty);
                cadena = cadena.Replace(")", string.Empty);

                obj.TextValue = cadena;
                obj.TextValueCalculated = cadena;


                salirDeFuncion = true;
            }

            // An object with no class yet becomes variable text. When the last object already in
            // the result is a formula barcode, the data goes to that barcode instead.
            if (obj.FieldClass == LabelObject.FieldClasses.None)
            {
                obj.FieldType = LabelObject.FieldTypes.Variable;
                obj.FieldClass = LabelObject.FieldClasses.Text;
                obj.TextValue = cadena;
                obj.TextValueCalculated = cadena;

                // For example, the chunk "^FO10,20^BCN,100,Y" adds a Code128 object. A following
                // chunk "^FD12345" then sets that object's text, and this chunk adds nothing.
                if (lstBaseObject.Count > 0)
                    if (lstBaseObject[lstBaseObject.Count - 1].FieldClass == LabelObject.FieldClasses.Barcode && lstBaseObject[lstBaseObject.Count - 1].FieldType == LabelObject.FieldTypes.Formula)
                    {
                        lstBaseObject[lstBaseObject.Count - 1].TextValue = cadena;
                        lstBaseObject[lstBaseObject.Count - 1].TextValueCalculated = cadena;
                        // A null return tells convertir to add nothing. Later commands in this
                        // chunk then throw on the null object and are skipped by the per-command
                        // catch.
                        return null;
                    }
                salirDeFuncion = true;
            }

            // Text objects that no branch above has handled get the data as it stands after the
            // '>' filtering.
            if (obj.FieldClass == LabelObject.FieldClasses.Text && !salirDeFuncion)
            {
                obj.TextValue = cadena;
                obj.TextValueCalculated = cadena; salirDeFuncion = true;
            }

            // A 13-character EAN13 value keeps its first 12 characters, so "1234567890128" is
            // stored as "123456789012". Every other case stores the whole data.
            if (obj.FieldClass == LabelObject.FieldClasses.Barcode && cadena.Length == 13 && obj.Symbology == LabelObject.BarcodeSymbology.EAN13)
            {
                obj.TextValue = cadena.Substring(0, 12);
                obj.TextValueCalculated = cadena.Substring(0, 12);
            }
            else
            {
                obj.TextValue = cadena;
                obj.TextValueCalculated = cadena;
            }





            return obj;
        }//funcionFD
        
        public LabelObject funcionFH(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionFH
#endregion
        #region "(F) 3 de 6 Comandos"
        public LabelObject funcionFM(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionFM
        
        /// <summary>
        /// Registers the field under its key, or marks it for retrieval by the next ^FD when the
        /// key is already known.
        /// </summary>
        public LabelObject funcionFN(string atributo, LabelObject obj)
        {
            // Only the caret is removed, so "^FN1" becomes the key "FN1" and also the variable
            // name. convertir later replaces that name.
            string key = atributo.Replace("^", string.Empty);
            if (!this.dicObjBBDD.ContainsKey(key))
            {
                obj.VariableName = key;
                this.dicObjBBDD.Add(key, obj);
            }
            else
            {
                // The object built by this chunk up to now is not merged into the stored one. Only
                // the following ^FD switches to the stored object.
                recogerObjetoDelDiccionario = true;
                keyARecoger = key;
            }
            return obj;
        }//funcionFN
        #endregion
        #region "(F) 4 de 6 Comandos"
        /// <summary>
        /// Sets the field origin. Each coordinate is multiplied by dpi/180 with integer division
        /// and then converted with PasarDePuntosaMilimetros. At dpi 300, ^FO50,100 gives 83 and
        /// 166, and then 21 and 41.
        /// </summary>
        public LabelObject funcionFO(string atributo, LabelObject obj)
        {
            String[] valores = atributo.Replace("^FO", "").Split(new char[] { ',' });
            // Convert.ToInt16 limits the raw values to the Int16 range. A missing or fractional
            // coordinate throws and leaves the position unchanged.
            valores[0] = Convert.ToString(Convert.ToInt16(valores[0]) * dpi / 180);
            valores[1] = Convert.ToString(Convert.ToInt16(valores[1]) * dpi / 180);
            valores[0] = Convert.ToInt32(Math.Round(Convert.ToDecimal(valores[0]), 0)).ToString();
            valores[1] = Convert.ToInt32(Math.Round(Convert.ToDecimal(valores[1]), 0)).ToString();
            // The integer overload is used here. It works out to points*25.4/102, so 83 gives
            // 20.67, which Convert.ToInt32 rounds to 21.
            obj.PositionX = Convert.ToInt16(this.PasarDePuntosaMilimetros(Convert.ToDouble(valores[0]), this.dpi));
            obj.PositionY = Convert.ToInt16(this.PasarDePuntosaMilimetros(Convert.ToDouble(valores[1]), this.dpi));

            // Saves the converted origin so that later objects without a position, and
            // ponerPosicionGuardada, can reuse it.
            lstPosicionPrevia.Clear();
            lstPosicionPrevia.Add(Convert.ToInt16(obj.PositionX));
            lstPosicionPrevia.Add(Convert.ToInt16(obj.PositionY));

            return obj;
        }//funcionFO
        
        public LabelObject funcionFP(string atributo, LabelObject obj)
        {
            
            return obj;
        }//funcionFP
        
        public LabelObject funcionFR(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionFR
        
        public LabelObject funcionFS(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionFS

        /// <summary>
        /// Applies the same conversion as ^FO, but only when the object has no position yet. It
        /// also copies the result into AnclaX and AnclaY, and it does not update lstPosicionPrevia.
        /// </summary>
        public LabelObject funcionFT(string atributo, LabelObject obj,ref bool yaHaEntrado)
        {
            // Because 0,0 means "not set", a ^FO earlier in the chunk takes priority. An origin
            // that really converts to 0,0 is treated as unset.
            if(obj.PositionX==0 && obj.PositionY==0)
            {
                String[] valores = atributo.Replace("^FT", "").Split(new char[] { ',' });
                valores[0] = Convert.ToString(Convert.ToInt16(valores[0]) * dpi / 180);
                valores[1] = Convert.ToString(Convert.ToInt16(valores[1]) * dpi / 180);
                valores[0] = Convert.ToInt32(Math.Round(Convert.ToDecimal(valores[0]), 0)).ToString();
                valores[1] = Convert.ToInt32(Math.Round(Convert.ToDecimal(valores[1]), 0)).ToString();
                obj.PositionX = Convert.ToInt16(this.PasarDePuntosaMilimetros(Convert.ToDouble(valores[0]), this.dpi));
                obj.PositionY = Convert.ToInt16(this.PasarDePuntosaMilimetros(Convert.ToDouble(valores[1]), this.dpi));
                obj.AnclaX = Convert.ToSingle(obj.PositionX);
                obj.AnclaY = Convert.ToSingle(obj.PositionY);
            }
            
            
            return obj;
        }//funcionFT
       
        public LabelObject funcionFV(string atributo, LabelObject obj)
        {
            // Formula barcodes keep their class. Anything else becomes variable text, and the
            // whole remainder of the command becomes its value.
            if (obj.FieldType != LabelObject.FieldTypes.Formula || obj.FieldClass != LabelObject.FieldClasses.Barcode)
            {
                obj.FieldType = LabelObject.FieldTypes.Variable;
                obj.FieldClass = LabelObject.FieldClasses.Text;
            }
            String valor = atributo.Replace("^FV", "");

            obj.TextValue = valor;
            obj.TextValueCalculated = valor;
            return obj;
        }//funcionFV
        
        public LabelObject funcionFW(string atributo, LabelObject obj)
        {
            String rotacion = atributo.Replace("^FW", "");
            LabelObject.RotationAngle rotacionInterpretada = TraerRotacion(rotacion);
            // Sets the rotation only on the reader field. The current object's rotation is left as
            // it was.
            rotacionDeLaEtiqueta = rotacionInterpretada;
            
            return obj;
        }//funcionFW
        
        public LabelObject funcionFX(string atributo, LabelObject obj)
        {
            String valor = atributo.Replace("^FX", "");
            obj.FieldType = LabelObject.FieldTypes.Fixed;
            obj.FieldClass = LabelObject.FieldClasses.Text;
            obj.TextValue = valor;
            obj.TextValueCalculated = valor;
            // The comment text becomes a fixed text object that is not printed. Because its class
            // is Text, convertir keeps it in the result.
            obj.Print = false;
            return obj;
        }//funcionFX
#endregion
#endregion

        #region "(G) Comandos de gráficos"
        /// <summary>
        /// Unlike the barcode handlers, box arguments are multiplied by dpi/180. At dpi 300,
        /// "200,100,3" becomes 333.33, 166.67 and 5.
        /// </summary>
        public LabelObject funcionGB(string atributo, LabelObject obj)
        {
            //^FO50,50^GB200,100,3,B,0^FS
            String[] valores = atributo.Replace("^GB", string.Empty).Split(new char[] { ',' });

            for (int i = 0; i < valores.Length; i++)
            {
                try
                {
                    valores[i] = Convert.ToDouble(Convert.ToDouble(valores[i]) * dpi / 180).ToString();
                }
                catch { }
            }
            if (valores.Length > 0)
            {                
                // The scaled width goes through the controller's separator conversion before being
                // parsed. This Length is replaced below when a height argument exists.
                String ancho = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(valores[0].ToString());
                obj.Length = Convert.ToDouble(ancho);
            }
            if (valores.Length > 1)
            {

                // Both sizes are rounded to whole numbers: 333.33 becomes 333 and 166.67 becomes
                // 167.
                int valAncho = Convert.ToInt16(Convert.ToDouble(valores[0].ToString()));
                int valAltura = Convert.ToInt16(Convert.ToDouble(valores[1].ToString()));

                // A zero height gives a horizontal line and a zero width gives a vertical line.
                // Anything else gives a frame, so "200,100,3" becomes a 333 by 167 frame.
                if (valAltura == 0 && valAncho > 0)
                {
                    //tenemos una línea horizontal
                    obj.FieldType = LabelObject.FieldTypes.Fixed;
                    obj.FieldClass = LabelObject.FieldClasses.Line;
                    obj.Length = Convert.ToDouble(valAncho);
                }
                else if (valAncho == 0 && valAltura > 0)
                {
                    #region "código"
                    // A vertical line is stored with its height as Length, a BoxHeight of 1, and
                    // rotation r90 from the check at the end of the method.
                    valAncho = 1;
                    obj.FieldType = LabelObject.FieldTypes.Fixed;
                    obj.FieldClass = LabelObject.FieldClasses.Line;
                    obj.Length = Convert.ToDouble(valAltura);
                    obj.BoxHeight = Convert.ToDouble(valAncho);
                    #endregion
                }
                else
                {
                    obj.FieldType = LabelObject.FieldTypes.Fixed;
                    obj.FieldClass = LabelObject.FieldClasses.Frame;
                    obj.BoxHeight = Convert.ToDouble(valAltura);
                    obj.Length = Convert.ToDouble(valAncho);
                }
            }
            if (valores.Length > 2)
            {
                int grosor = Convert.ToInt16(Convert.ToDouble(valores[2].ToString()));
                obj.Thickness = Convert.ToDouble(grosor);
            }

            // A zero width scales to "0", because 0*dpi/180 prints as "0", so only that case is
            // rotated 90 degrees.
            if (valores[0].Equals("0"))
                obj.Rotation = LabelObject.RotationAngle.r90;
            else
                obj.Rotation = LabelObject.RotationAngle.r0;

            return obj;
        }//funcionGB
       
        /// <summary>
        /// Draws a circle: the diameter sets both Length and BoxHeight. Both arguments are scaled
        /// by 180/dpi, so "100,3" at dpi 300 gives a diameter of 60 and a thickness of 2.
        /// </summary>
        public LabelObject funcionGC(string atributo, LabelObject obj)
        {

            string cadena = atributo.Replace("^GC", string.Empty);
            obj.FieldClass = LabelObject.FieldClasses.Ellipse;
            obj.FieldType = LabelObject.FieldTypes.Fixed;
          
            String[] valores = cadena.Split(new char[] { ',' });

            for (int i = 0; i < valores.Length; i++)
            {
                try
                {
                    valores[i] = Convert.ToDouble(Convert.ToDouble(valores[i]) * 180 / this.dpi).ToString();
                }
                catch { }
            }

            if (valores.Length > 0)
            {
                int diemetro = Convert.ToInt32(Convert.ToDouble(valores[0].ToString()));
                obj.Length = diemetro;
                obj.BoxHeight = diemetro;
            }
            if (valores.Length > 1)
            {
                int grosor = Convert.ToInt32(Convert.ToDouble(valores[1].ToString()));
                obj.Thickness = grosor;
            }

            return obj;
        }//funcionGC
        
        public LabelObject funcionGD(string atributo, LabelObject obj)
        {
            string cadena = atributo.Replace("^GD", string.Empty);
            obj.FieldClass = LabelObject.FieldClasses.Line;
            obj.FieldType = LabelObject.FieldTypes.Fixed;
            String[] valores = cadena.Split(new char[] { ',' });
            for (int i = 0; i < valores.Length; i++)
            {
                try
                {
                    // Arguments are scaled by 180/dpi. Fewer than three arguments make the reads
                    // below throw, leaving a Line with no size.
                    valores[i] = Convert.ToDouble(Convert.ToDouble(valores[i]) * 180 / this.dpi).ToString();
                }
                catch { }
            }

                int ancho = Convert.ToInt32(Convert.ToDouble(valores[0]));
                // After the 180/dpi scaling, width and height are multiplied again by 180/117.51.
                // "100,50,2" at dpi 300 gives 60 and then 92, 30 and then 46, and a thickness of
                // 1.
                ancho = Convert.ToInt32(ancho * 180 / 117.51);
                int alto = Convert.ToInt32(Convert.ToDouble(valores[1]));
                alto = Convert.ToInt32(alto * 180 / 117.51);
                int grosor = Convert.ToInt32(Convert.ToDouble(valores[2]));




                obj.BoxHeight = alto;
                obj.Length = ancho;
                obj.Thickness = grosor;

            return obj;
        }//funcionGD
       
        public LabelObject funcionGE(string atributo, LabelObject obj)
        {
            string cadena = atributo.Replace("^GE", string.Empty);
            obj.FieldClass = LabelObject.FieldClasses.Ellipse;
            obj.FieldType = LabelObject.FieldTypes.Fixed;
            String[] valores = cadena.Split(new char[] { ',' });
            if (valores.Length > 0)
            {
                // Ellipse sizes are not scaled. The double is turned back into text, so only whole
                // values pass Convert.ToInt32: "100" works and "100.5" throws.
                int ancho = Convert.ToInt32(Convert.ToDouble(valores[0]).ToString());
                 obj.Length = ancho;
            }
            if (valores.Length > 1)
            {
                int alto = Convert.ToInt32(Convert.ToDouble(valores[1]).ToString());
                 obj.BoxHeight = alto;
            }
            if (valores.Length > 2)
            {
                int grosor = Convert.ToInt32(Convert.ToInt16(Convert.ToDouble(valores[2])).ToString());
                obj.Thickness = grosor;
            }
            
            return obj;
        }//funcionGE
        
        public LabelObject funcionGF(string atributo, LabelObject obj)
        {
            try
            {
                // ^GFA carries compressed ASCII data and is decoded much like ^DG. ^GFB takes its
                // bytes from diccionarioImagen. Any other ^GF form skips both branches.
                if (atributo.StartsWith("^GFA"))
                {
                    obj.FieldType = LabelObject.FieldTypes.Fixed;
                    obj.FieldClass = LabelObject.FieldClasses.Image;
                    bool esComprimido = false;
                    if (atributo.Contains("Z64:"))
                        esComprimido = true;

                    // For "^GFA,1000,1000,25,:Z64:data:check", the image text is "data:check". The
                    // header splits into "^GFA", "1000", "1000", "25" and "".
                    int indice = atributo.IndexOf(":Z64:");
                    string imagenDepurada = atributo.Substring(indice + 5, atributo.Length - (indice + 5));
                    string[] valores = atributo.Replace(":Z64:" + imagenDepurada, string.Empty).Split(new char[] { ',' });
                    // With the prefix removed, slot 0 is usually empty, so a generated name such
                    // as obj3 is used.
                    valores[0] = valores[0].Replace("^GFA", string.Empty);
                    valores[0] = valores[0].Replace("^DGR:", string.Empty);
                    obj.VariableName = valores[0];
                    if (obj.VariableName == string.Empty)
                    {
                        obj.VariableName = this.getNewNombreVariable();
                    }
                    // Slot 2 gives the total bytes and slot 3 the bytes per row. The example gives
                    // a bitmap 25*8 = 200 pixels wide and 1000/25 = 40 rows high, before the
                    // decoder scales it by 180/dpi.
                    int totalBytes = Convert.ToInt32(valores[2]);
                    int TotalBytesPorFila = Convert.ToInt32(valores[3]);


                    #region "interpretación de la imagen"
                    // Round-tripping through ASCII leaves ASCII text unchanged and turns any other
                    // character into '?'.
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(imagenDepurada);
                    String cad =
                                    System.Text.Encoding.ASCII.GetString(bytes, 0,
                                   bytes.Length);
                    Bitmap bit = ConvertStringToBitmap(totalBytes, TotalBytesPorFila, cad, esComprimido, obj.VariableName, obj);
                    int anchoImagen = Convert.ToInt32(Convert.ToDouble(bit.Width));
                    int largoImagen = Convert.ToInt32(Convert.ToDouble(bit.Height));

                    // The target is the bitmap's own size, so this step copies the image onto a
                    // white canvas of the same size.
                    Size maximo = new Size(anchoImagen, largoImagen);
                    bit = (Bitmap)ResizePicture(bit, maximo);
                    using (MemoryStream ms = new MemoryStream())
                    using (Bitmap bmptemp = new Bitmap(bit))
                    {
                        bmptemp.Save(ms, ImageFormat.Jpeg);

                        // ImagePath is set to the bare base64 of the JPEG buffer, with no [DATA]
                        // prefix, replacing the copy the decoder stored.
                        string base64 = Convert.ToBase64String(ms.GetBuffer()); //Get Base64
                        obj.ImagePath = base64;
                    }
                    obj.WidthSize = anchoImagen;
                    obj.HeightSize = largoImagen;

                    obj.Bitmap = bit;

                    obj.FieldType = LabelObject.FieldTypes.Fixed;
                    obj.FieldClass = LabelObject.FieldClasses.Image;
                    #endregion


                    return obj;
                }
                // After "^GFB," is removed, slot 0 holds the total byte count and slot 2 the bytes
                // per row.
                if (atributo.StartsWith("^GFB"))
                {
                    obj.FieldType = LabelObject.FieldTypes.Fixed;
                    obj.FieldClass = LabelObject.FieldClasses.Image;
                    atributo = atributo.Replace("^GFB,", "");
                    String[] valoresBinarios = atributo.Split(new char[] { ',' });
                    // The counter advances for every ^GFB, even when no data is stored under the
                    // resulting key.
                    contadorDeImagenesBinaria++;
                    string claveImagen = "imagen_" + contadorDeImagenesBinaria.ToString();
                    if (diccionarioImagen.ContainsKey(claveImagen))
                    {
                        byte[] datosImagen = diccionarioImagen[claveImagen];
                        int totalBytesBinarios = Convert.ToInt32(valoresBinarios[0]);
                        int bytesPorFilaBinarios = Convert.ToInt32(valoresBinarios[2]);
                        if (obj.VariableName == string.Empty)
                        {
                            obj.VariableName = this.getNewNombreVariable();
                        }
                        try
                        {
                            Bitmap imagenBinaria = ConvertStringToBitmap2(totalBytesBinarios, bytesPorFilaBinarios, datosImagen, false, obj.VariableName, obj);
                            // The image is shrunk by 180/dpi and then by 0.8. A 400-pixel-wide
                            // image at dpi 300 becomes 400*180/300 = 240, and then 192.
                            Size tamanoBinario = new Size(Convert.ToInt32(imagenBinaria.Width * 180 / dpi * 0.8), Convert.ToInt32(imagenBinaria.Height * 180 / dpi * 0.8));
                            imagenBinaria = (Bitmap)ResizePicture(imagenBinaria, tamanoBinario);
                            using (MemoryStream ms = new MemoryStream())
                            using (Bitmap bmptemp = new Bitmap(imagenBinaria))
                            {
                                bmptemp.Save(ms, ImageFormat.Bmp);

                                string base64 = Convert.ToBase64String(ms.GetBuffer());
                                obj.ImagePath = "[DATA]" + base64;
                            }
                            obj.WidthSize = imagenBinaria.Width;
                            obj.HeightSize = imagenBinaria.Height;
                            obj.Bitmap = imagenBinaria;
                            obj.FieldClass = LabelObject.FieldClasses.Image;
                        }
                        catch { }
                        obj.Print = true;
                        // The object is added to the result here, before convertir's defaults
                        // pass, so it still gets a name and default colour and alignment.
                        lstBaseObject.Add(obj);
                    }
                }
                // Every ^GF that is not ^GFA, ^GFB included, returns a fresh LabelObject. Settings
                // made earlier in the chunk are not returned; only ^GFB's direct add keeps its
                // image.
                return new LabelObject();
            }
            catch
            {
                // Any exception in the branches above returns the object in whatever state it
                // reached.
                return obj;
            }
        }//funcionGF
        
        public LabelObject funcionGS(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionGS
        #endregion

        #region "HeaderId Comandos"
        public LabelObject funcionHBbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHB
       
        public LabelObject funcionHDbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHD
       
        public LabelObject funcionHF(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHF
       
        public LabelObject funcionHG(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHG
       
        public LabelObject funcionHH(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHH
       
        public LabelObject funcionHIbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHI
       
        public LabelObject funcionHMbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHM
       
        public LabelObject funcionHSbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHS
       
        public LabelObject funcionHUbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHU
       
        public LabelObject funcionHV(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHV
      
        public LabelObject funcionHW(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHW
       
        public LabelObject funcionHY(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHY
       
        public LabelObject funcionHZ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionHZ
        #endregion

        #region "Comandos (I)"
        public LabelObject funcionID(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionID
        
        public LabelObject funcionIL(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionIL
        
        public LabelObject funcionIM(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionIM
        
        public LabelObject funcionIS(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionIS
        #endregion

        #region "Comandos J"
        public LabelObject funcionJAbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJA
       
        public LabelObject funcionJB(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJB
       
        public LabelObject funcionJBbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJB
        
        public LabelObject funcionJCbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJC
       
        public LabelObject funcionJDbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJD
       
        public LabelObject funcionJEbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJE
       
        public LabelObject funcionJFbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJF
       
        public LabelObject funcionJGbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJG
       
        public LabelObject funcionJJ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJJ
        
        public LabelObject funcionJLbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJL
        
        public LabelObject funcionJM(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJM
        
        public LabelObject funcionJNbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJN
        
        public LabelObject funcionJObis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJO
        
        public LabelObject funcionJPbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJP
        
        public LabelObject funcionJRbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJR
        
        public LabelObject funcionJS(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJS
        
        public LabelObject funcionJSbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJS
        
        public LabelObject funcionJT(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJT
        
        public LabelObject funcionJU(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJU
        
        public LabelObject funcionJW(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJW
        
        public LabelObject funcionJXbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJX
        
        public LabelObject funcionJZ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionJZ
        #endregion

        #region "Comandos K"
        public LabelObject funcionKBbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionKB
       
        public LabelObject funcionKD(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionKD
        
        public LabelObject funcionKL(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionKL
        
        public LabelObject funcionKN(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionKN
        
        public LabelObject funcionKP(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionKP
        #endregion

        #region "Comandos L"
        public LabelObject funcionLH(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionLH
        
        public LabelObject funcionLL(string atributo, LabelObject obj)
        {
            String valor = atributo.Replace("^LL", string.Empty);
            try
            {
                // Non-numeric or out-of-range lengths are ignored and the previous altura stays.
                this.altura = Convert.ToInt16(valor);
                this.altura = this.altura / 8;
                this.altura = Convert.ToInt16(this.altura);
            }
            catch { }

            return obj;
        }//funcionLL
        
        public LabelObject funcionLR(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionLR
        
        public LabelObject funcionLS(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionLS
        
        public LabelObject funcionLT(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionLT
#endregion

        #region "Comandos M"
        public LabelObject funcionMC(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionMC
        
        public LabelObject funcionMD(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionMD
        
        public LabelObject funcionMF(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionMF
        
        public LabelObject funcionML(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionML
        
        public LabelObject funcionMM(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionMM
        
        public LabelObject funcionMN(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionMN
        
        public LabelObject funcionMP(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionMP
        
        public LabelObject funcionMT(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionMT
        
        public LabelObject funcionMU(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionMU
        
        public LabelObject funcionMW(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionMW
#endregion

        #region "Comandos N"
        public LabelObject funcionNCbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionNC
        
        public LabelObject funcionNIbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionNI
       
        public LabelObject funcionNRbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionNR
        
        public LabelObject funcionNS(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionNS
        
        public LabelObject funcionNTbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionNT
        #endregion

        #region "Comandos P"
        public LabelObject funcionPF(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPF
       
        public LabelObject funcionPH(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPH
       
       
        public LabelObject funcionPHbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPH
        
        public LabelObject funcionPM(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPM
        
        public LabelObject funcionPO(string atributo, LabelObject obj)
        {
            string valor = atributo.Replace("^PO", "");
            // Only a single-character argument is kept. Longer or empty values leave the previous
            // setting in place.
            if (valor.Length == 1)
                funcionPOInvertido = valor;
            return obj;
        }//funcionPO
       
        public LabelObject funcionPP(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPP
        
        public LabelObject funcionPPbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPP
       
        public LabelObject funcionPQ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPQ
      
        public LabelObject funcionPR(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPR
     
        public LabelObject funcionPRbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPR
       
        public LabelObject funcionPSbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionPS
        
        public LabelObject funcionPW(string atributo, LabelObject obj)
        {
            string valor = atributo.Replace("^PW",string.Empty);
            // The dots are divided by 8 and rounded to the nearest even number on ties. "^PW812"
            // gives 101.5, which becomes 102.
            double temporal =  Convert.ToDouble(Convert.ToInt16(valor))/8;
            labelWidth = Convert.ToInt16(temporal);
            
            return obj;
        }//funcionPW
#endregion

        #region "Comandos R"
        public LabelObject funcionRObis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionRO
#endregion

        #region "Comandos S"
        public LabelObject funcionSC(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSC
        
        public LabelObject funcionSDbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSD
       
        public LabelObject funcionSE(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSE
        
        public LabelObject funcionSF(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSF
        
        public LabelObject funcionSL(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSL
        
        /// <summary>
        /// Builds a counter text field. For example, "^SN001,1,Y" gives length 3, which keeps the
        /// zero padding, a start and restart value of 1, and a step of 1.
        /// </summary>
        public LabelObject funcionSN(string atributo, LabelObject obj)
        {
            string cadena = atributo.Replace("^SN", string.Empty);
            obj.FieldClass = LabelObject.FieldClasses.Text;
            obj.FieldType = LabelObject.FieldTypes.Counter;
            
            String[] valores = cadena.Split(new char[] { ',' });
            if (valores.Length > 0)
            {
                String cantidad = valores[0].ToString();
                obj.CounterLength = cantidad.Length;
                obj.CounterValue = Convert.ToDouble(cantidad);
                obj.CounterRestart = obj.CounterValue;
            }
            if (valores.Length > 1)
            {

                int incremento = Convert.ToInt32(valores[1].ToString());
                // A positive step is stored as mode 1 with that jump. Zero or a negative step is
                // stored as mode 2 with the absolute value, so -5 gives mode 2 and jump 5.
                if (incremento > 0)
                {
                    obj.CounterIncrement = 1;
                    obj.CounterJump = incremento;
                }
                else
                {
                    obj.CounterIncrement = 2;
                    obj.CounterJump = incremento * -1;
                }
            }
            if (valores.Length > 2)
            {
                //parametro ,r indica si el contador se reseta 
                string resetado = valores[2].ToString();
            }
            // The name counts objects of type Counter already in the result. Counters still being
            // built are not counted yet, so the first one is Counter_0.
            obj.VariableName = "Counter_" + this.devolverNombre(LabelObject.FieldTypes.Counter);
            return obj;
        }//funcionSN
       
        public LabelObject funcionSO(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSO
        
        public LabelObject funcionSP(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSP
        
        public LabelObject funcionSQ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSQ
        
        public LabelObject funcionSR(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSR
       
        public LabelObject funcionSS(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSS
       
        public LabelObject funcionST(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionST
       
        public LabelObject funcionSX(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSX
       
        public LabelObject funcionSZ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionSZ
#endregion

        #region "Comandos T"
        public LabelObject funcionTAbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionTA
      
        public LabelObject funcionTO(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionTO
#endregion

        #region "Comandos W"
        public LabelObject funcionWCbis(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionWC
       
        public LabelObject funcionWD(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionWD
#endregion

        #region "Comandos X"
        public LabelObject funcionXA(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionXA
       
        public LabelObject funcionXB(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionXB
       
        public LabelObject funcionXF(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionXF
        
        public LabelObject funcionXG(string atributo, LabelObject obj)
        {
            string cadena = atributo.Replace("^XG", string.Empty);
            String[] valores = cadena.Split(new char[] { ',' });
            int[] amplficiarImagen = new int[2];

            if (valores.Length > 0)
            {
                // "R:LOGO.GRF,2,2" gives the name "LOGO". The two magnification values are read
                // into a local array only.
                obj.VariableName = valores[0].Replace("R:", "");
                obj.VariableName = obj.VariableName.Replace(".GRF", "");
            }

            if (valores.Length > 1)
                amplficiarImagen[0] = Convert.ToInt16(valores[1]);

            if (valores.Length > 2)
                amplficiarImagen[1] = Convert.ToInt16(valores[2]);

            return obj;
        }//funcionXG
       
        public LabelObject funcionXZ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionXZ
       
        public LabelObject funcionZZ(string atributo, LabelObject obj)
        {
            return obj;
        }//funcionZZ
        #endregion
        #endregion

        #region "Comandos especiales"
        /// <summary>
        /// Finds list entries whose name matches obj and gives the first match the saved ^FO
        /// position. When both factors differ from 1, it also resizes them from the image file.
        /// </summary>
        public void ponerPosicionGuardada(List<LabelObject> lstBaseObject, int[] aumentar, LabelObject obj)
        {
            for (int j = 0; j < lstBaseObject.Count; j++)
            {
                if (lstBaseObject[j].VariableName != null)
                    if (lstBaseObject[j].VariableName.Equals(obj.VariableName))
                    {
                        #region "comprobar si se debe de amplificar la imagen"
                        // Both factors must differ from 1. Factors 2 and 3 scale a 100x40 image to
                        // 200x120, but 2 and 1 leave the size as it is.
                        if (aumentar[0] != 1 && aumentar[1] != 1)
                            if (lstBaseObject[j].ImagePath != null && lstBaseObject[j].ImagePath != string.Empty)
                            {
                                // The file path is everything after the first six characters of
                                // ImagePath. A shorter ImagePath throws here, and the exception
                                // reaches the caller.
                                FileStream filStr = new FileStream(lstBaseObject[j].ImagePath.Substring(6), FileMode.Open, FileAccess.Read);

                                Bitmap img = new Bitmap(filStr);
                                lstBaseObject[j].WidthSize = img.Width * aumentar[0];
                                lstBaseObject[j].HeightSize = img.Height * aumentar[1];
                                filStr.Close();
                                img.Dispose();

                            }
                        #endregion
                        // The saved position is cleared after use, so only the first matching
                        // entry is moved.
                        if (lstPosicionPrevia.Count == 2)
                        {
                            lstBaseObject[j].PositionX = lstPosicionPrevia[0];
                            lstBaseObject[j].PositionY = lstPosicionPrevia[1];
                            obj.PositionX = Convert.ToInt16(obj.PositionX);
                            obj.PositionY = Convert.ToInt16(obj.PositionY);
                            lstPosicionPrevia.Clear();
                        }
                    }
            }
        }//ponerPosicionGuardada()
        #endregion
         

        #region "métodos de relleno de estructuras"
        public void llenarDiccionarioDeComands()
        {
            // Keys must match the three-character prefix InterpretarInstruccion takes. ^AS and ^A@
            // are not keys, so they are only handled in chunks that also contain a listed command.
            // Dictionary.Add throws on a repeated key, which would make the constructor fail.
            dicComando.Add("^A", new estructuraDelcomando());
            dicComando.Add("^A0", new estructuraDelcomando());
            dicComando.Add("^AD", new estructuraDelcomando());
            dicComando.Add("^B1", new estructuraDelcomando());
            dicComando.Add("^B2", new estructuraDelcomando());        
            dicComando.Add("^B3", new estructuraDelcomando());        
            dicComando.Add("^B4", new estructuraDelcomando());        
            dicComando.Add("^B5", new estructuraDelcomando());        
            dicComando.Add("^B7", new estructuraDelcomando());        
            dicComando.Add("^B8", new estructuraDelcomando());        
            dicComando.Add("^B9", new estructuraDelcomando());        
            dicComando.Add("^BA", new estructuraDelcomando());        
            dicComando.Add("^BB", new estructuraDelcomando());        
            dicComando.Add("^BC", new estructuraDelcomando());        
            dicComando.Add("^BD", new estructuraDelcomando());        
            dicComando.Add("^BE", new estructuraDelcomando());        
            dicComando.Add("^BF", new estructuraDelcomando());        
            dicComando.Add("^BI", new estructuraDelcomando());        
            dicComando.Add("^BJ", new estructuraDelcomando());        
            dicComando.Add("^BK", new estructuraDelcomando());        
            dicComando.Add("^BL", new estructuraDelcomando());        
            dicComando.Add("^BM", new estructuraDelcomando());        
            dicComando.Add("^BO", new estructuraDelcomando());        
            dicComando.Add("^BP", new estructuraDelcomando());        
            dicComando.Add("^BQ", new estructuraDelcomando());        
            dicComando.Add("^BR", new estructuraDelcomando());        
            dicComando.Add("^BS", new estructuraDelcomando());        
            dicComando.Add("^BT", new estructuraDelcomando());        
            dicComando.Add("^BU", new estructuraDelcomando());        
            dicComando.Add("^BX", new estructuraDelcomando());        
            dicComando.Add("^BY", new estructuraDelcomando());        
            dicComando.Add("^BZ", new estructuraDelcomando());        
            dicComando.Add("^CC", new estructuraDelcomando());        
            dicComando.Add("^CD", new estructuraDelcomando());       
            dicComando.Add("~CC", new estructuraDelcomando());        
            dicComando.Add("~CD", new estructuraDelcomando());        
            dicComando.Add("^CF", new estructuraDelcomando());        
            dicComando.Add("^CI", new estructuraDelcomando());        
            dicComando.Add("^CM", new estructuraDelcomando());        
            dicComando.Add("^CO", new estructuraDelcomando());        
            dicComando.Add("~CT", new estructuraDelcomando());        
            dicComando.Add("^CT", new estructuraDelcomando());        
            dicComando.Add("^CV", new estructuraDelcomando());        
            dicComando.Add("^CW", new estructuraDelcomando());        
            dicComando.Add("~DB", new estructuraDelcomando());        
            dicComando.Add("~DE", new estructuraDelcomando());        
            dicComando.Add("^DF", new estructuraDelcomando());        
            dicComando.Add("~DG", new estructuraDelcomando());        
            dicComando.Add("^DG", new estructuraDelcomando());        
            dicComando.Add("~DN", new estructuraDelcomando());        
            dicComando.Add("~DS", new estructuraDelcomando());        
            dicComando.Add("~DT", new estructuraDelcomando());        
            dicComando.Add("~DU", new estructuraDelcomando());        
            dicComando.Add("~DY", new estructuraDelcomando());        
            dicComando.Add("~EG", new estructuraDelcomando());        
            dicComando.Add("^FB", new estructuraDelcomando());        
            dicComando.Add("^FC", new estructuraDelcomando());        
            dicComando.Add("^FD", new estructuraDelcomando());        
            dicComando.Add("^FH", new estructuraDelcomando());   
            dicComando.Add("^FM", new estructuraDelcomando());         
            dicComando.Add("^FN", new estructuraDelcomando());        
            dicComando.Add("^FO", new estructuraDelcomando());        
            dicComando.Add("^FP", new estructuraDelcomando());        
            dicComando.Add("^FR", new estructuraDelcomando());        
            dicComando.Add("^FS", new estructuraDelcomando());        
            dicComando.Add("^FT", new estructuraDelcomando());        
            dicComando.Add("^FV", new estructuraDelcomando());        
            dicComando.Add("^FW", new estructuraDelcomando());        
            dicComando.Add("^FX", new estructuraDelcomando());        
            dicComando.Add("^GB", new estructuraDelcomando());        
            dicComando.Add("^GC", new estructuraDelcomando());        
            dicComando.Add("^GD", new estructuraDelcomando());        
            dicComando.Add("^GE", new estructuraDelcomando());        
            dicComando.Add("^GF", new estructuraDelcomando());        
            dicComando.Add("^GS", new estructuraDelcomando());        
            dicComando.Add("~HB", new estructuraDelcomando());        
            dicComando.Add("~HD", new estructuraDelcomando());        
            dicComando.Add("^HF", new estructuraDelcomando());     
            dicComando.Add("^HG", new estructuraDelcomando());   
            dicComando.Add("^HH", new estructuraDelcomando());    
            dicComando.Add("~HI", new estructuraDelcomando());   
            dicComando.Add("~HM", new estructuraDelcomando());   
            dicComando.Add("~HS", new estructuraDelcomando());   
            dicComando.Add("~HU", new estructuraDelcomando());   
            dicComando.Add("^HV", new estructuraDelcomando());   
            dicComando.Add("^HW", new estructuraDelcomando());   
            dicComando.Add("^HY", new estructuraDelcomando());   
            dicComando.Add("^HZ", new estructuraDelcomando());   
            dicComando.Add("^ID", new estructuraDelcomando());   
            dicComando.Add("^IL", new estructuraDelcomando());   
            dicComando.Add("^IM", new estructuraDelcomando());   
            dicComando.Add("^IS", new estructuraDelcomando());   
            dicComando.Add("~JA", new estructuraDelcomando());   
            dicComando.Add("^JB", new estructuraDelcomando());   
            dicComando.Add("~JB", new estructuraDelcomando());   
            dicComando.Add("~JC", new estructuraDelcomando());   
            dicComando.Add("~JD", new estructuraDelcomando());   
            dicComando.Add("~JE", new estructuraDelcomando());   
            dicComando.Add("~JF", new estructuraDelcomando());   
            dicComando.Add("~JG", new estructuraDelcomando());   
            dicComando.Add("^JJ", new estructuraDelcomando());   
            dicComando.Add("~JL", new estructuraDelcomando());   
            dicComando.Add("^JM", new estructuraDelcomando());   
            dicComando.Add("~JN", new estructuraDelcomando());   
            dicComando.Add("~JO", new estructuraDelcomando());   
            dicComando.Add("~JP", new estructuraDelcomando());   
            dicComando.Add("~JR", new estructuraDelcomando());   
            dicComando.Add("^JS", new estructuraDelcomando());   
            dicComando.Add("~JS", new estructuraDelcomando());   
            dicComando.Add("^JT", new estructuraDelcomando());   
            dicComando.Add("^JU", new estructuraDelcomando());   
            dicComando.Add("^JW", new estructuraDelcomando());   
            dicComando.Add("~JX", new estructuraDelcomando());   
            dicComando.Add("^JZ", new estructuraDelcomando());   
            dicComando.Add("~KB", new estructuraDelcomando());   
            dicComando.Add("^KD", new estructuraDelcomando());   
            dicComando.Add("^KL", new estructuraDelcomando());   
            dicComando.Add("^KN", new estructuraDelcomando());   
            dicComando.Add("^KP", new estructuraDelcomando());   
            dicComando.Add("^LH", new estructuraDelcomando());   
            dicComando.Add("^LL", new estructuraDelcomando());   
            dicComando.Add("^LR", new estructuraDelcomando());   
            dicComando.Add("^LS", new estructuraDelcomando());   
            dicComando.Add("^LT", new estructuraDelcomando());   
            dicComando.Add("^MC", new estructuraDelcomando());   
            dicComando.Add("^MD", new estructuraDelcomando());   
            dicComando.Add("^MF", new estructuraDelcomando());   
            dicComando.Add("^ML", new estructuraDelcomando());   
            dicComando.Add("^MM", new estructuraDelcomando());   
            dicComando.Add("^MN", new estructuraDelcomando());   
            dicComando.Add("^MP", new estructuraDelcomando());   
            dicComando.Add("^MT", new estructuraDelcomando());   
            dicComando.Add("^MU", new estructuraDelcomando());   
            dicComando.Add("^MW", new estructuraDelcomando());   
            dicComando.Add("~NC", new estructuraDelcomando());   
            dicComando.Add("^NI", new estructuraDelcomando());
            dicComando.Add("~NR", new estructuraDelcomando());
            dicComando.Add("^NS", new estructuraDelcomando());
            dicComando.Add("~NT", new estructuraDelcomando());
            dicComando.Add("^PF", new estructuraDelcomando());
            dicComando.Add("^PH", new estructuraDelcomando());
            dicComando.Add("~PH", new estructuraDelcomando());
            dicComando.Add("^PM", new estructuraDelcomando());
            dicComando.Add("^PO", new estructuraDelcomando());
            dicComando.Add("^PP", new estructuraDelcomando());
            dicComando.Add("~PP", new estructuraDelcomando());
            dicComando.Add("^PQ", new estructuraDelcomando());
            dicComando.Add("^PR", new estructuraDelcomando());
            dicComando.Add("~PR", new estructuraDelcomando());
            dicComando.Add("~PS", new estructuraDelcomando());
            dicComando.Add("^PW", new estructuraDelcomando());
            dicComando.Add("~RO", new estructuraDelcomando());
            dicComando.Add("^SC", new estructuraDelcomando());
            dicComando.Add("~SD", new estructuraDelcomando());
            dicComando.Add("^SE", new estructuraDelcomando());
            dicComando.Add("^SF", new estructuraDelcomando());
            dicComando.Add("^SL", new estructuraDelcomando());
            dicComando.Add("^SN", new estructuraDelcomando());
            dicComando.Add("^SO", new estructuraDelcomando());
            dicComando.Add("^SP", new estructuraDelcomando());
            dicComando.Add("^SQ", new estructuraDelcomando());
            dicComando.Add("^SR", new estructuraDelcomando());
            dicComando.Add("^SS", new estructuraDelcomando());
            dicComando.Add("^ST", new estructuraDelcomando());
            dicComando.Add("^SX", new estructuraDelcomando());
            dicComando.Add("^SZ", new estructuraDelcomando());
            dicComando.Add("~TA", new estructuraDelcomando());
            dicComando.Add("^TO", new estructuraDelcomando());
            dicComando.Add("~WC", new estructuraDelcomando());
            dicComando.Add("^WD", new estructuraDelcomando());
            dicComando.Add("^XA", new estructuraDelcomando());
            dicComando.Add("^XB", new estructuraDelcomando());
            dicComando.Add("^XF", new estructuraDelcomando());
            dicComando.Add("^XG", new estructuraDelcomando());
            dicComando.Add("^XZ", new estructuraDelcomando());
            dicComando.Add("^ZZ", new estructuraDelcomando());
        }//llenarDiccionarioDeComands

        /// <summary>
        /// Stored as an empty instance for each key in dicComando. Parsing looks only at the keys.
        /// </summary>
        public class estructuraDelcomando
        {
            public string fontName;
            public string fontOrientation;
            public int Width;
            public int Height;
            public string DriveLocation;
            public string extension;
            public bool checkDigit;
            public bool printInterpretationLine;
            public bool printinterpretationlineAboveCode;
            public bool mod10Check;
            public bool mod43check;
            public int securityLevel;
            public int numberOfColumns;
            public int numberOfRows;
            public int numberOfCharacteresForrows;
            public bool truncate;
            public string mode;
            public int totalNumberOfSymbols;
        }//estructuraDelcomando

#endregion

        #region "métodos de ayuda específicos para la libreria"
        /// <summary>
        /// Counts the objects of the given type already in lstBaseObject. ^SN uses this count to
        /// number its counter names.
        /// </summary>
        private string devolverNombre(LabelObject.FieldTypes tipo)
        {
            int fontSize = 0;
            for (int i = 0; i < lstBaseObject.Count; i++)
            {
                if (lstBaseObject[i].FieldType.Equals(tipo))
                    fontSize++;
            }
            return fontSize.ToString();
        }//devolverNombre()

        /// <summary>
        /// Método para pasar puntos a milimetros de un sistema utilizando el set de caracateres proporcional
        /// </summary>
        /// <param name="puntos"></param>
        /// <param name="dpis"></param>
        private int PasarDePuntosaMilimetros(double puntos, int dpis)
        {
            // The dpi factors cancel, leaving points*25.4/102 rounded to the nearest whole number.
            // For example, 83 gives 20.67, which becomes 21.
            return Convert.ToInt32(((puntos * 25.4 / dpis) / 102) * dpis);
        }//PasarDePuntosaMilimetros

        /// <summary>
        /// Decodes embedded image text into a bitmap without resizing it. It returns null when the
        /// text does not split into exactly two parts at ':' or when decoding fails.
        /// </summary>
        public System.Drawing.Bitmap ConvertStringToBitmap(int totalBytes, int TotalBytesPorFila, string s, bool comprimido, string nombreImagen)
        {
            if (s.StartsWith(":Z64:"))
                s = s.Replace(":Z64:", string.Empty);
            // After ":Z64:" is removed, the expected form is data:check. Splitting gives the
            // base64 data in the first slot and the trailing check text in the second.
            string[] di = s.Split(new char[] { ':' });
            
            if(di.Length==2)
                if (comprimido)
                {
                    #region "Codigo comprimido"
                    try
                    {
                        // DeflateStream reads raw deflate data, so the two-byte zlib header is
                        // read off first. The trailing checksum bytes are left unread.
                        MemoryStream compressedFileStream = new MemoryStream(Convert.FromBase64String(di[0]));
                        //Read timestamp and flags (first two bytes of the stream)
                        compressedFileStream.ReadByte();
                        compressedFileStream.ReadByte();
                        DeflateStream decompressionStream = new DeflateStream(compressedFileStream,
                            CompressionMode.Decompress);
                        MemoryStream outStream = new MemoryStream();
                        decompressionStream.CopyTo(outStream);
                        byte[] textoFinal = outStream.ToArray();
                        int totalNumberofBytes_int32 = totalBytes;
                        int TotalBytesPerRow_int32 = TotalBytesPorFila;
                        int ancho = TotalBytesPerRow_int32 * 8;
                        // The width is bytes per row times 8 and the height is total divided by
                        // per row. For example, 25 and 1000 give 200 by 40. Zero bytes per row
                        // throws and ends in the catch below.
                        int canitad = totalNumberofBytes_int32 / TotalBytesPerRow_int32;

                        //Creación de la imagen
                        System.Drawing.Bitmap newIm =
                                        new System.Drawing.Bitmap(ancho, canitad, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                        int k = 0;
                        for (int i = 0; i < canitad; i++)
                        {
                            for (int j = 0; j < TotalBytesPerRow_int32; j++)
                            {
                                //proceso que separa cada uno de los bytes y los guarda en una variable.

                                byte actualByte = textoFinal[k];
                                // Each byte is split into its two hex digits. For example, 0xA5
                                // becomes "A" and "5", and each digit is unpacked into four
                                // pixels.
                                string actualHexa = actualByte.ToString("X2");
                                string data_str_1 = actualHexa.Substring(0, 1);
                                string data_str_2 = actualHexa.Substring(1, 1);

                                byte byte_2 = byte.Parse(data_str_1, System.Globalization.NumberStyles.HexNumber);
                                // BitArray puts the least significant bit at index 0, so index 3
                                // is the digit's top bit and is drawn leftmost. "A" (1010) gives
                                // black, white, black, white.
                                int[] intArray = (new System.Collections.BitArray(new byte[] { byte_2 })).
                                                    Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();

                                newIm.SetPixel((j * 8), i, (intArray[3] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 1, i, (intArray[2] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 2, i, (intArray[1] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 3, i, (intArray[0] == 1) ? Color.Black : Color.White);

                                byte_2 = byte.Parse(data_str_2, System.Globalization.NumberStyles.HexNumber);
                                intArray = (new System.Collections.BitArray(new byte[] { byte_2 })).
                                                    Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();

                                newIm.SetPixel((j * 8) + 4, i, (intArray[3] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 5, i, (intArray[2] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 6, i, (intArray[1] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 7, i, (intArray[0] == 1) ? Color.Black : Color.White);
                                k++;
                            }
                        }
                        return newIm;
                        
                    }
                    catch (Exception ex)
                    {
                        // Failures are logged with the type and method name and then printed to
                        // the console. Execution falls through to the null return at the end.
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex);

                        Console.WriteLine(ex.ToString());
                        Console.WriteLine(ex.StackTrace);

                    }
                    #endregion
                }
                else
                {
                    // This branch expects uncompressed base64. The bitmap is 512 pixels wide,
                    // which is 64 bytes per row, and the height is the byte count divided by 64.
                    // Fewer than 64 bytes gives zero height, which the Bitmap constructor rejects.
                    using (MemoryStream fileStream = new MemoryStream(Convert.FromBase64String(s)))
                    {
                        var imageDataBuffer = fileStream.ToArray();

                        for (var i = 0; i < imageDataBuffer.Length; i++)
                        {
                            // Every byte is inverted so that set source bits become palette index
                            // 0, which is black in the default two-colour palette.
                            imageDataBuffer[i] = (byte)~imageDataBuffer[i];
                        }

                        var bitmap = new Bitmap(512, imageDataBuffer.Length / 64, PixelFormat.Format1bppIndexed);
                        var bitmapData = bitmap.LockBits(new Rectangle(0, 0, 512, imageDataBuffer.Length / 64), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
                        // Copies no more than the locked buffer holds. A byte count that is not a
                        // multiple of 64 loses its last partial row.
                        int bytesACopiar = Math.Min(imageDataBuffer.Length, Math.Abs(bitmapData.Stride) * bitmapData.Height);
                        Marshal.Copy(imageDataBuffer, 0, bitmapData.Scan0, bytesACopiar);
                        bitmap.UnlockBits(bitmapData);

                        return bitmap;
                    }
                }
            return null;
        }//ConvertStringToBitmap()

        private LabelObject.RotationAngle TraerRotacion(string valor)
        {
            switch (valor)
            {
                case "N":    // Normal
                    return LabelObject.RotationAngle.r0;
                    
                case "R":    // Rotated 90 Degrees (clockwise)
                    return LabelObject.RotationAngle.r90;
                    
                case "I":    // Inverted 180 Degrees
                    return LabelObject.RotationAngle.r180;
                    
                case "B":    // Bottom-up 270 degrees
                    return LabelObject.RotationAngle.r270;
                    
                default:
                    return LabelObject.RotationAngle.r0;
                    
            }
        }//TraerRotacion

        private string formatoDeFecha(string formato)
        {
            // Switches the thread culture to es-US for the duration of the loop, so the AM/PM
            // check below uses that culture's designators. The previous culture is restored at the
            // end.
            CultureInfo culturaAnterior = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-US");
            string lector = string.Empty;
            char[] caracteres = formato.ToCharArray();
            for (int i = 0; i < caracteres.Length; i++)
            {
                switch (caracteres[i])
                {
                    // Letters are translated one at a time. Letters without a case, and any other
                    // characters, are copied as they are, so "d/m/y" becomes "dd/MM/yy".
                    case 'm' :  lector += "MM";
                                break;
                    case 'd' :  lector += "dd";
                                break;
                    case 'y' :  lector += "yy";
                                break;
                    case 'Y' :  lector += "yyyy";
                                break;
                    case 'B' :  lector += "MMMM";
                                break;
                    case 'b' :  lector += "MMM";
                                break;
                    case 'j' :  lector += "jj";
                                break;
                    case 'I' :  lector += "hhhh";
                                break;
                    case 'M' :  lector += "nn";
                                break;
                    // H becomes "h", which ParsePieceDate later turns into "%H", an unpadded
                    // 24-hour hour.
                    case 'H' :  lector += "h";
                                break;
                    // Adds the current AM or PM as quoted literal text, fixed at the time of
                    // parsing. The literal is added only when the designator under es-US is
                    // exactly AM or PM; otherwise p adds nothing.
                    case 'p' :  if (DateTime.Now.ToString("tt") == "AM")
                                    lector += @"'AM'";
                                else if (DateTime.Now.ToString("tt") == "PM")
                                    lector += @"'PM'";
                                else
                                    continue;
                                break;
                    case 'S' :  lector += "ss";
                                break;
                    default  :  lector += caracteres[i].ToString();
                                break;
                }
            }
            // Restores the culture captured at the start, so the thread's formatting is left as it
            // was found.
            Thread.CurrentThread.CurrentCulture = culturaAnterior;
            return lector;
        }//formatoDeFecha

        /// <summary>
        /// Turns a pattern of letter codes into a .NET custom format and applies it to fecha.
        /// Longer runs of a letter are hidden behind asterisks while shorter runs are replaced,
        /// then restored.
        /// </summary>
        public string ParsePieceDate(DateTime fecha, string format, CultureInfo culture)
        {
            string result = string.Empty;
	        /* y = Year Cypher  * yy = Year Cypher * yyyy = Year Cypher             */
            format = format.Replace("yyyy", "****");
            // yyyy and yy are hidden first so that a lone y can become the last digit of the
            // two-digit year, and the hidden runs are then put back unchanged.
            format = format.Replace("yy", "**");
            format = format.Replace("y", fecha.ToString("yy", culture).Substring(1));
	        format = format.Replace("**", "yy");
	        format = format.Replace("****", "yyyy");

	        /* d = Cipher Service    * dd = Cipher Name of Service * ddd = Day of the week (SUN, MON, etc.)* dddd = Day of the week (Sunday, Monday, etc.)         */
	        format = format.Replace("ddddd", "****");
	        // Five d's become the full weekday name and four become the abbreviated name. Three
	        // d's become the weekday number from Weekday, inserted as literal digits.
	        format = format.Replace("dddd", "***");
	        format = format.Replace("ddd", Weekday(fecha, culture.DateTimeFormat.FirstDayOfWeek).ToString());
	        format = format.Replace("****", "dddd");
	        format = format.Replace("***", "ddd");

	        /* m = Month cipher       * mm = Month cipher * mmm = Month Abbreviated    * mmmm = Name of Month         */
	        format = format.Replace("mmmm", "MMMM");
	        // Month runs are upper-cased before minutes are handled. Otherwise the "mm" produced
	        // for minutes below would be turned into months.
	        format = format.Replace("mmm", "MMM");
	        format = format.Replace("mm", "MM");
	        format = format.Replace("m", "M");

	        /* j = Day of Year    (366 day ) * jj = Day of Year    (366 day ) * jjj = Day of Year    (366 day ) */
	        result = fecha.DayOfYear.ToString();
	        // jj becomes the day of the year padded to three digits, for example "045", and j
	        // becomes the same number without padding.
	        format = format.Replace("jj", result.PadLeft(3, '0'));
	        format = format.Replace("j", result);

	        /* w = Week of the year	  * ww = Week of the year	 */
	        result = WeekOfYear(fecha, culture).ToString();
	        // ww is the week number padded to two digits, and w is the same number without
	        // padding. Both come from WeekOfYear.
	        format = format.Replace("ww", result.PadLeft(2, '0'));
	        format = format.Replace("w", result);

	        /* h = Time of Day (hours) 	     * hh = Time of Day Cipher (hours) 	* hhh = not recognized = Time of day (hours)	  */
	        format = format.Replace("hhhh", "****");
	        format = format.Replace("hhh", "***");
	        // hh becomes a padded 24-hour hour and a lone h becomes "%H". The hidden hhhh and hhh
	        // come back as the 12-hour forms "hh" and "%h".
	        format = format.Replace("hh", "HH");
	        // The % prefix lets one specifier sit inside a longer pattern without being read as a
	        // pair with its neighbour.
	        format = format.Replace("h", "%H");
            format = format.Replace("****", "hh");
            format = format.Replace("***", "%h");

	        /* tt = hour AM or PM */
            format = format.Replace("am|pm", "tt");

	        /* n = Time of Day (minutes)	 */
	        /* nn = Time of Day Cipher (minutes) 	 */
	        /* nnn = not recognized = Time of day (minutes)	  */
	        format = format.Replace("nn", "mm");
	        // nn becomes padded minutes. A lone n becomes "%m", which is minutes, not months,
	        // because months were upper-cased earlier.
	        format = format.Replace("n", "%m");

	        /* s = Time of Day (second) 	* ss = Time of Day Cipher (second) 	* sss = not recognized = Time of day (seconds)	  */

	        format = format.Replace("ss", "**");
	        format = format.Replace("s", "%s");
	        format = format.Replace("**", "ss");

	        // A format of a single letter would be read by .NET as a standard format such as short
	        // date. The % makes it a custom specifier.
	        if (format.Length == 1)
            {
		        format = "%" + format;
	        }

	        // day of the year char is also a char for traits
	        if (format.Contains("jj"))
	        {
		        // Replaces any day-of-year codes still left in the format with the day number,
		        // padded to three digits for jj.
		        format = format.Replace("jj", fecha.DayOfYear.ToString().PadLeft(3, '0'));
            }
            else if (format.Contains("j"))
            {
                format = format.Replace("j", fecha.DayOfYear.ToString());
	        }

	        string dateString = string.Empty;
	        /* Replace Day wrote in English */
	        if (format.Contains("ddd") && !format.Contains("dddd"))
            {
		        // The three-letter weekday is written in upper case inside quotes, so ToString
		        // copies it literally, for example 'WED'.
		        format = format.Replace("ddd", "'" + fecha.ToString("ddd", culture).ToUpper() + "'");
            }
	        // The same treatment applies to the three-letter month. The full-name form MMMM is
	        // left for ToString.
	        if (format.Contains("MMM") && !format.Contains("MMMM"))
            {
		        format = format.Replace("MMM", "'" + fecha.ToString("MMM", culture).ToUpper() + "'");
            }
	        // TT is replaced by a two-letter month code from the table below, quoted as literal
	        // text.
	        if (format.Contains("TT"))
            {
		        switch (fecha.Month)
                {
			        case 1: dateString = "JA"; break;
			        case 2: dateString = "FE"; break;
			        case 3: dateString = "MR"; break;
			        case 4: dateString = "AL"; break;
                    case 5: dateString = "MA"; break;
			        case 6: dateString = "JN"; break;
			        case 7: dateString = "JL"; break;
			        case 8: dateString = "AU"; break;
			        case 9: dateString = "SE"; break;
			        case 10: dateString = "OC"; break;
			        case 11: dateString = "NO"; break;
			        case 12: dateString = "DE"; break;
		        }
		        format = format.Replace("TT", "'" + dateString + "'");
	        }
	        // All remaining specifiers are formatted with the given culture.
	        return fecha.ToString(format, culture);
        }//ParsePieceDate

        /// <summary>
        /// Counts weeks with the FirstFourDayWeek rule, where week 1 is the first week with at
        /// least four days in the new year, starting on the culture's first day of the week.
        /// </summary>
        public static int WeekOfYear(DateTime time, CultureInfo cultura)
        {
            return cultura.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, cultura.DateTimeFormat.FirstDayOfWeek);
        }//WeekOfYear

        /// <summary>
        /// Day number counted from startOfWeek, in the range 0 to 6. With Monday as the start, a
        /// Wednesday gives (3-1+7)%7 = 2.
        /// </summary>
        public static int Weekday(DateTime dt, DayOfWeek startOfWeek)
        {
            return (dt.DayOfWeek - startOfWeek + 7) % 7;
        }//Weekday

        #endregion

        /// <summary>
        /// Renders the parsed objects into one bitmap. An empty or null result gives a blank
        /// 100x100 image.
        /// </summary>
        public Bitmap getBitmap()
        {

            if (lstBaseObject != null && lstBaseObject.Count > 0)
            {

                #region "código del método"
                // A fresh controller is built for rendering, set up with a new Printer and a fixed
                // machine type. The ctrl field is not used here.
                ctrlPrincipal ctrl = new ctrlPrincipal();
                ctrl.machine = new Printer();
                ctrl.machine.PRINTER_TYPE = ctrlPrincipal.MachineTypes.Aplink;
                if (lstBaseObject != null && lstBaseObject.Count > 0)
                {

                    // Converts the whole list to BaseObject items for the renderer, calling the
                    // conversion through the first element.
                    List<BaseObject> lista = lstBaseObject[0].getBaseObject(this.lstBaseObject, this.dpi);
                    double anchoMax = 0;
                    double largoMax = 0;
                    foreach (BaseObject persona in lista)
                    {
                        if (persona.PositionX > anchoMax)
                            anchoMax = persona.PositionX;
                        if (persona.PositionY > largoMax)
                            largoMax = persona.PositionY;
                    }

                    // The canvas is the largest X and Y origin plus fixed margins of 41 and 32.
                    // Objects whose largest origins are 120 and 80 give a 161 by 112 canvas.
                    anchoMax += 41;
                    largoMax += 32;

                    return ctrl.getBitmapEvnoriaDeLaListaX(lista, anchoMax, largoMax, true);
                }
                else
                {
                    return new Bitmap(100, 100);
                }
                #endregion
            }
            else
            {
                return new Bitmap(100, 100);
            }
        }//getBitmap()

        private double PasarDePuntosaMilimetros(decimal puntos, decimal dpis)
        {
            // Works out to points*25.4/102.25*dpi/180. After the barcode handlers' 180/dpi scaling
            // this cancels to raw*25.4/102.25, so a raw 100 gives about 24.84.
            return Convert.ToDouble(Convert.ToDouble (puntos) * 25.4 / Convert.ToDouble(102.25) / 180 * Convert.ToDouble(dpis));
        }//PasarDePuntosaMilimetros2
        
        private double PasarDeMilimetrosaPuntos(double milimetros, int dpis)
        {
            // The dpi factors cancel, leaving millimetres*180/25.4, so 25.4 gives 180.
            return ((milimetros * dpis / 25.4) / dpis * 180);
        }//PasarDeMilimetrosaPuntos
    
        /// <summary>
        /// Unpacks uncompressed bytes, eight pixels per byte with the most significant bit
        /// leftmost. A set bit gives black and a clear bit gives white. The height comes from the
        /// data length, not from totalBytes.
        /// </summary>
        public System.Drawing.Bitmap CopyDataToBitmap(byte[] data, int totalBytes, int TotalBytesPorFila)
        {
            int ancho = TotalBytesPorFila * 8;
            // Zero bytes per row throws DivideByZeroException. Data shorter than one row gives
            // zero height, and the Bitmap constructor below rejects it.
            int canitad = data.Length / TotalBytesPorFila;
            byte[] testByteArray = data;

            // The buffer holds 4 bytes per pixel for whole rows only. Bytes of a partial final row
            // overflow it, and the catch inside the loop skips them.
            byte[] byte_bits = new byte[ancho * 4 * canitad];
            long k = 0;
            for (int i = 0; i < testByteArray.Length; i++)
            {
                try
                {
                    for (int j = 7; j >= 0; j--)
                    {
                        bool bit = ((testByteArray[i] & (1 << j)) != 0);

                        // The three colour bytes get the same value, 0 for a set bit and 255 for a
                        // clear one. The fourth byte is the unused pad of Format32bppRgb.
                        byte_bits[k] = bit == false ? (byte)255 : (byte)0; k++;
                        byte_bits[k] = bit == false ? (byte)255 : (byte)0; k++;
                        byte_bits[k] = bit == false ? (byte)255 : (byte)0; k++;
                        byte_bits[k] = 255; k++;
                    }
                }
                catch (Exception)
                {
                }
            }
            Bitmap newIm = new Bitmap(ancho, canitad, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            System.Drawing.Imaging.BitmapData bitmapData = newIm.LockBits(new Rectangle(0, 0, ancho, canitad), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

            // At 32 bits per pixel the stride is exactly width*4, so the flat buffer fills the
            // rows in order.
            Marshal.Copy(byte_bits, 0, bitmapData.Scan0, byte_bits.Length);
            newIm.UnlockBits(bitmapData);
            return newIm;
        }//CopyDataToBitmap()

        /// <summary>
        /// Decodes the raw bytes of a ^GFB image. Compressed data is unpacked, resized by 180/dpi
        /// and stored in ImagePath; uncompressed data is handed to CopyDataToBitmap.
        /// </summary>
        public Bitmap ConvertStringToBitmap2(int totalBytes, int TotalBytesPorFila, byte[] datos, bool comprimido, string nombreImagen, LabelObject obj)
        {
            
            if (comprimido)
            {
                #region "Codigo comprimido"
                try
                {
                    // As in the string decoder, the two-byte header is read off before
                    // DeflateStream. copiar then drains the decompressed output into memory.
                    MemoryStream compressedFileStream = new MemoryStream(datos);
                    //Read timestamp and flags (first two bytes of the stream)
                    compressedFileStream.ReadByte();
                    compressedFileStream.ReadByte();
                    DeflateStream decompressionStream = new DeflateStream(compressedFileStream,
                        CompressionMode.Decompress);
                    MemoryStream outStream = new MemoryStream();
                    copiar(decompressionStream, outStream);
                    byte[] textoFinal = outStream.ToArray();
                    int totalNumberofBytes_int32 = totalBytes;
                    int TotalBytesPerRow_int32 = TotalBytesPorFila;
                    int ancho = TotalBytesPerRow_int32 * 8;
                    int canitad = totalNumberofBytes_int32 / TotalBytesPerRow_int32;

                    //Creación de la imagen
                    System.Drawing.Bitmap newIm =
                                    new System.Drawing.Bitmap(ancho, canitad, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    int k = 0;
                    for (int i = 0; i < canitad; i++)
                    {
                        for (int j = 0; j < TotalBytesPerRow_int32; j++)
                        {
                            //proceso que separa cada uno de los bytes y los guarda en una variable.

                            byte actualByte = textoFinal[k];
                            string actualHexa = actualByte.ToString("X2");
                            string data_str_1 = actualHexa.Substring(0, 1);
                            string data_str_2 = actualHexa.Substring(1, 1);

                            byte byte_2 = byte.Parse(data_str_1, System.Globalization.NumberStyles.HexNumber);
                            int[] intArray = (new System.Collections.BitArray(new byte[] { byte_2 })).
                                                Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();

                            newIm.SetPixel((j * 8), i, (intArray[3] == 1) ? Color.Black : Color.White);
                            newIm.SetPixel((j * 8) + 1, i, (intArray[2] == 1) ? Color.Black : Color.White);
                            newIm.SetPixel((j * 8) + 2, i, (intArray[1] == 1) ? Color.Black : Color.White);
                            newIm.SetPixel((j * 8) + 3, i, (intArray[0] == 1) ? Color.Black : Color.White);

                            byte_2 = byte.Parse(data_str_2, System.Globalization.NumberStyles.HexNumber);
                            intArray = (new System.Collections.BitArray(new byte[] { byte_2 })).
                                                Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();

                            newIm.SetPixel((j * 8) + 4, i, (intArray[3] == 1) ? Color.Black : Color.White);
                            newIm.SetPixel((j * 8) + 5, i, (intArray[2] == 1) ? Color.Black : Color.White);
                            newIm.SetPixel((j * 8) + 6, i, (intArray[1] == 1) ? Color.Black : Color.White);
                            newIm.SetPixel((j * 8) + 7, i, (intArray[0] == 1) ? Color.Black : Color.White);
                            k++;
                        }
                    }

                    // The size is scaled by 180/dpi with integer arithmetic, so a 200-pixel width
                    // becomes 120 at dpi 300 and 177 at dpi 203.
                    Size maxSize = new Size(newIm.Width * 180 / dpi, newIm.Height * 180 / dpi);
                    Bitmap newImagBi = new Bitmap(ResizePicture(newIm, maxSize));
                    // Stores a BMP base64 copy with the [DATA] prefix and returns a separate copy
                    // of the resized bitmap.
                    obj.ImagePath = "[DATA]" + ImagenABase64(newImagBi);
                    return newImagBi;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    Console.WriteLine(ex.StackTrace);

                }
                #endregion
            }
            else
            {
                // The uncompressed result is not resized and ImagePath is not touched. Any failure
                // returns null.
                try { return CopyDataToBitmap(datos, totalBytes, TotalBytesPorFila); }
                catch (Exception) { }
            }
            return null;
        }//ConvertStringToBitmap2()

        /// <summary>
        /// Same decoding as the five-parameter overload. It also scales the compressed result by
        /// 180/dpi and writes a BMP base64 copy into the object's ImagePath.
        /// </summary>
        public Bitmap ConvertStringToBitmap(int totalBytes, int TotalBytesPorFila, string s, bool comprimido, string nombreImagen, LabelObject obj)
        {
            
            if (s.StartsWith(":Z64:"))
                s = s.Replace(":Z64:", string.Empty);
            string[] di = s.Split(new char[] { ':' });

            // The text must split at ':' into exactly data and check, otherwise null is returned.
            // The ^DG and ^GFA handlers then throw when they read the width.
            if (di.Length == 2)
                if (comprimido)
                {
                    #region "Codigo comprimido"
                    try
                    {
                        MemoryStream compressedFileStream = new MemoryStream(Convert.FromBase64String(di[0]));
                        //Read timestamp and flags (first two bytes of the stream)
                        compressedFileStream.ReadByte();
                        compressedFileStream.ReadByte();
                        DeflateStream decompressionStream = new DeflateStream(compressedFileStream,
                            CompressionMode.Decompress);
                        MemoryStream outStream = new MemoryStream();
                        copiar(decompressionStream, outStream);
                        byte[] textoFinal = outStream.ToArray();
                        int totalNumberofBytes_int32 = totalBytes;
                        int TotalBytesPerRow_int32 = TotalBytesPorFila;
                        int ancho = TotalBytesPerRow_int32 * 8;
                        int canitad = totalNumberofBytes_int32 / TotalBytesPerRow_int32;

                        //Creación de la imagen
                        System.Drawing.Bitmap newIm =
                                        new System.Drawing.Bitmap(ancho, canitad, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                        int k = 0;
                        for (int i = 0; i < canitad; i++)
                        {
                            for (int j = 0; j < TotalBytesPerRow_int32; j++)
                            {
                                //proceso que separa cada uno de los bytes y los guarda en una variable.

                                byte actualByte = textoFinal[k];
                                string actualHexa = actualByte.ToString("X2");
                                string data_str_1 = actualHexa.Substring(0, 1);
                                string data_str_2 = actualHexa.Substring(1, 1);

                                byte byte_2 = byte.Parse(data_str_1, System.Globalization.NumberStyles.HexNumber);
                                int[] intArray = (new System.Collections.BitArray(new byte[] { byte_2 })).
                                                    Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();

                                newIm.SetPixel((j * 8), i, (intArray[3] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 1, i, (intArray[2] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 2, i, (intArray[1] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 3, i, (intArray[0] == 1) ? Color.Black : Color.White);

                                byte_2 = byte.Parse(data_str_2, System.Globalization.NumberStyles.HexNumber);
                                intArray = (new System.Collections.BitArray(new byte[] { byte_2 })).
                                                    Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();

                                newIm.SetPixel((j * 8) + 4, i, (intArray[3] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 5, i, (intArray[2] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 6, i, (intArray[1] == 1) ? Color.Black : Color.White);
                                newIm.SetPixel((j * 8) + 7, i, (intArray[0] == 1) ? Color.Black : Color.White);
                                k++;
                            }
                        }
                        
                        // Shrinks the decoded image by 180/dpi with integer arithmetic. A
                        // 400-pixel width becomes 240 at dpi 300, and the ^DG handlers later scale
                        // it back.
                        Size maxSize = new Size(newIm.Width * 180 / dpi, newIm.Height * 180 / dpi);
                        Bitmap newImag = new Bitmap(ResizePicture(newIm, maxSize));
                        // The [DATA] prefix marks ImagePath as inline base64 rather than a file
                        // path. ^DG and ^GFA later replace this value.
                        obj.ImagePath = "[DATA]" + ImagenABase64(newImag);
                        return newImag;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        Console.WriteLine(ex.StackTrace);
                        
                    }
                    #endregion
                }
                else
                {
                    // The bytes are inverted and copied into a bitmap 512 pixels wide, with height
                    // equal to the byte count divided by 64. Fewer than 64 bytes gives zero
                    // height, which the constructor rejects.
                    using (MemoryStream fileStream = new MemoryStream(Convert.FromBase64String(s)))
                    {
                        var imageDataBuffer = fileStream.ToArray();

                        for (var i = 0; i < imageDataBuffer.Length; i++)
                        {
                            imageDataBuffer[i] = (byte)~imageDataBuffer[i];
                        }

                        var bitmap = new Bitmap(512, imageDataBuffer.Length / 64);
                        var bitmapData = bitmap.LockBits(new Rectangle(0, 0, 512, imageDataBuffer.Length / 64), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                        int bytesACopiar = Math.Min(imageDataBuffer.Length, Math.Abs(bitmapData.Stride) * bitmapData.Height);
                        Marshal.Copy(imageDataBuffer, 0, bitmapData.Scan0, bytesACopiar);
                        bitmap.UnlockBits(bitmapData);

                        return bitmap;
                    }
                }
            // Reached when the split does not give two parts or when the compressed branch failed.
            return null;
        }//ConvertStringToBitmap()

        /// <summary>
        /// pasamos una imagen en un base64 y la imagen se parsea para convertirlo en un base64
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public string ImagenABase64(Image img)
        {
            // Any failure while saving or reading returns an empty string instead of throwing.
            try
            {
                MemoryStream ms = new MemoryStream();

                // The BMP bytes are written first, then the stream is rewound so that Read below
                // starts from the first byte.
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                //nos posicionamos al principio del stream
                ms.Position = 0;

                //creamos un array de bytes con la misma longitud que el stream.
                byte[] imageBytes = new byte[ms.Length];
                ms.Read(imageBytes, 0, imageBytes.Length);

                return Convert.ToBase64String(imageBytes);
            }
            catch { return string.Empty; }

        }//ImagenABase64()

        /// <summary>
        /// Resizes the picture.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="maxSize">The maximum size.</param>
        /// <returns></returns>
        public Image ResizePicture(Image image, Size maxSize)
        {
            // The output is always exactly maxSize on a white background. Any exception, including
            // the null check's own throw, returns the original image, so null comes back as null.
            try
            {
                if (image == null)
                {
                    throw new ArgumentNullException("image", "Null passed to ResizePictureToMaximum");
                }

                // A zero or negative target size makes this constructor throw, and the original
                // image is returned.
                Image result = new Bitmap(maxSize.Width, maxSize.Height);
                using (Graphics g = Graphics.FromImage(result))
                {
                    g.Clear(Color.White);
                    // Both scales are whole-number quotients of integer division. A 400x200 image
                    // into 240x120 gives 0 and 0, and equal scales draw the image stretched over
                    // the whole target.
                    float scale_width = maxSize.Width / image.Width;
                    float scale_height = maxSize.Height / image.Height;

                    int newwidth = maxSize.Width;
                    int newheight = maxSize.Height;

                    if(scale_width>scale_height)
                    {
                        newwidth = (int)Math.Ceiling( maxSize.Width * scale_height);
                    }
                    else if (scale_height > scale_width)
                    {
                        newheight = (int)Math.Ceiling(maxSize.Height * scale_width);
                    }

                    // Draws the whole source rectangle into the computed area at the top-left
                    // corner of the canvas.
                    g.DrawImage(image, new Rectangle(0, 0, newwidth, newheight), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                }
                return result;
            }
            catch { return image; }
        }//ResizePicture()

        public string getNewNombreVariable()
        {            
            // Names come from the interpretation count. During the fourth chunk's interpretation,
            // after three increments, this gives obj3.
            return "obj" + cantidadDeObjetos;
        }//getNewNombreVariable()

        /// <summary>
        /// Copies through a 2048-byte buffer until Read returns 0 and returns the number of bytes
        /// moved, like Stream.CopyTo.
        /// </summary>
        public long copiar(Stream source, Stream destination)
        {
            byte[] buffer = new byte[2048]; // fragmento
            int bytesRead;
            long totalBytes = 0;

            while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                destination.Write(buffer, 0, bytesRead);
                totalBytes += bytesRead;
            }

            return totalBytes;
        }//copiar()

    }//clase LecturaFicheroZpl2
}
