/*
 * Two lookups on text and fonts for the ctrlPrincipal control. nombreTTF turns a font family name
 * into a fixed base file name with a case-sensitive switch, and returns an empty string for any
 * name it does not list. verSiHayQueCrearElMapa looks only at the first character of a string. It
 * finds that character's Unicode block with a chain of regex tests and returns true only for
 * blocks late in the chain, such as CJK ideographs, Hangul syllables and surrogates; it also
 * reports through cirilico whether the block was Cyrillic. The two methods do not call each other,
 * need no call order, and share only the Log logger.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Printing;
using BRIRITOR.Util;
using System.ComponentModel;
using BRIRITOR;
using System.Diagnostics;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Printer.API;
using System.IO.Compression;
using System.Text.RegularExpressions;
using log4net;
using System.Windows;
using System.Net.NetworkInformation;

namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Funcion para Convertir el nombre de la letra a su version .ttf
        /// </summary>
        public string nombreTTF(string nombre)
        {
            // Holds the result. It stays empty when no case label matches, so an unknown family
            // name, or a null name that matches no constant label, returns "" rather than
            // throwing. Callers can test for an empty result to detect an unmapped font.
            String NombreFuente = string.Empty;

            // A C# string switch compares whole strings ordinally, so matching is exact and
            // case-sensitive. There is no default branch and no trimming: "Arial " with a trailing
            // space, or "arial" in lower case, falls out of the switch and gives "". Each label
            // can appear only once, so one family name never maps to two files.
            switch (nombre)
            {
                // Every case only assigns a base name without an extension. For example, "Agency
                // FB" gives "AGENCYR", not "AGENCYR.ttf". Any extension or folder is added by
                // whoever uses the result.
                case "Agency FB":
                    NombreFuente = "AGENCYR";
                    break;
                case "Algerian":
                    NombreFuente = "ALGER";
                    break;
                // Returned names keep the case written in each branch. "Arial" gives lowercase
                // "arial", while "Arial Narrow" gives "ARIALN". The method does no case
                // normalisation, so any case-insensitive comparison with real file names is left
                // to the caller.
                case "Arial":
                    NombreFuente = "arial";
                    break;
                case "Arial Black":
                    NombreFuente = "ariblk";
                    break;
                case "Arial Narrow":
                    NombreFuente = "ARIALN";
                    break;
                case "Arial Rounded MT Bold":
                    NombreFuente = "ARLRDBD";
                    break;
                case "Baskerville Old Face":
                    NombreFuente = "BASKVILL";
                    break;
                case "Bauhaus 93":
                    NombreFuente = "BAUHS93";
                    break;
                case "Bell MT":
                    NombreFuente = "BELL";
                    break;
                case "Berlin Sans FB":
                    NombreFuente = "BRLNSR";
                    break;
                case "Bernard MT Condensed":
                    NombreFuente = "BERNHC";
                    break;
                case "Blackadder ITC":
                    NombreFuente = "ITCBLKAD";
                    break;
                // Related families are separate labels. "Bodoni MT", "Bodoni MT Black", "Bodoni MT
                // Condensed" and "Bodoni MT Poster Compressed" each need their full name to match,
                // and each returns its own base name ("BOD_R", "BOD_BLAR", "BOD_CR", "BOD_PSTC").
                case "Bodoni MT":
                    NombreFuente = "BOD_R";
                    break;
                case "Bodoni MT Black":
                    NombreFuente = "BOD_BLAR";
                    break;
                case "Bodoni MT Condensed":
                    NombreFuente = "BOD_CR";
                    break;
                case "Bodoni MT Poster Compressed":
                    NombreFuente = "BOD_PSTC";
                    break;
                case "Book Antiqua":
                    NombreFuente = "BKANT";
                    break;
                case "Bookman Old Style":
                    NombreFuente = "BOOKOS";
                    break;
                case "Bookshelf Symbol 7":
                    NombreFuente = "BSSYM7";
                    break;
                case "Bradley Hand ITC":
                    NombreFuente = "BRADHITC";
                    break;
                case "Britannic Bold":
                    NombreFuente = "BRITANIC";
                    break;
                case "Broadway":
                    NombreFuente = "BROADW";
                    break;
                case "Calibri":
                    NombreFuente = "calibri";
                    break;
                // Because the switch compares the whole string, a longer name never falls into a
                // shorter one's branch. "Calibri Light" returns "calibril" and never "calibri",
                // and a name such as "Calibri Bold" matches neither label and returns "".
                case "Calibri Light":
                    NombreFuente = "calibril";
                    break;
                case "Californian FB":
                    NombreFuente = "CALIFR";
                    break;
                case "Calisto MT":
                    NombreFuente = "CALIST";
                    break;
                case "Candara":
                    NombreFuente = "candara";
                    break;
                case "Castellar":
                    NombreFuente = "CASTELAR";
                    break;
                case "Centaur":
                    NombreFuente = "CENTAUR";
                    break;
                case "Century":
                    NombreFuente = "CENTURY";
                    break;
                case "Century Gothic":
                    NombreFuente = "GOTHIC";
                    break;
                case "Century Schoolbook":
                    NombreFuente = "CENSCBK";
                    break;
                case "Chiller":
                    NombreFuente = "CHILLER";
                    break;
                case "Colonna MT":
                    NombreFuente = "COLONNA";
                    break;
                case "Comic Sans MS":
                    NombreFuente = "comic";
                    break;
                case "Consolas":
                    NombreFuente = "consola";
                    break;
                case "Constantia":
                    NombreFuente = "constan";
                    break;
                case "Cooper Black":
                    NombreFuente = "COOPBL";
                    break;
                case "Copperplate Gothic Bold":
                    NombreFuente = "COPRGTB";
                    break;
                case "Copperplate Gothic Light":
                    NombreFuente = "COPRGTL";
                    break;
                case "Corbel":
                    NombreFuente = "corbel";
                    break;
                case "Courier New":
                    NombreFuente = "cour";
                    break;
                case "CS Symbol 2":
                    NombreFuente = "Cssymb2";
                    break;
                case "Curlz MT":
                    // The value is returned exactly as written, trailing underscores included.
                    // "Curlz MT" gives the eight-character string "CURLZ___", and nothing in the
                    // method pads or trims it.
                    NombreFuente = "CURLZ___";
                    break;
                case "Ebrima":
                    NombreFuente = "ebrima";
                    break;
                case "Edwardian Script ITC":
                    NombreFuente = "ITCEDSCR";
                    break;
                case "Elephant":
                    NombreFuente = "ELEPHNT";
                    break;
                case "Engravers MT":
                    NombreFuente = "ENGR";
                    break;
                case "Eras Bold ITC":
                    NombreFuente = "ERASBD";
                    break;
                case "Eras Demi ITC":
                    NombreFuente = "ERASDEMI";
                    break;
                case "Eras Light ITC":
                    NombreFuente = "ERASLGHT";
                    break;
                case "Eras Medium ITC":
                    NombreFuente = "ERASMD";
                    break;
                case "Felix Titling":
                    NombreFuente = "FELIXTI";
                    break;
                case "FixSwiss":
                    NombreFuente = "FIXSWISS";
                    break;
                case "Footlight MT Light":
                    NombreFuente = "FTLTLT";
                    break;
                case "Forte":
                    NombreFuente = "FORTE";
                    break;
                case "Franklin Gothic Book":
                    NombreFuente = "FRABK";
                    break;
                case "Franklin Gothic Demi":
                    NombreFuente = "FRADM";
                    break;
                case "Franklin Gothic Demi Cond":
                    NombreFuente = "FRADMCN";
                    break;
                case "Franklin Gothic Heavy":
                    NombreFuente = "FRAHV";
                    break;
                case "Franklin Gothic Medium":
                    NombreFuente = "framd";
                    break;
                case "Franklin Gothic Medium Cond":
                    NombreFuente = "FRAMDCN";
                    break;
                case "Freestyle Script":
                    NombreFuente = "FREESCPT";
                    break;
                case "French Script MT":
                    NombreFuente = "FRSCRIPT";
                    break;
                case "Futura":
                    NombreFuente = "FUTURA";
                    break;
                case "Gabriola":
                    NombreFuente = "Gabriola";
                    break;
                case "Gadugi":
                    NombreFuente = "gadugi";
                    break;
                case "Garamond":
                    NombreFuente = "GARA";
                    break;
                case "Georgia":
                    NombreFuente = "georgia";
                    break;
                case "GoJuOn":
                    NombreFuente = "gojuon";
                    break;
                case "Gigi":
                    NombreFuente = "GIGI";
                    break;
                case "Gill Sans MT":
                    // The neighbouring Gill Sans labels differ only in their suffixes. "Gill Sans
                    // MT" gives "GIL_____", "Gill Sans MT Condensed" gives "GILC____", and the
                    // Ultra Bold forms give "GILSANUB" or "GILLUBCD". The caller must pass the
                    // full family name to get the right one.
                    NombreFuente = "GIL_____";
                    break;
                case "Gill Sans MT Condensed":
                    NombreFuente = "GILC____";
                    break;
                case "Gill Sans MT Ext Condensed Bold":
                    NombreFuente = "GLSNECB";
                    break;
                case "Gill Sans Ultra Bold":
                    NombreFuente = "GILSANUB";
                    break;
                case "Gill Sans Ultra Bold Condensed":
                    NombreFuente = "GILLUBCD";
                    break;
                case "Gloucester MT Extra Condensed":
                    NombreFuente = "GLECB";
                    break;
                case "Goudy Old Style":
                    NombreFuente = "GOUDOS";
                    break;
                case "Goudy Stout":
                    NombreFuente = "GOUDYSTO";
                    break;
                case "Haettenschweiler":
                    NombreFuente = "HATTEN";
                    break;
                case "Harlow Solid Italic":
                    NombreFuente = "HARLOWSI";
                    break;
                case "Harrington":
                    NombreFuente = "HARNGTON";
                    break;
                case "HGPGothicE":
                    NombreFuente = "hgpgothice";
                    break;
                case "HGSGothicE":
                    NombreFuente = "hgsgothicE";
                    break;
                case "High Tower Text":
                    NombreFuente = "HTOWERT";
                    break;
                case "Impact":
                    NombreFuente = "impact";
                    break;
                case "Imprint MT Shadow":
                    NombreFuente = "IMPRISHA";
                    break;
                case "Informal Roman":
                    NombreFuente = "INFROMAN";
                    break;
                case "Javanese Text":
                    NombreFuente = "javatext";
                    break;
                case "Jokerman":
                    NombreFuente = "JOKERMAN";
                    break;
                case "Juice ITC":
                    NombreFuente = "JUICE___";
                    break;
                case "Kristen ITC":
                    NombreFuente = "ITCKRIST";
                    break;
                case "Kunstler Script":
                    NombreFuente = "KUNSTLER";
                    break;
                case "Leelawadee UI":
                    NombreFuente = "leelawui";
                    break;
                case "Leelawadee UI Semilight":
                    NombreFuente = "leeluisl";
                    break;
                case "Letter Gothic":
                    NombreFuente = "LETGOTH";
                    break;
                case "Lucida Bright":
                    NombreFuente = "LBRITE";
                    break;
                case "Lucida Console":
                    NombreFuente = "lucon";
                    break;
                case "Lucida Fax":
                    NombreFuente = "LFAX";
                    break;
                case "Lucida Sans":
                    NombreFuente = "LSANS";
                    break;
                case "Lucida Sans Typewriter":
                    NombreFuente = "LTYPE";
                    break;
                case "Lucida Sans Unicode":
                    NombreFuente = "l_10646";
                    break;
                case "Maiandra GD":
                    NombreFuente = "MAIAN";
                    break;
                case "Malgun Gothic":
                    NombreFuente = "malgun";
                    break;
                case "Matura MT Script Capitals":
                    NombreFuente = "MATURASC";
                    break;
                case "Microsoft Himalaya":
                    NombreFuente = "himalaya";
                    break;
                case "Microsoft MHei":
                    NombreFuente = "MSMHei";
                    break;
                case "Microsoft NeoGothic":
                    NombreFuente = "MSNeoGothic";
                    break;
                case "Microsoft New Tai Lue":
                    NombreFuente = "ntailu";
                    break;
                case "Microsoft PhagsPa":
                    NombreFuente = "phagspa";
                    break;
                case "Microsoft Sans Serif":
                    NombreFuente = "micross";
                    break;
                case "Microsoft Tai Le":
                    NombreFuente = "taile";
                    break;
                case "Microsoft Yi Baiti":
                    NombreFuente = "msyi";
                    break;
                case "Mistral":
                    NombreFuente = "MISTRAL";
                    break;
                case "Modern No. 20":
                    NombreFuente = "MOD20";
                    break;
                case "Mongolian Baiti":
                    NombreFuente = "monbaiti";
                    break;
                case "Monotype Corsiva":
                    NombreFuente = "MTCORSVA";
                    break;
                case "MS Mincho":
                    // The result for "MS Mincho" carries a suffix, "MSMINCHO_0", and is returned
                    // as it stands like every other value.
                    NombreFuente = "MSMINCHO_0";
                    break;
                case "MS Outlook":
                    NombreFuente = "OUTLOOK";
                    break;
                case "MS Reference Sans Serif":
                    NombreFuente = "REFSAN";
                    break;
                case "MS Reference Specialty":
                    NombreFuente = "REFSPCL";
                    break;
                case "MT Extra":
                    NombreFuente = "MTEXTRA";
                    break;
                case "MV Boli":
                    NombreFuente = "mvboli";
                    break;
                case "Myanmar Text":
                    NombreFuente = "mmrtext";
                    break;
                case "NanumGothic":
                    NombreFuente = "NANUMGOTHIC";
                    break;
                case "Niagara Engraved":
                    NombreFuente = "NIAGENG";
                    break;
                case "Niagara Solid":
                    NombreFuente = "NIAGSOL";
                    break;
                case "Nirmala UI":
                    NombreFuente = "Nirmala";
                    break;
                case "Nirmala UI Semilight":
                    NombreFuente = "NirmalaS";
                    break;
                case "OCR A Extended":
                    NombreFuente = "OCRAEXT";
                    break;
                case "OCR-B-Seagull":
                    NombreFuente = "OCRBS___";
                    break;
                case "Old English Text MT":
                    NombreFuente = "OLDENGL";
                    break;
                case "Onyx":
                    NombreFuente = "ONYX";
                    break;
                case "Palace Script MT":
                    NombreFuente = "PALSCRI";
                    break;
                case "Palatino Linotype":
                    NombreFuente = "pala";
                    break;
                case "Papyrus":
                    NombreFuente = "PAPYRUS";
                    break;
                case "Parchment":
                    NombreFuente = "PARCHM";
                    break;
                case "Perpetua":
                    NombreFuente = "PER_____";
                    break;
                case "Playbill":
                    NombreFuente = "PLAYBILL";
                    break;
                case "Poor Richard":
                    NombreFuente = "POORICH";
                    break;
                case "Presentation":
                    NombreFuente = "PRESENT";
                    break;
                case "Prestige":
                    NombreFuente = "PRESTIGE";
                    break;
                case "Pristina":
                    NombreFuente = "PRISTINA";
                    break;
                case "Rage Italic":
                    NombreFuente = "RAGE";
                    break;
                case "Ravie":
                    NombreFuente = "RAVIE";
                    break;
                case "Rockwell":
                    NombreFuente = "ROCK";
                    break;
                case "Rockwell Condensed":
                    NombreFuente = "ROCC____";
                    break;
                case "Rockwell Extra Bold":
                    NombreFuente = "ROCKEB";
                    break;
                case "Script MT Bold":
                    NombreFuente = "SCRIPTBL";
                    break;
                // The Seagull labels include the colon, the space after it and the trailing "
                // v1.0", and all of them must be present for a match. "Seagull: ADR v1.0" gives
                // "s_adr_10", while "Seagull: ADR" or "Seagull ADR v1.0" give "".
                case "Seagull: ADR v1.0":
                    NombreFuente = "s_adr_10";
                    break;
                case "Seagull: Electrical v1.0":
                    NombreFuente = "s_ele_10";
                    break;
                case "Seagull: Emergency v1.0":
                    NombreFuente = "s_emr_10";
                    break;
                case "Seagull: GHS v1.0":
                    NombreFuente = "s_ghs_10";
                    break;
                case "Seagull: Hazard v1.0":
                    NombreFuente = "s_haz_10";
                    break;
                case "Seagull: Logos v1.0":
                    NombreFuente = "s_lgo_10";
                    break;
                case "Seagull: Medical Devices v1.0":
                    NombreFuente = "s_ivd_10";
                    break;
                case "Seagull: Packaging v1.0":
                    NombreFuente = "s_pkg_10";
                    break;
                case "Seagull: Paint v1.0":
                    NombreFuente = "s_pnt_10";
                    break;
                case "Seagull: Recycling v1.0":
                    NombreFuente = "s_rcy_10";
                    break;
                case "Seagull: Risk Phrases v1.0":
                    NombreFuente = "s_rph_10";
                    break;
                case "Seagull: Textile Care v1.0":
                    NombreFuente = "s_txc_10";
                    break;
                case "Seagull: Warning v1.0":
                    NombreFuente = "s_wrn_10";
                    break;
                case "Segoe MDL2 Assets":
                    NombreFuente = "segmdl2";
                    break;
                case "Segoe Print":
                    NombreFuente = "segoepr";
                    break;
                case "Segoe Script":
                    NombreFuente = "segoesc";
                    break;
                case "Segoe UI":
                    NombreFuente = "segoeui";
                    break;
                case "Segoe UI Black":
                    NombreFuente = "seguibl";
                    break;
                case "Segoe UI Emoji":
                    NombreFuente = "seguiemj";
                    break;
                case "Segoe UI Historic":
                    NombreFuente = "seguihis";
                    break;
                case "Segoe UI Light":
                    NombreFuente = "segoeuil";
                    break;
                case "Segoe UI Semibold":
                    NombreFuente = "seguisb";
                    break;
                case "Segoe UI Semilight":
                    NombreFuente = "segoeuisl";
                    break;
                case "Segoe UI Symbol":
                    NombreFuente = "seguisym";
                    break;
                case "Segoe WP":
                    NombreFuente = "SegoeWP";
                    break;
                // Some results contain a hyphen. "Segoe WP Black" gives "SegoeWP-Black", while
                // plain "Segoe WP" gives "SegoeWP" with no hyphen.
                case "Segoe WP Black":
                    NombreFuente = "SegoeWP-Black";
                    break;
                case "Segoe WP Light":
                    NombreFuente = "SegoeWP-Light";
                    break;
                case "Segoe WP Semibold":
                    NombreFuente = "SegoeWP-Semibold";
                    break;
                // This label is spelled "Segoe WP SemiLight" with a capital L, and only that exact
                // spelling matches. "Segoe WP Semilight" with a lowercase l matches nothing and
                // returns "". The value returned for the match is "SegoeWP-Semilight".
                case "Segoe WP SemiLight":
                    NombreFuente = "SegoeWP-Semilight";
                    break;
                case "Showcard Gothic":
                    NombreFuente = "SHOWG";
                    break;
                case "SimSun-ExtB":
                    NombreFuente = "simsunb";
                    break;
                case "Snap ITC":
                    NombreFuente = "SNAP____";
                    break;
                case "Stencil":
                    NombreFuente = "STENCIL";
                    break;
                case "Sylfaen":
                    NombreFuente = "sylfaen";
                    break;
                case "Symbol":
                    NombreFuente = "symbol";
                    break;
                case "Tahoma":
                    NombreFuente = "tahoma";
                    break;
                case "TEC-FONT A Odet":
                    NombreFuente = "TECFNTA";
                    break;
                case "TEC-FONT B Helv":
                    NombreFuente = "TECFNTB";
                    break;
                case "TEC-FONT D Helv":
                    NombreFuente = "TECFNTD";
                    break;
                case "Tempus Sans ITC":
                    NombreFuente = "TEMPSITC";
                    break;
                // Common system fonts map to short lowercase names. "Times New Roman" gives
                // "times", and "Courier New" (above) gives "cour".
                case "Times New Roman":
                    NombreFuente = "times";
                    break;
                case "Tk Textile":
                    NombreFuente = "TKTEXTIL";
                    break;
                case "Trebuchet MS":
                    NombreFuente = "trebuc";
                    break;
                case "Tw Cen MT":
                    NombreFuente = "TCM_____";
                    break;
                case "Tw Cen MT Condensed":
                    NombreFuente = "TCCM____";
                    break;
                case "Tw Cen MT Condensed Extra Bold":
                    NombreFuente = "TCCEB";
                    break;
                case "Verdana":
                    NombreFuente = "verdana";
                    break;
                case "Viner Hand ITC":
                    NombreFuente = "VINERITC";
                    break;
                case "Vladimir Script":
                    NombreFuente = "VLADIMIR";
                    break;
                case "Webdings":
                    NombreFuente = "webdings";
                    break;
                case "Wide Latin":
                    NombreFuente = "LATINWD";
                    break;
                case "Wingdings":
                    NombreFuente = "wingding";
                    break;
                case "Wingdings 2":
                    NombreFuente = "WINGDNG2";
                    break;
                case "Wingdings 3":
                    NombreFuente = "WINGDNG3";
                    break;
                // The Yu Mincho cases are the last labels. After them the switch ends without a
                // default, so every name not listed anywhere above reaches the log call with
                // NombreFuente still "".
                case "Yu Mincho":
                    NombreFuente = "yumin";
                    break;
                case "Yu Mincho Demibold":
                    NombreFuente = "yumindb";
                    break;
                case "Yu Mincho Light":
                    NombreFuente = "yuminl";
                    break;
            }

            // Writes a debug entry built by reflection from MethodBase.GetCurrentMethod(). Here it
            // reads "FIN: BRIRITOR.Editor.Control.ctrlPrincipal.nombreTTF". It runs for matched
            // and unmatched names alike, and it is the only log call in this method.
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Returns the mapped base name, or "" when the switch found no label. For example,
            // "Verdana" returns "verdana" and "Unknown Font" returns "".
            return NombreFuente;
        }

        /// <summary>
        /// Classifies the first character of texto by Unicode block. It returns true when that
        /// character lies in one of the blocks tested late in the chain, from Enclosed CJK Letters
        /// and Months through Specials, and false otherwise. cirilico is true only when the block
        /// is Cyrillic (U+0400–U+04FF). Later characters are never examined, so "Aб" returns false
        /// with cirilico false, while "бA" returns false with cirilico true.
        /// </summary>
        public bool verSiHayQueCrearElMapa(string texto, out bool cirilico)
        {
            // Logs entry with the declaring type and method name. A matching FIN entry is written
            // only on the normal return path, not from the catch block.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Starts false, so a character that matches none of the tested blocks leaves the
            // result false.
            bool resultado = false;
            // An out parameter must be assigned on every path. It is set to false here, so only
            // the Cyrillic branch below can turn it true, and the catch block sets it false again.
            cirilico = false;
            // Defaults to a space. When texto is empty the loop below never runs, c stays ' ', and
            // the space falls in Basic Latin, so an empty string returns false with cirilico
            // false.
            char c = ' ';

            // This loop runs at most once and acts as "take texto[0] if there is one". For "Hola",
            // c becomes 'H'; for "", c keeps its space. The loop reads texto.Length outside the
            // try block, so a null texto throws there and the exception reaches the caller instead
            // of the catch below.
            for (int t = 0; t < texto.Length; t++)
            {
                // Only one UTF-16 code unit is taken. A character outside the Basic Multilingual
                // Plane, such as an emoji stored as a surrogate pair, yields just its high
                // surrogate (for example U+D83D). That code unit reaches the High Surrogates test
                // and gives true.
                c = texto[t];
                // Leaves the loop after the first character, so the rest of texto has no effect on
                // either output.
                break;
            }

            // Each test converts c to a one-character string and asks Regex.IsMatch whether it
            // falls in a named Unicode block (\p{IsName}). If the regex engine throws, for
            // instance ArgumentException for a block name it does not recognise, the catch block
            // below decides the result.
            try
            {
                // The first matching test wins and the rest are skipped. Blocks from Basic Latin
                // through Katakana Phonetic Extensions keep false; those from Enclosed CJK Letters
                // and Months onward set true. For example: 'A' gives false, 'あ' (Hiragana) gives
                // false, '中' (U+4E2D) gives true, '한' (Hangul Syllables) gives true, and fullwidth
                // 'Ａ' (U+FF21) gives true. Characters in untested blocks, such as 'é' (U+00E9,
                // Latin-1 Supplement), match nothing and keep false.
                if (Regex.IsMatch(c.ToString(), @"(\p{IsBasicLatin})"))
                    resultado = false;                              //	Basic Latin
                else if (Regex.IsMatch(c.ToString(), @"\p{IsIPAExtensions}"))
                    resultado = false;                              //	IPA Extensions
                else if (Regex.IsMatch(c.ToString(), @"\p{IsSpacingModifierLetters}"))
                    resultado = false;                              //	Spacing Modifier Letters
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCombiningDiacriticalMarks}"))
                    resultado = false;                              //	Combining Diacritical Marks
                else if (Regex.IsMatch(c.ToString(), @"\p{IsGreek}"))
                    resultado = false;                              //	Greek
                else if (Regex.IsMatch(c.ToString(), @"\p{IsGreekandCoptic}"))
                    resultado = false;                              //	Greek and Coptic
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCyrillic}"))
                {
                    // The result stays false for Cyrillic, just as for the other scripts in the
                    // first group. The only difference from them is the flag set on the next line.
                    resultado = false;                              //	Cyrillic
                    // Only the Cyrillic block (U+0400–U+04FF) sets this flag. A first character in
                    // Cyrillic Supplement, tested next, returns false with cirilico still false.
                    // For example, 'Я' (U+042F) sets it true.
                    cirilico = true;
                }
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCyrillicSupplement}"))
                    resultado = false;                              //	Cyrillic Supplement
                else if (Regex.IsMatch(c.ToString(), @"\p{IsArmenian}"))
                    resultado = false;                              //	Armenian
                else if (Regex.IsMatch(c.ToString(), @"\p{IsHebrew}"))
                    resultado = false;                              //	Hebrew
                else if (Regex.IsMatch(c.ToString(), @"\p{IsArabic}"))
                    resultado = false;                              //	Arabic
                else if (Regex.IsMatch(c.ToString(), @"\p{IsSyriac}"))
                    resultado = false;                              //	Syriac
                else if (Regex.IsMatch(c.ToString(), @"\p{IsThaana}"))
                    resultado = false;                              //	Thaana
                else if (Regex.IsMatch(c.ToString(), @"\p{IsDevanagari}"))
                    resultado = false;                              //	Devanagari
                else if (Regex.IsMatch(c.ToString(), @"\p{IsBengali}"))
                    resultado = false;                              //	Bengali
                else if (Regex.IsMatch(c.ToString(), @"\p{IsGurmukhi}"))
                    resultado = false;                              //	Gurmukhi
                else if (Regex.IsMatch(c.ToString(), @"\p{IsGujarati}"))
                    resultado = false;                              //	Gujarati
                else if (Regex.IsMatch(c.ToString(), @"\p{IsOriya}"))
                    resultado = false;                              //	Oriya
                else if (Regex.IsMatch(c.ToString(), @"\p{IsTamil}"))
                    resultado = false;                              //	Tamil
                else if (Regex.IsMatch(c.ToString(), @"\p{IsTelugu}"))
                    resultado = false;                              //	Telugu
                else if (Regex.IsMatch(c.ToString(), @"\p{IsKannada}"))
                    resultado = false;                              //	Kannada
                else if (Regex.IsMatch(c.ToString(), @"\p{IsMalayalam}"))
                    resultado = false;                              //	Malayalam
                else if (Regex.IsMatch(c.ToString(), @"\p{IsSinhala}"))
                    resultado = false;                              //	Sinhala
                else if (Regex.IsMatch(c.ToString(), @"\p{IsThai}"))
                    resultado = false;                              //	Thai
                else if (Regex.IsMatch(c.ToString(), @"\p{IsLao}"))
                    resultado = false;                              //	Lao
                else if (Regex.IsMatch(c.ToString(), @"\p{IsTibetan}"))
                    resultado = false;                              //	Tibetan
                else if (Regex.IsMatch(c.ToString(), @"\p{IsMyanmar}"))
                    resultado = false;                              //	Myanmar
                else if (Regex.IsMatch(c.ToString(), @"\p{IsGeorgian}"))
                    resultado = false;                              //	Georgian
                else if (Regex.IsMatch(c.ToString(), @"\p{IsHangulJamo}"))
                    resultado = false;                              //	Hangul Jamo
                else if (Regex.IsMatch(c.ToString(), @"\p{IsEthiopic}"))
                    resultado = false;                              //	Ethiopic
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCherokee}"))
                    resultado = false;                              //	Cherokee
                else if (Regex.IsMatch(c.ToString(), @"\p{IsUnifiedCanadianAboriginalSyllabics}"))
                    resultado = false;                              //	Unified Canadian Aboriginal Syllabics
                else if (Regex.IsMatch(c.ToString(), @"\p{IsOgham}"))
                    resultado = false;                              //	Ogham
                else if (Regex.IsMatch(c.ToString(), @"\p{IsRunic}"))
                    resultado = false;                              //	Runic
                else if (Regex.IsMatch(c.ToString(), @"\p{IsTagalog}"))
                    resultado = false;                              //	Tagalog
                else if (Regex.IsMatch(c.ToString(), @"\p{IsHanunoo}"))
                    resultado = false;                              //	Hanunoo
                else if (Regex.IsMatch(c.ToString(), @"\p{IsBuhid}"))
                    resultado = false;                              //	Buhid
                else if (Regex.IsMatch(c.ToString(), @"\p{IsTagbanwa}"))
                    resultado = false;                              //	Tagbanwa
                else if (Regex.IsMatch(c.ToString(), @"\p{IsKhmer}"))
                    resultado = false;                              //	Khmer
                else if (Regex.IsMatch(c.ToString(), @"\p{IsMongolian}"))
                    resultado = false;                              //	Mongolian
                else if (Regex.IsMatch(c.ToString(), @"\p{IsLimbu}"))
                    resultado = false;                              //	Limbu
                else if (Regex.IsMatch(c.ToString(), @"\p{IsTaiLe}"))
                    resultado = false;                              //	TaiLe
                else if (Regex.IsMatch(c.ToString(), @"\p{IsKhmerSymbols}"))
                    resultado = false;                              //	Khmer Symbols
                else if (Regex.IsMatch(c.ToString(), @"\p{IsPhoneticExtensions}"))
                    resultado = false;                              //	Phonetic Extensions
                else if (Regex.IsMatch(c.ToString(), @"\p{IsLatinExtendedAdditional}"))
                    resultado = false;                              //	Latin Extended Additional
                else if (Regex.IsMatch(c.ToString(), @"\p{IsGreekExtended}"))
                    resultado = false;                              //	Greek Extended
                else if (Regex.IsMatch(c.ToString(), @"\p{IsGeneralPunctuation}"))
                    resultado = false;                              //	General Punctuation
                else if (Regex.IsMatch(c.ToString(), @"\p{IsSuperscriptsandSubscripts}"))
                    resultado = false;                              //	Superscripts and Subscripts
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCurrencySymbols}"))
                    resultado = false;                              //	Currency Symbols
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCombiningDiacriticalMarksforSymbols}"))
                    resultado = false;                              //	Combining Diacritical Marks for Symbols
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCombiningMarksforSymbols}"))
                    resultado = false;                              //	Combining Marks for Symbols
                else if (Regex.IsMatch(c.ToString(), @"\p{IsLetterlikeSymbols}"))
                    resultado = false;                              //	Letterlike Symbols
                else if (Regex.IsMatch(c.ToString(), @"\p{IsNumberForms}"))
                    resultado = false;                              //	Number Forms
                else if (Regex.IsMatch(c.ToString(), @"\p{IsArrows}"))
                    resultado = false;                              //	Arrows
                else if (Regex.IsMatch(c.ToString(), @"\p{IsMathematicalOperators}"))
                    resultado = false;                              //	Mathematical Operators
                else if (Regex.IsMatch(c.ToString(), @"\p{IsMiscellaneousTechnical}"))
                    resultado = false;                              //	Miscellaneous Technical
                else if (Regex.IsMatch(c.ToString(), @"\p{IsControlPictures}"))
                    resultado = false;                              //	Control Pictures
                else if (Regex.IsMatch(c.ToString(), @"\p{IsOpticalCharacterRecognition}"))
                    resultado = false;                              //	Optical Character Recognition
                else if (Regex.IsMatch(c.ToString(), @"\p{IsEnclosedAlphanumerics}"))
                    resultado = false;                              //	Enclosed Alphanumerics
                else if (Regex.IsMatch(c.ToString(), @"\p{IsBoxDrawing}"))
                    resultado = false;                              //	Box Drawing
                else if (Regex.IsMatch(c.ToString(), @"\p{IsBlockElements}"))
                    resultado = false;                              //	Block Elements
                else if (Regex.IsMatch(c.ToString(), @"\p{IsGeometricShapes}"))
                    resultado = false;                              //	Geometric Shapes
                else if (Regex.IsMatch(c.ToString(), @"\p{IsMiscellaneousSymbols}"))
                    resultado = false;                              //	Miscellaneous Symbols
                else if (Regex.IsMatch(c.ToString(), @"\p{IsDingbats}"))
                    resultado = false;                              //	Dingbats
                else if (Regex.IsMatch(c.ToString(), @"\p{IsBraillePatterns}"))
                    resultado = false;                              //	Braille Patterns
                else if (Regex.IsMatch(c.ToString(), @"\p{IsSupplementalMathematicalOperators}"))
                    resultado = false;                              //	Supplemental Mathematical Operators
                else if (Regex.IsMatch(c.ToString(), @"\p{IsMiscellaneousSymbolsandArrows}"))
                    resultado = false;                              //	Miscellaneous Symbols and Arrows
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCJKRadicalsSupplement}"))
                    resultado = false;                              //	CJK Radicals Supplement
                else if (Regex.IsMatch(c.ToString(), @"\p{IsKangxiRadicals}"))
                    resultado = false;                              //	Kangxi Radicals
                else if (Regex.IsMatch(c.ToString(), @"\p{IsIdeographicDescriptionCharacters}"))
                    resultado = false;                              //	Ideographic Description Characters
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCJKSymbolsandPunctuation}"))
                    resultado = false;                              //	CJK Symbols and Punctuation
                else if (Regex.IsMatch(c.ToString(), @"\p{IsHiragana}"))
                    resultado = false;                              //	Hiragana
                else if (Regex.IsMatch(c.ToString(), @"\p{IsKatakana}"))
                    resultado = false;                              //	Katakana
                else if (Regex.IsMatch(c.ToString(), @"\p{IsBopomofo}"))
                    resultado = false;                              //	Bopomofo
                else if (Regex.IsMatch(c.ToString(), @"\p{IsHangulCompatibilityJamo}"))
                    resultado = false;                              //	Hangul Compatibility Jamo
                else if (Regex.IsMatch(c.ToString(), @"\p{IsKanbun}"))
                    resultado = false;                              //	Kanbun
                else if (Regex.IsMatch(c.ToString(), @"\p{IsBopomofoExtended}"))
                    resultado = false;                              //	Bopomofo Extended
                else if (Regex.IsMatch(c.ToString(), @"\p{IsKatakanaPhoneticExtensions}"))
                    resultado = false;                              //	Katakana Phonetic Extensions
                else if (Regex.IsMatch(c.ToString(), @"\p{IsEnclosedCJKLettersandMonths}"))
                    resultado = true;                               //	Enclosed CJK Letters and Months
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCJKCompatibility}"))
                    resultado = true;                               //	CJK Compatibility
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCJKUnifiedIdeographsExtensionA}"))
                    resultado = true;                               //	CJK Unified Ideographs Extension A
                else if (Regex.IsMatch(c.ToString(), @"\p{IsYijingHexagramSymbols}"))
                    resultado = true;                               //	Yijing Hexagram Symbols
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCJKUnifiedIdeographs}"))
                    resultado = true;                               //	CJK Unified Ideographs
                else if (Regex.IsMatch(c.ToString(), @"\p{IsYiSyllables}"))
                    resultado = true;                               //	Yi Syllables
                else if (Regex.IsMatch(c.ToString(), @"\p{IsYiRadicals}"))
                    resultado = true;                               //	Yi Radicals
                else if (Regex.IsMatch(c.ToString(), @"\p{IsHangulSyllables}"))
                    resultado = true;                               //	Hangul Syllables
                else if (Regex.IsMatch(c.ToString(), @"\p{IsHighSurrogates}"))
                    resultado = true;                               //	High Surrogates
                else if (Regex.IsMatch(c.ToString(), @"\p{IsHighPrivateUseSurrogates}"))
                    resultado = true;                               //	High Private Use Surrogates
                else if (Regex.IsMatch(c.ToString(), @"\p{IsLowSurrogates}"))
                    resultado = true;                               //	Low Surrogates
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCJKCompatibilityIdeographs}"))
                    resultado = true;                               //	CJK Compatibility Ideographs
                else if (Regex.IsMatch(c.ToString(), @"\p{IsAlphabeticPresentationForms}"))
                    resultado = true;                               //	Alphabetic Presentation Forms
                else if (Regex.IsMatch(c.ToString(), @"\p{IsVariationSelectors}"))
                    resultado = true;                               //	Variation Selectors
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCombiningHalfMarks}"))
                    resultado = true;                               //	Combining Half Marks
                else if (Regex.IsMatch(c.ToString(), @"\p{IsCJKCompatibilityForms}"))
                    resultado = true;                               //	CJK Compatibility Forms
                else if (Regex.IsMatch(c.ToString(), @"\p{IsSmallFormVariants}"))
                    resultado = true;                               //	Small Form Variants
                else if (Regex.IsMatch(c.ToString(), @"\p{IsArabicPresentationForms-B}"))
                    resultado = true;                               //	Arabic Presentation Forms - B
                else if (Regex.IsMatch(c.ToString(), @"\p{IsHalfwidthandFullwidthForms}"))
                    resultado = true;                               //	Halfwidth and Fullwidth Forms
                else if (Regex.IsMatch(c.ToString(), @"\p{IsSpecials}"))
                    resultado = true;                               //	Specials
            }
            catch (Exception e)
            {
                // Records the full exception text, prefixed with the declaring type and method
                // name and a newline, at error level.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                // Clears the flag so a failed classification never reports Cyrillic, even though
                // no branch sets it before an exception could occur.
                cirilico = false;
                // On any exception inside the chain the method returns true, the same answer it
                // gives for a CJK or Hangul character. Callers cannot tell a failed test from a
                // character in the second group. This path skips the FIN debug entry below.
                return true;
            }

            // Written only on the normal path, after one branch of the chain has run or none
            // matched.
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Returns the flag set by the first matching block, or false when no tested block
            // matched. For example, "漢字" returns true with cirilico false, "Привет" returns false
            // with cirilico true, and "hello" returns false with cirilico false.
            return resultado;
        }
    }
}
