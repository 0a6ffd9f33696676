/*
 * Holds persistence helpers for the editor. They list the image files used by the format files in
 * a fixed folder, save and load a CustomDateCollection as XML, parse a bar-width adjustment, and
 * move object coordinates according to alignment and rotation. The export adjustments read
 * PositionX/PositionY and write shifted values to AnclaX/AnclaY, leaving the position itself
 * untouched. The read adjustment shifts PositionX/PositionY of multiline texts in the opposite
 * direction and overwrites them. The ctrl field is shared state:
 * getTodasLasImagenesQueSonUtilizadas assigns it, and the export adjustments call it for bitmap
 * decoding and unit conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using System.IO;
using System.Drawing;
using System.Windows;
using System.Xml.Serialization;
using log4net;
using System.Reflection;
using BRIRITOR.Editor.Core.Domain.Other_Classes;
using BRIRITOR.Editor.Domain.Barcodes;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraAplinkUBF : ILecturaEscrituraAplinkUBF
    {

        /// <summary>
        /// Stores the given controller in the shared ctrl field, then collects the bare file names
        /// of the images referenced by every file in the format folder. An image used by several
        /// formats appears once per use, so the list can hold duplicates.
        /// </summary>
        public List<string> getTodasLasImagenesQueSonUtilizadas(ctrlPrincipal ctrl)
        {
            this.ctrl = ctrl;
            List<String> todasLasImagenesQueSonUtilizadasPorlosFormatos = new List<String>();
            // Any exception stops the scan and is swallowed, so the caller receives whatever names
            // were gathered before the failure.
            try
            {
                
                // When the folder does not exist, the method returns an empty list rather than
                // failing.
                if (Directory.Exists("C:/BRIRITOR/FORMAT/"))
                {
                    String[] arrayFormatos = Directory.GetFiles("C:/BRIRITOR/FORMAT/");
                    for (int i = 0; i < arrayFormatos.Length; i++)
                    {
                        // Directory.GetFiles already returns rooted paths, and Path.Combine
                        // returns its second argument unchanged when that argument is rooted, so
                        // each format file is opened at its own full path.
                        String[] arrayImagenes = getImagenesDeFormato(Path.Combine("C:/BRIRITOR/FORMAT/", arrayFormatos[i].ToString()));
                        for (int j = 0; j < arrayImagenes.Length; j++)
                            todasLasImagenesQueSonUtilizadasPorlosFormatos.Add(Path.GetFileName(arrayImagenes[j].ToString()));
                    }
                }
            }
            catch { }
            return todasLasImagenesQueSonUtilizadasPorlosFormatos;
        }
        /// <summary>
        /// Serializes the collection to XML at ruta; StreamWriter creates the file or overwrites an
        /// existing one.
        /// </summary>
        public void guardarColeccionCustomDates(String ruta, CustomDateCollection coleccion)
        {
            XmlSerializer writer = new XmlSerializer(typeof(CustomDateCollection));
            StreamWriter file = new StreamWriter(ruta);
            writer.Serialize(file, coleccion);
            file.Close();
        }
        /// <summary>
        /// Reads a CustomDateCollection back from the XML written by guardarColeccionCustomDates.
        /// FileMode.Open throws if the file is missing, and a malformed document makes Deserialize
        /// throw.
        /// </summary>
        public CustomDateCollection cargarColeccionCustomDates(String ruta)
        {
            XmlSerializer reader = new XmlSerializer(typeof(CustomDateCollection));
            FileStream file = new FileStream(ruta, FileMode.Open);
            CustomDateCollection coleccion;
            using (file)
            {
                coleccion = (CustomDateCollection)reader.Deserialize(file);
                file.Close();
            }
            file.Close();
            return coleccion;
        }

        /// <summary>
        /// Turns a stored bar-width adjustment into a negated offset. A decimal value is treated as
        /// a multiplier of width; a whole number is used directly.
        /// </summary>
        private double LeerBarWidthAdjust(string valor, double width)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            double valorRedondeado = 0;
            // A null or empty value returns 0 straight away, so the closing debug entry is not
            // logged in that case.
            if (String.IsNullOrEmpty(valor)) return 0;

            double valorDouble = Convert.ToDouble(valor.Replace(',', '.'), CultureInfo.InvariantCulture);
            // Example: "1,5" with width 40 gives Math.Round(-60) = -60. Math.Round rounds halves
            // to even, so 0.25 with width 10 gives -2.5, which rounds to -2.
            if (valor.Contains('.') || valor.Contains(',')) //Es un multiplicador
            {
                valorRedondeado = Math.Round(valorDouble * width * -1);
            }
            else // Es la oritinalidad
            {
                // Example: "3" gives -3, with no rounding and no use of width.
                valorRedondeado = valorDouble * -1;
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return valorRedondeado;
        }

        /// <summary>
        /// Mètode per ajustar les posicions de las multilínees
        /// </summary>
        /// <param name="obj"></param>
        private void AjustarAlEnviarPosXPoxYMultilineas(TextObject obj)
        {
            // Computes the anchor of a multiline text or a barcode formula by moving its position
            // back by the whole or half of its size, depending on alignment and rotation. Any
            // other object is left unchanged. The code casts every multiline object to
            // TextLiteralAplink.
            double posX = obj.PositionX;
            double posY = obj.PositionY;
            double width = 0;
            double height = 0;
            RotationAngle rotacion = obj.Rotation;
            if (obj.Multilinea)
            {
                // If a rendered multiline image is stored as Base64, its pixel size is converted
                // by 25.4 / 102.25. For example, 409 px becomes 101.6. This branch does not swap
                // width and height for 90 or 270 degrees.
                if (((TextLiteralAplink)obj).Imagen_Multilinea != null && ((TextLiteralAplink)obj).Imagen_Multilinea != string.Empty)
                {
                    using (Bitmap imag = ctrl.Base64ABitmap(((TextLiteralAplink)obj).Imagen_Multilinea))
                    {
                        width = imag.Width * 25.4 / 102.25;
                        height = imag.Height * 25.4 / 102.25;
                    }
                }
                else
                {
                    // Without an image, the stored object size is converted by the same factor,
                    // and width and height are swapped for quarter turns so that they describe the
                    // rotated footprint.
                    width = ((TextLiteralAplink)obj).objectWidth * 25.4 / 102.25;
                    height = ((TextLiteralAplink)obj).objectHeight * 25.4 / 102.25;

                    if (rotacion == RotationAngle.Rotate_270 || rotacion == RotationAngle.Rotate_90)
                    {
                        double temp = width;
                        width = height;
                        height = temp;
                    }
                }

                #region ALINEACION
                #region R0
                #region ALINEACION LEFT
                // Left alignment: no shift at 0 degrees. Other rotations subtract the truncated
                // width, height or both, so that the anchor lands on the corner the rotated text
                // grows from.
                if (obj.Alignment == "1")
                {
                    switch (rotacion)
                    {
                        case RotationAngle.Rotate_0:
                            break;
                        case RotationAngle.Rotate_90:
                            posX = posX - (int)width;
                            break;
                        case RotationAngle.Rotate_180:
                            posX = posX - (int)width;
                            posY = posY - (int)height;
                            break;
                        case RotationAngle.Rotate_270:
                            posY = posY - (int)height;
                            break;
                    }
                }
                #endregion
                #region ALINEACION CENTER
                // Center alignment subtracts half the size. For example, at 0 degrees with width
                // 41.3 and posX 100, (int)(20.65) = 20, giving 80. At 180 degrees Y is moved by
                // the full height.
                if (obj.Alignment == "2")
                {
                    switch (rotacion)
                    {
                        case RotationAngle.Rotate_0:
                            posX = posX - (int)(width / 2);
                            break;
                        case RotationAngle.Rotate_90:
                            posX = posX - (int)(width / 2);
                            posY = posY - (int)(height / 2);
                            break;
                        case RotationAngle.Rotate_180:
                            posX = posX - (int)(width / 2);
                            posY = posY - (int)height;
                            break;
                        case RotationAngle.Rotate_270:
                            posY = posY - (int)(height / 2);
                            break;
                    }
                }
                #endregion
                #region ALINEACION RIGHT
                // Right alignment subtracts the full width at 0 degrees without truncation, unlike
                // the other cases. A rotation with no case here keeps the position.
                if (obj.Alignment == "3")
                {
                    switch (rotacion)
                    {
                        case RotationAngle.Rotate_0:
                            posX = posX - width;
                            break;
                        case RotationAngle.Rotate_90:
                            posX = posX - (int)width;
                            posY = posY - (int)height;
                            break;
                        case RotationAngle.Rotate_180:
                            posY = posY - (int)height;
                            break;
                    }
                }
                #endregion
                #endregion
                #endregion

                // The results go only to the anchor fields; PositionX/PositionY keep the editor
                // coordinates.
                obj.AnclaX = posX;
                obj.AnclaY = posY;
            } else if (obj is BarcodeFormulaAplink)
            {
                // Barcode formulas scale the object size by 96 / 180 (for example, 360 becomes
                // 192) and are never swapped for rotation.
                width = obj.objectWidth * 96 / 180;
                height = obj.objectHeight * 96 / 180;

                #region ALINEACION
                #region R0
                #region ALINEACION LEFT
                if (obj.Alignment == "1")
                {
                    switch (rotacion)
                    {
                        case RotationAngle.Rotate_0:
                            break;
                        case RotationAngle.Rotate_90:
                            posX = posX - (int)width;
                            break;
                        case RotationAngle.Rotate_180:
                            posX = posX - (int)width;
                            posY = posY - (int)height;
                            break;
                        case RotationAngle.Rotate_270:
                            posY = posY - (int)height;
                            break;
                    }
                }
                #endregion
                #region ALINEACION CENTER
                // For barcodes, center alignment shifts only at 90 degrees, and there it adds half
                // the width instead of subtracting it.
                if (obj.Alignment == "2")
                {
                    switch (rotacion)
                    {
                        case RotationAngle.Rotate_0:
                            break;
                        case RotationAngle.Rotate_90:
                            posX = posX + (int)(width / 2);
                            break;
                        case RotationAngle.Rotate_180:
                            break;
                        case RotationAngle.Rotate_270:
                            break;
                    }
                }
                #endregion
                #endregion
                #endregion

                obj.AnclaX = posX;
                obj.AnclaY = posY;
            }
        }


        /// <summary>
        /// Mètode per ajustar les posicions de las imatges, i textos-codis normals
        /// </summary>
        /// <param name="obj"></param>
        private void AjustarAlEnviarPosXPoxYNegras(BaseObject obj)
        {
            // Computes the anchor of images and ordinary texts and codes with the same alignment
            // and rotation table as multiline text. Here width and height are taken from the
            // object's own size fields without scaling.
            double posX = obj.PositionX;
            double posY = obj.PositionY;
            double width = 0;
            double height = 0;
            RotationAngle rotacion = obj.Rotation;

            // For an image with a path, the file is loaded and its pixel size, converted through
            // ctrl.PixelToMilimeters180, overwrites objectWidth/objectHeight. The stored size
            // therefore changes as a side effect before the anchor is computed.
            if (obj is ImageAplink)
            {
                if (((ImageAplink)obj).Path != null && ((ImageAplink)obj).Path != string.Empty)
                {
                    using (Bitmap imag = new Bitmap(((ImageAplink)obj).Path))
                    {
                        obj.objectWidth = Convert.ToInt64(ctrl.PixelToMilimeters180(imag.Width));
                        obj.objectHeight = Convert.ToInt64(ctrl.PixelToMilimeters180(imag.Height));
                    }
                }
            }

            // For 90 and 270 degrees, width and height are exchanged so that the offsets follow
            // the rotated footprint.
            width = obj.objectWidth;
            height = obj.objectHeight;

            if (rotacion == RotationAngle.Rotate_270 || rotacion == RotationAngle.Rotate_90)
            {
                double temp = width;
                width = height;
                height = temp;
            }

            #region ALINEACION
            #region R0
            #region ALINEACION LEFT
            // Alignment codes "1", "2" and "3" select left, center and right; any other value
            // leaves the anchor equal to the position.
            if (obj.Alignment == "1")
            {
                switch (rotacion)
                {
                    case RotationAngle.Rotate_0:
                        break;
                    case RotationAngle.Rotate_90:
                        posX = posX - (int)width;
                        break;
                    case RotationAngle.Rotate_180:
                        posX = posX - (int)width;
                        posY = posY - (int)height;
                        break;
                    case RotationAngle.Rotate_270:
                        posY = posY - (int)height;
                        break;
                }
            }
            #endregion
            #region ALINEACION CENTER
            if (obj.Alignment == "2")
            {
                switch (rotacion)
                {
                    case RotationAngle.Rotate_0:
                        posX = posX - (int)(width / 2);
                        break;
                    case RotationAngle.Rotate_90:
                        posX = posX - (int)(width / 2);
                        posY = posY - (int)(height / 2);
                        break;
                    case RotationAngle.Rotate_180:
                        posX = posX - (int)(width / 2);
                        posY = posY - (int)height;
                        break;
                    case RotationAngle.Rotate_270:
                        posY = posY - (int)(height / 2);
                        break;
                }
            }
            #endregion
            #region ALINEACION RIGHT
            if (obj.Alignment == "3")
            {
                switch (rotacion)
                {
                    case RotationAngle.Rotate_0:
                        posX = posX - width;
                        break;
                    case RotationAngle.Rotate_90:
                        posX = posX - (int)width;
                        posY = posY - (int)height;
                        break;
                    case RotationAngle.Rotate_180:
                        posY = posY - (int)height;
                        break;
                }
            }
            #endregion
            #endregion
            #endregion

            // Only the anchor is written; the object's position is left as it was.
            obj.AnclaX = posX;
            obj.AnclaY = posY;

        }

        private void AjustarAlLeerPosXPoxYMultilineas(TextObject obj)
        {


            // Used when loading: moves a multiline text's position forward by its size, opposite
            // to the export adjustment. Objects that are not multiline are untouched. The code
            // casts every multiline object to TextLiteralAplink.
            if (obj.Multilinea)
            {
                double posX = obj.PositionX;
                double posY = obj.PositionY;
                // The stored multiline size is converted by 25.4 / 96, so 96 becomes 25.4 and 192
                // becomes 50.8. Width and height are then swapped for quarter turns.
                double width = ((TextLiteralAplink)obj).Multilinea_Ancho * 25.4 / 96;
                double height = ((TextLiteralAplink)obj).Multilinea_Alto * 25.4 / 96;

                RotationAngle rotacion = obj.Rotation;
                if (rotacion == RotationAngle.Rotate_270 || rotacion == RotationAngle.Rotate_90)
                {
                    double temp = width;
                    width = height;
                    height = temp;
                }

                #region ALINEACION
                #region R0
                #region ALINEACION LEFT
                // Each case adds the truncated amount that the matching export case subtracts. For
                // example, left alignment at 90 degrees with width 50.8 moves posX from 10 to 60.
                if (obj.Alignment == "1")
                {
                    switch (rotacion)
                    {
                        case RotationAngle.Rotate_0:
                            break;
                        case RotationAngle.Rotate_90:
                            posX = posX + (int)width;
                            break;
                        case RotationAngle.Rotate_180:
                            posX = posX + (int)width;
                            posY = posY + (int)height;
                            break;
                        case RotationAngle.Rotate_270:
                            posY = posY + (int)height;
                            break;
                    }
                }
                #endregion
                #region ALINEACION CENTER
                // At 180 degrees, center alignment adds half the width to X but the full height to
                // Y.
                if (obj.Alignment == "2")
                {
                    switch (rotacion)
                    {
                        case RotationAngle.Rotate_0:
                            posX = posX + (int)(width / 2);
                            break;
                        case RotationAngle.Rotate_90:
                            posX = posX + (int)(width / 2);
                            posY = posY + (int)(height / 2);
                            break;
                        case RotationAngle.Rotate_180:
                            posX = posX + (int)(width / 2);
                            posY = posY + (int)height;
                            break;
                        case RotationAngle.Rotate_270:
                            posY = posY + (int)(height / 2);
                            break;
                    }
                }
                #endregion
                #region ALINEACION RIGHT
                // Right alignment adds the untruncated width at 0 degrees. A rotation with no case
                // here leaves the position unchanged.
                if (obj.Alignment == "3")
                {
                    switch (rotacion)
                    {
                        case RotationAngle.Rotate_0:
                            posX = posX + width;
                            break;
                        case RotationAngle.Rotate_90:
                            posX = posX + (int)width;
                            posY = posY + (int)height;
                            break;
                        case RotationAngle.Rotate_180:
                            posY = posY + (int)height;
                            break;
                    }
                }
                #endregion
                #endregion
                #endregion

                // Overwrites the position itself, so running this twice on the same object shifts
                // it twice.
                obj.PositionX = posX;
                obj.PositionY = posY;
            }
        }
    }
}
