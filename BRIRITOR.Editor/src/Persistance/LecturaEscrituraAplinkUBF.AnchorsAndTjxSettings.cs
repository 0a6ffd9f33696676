/*
 * Converts images to black and white, parses and builds shift-text formulas, works out anchored
 * print coordinates for label objects, and reads and writes print settings stored in XML files.
 * CalculoFormulaSegunDiccionario builds the same Shift("HHmm;text",...) string that
 * CalculoDelDiccionarioTextoTurno parses back into a dictionary, and the parser then chooses the
 * text whose start time is current. The three anchor methods share one scheme: anchor "3" shifts
 * by the full object width, "2" by half, and "1" or "0" mostly leaves the position alone. Where
 * the machine type read from ctrl contains "TJX", sizes are divided by 14 first. The setting
 * setters and getters all search the children of the XML root's child elements for a tag.
 */
using System;
using System.IO;
using System.Xml;
using BRIRITOR.Editor.Domain;
using System.Collections.Generic;
using System.Drawing;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Control;
using System.Collections;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraAplinkUBF : ILecturaEscrituraAplinkUBF
    {
        /// <summary>
        /// Loads the image at ruta and returns a new 32-bit ARGB bitmap of the same size in which
        /// every pixel is pure black or pure white. Each pixel is read with GetPixel and written
        /// with SetPixel. The returned bitmap belongs to the caller, who must dispose it.
        /// </summary>
        public Bitmap BinaryImageBlack(string ruta)
        {
            // The FileStream is opened outside the try, so a missing or locked file throws to the
            // caller instead of returning null.
            using (System.IO.FileStream fs = new FileStream(ruta, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    Bitmap bm = (Bitmap)System.Drawing.Image.FromStream(fs);
                    // res is a separate bitmap, so it stays usable after bm is disposed and the
                    // using block closes the stream that bm was loaded from.
                    Bitmap res = new Bitmap(bm.Width, bm.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    for (int x = 0; x < bm.Width; x++)
                    {
                        for (int y = 0; y < bm.Height; y++)
                        {
                            System.Drawing.Color pix = bm.GetPixel(x, y);
                            // A pixel becomes black only if none of its three channels is 255 and
                            // its red channel is below 20. Every other pixel becomes white. For
                            // example (10, 200, 200) turns black, (10, 255, 0) turns white because
                            // G is 255, and (30, 0, 0) turns white because R is not below 20.
                            if (pix.R != 255 && pix.G != 255 && pix.B != 255)
                            {
                                if (pix.R < 20)
                                {
                                    System.Drawing.Color newC = System.Drawing.Color.FromArgb(0, 0, 0);
                                    res.SetPixel(x, y, newC);
                                }
                                else
                                {
                                    System.Drawing.Color newC = System.Drawing.Color.FromArgb(255, 255, 255);
                                    res.SetPixel(x, y, newC);
                                }
                            }
                            else
                            {
                                System.Drawing.Color newC = System.Drawing.Color.FromArgb(255, 255, 255);
                                res.SetPixel(x, y, newC);
                            }
                        }
                    }
                    bm.Dispose();
                    return res;
                }
                catch
                {
                    // Any failure while decoding or converting, such as a file that is not an
                    // image, yields null rather than an exception.
                    return null;
                }
            }
        }
        /// <summary>
        /// Parses a formula such as Shift("0600;Morning","1400;Evening") into obj.dicTurno, which
        /// maps keys to texts. It then sets obj.text to the text of the latest start time that is
        /// not after the current clock time and returns it. Keys must be four digits in HHmm form,
        /// because the code cuts them into "HH:mm" by position.
        /// </summary>
        private string CalculoDelDiccionarioTextoTurno(TextTurnoAplink obj, string formula)
        {
            Dictionary<string, string> diccionario = new Dictionary<string, string>();
            // Removes "Shift" and the parentheses, then splits on commas. A value that contained a
            // comma, a semicolon, a parenthesis or the word Shift would therefore be cut or
            // altered. Each piece must hold a ';', or indexing elemento[1] throws.
            string[] cadenaFormula = formula.Replace("Shift", "").Replace("(", "").Replace(")", "").Split(',');
            foreach (string elem in cadenaFormula)
            {
                string[] elemento = elem.Split(';');
                string Key = elemento[0].Replace("\"", "");
                string Value = elemento[1].Replace("\"", "");
                // Dictionary.Add throws ArgumentException when two entries share the same key.
                diccionario.Add(Key, Value);
            }
            // The new table is stored before any time parsing, so a bad key that throws further
            // down still leaves obj.dicTurno replaced.
            obj.dicTurno = diccionario;
            ArrayList array = new ArrayList();
            foreach (KeyValuePair<string, string> elm in diccionario)
            {
                // A key shorter than four characters makes Substring throw. "1430" becomes
                // "14:30".
                string horaStr = elm.Key.Substring(0, 2);
                string minutosStr = elm.Key.Substring(2, 2);
                string hora = horaStr + ":" + minutosStr;
                DateTime now = DateTime.Now;
                // Both sides go through Convert.ToDateTime of an "HH:mm" string, so both fall on
                // today's date and only the time of day is compared. At 15:30, "06:00" and "14:00"
                // pass but "22:00" does not.
                if (Convert.ToDateTime(now.ToString("HH:mm")) >= Convert.ToDateTime(hora))
                    array.Add(hora);
            }
            if (array.Count > 0)
            {
                if (array.Count == 1)
                {
                    // A single match skips the max search and returns at once.
                    obj.text = obj.dicTurno[array[0].ToString().Replace(":", "")];
                    return obj.text;
                }
                else
                {
                    // Every entry in array already passed the same test, so this loop keeps the
                    // latest start time among them. With "0600", "1400" and "2200" in that order
                    // and the clock at 15:30, the result is the "1400" text.
                    string max = array[0].ToString().Replace(":", "");
                    for (int i = 0; i < array.Count; i++)
                    {
                        string hora = array[i].ToString();
                        if (Convert.ToDateTime(hora) > Convert.ToDateTime(max.Insert(2, ":")))
                            max = array[i].ToString().Replace(":", "");
                    }
                    obj.text = diccionario[max];
                }
            }
            else
            {
                // Reached when the clock is earlier than every start time. Each key at or after
                // 00:01 overwrites obj.text in turn, so the last such key the dictionary yields
                // wins. With "0600", "1400" and "2200" at 05:00, the text becomes the "2200" one.
                // A "0000" key is never used here, but it always passes the earlier test, so this
                // branch is not reached when one exists.
                foreach (KeyValuePair<string, string> elm in diccionario)
                {
                    string horaStr = elm.Key.Substring(0, 2);
                    string minutosStr = elm.Key.Substring(2, 2);
                    string hora = horaStr + ":" + minutosStr;
                    DateTime now = DateTime.Parse("00:01");

                    string horaBolean = now.ToString("HH:mm");
                    if (Convert.ToDateTime(horaBolean) <= Convert.ToDateTime(hora))
                    {
                        horaBolean = elm.Value;
                        obj.text = horaBolean;
                    }
                }
            }

            return obj.text;
        }
        /// <summary>
        /// Does the reverse of the parser. It strips colons from the keys and wraps each entry in
        /// quotes as key;value, with commas between them. For example {"06:00":"A", "14:00":"B"}
        /// gives Shift("0600;A","1400;B"). Contar only tells the first entry, which gets no leading
        /// comma, from the rest. A null or empty dictionary gives the bare word Shift.
        /// </summary>
        private string CalculoFormulaSegunDiccionario(Dictionary<string, string> diccionario)
        {
            if (diccionario != null && diccionario.Count > 0)
            {
                string formula = "Shift(";
                int Contar = 0;
                foreach (KeyValuePair<string, string> item in diccionario)
                {
                    if (Contar == 0)
                    {
                        string key = item.Key.Replace(":", "");
                        string item_Value = item.Value;
                        formula = formula + "\"" + key + ";" + item_Value + "\"";
                        Contar++;
                    }
                    else
                    {
                        string key = item.Key.Replace(":", "");
                        string item_Value = item.Value;
                        formula = formula + ",\"" + key + ";" + item_Value + "\"";
                        Contar++;
                    }
                }
                formula += ")";
                return formula;
            }
            return "Shift";
        }
        /// <summary>
        /// Returns {x, y} for an object whose anchor point is at X. r[1] stays -1 unless a
        /// multiline literal with right or center alignment sets it. Widths are scaled by 180/96
        /// before being subtracted from X.
        /// </summary>
        private double[] getXYSegunAnclaMaquinaNegra_Old(double X, string anchorage, Double objectWidth, Double objectHeigth, BaseObject obj)
        {
            double[] r = new double[2];
            r[0] = X;
            r[1] = -1;
            // Multiline literals follow Multilinea_Alineacion instead of anchorage. The matching
            // code "3", "2" or "1" is written back into the object's Alignment, so this call
            // changes the object. X is returned unchanged.
            if (obj is TextLiteralAplink && ((TextLiteralAplink)obj).Multilinea)
            {
                switch (((TextLiteralAplink)obj).Multilinea_Alineacion)
                {
                    case "right":
                        anchorage = "3";
                        ((TextLiteralAplink)obj).Alignment = "3";
                        // For right alignment, Y moves down by the scaled height. With
                        // objectHeigth 102.25 on a non-TJX machine, the shift is 25.4. On a TJX
                        // machine a height of 1431.5 gives the same 25.4, because it is divided by
                        // 14 first.
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            r[1] = ((TextLiteralAplink)obj).PositionY + (objectHeigth / 14) * 25.4 / 102.25;
                        }
                        else
                        {
                            r[1] = ((TextLiteralAplink)obj).PositionY + objectHeigth * 25.4 / 102.25;
                        }
                        break;
                    case "center":
                        anchorage = "2"; ((TextLiteralAplink)obj).Alignment = "2";
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            r[1] = ((TextLiteralAplink)obj).PositionY + (objectHeigth / 14) * 25.4 / 102.25 / 2;
                        else
                            r[1] = ((TextLiteralAplink)obj).PositionY + objectHeigth * 25.4 / 102.25 / 2;
                        break;

                    case "left":
                        anchorage = "1";
                        ((TextLiteralAplink)obj).Alignment = "1";
                        break;
                    default:
                        break;
                }
                return r;
            }
            // Text objects: "3" subtracts the full width and "2" half of it. With width 96 on a
            // non-TJX machine, "3" gives X - 180. On TJX a width of 1344 gives the same 180,
            // because 1344 / 14 = 96. "1" and unknown codes keep X.
            if (obj is TextObject)
            {
                switch (anchorage)
                {
                    case "3":
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            r[0] = r[0] - ((objectWidth / 14) * 180) / 96;
                        }
                        else
                        {
                            r[0] = r[0] - ((objectWidth) * 180) / 96;
                        }
                        break;
                    case "2":
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            r[0] = r[0] - ((objectWidth / 14) / 2 * 180) / 96;
                        else
                            r[0] = r[0] - ((objectWidth / 2) * 180) / 96;
                        break;
                    case "1":
                    default:
                        r[0] = X;
                        break;
                }
            }
            else
            {
                // For any object that is not text, "3" and "2" shift every object. "1" and "0"
                // shift only a LineAplink rotated 90°, and it moves by its full scaled width.
                switch (anchorage)
                {
                    case "3":
                        r[0] = r[0] - (objectWidth * 180) / 96;
                        break;
                    case "2":
                        r[0] = r[0] - ((objectWidth / 2) * 180) / 96;
                        break;
                    case "1":
                        if (obj is LineAplink)
                        {
                            if (obj.Rotation == RotationAngle.Rotate_90)
                                r[0] = r[0] - (objectWidth * 180) / 96;
                        }
                        break;
                    case "0":
                        if (obj is LineAplink)
                        {
                            if (obj.Rotation == RotationAngle.Rotate_90)
                                r[0] = r[0] - (objectWidth * 180) / 96;
                        }
                        else
                        {
                            r[0] = X;
                        }
                        break;
                    default:
                        r[0] = X;
                        break;
                }
            }
            return r;
        }
        /// <summary>
        /// Returns {x, y} starting from the object's own PositionX and PositionY. It subtracts or
        /// adds size offsets that depend on anchor and rotation, plus the crop offsets. Text uses a
        /// 25.4/102.25 scale, barcodes use 180/96 or raw sizes, and lines use 180/96. Objects of
        /// any other kind keep their position.
        /// </summary>
        private double[] getXYSegunAnclaMaquinaNegra(double X, string anchorage, Double objectWidth, Double objectHeigth, BaseObject obj)
        {
            double[] r = new double[2];

            // The crop amounts are scaled by 102.25/180. Convert.ToInt16 rounds to the nearest
            // whole number, with halves going to the even one, and throws OverflowException
            // outside the Int16 range. For example 90 gives 51.125, then 51, and 360 gives 204.5,
            // then 204.
            int recorteY = Convert.ToInt16(obj.recortarBitmapY * 102.25 / 180);
            int recorteX = Convert.ToInt16(obj.recortarBitmapX * 102.25 / 180);
            r[0] = obj.PositionX;
            r[1] = obj.PositionY;

            // BarcodeFormulaAplink is kept out of the text branch so that it gets its own rules
            // below, even though it passes the TextObject check.
            if (obj is TextObject && !(obj is BarcodeFormulaAplink))
            {
                switch (anchorage)
                {
                    case "3":
                        // On TJX machines only X moves, by width/14 scaled by 180/102.25. The crop
                        // offsets and rotation are not applied.
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            r[0] = r[0] - ((objectWidth / 14) * 180) / 102.25;
                        }
                        else
                        {
                            // Each rotation moves a different axis. At 0° the width comes off X.
                            // At 90° the height comes off Y. At 180° the width is added to X and
                            // twice the height comes off Y. At 270° only the crop offsets apply.
                            switch (obj.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    r[0] = r[0] - (objectWidth * 25.4 / 102.25);
                                    r[0] = r[0] - recorteX;
                                    r[1] = r[1] - recorteY;
                                    break;
                                case RotationAngle.Rotate_90:
                                    r[1] = r[1] - (objectHeigth * 25.4 / 102.25);
                                    r[0] = r[0] + recorteX;
                                    r[1] = r[1] + recorteY;
                                    break;
                                case RotationAngle.Rotate_180:
                                    r[1] = r[1] - (objectHeigth * 25.4 / 102.25) * 2;
                                    r[0] = r[0] + (objectWidth * 25.4 / 102.25);
                                    r[0] = r[0] + recorteX;
                                    r[1] = r[1] - recorteY;
                                    break;
                                case RotationAngle.Rotate_270:
                                    r[0] = r[0] - recorteX;
                                    r[1] = r[1] + recorteY;
                                    break;
                            }
                        }
                        break;
                    case "2":
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            r[0] = r[0] - ((objectWidth / 14) / 2 * 180) / 102.25;
                        else
                        {
                            switch (obj.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    r[0] = r[0] - (objectWidth * 25.4 / 102.25 / 2);
                                    r[0] = r[0] - recorteX;
                                    r[1] = r[1] - recorteY;
                                    break;
                                case RotationAngle.Rotate_90:
                                    r[1] = r[1] - (objectHeigth * 25.4 / 102.25 / 2);
                                    r[0] = r[0] + (objectWidth * 25.4 / 102.25);
                                    r[0] = r[0] - recorteX;
                                    r[1] = r[1] - recorteY;
                                    break;
                                case RotationAngle.Rotate_180:
                                    r[0] = r[0] + (objectWidth * 25.4 / 102.25 / 2);
                                    r[1] = r[1] - ((objectHeigth * 25.4 / 102.25) * 2);
                                    r[0] = r[0] + recorteX;
                                    r[1] = r[1] + recorteY;
                                    break;
                                case RotationAngle.Rotate_270:
                                    r[1] = r[1] - (objectHeigth * 25.4 / 102.25 / 2);
                                    r[0] = r[0] - recorteX;
                                    r[1] = r[1] + recorteY;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case "1":
                        // Anchor "1" makes no TJX distinction. Only 180° and 270° move Y by the
                        // scaled height, and every rotation applies the crop offsets with its own
                        // signs.
                        switch (obj.Rotation)
                        {
                            case RotationAngle.Rotate_0:
                                r[0] = obj.PositionX;
                                r[1] = obj.PositionY;
                                r[0] = r[0] - recorteX;
                                r[1] = r[1] - recorteY;
                                break;
                            case RotationAngle.Rotate_90:
                                r[1] = r[1] - recorteY;
                                break;
                            case RotationAngle.Rotate_180:
                                r[1] = r[1] - (objectHeigth * 25.4 / 102.25);
                                r[0] = r[0] + recorteX;
                                r[1] = r[1] - recorteY;
                                break;
                            case RotationAngle.Rotate_270:
                                r[1] = r[1] - (objectHeigth * 25.4 / 102.25);
                                r[0] = r[0] - recorteX;
                                r[1] = r[1] + recorteY;
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (obj is BarcodeFormulaAplink)
            {

                // Barcodes on anchors "3" and "2" move only at 0°, by the full or half width
                // scaled by 180/96. Other rotations keep the stored position.
                switch (anchorage)
                {
                    case "3":
                        switch (obj.Rotation)
                        {
                            case RotationAngle.Rotate_0:
                                r[0] = r[0] - (objectWidth * 180) / 96;
                                break;
                            case RotationAngle.Rotate_90:
                                break;
                            case RotationAngle.Rotate_180:
                                break;
                            case RotationAngle.Rotate_270:
                                break;
                            default:
                                break;
                        }
                        break;
                    case "2":
                        switch (obj.Rotation)
                        {
                            case RotationAngle.Rotate_0:
                                r[0] = r[0] - ((objectWidth / 2) * 180) / 96;
                                break;
                            case RotationAngle.Rotate_90:
                                break;
                            case RotationAngle.Rotate_180:
                                break;
                            case RotationAngle.Rotate_270:
                                break;
                            default:
                                break;
                        }
                        break;
                    case "1":
                        switch (obj.Rotation)
                        {
                            case RotationAngle.Rotate_0:
                                break;
                            case RotationAngle.Rotate_90:
                                // Anchor "1" uses the raw width and height with no scaling. For
                                // example, at 180° both X and Y move back by the object's size.
                                r[0] = r[0] - objectWidth;
                                break;
                            case RotationAngle.Rotate_180:
                                r[0] = r[0] - objectWidth;
                                r[1] = r[1] - objectHeigth;
                                break;
                            case RotationAngle.Rotate_270:
                                r[1] = r[1] - objectHeigth;
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (obj is LineAplink)
            {
                // Lines move only when rotated 90° under anchor "1" or "0", by their full width
                // scaled by 180/96.
                switch (anchorage)
                {
                    case "1":
                        if (obj is LineAplink)
                        {
                            if (obj.Rotation == RotationAngle.Rotate_90)
                                r[0] = r[0] - (objectWidth * 180) / 96;
                        }
                        break;
                    case "0":
                        if (obj is LineAplink)
                        {
                            if (obj.Rotation == RotationAngle.Rotate_90)
                                r[0] = r[0] - (objectWidth * 180) / 96;
                        }
                        else
                        {
                            r[0] = X;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Only the X value goes through MilimetersToPoints180. The Y value is returned as
            // computed above.
            r[0] = MilimetersToPoints180(r[0]);
            return r;
        }
        /// <summary>
        /// Returns {x, y} for an object anchored at X, with r[1] left at -1 when no rotation case
        /// sets it. Non-TJX text depends on rotation and uses a 180/102.25 scale. TJX text and all
        /// other objects follow the same rules as getXYSegunAnclaMaquinaNegra_Old.
        /// </summary>
        private double[] getXYSegunAncla(double X, string anchorage, Double objectWidth, Double objectHeigth, BaseObject obj)
        {
            double[] r = new double[2];
            r[0] = X;
            r[1] = -1;

            // Multiline literals are handled exactly as in getXYSegunAnclaMaquinaNegra_Old:
            // Alignment is rewritten on the object, and only Y may be set.
            if (obj is TextLiteralAplink && ((TextLiteralAplink)obj).Multilinea)
            {
                switch (((TextLiteralAplink)obj).Multilinea_Alineacion)
                {
                    case "right":
                        anchorage = "3";
                        ((TextLiteralAplink)obj).Alignment = "3";
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            r[1] = ((TextLiteralAplink)obj).PositionY + (objectHeigth / 14) * 25.4 / 102.25;
                        }
                        else
                        {
                            r[1] = ((TextLiteralAplink)obj).PositionY + objectHeigth * 25.4 / 102.25;
                        }
                        break;
                    case "center":
                        anchorage = "2"; ((TextLiteralAplink)obj).Alignment = "2";
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            r[1] = ((TextLiteralAplink)obj).PositionY + (objectHeigth / 14) * 25.4 / 102.25 / 2;
                        else
                            r[1] = ((TextLiteralAplink)obj).PositionY + objectHeigth * 25.4 / 102.25 / 2;
                        break;

                    case "left":
                        anchorage = "1";
                        ((TextLiteralAplink)obj).Alignment = "1";
                        break;
                    default:
                        break;
                }
                return r;
            }
            if (obj is TextObject)
            {
                switch (anchorage)
                {
                    case "3":
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            r[0] = r[0] - ((objectWidth / 14) * 180) / 96;
                        }
                        else
                        {
                            // Exactly one of these independent ifs matches, because Rotation holds
                            // a single value. With width 102.25, the 0° case gives X - 180 and
                            // leaves Y at -1.
                            if (obj.Rotation == RotationAngle.Rotate_0)
                            {
                                r[0] = r[0] - (objectWidth * 180) / 102.25;
                            }
                            if (obj.Rotation == RotationAngle.Rotate_90)
                            {
                                // At 90° the right anchor moves back twice the scaled width. A
                                // width of 102.25 gives X - 360, and Y is taken straight from
                                // PositionY.
                                r[0] = X - (objectWidth / 102.25 * 180) * 2;
                                r[1] = obj.PositionY;
                            }
                            if (obj.Rotation == RotationAngle.Rotate_180)
                            {
                                r[0] = X - (objectWidth / 102.25 * 180);
                                // At 180° and 270°, Y is PositionY passed through
                                // MilimetersToPoints180, plus half the scaled height at 180°.
                                r[1] = MilimetersToPoints180(obj.PositionY) + (objectHeigth / 102.25 * 180) / 2;

                            }
                            if (obj.Rotation == RotationAngle.Rotate_270)
                            {
                                r[0] = X;
                                r[1] = MilimetersToPoints180(obj.PositionY);
                            }
                        }
                        break;
                    case "2":
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            r[0] = r[0] - ((objectWidth / 14) / 2 * 180) / 96;
                        else
                        {
                            if (obj.Rotation == RotationAngle.Rotate_0)
                            {
                                r[0] = X - ((objectWidth / 2) * 180) / 102.25;
                            }
                            if (obj.Rotation == RotationAngle.Rotate_90)
                            {
                                // At 90° the centre anchor moves back one and a half scaled
                                // widths. A width of 102.25 gives X - 180 - 90 = X - 270.
                                r[0] = X - ((objectWidth * 180) / 102.25) - ((objectWidth / 2) * 180) / 102.25;
                                // Here Y is PositionY plus half the height converted by
                                // ctrl.PixelToMilimeters102. It is not passed through
                                // MilimetersToPoints180 as the 180° and 270° cases are.
                                r[1] = obj.PositionY + ctrl.PixelToMilimeters102(objectHeigth / 2);
                            }

                            if (obj.Rotation == RotationAngle.Rotate_180)
                            {
                                r[0] = X - ((objectWidth * 180) / 102.25);
                                r[1] = MilimetersToPoints180(obj.PositionY) + (objectHeigth * 180) / 102.25 / 2;
                            }
                            if (obj.Rotation == RotationAngle.Rotate_270)
                            {
                                r[0] = X - (objectWidth * 180) / 102.25;
                                r[1] = MilimetersToPoints180(obj.PositionY);
                            }
                        }
                        break;
                    case "1":
                        if (obj.Rotation == RotationAngle.Rotate_0)
                        {

                            r[0] = X;
                        }
                        if (obj.Rotation == RotationAngle.Rotate_90)
                        {

                            // At 90° the left anchor moves X back by the scaled width, half of
                            // what the right anchor does.
                            r[0] = X - (objectWidth * 180) / 102.25;

                        }
                        if (obj.Rotation == RotationAngle.Rotate_180)
                        {
                            // At 180° the left anchor moves X back by the full scaled width and Y
                            // up by the full scaled height from the converted PositionY.
                            r[0] = X - (objectWidth * 180) / 102.25;
                            r[1] = MilimetersToPoints180(obj.PositionY) - (objectHeigth * 180) / 102.25;

                        }
                        if (obj.Rotation == RotationAngle.Rotate_270)
                        {
                            r[1] = MilimetersToPoints180(obj.PositionY);
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Non-text objects use the 180/96 scale. In cases "1" and "0" only a LineAplink
                // rotated 90° moves.
                switch (anchorage)
                {
                    case "3":
                        r[0] = r[0] - (objectWidth * 180) / 96;
                        break;
                    case "2":
                        r[0] = r[0] - ((objectWidth / 2) * 180) / 96;
                        break;
                    case "1":
                        if (obj is LineAplink)
                        {
                            if (obj.Rotation == RotationAngle.Rotate_90)
                                r[0] = r[0] - (objectWidth * 180) / 96;
                        }
                        break;
                    case "0":
                        if (obj is LineAplink)
                        {
                            if (obj.Rotation == RotationAngle.Rotate_90)
                                r[0] = r[0] - (objectWidth * 180) / 96;
                        }
                        else
                        {
                            r[0] = X;
                        }
                        break;
                    default:
                        r[0] = X;
                        break;
                }
            }
            return r;
        }

        #region datos de impresion

        /// <summary>
        /// Writes longitud into the .UBC file of that format under C:\BRIRITOR\CONFIGURATION.
        /// Nothing happens if that file is missing. Any error, such as bad XML or an empty root, is
        /// swallowed, so the caller cannot tell the value was not saved.
        /// </summary>
        public void setLongitudDelFormato(string nombreDelFormato, string longitud)
        {

            try
            {
                bool esta = false;
                string nombreFichero = string.Empty;
                // A name ending in .UBF, in any case, is upper-cased and given the .UBC extension,
                // so "label.ubf" becomes LABEL.UBC in that folder. Any other name gets ".ubc"
                // appended, so "label" becomes label.ubc. If the name is itself a rooted path,
                // Path.Combine returns that path and ignores the folder.
                if (nombreDelFormato.ToUpper().EndsWith(".UBF"))
                {
                    nombreFichero = Path.Combine("C:\\BRIRITOR\\CONFIGURATION\\", nombreDelFormato.ToUpper().Replace(".UBF", ".UBC"));
                }
                else
                {
                    nombreDelFormato = nombreDelFormato + ".ubc";
                    nombreFichero = Path.Combine("C:\\BRIRITOR\\CONFIGURATION\\", nombreDelFormato);
                }

                if (File.Exists(nombreFichero))
                {
                    XmlDocument m_xmld = new XmlDocument();
                    // Without a resolver, XmlDocument does not fetch external DTDs or entities
                    // that the file refers to.
                    m_xmld.XmlResolver = null;
                    m_xmld.Load(nombreFichero);
                    XmlNode m_node = m_xmld.DocumentElement;

                    // Only the first child of the root is searched. When the tag is not there, the
                    // new element is appended to that first child.
                    foreach (XmlNode info in m_node.ChildNodes[0].ChildNodes)
                    {
                        if (info.Name.Equals(LineLength))
                        {
                            info.InnerText = longitud;
                            esta = true;
                        }
                    }

                    if (!esta)
                    {
                        m_node = m_xmld.DocumentElement;
                        XmlElement nuevoElemento = m_xmld.CreateElement(LineLength);
                        nuevoElemento.InnerText = longitud.ToString();
                        m_node.ChildNodes[0].AppendChild(nuevoElemento);
                    }
                    m_xmld.Save(nombreFichero);
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Sets every TIJDELAY element found under each child of the root in the file at ruta to
        /// delay, then saves the file. A missing file, bad XML or a failed save is swallowed, and
        /// nothing is written.
        /// </summary>
        public void setDelayTJX(string ruta, string delay)
        {
            try
            {
                bool existe = false;
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(ruta);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode transaction in m_node.ChildNodes)
                {
                    foreach (XmlNode info in transaction.ChildNodes)
                    {

                        // The setters compare element names exactly, while getDelay upper-cases
                        // the name before comparing.
                        if (info.Name.Equals(TIJDELAY))
                        {
                            info.InnerText = delay;
                            existe = true;
                        }
                    }
                    // existe is never reset between children. The first child that has or receives
                    // the tag stops any later child without it from getting one, so in practice
                    // one element is added at most.
                    if (!existe)
                    {
                        m_node = m_xmld.DocumentElement;
                        XmlElement nuevoElemento = m_xmld.CreateElement(TIJDELAY);
                        nuevoElemento.InnerText = delay.ToString();
                        transaction.AppendChild(nuevoElemento);
                        existe = true;
                    }
                }
                // The document is saved even when no element changed.
                m_xmld.Save(ruta);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same search, append-once and save steps as setDelayTJX, with the literal tag
        /// VELOCIDAD.
        /// </summary>
        public void setVelocidadTJX(string ruta, string speed)
        {
            try
            {
                bool existe = false;
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(ruta);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode transaction in m_node.ChildNodes)
                {
                    foreach (XmlNode info in transaction.ChildNodes)
                    {

                        if (info.Name.Equals("VELOCIDAD"))
                        {
                            info.InnerText = speed;
                            existe = true;
                        }
                    }
                    if (!existe)
                    {
                        m_node = m_xmld.DocumentElement;
                        XmlElement nuevoElemento = m_xmld.CreateElement("VELOCIDAD");
                        nuevoElemento.InnerText = speed.ToString();
                        transaction.AppendChild(nuevoElemento);
                        existe = true;
                    }
                }
                m_xmld.Save(ruta);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Uses the same search, append-once and save steps as setDelayTJX, with the TIJREV_HORIZ
        /// tag.
        /// </summary>
        public void setReverse_Hor_TJX(string ruta, string revHor)
        {
            try
            {
                bool existe = false;
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(ruta);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode transaction in m_node.ChildNodes)
                {
                    foreach (XmlNode info in transaction.ChildNodes)
                    {

                        if (info.Name.Equals(TIJREV_HORIZ))
                        {
                            info.InnerText = revHor;
                            existe = true;
                        }
                    }
                    if (!existe)
                    {
                        m_node = m_xmld.DocumentElement;
                        XmlElement nuevoElemento = m_xmld.CreateElement(TIJREV_HORIZ);
                        nuevoElemento.InnerText = revHor.ToString();
                        transaction.AppendChild(nuevoElemento);
                        existe = true;
                    }
                }
                m_xmld.Save(ruta);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Uses the same search, append-once and save steps as setDelayTJX, with the TIJREV_VERT
        /// tag.
        /// </summary>
        public void setReverse_Ver_TJX(string ruta, string revVer)
        {
            try
            {
                bool existe = false;
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(ruta);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode transaction in m_node.ChildNodes)
                {
                    foreach (XmlNode info in transaction.ChildNodes)
                    {

                        if (info.Name.Equals(TIJREV_VERT))
                        {
                            info.InnerText = revVer;
                            existe = true;
                        }
                    }
                    if (!existe)
                    {
                        m_node = m_xmld.DocumentElement;
                        XmlElement nuevoElemento = m_xmld.CreateElement(TIJREV_VERT);
                        nuevoElemento.InnerText = revVer.ToString();
                        transaction.AppendChild(nuevoElemento);
                        existe = true;
                    }
                }
                m_xmld.Save(ruta);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the first VELOCIDAD value found, in document order, under any child of the root.
        /// A missing file or tag gives 0, and a value that is not a number or does not fit Int16
        /// gives 100. XML load errors are not caught and reach the caller.
        /// </summary>
        public int getVelocidad(string fichero)
        {
            int retorno = 0;
            if (File.Exists(fichero))
            {
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(fichero);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode transaction in m_node.ChildNodes)
                {
                    foreach (XmlNode info in transaction.ChildNodes)
                    {
                        if (info.Name.ToUpper().Equals("VELOCIDAD"))
                        {
                            try
                            {
                                // Convert.ToInt16 throws on empty text, on non-numeric text and on
                                // values outside -32768 to 32767, and any of these falls to the
                                // catch below.
                                return Convert.ToInt16(info.InnerText);
                            }
                            catch
                            {
                                return 100;
                            }
                        }
                    }
                }
                return retorno;
            }
            return retorno;
        }
        /// <summary>
        /// Same lookup as getVelocidad, for TIJDELAY. Unreadable values also give 100 and a missing
        /// tag gives 0.
        /// </summary>
        public int getDelay(string fichero)
        {
            int retorno = 0;
            if (File.Exists(fichero))
            {
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(fichero);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode transaction in m_node.ChildNodes)
                {
                    foreach (XmlNode info in transaction.ChildNodes)
                    {
                        if (info.Name.ToUpper().Equals(TIJDELAY))
                        {
                            try
                            {
                                return Convert.ToInt16(info.InnerText);
                            }
                            catch
                            {
                                return 100;
                            }
                        }
                    }
                }
                return retorno;
            }
            return retorno;
        }
        /// <summary>
        /// Same lookup for DIRECCION_IMPRESION. Here an unreadable value gives 0, the same as a
        /// missing tag, so the caller cannot tell them apart.
        /// </summary>
        public int getDireccion(string fichero)
        {
            int retorno = 0;
            if (File.Exists(fichero))
            {
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(fichero);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode transaction in m_node.ChildNodes)
                {
                    foreach (XmlNode info in transaction.ChildNodes)
                    {
                        if (info.Name.ToUpper().Equals("DIRECCION_IMPRESION"))
                        {
                            try
                            {
                                return Convert.ToInt16(info.InnerText);
                            }
                            catch
                            {
                                return 0;
                            }
                        }
                    }
                }
                return retorno;
            }
            return retorno;
        }
        /// <summary>
        /// Same lookup for TIJREV_HORIZ, where both an unreadable value and a missing tag give 0.
        /// </summary>
        public int getRev_horizontal(string fichero)
        {
            int retorno = 0;
            if (File.Exists(fichero))
            {
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(fichero);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode transaction in m_node.ChildNodes)
                {
                    foreach (XmlNode info in transaction.ChildNodes)
                    {
                        if (info.Name.ToUpper().Equals(TIJREV_HORIZ))
                        {
                            try
                            {
                                return Convert.ToInt16(info.InnerText);
                            }
                            catch
                            {
                                return 0;
                            }
                        }
                    }
                }
                return retorno;
            }
            return retorno;
        }
        /// <summary>
        /// Same lookup for TIJREV_VERT, where both an unreadable value and a missing tag give 0.
        /// </summary>
        public int getRev_vertical(string fichero)
        {
            int retorno = 0;
            if (File.Exists(fichero))
            {
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(fichero);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode transaction in m_node.ChildNodes)
                {
                    foreach (XmlNode info in transaction.ChildNodes)
                    {
                        if (info.Name.ToUpper().Equals(TIJREV_VERT))
                        {
                            try
                            {
                                return Convert.ToInt16(info.InnerText);
                            }
                            catch
                            {
                                return 0;
                            }
                        }
                    }
                }
                return retorno;
            }
            return retorno;
        }
        #endregion

        /// <summary>
        /// Collects the image paths that a format file refers to. It looks only at direct children
        /// of the root named NUMERO_CAMPO, in any case, and within them at elements named
        /// NombreGrafico or Rutapictograma. A missing file gives an empty list. XML errors are not
        /// caught here.
        /// </summary>
        public List<string> getImagenesDeUnFormato(string ruta)
        {
            List<string> lst = new List<string>();
            if (File.Exists(ruta))
            {
                XmlDocument m_xmld = new XmlDocument();
                m_xmld.XmlResolver = null;
                m_xmld.Load(ruta);
                XmlNode m_node = m_xmld.DocumentElement;
                foreach (XmlNode info in m_node.ChildNodes)
                {
                    if (info.Name.ToUpper().Equals("NUMERO_CAMPO"))
                    {
                        foreach (XmlNode node in info.ChildNodes)
                        {
                            if (node.Name.ToUpper().Equals(NombreGrafico))
                            {
                                // A path is kept only if it is non-empty, exists on disk and is
                                // not already listed, where paths are compared with case. Paths
                                // keep the order in which they are first found.
                                if (node.InnerText != null && node.InnerText != String.Empty &&
                                    File.Exists(node.InnerText) && !lst.Contains(node.InnerText))
                                {
                                    lst.Add(node.InnerText);
                                }
                            }
                            else if (node.Name.ToUpper().Equals(Rutapictograma))
                            {
                                if (node.InnerText != null && node.InnerText != String.Empty &&
                                    File.Exists(node.InnerText) && !lst.Contains(node.InnerText))
                                {
                                    lst.Add(node.InnerText);
                                }
                            }
                        }
                    }
                }
                return lst;
            }
            return lst;
        }
        /// <summary>
        /// Wraps getImagenesDeUnFormato so that any load or parse failure gives an empty array.
        /// lstFinal keeps its initial empty list when the call throws.
        /// </summary>
        public string[] getImagenesDeFormato(string ruta)
        {
            List<string> lstFinal = new List<string>();
            try
            {
                lstFinal = getImagenesDeUnFormato(ruta);
            }
            catch
            {
            }
            return lstFinal.ToArray();
        }
    }
}
