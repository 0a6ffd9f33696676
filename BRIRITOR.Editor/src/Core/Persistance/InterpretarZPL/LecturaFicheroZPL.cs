/*
 * Turns ZPL label text into a list of LabelObject items for the designer, and can render that list
 * as a preview bitmap. The constructor fills the command table and then calls convertir. convertir
 * cuts the text into fields at ^XA, ^XZ and ^FS. InterpretarInstruccion breaks each field into
 * single commands, and interpretarElObjeto sends each command to a handler that edits one
 * LabelObject. Handlers share instance state across fields (the last ^FO position, pending ^FC
 * characters, the ^FN dictionary, the ^BS flag and the result list), so that state carries from
 * one field into the next. Embedded ^GF and ~DG images are decoded, scaled and written to disk as
 * bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Threading;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Runtime.InteropServices;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Core.Persistance.InterpretarZPL
{



    /// <summary>
    /// All parsing happens inside the constructor. After construction, lstBaseObject and labelWidth
    /// hold the results and getBitmap can render them. Calling convertir again on the same instance
    /// appends to the same list and reuses whatever shared state the first pass left behind.
    /// </summary>
    public class LecturaFicheroZPL
    {

        /// <summary>
        /// Shared by interpretarElObjeto and ConvertStringToBitmap to record failures together with
        /// the command text or the exception; the parser keeps going after logging.
        /// </summary>
        private readonly static log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Keyed by command prefix such as ^FO or ~DG. InterpretarInstruccion checks only whether a
        /// field's first command prefix is present here before handing the whole field to
        /// interpretarElObjeto; the stored values are empty estructuraDelcomando instances.
        /// </summary>
        public Dictionary<string, estructuraDelcomando> dicComando = new Dictionary<string, estructuraDelcomando>();
        public Dictionary<string, int[]> dicRedimensionImagenes = new Dictionary<string, int[]>();
        /// <summary>
        /// Printer resolution given to the constructor. ^FO and ^FT multiply by it; ^BC, ^BE, ^BQ
        /// and ^GB divide by it. Most other barcode and graphic handlers scale with the fixed 180
        /// instead, so changing dpi does not affect those.
        /// </summary>
        private int dpi;
        /// <summary>
        /// Read only by funcionA0 to fetch the saved font name; if the lookup throws, for example
        /// because this is null, the font falls back to Arial.
        /// </summary>
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        /// <summary>
        /// Result list returned by convertir. funcionGF also adds to it during parsing, funcionXG
        /// searches it by VariableName, devolverNombre counts it to number counters, and getBitmap
        /// renders it.
        /// </summary>
        public List<LabelObject> lstBaseObject = new List<LabelObject>();
        /// <summary>
        /// Label width in millimetres, set only by ^PW through funcionPW; it stays 100 when the
        /// text has no ^PW.
        /// </summary>
        public int labelWidth = 100;
        /// <summary>
        /// Holds the last ^FO position as [X, Y] in millimetres, or nothing. funcionFO rewrites it.
        /// funcionGD reads Y to place lines, and funcionXG copies both values onto a recalled image
        /// and then clears the list.
        /// </summary>
        public List<int> lstPosicionPrevia = new List<int>();
        /// <summary>
        /// Characters given by ^FC. The next ^FD strips them from its data, treats the rest as a
        /// clock format and then sets this back to null, so one ^FC affects one ^FD only.
        /// </summary>
        public string[] clockSeparator;
        /// <summary>
        /// Maps a ^FN key (for example FN1) to the object that first used it. A later field with
        /// the same key gets that stored object back in funcionFD, so both fields share one
        /// instance.
        /// </summary>
        public Dictionary<string, LabelObject> dicObjBBDD = new Dictionary<string, LabelObject>();
        /// <summary>
        /// Read by funcionBC together with ultimaFuenteLeida: a Code128 with a text line below and
        /// no font size of its own takes this size and font name when both are set.
        /// </summary>
        private double ultimaTamanoFuenteLeida;
        private string ultimaFuenteLeida = string.Empty;
        /// <summary>
        /// Set by ^BS and consumed by the next ^FD. If that field's symbology is EAN13, it becomes
        /// the EAN13 plus 5 digit variant and the data is appended. The flag survives across fields
        /// until some ^FD clears it.
        /// </summary>
        private bool esExtensionDelCodigo;
        /// <summary>
        /// Set by funcionFN when a key is already in dicObjBBDD. The next funcionFD then swaps the
        /// current object for the stored one and clears this flag and keyARecoger.
        /// </summary>
        public bool recogerObjetoDelDiccionario;
        /// <summary>
        /// Dictionary key that funcionFD should fetch when recogerObjetoDelDiccionario is true; it
        /// is reset to empty after use.
        /// </summary>
        public string keyARecoger = string.Empty;

        /// <summary>
        /// Parsing runs in the constructor, so the instance is fully populated when it is returned
        /// and any command failure has already been logged and skipped.
        /// </summary>
        public LecturaFicheroZPL(int dpi, string fichero, BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            this.dpi = dpi;
            this.ctrl = ctrl;
            // Must run before convertir because InterpretarInstruccion looks up command prefixes
            // in dicComando. A second call on the same instance would throw, since Dictionary.Add
            // rejects duplicate keys.
            this.llenarDiccionarioDeComands();
            // convertir fills and returns the same list that the field initializer created, so
            // this assignment keeps the field pointing at that list.
            this.lstBaseObject = this.convertir(fichero);
        }

        public string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
        {
            // Convert.ToChar on this string requires a separator of exactly one character; any
            // other length makes the replacement below throw.
            string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string ret = valor;
            if (ret.Contains(","))
            {
                ret = ret.Replace(',', Convert.ToChar(sep));
            }
            else if (ret.Contains("."))
            {
                ret = ret.Replace('.', Convert.ToChar(sep));
            }
            return ret;
        }

        /// <summary>
        /// Returns every object built from the text that passed the text check below. Fields are
        /// interpreted in order, and each one starts from a fresh LabelObject while the instance
        /// state set by earlier fields still applies.
        /// </summary>
        public List<LabelObject> convertir(string texto)
        {
            List<string> lstTemp = new List<string>();
            // The ^XA and ^XZ markers are removed by the split, so their handlers are never
            // reached from here. Text before the first ^XA or after the last ^XZ also forms
            // chunks; empty chunks are skipped.
            string[] arInstructions = texto.Split(new string[] { "^XA", "^XZ" }, StringSplitOptions.None);
            for (int i = 0; i < arInstructions.Length; i++)
            {
                if (arInstructions[i] != null && arInstructions[i] != string.Empty)
                {
                    // Every ^FS is consumed by this split, so each piece is one field and no piece
                    // contains ^FS. Empty pieces are still added; InterpretarInstruccion returns
                    // null for them.
                    string[] linea = arInstructions[i].Split(new string[] { "^FS" }, StringSplitOptions.None);
                    for (int j = 0; j < linea.Length; j++)
                    {
                        lstTemp.Add(linea[j]);
                    }
                }
            }

            // Pieces go through in file order, which matters because ^FN, ^FC, ^BS and ^FO leave
            // state that later pieces read.
            for (int i = 0; i < lstTemp.Count; i++)
            {
                LabelObject obj = this.InterpretarInstruccion(lstTemp[i]);
                if (obj != null)
                {
                    // An object is kept only when TextValueCalculated is non-empty. A Formula
                    // barcode also needs a non-empty TextValue. Anything else is dropped without
                    // logging. ^GF images do not go through this test because funcionGF adds them
                    // to the list itself.
                    if ((obj.FieldType == LabelObject.FieldTypes.Formula && obj.FieldClass == LabelObject.FieldClasses.Barcode
                        && (obj.TextValue == null || obj.TextValue == string.Empty))
                        || (obj.TextValueCalculated == null || obj.TextValueCalculated == string.Empty))
                    {

                    }
                    else
                    {
                        this.lstBaseObject.Add(obj);
                    }


                }
            }

            return this.lstBaseObject;
        }

        /// <summary>
        /// Returns the object built from one field, or null when the field has no command in
        /// dicComando. Examples are an empty piece, whitespace between fields, or plain text before
        /// ^XA.
        /// </summary>
        public LabelObject InterpretarInstruccion(string texto)
        {
            LabelObject retorno;

            // The caret is lost in the split and put back below. RemoveEmptyEntries drops the
            // empty string before a leading caret.
            string[] instruciones = texto.Split(new string[] { "^" }, StringSplitOptions.RemoveEmptyEntries);
            List<string> lstTextoSeparado = new List<string>();
            for (int i = 0; i < instruciones.Length; i++)
            {
                string[] func = null;
                // A piece containing a tilde is split again. Example: FD12~JA gives ^FD12 and ~JA.
                // The first part always gets a caret, so a field starting with ~DGR: is handled as
                // ^DGR: and reaches funcionDG rather than funcionDGbis. A tilde inside field data
                // also splits that data.
                if (instruciones[i].Contains("~"))
                {
                    func = instruciones[i].Split(new string[] { "~" }, StringSplitOptions.RemoveEmptyEntries);
                }

                if (func == null)
                {
                    lstTextoSeparado.Add("^" + instruciones[i]);
                }
                else
                {
                    for (int j = 0; j < func.Length; j++)
                    {
                        if (j == 0)
                        {
                            lstTextoSeparado.Add("^" + func[j]);
                        }
                        else
                        {
                            lstTextoSeparado.Add("~" + func[j]);
                        }
                    }

                    func = null;
                }
            }

            retorno = new LabelObject();
            instruciones = lstTextoSeparado.ToArray();
            // Looks for the first piece whose three-character prefix is a known command. The whole
            // array, not just the part from that index on, then goes to interpretarElObjeto, where
            // unknown prefixes fall through the switch.
            for (int i = 0; i < instruciones.Length; i++)
            {
                if (instruciones[i] != null &&
                     instruciones[i] != string.Empty &&
                     instruciones[i].Length > 2)
                {
                    string key = instruciones[i].Substring(0, 3);
                    if (this.dicComando.ContainsKey(key))
                    {
                        retorno = this.interpretarElObjeto(instruciones, retorno);
                        return retorno;
                    }
                }
            }
            // Reached when no piece has a recognised prefix; convertir skips null.
            return null;
        }

        /// <summary>
        /// Applies each command of one field, in order, to obj and returns the final object. A
        /// handler may hand back a different object (^GF returns a fresh one, ^FD may return a
        /// stored ^FN object), so later commands change the replacement.
        /// </summary>
        public LabelObject interpretarElObjeto(string[] texto, LabelObject obj)
        {
            for (int j = 0; j < texto.Length; j++)
            {
                if (obj != null)
                {
                    try
                    {
                        // Pieces shorter than three characters cannot hold a prefix and are
                        // skipped.
                        if (texto[j].Length >= 3)
                        {
                            // Dispatch is by the exact first three characters, case-sensitive.
                            // Command letters given in lower case match no case and are ignored.
                            switch (texto[j].Substring(0, 3))
                            {
                                case "^A":
                                    obj = this.funcionA(texto[j], obj);
                                    break;
                                case "^A0":
                                    obj = this.funcionA0(texto[j], obj);
                                    break;
                                case "^AD":
                                    obj = this.funcionAD(texto[j], obj);
                                    break;
                                case "^B1":
                                    obj = this.funcionB1(texto[j], obj);
                                    break;
                                case "^B2":
                                    obj = this.funcionB2(texto[j], obj);
                                    break;
                                case "^B3":
                                    obj = this.funcionB3(texto[j], obj);
                                    break;
                                case "^B4":
                                    obj = this.funcionB4(texto[j], obj);
                                    break;
                                case "^B5":
                                    obj = this.funcionB5(texto[j], obj);
                                    break;
                                case "^B7":
                                    obj = this.funcionB7(texto[j], obj);
                                    break;
                                case "^B8":
                                    obj = this.funcionB8(texto[j], obj);
                                    break;
                                case "^B9":
                                    obj = this.funcionB9(texto[j], obj);
                                    break;
                                case "^BA":
                                    obj = this.funcionBA(texto[j], obj);
                                    break;
                                case "^BB":
                                    obj = this.funcionBB(texto[j], obj);
                                    break;
                                case "^BC":
                                    obj = this.funcionBC(texto[j], obj);
                                    break;
                                case "^BD":
                                    obj = this.funcionBD(texto[j], obj);
                                    break;
                                case "^BE":
                                    obj = this.funcionBE(texto[j], obj);
                                    break;
                                case "^BF":
                                    obj = this.funcionBF(texto[j], obj);
                                    break;
                                case "^BI":
                                    obj = this.funcionBI(texto[j], obj);
                                    break;
                                case "^BJ":
                                    obj = this.funcionBJ(texto[j], obj);
                                    break;
                                case "^BK":
                                    obj = this.funcionBK(texto[j], obj);
                                    break;
                                case "^BL":
                                    obj = this.funcionBL(texto[j], obj);
                                    break;
                                case "^BM":
                                    obj = this.funcionBM(texto[j], obj);
                                    break;
                                case "^BO":
                                    obj = this.funcionBO(texto[j], obj);
                                    break;
                                case "^BP":
                                    obj = this.funcionBP(texto[j], obj);
                                    break;
                                case "^BQ":
                                    obj = this.funcionBQ(texto[j], obj);
                                    break;
                                case "^BR":
                                    obj = this.funcionBR(texto[j], obj);
                                    break;
                                case "^BS":
                                    obj = this.funcionBS(texto[j], obj);
                                    break;
                                case "^BT":
                                    obj = this.funcionBT(texto[j], obj);
                                    break;
                                case "^BU":
                                    obj = this.funcionBU(texto[j], obj);
                                    break;
                                case "^BX":
                                    obj = this.funcionBX(texto[j], obj);
                                    break;
                                case "^BY":
                                    obj = this.funcionBY(texto[j], obj);
                                    break;
                                case "^BZ":
                                    obj = this.funcionBZ(texto[j], obj);
                                    break;
                                case "^CC":
                                    obj = this.funcionCC(texto[j], obj);
                                    break;
                                case "^CD":
                                    obj = this.funcionCD(texto[j], obj);
                                    break;
                                // Tilde cases are reached only when the tilde command follows
                                // other text in the same piece. A tilde at the very start of a
                                // field is rewritten to a caret in InterpretarInstruccion.
                                case "~CC":
                                    obj = this.funcionCCbis(texto[j], obj);
                                    break;
                                case "~CD":
                                    obj = this.funcionCDbis(texto[j], obj);
                                    break;
                                case "^CF":
                                    obj = this.funcionCF(texto[j], obj);
                                    break;
                                case "^CI":
                                    obj = this.funcionCI(texto[j], obj);
                                    break;
                                case "^CM":
                                    obj = this.funcionCM(texto[j], obj);
                                    break;
                                case "^CO":
                                    obj = this.funcionCO(texto[j], obj);
                                    break;
                                case "~CT":
                                    obj = this.funcionCTbis(texto[j], obj);
                                    break;
                                case "^CT":
                                    obj = this.funcionCT(texto[j], obj);
                                    break;
                                case "^CV":
                                    obj = this.funcionCV(texto[j], obj);
                                    break;
                                case "^CW":
                                    obj = this.funcionCW(texto[j], obj);
                                    break;
                                case "~DB":
                                    obj = this.funcionDBbis(texto[j], obj);
                                    break;
                                case "~DE":
                                    obj = this.funcionDEbis(texto[j], obj);
                                    break;
                                case "^DF":
                                    obj = this.funcionDF(texto[j], obj);
                                    break;
                                case "~DG":
                                    obj = this.funcionDGbis(texto[j], obj);
                                    break;
                                case "^DG":
                                    obj = this.funcionDG(texto[j], obj);
                                    break;
                                case "~DN":
                                    obj = this.funcionDNbis(texto[j], obj);
                                    break;
                                case "~DS":
                                    obj = this.funcionDSbis(texto[j], obj);
                                    break;
                                case "~DT":
                                    obj = this.funcionDTbis(texto[j], obj);
                                    break;
                                case "~DU":
                                    obj = this.funcionDUbis(texto[j], obj);
                                    break;
                                case "~DY":
                                    obj = this.funcionDYbis(texto[j], obj);
                                    break;
                                case "~EG":
                                    obj = this.funcionEGbis(texto[j], obj);
                                    break;
                                case "^FB":
                                    obj = this.funcionFB(texto[j], obj);
                                    break;
                                case "^FC":
                                    obj = this.funcionFC(texto[j], obj);
                                    break;
                                case "^FD":
                                    obj = this.funcionFD(texto[j], obj);
                                    break;
                                case "^FH":
                                    obj = this.funcionFH(texto[j], obj);
                                    break;
                                case "^FM":
                                    obj = this.funcionFM(texto[j], obj);
                                    break;
                                case "^FN":
                                    obj = this.funcionFN(texto[j], obj);
                                    break;
                                case "^FO":
                                    obj = this.funcionFO(texto[j], obj);
                                    break;
                                case "^FP":
                                    obj = this.funcionFP(texto[j], obj);
                                    break;
                                case "^FR":
                                    obj = this.funcionFR(texto[j], obj);
                                    break;
                                case "^FS":
                                    obj = this.funcionFS(texto[j], obj);
                                    break;
                                case "^FT":
                                    obj = this.funcionFT(texto[j], obj);
                                    break;
                                case "^FV":
                                    obj = this.funcionFV(texto[j], obj);
                                    break;
                                case "^FW":
                                    obj = this.funcionFW(texto[j], obj);
                                    break;
                                case "^FX":
                                    obj = this.funcionFX(texto[j], obj);
                                    break;
                                case "^GB":
                                    obj = this.funcionGB(texto[j], obj);
                                    break;
                                case "^GC":
                                    obj = this.funcionGC(texto[j], obj);
                                    break;
                                case "^GD":
                                    obj = this.funcionGD(texto[j], obj);
                                    break;
                                case "^GE":
                                    obj = this.funcionGE(texto[j], obj);
                                    break;
                                case "^GF":
                                    obj = this.funcionGF(texto[j], obj);
                                    break;
                                case "^GS":
                                    obj = this.funcionGS(texto[j], obj);
                                    break;
                                case "~HB":
                                    obj = this.funcionHBbis(texto[j], obj);
                                    break;
                                case "~HD":
                                    obj = this.funcionHDbis(texto[j], obj);
                                    break;
                                case "^HF":
                                    obj = this.funcionHF(texto[j], obj);
                                    break;
                                case "^HG":
                                    obj = this.funcionHG(texto[j], obj);
                                    break;
                                case "^HH":
                                    obj = this.funcionHH(texto[j], obj);
                                    break;
                                case "~HI":
                                    obj = this.funcionHIbis(texto[j], obj);
                                    break;
                                case "~HM":
                                    obj = this.funcionHMbis(texto[j], obj);
                                    break;
                                case "~HS":
                                    obj = this.funcionHSbis(texto[j], obj);
                                    break;
                                case "~HU":
                                    obj = this.funcionHUbis(texto[j], obj);
                                    break;
                                case "^HV":
                                    obj = this.funcionHV(texto[j], obj);
                                    break;
                                case "^HW":
                                    obj = this.funcionHW(texto[j], obj);
                                    break;
                                case "^HY":
                                    obj = this.funcionHY(texto[j], obj);
                                    break;
                                case "^HZ":
                                    obj = this.funcionHZ(texto[j], obj);
                                    break;
                                case "^ID":
                                    obj = this.funcionID(texto[j], obj);
                                    break;
                                case "^IL":
                                    obj = this.funcionIL(texto[j], obj);
                                    break;
                                case "^IM":
                                    obj = this.funcionIM(texto[j], obj);
                                    break;
                                case "^IS":
                                    obj = this.funcionIS(texto[j], obj);
                                    break;
                                case "~JA":
                                    obj = this.funcionJAbis(texto[j], obj);
                                    break;
                                case "^JB":
                                    obj = this.funcionJB(texto[j], obj);
                                    break;
                                case "~JB":
                                    obj = this.funcionJBbis(texto[j], obj);
                                    break;
                                case "~JC":
                                    obj = this.funcionJCbis(texto[j], obj);
                                    break;
                                case "~JD":
                                    obj = this.funcionJDbis(texto[j], obj);
                                    break;
                                case "~JE":
                                    obj = this.funcionJEbis(texto[j], obj);
                                    break;
                                case "~JF":
                                    obj = this.funcionJFbis(texto[j], obj);
                                    break;
                                case "~JG":
                                    obj = this.funcionJGbis(texto[j], obj);
                                    break;
                                case "^JJ":
                                    obj = this.funcionJJ(texto[j], obj);
                                    break;
                                case "~JL":
                                    obj = this.funcionJLbis(texto[j], obj);
                                    break;
                                case "^JM":
                                    obj = this.funcionJM(texto[j], obj);
                                    break;
                                case "~JN":
                                    obj = this.funcionJNbis(texto[j], obj);
                                    break;
                                case "~JO":
                                    obj = this.funcionJObis(texto[j], obj);
                                    break;
                                case "~JP":
                                    obj = this.funcionJPbis(texto[j], obj);
                                    break;
                                case "~JR":
                                    obj = this.funcionJRbis(texto[j], obj);
                                    break;
                                case "^JS":
                                    obj = this.funcionJS(texto[j], obj);
                                    break;
                                case "~JS":
                                    obj = this.funcionJSbis(texto[j], obj);
                                    break;
                                case "^JT":
                                    obj = this.funcionJT(texto[j], obj);
                                    break;
                                case "^JU":
                                    obj = this.funcionJU(texto[j], obj);
                                    break;
                                case "^JW":
                                    obj = this.funcionJW(texto[j], obj);
                                    break;
                                case "~JX":
                                    obj = this.funcionJXbis(texto[j], obj);
                                    break;
                                case "^JZ":
                                    obj = this.funcionJZ(texto[j], obj);
                                    break;
                                case "~KB":
                                    obj = this.funcionKBbis(texto[j], obj);
                                    break;
                                case "^KD":
                                    obj = this.funcionKD(texto[j], obj);
                                    break;
                                case "^KL":
                                    obj = this.funcionKL(texto[j], obj);
                                    break;
                                case "^KN":
                                    obj = this.funcionKN(texto[j], obj);
                                    break;
                                case "^KP":
                                    obj = this.funcionKP(texto[j], obj);
                                    break;
                                case "^LH":
                                    obj = this.funcionLH(texto[j], obj);
                                    break;
                                case "^LL":
                                    obj = this.funcionLL(texto[j], obj);
                                    break;
                                case "^LR":
                                    obj = this.funcionLR(texto[j], obj);
                                    break;
                                case "^LS":
                                    obj = this.funcionLS(texto[j], obj);
                                    break;
                                case "^LT":
                                    obj = this.funcionLT(texto[j], obj);
                                    break;
                                case "^MC":
                                    obj = this.funcionMC(texto[j], obj);
                                    break;
                                case "^MD":
                                    obj = this.funcionMD(texto[j], obj);
                                    break;
                                case "^MF":
                                    obj = this.funcionMF(texto[j], obj);
                                    break;
                                case "^ML":
                                    obj = this.funcionML(texto[j], obj);
                                    break;
                                case "^MM":
                                    obj = this.funcionMM(texto[j], obj);
                                    break;
                                case "^MN":
                                    obj = this.funcionMN(texto[j], obj);
                                    break;
                                case "^MP":
                                    obj = this.funcionMP(texto[j], obj);
                                    break;
                                case "^MT":
                                    obj = this.funcionMT(texto[j], obj);
                                    break;
                                case "^MU":
                                    obj = this.funcionMU(texto[j], obj);
                                    break;
                                case "^MW":
                                    obj = this.funcionMW(texto[j], obj);
                                    break;
                                case "~NC":
                                    obj = this.funcionNCbis(texto[j], obj);
                                    break;
                                // The ^NI prefix is routed to funcionNIbis.
                                case "^NI":
                                    obj = this.funcionNIbis(texto[j], obj);
                                    break;
                                case "~NR":
                                    obj = this.funcionNRbis(texto[j], obj);
                                    break;
                                case "^NS":
                                    obj = this.funcionNS(texto[j], obj);
                                    break;
                                case "~NT":
                                    obj = this.funcionNTbis(texto[j], obj);
                                    break;
                                case "^PF":
                                    obj = this.funcionPF(texto[j], obj);
                                    break;
                                case "^PH":
                                    obj = this.funcionPH(texto[j], obj);
                                    break;
                                case "~PH":
                                    obj = this.funcionPHbis(texto[j], obj);
                                    break;
                                case "^PM":
                                    obj = this.funcionPM(texto[j], obj);
                                    break;
                                case "^PO":
                                    obj = this.funcionPO(texto[j], obj);
                                    break;
                                case "^PP":
                                    obj = this.funcionPP(texto[j], obj);
                                    break;
                                case "~PP":
                                    obj = this.funcionPPbis(texto[j], obj);
                                    break;
                                case "^PQ":
                                    obj = this.funcionPQ(texto[j], obj);
                                    break;
                                case "^PR":
                                    obj = this.funcionPR(texto[j], obj);
                                    break;
                                case "~PR":
                                    obj = this.funcionPRbis(texto[j], obj);
                                    break;
                                case "~PS":
                                    obj = this.funcionPSbis(texto[j], obj);
                                    break;
                                case "^PW":
                                    obj = this.funcionPW(texto[j], obj);
                                    break;
                                case "~RO":
                                    obj = this.funcionRObis(texto[j], obj);
                                    break;
                                case "^SC":
                                    obj = this.funcionSC(texto[j], obj);
                                    break;
                                case "~SD":
                                    obj = this.funcionSDbis(texto[j], obj);
                                    break;
                                case "^SE":
                                    obj = this.funcionSE(texto[j], obj);
                                    break;
                                case "^SF":
                                    obj = this.funcionSF(texto[j], obj);
                                    break;
                                case "^SL":
                                    obj = this.funcionSL(texto[j], obj);
                                    break;
                                case "^SN":
                                    obj = this.funcionSN(texto[j], obj);
                                    break;
                                case "^SO":
                                    obj = this.funcionSO(texto[j], obj);
                                    break;
                                case "^SP":
                                    obj = this.funcionSP(texto[j], obj);
                                    break;
                                case "^SQ":
                                    obj = this.funcionSQ(texto[j], obj);
                                    break;
                                case "^SR":
                                    obj = this.funcionSR(texto[j], obj);
                                    break;
                                case "^SS":
                                    obj = this.funcionSS(texto[j], obj);
                                    break;
                                case "^ST":
                                    obj = this.funcionST(texto[j], obj);
                                    break;
                                case "^SX":
                                    obj = this.funcionSX(texto[j], obj);
                                    break;
                                case "^SZ":
                                    obj = this.funcionSZ(texto[j], obj);
                                    break;
                                case "~TA":
                                    obj = this.funcionTAbis(texto[j], obj);
                                    break;
                                case "^TO":
                                    obj = this.funcionTO(texto[j], obj);
                                    break;

                                case "~WC":
                                    obj = this.funcionWCbis(texto[j], obj);
                                    break;
                                case "^WD":
                                    obj = this.funcionWD(texto[j], obj);
                                    break;
                                case "^XA":
                                    obj = this.funcionXA(texto[j], obj);
                                    break;
                                case "^XB":
                                    obj = this.funcionXB(texto[j], obj);
                                    break;
                                case "^XF":
                                    obj = this.funcionXF(texto[j], obj);
                                    break;
                                case "^XG":
                                    obj = this.funcionXG(texto[j], obj);
                                    break;
                                case "^XZ":
                                    obj = this.funcionXZ(texto[j], obj);
                                    break;
                                case "^ZZ":
                                    obj = this.funcionZZ(texto[j], obj);
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing command is logged with its text and skipped, and the loop
                        // moves on. Any properties the handler set before the exception stay on
                        // obj.
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + texto[j] + "\n" + ex.ToString());
                    }
                }
            }

            // Runs after all commands, so it sees the final symbology and module size from ^BQ or
            // ^BX.
            if (obj.FieldClass == LabelObject.FieldClasses.Barcode)
            {
                if (obj.Symbology == LabelObject.BarcodeSymbology.QRCode ||
                    obj.Symbology == LabelObject.BarcodeSymbology.DataMatrix)
                {
                    // Converts the module size back to points and lifts the symbol by that amount.
                    // Example: a BarcodeBarWidth of 1 gives 1 / 25.4 * 102.25 = 4.03, rounded to
                    // 4, so PositionY drops by 4. The bar height is then made equal to the width.
                    int pixels = PasarDeMilimetrosaPuntos(obj.BarcodeBarWidth, this.dpi);
                    obj.PositionY = obj.PositionY - pixels;
                    obj.BarcodeBarHeight = obj.BarcodeBarWidth;
                }
            }
            return obj;
        }
        //Comando sin programar

        #region caso de la A

        public LabelObject funcionA(string atributo, LabelObject obj)
        {
            return obj;
        }

        /// <summary>
        /// Reads the orientation letter and the font height of a scalable font command such as
        /// ^A0N,36,20. It sets rotation, a font size derived from the height, and the font name
        /// saved in the configuration.
        /// </summary>
        public LabelObject funcionA0(string atributo, LabelObject obj)
        {
            string[] atributos = atributo.Replace("^A0", string.Empty).Split(',');
            if (atributos.Length >= 1)
            {
                string character1 = atributos[0].ToString();
                obj.Rotation = TraerRotacion(character1);
            }
            if (atributos.Length > 1)
            {
                // A missing or non-numeric height throws here; the caller logs it, and the
                // rotation set above is kept.
                double temp = Convert.ToDouble(atributos[1].ToString());
                // Height 36 gives 36 / 2.80 = 12.86, which Convert.ToInt16 rounds to 13.
                obj.FontSize = Convert.ToInt16(temp / 2.80);
                try
                {
                    // Errors from the configuration lookup fall to the catch below, which sets
                    // Arial instead.
                    LecturaEscrituraFicheroConfiguacionVersionEscritorio file = new LecturaEscrituraFicheroConfiguacionVersionEscritorio();
                    string fuenteSeleccionada = this.ctrl.configuracion.getFuenteGuardada();
                    obj.FontName = fuenteSeleccionada;
                }
                catch
                {
                    obj.FontName = "Arial";
                }
            }
            return obj;
        }
        #endregion

        #region caso de la AD
        /// <summary>
        /// Same shape as funcionA0 but always sets Arial and uses a different divisor.
        /// </summary>
        public LabelObject funcionAD(string atributo, LabelObject obj)
        {
            string[] atributos = atributo.Replace("^AD", string.Empty).Split(',');
            if (atributos.Length >= 1)
            {
                string rotacion = atributos[0].ToString();
                obj.Rotation = TraerRotacion(rotacion);
            }
            if (atributos.Length > 1)
            {
                double temp = Convert.ToDouble(atributos[1].ToString());
                // Height 18 gives 18 / 4.20 = 4.29, rounded to 4.
                obj.FontSize = Convert.ToInt16(temp / 4.20);
                obj.FontName = "Arial";
            }
            return obj;
        }
        #endregion

        #region caso de la B1

        public LabelObject funcionB1(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la B2

        /// <summary>
        /// Marks the field as an Interleaved 2 of 5 barcode and reads rotation, height and the
        /// check-digit flag. Each read has its own try, so one bad value leaves the others in
        /// effect.
        /// </summary>
        public LabelObject funcionB2(string atributo, LabelObject obj)
        {//simbología, tamaño modulo,codigo fecha JULIANO y tamaño en altura

            obj.Symbology = LabelObject.BarcodeSymbology.Interleaved2of5;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            // After the split, each numeric field is rescaled by 102.25 / 180 and rounded.
            // Example: 100 becomes 56.8, which rounds to 57. Letters such as N or Y make
            // Convert.ToInt32 throw, so they stay as written. Convert.ToInt32 on a double rounds
            // halves to the nearest even number.
            string[] atributos = atributo.Replace("^B2", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }

            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    // The already-scaled height goes through PasarDePuntosaMilimetros. Example:
                    // 100 dots becomes 57 in the loop, then 57 * 25.4 / 102 = 14.2, stored as 14.
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character2)), dpi);
                }
                catch
                {

                }
            }

            if (atributos.Length > 4)
            {
                //Verificación del bit 5 al final, se genera módulo 10.
                try
                {
                    // The test ignores case. Only N turns the check digit off; any other fifth
                    // value, including Y or an empty string, turns it on.
                    bool character5 = atributos[4].ToString().ToUpper().Equals("N");
                    if (character5)
                    {
                        obj.BarcodeCheckDigit = false;
                    }
                    else
                    {
                        obj.BarcodeCheckDigit = true;
                    }
                }
                catch
                {

                }
            }

            return obj;
        }
        #endregion

        #region caso de la B3
        /// <summary>
        /// Code39 takes its check-digit flag from the second field and its height from the third.
        /// Example: ^B3N,N,100 gives rotation r0, no check digit and height 14.
        /// </summary>
        public LabelObject funcionB3(string atributo, LabelObject obj)
        {

            obj.Symbology = LabelObject.BarcodeSymbology.Code39;


            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            string[] atributos = atributo.Replace("^B3", "").Split(',');

            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }



            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    // Any value except N or n, including an empty field, turns the check digit on.
                    bool resultado1 = atributos[1].ToString().ToUpper().Equals("N");
                    if (resultado1)
                    {
                        obj.BarcodeCheckDigit = false;
                    }
                    else
                    {
                        obj.BarcodeCheckDigit = true;
                    }
                }
                catch
                {

                }
            }
            if (atributos.Length > 2)
            {
                try
                {
                    string character3 = atributos[2].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character3)), dpi);
                }
                catch
                {

                }
            }
            return obj;
        }
        #endregion

        #region caso de la B4

        public LabelObject funcionB4(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la B5

        public LabelObject funcionB5(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la B7
        /// <summary>
        /// PDF417: rotation, row height in the second field, then the third, fourth and fifth
        /// values as QuietZone, column count and row count.
        /// </summary>
        public LabelObject funcionB7(string atributo, LabelObject obj)
        {

            obj.Symbology = LabelObject.BarcodeSymbology.CODE_PDF417;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            string[] atributos = atributo.Replace("^B7", "").Split(',');
            // Only the second field (the height) is rescaled. The later numbers are read as
            // written. Example: ^B7N,10,5,4,8 gives a height of 10 -> 6 -> 1 mm, QuietZone 5, 4
            // columns and 8 rows.
            for (int i = 1; i < atributos.Length && i < 2; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character2)), dpi);
                }
                catch
                {

                }
            }
            if (atributos.Length > 2)
            {
                try
                {
                    string character3 = atributos[2].ToString();
                    obj.QuietZone = Convert.ToInt16(character3);
                }
                catch
                {

                }
            }
            if (atributos.Length > 3)
            {
                try
                {
                    string character4 = atributos[3].ToString();
                    obj.Barcode2DColumns = Convert.ToInt16(character4);
                }
                catch
                {

                }
            }
            if (atributos.Length > 4)
            {
                try
                {
                    string character5 = atributos[4].ToString();
                    obj.Barcode2DRows = Convert.ToInt16(character5);
                }
                catch
                {

                }
            }

            return obj;
        }
        #endregion

        #region caso de la B8

        /// <summary>
        /// EAN8 reads only rotation and height; later fields are split but not used.
        /// </summary>
        public LabelObject funcionB8(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.EAN8;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;


            string[] atributos = atributo.Replace("^B8", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }

            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character2)), dpi);
                }
                catch
                {

                }
            }

            return obj;
        }
        #endregion

        #region caso de la B9
        /// <summary>
        /// UPC-E reads rotation, height, and the check-digit flag from the fifth field, with N in
        /// either case turning it off.
        /// </summary>
        public LabelObject funcionB9(string atributo, LabelObject obj)
        {

            obj.Symbology = LabelObject.BarcodeSymbology.UPC_E;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            string[] atributos = atributo.Replace("^B9", "").Split(',');

            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character2)), dpi);
                }
                catch
                {
                }
            }
            if (atributos.Length > 4)
            {
                try
                {
                    if (atributos[4].ToString().ToUpper().Equals("N"))
                    {
                        obj.BarcodeCheckDigit = false;
                    }
                    else
                    {
                        obj.BarcodeCheckDigit = true;
                    }
                }
                catch
                {

                }
            }

            return obj;
        }
        #endregion

        #region caso de la BA

        /// <summary>
        /// Code93 follows the same field layout as funcionB9.
        /// </summary>
        public LabelObject funcionBA(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.CODE_CODE93;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            string[] atributos = atributo.Replace("^BA", "").Split(',');

            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character2)), dpi);
                }
                catch
                {
                }
            }

            if (atributos.Length > 4)
            {
                try
                {
                    if (atributos[4].ToString().ToUpper().Equals("N"))
                    {
                        obj.BarcodeCheckDigit = false;
                    }
                    else
                    {
                        obj.BarcodeCheckDigit = true;
                    }
                }
                catch
                {

                }
            }

            return obj;
        }
        #endregion

        #region caso de la BB
        public LabelObject funcionBB(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la BC

        /// <summary>
        /// Code128. Unlike most barcode handlers, the scaling loop divides by the printer dpi
        /// instead of 180, so the stored height depends on dpi.
        /// </summary>
        public LabelObject funcionBC(string atributo, LabelObject obj)
        {

            obj.Symbology = LabelObject.BarcodeSymbology.Code128;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;


            string[] atributos = atributo.Replace("^BC", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    // Example at 203 dpi: height 100 gives 100 * 102.25 / 203 = 50.4, which rounds
                    // to 50, and later 50 * 25.4 / 102 = 12.5, which rounds to 12. At 180 dpi the
                    // result matches the other handlers: 57 and then 14.
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / this.dpi).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character1));
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character2)), dpi);
                }
                catch
                {

                }
            }
            if (atributos.Length > 2)
            {
                try
                {
                    // Exact, case-sensitive match. Only Y places the text line below; any other
                    // value leaves BarcodeTextPosition as it was.
                    if (atributos[2].ToString().Equals("Y"))
                    {
                        obj.BarcodeTextPosition = LabelObject.TextPosition.Below;

                        // Gives the barcode text a font when none was set on this field, using the
                        // last recorded font name and size.
                        if (obj.FontSize == 0 && this.ultimaFuenteLeida != string.Empty && this.ultimaTamanoFuenteLeida != 0)
                        {
                            obj.FontSize = this.ultimaTamanoFuenteLeida;
                            obj.FontName = this.ultimaFuenteLeida;
                        }
                    }
                }
                catch
                {

                }
            }

            if (atributos.Length > 4)
            {
                try
                {
                    // Case-sensitive here, unlike ^B2 and ^B3: only an upper-case N turns the
                    // check digit off.
                    if (atributos[4].ToString().Equals("N"))
                    {
                        obj.BarcodeCheckDigit = false;
                    }
                    else
                    {
                        obj.BarcodeCheckDigit = true;
                    }
                }
                catch
                {

                }
            }

            return obj;

        }
        #endregion

        #region caso de la BD
        public LabelObject funcionBD(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la BE
        /// <summary>
        /// EAN13 with the same dpi-based scaling as funcionBC, plus two fields that both write
        /// BarcodeTextPosition.
        /// </summary>
        public LabelObject funcionBE(string atributo, LabelObject obj)
        {

            //ean13
            obj.Symbology = LabelObject.BarcodeSymbology.EAN13;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;


            string[] atributos = atributo.Replace("^BE", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / this.dpi).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character2)), dpi);
                }
                catch
                {

                }
            }
            if (atributos.Length > 2)
            {
                try
                {
                    // Y gives Below and anything else gives None, but the fourth field overwrites
                    // this whenever it is present.
                    if (atributos[2].Equals("Y"))
                    {
                        obj.BarcodeTextPosition = LabelObject.TextPosition.Below;
                    }
                    else
                    {
                        obj.BarcodeTextPosition = LabelObject.TextPosition.None;
                    }
                }
                catch
                {

                }
            }
            if (atributos.Length > 3)
            {
                try
                {
                    // The fourth value decides the final position: N gives Below and anything else
                    // gives Above. Example: ^BEN,100,N,N first sets None from the third field,
                    // then Below from the fourth.
                    if (atributos[3].Equals("N"))
                    {
                        obj.BarcodeTextPosition = LabelObject.TextPosition.Below;
                    }
                    else
                    {
                        obj.BarcodeTextPosition = LabelObject.TextPosition.Above;
                    }
                }
                catch
                {

                }
            }
            return obj;
        }
        #endregion

        #region caso de la BF
        /// <summary>
        /// Also stored as EAN13, with rotation and height only and the scaling by 180 rather than
        /// dpi.
        /// </summary>
        public LabelObject funcionBF(string atributo, LabelObject obj)
        {

            obj.Symbology = LabelObject.BarcodeSymbology.EAN13;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;


            string[] atributos = atributo.Replace("^BF", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character2)), dpi);
                }
                catch
                {

                }
            }

            return obj;
        }
        #endregion

        #region caso de la BI
        /// <summary>
        /// Industrial 2 of 5 with rotation and height only.
        /// </summary>
        public LabelObject funcionBI(string atributo, LabelObject obj)
        {

            obj.Symbology = LabelObject.BarcodeSymbology.Industrial2of5;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;


            string[] atributos = atributo.Replace("^BI", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character2)), dpi);
                }
                catch
                {

                }
            }

            return obj;
        }
        #endregion

        #region caso de la BJ
        public LabelObject funcionBJ(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la BK

        /// <summary>
        /// Codabar. Rotation comes from the first field and height from the third. The fifth field
        /// is not read.
        /// </summary>
        public LabelObject funcionBK(string atributo, LabelObject obj)
        {

            obj.Symbology = LabelObject.BarcodeSymbology.CODE_CODABAR;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            string[] atributos = atributo.Replace("^BK", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                // The presence of a second field turns the check digit off whatever its value is.
                obj.BarcodeCheckDigit = false;
            }
            if (atributos.Length > 2)
            {
                try
                {
                    string character4 = atributos[2].ToString();
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(Convert.ToDouble(
                        this.CambiarElSeparadorDeDecimalesPorElCulture(character4)), dpi);
                }
                catch
                {

                }
            }

            if (atributos.Length > 5)
            {
                //AQUI SE CAPTURA EL TEXTO A SUMAR LATERALMENTE POR LA IZQUIERDA
                try
                {
                    string character6 = atributos[5].ToString();
                    // The value goes in front of TextValue as it is at this point. String
                    // concatenation treats a null TextValue as empty.
                    obj.TextValue = character6 + obj.TextValue;
                }
                catch
                {

                }
            }
            if (atributos.Length > 6)
            {
                //AQUI SE CAPTURA EL TEXTO A SUMAR LATERALMENTE POR LA DERECHA
                try
                {
                    string character6 = atributos[6].ToString();
                    // The value is appended after TextValue as it stands after the prefix above.
                    obj.TextValue = obj.TextValue + character6;
                }
                catch
                {

                }
            }
            return obj;
        }

        #endregion

        #region caso de la BL
        public LabelObject funcionBL(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la BM
        public LabelObject funcionBM(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la BO
        /// <summary>
        /// Aztec: the second field goes to BarcodeRatio and the fourth to Code2DErrorLevel. Both
        /// have passed the 102.25 / 180 rescaling when they are numeric, so 7 becomes 4.
        /// </summary>
        public LabelObject funcionBO(string atributo, LabelObject obj)
        {
            obj.Symbology = LabelObject.BarcodeSymbology.CODE_AZTEC;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            string[] atributos = atributo.Replace("^BO", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    string character1 = atributos[0].ToString();
                    obj.Rotation = TraerRotacion(character1);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    string character2 = atributos[1].ToString();
                    obj.BarcodeRatio = Convert.ToInt16(character2);
                }
                catch
                {

                }
            }
            if (atributos.Length > 3)
            {
                try
                {
                    string character4 = atributos[3].ToString();
                    obj.Code2DErrorLevel = character4;
                }
                catch
                {

                }
            }

            return obj;
        }
        #endregion

        #region caso de la BP
        public LabelObject funcionBP(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la BQ
        /// <summary>
        /// QR code. Rotation is not read. Only the magnification and the error-correction field are
        /// used, and the scaling loop divides by dpi.
        /// </summary>
        public LabelObject funcionBQ(string atributo, LabelObject obj)
        {

            obj.Symbology = LabelObject.BarcodeSymbology.QRCode;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;


            string[] atributos = atributo.Replace("^BQ", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / this.dpi).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length > 2)
            {
                try
                {
                    string character3 = atributos[2].ToString();
                    // Multiplies back by dpi / 102.25, so the magnification is not always restored
                    // exactly. Example at 203 dpi: 5 becomes 3 in the loop, then 3 * 203 / 102.25
                    // = 5.96, rounded to 6. At 180 dpi: 5 becomes 3, then 5.28, rounded to 5.
                    obj.BarcodeBarWidth = Convert.ToInt16((Convert.ToInt16(character3) * this.dpi) / 102.25);
                }
                catch
                {

                }

            }
            if (atributos.Length > 3)
            {
                try
                {
                    string character4 = atributos[3].ToString();
                    // The error-correction letter is not numeric, so the loop left it as written.
                    obj.Code2DErrorLevel = character4;
                }
                catch
                {

                }
            }


            return obj;
        }
        #endregion

        #region caso de la BR
        /// <summary>
        /// GS1 DataBar family. The second field is a type number that picks the symbology. No step
        /// has its own try, so the first failing conversion skips every field after it.
        /// </summary>
        public LabelObject funcionBR(string atributo, LabelObject obj)
        {
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            string[] atributos = atributo.Replace("^BR", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                // The type number is kept out of the rescaling, so 12 stays 12 and still matches
                // the switch below.
                if (i == 1)
                {
                    continue;
                }
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }

            if (atributos.Length >= 1)
            {
                string character1 = atributos[0].ToString();
                obj.Rotation = TraerRotacion(character1);
            }
            if (atributos.Length > 1)
            {
                string character2 = atributos[1].ToString();
                // Types 1 to 6 all map to one expanded-stacked symbology; 7 to 12 map to UPC and
                // EAN symbologies. Any other value leaves Symbology unchanged.
                switch (character2)
                {
                    case "1":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;//GS1-Databar			Omnidireccional
                        break;

                    case "2":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;//GS1-Databar			Truncado
                        break;

                    case "3":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;//GS1-Databar			Apilado (stacked)
                        break;

                    case "4":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;//GS1-Databar			Apilado-Truncado (stacked-truncated)
                        break;

                    case "5":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;//GS1-Databar			Limitado
                        break;

                    case "6":
                        obj.Symbology = LabelObject.BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED;//GS1-Databar			Expandido
                        break;

                    case "7":
                        obj.Symbology = LabelObject.BarcodeSymbology.UPC_A;//UPC-A		
                        break;

                    case "8":
                        obj.Symbology = LabelObject.BarcodeSymbology.UPC_E;//UPC-E		
                        break;

                    case "9":
                        obj.Symbology = LabelObject.BarcodeSymbology.EAN13;//EAN-13		
                        break;

                    case "10":
                        obj.Symbology = LabelObject.BarcodeSymbology.EAN8;//EAN-8			
                        break;

                    case "11":
                        obj.Symbology = LabelObject.BarcodeSymbology.EAN128;//UCC/EAN-128	
                        break;

                    case "12":
                        obj.Symbology = LabelObject.BarcodeSymbology.EAN128;//UCC/EAN-128	
                        break;

                }

            }
            if (atributos.Length > 2)
            {
                string character3 = atributos[2].ToString();
                // Example: ^BRN,1,2,2,100,22 gives ratio 2 -> 1.14 -> 1, height 100 -> 57 and
                // columns 22 -> 12.5 -> 12, since 12.5 rounds to even.
                obj.BarcodeRatio = Convert.ToInt16(
                    this.CambiarElSeparadorDeDecimalesPorElCulture(character3));
            }
            if (atributos.Length > 4)
            {
                string character5 = atributos[4].ToString();
                // Stored in the scaled units without PasarDePuntosaMilimetros, unlike the ^B2 to
                // ^BK handlers.
                obj.BarcodeBarHeight = Convert.ToDouble(
                    this.CambiarElSeparadorDeDecimalesPorElCulture(character5));
            }
            if (atributos.Length > 5)
            {
                string character6 = atributos[5].ToString();
                obj.Barcode2DColumns = Convert.ToInt16(
                    this.CambiarElSeparadorDeDecimalesPorElCulture(character6));
            }

            return obj;
        }
        #endregion

        #region caso de la BS
        public LabelObject funcionBS(string atributo, LabelObject obj)
        {
            //^BS,0,<height>,<ratio>,<show line Y|N>

            obj.FieldType = LabelObject.FieldTypes.Formula;
            // Rotation, height and ratio follow the layout in the comment above; the height is
            // kept in scaled units, not converted to millimetres.
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            string[] atributos = atributo.Replace("^BS", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                string character1 = atributos[0].ToString();
                obj.Rotation = TraerRotacion(
                    this.CambiarElSeparadorDeDecimalesPorElCulture(character1));
            }
            if (atributos.Length > 1)
            {
                string character2 = atributos[1].ToString();
                obj.BarcodeBarHeight = Convert.ToDouble(
                    this.CambiarElSeparadorDeDecimalesPorElCulture(character2));
            }
            if (atributos.Length > 2)
            {
                string character3 = atributos[2].ToString();
                obj.BarcodeRatio = Convert.ToInt16(
                    this.CambiarElSeparadorDeDecimalesPorElCulture(character3));
            }

            // Left set for the next ^FD, whichever field it is in. funcionFD then appends its data
            // to an EAN13 and changes the symbology to the 5-digit extension variant.
            this.esExtensionDelCodigo = true;
            return obj;
        }
        #endregion

        #region caso de la BT
        public LabelObject funcionBT(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la BU

        /// <summary>
        /// UPC-A with scaled height in scaled units. Only an upper-case N in the fifth field turns
        /// the check digit off. There are no try blocks, so a bad value skips the rest.
        /// </summary>
        public LabelObject funcionBU(string atributo, LabelObject obj)
        {

            obj.Symbology = LabelObject.BarcodeSymbology.UPC_A;

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;


            string[] atributos = atributo.Replace("^BU", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                string character1 = atributos[0].ToString();
                obj.Rotation = TraerRotacion(
                    this.CambiarElSeparadorDeDecimalesPorElCulture(character1));
            }
            if (atributos.Length > 1)
            {
                string character2 = atributos[1].ToString();
                obj.BarcodeBarHeight = Convert.ToDouble(
                    this.CambiarElSeparadorDeDecimalesPorElCulture(character2));
            }
            if (atributos.Length > 4)
            {
                if (atributos[4].ToString().Equals("N"))
                {
                    obj.BarcodeCheckDigit = false;
                }
                else
                {
                    obj.BarcodeCheckDigit = true;
                }
            }

            return obj;
        }
        #endregion

        #region caso de la BX

        /// <summary>
        /// DataMatrix: reads rotation, module size and error level. The post-step in
        /// interpretarElObjeto then moves the symbol up by the module size.
        /// </summary>
        public LabelObject funcionBX(string atributo, LabelObject obj)
        {
            string[] atributos = atributo.Replace("^BX", "").Split(',');



            //simbologia de barras comun a todo el ZPL
            obj.Symbology = LabelObject.BarcodeSymbology.DataMatrix;//DATAMATRIX

            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;

            //DATAMATRIX error correction 
            if (atributos.Length > 2)
            {
                // Read before the scaling loop, so a numeric quality value such as 200 keeps its
                // written form.
                obj.Code2DErrorLevel = atributos[2].ToString();
            }

            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }

            if (atributos.Length >= 1)
            {
                obj.Rotation = TraerRotacion(atributos[0]);
            }
            if (atributos.Length > 1)
            {
                string character3 = atributos[1].ToString();
                // Module size is scaled, then converted. Example: 10 gives 10 * 102.25 / 180 =
                // 5.68, rounded to 6, then 6 * 25.4 / 102 = 1.49, rounded to 1.
                obj.BarcodeBarWidth = PasarDePuntosaMilimetros(Convert.ToDouble(character3), this.dpi);
            }

            return obj;
        }
        #endregion

        #region caso de la BY
        /// <summary>
        /// Barcode defaults command: sets module width, ratio and height on the current object, and
        /// marks it as a Formula barcode whatever follows.
        /// </summary>
        public LabelObject funcionBY(string atributo, LabelObject obj)
        {
            obj.FieldType = LabelObject.FieldTypes.Formula;
            obj.FieldClass = LabelObject.FieldClasses.Barcode;
            //^BY2,3.0,30
            string[] atributos = atributo.Replace("^BY", "").Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    // Each value goes through decimal and back to text under the current culture;
                    // text that fails to parse stays as written.
                    atributos[i] = Convert.ToDecimal(atributos[i]).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                try
                {
                    double character1 = Convert.ToDouble(atributos[0]);
                    obj.BarcodeBarWidth = character1;
                    // Overwrites the raw width assigned just above. Example: 2 dots gives 2 * 25.4
                    // / 102 = 0.50, which Convert.ToInt32 rounds to 0 because halves go to even.
                    obj.BarcodeBarWidth = PasarDePuntosaMilimetros(character1, dpi);
                    obj.Barcode2DModule = PasarDePuntosaMilimetros(character1, dpi);
                }
                catch
                {

                }
            }
            if (atributos.Length > 1)
            {
                try
                {
                    double character2 = Convert.ToDouble(atributos[1]);
                    // Ratio 3.0 gives 3 * 25.4 / 102 = 0.75, rounded to 1.
                    obj.BarcodeRatio = PasarDePuntosaMilimetros(character2, dpi);
                }
                catch
                {

                }
            }
            //character3 == alto [dots]
            if (atributos.Length > 2)
            {
                try
                {
                    // Example at 203 dpi: height 30 gives 30 * 180 / 203 = 26.6, and
                    // PasarDePuntosaMilimetros turns that into 6.6, stored as 7.
                    double character3 = Convert.ToDouble(atributos[2]) * 180 / dpi;
                    obj.BarcodeBarHeight = PasarDePuntosaMilimetros(character3, dpi);
                }
                catch
                {

                }
            }

            return obj;
        }
        #endregion

        #region caso de la BZ
        public LabelObject funcionBZ(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la CC
        public LabelObject funcionCC(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la CD
        public LabelObject funcionCD(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~CC
        public LabelObject funcionCCbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~CD
        public LabelObject funcionCDbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la CF
        public LabelObject funcionCF(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la CI
        public LabelObject funcionCI(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la CM
        public LabelObject funcionCM(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la CO
        public LabelObject funcionCO(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~CT
        public LabelObject funcionCTbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la CT
        public LabelObject funcionCT(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la CV
        public LabelObject funcionCV(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la CW
        public LabelObject funcionCW(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~DB
        public LabelObject funcionDBbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~DE
        public LabelObject funcionDEbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la DF

        public LabelObject funcionDF(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~DG
        /// <summary>
        /// Downloads a named graphic (~DG) found after other text in a field. It decodes the image,
        /// shrinks it, saves it under the name and marks the object as a fixed image.
        /// </summary>
        public LabelObject funcionDGbis(string atributo, LabelObject obj)
        {
            obj.FieldType = LabelObject.FieldTypes.Fixed;
            obj.FieldClass = LabelObject.FieldClasses.Image;

            bool comprimido = false;
            // Compression is assumed whenever Z64: appears anywhere in the command text.
            if (atributo.Contains("Z64:"))
            {
                comprimido = true;
            }

            // formatCode is everything after the :Z64: marker, meaning the encoded data and what
            // follows its last colon. ConvertStringToBitmap needs both parts.
            int posZ64 = atributo.IndexOf(":Z64:");
            string formatCode = atributo.Substring(posZ64 + 5, atributo.Length - (posZ64 + 5));

            // Example: ~DGR:LOGO.GRF,8000,80,:Z64:... loses its data part and splits into
            // ~DGR:LOGO.GRF, 8000, 80 and an empty string. The next two lines reduce the name to
            // LOGO.
            string[] atributos = atributo.Replace(":Z64:" + formatCode, string.Empty).Split(',');
            atributos[0] = atributos[0].Replace(".GRF", string.Empty);
            atributos[0] = atributos[0].Replace("~DGR:", string.Empty);


            obj.VariableName = atributos[0];


            // The total byte count and the bytes per row give the bitmap size. A missing or
            // non-numeric value throws, and the caller logs it.
            int totalBytes = Convert.ToInt32(atributos[1]);
            int totalBytesPorFila = Convert.ToInt32(atributos[2]);

            // A null result makes the next line throw; interpretarElObjeto logs it, and no image
            // file is written.
            Bitmap bmp = ConvertStringToBitmap(totalBytes, totalBytesPorFila, formatCode, comprimido, obj.VariableName);


            // Example: a 640 by 100 bitmap becomes 640 * 102.25 / 180 = 363.6, rounded to 364, by
            // 56.8, rounded to 57.
            int anchoImagen = Convert.ToInt32(Convert.ToDouble(bmp.Width * 102.25 / 180));
            int AltoImagen = Convert.ToInt32(Convert.ToDouble(bmp.Height * 102.25 / 180));

            Bitmap bmp_T = new Bitmap(bmp, anchoImagen, AltoImagen);

            // Every image is written to one fixed folder as name.bmp, so a later image with the
            // same name replaces the file. Bitmap.Save throws if the folder does not exist.
            obj.ImagePath = Path.Combine("C:/BRIRITOR/IMAGES/", obj.VariableName + ".bmp");

            bmp_T.Save(obj.ImagePath);


            return obj;
        }
        #endregion

        #region caso de la DG

        /// <summary>
        /// Same steps as funcionDGbis. This is the path a ~DG at the start of a field takes,
        /// because InterpretarInstruccion gives it a caret, which is why ^DGR: is stripped from the
        /// name.
        /// </summary>
        public LabelObject funcionDG(string atributo, LabelObject obj)
        {
            obj.FieldType = LabelObject.FieldTypes.Fixed;
            obj.FieldClass = LabelObject.FieldClasses.Image;

            bool comprimido = false;
            if (atributo.Contains("Z64:"))
            {
                comprimido = true;
            }

            int posZ64 = atributo.IndexOf(":Z64:");
            string formatCode = atributo.Substring(posZ64 + 5, atributo.Length - (posZ64 + 5));

            string[] atributos = atributo.Replace(":Z64:" + formatCode, string.Empty).Split(',');
            atributos[0] = atributos[0].Replace(".GRF", string.Empty);
            atributos[0] = atributos[0].Replace("^DGR:", string.Empty);

            obj.VariableName = atributos[0];

            int totalBytes = Convert.ToInt32(atributos[1]);
            int totalBytesPorFila = Convert.ToInt32(atributos[2]);

            Bitmap bmp = ConvertStringToBitmap(totalBytes, totalBytesPorFila, formatCode, comprimido, obj.VariableName);

            int anchoImagen = Convert.ToInt32(Convert.ToDouble(bmp.Width * 102.25 / 180));
            int AltoImagen = Convert.ToInt32(Convert.ToDouble(bmp.Height * 102.25 / 180));

            Bitmap bmp_T = new Bitmap(bmp, anchoImagen, AltoImagen);

            obj.ImagePath = Path.Combine("C:/BRIRITOR/IMAGES/", obj.VariableName + ".bmp");
            bmp_T.Save(obj.ImagePath);


            return obj;
        }
        #endregion

        #region caso de la ~DN
        public LabelObject funcionDNbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~DS
        public LabelObject funcionDSbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~DT
        public LabelObject funcionDTbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~DU
        public LabelObject funcionDUbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~DY
        public LabelObject funcionDYbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~EG
        public LabelObject funcionEGbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la FB
        /// <summary>
        /// Field block settings are not read, so wrapping and justification from ^FB have no effect
        /// on the object.
        /// </summary>
        public LabelObject funcionFB(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la FC
        /// <summary>
        /// Stores the clock characters; the field becomes date-time text when funcionFD later
        /// processes the data.
        /// </summary>
        public LabelObject funcionFC(string atributo, LabelObject obj)
        {
            obj.FieldClass = LabelObject.FieldClasses.Text;
            obj.FieldType = LabelObject.FieldTypes.Datetime;

            string[] atributos = atributo.Replace("^FC", "").Split(',');
            // Example: ^FC% stores a single %, which funcionFD removes from the data before
            // building the date format.
            this.clockSeparator = atributos;

            return obj;
        }
        #endregion

        #region caso de la FD

        /// <summary>
        /// Sets the object's text from ^FD data. It also handles the pending cases left by earlier
        /// commands: a ^FN recall, a ^BS extension and a ^FC clock. After that it applies rules
        /// based on symbology and class. Branches are not exclusive; yaCoincide only stops the last
        /// two.
        /// </summary>
        public LabelObject funcionFD(string atributo, LabelObject obj)
        {
            //AQUI LLEGA EL CONTENIDO DEL FIELD DATA
            string valorFieldData = atributo.Replace("^FD", "");
            // Only used to detect data made of spaces alone.
            string valorFieldDataSinEspacios = valorFieldData.Replace(" ", "");
            bool yaCoincide = false;

            if (valorFieldData == null || valorFieldData == string.Empty || valorFieldDataSinEspacios.Length == 0)
            {
                // Empty or all-space data becomes <EMPTY>, so TextValueCalculated ends up
                // non-empty and convertir keeps the field.
                valorFieldData = "<EMPTY>";
            }

            //si tengo un codigo que viene de BBDD, esto es lo que valdra el field data
            if (this.recogerObjetoDelDiccionario && this.keyARecoger != string.Empty)
            {
                // The key always exists here, because funcionFN sets it only after finding the key
                // in dicObjBBDD. The current object is discarded, so positions and settings from
                // this field's earlier commands are lost unless later commands set them again.
                obj = this.dicObjBBDD[this.keyARecoger];
                obj.TextValue = valorFieldData;
                obj.TextValueCalculated = valorFieldData;
                this.recogerObjetoDelDiccionario = false;
                this.keyARecoger = string.Empty;
                yaCoincide = true;
            }

            //si existe extensión y el código base es un EAN 13, el valor de la extensión se pondrá aqui
            if (this.esExtensionDelCodigo == true)
            {
                // Only an object already marked EAN13 turns into the extension variant. Any other
                // symbology just clears the flag.
                if (obj.Symbology == LabelObject.BarcodeSymbology.EAN13)
                {
                    obj.Symbology = LabelObject.BarcodeSymbology.CODE_EAN13_5;
                    obj.TextValue = obj.TextValue + valorFieldData;
                    obj.TextValueCalculated = obj.TextValueCalculated + valorFieldData;
                }

                this.esExtensionDelCodigo = false;
                yaCoincide = true;
            }


            if (this.clockSeparator != null && this.clockSeparator.Length > 0)
            {
                // The clock format is applied to the time of parsing, so the preview shows a fixed
                // date taken at that moment.
                DateTime now = DateTime.Now;

                for (int i = 0; i < this.clockSeparator.Length; i++)
                {
                    // Example: data %m/%d/%y with separator % becomes m/d/y, which formatoDeFecha
                    // turns into MM/dd/yy.
                    valorFieldData = valorFieldData.Replace(this.clockSeparator[i], string.Empty);
                }
                obj.FieldClass = LabelObject.FieldClasses.Text;
                obj.FieldType = LabelObject.FieldTypes.Datetime;

                obj.DateTimeFormat = formatoDeFecha(valorFieldData);
                try
                {
                    // Formatting errors are swallowed, so TextValue keeps its earlier value. The
                    // branch still counts as handled.
                    string fechaResultado = this.ParsePieceDate(now, obj.DateTimeFormat, new System.Globalization.CultureInfo("es-US"));
                    obj.TextValue = fechaResultado;
                    obj.TextValueCalculated = fechaResultado;
                }
                catch
                {
                }
                yaCoincide = true;
                this.clockSeparator = null;
            }



            if (obj.Symbology == LabelObject.BarcodeSymbology.Code128)
            {
                // Every >, ; and : is removed, not only the escape pairs. Example: >:ABC>;123
                // becomes ABC123. This also runs after a dictionary or clock branch when the
                // object is Code128.
                valorFieldData = valorFieldData.Replace(">", string.Empty);
                valorFieldData = valorFieldData.Replace(";", string.Empty);
                valorFieldData = valorFieldData.Replace(":", string.Empty);
                obj.TextValue = valorFieldData;
                obj.TextValueCalculated = valorFieldData;
                // The same fixed offset is applied in the text branches below. Each branch sets
                // yaCoincide, so one ^FD shifts a text field at most once, but a Code128 shifts
                // again on every ^FD it receives.
                obj.PositionY = obj.PositionY - 7.949144254278728;
                yaCoincide = true;
            }

            // A field with no class yet, for example a position followed only by data, becomes
            // variable text.
            if (obj.FieldClass == LabelObject.FieldClasses.None)
            {
                obj.FieldType = LabelObject.FieldTypes.Variable;
                obj.FieldClass = LabelObject.FieldClasses.Text;
                obj.TextValue = valorFieldData;
                obj.TextValueCalculated = valorFieldData;
                obj.PositionY = obj.PositionY - 7.949144254278728;
                yaCoincide = true;
            }

            // A field already marked Text but not handled above, for example after ^SN or ^FX,
            // gets the data as its text.
            if (obj.FieldClass == LabelObject.FieldClasses.Text && yaCoincide == false)
            {
                obj.PositionY = obj.PositionY - 7.949144254278728;
                obj.TextValue = valorFieldData;
                obj.TextValueCalculated = valorFieldData;
                yaCoincide = true;
            }

            if (yaCoincide == false)
            {
                if (obj.FieldClass == LabelObject.FieldClasses.Barcode)
                {
                    // A 13-digit value for EAN13 loses its last digit. Example: 5901234123457 is
                    // stored as 590123412345.
                    if (valorFieldData.Length == 13 && obj.Symbology == LabelObject.BarcodeSymbology.EAN13)
                    {
                        obj.TextValue = valorFieldData.Substring(0, 12);
                        obj.TextValueCalculated = valorFieldData.Substring(0, 12);
                    }
                    else
                    {
                        obj.TextValue = valorFieldData;
                        obj.TextValueCalculated = valorFieldData;
                    }
                }
                else
                {
                    obj.TextValue = valorFieldData;
                    obj.TextValueCalculated = valorFieldData;
                }
            }

            return obj;
        }
        #endregion

        #region caso de la FH
        /// <summary>
        /// ^FH is ignored, so underscore hex sequences in the following ^FD data are kept
        /// literally.
        /// </summary>
        public LabelObject funcionFH(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la FM
        public LabelObject funcionFM(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la FN
        /// <summary>
        /// The key is the command text with every caret removed, so ^FN1 gives the key FN1. The
        /// first use registers this object under the key. A later use with the same key makes the
        /// next ^FD return the registered object.
        /// </summary>
        public LabelObject funcionFN(string atributo, LabelObject obj)
        {
            //PUEDE ESTAR CON "^789" O "^"
            string valor = atributo.Replace("^", string.Empty);
            if (!this.dicObjBBDD.ContainsKey(valor))
            {
                obj.VariableName = valor;
                // The stored value is this object's reference. Edits made by later commands in the
                // same field also show in the dictionary entry.
                this.dicObjBBDD.Add(valor, obj);
                return obj;
            }
            else
            {
                //1. recojo el objeto de este diccionario
                this.recogerObjetoDelDiccionario = true;
                this.keyARecoger = valor;
            }
            return obj;
        }
        #endregion

        #region caso de la FO

        /// <summary>
        /// Sets the field origin in millimetres and records it for ^GD and ^XG. Fewer than two
        /// values throws an index error, which the caller logs.
        /// </summary>
        public LabelObject funcionFO(string atributo, LabelObject obj)
        {
            string[] atributos = atributo.Replace("^FO", "").Split(',');
            // Short times int, then integer division, which truncates. Example at 203 dpi: X 50
            // gives 10150 / 180 = 56, and Y 100 gives 112.
            atributos[0] = ((Convert.ToInt16(atributos[0]) * this.dpi) / 180).ToString();
            atributos[1] = ((Convert.ToInt16(atributos[1]) * this.dpi) / 180).ToString();
            atributos[0] = Convert.ToInt32(Math.Round(Convert.ToDecimal(atributos[0]), 0)).ToString();
            atributos[1] = Convert.ToInt32(Math.Round(Convert.ToDecimal(atributos[1]), 0)).ToString();
            // Continuing the example: 56 * 25.4 / 102 = 13.9 is stored as 14, and 112 gives 27.9,
            // stored as 28.
            obj.PositionX = Convert.ToInt16(this.PasarDePuntosaMilimetros(Convert.ToDouble(atributos[0]), this.dpi));
            obj.PositionY = Convert.ToInt16(this.PasarDePuntosaMilimetros(Convert.ToDouble(atributos[1]), this.dpi));
            // Replaced on every ^FO, so the list always holds the most recent origin only.
            this.lstPosicionPrevia.Clear();
            this.lstPosicionPrevia.Add(Convert.ToInt16(obj.PositionX));
            this.lstPosicionPrevia.Add(Convert.ToInt16(obj.PositionY));
            return obj;
        }
        #endregion

        #region caso de la FP
        public LabelObject funcionFP(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la FR
        public LabelObject funcionFR(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la FS
        public LabelObject funcionFS(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la FT

        /// <summary>
        /// Uses ^FT only when no position is set yet, so an earlier ^FO in the field wins. The
        /// computation matches funcionFO, adds the anchor point, and leaves lstPosicionPrevia
        /// unchanged.
        /// </summary>
        public LabelObject funcionFT(string atributo, LabelObject obj)
        {
            if (obj.PositionX == 0 && obj.PositionY == 0)
            {
                string[] atributos = atributo.Replace("^FT", "").Split(',');
                atributos[0] = ((Convert.ToInt16(atributos[0]) * this.dpi) / 180).ToString();
                atributos[1] = ((Convert.ToInt16(atributos[1]) * this.dpi) / 180).ToString();
                atributos[0] = Convert.ToInt32(Math.Round(Convert.ToDecimal(atributos[0]), 0)).ToString();
                atributos[1] = Convert.ToInt32(Math.Round(Convert.ToDecimal(atributos[1]), 0)).ToString();
                obj.PositionX = Convert.ToInt16(this.PasarDePuntosaMilimetros(Convert.ToDouble(atributos[0]), this.dpi));
                obj.PositionY = Convert.ToInt16(this.PasarDePuntosaMilimetros(Convert.ToDouble(atributos[1]), this.dpi));

                obj.AnclaX = Convert.ToSingle(obj.PositionX);
                obj.AnclaY = Convert.ToSingle(obj.PositionY);
            }
            return obj;
        }
        #endregion

        #region caso de la FV
        /// <summary>
        /// Keeps a barcode's class and type, and turns anything else into variable text. The text
        /// after ^FV is stored as written, including empty text, which convertir then drops.
        /// </summary>
        public LabelObject funcionFV(string atributo, LabelObject obj)
        {
            if (!(obj.FieldType == LabelObject.FieldTypes.Formula &&
                obj.FieldClass == LabelObject.FieldClasses.Barcode))
            {
                obj.FieldType = LabelObject.FieldTypes.Variable;
                obj.FieldClass = LabelObject.FieldClasses.Text;

            }

            string valorVariableDeTexto = atributo.Replace("^FV", string.Empty);
            obj.TextValue = valorVariableDeTexto;
            obj.TextValueCalculated = valorVariableDeTexto;

            return obj;
        }
        #endregion

        #region caso de la FW
        public LabelObject funcionFW(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la FX

        /// <summary>
        /// Comment fields become fixed, non-printing text. Their non-empty TextValueCalculated
        /// means convertir keeps them.
        /// </summary>
        public LabelObject funcionFX(string atributo, LabelObject obj)
        {
            string valor = atributo.Replace("^FX", string.Empty);
            obj.FieldType = LabelObject.FieldTypes.Fixed;
            obj.FieldClass = LabelObject.FieldClasses.Text;
            obj.TextValue = valor;
            obj.TextValueCalculated = valor;
            obj.Print = false;

            return obj;
        }
        #endregion

        #region caso de la GB

        /// <summary>
        /// Box command: a zero height gives a horizontal line, a zero width gives a vertical line,
        /// and anything else gives a frame. Sizes are scaled to 117.51 units at the printer dpi,
        /// then back to a 180 base.
        /// </summary>
        public LabelObject funcionGB(string atributo, LabelObject obj)
        {
            //cuando el campo rotation=1 y tamaño anchoA=0, entonces hay que hacer dirección vertical y no landscape.						

            string[] atributos = atributo.Replace("^GB", string.Empty).Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    // Example at 180 dpi: 300 gives 300 * 117.51 / 180 = 195.9, rounded to 196. A
                    // width that scales to 0, such as 1 at 600 dpi, counts as zero width below.
                    // Non-numeric fields such as a colour letter stay as written.
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 117.51) / this.dpi).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                string character1 = atributos[0].ToString();
                obj.Length = Convert.ToInt16(character1);
                // Reverses the scaling against 180. Example: 196 * 180 / 117.51 = 300.2 gives 300.
                obj.Length = Convert.ToInt32((obj.Length * 180) / 117.51);
            }
            if (atributos.Length > 1)
            {
                int character1 = Convert.ToInt16((atributos[0].ToString()));
                int character2 = Convert.ToInt16((atributos[1].ToString()));
                // Example: ^GB300,0,3 at 180 dpi gives a horizontal Line of length 300 and
                // thickness 3 * 117.51 / 180 = 1.96 -> 2, then 2 * 180 / 117.51 = 3.06 -> 3.
                if ((character2 == 0) && (character1 > 0))
                {
                    obj.FieldType = LabelObject.FieldTypes.Fixed;
                    obj.FieldClass = LabelObject.FieldClasses.Line;
                    obj.Length = Convert.ToInt32((character1 * 180) / 117.51);
                }
                else if ((character1 == 0) && (character2 > 0))
                {
                    // A vertical line takes its length from the height, and its box height comes
                    // from a width of 1: 1 * 180 / 117.51 = 1.53, rounded to 2.
                    character1 = 1;
                    obj.FieldType = LabelObject.FieldTypes.Fixed;
                    obj.FieldClass = LabelObject.FieldClasses.Line;
                    obj.Length = Convert.ToInt32((character2 * 180) / 117.51);
                    obj.BoxHeight = Convert.ToInt32((character1 * 180) / 117.51);
                }
                else
                {
                    obj.FieldType = LabelObject.FieldTypes.Fixed;
                    obj.FieldClass = LabelObject.FieldClasses.Frame;
                    obj.BoxHeight = Convert.ToInt32((character2 * 180) / 117.51);
                    obj.Length = Convert.ToInt32((character1 * 180) / 117.51);
                }
            }
            //1,0,2,B,0
            if (atributos.Length > 2)
            {
                int character3 = Convert.ToInt16(atributos[2].ToString());
                //Spesor into box
                obj.Thickness = Convert.ToInt32((character3 * 180) / 117.51);
            }

            // Compares the scaled width text, so only a zero width gives r90. That is the vertical
            // case above, and it is also what a one-value ^GB0 gives.
            if (atributos[0].Equals("0"))
            {
                obj.Rotation = LabelObject.RotationAngle.r90;
            }
            else
            {
                obj.Rotation = LabelObject.RotationAngle.r0;
            }


            return obj;
        }
        #endregion

        #region caso de la GC

        /// <summary>
        /// Circle: one diameter sets both Length and BoxHeight, followed by the border thickness.
        /// Example: ^GC100,5 gives 100 * 102.25 / 180 = 56.8 -&gt; 57, and thickness 5 -&gt; 2.84
        /// -&gt; 3.
        /// </summary>
        public LabelObject funcionGC(string atributo, LabelObject obj)
        {
            string temp = atributo.Replace("^GC", string.Empty);
            obj.FieldClass = LabelObject.FieldClasses.Ellipse;
            obj.FieldType = LabelObject.FieldTypes.Fixed;


            string[] atributos = temp.Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                int character1 = Convert.ToInt32(atributos[0].ToString());
                obj.Length = character1;
                obj.BoxHeight = character1;
            }
            if (atributos.Length > 1)
            {
                int character2 = Convert.ToInt32(atributos[1].ToString());
                //Spesor into ellipse
                obj.Thickness = character2;
            }
            return obj;
        }
        #endregion

        #region caso de la GD

        /// <summary>
        /// Diagonal line: width, height and thickness are rescaled by 102.25 / 180. The fifth field
        /// decides the lean: L gives r270 and anything else gives r0. When it is absent, Rotation
        /// is left as it was.
        /// </summary>
        public LabelObject funcionGD(string atributo, LabelObject obj)
        {
            string temp = atributo.Replace("^GD", string.Empty);
            obj.FieldClass = LabelObject.FieldClasses.Line;
            obj.FieldType = LabelObject.FieldTypes.Fixed;

            string[] atributos = temp.Split(',');
            for (int i = 0; i < atributos.Length; i++)
            {
                try
                {
                    atributos[i] = Convert.ToInt32((Convert.ToInt32(atributos[i]) * 102.25) / 180).ToString();
                }
                catch
                {

                }
            }
            if (atributos.Length >= 1)
            {
                obj.Length = Convert.ToInt16(atributos[0]);
            }
            if (atributos.Length > 1)
            {
                obj.BoxHeight = Convert.ToInt16(atributos[1]);
            }
            if (atributos.Length > 2)
            {
                //Spesor into line
                obj.Thickness = Convert.ToInt16(atributos[2]);
            }
            if (atributos.Length > 4)
            {
                bool character51 = atributos[4].ToString().ToUpper().Equals("L");
                if (character51)
                {
                    obj.Rotation = LabelObject.RotationAngle.r270;
                }
                else
                {
                    obj.Rotation = LabelObject.RotationAngle.r0;
                }

            }

            // Re-bases Y on the last ^FO in millimetres. An r0 line sits the fixed offset lower,
            // and an r270 line sits exactly at that Y. Other rotations keep the Y already set.
            if (this.lstPosicionPrevia.Count == 2)
            {
                if (obj.Rotation == LabelObject.RotationAngle.r0)
                {
                    obj.PositionY = this.lstPosicionPrevia[1] + 4.515555555555555;
                }
                else if (obj.Rotation == LabelObject.RotationAngle.r270)
                {
                    obj.PositionY = this.lstPosicionPrevia[1];
                }
            }
            return obj;
        }
        #endregion

        #region caso de la GE

        /// <summary>
        /// Ellipse: rounds each scaled value with Math.Round before storing. Example: ^GE300,100,2
        /// gives 170, 57 and 1. A missing or non-numeric value throws to the caller, and that value
        /// and the ones after it are lost.
        /// </summary>
        public LabelObject funcionGE(string atributo, LabelObject obj)
        {
            string temp = atributo.Replace("^GE", string.Empty);
            obj.FieldClass = LabelObject.FieldClasses.Ellipse;
            obj.FieldType = LabelObject.FieldTypes.Fixed;

            string[] atributos = temp.Split(',');
            if (atributos.Length >= 1)
            {
                int character1 = Convert.ToInt32(Math.Round(Convert.ToInt16(atributos[0]) * 102.25 / 180).ToString());
                obj.Length = character1;
            }
            if (atributos.Length > 1)
            {
                int character2 = Convert.ToInt32(Math.Round(Convert.ToInt16(atributos[1]) * 102.25 / 180).ToString());
                obj.BoxHeight = character2;
            }
            if (atributos.Length > 2)
            {
                int character3 = Convert.ToInt32(Math.Round(Convert.ToInt16(atributos[2]) * 102.25 / 180).ToString());
                //Spesor into ellipse
                obj.Thickness = character3;
            }
            return obj;
        }
        #endregion

        #region caso de la GF

        /// <summary>
        /// Inline graphic field. The image is decoded, shrunk and saved like ~DG, but the object
        /// goes straight into lstBaseObject. A fresh object is returned, so commands after ^GF in
        /// the same field do not change the image.
        /// </summary>
        public LabelObject funcionGF(string atributo, LabelObject obj)
        {
            obj.FieldType = LabelObject.FieldTypes.Fixed;
            obj.FieldClass = LabelObject.FieldClasses.Image;

            bool comprimido = false;
            if (atributo.Contains("Z64:"))
            {
                comprimido = true;
            }

            int posZ64 = atributo.IndexOf(":Z64:");
            string formatCode = atributo.Substring(posZ64 + 5, atributo.Length - (posZ64 + 5));

            string[] atributos = atributo.Replace(":Z64:" + formatCode, string.Empty).Split(',');
            // Example: ^GFA,8000,8000,80,:Z64:... leaves an empty first field, so the name falls
            // back to Var plus the current list size, such as Var3.
            atributos[0] = atributos[0].Replace("^GFA", string.Empty);
            atributos[0] = atributos[0].Replace("^DGR:", string.Empty);

            obj.VariableName = atributos[0];
            if (obj.VariableName == null || obj.VariableName == string.Empty)
            {
                obj.VariableName = "Var" + this.lstBaseObject.Count;
            }

            int totalBytes = Convert.ToInt32(atributos[1]);
            // Here the bytes per row are in the fourth field, not the third as in ^DG, because the
            // second and third fields hold two byte counts.
            int totalBytesPorFila = Convert.ToInt32(atributos[3]);
            Bitmap bmp = ConvertStringToBitmap(totalBytes, totalBytesPorFila, formatCode, comprimido, obj.VariableName);

            int anchoImagen = Convert.ToInt32(Convert.ToDouble(bmp.Width * 102.25 / 180));
            int AltoImagen = Convert.ToInt32(Convert.ToDouble(bmp.Height * 102.25 / 180));

            Bitmap bmp_T = new Bitmap(bmp, anchoImagen, AltoImagen);
            obj.ImagePath = Path.Combine("C:/BRIRITOR/IMAGES/", obj.VariableName + ".bmp");
            bmp_T.Save(obj.ImagePath);
            // Added during parsing, ahead of objects from earlier fields that are still being
            // built, so image order in the list follows the ^GF positions in the text.
            this.lstBaseObject.Add(obj);

            // The empty replacement is what convertir later tests, so it is normally dropped there
            // while the image stays in the list.
            return new LabelObject();
        }
        #endregion

        #region caso de la GS
        public LabelObject funcionGS(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~HB
        public LabelObject funcionHBbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~HD
        public LabelObject funcionHDbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la HF
        public LabelObject funcionHF(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la HG
        public LabelObject funcionHG(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la HH
        public LabelObject funcionHH(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~HI
        public LabelObject funcionHIbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~HM
        public LabelObject funcionHMbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~HS
        public LabelObject funcionHSbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~HU
        public LabelObject funcionHUbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la HV
        public LabelObject funcionHV(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la HW
        public LabelObject funcionHW(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la HY
        public LabelObject funcionHY(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la HZ
        public LabelObject funcionHZ(string atributo, LabelObject obj)
        {
            return obj;
        }

        #endregion

        #region caso de la ID
        /// <summary>
        /// Deleting stored objects is ignored; images already saved on disk are not removed.
        /// </summary>
        public LabelObject funcionID(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la IL
        public LabelObject funcionIL(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la IM
        public LabelObject funcionIM(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la IS
        public LabelObject funcionIS(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JA
        public LabelObject funcionJAbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la JB
        public LabelObject funcionJB(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JB
        public LabelObject funcionJBbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JC
        public LabelObject funcionJCbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JD
        public LabelObject funcionJDbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JE
        public LabelObject funcionJEbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JF
        public LabelObject funcionJFbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JG
        public LabelObject funcionJGbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la JJ
        public LabelObject funcionJJ(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JL
        public LabelObject funcionJLbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la JM
        public LabelObject funcionJM(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JN
        public LabelObject funcionJNbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JO
        public LabelObject funcionJObis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JP
        public LabelObject funcionJPbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JR
        public LabelObject funcionJRbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la JS
        public LabelObject funcionJS(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JS
        public LabelObject funcionJSbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la JT
        public LabelObject funcionJT(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la JU
        public LabelObject funcionJU(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la JW
        public LabelObject funcionJW(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~JX

        public LabelObject funcionJXbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la JZ
        public LabelObject funcionJZ(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~KB
        public LabelObject funcionKBbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la KD
        public LabelObject funcionKD(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la KL
        public LabelObject funcionKL(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la KN
        public LabelObject funcionKN(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la KP
        public LabelObject funcionKP(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la LH
        /// <summary>
        /// The label home offset is not added to the positions computed in funcionFO and funcionFT.
        /// </summary>
        public LabelObject funcionLH(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la LL
        public LabelObject funcionLL(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la LR
        public LabelObject funcionLR(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la LS
        public LabelObject funcionLS(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la LT
        public LabelObject funcionLT(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la MC
        public LabelObject funcionMC(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la MD
        public LabelObject funcionMD(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la MF
        public LabelObject funcionMF(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ML
        public LabelObject funcionML(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la MM
        public LabelObject funcionMM(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la MN
        public LabelObject funcionMN(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la MP
        public LabelObject funcionMP(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la MT
        public LabelObject funcionMT(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la MU
        public LabelObject funcionMU(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la MW
        public LabelObject funcionMW(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~NC
        public LabelObject funcionNCbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ^NI
        public LabelObject funcionNIbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~NR
        public LabelObject funcionNRbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ^NS
        public LabelObject funcionNS(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~NT
        public LabelObject funcionNTbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la PF
        public LabelObject funcionPF(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la PH
        public LabelObject funcionPH(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~PH
        public LabelObject funcionPHbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la PM
        public LabelObject funcionPM(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la PO
        public LabelObject funcionPO(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la PP
        public LabelObject funcionPP(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~PP
        public LabelObject funcionPPbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la PQ
        public LabelObject funcionPQ(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la PR
        public LabelObject funcionPR(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~PR
        public LabelObject funcionPRbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~PS
        public LabelObject funcionPSbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la PW
        /// <summary>
        /// Sets labelWidth from ^PW in millimetres. Example: ^PW812 gives 812 * 25.4 / 102 = 202.2,
        /// stored as 202. The dpi argument to the helper cancels out, so 102 here does not change
        /// the result.
        /// </summary>
        public LabelObject funcionPW(string atributo, LabelObject obj)
        {
            int par = Convert.ToInt16(atributo.Replace("^PW", string.Empty));
            double milimetros = Convert.ToDouble(this.PasarDePuntosaMilimetros(par, 102));
            this.labelWidth = Convert.ToInt16(milimetros);
            return obj;
        }
        #endregion

        #region caso de la ~RO
        public LabelObject funcionRObis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SC
        public LabelObject funcionSC(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~SD
        public LabelObject funcionSDbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SE
        public LabelObject funcionSE(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SF
        public LabelObject funcionSF(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SL
        public LabelObject funcionSL(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SN

        /// <summary>
        /// Serial number field: becomes counter text. The start value sets value, restart and digit
        /// count, the step sets mode and jump size, and the variable gets a numbered name.
        /// </summary>
        public LabelObject funcionSN(string atributo, LabelObject obj)
        {
            string temp = atributo.Replace("^SN", string.Empty);
            obj.FieldClass = LabelObject.FieldClasses.Text;
            obj.FieldType = LabelObject.FieldTypes.Counter;

            string[] atributos = temp.Split(',');
            if (atributos.Length >= 1)
            {
                string character1 = atributos[0].ToString();
                // The digit count comes from the text, so leading zeros count. Example: 001 gives
                // length 3 and value 1.
                obj.CounterLength = character1.Length;
                obj.CounterValue = Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture(character1));
                obj.CounterRestart = obj.CounterValue;
            }
            if (atributos.Length > 1)
            {
                // Positive steps give mode 1 with that jump. Zero or negative gives mode 2 with
                // the absolute value. Example: -2 gives mode 2 and jump 2, and 0 gives mode 2 and
                // jump 0.
                int character2 = Convert.ToInt32(atributos[1].ToString());
                if (character2 > 0)
                {
                    obj.CounterIncrement = 1;
                    obj.CounterJump = character2;
                }
                else
                {
                    obj.CounterIncrement = 2;
                    obj.CounterJump = character2 * -1;
                }
            }
            if (atributos.Length > 2)
            {
                //character3 == offset
                string character3 = atributos[2].ToString();
            }

            // The number is how many counters are already in lstBaseObject. Example: two earlier
            // counters give Counter_2. Counters in fields not yet added are not counted.
            obj.VariableName = "Counter_" + this.devolverNombre(LabelObject.FieldTypes.Counter);


            return obj;
        }
        #endregion

        #region caso de la SO
        public LabelObject funcionSO(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SP
        public LabelObject funcionSP(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SQ
        public LabelObject funcionSQ(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SR
        public LabelObject funcionSR(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SS
        public LabelObject funcionSS(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ST
        public LabelObject funcionST(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SX
        public LabelObject funcionSX(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la SZ
        public LabelObject funcionSZ(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~TA
        public LabelObject funcionTAbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la TO
        public LabelObject funcionTO(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ~WC
        public LabelObject funcionWCbis(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la WD
        public LabelObject funcionWD(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la XA
        /// <summary>
        /// Never reached from convertir, because its split removes every ^XA before fields are
        /// formed; funcionXZ and funcionFS are in the same position.
        /// </summary>
        public LabelObject funcionXA(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la XB
        public LabelObject funcionXB(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la XF
        public LabelObject funcionXF(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso dela XG

        /// <summary>
        /// Recalls a stored image by name. It scales the saved file by the X and Y factors and
        /// moves the image to the last ^FO position. Example: ^XGR:LOGO.GRF,2,2 finds the object
        /// named LOGO and doubles its bitmap.
        /// </summary>
        public LabelObject funcionXG(string atributo, LabelObject obj)
        {
            string[] atributos = atributo.Replace("^XG", string.Empty).Split(',');
            // Factors default to 1,1, and an image is rescaled only when either factor differs
            // from 1. Non-numeric factors throw, and the caller logs it.
            int[] num1 = new int[] { 1, 1 };
            if (atributos.Length >= 1)
            {
                obj.VariableName = atributos[0].Replace("R:", "");
                obj.VariableName = obj.VariableName.Replace(".GRF", "");
            }
            if (atributos.Length > 1)
            {
                num1[0] = Convert.ToInt16(atributos[1]);
            }
            if (atributos.Length > 2)
            {
                num1[1] = Convert.ToInt16(atributos[2]);
            }

            if (this.lstBaseObject.Count > 0)
            {
                for (int i = 0; i < this.lstBaseObject.Count; i++)
                {

                    // Compares VariableName exactly. Every matching object is rescaled, so two
                    // objects sharing a name and a file scale that file twice.
                    if (this.lstBaseObject[i].VariableName != null &&
                        this.lstBaseObject[i].VariableName.Equals(obj.VariableName))
                    {
                        //es una imagen, porque estoy en la última posición
                        if ((num1[0] != 1 || num1[1] != 1) && this.lstBaseObject[i].ImagePath != null
                                        && this.lstBaseObject[i].ImagePath != string.Empty)
                        {
                            Bitmap immagine;
                            // The image is copied into a new Bitmap and both streams are disposed,
                            // so the file is no longer open when it is deleted and rewritten
                            // below. A missing file throws here, outside the inner try, and the
                            // caller logs it.
                            using (FileStream fs = new FileStream(this.lstBaseObject[i].ImagePath, FileMode.Open, FileAccess.Read))
                            using (Image original = Bitmap.FromStream(fs))
                            {
                                immagine = new Bitmap(original);
                                fs.Close();
                            }
                            // Example: a 364 by 57 image with factors 2,2 becomes 728 by 114.
                            Bitmap imgScaled = new Bitmap(immagine, immagine.Width * num1[0], immagine.Height * num1[1]);
                            immagine.Dispose();
                            try
                            {
                                // Delete or save errors are swallowed and the scaled bitmap is
                                // still disposed. If the delete succeeds but the save fails, the
                                // file is gone.
                                File.Delete(this.lstBaseObject[i].ImagePath);
                                imgScaled.Save(this.lstBaseObject[i].ImagePath);
                            }
                            catch
                            {
                            }
                            finally
                            {
                                imgScaled.Dispose();
                            }
                        }

                        // Clearing the list after the first match means only one matching object
                        // gets the ^FO position, and ^GD lines later in the text no longer see it.
                        if (this.lstPosicionPrevia.Count == 2)
                        {
                            //dentro de lstPosicionPrevia estarán los puntos del último objeto posicionado
                            //justo antes de colocarme aqui
                            this.lstBaseObject[i].PositionX = this.lstPosicionPrevia[0];
                            this.lstBaseObject[i].PositionY = this.lstPosicionPrevia[1];
                            this.lstPosicionPrevia.Clear();
                        }

                    }//fin de coincidencia de nombres
                }
            }



            return obj;
        }
        #endregion

        #region caso de la XZ
        public LabelObject funcionXZ(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region caso de la ZZ
        public LabelObject funcionZZ(string atributo, LabelObject obj)
        {
            return obj;
        }
        #endregion

        #region Estructura
        /// <summary>
        /// Holds per-command settings as plain public fields; llenarDiccionarioDeComands stores one
        /// default instance under each dictionary key.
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

            public estructuraDelcomando()
            {

            }
        }
        #endregion

        #region llenar diccionario

        /// <summary>
        /// Registers every prefix that InterpretarInstruccion accepts as the start of a field. A
        /// prefix missing here still reaches its handler when it follows a registered command in
        /// the same field.
        /// </summary>
        public void llenarDiccionarioDeComands()
        {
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
        }
        #endregion

        #region métodos auxiliares
        /// <summary>
        /// Counts objects of the given field type in lstBaseObject and returns that count as text;
        /// an empty list gives 0.
        /// </summary>
        private string devolverNombre(LabelObject.FieldTypes tipo)
        {
            string nombreVariable = string.Empty;
            int counter = 0;
            for (int i = 0; i < this.lstBaseObject.Count; i++)
            {
                if (this.lstBaseObject[i].FieldType.Equals(tipo))
                {
                    counter = counter + 1;
                }

            }

            return counter.ToString();
        }

        #region pasar de matemáticas de puntos a milimetros
        /// <summary>
        /// The dpi cancels, so the result is puntos * 25.4 / 102 rounded to an int, halves to even.
        /// Example: 100 gives 24.9, which is 25.
        /// </summary>
        private int PasarDePuntosaMilimetros(double puntos, int dpis)
        {
            return Convert.ToInt32((puntos * 25.4 / dpis / 102) * dpis);
        }
        #endregion

        #region pasar de matemáticas de milimetros a puntos
        /// <summary>
        /// Here too the dpi cancels, leaving milimetros / 25.4 * 102.25. Example: 10 gives 40.3,
        /// which is 40.
        /// </summary>
        private int PasarDeMilimetrosaPuntos(double milimetros, int dpis)
        {
            return Convert.ToInt32((milimetros * dpis / 25.4 / dpis) * 102.25);
        }
        #endregion

        /// <summary>
        /// Builds a bitmap from image data that is either Z64 compressed or raw base64. It returns
        /// null when the text does not split into exactly two colon-separated parts, or when
        /// decoding fails.
        /// </summary>
        public Bitmap ConvertStringToBitmap(int totalBytes, int TotalBytesPorFila, string s, bool comprimido, string nombreImagen)
        {
            if (s.StartsWith(":Z64:"))
            {
                s = s.Replace(":Z64:", string.Empty);
            }
            // Example: data:crc splits into two parts; only the first is decoded in the compressed
            // branch.
            string[] partes = s.Split(':');

            if (partes.Length == 2)
            {
                if (comprimido)
                {
                    try
                    {
                        // The first two bytes are skipped so that DeflateStream, which reads raw
                        // deflate data, starts at the compressed blocks.
                        MemoryStream ms = new MemoryStream(Convert.FromBase64String(partes[0]));
                        ms.ReadByte();
                        ms.ReadByte();//salto la cabecera de zlib
                        DeflateStream decompressionStream = new DeflateStream(ms, CompressionMode.Decompress);

                        MemoryStream decompressedFileStream = new MemoryStream();
                        decompressionStream.CopyTo(decompressedFileStream);

                        byte[] bytes = decompressedFileStream.ToArray();


                        #region BITMAP
                        int totalBytesL = totalBytes;
                        int totalBytesPorFilaTemp = TotalBytesPorFila;
                        // Each byte holds eight pixels, so 80 bytes per row gives a bitmap 640
                        // pixels wide. The row count is the total divided by the row size, so 8000
                        // / 80 gives 100.
                        int bitsPorFilaTemp = totalBytesPorFilaTemp * 8;

                        int totalFilas = totalBytesL / totalBytesPorFilaTemp;

                        Bitmap bmp = new Bitmap(bitsPorFilaTemp, totalFilas, PixelFormat.Format32bppRgb);

                        int j = 0;
                        for (int i = 0; i < totalFilas; i++)
                        {
                            for (int k = 0; k < totalBytesPorFilaTemp; k++)
                            {
                                // Reading past the decompressed data throws an index error. The
                                // catch below logs it and returns null.
                                byte r = bytes[j];

                                string hex = r.ToString("X2");//Convierto a HEXADECIMAL
                                string parte1 = hex.Substring(0, 1);
                                string parte2 = hex.Substring(1, 1);

                                byte parte = byte.Parse(parte1, System.Globalization.NumberStyles.HexNumber);
                                // BitArray puts the least significant bit at index 0, so vals[3]
                                // is the high bit of the nibble, and pixels come out most
                                // significant bit first. Example: 0xA5 draws black, white, black,
                                // white, then white, black, white, black.
                                int[] vals = new System.Collections.BitArray(new byte[] { parte }).Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();
                                bmp.SetPixel(k * 8, i, (vals[3] == 1 ? System.Drawing.Color.Black : System.Drawing.Color.White));
                                bmp.SetPixel((k * 8) + 1, i, (vals[2] == 1 ? System.Drawing.Color.Black : System.Drawing.Color.White));
                                bmp.SetPixel((k * 8) + 2, i, (vals[1] == 1 ? System.Drawing.Color.Black : System.Drawing.Color.White));
                                bmp.SetPixel((k * 8) + 3, i, (vals[0] == 1 ? System.Drawing.Color.Black : System.Drawing.Color.White));

                                parte = byte.Parse(parte2, System.Globalization.NumberStyles.HexNumber);
                                vals = new System.Collections.BitArray(new byte[] { parte }).Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();
                                bmp.SetPixel((k * 8) + 4, i, (vals[3] == 1 ? System.Drawing.Color.Black : System.Drawing.Color.White));
                                bmp.SetPixel((k * 8) + 5, i, (vals[2] == 1 ? System.Drawing.Color.Black : System.Drawing.Color.White));
                                bmp.SetPixel((k * 8) + 6, i, (vals[1] == 1 ? System.Drawing.Color.Black : System.Drawing.Color.White));
                                bmp.SetPixel((k * 8) + 7, i, (vals[0] == 1 ? System.Drawing.Color.Black : System.Drawing.Color.White));
                                j++;
                            }
                        }
                        #endregion
                        return bmp;
                    }
                    catch (Exception ex)
                    {
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        Console.WriteLine(ex.ToString());
                        Console.WriteLine(ex.StackTrace);
                        return null;
                    }
                }
                else
                {
                    // Raw data is decoded as one base64 block, and each byte is inverted because a
                    // 1bpp indexed bitmap's default palette maps 0 to black.
                    using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(s)))
                    {
                        byte[] bytes = ms.ToArray();
                        for (int j = 0; j < bytes.Length; j++)
                        {
                            bytes[j] = (byte)~bytes[j];
                        }
                        // The width is fixed at 512 pixels, which is 64 bytes per row, so the row
                        // count is the byte count over 64. Fewer than 64 bytes gives a height of
                        // 0, and the Bitmap constructor throws.
                        Bitmap bmp = new Bitmap(512, bytes.Length / 64, PixelFormat.Format1bppIndexed);
                        BitmapData bmData = bmp.LockBits(new Rectangle(0, 0, 512, bytes.Length / 64), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);

                        // Copy the bitmap data
                        Marshal.Copy(bytes, 0, bmData.Scan0, bytes.Length);
                        bmp.UnlockBits(bmData);

                        return bmp;
                    }
                }
            }

            return null;
        }


        #region caso de rotacion

        /// <summary>
        /// Maps an orientation letter to a rotation. The match is case-sensitive; lower-case, empty
        /// or numeric input gives r0.
        /// </summary>
        private LabelObject.RotationAngle TraerRotacion(string valor)
        {
            // N = Normal
            // R = Rotated
            // I = Inverted
            // B = Bottom-Up

            switch (valor)
            {
                case "N": return LabelObject.RotationAngle.r0;
                case "R": return LabelObject.RotationAngle.r90;
                case "I": return LabelObject.RotationAngle.r180;
                case "B": return LabelObject.RotationAngle.r270;
                default: return LabelObject.RotationAngle.r0;
            }
        }
        #endregion

        #region formatear formato de fecha
        /// <summary>
        /// Turns ZPL clock characters into the tokens that ParsePieceDate expects. Example: m/d/y
        /// H:M becomes MM/dd/yy h:nn. Characters without a mapping are copied unchanged.
        /// </summary>
        private string formatoDeFecha(string formato)
        {

            System.Globalization.CultureInfo culturaPrevia = Thread.CurrentThread.CurrentCulture;
            // Switched only while building the string, so the AM/PM test below runs under es-US.
            // The previous culture is restored before returning.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-US");

            string formatoTemp = string.Empty;

            char[] caracteres = formato.ToCharArray();

            for (int i = 0; i < caracteres.Length; i++)
            {
                switch (caracteres[i])
                {
                    case 'm':
                        formatoTemp += "MM";
                        continue;

                    case 'd':
                        formatoTemp += "dd";
                        continue;

                    case 'y':
                        formatoTemp += "yy";
                        continue;

                    case 'Y':
                        formatoTemp += "yyyy";
                        continue;

                    case 'B':
                        formatoTemp += "MMMM";
                        continue;

                    case 'b':
                        formatoTemp += "MMM";
                        continue;

                    case 'j':
                        formatoTemp += "jj";
                        continue;

                    case 'I':
                        formatoTemp += "hhhh";
                        continue;

                    case 'M':
                        formatoTemp += "nn";
                        continue;

                    case 'H':
                        formatoTemp += "h";
                        continue;

                    case 'p':
                        // The letter becomes a quoted literal fixed at conversion time. If the
                        // current time does not format to exactly AM or PM, nothing is added.
                        if (DateTime.Now.ToString("tt") == "AM")
                        {
                            formatoTemp += "'AM'";
                        }
                        else if (DateTime.Now.ToString("tt") == "PM")
                        {
                            formatoTemp += "'PM'";
                        }
                        continue;

                    case 'S':
                        formatoTemp += "ss";
                        continue;
                }

                formatoTemp += caracteres[i].ToString();

            }

            Thread.CurrentThread.CurrentCulture = culturaPrevia;
            return formatoTemp;
        }
        #endregion

        #region parsear fecha

        /// <summary>
        /// Funcion que parsea una fecha según el formato de etiqueta
        /// </summary>
        /// <param name="fecha">FECHA</param>
        /// <param name="format">formato de etiqueta</param>
        /// <param name="culture">Cultura</param>
        /// <returns>Fecha parseada</returns>
        public string ParsePieceDate(DateTime fecha, string format, System.Globalization.CultureInfo culture)
        {
            // Rewrites the token format step by step into a .NET custom format. Placeholders such
            // as **** protect longer tokens while shorter ones are replaced. The order matters:
            // months become MM before minutes turn from nn into mm, so minutes are never read as
            // months. Example: MM/dd/yy h:nn ends as MM/dd/yy %H:mm.
            string pieza = string.Empty;

            // year
            format = format.Replace("yyyy", "****");
            format = format.Replace("yy", "**"); // xx=dos dígitos
            // A single y becomes the last digit of the two-digit year; yy and yyyy are protected
            // above and restored after.
            format = format.Replace("y", fecha.ToString("yy", culture).Substring(1)); // y=1 dígito

            format = format.Replace("**", "yy"); // devolvemos xx
            format = format.Replace("****", "yyyy");

            // day of week
            format = format.Replace("ddddd", "****"); // guarda A
            format = format.Replace("dddd", "***"); // guarda B

            // Three d's become the weekday number from Weekday. Four and five d's are first
            // shortened by one, to ddd and dddd.
            format = format.Replace("ddd", Weekday(fecha, culture.DateTimeFormat.FirstDayOfWeek).ToString());

            format = format.Replace("****", "dddd"); // devuelve A - Nombre Dia
            format = format.Replace("***", "ddd"); // devuelve B - Nombre dia corto

            // month
            format = format.Replace("mmmm", "MMMM");
            format = format.Replace("mmm", "MMM");

            format = format.Replace("mm", "MM");
            format = format.Replace("m", "M");

            // day of year
            pieza = fecha.DayOfYear.ToString();
            // Day of year is written into the format as digits. Example: day 32 gives 032 for jj
            // and 32 for j.
            format = format.Replace("jj", pieza.PadLeft(3, '0'));
            format = format.Replace("j", pieza);

            // semana
            pieza = WeekOfYear(fecha, culture).ToString();
            format = format.Replace("ww", pieza.PadLeft(2, '0'));
            format = format.Replace("w", pieza);

            // Time - hh,h = 24 horas

            format = format.Replace("hhhh", "****");
            format = format.Replace("hhh", "***");
            format = format.Replace("hh", "HH");
            // A lone h, which formatoDeFecha produces for H, becomes %H (24-hour, no padding).
            // hhhh, from I, becomes hh (12-hour, two digits).
            format = format.Replace("h", "%H");
            format = format.Replace("****", "hh");
            format = format.Replace("***", "%h");
            format = format.Replace("am|pm", "tt");

            // minutes
            format = format.Replace("nn", "mm");
            format = format.Replace("n", "%m");

            // segundos
            format = format.Replace("ss", "**");
            format = format.Replace("s", "%s");
            format = format.Replace("**", "ss");

            // A one-character format is prefixed with %, so .NET reads it as a custom specifier
            // rather than a standard format letter.
            if (format.Length == 1)
            {
                format = "%" + format;
            }

            if (format.Contains("jj"))
            {
                format = format.Replace("jj", fecha.DayOfYear.ToString().PadLeft(3, '0'));
            }
            else if (format.Contains("j"))
                format = format.Replace("j", fecha.DayOfYear.ToString());

            string temp = string.Empty;

            // An abbreviated day or month name is inserted as an upper-case quoted literal, so the
            // final ToString keeps it as written.
            if (format.Contains("ddd") && !format.Contains("dddd"))
            {
                format = format.Replace(@"ddd", "'" + fecha.ToString("ddd", culture).ToUpper() + "'");
            }
            if (format.Contains("MMM") && !format.Contains("MMMM"))
            {
                format = format.Replace(@"MMM", "'" + fecha.ToString("MMM", culture).ToUpper() + "'");
            }

            // TT is replaced by a quoted two-letter month code from the table: month 1 gives JA
            // and month 12 gives DE. The lower-case tt from am|pm is not affected.
            if (format.Contains("TT"))
            {
                //tipo timbre de premios
                temp = string.Empty;
                switch (fecha.Month)
                {
                    case 1:
                        temp = "JA";
                        break;
                    case 2:
                        temp = "FE";
                        break;
                    case 3:
                        temp = "MR";
                        break;
                    case 4:
                        temp = "AL";
                        break;
                    case 5:
                        temp = "MA";
                        break;
                    case 6:
                        temp = "JN";
                        break;
                    case 7:
                        temp = "JL";
                        break;
                    case 8:
                        temp = "AU";
                        break;
                    case 9:
                        temp = "SE";
                        break;
                    case 10:
                        temp = "OC";
                        break;
                    case 11:
                        temp = "NO";
                        break;
                    case 12:
                        temp = "DE";
                        break;
                }

                format = format.Replace("TT", "'" + temp + "'");

            }

            return fecha.ToString(format, culture);
        }

        /// <summary>
        /// Week number under the culture's calendar. The first week of a year is the first one with
        /// at least four days, and weeks start on the culture's first day of the week.
        /// </summary>
        public static int WeekOfYear(DateTime time, System.Globalization.CultureInfo cultura)
        {
            System.Globalization.Calendar cal = cultura.Calendar;
            System.Globalization.DateTimeFormatInfo dtf = cultura.DateTimeFormat;

            return cal.GetWeekOfYear(time, System.Globalization.CalendarWeekRule.FirstFourDayWeek, dtf.FirstDayOfWeek);
        }

        /// <summary>
        /// Funcion para obtener el día de la semana
        /// </summary>
        /// <param name="dt">Fecha</param>
        /// <param name="startOfWeek">Día de inicio de la semana</param>
        /// <returns>día de la semana relativo al inicio</returns>
        public static int Weekday(DateTime dt, DayOfWeek startOfWeek)
        {
            // Days since the start of the week, 0 to 6. Example: Wednesday with a Monday start
            // gives (3 - 1 + 7) % 7 = 2.
            return (dt.DayOfWeek - startOfWeek + 7) % 7;
        }
        #endregion

        /// <summary>
        /// Metodo pública para la previsualización del ZPL
        /// </summary>
        /// <returns></returns>
        public Bitmap getBitmap()
        {
            // Renders the parsed objects on a new controller set to a fixed printer type, or
            // returns a blank 100 by 100 bitmap when there is nothing to draw.
            if (this.lstBaseObject != null && this.lstBaseObject.Count > 0)
            {
                BRIRITOR.Editor.Control.ctrlPrincipal prin = new BRIRITOR.Editor.Control.ctrlPrincipal();
                prin.machine = new BRIRITOR.Editor.Domain.Base_Objects.Printer();
                prin.machine.PRINTER_TYPE = BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink;


                if (this.lstBaseObject != null && this.lstBaseObject.Count > 0)
                {
                    // Objects are converted to the designer's base objects at this parser's dpi
                    // before measuring.
                    List<BRIRITOR.Editor.Domain.BaseObject> lstBase = this.lstBaseObject[0].getBaseObject(this.lstBaseObject, this.dpi);


                    double anchoMaximo = 0;
                    double altoMaximo = 0;

                    // The canvas size comes from the largest X and largest Y positions only, not
                    // from object sizes, so an object at the far edge can extend past the canvas
                    // before the margins are added.
                    foreach (BRIRITOR.Editor.Domain.BaseObject item in lstBase)
                    {
                        if ((item.PositionX) > anchoMaximo)
                        {
                            anchoMaximo = item.PositionX;
                        }

                        if ((item.PositionY) > altoMaximo)
                        {
                            altoMaximo = item.PositionY;
                        }
                    }

                    anchoMaximo += 41;//en puntos hay tema de negros en la márgen izquierdo
                    altoMaximo += 32;//en puntos hay tema de negros en la márgen inferior


                    return prin.getBitmapEvnoriaDeLaListaX(lstBase, anchoMaximo, altoMaximo, true);
                }
                else
                {
                    return new Bitmap(100, 100);
                }


            }
            else
            {
                return new Bitmap(100, 100);
            }
        }


        #endregion
    }
}
