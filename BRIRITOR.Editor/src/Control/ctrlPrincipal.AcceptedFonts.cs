/*
 * Decides whether a font family name may be used for an editor object. The name is checked against
 * a fixed allow-list chosen by the object's kind. When no object is given, or the object is a
 * TextLiteralAplink or BarcodeFormulaAplink, the long list is used; any other object gets a
 * four-name list. A listed name returns true at once. Otherwise the name is accepted only when the
 * caller sets the last flag and a GDI+ Font built from that name keeps the same family name; in
 * every other case the result is false.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;

namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// nomFuenteMin is matched exactly against the list entries, so spelling and capitalisation
        /// must agree with them. Leaving objeto null selects the broad list.
        /// MeterTambienFuentesDelSystema defaults to false, so by default only listed names are
        /// accepted.
        /// </summary>
        public bool FuenteAceptadaParaElTij(string nomFuenteMin, BaseObject objeto = null, bool MeterTambienFuentesDelSystema = false)
        {
            // Writes an entry trace built from the declaring type's full name and the method name,
            // both read through reflection at run time.
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Stays false unless the installed-font check further down succeeds. It is the result
            // only when no list entry matched, because every match returns directly.
            bool lbTrue = false;
            // Picks the list by object kind. Null, TextLiteralAplink and BarcodeFormulaAplink
            // share the broad list; any other BaseObject subtype falls to the narrow list in the
            // else branch.
            if (objeto == null || objeto is TextLiteralAplink || objeto is BarcodeFormulaAplink)
            {
                // A C# string switch uses ordinal, case-sensitive equality, so "arial" does not
                // hit the "Arial" case. A null name matches no case and simply leaves the switch
                // without throwing. Example: "Arial" with objeto null returns true here.
                switch (nomFuenteMin)
                {
                    case "Agency FB":
                        { return true; }
                    case "Algerian":
                        { return true; }
                    case "Arial":
                        { return true; }
                    case "Arial Black":
                        { return true; }
                    case "Arial Narrow":
                        { return true; }
                    case "Arial Rounded MT Bold":
                        { return true; }
                    case "Baskerville Old Face":
                        { return true; }
                    case "Bauhaus 93":
                        { return true; }
                    case "Bell MT":
                        { return true; }
                    case "Berlin Sans FB":
                        { return true; }
                    case "Bernard MT Condensed":
                        { return true; }
                    case "Blackadder ITC":
                        { return true; }
                    case "Bodoni MT":
                        { return true; }
                    case "Bodoni MT Black":
                        { return true; }
                    case "Bodoni MT Condensed":
                        { return true; }
                    case "Bodoni MT Poster Compressed":
                        { return true; }
                    case "Book Antiqua":
                        { return true; }
                    case "Bookman Old Style":
                        { return true; }
                    case "Bradley Hand ITC":
                        { return true; }
                    case "Britannic Bold":
                        { return true; }
                    case "Broadway":
                        { return true; }
                    case "Calibri":
                        { return true; }
                    case "Calibri Light":
                        { return true; }
					case "Californian FB":
						{ return true; }
					case "Calisto MT":
						{ return true; }
					case "Candara":
						{ return true; }
					case "Castellar":
						{ return true; }
					case "Centaur":
						{ return true; }
					case "Century Gothic":
						{ return true; }
					case "Century Schoolbook":
						{ return true; }
					case "Chiller":
						{ return true; }
					case "Colonna MT":
						{ return true; }
					case "Comic Sans MS":
						{ return true; }
					case "Consolas":
						{ return true; }
					case "Constantia":
						{ return true; }
					case "Cooper Black":
						{ return true; }
					case "Copperplate Gothic Bold":
						{ return true; }
					case "Copperplate Gothic Light":
						{ return true; }
					case "Corbel":
						{ return true; }
					case "Ebrima":
						{ return true; }
					case "Edwardian Script ITC":
						{ return true; }
					case "Elephant":
						{ return true; }
					case "Engravers MT":
						{ return true; }
					case "Eras Bold ITC":
						{ return true; }
					case "Eras Demi ITC":
						{ return true; }
					case "Eras Light ITC":
						{ return true; }
					case "Eras Medium ITC":
						{ return true; }
					case "Felix Titling":
						{ return true; }
					case "Footlight MT Light":
						{ return true; }
					case "Forte":
						{ return true; }
					case "Franklin Gothic Book":
						{ return true; }
					case "Franklin Gothic Demi":
						{ return true; }
					case "Franklin Gothic Demi Cond":
						{ return true; }
					case "Franklin Gothic Heavy":
						{ return true; }
					case "Franklin Gothic Medium":
						{ return true; }
					case "Franklin Gothic Medium Cond":
						{ return true; }
					case "Freestyle Script":
						{ return true; }
					case "French Script MT":
						{ return true; }
					case "Futura":
						{ return true; }
					case "Gabriola":
						{ return true; }
					case "Gadugi":
						{ return true; }
					case "Garamond":
						{ return true; }
					case "Georgia":
						{ return true; }
					case "Gigi":
						{ return true; }
					case "Gill Sans MT":
						{ return true; }
					case "Gill Sans MT Condensed":
						{ return true; }
					case "Gill Sans MT Ext Condensed Bold":
						{ return true; }
					case "Gill Sans Ultra Bold":
						{ return true; }
					case "Gill Sans Ultra Bold Condensed":
						{ return true; }
					case "Gloucester MT Extra Condensed":
						{ return true; }
					case "Goudy Old Style":
						{ return true; }
					case "Goudy Stout":
						{ return true; }
					case "GoJuOn":
						{ return true; }
					case "Haettenschweiler":
						{ return true; }
					case "Harlow Solid Italic":
						{ return true; }
					case "Harrington":
						{ return true; }
					case "HGPGothicE":
						{ return true; }
					case "HGSGothicE":
						{ return true; }
					case "High Tower Text":
						{ return true; }
					case "Impact":
						{ return true; }
					case "Imprint MT Shadow":
						{ return true; }
					case "Informal Roman":
						{ return true; }
					case "Javanese Text":
						{ return true; }
					case "Jokerman":
						{ return true; }
					case "Juice ITC":
						{ return true; }
					case "Kristen ITC":
						{ return true; }
					case "Kunstler Script":
						{ return true; }
					case "Leelawadee UI":
						{ return true; }
					case "Leelawadee UI Semilight":
						{ return true; }
					case "Letter Gothic":
						{ return true; }
					case "Lucida Bright":
						{ return true; }
					case "Lucida Console":
						{ return true; }
					case "Lucida Fax":
						{ return true; }
					case "Lucida Sans":
						{ return true; }
					case "Lucida Sans Typewriter":
						{ return true; }
					case "Lucida Sans Unicode":
						{ return true; }
					case "Maiandra GD":
						{ return true; }
					case "Malgun Gothic":
						{ return true; }
					case "Matura MT Script Capitals":
						{ return true; }
					case "Microsoft Himalaya":
						{ return true; }
					case "Microsoft MHei":
						{ return true; }
					case "Microsoft NeoGothic":
						{ return true; }
					case "Microsoft New Tai Lue":
						{ return true; }
					case "Microsoft PhagsPa":
						{ return true; }
					case "Microsoft Sans Serif":
						{ return true; }
					case "Microsoft Tai Le":
						{ return true; }
					case "Microsoft Yi Baiti":
						{ return true; }
					case "Mistral":
						{ return true; }
					case "Modern No. 20":
						{ return true; }
					case "Mongolian Baiti":
						{ return true; }
					case "Monotype Corsiva":
						{ return true; }
					case "MS Mincho":
						{ return true; }
					case "MV Boli":
						{ return true; }
					case "Myanmar Text":
						{ return true; }
					case "Niagara Engraved":
						{ return true; }
					case "Niagara Solid":
						{ return true; }
					case "Nirmala UI":
						{ return true; }
					case "Nirmala UI Semilight":
						{ return true; }
					case "NanumGothic":
						{ return true; }
					case "OCR A Extended":
						{ return true; }
					case "OCR-B-Seagull":
						{ return true; }
					case "Old English Text MT":
						{ return true; }
					case "Onyx":
						{ return true; }
					case "Palace Script MT":
						{ return true; }
					case "Palatino Linotype":
						{ return true; }
					case "Papyrus":
						{ return true; }
					case "Parchment":
						{ return true; }
					case "Perpetua":
						{ return true; }
					case "Playbill":
						{ return true; }
					case "Poor Richard":
						{ return true; }
					case "Presentation":
						{ return true; }
					case "Pristina":
						{ return true; }
					case "Rage Italic":
						{ return true; }
					case "Ravie":
						{ return true; }
					case "Rockwell":
						{ return true; }
					case "Rockwell Condensed":
						{ return true; }
					case "Rockwell Extra Bold":
						{ return true; }
					case "Script MT Bold":
						{ return true; }
					case "Segoe Print":
						{ return true; }
					case "Segoe Script":
						{ return true; }
					case "Segoe UI":
						{ return true; }
					case "Segoe UI Black":
						{ return true; }
					case "Segoe WP":
						{ return true; }
					case "Segoe WP Black":
						{ return true; }
					case "SimSun-ExtB":
						{ return true; }
					// There is no default case, so a name missing from this list leaves the switch
					// and goes on to the optional installed-font check.
					case "Verdana":
						{ return true; }
				}

			}
            else
            {
                // Objects other than the three kinds above accept only these four names. For
                // example, "Arial" passed with such an object is not matched here even though it
                // is on the broad list, so the result then depends on the system check.
                switch (nomFuenteMin)
                {
                    case "Arial Rounded MT Bold":
                        { return true; }
                    case "Consolas":
                        { return true; }
                    case "Lucida Console":
                        { return true; }
                    case "OCR A Extended":
                        { return true; }
                }
            }
            // Any exception thrown while creating or inspecting the font is swallowed, which
            // leaves lbTrue false and the method returning normally.
            try
            {
                // When the flag is off, an unlisted name is rejected without consulting the fonts
                // installed on the machine.
                if (MeterTambienFuentesDelSystema)
                {
                    // The 12-point size has no effect on the result; only the family name the
                    // created font reports is compared.
                    Font fuenteTmp = new Font(nomFuenteMin, 12f);
                    // The name is accepted when the font is installed, that is when the created
                    // font keeps that family name instead of a substitute.
                    if (fuenteTmp.Name.Equals(nomFuenteMin, StringComparison.OrdinalIgnoreCase))
                    {
                        // Only this assignment can turn the result to true once the list check has
                        // failed. It is reached only when the reported family equals the requested
                        // name, ignoring case.
                        lbTrue = true;
                    }
                    // The temporary font is released right after the comparison, because only its
                    // Name was needed.
                    fuenteTmp.Dispose();
                }
            }
            catch { }
            // This exit trace is written only when no list entry matched, since each matching case
            // returns before reaching this line.
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Example: an unlisted name with the flag left false returns false here. With the flag
            // set to true, the same name returns true only if GDI+ resolved it to that exact
            // family rather than a substitute.
            return lbTrue;
        }
    }
}
