/*
 * Computes print coordinates for a design object from its position and anchor.
 * getXYSegunAnclaMaquinaNegra shifts a given X left by the object's width according to an anchor
 * code and, for multiline literal text, derives a Y as well. getXYSegunAncla leaves anchoring to
 * helper methods on the ctrl field and converts their millimetre result with
 * MilimetersToPoints180. Both can write back into the object: the first overwrites a multiline
 * literal's Alignment, the second its objectWidth and objectHeight.
 */
using System;
using System.Linq;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using System.IO;
using System.Drawing;
using System.IO.Compression;
using BRIRITOR.HR.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using Neodynamic.WinControls.BarcodeProfessional;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraHRUBF_V1 : ILecturaEscrituraHRUBF
    {
        private readonly static log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Returns [x, y]; y stays -1.0 unless a right- or center-aligned multiline literal sets
        /// it. Anchor codes "1", "2" and "3" stand for left, center and right, as the multiline
        /// branch's mapping shows.
        /// </summary>
        private double[] getXYSegunAnclaMaquinaNegra(double X, string anchorage, double objectWidth, double objectHeigth, BaseObject obj)
        {
            double[] new_XY = new double[2];
            new_XY[0] = X;
            new_XY[1] = -1.0;
            // Multiline literals are tested before TextObject, so they take this branch; X is not
            // shifted here and the chosen code is written to the object's Alignment.
            if (obj is TextLiteralAplink  && ((TextLiteralAplink)obj).Multilinea)
            {
                TextLiteralAplink multilinea = (TextLiteralAplink)obj;
                switch(multilinea.Multilinea_Alineacion)
                {
                    case "right":
                         anchorage = "3";
                         multilinea.Alignment = "3";
                         // Y = PositionY + height * 25.4 / 102.25, with the height first divided
                         // by 14 when the upper-cased machine type contains TJX; e.g. a height of
                         // 102.25 adds 25.4, or about 1.81 on a TJX machine.
                         if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                         {
                             new_XY[1] = multilinea.PositionY + objectHeigth / 14 * 25.4 / 102.25; //Height
                             
                         }
                         else
                         {
                             new_XY[1] = multilinea.PositionY + objectHeigth * 25.4 / 102.25; //Height
                         }
                        break;
                    case "center":
                         anchorage = "2";
                         multilinea.Alignment = "2";
                         // Center adds half the right-aligned offset; the TJX test is inverted
                         // here, so the non-TJX formula comes first.
                         if (!ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                         {
                             new_XY[1] = multilinea.PositionY + (objectHeigth * 25.4 / 102.25) / 2; //Height
                         }
                         else
                         {
                             new_XY[1] = multilinea.PositionY + (objectHeigth / 14 * 25.4 / 102.25) / 2; //Height
                         }
                        break;
                    // Left leaves Y at -1.0; so does an alignment text not listed, which also
                    // leaves Alignment unchanged.
                    case "left":
                         anchorage = "1";
                         multilinea.Alignment = "1";
                        break;
                       
                }

            } else if (obj is TextObject)
            {


               
                // Anchor "3" moves X left by width * 180 / 96 and "2" by half that; e.g. width 96
                // gives 180 or 90, while on a TJX machine the width is first divided by 14, giving
                // about 12.86 or 6.43. Other codes keep X.
                switch (anchorage)
                {
                    case "3":
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            new_XY[0] = new_XY[0] - ((objectWidth / 14) * 180 / 96); //Width
                        }
                        else
                        {
                            new_XY[0] = new_XY[0] - ((objectWidth) * 180 / 96); //Width
                        }
                        break;
                    case "2":
                        if (!ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            new_XY[0] = new_XY[0] - ((objectWidth / 2) * 180 / 96); //Width
                        }
                        else
                        {
                            new_XY[0] = new_XY[0] - (((objectWidth / 14) / 2) * 180 / 96); //Width
                        }
                        break;
                    case "1":
                         
                        new_XY[0] = X;
                        break;
                }
            } else
            {
                // Non-text objects use the same shifts without the TJX division.
                switch (anchorage)
                {
                    case "3":
                        new_XY[0] = new_XY[0] -  ((objectWidth) * 180 / 96); //Width
                        break;
                    case "2":
                        new_XY[0] = new_XY[0] -  ((objectWidth / 2) * 180 / 96); //Width
                        break;
                    case "1":
                        // A line rotated 90 degrees is shifted by its full width even when
                        // anchored "1" or "0"; every other object keeps X.
                        if (obj is LineAplink)
                        {
                            if (obj.Rotation == RotationAngle.Rotate_90)
                            {
                                new_XY[0] = new_XY[0] - ((objectWidth) * 180 / 96); //Width
                            }
                            else
                            {
                                new_XY[0] = X;
                            }
                        } else
                        {
                            new_XY[0] = X;
                        }
                        break;
                    case "0":
                        if (obj is LineAplink)
                        {
                            if (obj.Rotation == RotationAngle.Rotate_90)
                            {
                                new_XY[0] = new_XY[0] - ((objectWidth) * 180 / 96); //Width
                            }
                            else
                            {
                                new_XY[0] = X;
                            }
                        }
                        else
                        {
                            new_XY[0] = X;
                        }
                        break;
                }
            }
                return new_XY;
        }

        #region "ULIMA VERSION"
        /// <summary>
        /// Each branch asks a ctrl helper for the anchored point from obj's PositionX, PositionY,
        /// Alignment and Rotation, then converts both coordinates with MilimetersToPoints180.
        /// </summary>
        private double[] getXYSegunAncla(double X, double Y, string anchorage, double objectWidth, double objectHeigth, BaseObject obj)
        {
            double[] new_XY = new double[2];
            new_XY[0] = X;
            new_XY[1] = Y;

            if (obj is TextObject)
            {
                if (((TextObject)obj).Multilinea)
                {
                    #region MULTILINEA
                    // When a rendered multiline image is stored as base64, its pixel size
                    // converted to millimetres and rounded by Convert.ToInt64 replaces objectWidth
                    // and objectHeight before anchoring; otherwise the stored sizes are used.
                    if (((TextObject)obj).Imagen_Multilinea != null && ((TextObject)obj).Imagen_Multilinea != string.Empty)
                    {
                        Bitmap img = ctrl.Base64ABitmap(((TextObject)obj).Imagen_Multilinea);
                        obj.objectWidth = Convert.ToInt64(ctrl.PixelToMilimeters(img.Width));
                        obj.objectHeight = Convert.ToInt64(ctrl.PixelToMilimeters(img.Height));
                        img.Dispose();
                    }
                    // The X helper takes width then height, the Y helper height then width.
                    new_XY[0] = ctrl.getXSegunAnclaMultilinea(obj.PositionX, obj.Alignment, obj.Rotation.ToString(), obj.objectWidth, obj.objectHeight, true);
                    new_XY[1] = ctrl.getYSegunAnclaMultilinea(obj.PositionY, obj.Alignment, obj.Rotation.ToString(), obj.objectHeight, obj.objectWidth, true);
                    
                    new_XY[0] = MilimetersToPoints180(new_XY[0]);
                    new_XY[1] = MilimetersToPoints180(new_XY[1]);
                    

                    #endregion
                } 
                else
                {
                    new_XY[0] = ctrl.getXSegunAncla(obj.PositionX, obj.Alignment, obj.Rotation.ToString(), 0, false);
                    new_XY[1] = ctrl.getYSegunAncla(obj.PositionY, obj.Alignment, obj.Rotation.ToString(), 0, false);

                    new_XY[0] = MilimetersToPoints180(new_XY[0]);
                    new_XY[1] = MilimetersToPoints180(new_XY[1]);
                }
            }
            else if (obj is ImageAplink)
            {
                // An existing image file sets the size as pixels * 102.25 / 300, rounded half to
                // even: 300 x 600 px gives 102 x 204 (204.5 becomes 204), and at 90 or 270 degrees
                // the two swap to 204 x 102. A missing file keeps the stored size.
                if (((ImageAplink)obj).Path != null && ((ImageAplink)obj).Path != string.Empty
                                       && File.Exists(((ImageAplink)obj).Path))
                {
                    #region IMAGE
                    Bitmap img = new Bitmap(((ImageAplink)obj).Path);
                    obj.objectWidth = Convert.ToInt64(Convert.ToDouble(img.Width) * 102.25 / 300.0);
                    obj.objectHeight = Convert.ToInt64(Convert.ToDouble(img.Height) * 102.25 / 300.0);
                    if (obj.Rotation == RotationAngle.Rotate_270 || obj.Rotation == RotationAngle.Rotate_90)
                    {
                        obj.objectWidth = Convert.ToInt64(img.Height * 102.25 / 300.0);
                        obj.objectHeight = Convert.ToInt64(img.Width * 102.25 / 300.0);
                    }
                    // Disposed at once so the file, which a Bitmap loaded from a path keeps open,
                    // is released.
                    img.Dispose();
                    #endregion
                }
                // The image helpers always get "Rotate_0" with height before width; rotation only
                // shows through the swapped size above.
                new_XY[0] = ctrl.getXSegunAnclaImg(obj.PositionX, obj.Alignment, "Rotate_0", obj.objectHeight, obj.objectWidth, true);
                new_XY[1] = ctrl.getYSegunAnclaImg(obj.PositionY, obj.Alignment, "Rotate_0", obj.objectHeight, obj.objectWidth, true);

                new_XY[0] = MilimetersToPoints180(new_XY[0]);
                new_XY[1] = MilimetersToPoints180(new_XY[1]);

            }
            else
            {
                new_XY[0] = ctrl.getXSegunAncla(obj.PositionX, obj.Alignment, obj.Rotation.ToString(), 0, false);
                new_XY[1] = ctrl.getYSegunAncla(obj.PositionY, obj.Alignment, obj.Rotation.ToString(), 0, false);

                new_XY[0] = MilimetersToPoints180(new_XY[0]);
                new_XY[1] = MilimetersToPoints180(new_XY[1]);
            }
            return new_XY;
        }
#endregion



    }
}
