/*
 * Supports reading and writing label formats: it builds pictogram pages from a GIF, converts
 * shift-text formulas to and from a time-to-text dictionary, and turns an object's anchored
 * position into printer coordinates. It also edits and reads printer settings stored as XML
 * elements, lists the image files that format files point to, serializes custom date collections,
 * and reads a bar width adjustment. GetAllPages and both coordinate methods read the shared ctrl
 * field for the application name, machine type and anchor helpers.
 * getTodasLasImagenesQueSonUtilizadas assigns that field, so ctrl must be set before those methods
 * run.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing.Imaging;
using System.Drawing;
using System;
using System.IO;
using BRIRITOR.Util;
using log4net;
using System.Reflection;
using BRIRITOR.Editor.Core.Domain.Other_Classes;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraAplinkUBF_V3 : ILecturaEscrituraAplinkUBF
    {
        /// <summary>
        /// Returns two pages of the same size as the GIF at item.pathPictogramaGif. The first is
        /// the black-and-white version from BinaryImageBlack and the second is triangle.png from
        /// the application's Pictograms folder, both scaled to the GIF's width and height. Pages
        /// are added only after both files open, so a missing triangle file throws instead of
        /// returning a single page.
        /// </summary>
        private List<Image> GetAllPages(BRIRITOR.Editor.Domain.ImageAplink item)
        {
            string gifPath = item.pathPictogramaGif;
            List<Image> list = new List<Image>();
            // This stream only supplies the original dimensions. BinaryImageBlack opens the same
            // file again with its own read-only stream, and both streams read without writing.
            using (FileStream fs = new FileStream(gifPath, FileMode.Open, FileAccess.Read))
            {
                Bitmap imagenbit = (Bitmap)Bitmap.FromStream(fs);
                Bitmap binaria = BinaryImageBlack(gifPath);
                // Scaling back to the source size keeps both pages aligned pixel for pixel,
                // whatever size the binarized bitmap comes back with.
                Bitmap imagenbit2 = new Bitmap(binaria, imagenbit.Width, imagenbit.Height);
                // The scaled copy owns its own pixels, so the intermediate bitmap can be released
                // right away.
                binaria.Dispose();
                if (imagenbit2 != null)
                {
                    // The base folder is the parent of the roaming ApplicationData folder. On
                    // Windows versions whose major number is 6 or higher it is the parent of that
                    // parent, for example the user profile folder above AppData\Roaming.
                    string app_datos = System.IO.Directory.GetParent(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
                    if (System.Environment.OSVersion.Version.Major >= 6)
                    {
                        app_datos = Directory.GetParent(app_datos).ToString();
                    }
                    // Resolves to <base>\<ctrl.AppName>\Pictograms\triangle.png, which ties this
                    // method to ctrl having been assigned.
                    using (FileStream fileStream = new FileStream(Path.Combine(Path.Combine(Path.Combine(app_datos, ctrl.AppName.ToString()), "Pictograms"), "triangle.png"), FileMode.Open, FileAccess.Read))
                    {
                        Bitmap trianguloOriginal = (Bitmap)Bitmap.FromStream(fileStream);
                        Bitmap triangle = new Bitmap(trianguloOriginal, imagenbit.Width, imagenbit.Height);
                        trianguloOriginal.Dispose();
                        // Order matters to callers: index 0 is the binarized pictogram and index 1
                        // is the triangle.
                        list.Add(imagenbit2);
                        list.Add(triangle);
                        fileStream.Close();
                        fs.Close();
                    }
                }
                imagenbit.Dispose();
            }
            return list;
        }



        /// <summary>
        /// afinamos la salida del binario de la imagen del gif para 
        /// que solo escoja a negro las que sean negro absoluto
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public Bitmap BinaryImageBlack(string ruta)
        {
            // Produces a new 32bpp ARGB bitmap the size of the source, with every pixel forced to
            // either opaque black or opaque white. Any failure while loading or processing the
            // image returns null.
            using (FileStream fs2 = new FileStream(ruta, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    Bitmap imagenEnrtada = (Bitmap)Bitmap.FromStream(fs2);

                    Bitmap imagenSalida = new Bitmap(imagenEnrtada.Width, imagenEnrtada.Height, PixelFormat.Format32bppArgb);

                    for (int x = 0; x < imagenEnrtada.Width; x++)
                    {
                        for (int y = 0; y < imagenEnrtada.Height; y++)
                        {
                            Color pixelColor = imagenEnrtada.GetPixel(x, y);
                            // A pixel becomes black only when none of its channels is 255 and its
                            // red channel is below 20. For example (10,200,200) becomes black,
                            // (10,255,0) becomes white because green is 255, and (30,0,0) becomes
                            // white because red is 20 or more. Only red is tested against the
                            // threshold.
                            if (pixelColor.R != 255 && pixelColor.G != 255 && pixelColor.B != 255)
                            {
                                if (pixelColor.R < 20)
                                {
                                    // FromArgb with three arguments gives alpha 255, so black
                                    // pixels are fully opaque rather than transparent.
                                    Color colorpixel2 = System.Drawing.Color.FromArgb(0, 0, 0);

                                    imagenSalida.SetPixel(x, y, colorpixel2);
                                }
                                else
                                {
                                    Color colorpixel2 = System.Drawing.Color.FromArgb(255, 255, 255);

                                    imagenSalida.SetPixel(x, y, colorpixel2);
                                }
                            }
                            else
                            {
                                Color colorpixel2 = System.Drawing.Color.FromArgb(255, 255, 255);

                                imagenSalida.SetPixel(x, y, colorpixel2);
                            }
                        }
                    }

                    imagenEnrtada.Dispose();
                    return imagenSalida;
                }
                catch
                {
                    // Callers get null rather than an exception for an unreadable or non-image
                    // file, so they must cope with a null bitmap.
                    return null;
                }
            }
        }


        /// <summary>
        /// Calcula que texto se debe mostrar segun el diccionario (Turnos(Time) - Texto(text))
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="formula"></param>
        /// <returns></returns>
        private string CalculoDelDiccionarioTextoTurno(BRIRITOR.Editor.Domain.TextTurnoAplink obj, string formula)
        {
            //Creamos el diccionario key=Time,value=texto a mostrar
            //Time se tiene que gestionar como grupo (estilo:"1300","2200"...)
            Dictionary<string, string> diccionario = new Dictionary<string, string>();

            //1300;MeValCampo(1)
            foreach (string s in formula.Replace("Shift", "").Replace("(", "").Replace(")", "").Split(','))
            {
                // Each comma-separated item must be "HHmm;text". Commas split items and the first
                // semicolon splits time from text, so a text cannot contain a comma. The words
                // "Shift", parentheses and double quotes are stripped from the whole formula
                // before splitting.
                string[] aux = s.Split(';');
                string hora = aux[0].Replace("\"", "");
                string texto = aux[1].Replace("\"", "");
                // A time that appears twice makes Add throw, and an item without a semicolon
                // throws when aux[1] is read. Either way the method does not return.
                diccionario.Add(hora, texto);
            }

            // The parsed dictionary is stored on the object before any time check, so dicTurno is
            // updated even when no text is chosen.
            obj.dicTurno = diccionario;
            //Actualizamos el text de la variable a estampar
            ArrayList claves;
            claves = new ArrayList();
            foreach (KeyValuePair<string, string> elemento in diccionario) //1300 y 2200
            {
                // Keys are read as exactly four digits, HHmm, so "1300" becomes "13:00". A key
                // shorter than four characters throws here.
                string key = elemento.Key.Substring(0, 2);
                string value = elemento.Key.Substring(2, 2);
                string hora = key + ":" + value;
                DateTime time = DateTime.Now;
                // Formatting now as HH:mm drops the seconds, so at 13:00:45 a shift that starts at
                // 13:00 still counts as started. Both sides parse to today's date, so only the
                // time of day is compared.
                if (Convert.ToDateTime(time.ToString("HH:mm")) >= Convert.ToDateTime(hora))
                {
                    claves.Add(hora);
                }
            }
            if (claves.Count > 0)
            {
                // With a single started shift its text is used directly. The colon is removed
                // again to match the dictionary key.
                if (claves.Count == 1) //Si solo tenemos una opcion no iteramos
                {
                    obj.text = obj.dicTurno[claves[0].ToString().Replace(":", "")];
                    return obj.text;
                }
                else //La lista contiene mas opciones
                {
                    // Every entry in claves already passed the same check, so this loop keeps the
                    // latest started shift, whatever the order of the formula. Example: at 15:00 with
                    // 0600,1300,2200, claves holds 06:00 and 13:00 and the text of 1300 is used.
                    string elMenor = claves[0].ToString().Replace(":", "");
                    // The search starts from the first started shift and moves forward whenever a
                    // later start time is found.
                    string masProxima = claves[0].ToString();
                    for (int i = 0; i < claves.Count; i++)
                    {
                        string clave = claves[i].ToString();
                        DateTime time = DateTime.Now;
                        if (Convert.ToDateTime(time.ToString("HH:mm")) >= Convert.ToDateTime(clave)
                            && Convert.ToDateTime(clave) >= Convert.ToDateTime(masProxima))
                        {
                            masProxima = clave;
                            elMenor = claves[i].ToString().Replace(":", ""); //Clave mas proxima a la hora actual
                        }
                    }
                    // elMenor holds the dictionary key of the latest started shift, so this text
                    // replaces obj.text.
                    obj.text = diccionario[elMenor];
                }
            }
            else
            {
                // No shift has started yet today, for example at 05:00 with 1300 and 2200. Each
                // entry whose time is 00:01 or later overwrites obj.text, so the entry enumerated
                // last among those wins. A key of 0000 is never chosen here.
                foreach (KeyValuePair<string, string> elemento in diccionario) //1300 y 2200
                {
                    string key = elemento.Key.Substring(0, 2);
                    string value = elemento.Key.Substring(2, 2);
                    string hora = key + ":" + value;
                    DateTime time = DateTime.Parse("00:01");
                    string hora2 = time.ToString("HH:mm");
                    if (Convert.ToDateTime(hora2) <= Convert.ToDateTime(hora))
                    {
                        hora2 = elemento.Value;
                        obj.text = hora2;
                    }
                }
            }
            // If no branch assigned a text, the object's previous text is returned unchanged.
            return obj.text;
        }

        /// <summary>
        /// Recibimos un diccionario con los turnos y los textos asociados, 
        /// vamos a recorrer la coleccion poco a poco para juntar una sentencia completa, que usaremos mas adelante para la visualizacion de los datos
        /// </summary>
        /// <param name="diccionario"></param>
        /// <returns></returns>
        private string CalculoFormulaSegunDiccionario(Dictionary<string, string> diccionario)
        {
            // Rebuilds the formula that CalculoDelDiccionarioTextoTurno parses.
            // {"13:00":"A","22:00":"B"} gives Shift("1300;A","2200;B"). Colons are removed from
            // keys and values are written as they are.
            if (diccionario != null && diccionario.Count > 0)
            {
                string sentencia = "Shift(";
                int cont = 0;
                foreach (KeyValuePair<string, string> elemento in diccionario)
                {
                    // cont tells the first item from the rest, so a comma goes before every item
                    // except the first.
                    if (cont == 0)
                    {
                        string clave = elemento.Key.Replace(":", "");
                        string valor = elemento.Value;
                        sentencia += "\"" + clave + ";" + valor + "\"";
                        cont++;
                    }
                    else
                    {
                        string clave = elemento.Key.Replace(":", "");
                        string valor = elemento.Value;
                        sentencia += ",\"" + clave + ";" + valor + "\"";
                        cont++;
                    }
                }
                sentencia += ")";
                return sentencia;
            }
            // A null or empty dictionary returns "Shift" with no parentheses.
            return "Shift";
        }

        //Dependiendo del RotationAngle calcularemos las coordinadas diferentes
        //Si es un campo tecxto segun el Anchor tenemos que mover las ccordenadas X.
        //Si es una imagen/grafico se le aplicará un codigo especifico
        private double[] getXYSegunAnclaMaquinaNegra(double X, string anchorage, double objectWidth, double objectHeigth, BRIRITOR.Editor.Domain.BaseObject obj)
        {
            // Returns {x, y}. X is shifted left according to the anchor and y stays -1 unless a
            // right- or center-aligned multiline literal sets it. 180/96 scales widths and
            // 25.4/102.25 scales heights. On a machine whose type contains "TJX", in any case,
            // width or height is first divided by 14.
            double[] coordenadas = new double[2];
            double Y = -1;

            coordenadas[0] = X;
            coordenadas[1] = Y;
            //Si es un campo de texto segun el Anchor tenemos que mover las coordenadas X.
            //Si es una imagen/grafico se le aplicará un codigo especifico
            if (obj is BRIRITOR.Editor.Domain.TextLiteralAplink && (obj as BRIRITOR.Editor.Domain.TextLiteralAplink).Multilinea)
            {
                // For a multiline literal the alignment text sets obj.Alignment ("3" right, "2"
                // center, "1" left) and only Y is computed. X is returned as passed in, and any
                // other alignment text leaves Y at -1.
                switch ((obj as BRIRITOR.Editor.Domain.TextLiteralAplink).Multilinea_Alineacion)
                {
                    case "right":
                        {
                            anchorage = "3";
                            (obj as BRIRITOR.Editor.Domain.TextLiteralAplink).Alignment = "3";
                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            {
                                // Right alignment moves Y down by the full scaled height. With
                                // height 102.25 this adds 25.4 normally, or about 1.81 on TJX
                                // because of the division by 14.
                                coordenadas[1] = (obj as BRIRITOR.Editor.Domain.TextLiteralAplink).PositionY + ((objectHeigth / (14) * (25.4 / 102.25)));
                            }
                            else
                            {
                                coordenadas[1] = (obj as BRIRITOR.Editor.Domain.TextLiteralAplink).PositionY + (objectHeigth * (25.4 / 102.25));
                            }
                            break;
                        }
                    case "center":
                        {
                            anchorage = "2";
                            (obj as BRIRITOR.Editor.Domain.TextLiteralAplink).Alignment = "2";
                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            {
                                // Center alignment uses half of the right-alignment offset, so
                                // height 102.25 adds 12.7 normally or about 0.91 on TJX.
                                coordenadas[1] = (obj as BRIRITOR.Editor.Domain.TextLiteralAplink).PositionY + ((objectHeigth / (14) * (25.4 / 102.25)) / (2));
                            }
                            else
                            {
                                coordenadas[1] = (obj as BRIRITOR.Editor.Domain.TextLiteralAplink).PositionY + ((objectHeigth * (25.4 / 102.25)) / (2));
                            }

                            break;
                        }
                    case "left":
                        {
                            // Left alignment sets Alignment to "1" but leaves Y at -1.
                            anchorage = "1";
                            (obj as BRIRITOR.Editor.Domain.TextLiteralAplink).Alignment = "1";
                            break;
                        }
                }
            }
            else
            {
                if (obj is BRIRITOR.Editor.Domain.TextObject)
                {
                    // Text anchors: "3" subtracts the full scaled width and "2" subtracts half of
                    // it. With width 96, "3" gives X-180 and "2" gives X-90 normally, while on TJX
                    // "3" gives about X-12.86. Any other anchor keeps X.
                    switch (anchorage)
                    {
                        case "3":
                            {
                                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                                {
                                    coordenadas[0] = coordenadas[0] - (objectWidth / (14) * (180.0 / 96.0));
                                }
                                else
                                {
                                    coordenadas[0] = coordenadas[0] - (objectWidth * (180.0 / 96.0));
                                }
                                break;
                            }
                        case "2":
                            {
                                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                                {
                                    coordenadas[0] = coordenadas[0] - (((objectWidth / (14)) / (2)) * (180.0 / 96.0));
                                }
                                else
                                {
                                    coordenadas[0] = coordenadas[0] - ((objectWidth / 2) * (180.0 / 96.0));
                                }
                                break;
                            }
                        case "1":
                            {
                                coordenadas[0] = X;
                                break;
                            }
                    }
                }
                else
                {
                    // Images and graphics use the same 180/96 scaling, but with no TJX division.
                    switch (anchorage)
                    {
                        case "3":
                            {
                                coordenadas[0] = coordenadas[0] - (objectWidth * (180.0 / 96.0));
                                break;
                            }
                        case "2":
                            {
                                coordenadas[0] = coordenadas[0] - ((objectWidth / 2) * (180.0 / 96.0));
                                break;
                            }
                        case "1":
                            {
                                // A line rotated 90 degrees anchored at "1" or "0" is shifted by
                                // its full width. Every other object with these anchors keeps X.
                                if (obj is BRIRITOR.Editor.Domain.LineAplink)
                                {
                                    if (obj.Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90)
                                    {
                                        //A diferencia de los TextObject se le pone la medida entera porque si se le calcula menos le quita al principio de la linea.
                                        coordenadas[0] = coordenadas[0] - (objectWidth * (180.0 / 96.0));
                                    }
                                    else
                                    {
                                        coordenadas[0] = X;
                                    }
                                }
                                else
                                {
                                    coordenadas[0] = X;
                                }
                                break;
                            }
                        case "0":
                            {
                                if (obj is BRIRITOR.Editor.Domain.LineAplink)
                                {
                                    if (obj.Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90)
                                    {
                                        //A diferencia de los TextObject se le pone la medida entera porque si se le calcula menos le quita al principio de la linea.
                                        coordenadas[0] = coordenadas[0] - (objectWidth * (180.0 / 96.0));
                                    }
                                    else
                                    {
                                        coordenadas[0] = X;
                                    }
                                }
                                else
                                {
                                    coordenadas[0] = X;
                                }
                                break;
                            }
                        // An unknown anchor leaves X unchanged.
                        default: break;
                    }
                }
            }
            return coordenadas;
        }

        //Dependiendo del RotationAngle calcularemos las coordinadas diferentes
        //Si es un campo tecxto segun el Anchor tenemos que mover las ccordenadas X y Y.
        //Si es una imagen/grafico se le aplicará un codigo especifico
        private double[] getXYSegunAncla(double X, double Y, string anchorage, double objectWidth, double objectHeigth, BRIRITOR.Editor.Domain.BaseObject obj)
        {
            // Returns {x, y} for an object's stored position and alignment, using the anchor
            // helpers on ctrl. Most branches convert the millimetre result with
            // MilimetersToPoints180. The multiline non-variable text branch, and Y for multiline
            // variables, are returned without that conversion.
            double[] coordenadas = new double[2];
            coordenadas[0] = X;
            coordenadas[1] = Y;
            //Si es un campo de texto segun el Anchor tenemos que mover las coordenadas X y Y.
            //Si es una imagen/grafico se le aplicará un codigo especifico
            if (obj is BRIRITOR.Editor.Domain.TextObject)
            {
                // Multiline text that is not a TextVariableAplink is treated as a
                // TextLiteralAplink, and its multiline box sizes replace the object's width and
                // height.
                if ((obj as BRIRITOR.Editor.Domain.TextObject).Multilinea && (!(obj is BRIRITOR.Editor.Domain.TextVariableAplink)))
                {
                    // Convert.ToInt64 rounds half to even, so a converted size of 20.5 is stored
                    // as 20. The object keeps the new sizes after this call.
                    obj.objectWidth = Convert.ToInt64(PointsToMM((obj as BRIRITOR.Editor.Domain.TextLiteralAplink).Multilinea_Ancho));
                    obj.objectHeight = Convert.ToInt64(PointsToMM((obj as BRIRITOR.Editor.Domain.TextLiteralAplink).Multilinea_Alto));

                    // The X helper gets (width, height) and the Y helper gets (height, width).
                    // Both receive true as the last argument.
                    coordenadas[0] = ctrl.getXSegunAnclaMultilinea(obj.PositionX, obj.Alignment, obj.Rotation.ToString(), obj.objectWidth, obj.objectHeight, true);
                    coordenadas[1] = ctrl.getYSegunAnclaMultilinea(obj.PositionY, obj.Alignment, obj.Rotation.ToString(), obj.objectHeight, obj.objectWidth, true);
                }
                else
                {
                    try
                    {
                        // Only formula text on an HR printer passes its real size to the anchor
                        // helpers. Other text passes 0, so the anchor applies no size offset.
                        if (ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.HR
                            && obj is BRIRITOR.Editor.Domain.TextFormulaAplink)
                        {
                            coordenadas[0] = ctrl.getXSegunAncla(obj.PositionX, obj.Alignment, obj.Rotation.ToString(), obj.objectWidth, false);
                            coordenadas[1] = ctrl.getYSegunAncla(obj.PositionY, obj.Alignment, obj.Rotation.ToString(), obj.objectHeight, false);
                        }
                        else
                        {
                            coordenadas[0] = ctrl.getXSegunAncla(obj.PositionX, obj.Alignment, obj.Rotation.ToString(), 0, false);
                            coordenadas[1] = ctrl.getYSegunAncla(obj.PositionY, obj.Alignment, obj.Rotation.ToString(), 0, false);
                        }

                        // A multiline variable keeps its Y in the units the anchor helper
                        // returned, while X is still converted.
                        if (obj is BRIRITOR.Editor.Domain.TextVariableAplink && (obj as BRIRITOR.Editor.Domain.TextVariableAplink).Multilinea)
                        {
                            coordenadas[0] = MilimetersToPoints180(coordenadas[0]);
                            coordenadas[1] = coordenadas[1];
                        }
                        else
                        {
                            coordenadas[0] = MilimetersToPoints180(coordenadas[0]);
                            coordenadas[1] = MilimetersToPoints180(coordenadas[1]);
                        }

                    }
                    catch
                    {
                    }
                }
            }
            else if (obj is BRIRITOR.Editor.Domain.ImageAplink)
            {
                if ((obj as BRIRITOR.Editor.Domain.ImageAplink).Path != null && (obj as BRIRITOR.Editor.Domain.ImageAplink).Path != string.Empty &&
                    System.IO.File.Exists((obj as BRIRITOR.Editor.Domain.ImageAplink).Path) && !obj.EsDeExternalDatasource)
                {
                    //Cálculo del tamaño que va a tener la imagen en el formáto usando los PPP y las medidas originales de la imagen
                    Bitmap img = new Bitmap((obj as BRIRITOR.Editor.Domain.ImageAplink).Path);
                    // The size comes from the pixel count at 300 per unit, scaled by 102.25. A
                    // 600-pixel-wide image gives 204.5, which Convert.ToInt64 rounds to 204.
                    // Images from an external data source, or with a missing file, keep their
                    // stored sizes.
                    obj.objectWidth = Convert.ToInt64(((Convert.ToDouble(img.Width) * 102.25) / 300));
                    obj.objectHeight = Convert.ToInt64(((Convert.ToDouble(img.Height) * 102.25) / 300));

                    // For 90 or 270 degree rotation the pixel width and height swap roles, so the
                    // stored width comes from the image height.
                    if (obj.Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_270 || obj.Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90)
                    {
                        obj.objectWidth = Convert.ToInt64(((img.Height * 102.25) / 300));
                        obj.objectHeight = Convert.ToInt64(((img.Width * 102.25) / 300));
                    }
                    img.Dispose();
                }
                // Images are always anchored as if unrotated ("Rotate_0"), with height passed
                // before width.
                coordenadas[0] = ctrl.getXSegunAnclaImg(obj.PositionX, obj.Alignment, "Rotate_0", obj.objectHeight, obj.objectWidth, true);
                coordenadas[1] = ctrl.getYSegunAnclaImg(obj.PositionY, obj.Alignment, "Rotate_0", obj.objectHeight, obj.objectWidth, true);

                coordenadas[0] = MilimetersToPoints180(coordenadas[0]);
                coordenadas[1] = MilimetersToPoints180(coordenadas[1]);
            }
            else
            {
                // Other objects anchor with size 0 and rotation, and both coordinates are
                // converted.
                coordenadas[0] = ctrl.getXSegunAncla(obj.PositionX, obj.Alignment, obj.Rotation.ToString(), 0, false);
                coordenadas[1] = ctrl.getYSegunAncla(obj.PositionY, obj.Alignment, obj.Rotation.ToString(), 0, false);
                coordenadas[0] = MilimetersToPoints180(coordenadas[0]);
                coordenadas[1] = MilimetersToPoints180(coordenadas[1]);
            }

            return coordenadas;
        }

        /// <summary>
        /// Modificar el atributo Longitud en el fichero UBC
        /// </summary>
        /// <param name="nombreDelFormato"></param>
        /// <param name="longitud"></param>
        public void setLongitudDelFormato(string nombreDelFormato, string longitud)
        {
            // Writes the length value into C:\BRIRITOR\CONFIGURATION\<name>.UBC. Nothing happens
            // if the file does not exist, and any error is swallowed.
            try
            {
                bool isChild = false;

                string filepath = string.Empty;

                // "label.ubf" maps to C:\BRIRITOR\CONFIGURATION\LABEL.UBC (upper-cased). A name
                // without the extension keeps its case and gets ".ubc".
                if (nombreDelFormato.ToUpper().EndsWith(".UBF"))
                {
                    filepath = Path.Combine(@"C:\BRIRITOR\CONFIGURATION\", nombreDelFormato.ToUpper().Replace(".UBF", ".UBC"));
                }
                else
                {
                    nombreDelFormato += ".ubc";
                    filepath = Path.Combine(@"C:\BRIRITOR\CONFIGURATION\", nombreDelFormato);
                }

                // The file must already exist; this method never creates one.
                if (File.Exists(filepath))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(filepath);
                    // definimos el root del documento (el que contiene todos los nodos del documento) y el principal de las configuraciones
                    XmlNode root = xmldoc.DocumentElement;
                    // Only the first child of the root element is searched and extended.
                    XmlNode principal = root.ChildNodes[0];

                    foreach (XmlNode conf in principal.ChildNodes)
                    {
                        // Every element named by LineLength in that node gets the new text, so
                        // duplicates are all updated.
                        if (conf.Name.Equals(LineLength))
                        {
                            conf.InnerText = longitud;
                            isChild = true;
                        }
                    }

                    // If no such element exists, one is appended to the same node, so a later call
                    // updates it instead of adding another.
                    if (!isChild)
                    {
                        root = xmldoc.DocumentElement;
                        XmlElement conf = xmldoc.CreateElement(LineLength);
                        conf.InnerText = longitud.ToString();
                        principal.AppendChild(conf);
                    }
                    // The document is written back to the path it was loaded from.
                    xmldoc.Save(filepath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the text of each element named by TIJDELAY in every child of the root of the XML
        /// file at ruta, appending the element where none was found, then saves. A missing file or
        /// bad XML is swallowed and nothing is written.
        /// </summary>
        public void setDelayTJX(string ruta, string delay)
        {
            try
            {
                bool isChild = false;
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(ruta);

                XmlNode root = xmldoc.DocumentElement;
                foreach (System.Xml.XmlNode principal in root.ChildNodes)
                {
                    foreach (System.Xml.XmlNode conf in principal.ChildNodes)
                    {
                        if (conf.Name.Equals(TIJDELAY))
                        {
                            conf.InnerText = delay;
                            isChild = true;
                        }
                    }
                    if (!isChild)
                    {
                        root = xmldoc.DocumentElement;
                        System.Xml.XmlElement conf = xmldoc.CreateElement(TIJDELAY);
                        conf.InnerText = delay.ToString();
                        principal.AppendChild(conf);
                    }
                }

                // The save happens once, after all groups are processed.
                xmldoc.Save(ruta);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Same pattern as setDelayTJX, for elements named "VELOCIDAD".
        /// </summary>
        public void setVelocidadTJX(string ruta, string speed)
        {
            try
            {
                bool isChild = false;
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(ruta);

                XmlNode root = xmldoc.DocumentElement;
                foreach (System.Xml.XmlNode principal in root.ChildNodes)
                {
                    foreach (System.Xml.XmlNode conf in principal.ChildNodes)
                    {
                        // This comparison is case-sensitive, while getVelocidad matches the name
                        // after upper-casing it.
                        if (conf.Name.Equals("VELOCIDAD"))
                        {
                            conf.InnerText = speed;
                            isChild = true;
                        }
                    }
                    if (!isChild)
                    {
                        root = xmldoc.DocumentElement;
                        System.Xml.XmlElement conf = xmldoc.CreateElement("VELOCIDAD");
                        conf.InnerText = speed.ToString();
                        principal.AppendChild(conf);
                    }
                }

                xmldoc.Save(ruta);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Same pattern as setDelayTJX, for the element named by TIJREV_HORIZ.
        /// </summary>
        public void setReverse_Hor_TJX(string ruta, string revHor)
        {
            try
            {
                bool isChild = false;
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(ruta);

                XmlNode root = xmldoc.DocumentElement;
                foreach (System.Xml.XmlNode principal in root.ChildNodes)
                {
                    foreach (System.Xml.XmlNode conf in principal.ChildNodes)
                    {
                        if (conf.Name.Equals(TIJREV_HORIZ))
                        {
                            conf.InnerText = revHor;
                            isChild = true;
                        }
                    }
                    if (!isChild)
                    {
                        root = xmldoc.DocumentElement;
                        System.Xml.XmlElement conf = xmldoc.CreateElement(TIJREV_HORIZ);
                        conf.InnerText = revHor.ToString();
                        principal.AppendChild(conf);
                    }
                }

                xmldoc.Save(ruta);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Same pattern as setDelayTJX, for the element named by TIJREV_VERT.
        /// </summary>
        public void setReverse_Ver_TJX(string ruta, string revVer)
        {
            try
            {
                bool isChild = false;
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(ruta);

                XmlNode root = xmldoc.DocumentElement;
                foreach (System.Xml.XmlNode principal in root.ChildNodes)
                {
                    foreach (System.Xml.XmlNode conf in principal.ChildNodes)
                    {
                        if (conf.Name.Equals(TIJREV_VERT))
                        {
                            conf.InnerText = revVer;
                            isChild = true;
                        }
                    }
                    if (!isChild)
                    {
                        root = xmldoc.DocumentElement;
                        System.Xml.XmlElement conf = xmldoc.CreateElement(TIJREV_VERT);
                        conf.InnerText = revVer.ToString();
                        principal.AppendChild(conf);
                    }
                }

                xmldoc.Save(ruta);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the value of the first element named VELOCIDAD, in any case, found in any child
        /// of the root. A missing file or a missing element gives 0. Loading errors are not caught
        /// here.
        /// </summary>
        public int getVelocidad(string fichero)
        {
            int valor = 0;

            if (File.Exists(fichero))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(fichero);

                XmlNode root = xmldoc.DocumentElement;
                foreach (XmlNode principal in root.ChildNodes)
                {
                    foreach (XmlNode conf in principal.ChildNodes)
                    {
                        if (conf.Name.ToUpper().Equals("VELOCIDAD"))
                        {
                            try
                            {
                                // The text must fit a 16-bit integer. "abc" or "40000" fails to
                                // parse and returns 100.
                                return Convert.ToInt16(conf.InnerText);
                            }
                            catch
                            {
                                return 100;
                            }
                        }
                    }
                }
                // Reached when the file exists but no matching element does.
                return valor;
            }
            return valor;
        }

        /// <summary>
        /// Same lookup as getVelocidad for the element named by TIJDELAY, compared after
        /// upper-casing. An unparsable value gives 100 and a missing one gives 0.
        /// </summary>
        public int getDelay(string fichero)
        {
            int valor = 0;

            if (File.Exists(fichero))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(fichero);

                XmlNode root = xmldoc.DocumentElement;
                foreach (XmlNode principal in root.ChildNodes)
                {
                    foreach (XmlNode conf in principal.ChildNodes)
                    {
                        if (conf.Name.ToUpper().Equals(TIJDELAY))
                        {
                            try
                            {
                                return Convert.ToInt16(conf.InnerText);
                            }
                            catch
                            {
                                return 100;
                            }
                        }
                    }
                }
                return valor;
            }
            return valor;
        }

        /// <summary>
        /// Same lookup for DIRECCION_IMPRESION. An unparsable value gives 0, as does a missing file
        /// or element.
        /// </summary>
        public int getDireccion(string fichero)
        {
            int valor = 0;

            if (File.Exists(fichero))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(fichero);

                XmlNode root = xmldoc.DocumentElement;
                foreach (XmlNode principal in root.ChildNodes)
                {
                    foreach (XmlNode conf in principal.ChildNodes)
                    {
                        if (conf.Name.ToUpper().Equals("DIRECCION_IMPRESION"))
                        {
                            try
                            {
                                return Convert.ToInt16(conf.InnerText);
                            }
                            catch
                            {
                                return 0;
                            }
                        }
                    }
                }
                return valor;
            }
            return valor;
        }

        /// <summary>
        /// Same lookup for the element named by TIJREV_HORIZ. Parse failure, a missing element or a
        /// missing file all give 0.
        /// </summary>
        public int getRev_horizontal(string fichero)
        {
            int valor = 0;

            if (File.Exists(fichero))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(fichero);

                XmlNode root = xmldoc.DocumentElement;
                foreach (XmlNode principal in root.ChildNodes)
                {
                    foreach (XmlNode conf in principal.ChildNodes)
                    {
                        if (conf.Name.ToUpper().Equals(TIJREV_HORIZ))
                        {
                            try
                            {
                                return Convert.ToInt16(conf.InnerText);
                            }
                            catch
                            {
                                return 0;
                            }
                        }
                    }
                }
                return valor;
            }
            return valor;
        }
        /// <summary>
        /// Same lookup for the element named by TIJREV_VERT, with 0 for every failure case.
        /// </summary>
        public int getRev_vertical(string fichero)
        {
            int valor = 0;

            if (File.Exists(fichero))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(fichero);

                XmlNode root = xmldoc.DocumentElement;
                foreach (XmlNode principal in root.ChildNodes)
                {
                    foreach (XmlNode conf in principal.ChildNodes)
                    {
                        if (conf.Name.ToUpper().Equals(TIJREV_VERT))
                        {
                            try
                            {
                                return Convert.ToInt16(conf.InnerText);
                            }
                            catch
                            {
                                return 0;
                            }
                        }
                    }
                }
                return valor;
            }
            return valor;
        }

        /// <summary>
        /// Collects image paths referenced by a format file. Only direct children of the root named
        /// NUMERO_CAMPO are searched, and only three field names count. A missing file gives an
        /// empty list, while malformed XML throws.
        /// </summary>
        public List<string> getImagenesDeUnFormato(string ruta)
        {
            List<string> listaRutas = new List<string>();

            if (File.Exists(ruta))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(ruta);

                XmlNode root = xmldoc.DocumentElement;
                foreach (System.Xml.XmlNode principal in root.ChildNodes)
                {
                    if (principal.Name.ToUpper().Equals("NUMERO_CAMPO"))
                    {
                        foreach (System.Xml.XmlNode campo in principal.ChildNodes)
                        {
                            if (campo.Name.ToUpper().Equals(NombreGrafico))
                            {
                                // A path is kept only if it is non-empty, exists on disk and was
                                // not already collected. The duplicate check compares exact
                                // strings, so paths that differ only in case are both kept.
                                if (campo.InnerText != null && campo.InnerText != string.Empty
                                && File.Exists(campo.InnerText) && !listaRutas.Contains(campo.InnerText))
                                {
                                    listaRutas.Add(campo.InnerText);
                                }
                            }
                            else if (campo.Name.ToUpper().Equals(Rutapictograma))
                            {
                                if (campo.InnerText != null && campo.InnerText != string.Empty
                                && File.Exists(campo.InnerText) && !listaRutas.Contains(campo.InnerText))
                                {
                                    listaRutas.Add(campo.InnerText);
                                }
                            }
                            else if (campo.Name.ToUpper().Equals(PATHORIGINAL_IMAGEN_HR))
                            {
                                if (campo.InnerText != null && campo.InnerText != string.Empty
                                && File.Exists(campo.InnerText) && !listaRutas.Contains(campo.InnerText))
                                {
                                    listaRutas.Add(campo.InnerText);
                                }
                            }
                        }
                    }
                }
                return listaRutas;
            }
            return listaRutas;
        }

        /// <summary>
        /// getRuta de imagenes de formato
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public string[] getImagenesDeFormato(string ruta)
        {
            // Wraps getImagenesDeUnFormato so that unreadable or malformed format files yield an
            // empty array instead of throwing.
            List<string> valorDevuelto = new List<string>();
            try
            {
                valorDevuelto = getImagenesDeUnFormato(ruta);
            }
            catch
            {
            }
            return valorDevuelto.ToArray();
        }


        public List<string> getTodasLasImagenesQueSonUtilizadas(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            // Storing the controller here is what makes ctrl available to GetAllPages and the
            // coordinate methods.
            this.ctrl = ctrl;
            List<string> imagenesQueSonUtilizadas = new List<string>();
            try
            {
                if (Directory.Exists(@"C:/BRIRITOR/FORMAT/"))
                {
                    // Only files directly inside the folder are scanned, whatever their extension.
                    string[] ficheros = System.IO.Directory.GetFiles(@"C:/BRIRITOR/FORMAT/");
                    for (int i = 0; i < ficheros.Length; i++)
                    {
                        // GetFiles returns full paths, and Path.Combine returns its second
                        // argument unchanged when that argument is rooted.
                        string[] ima = getImagenesDeFormato(Path.Combine(@"C:/BRIRITOR/FORMAT/", ficheros[i].ToString()));
                        for (int k = 0; k < ima.Length; k++)
                        {
                            // Only file names are kept, and the same image used by several formats
                            // appears once per format. Any exception stops the scan and returns
                            // what was collected so far.
                            imagenesQueSonUtilizadas.Add(Path.GetFileName(ima[k].ToString()));
                        }
                    }
                }
            }
            catch
            {
            }
            return imagenesQueSonUtilizadas;
        }

        #region Guardar y cargar fichero de customdates

        /// <summary>
        /// Guarda la coleccion de customDates en un fichero .xml con el nombre pasado por parametro
        /// </summary>
        /// <param name="ruta"></param>
        /// <param name="coleccion"></param>
        public void guardarColeccionCustomDates(string ruta, CustomDateCollection coleccion)
        {
            // Serializes the collection to ruta, creating or overwriting the file. The writer is
            // closed even when serialization throws, and the exception still reaches the caller.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CustomDateCollection));
            System.IO.StreamWriter file = new System.IO.StreamWriter(ruta);
            try
            {
                serializer.Serialize(file, coleccion);
            }
            finally
            {
                file.Close();
            }
        }
        /// <summary>
        /// Carga la coleccion de customsdates del .xml pasado en la ruta como parametro
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public CustomDateCollection cargarColeccionCustomDates(string ruta)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CustomDateCollection));
            // FileMode.Open throws if the file does not exist. Deserialization errors propagate
            // after the stream is closed.
            System.IO.FileStream file = new System.IO.FileStream(ruta, System.IO.FileMode.Open);
            CustomDateCollection coleccion;
            try
            {
                coleccion = (CustomDateCollection)serializer.Deserialize(file);
            }
            finally
            {
                file.Close();
            }
            return coleccion;
        }

        #endregion

        #region Lectura propiedades comunes

        /// <summary>
        /// Converts a bar width adjustment into a negative value. Null or empty input gives 0.
        /// </summary>
        private double LeerBarWidthAdjust(string valor, double width)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            double valorDevuelto = 0;
            if (String.IsNullOrEmpty(valor))
            {
                return 0;
            }

            // Commas are turned into dots before an invariant-culture parse, so "0,5" and "0.5"
            // both read as 0.5. Text that does not parse throws, and the closing log line is then
            // skipped.
            double num = Convert.ToDouble(valor.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            // A value with a decimal separator is a fraction of width: "0,5" with width 10 gives
            // -5. Math.Round rounds half to even, so "0.25" with width 10 gives -2. A whole number
            // is used as is, so "3" gives -3.
            if (valor.Contains('.') || valor.Contains(','))
            {
                valorDevuelto = Math.Round(num * width * -1);
            }
            else
            {
                valorDevuelto = num * -1;
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return (valorDevuelto);
        }

        #endregion
    }
}
