/*
 * Converts parsed label records, one per printed element, into the editor's domain objects. Each
 * LabelObject holds one element's geometry, font, counter, image and barcode settings as read from
 * a label file. getBaseObject walks a list of these records and, by FieldClass and FieldType,
 * builds the matching domain object. It converts printer dots to editor units from the dpi passed
 * in, fills missing names through devolverNombreVariable, and maps rotation and symbology through
 * TraerRotacion and TraerSimbologia. Image records are read from a file path or, failing that,
 * decoded from base64 by Base64ABitmap and saved to disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;

using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using Neodynamic.WinControls.BarcodeProfessional;
using BarcodeProSymbology = Neodynamic.WinControls.BarcodeProfessional.Symbology;

namespace BRIRITOR.Editor.Core.Persistance.InterpretarZPL
{
    /// <summary>
    /// One record per label element, filled in by the reader and then handed as a list to
    /// getBaseObject. getBaseObject uses only its list argument and not the instance's own values,
    /// so any LabelObject can run the conversion. Apart from ImgZoom, every member is an
    /// auto-property with the type's default value until set.
    /// </summary>
    public class LabelObject
    {
        #region Public Enums
        /// <summary>
        /// Defines the Barcode symbologies
        /// </summary>
        /// <remarks></remarks>
        public enum BarcodeSymbology : int
        {
            /// <summary>
            /// Values start at 1, so a record whose Symbology was never set holds 0, which matches
            /// no member here. TraerSimbologia sends that 0, and any other unlisted value, to
            /// Code128B. Several of these members map to the same library symbology.
            /// </summary>
            EAN13 = 1,
            EAN8 = 2,
            EAN128 = 3,
            Code128 = 4,
            Interleaved2of5 = 5,
            Industrial2of5 = 6,
            CODE_CODABAR = 7,
            Code39 = 8,
            CODE_AZTEC = 9,
            DataMatrix = 10,
            CODE_PDF417 = 11,
            CODE_MICRO_PDF417 = 12,
            ITF14 = 13,
            QRCode = 14,
            UPC_A = 15,
            UPC_E = 16,
            CODE_MICRO_QRCODE = 17,
            CODE_PHARMACODE = 18,
            CODE_COMPACT_PDF417 = 19,
            CODE_MACRO_PDF417 = 20,
            CODE_CODE93 = 21,
            CODE_EAN13_5 = 22,
            CODE_DATABAR_EXPANDED_STACKED = 23
        }

        /// <summary>
        /// Defines the Field Classifications
        /// </summary>
        /// <remarks></remarks>
        public enum FieldClasses : int
        {
            /// <summary>
            /// None (0) is a record whose class was never set: it matches no branch in
            /// getBaseObject, and the field-data pass turns it into variable text.
            /// </summary>
            None = 0,
            /// <summary>
            /// Text is the only class whose conversion also depends on FieldType. Only Fixed,
            /// Counter, Datetime and Variable text produce an object; Text with Input, Formula or
            /// RS232 produces nothing in getBaseObject.
            /// </summary>
            Text = 1,
            Barcode = 2,
            Image = 3,
            Line = 4,
            Frame = 5,
            Ellipse = 6
        }

        /// <summary>
        /// Defines the Field Types
        /// </summary>
        /// <remarks></remarks>
        public enum FieldTypes : int
        {
            /// <summary>
            /// Values start at 1, and getBaseObject skips any record whose FieldType is still 0,
            /// that is never set, whatever its class. Line, Frame, Ellipse and Image records ignore
            /// the type beyond that check, while Barcode records convert only when the type is
            /// Formula.
            /// </summary>
            Fixed = 1,
            Input = 2,
            Variable = 3,
            Formula = 4,
            RS232 = 5,
            Datetime = 6,
            Counter = 7
        }

        /// <summary>
        /// Defines the Box (Frame) styles
        /// </summary>
        /// <remarks></remarks>
        public enum FrameStyle : int
        {
            /// <summary>
            /// Bars is declared as 1 and Frame as 2, so the declared order differs from the numeric
            /// order; code that compares or casts these values must use the numbers, not the
            /// position in the list.
            /// </summary>
            None = 0,
            Frame = 2,
            Bars = 1
        }

        /// <summary>
        /// Defines the Print Angles
        /// </summary>
        /// <remarks></remarks>
        public enum RotationAngle : int
        {
            /// <summary>
            /// Each value is a number of quarter turns, 0 to 3. TraerRotacion and the switches in
            /// getBaseObject map it onto the editor's rotation enum, and any value outside 0 to 3
            /// becomes no rotation or leaves the rotation unchanged.
            /// </summary>
            r0 = 0,
            r90 = 1,
            r180 = 2,
            r270 = 3
        }

        /// <summary>
        /// Defines Text Locations for Barcodes
        /// </summary>
        /// <remarks></remarks>
        public enum TextPosition : int
        {
            /// <summary>
            /// In the barcode branch, Above and Below choose where the human-readable text goes.
            /// None, or any value other than those two, hides the text.
            /// </summary>
            None = 0,
            Below = 1,
            Above = 2,
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or Sets the Field Number
        /// </summary>
        public int FieldId { get; set; }

        /// <summary>
        /// Gets or Sets the Label Number
        /// </summary>
        public int LabelId { get; set; }

        /// <summary>
        /// Gets or Sets the Field Classification
        /// </summary>
        public FieldClasses FieldClass { get; set; }

        /// <summary>
        /// Gets or Sets the Field Type
        /// </summary>
        public FieldTypes FieldType { get; set; }

        /// <summary>
        /// Indicates whether the Field should be Printed or NOT
        /// Typically Deleted objects do not print
        /// </summary>
        public bool Print { get; set; }

        /// <summary>
        /// Gets or Sets the X-Position on Label
        /// </summary>
        public double PositionX { get; set; }

        /// <summary>
        /// Gets or Sets the Y-Position on Label
        /// </summary>
        public double PositionY { get; set; }

        /// <summary>
        /// Gets or Sets the Barcode Text Alignment
        /// </summary>
        public string Alignment { get; set; }

        /// <summary>
        /// Gets or Sets the Rotation Angle (Print-wise)
        /// </summary>
        public RotationAngle Rotation { get; set; }

        /// <summary>
        /// 13.01.2012 Moved From BarcodeRAW - Now Continues to Line
        /// Horizontal size, in dots, for the line   In EZPL, Length field for average constant stroke  
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// In BarcodeRAW, Vertical size, in dots, for the line  Range: 1 to 32000
        /// This property for Line backs up as ThickLength value
        /// </summary>
        public double Thickness { get; set; }

        /// <summary>
        /// Gets or Sets the Barcode Height
        /// </summary>
        public double BoxHeight { get; set; }

        /// <summary>
        /// Gets or Sets the Barcode Symbology
        /// </summary>
        public BarcodeSymbology Symbology { get; set; }

        /// <summary>
        /// Gets or Sets the Constant Width for Bars and Spaces
        /// </summary>
        public double BarcodeBarWidth { get; set; }

        /// <summary>
        /// Gets or Sets the Wide to Narrow Bar Width Ratio
        /// </summary>
        public double BarcodeRatio { get; set; }

        /// <summary>
        /// Gets or Sets the Text Position for Barcode
        /// </summary>
        public TextPosition BarcodeTextPosition { get; set; }

        /// <summary>
        /// Gets or Sets the Font Name
        /// </summary>
        public string FontName{ get; set; }

        /// <summary>
        /// Gets or Sets the Font Size
        /// </summary>
        public double FontSize { get; set; }

        /// <summary>
        /// Gets or Sets the Bold Attribute for Font
        /// </summary>
        public bool FontBold { get; set; }

        /// <summary>
        /// Gets or Sets the Italic Attribute for Font
        /// </summary>
        public bool FontItalic { get; set; }

        /// <summary>
        /// Gets or Sets the Underlining Attribute for Font
        /// </summary>
        public bool FontUnderline { get; set; }

        /// <summary>
        /// In EZPLwD field, Numeric or Alphabet
        /// </summary>
        [Obsolete]
        public string NumericAlpha { get; set; }

        /// <summary>
        /// In EZPLwD field, Inverted printing or not  (not in BarcodeRAW field, but in BarcodeRAW comand) Backup value
        /// </summary>
        public bool Inverted { get; set; }

        /// <summary>
        /// In BarcodeRAW field, StartValue filed.  In EZPLwD file, Initial value field 
        /// </summary>
        public double CounterValue { get; set; }

        /// <summary>
        /// In BarcodeRAW field, JumpValue filed.  In EZPLwD file, Increase field 
        /// </summary>
        public int CounterJump { get; set; }

        /// <summary>
        /// In BarcodeRAW field, Direction and Rate fileds.    In EZPLwD file,  Every field 
        /// </summary>
        public int CounterEvery { get; set; }

        /// <summary>
        /// In BarcodeRAW field, Direction filed(can be inferred from every/increment backup value).   In EZPLwD file, Backforth field 
        /// </summary>
        public int CounterIncrement { get; set; }

        /// <summary>
        /// In BarcodeRAW field, EndValue filed.   In EZPLwD file, End value field 
        /// </summary>
        public double CounterEnd { get; set; }

        /// <summary>
        /// In BarcodeRAW field, RestartValue filed.   In EZPLwD file, Restart value field 
        /// </summary>
        public double CounterRestart { get; set; }

        /// <summary>
        /// In EZPLwD file, Image resolution field 
        /// </summary>
        public int CounterLength { get; set; }

        /// <summary>
        /// In EZPLwD file, Decimal character
        /// </summary>
        [Obsolete()]
        public char DecimalChar { get; set; }

        public double HeightSize { get; set; }
        public double WidthSize { get; set; }
        /// <summary>
        /// Literal content for text and barcode records. For counters it is replaced by the
        /// counter's start value once converted, and for barcodes it fills both the displayed text
        /// and the encoded data.
        /// </summary>
        public string TextValue { get; set; }
        /// <summary>
        /// Name of Variable field which will hold the given value
        /// </summary>
        public string VariableName { get; set; }

        /// <summary>
        /// Either a file path or a base64 image, depending on the reader. When it is not a loadable
        /// file, getBaseObject decodes it, saves the picture, and overwrites this property with the
        /// new file path.
        /// </summary>
        public string ImagePath { get; set; }

        public Bitmap Bitmap { get; set; }

        /// <summary>
        /// Copied unchanged into the date object's FormatoFecha; no check is made here that it is a
        /// valid format.
        /// </summary>
        public string DateTimeFormat { get; set; }

        public int BBFDateOffset { get; set; }

        public Enumerations.DateTimeOffsetType BBFType { get; set; }

        /// <summary>
        /// For 2D barcodes this height becomes the module width in getBaseObject; for linear codes
        /// it is passed through as the bar height.
        /// </summary>
        public double BarcodeBarHeight { get; set; }

        public float ScaleHorizontal{ get; set; }

        public float ScaleVertical { get; set; }
        public bool BarcodeCheckDigit { get; set; }

        public int Barcode2DRows { get; set; }

        public int Barcode2DColumns { get; set; }

        public double Barcode2DModule { get; set; }

        public string Barcode2DEncoding { get; set; }

        public string Code2DErrorLevel { get; set; }

        public string TextValueCalculated { get; set; }

        public int QuietZone { get; set; }

        public FrameStyle BarcodeFrameStyle { get; set; }

        public float BarcodeFrameWidth{ get; set; }

        public string Color { get; set; }

        public float VoicePickCodeSmallFont { get; set; }

        public float VoicePickCodeBigFont { get; set; }

        /// <summary>
        /// A public field rather than a property, so Clone copies it in its field loop and not in
        /// its property loop. It starts at 1, unlike the auto-properties, which start at zero.
        /// </summary>
        public float ImgZoom = 1;
        public float AnclaX { get; set; }
        public float AnclaY { get; set; }
        public float MultilineHeight { get; set; }
        public float MultilineWidth { get; set; }
        public bool Multiline { get; set; }
        public int TextAlignment { get; set; }

        public string Language { get; set; }

        public float BarcodeBarwidthAdjust { get; set; }

        public bool AutoPrompt { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Misc function to clone an object
        /// Note that this returns a simple object and NOT LabelObject
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // Uses the runtime type's parameterless constructor, so a subclass is cloned as that
            // subclass, and the result must be cast back by the caller. Fields and properties are
            // then copied by matching list positions between source and new object, which works
            // because both arrays come from the same type.
            Object Obj = Activator.CreateInstance(this.GetType());
            FieldInfo[] ObjFields = Obj.GetType().GetFields();

            int i = 0;
            // Public fields only. In this class that is ImgZoom, so the loop copies one value
            // unless a subclass adds more.
            foreach (FieldInfo fi in this.GetType().GetFields())
            {
                ObjFields[i].SetValue(Obj, fi.GetValue(this));
                i++;
            }

            PropertyInfo[] ObjPropertys = Obj.GetType().GetProperties();
            i = 0;

            // Public properties are copied by value assignment. Reference values such as Bitmap
            // end up shared between original and clone, not duplicated.
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                // A property whose setter or getter throws is skipped silently, so a clone may
                // keep defaults for some properties without any error reaching the caller.
                try
                {
                    ObjPropertys[i].SetValue(Obj, pi.GetValue(this, null), null);
                    i++;
                }
                catch { }
            }//for i

            return Obj;

        }//function

        /// <summary>
        /// Produces at most one domain object per record, in input order: the text branches differ
        /// by FieldType, and the other branches by FieldClass, which holds one value. Records of
        /// class None, Barcode records whose type is not Formula, and Text records of type Input,
        /// Formula or RS232 produce nothing. The input records are changed: any null VariableName
        /// is filled with a generated name. With dpi 0 the divisions yield infinity or NaN
        /// positions instead of throwing, because the arithmetic is in double.
        /// </summary>
        public List<BaseObject> getBaseObject(List<LabelObject> Listlabelobject, int dpi)
        {


            List<BaseObject> ListBaseObjects = new List<BaseObject>();

            for (int i = 0; i < Listlabelobject.Count; i++)
            {
                LabelObject labelobject = Listlabelobject[i];

                // Zero is not a FieldTypes member, so this drops records whose type was never set,
                // whatever their class.
                if (labelobject.FieldType != 0)
                {
                    #region IMPORTACION Y TRANSFORMACIÓN DE TEXTOS FIJOS
                    if (labelobject.FieldType == FieldTypes.Fixed && labelobject.FieldClass == FieldClasses.Text)
                    {
                        //TEXTO FIJO
                        TextLiteralAplink textoFijo = new BRIRITOR.Editor.Domain.TextLiteralAplink();
                        textoFijo.ImportadoDeZebra = true;
                        textoFijo.DpiImportadoDeZebra = dpi;
                        // The name is generated only when the reader gave none. It counts objects
                        // already in ListBaseObjects, so names depend on the order of the input
                        // list.
                        if (labelobject.VariableName == null)
                        {
                            // Stored back on the record, so a later pass over the same list keeps
                            // the same name instead of generating a new one.
                            labelobject.VariableName = devolverNombreVariable(ListBaseObjects, textoFijo);
                        }
                        textoFijo.Name = labelobject.VariableName;
                        textoFijo.Rotation = TraerRotacion(labelobject.Rotation);
                        textoFijo.text = labelobject.TextValue;
                        // Converts printer dots to 72-per-inch units. For example, at dpi 203 an X
                        // of 406 dots gives 72 × 406 / 203 = 144.
                        textoFijo.PositionX = Convert.ToDouble((72 * labelobject.PositionX) / dpi);
                        textoFijo.PositionY = Convert.ToDouble((72 * labelobject.PositionY) / dpi);

                        // Sets the same rotation as TraerRotacion above. Values outside r0 to r270
                        // fall to default, leaving TraerRotacion's Rotate_0.
                        switch (labelobject.Rotation)
                        {
                            case LabelObject.RotationAngle.r0:
                                textoFijo.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            case LabelObject.RotationAngle.r90:
                                textoFijo.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            case LabelObject.RotationAngle.r180:
                                textoFijo.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            case LabelObject.RotationAngle.r270:
                                textoFijo.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }

                        ListBaseObjects.Add(textoFijo);
                    }
                    #endregion

                    #region CASO DE CONTADOR
                    // Counter text keeps its settings from the record: CounterIncrement becomes
                    // the direction, CounterRestart the start value, and CounterValue the current
                    // value.
                    if (labelobject.FieldType == FieldTypes.Counter && labelobject.FieldClass == FieldClasses.Text)
                    {
                        TextCounterAplink textCounter = new BRIRITOR.Editor.Domain.TextCounterAplink();
                        textCounter.ImportadoDeZebra = true;
                        textCounter.DpiImportadoDeZebra = dpi;
                        if (labelobject.VariableName == null)
                        {
                            labelobject.VariableName = devolverNombreVariable(ListBaseObjects, textCounter);
                        }

                        textCounter.Name = labelobject.VariableName;
                        textCounter.NombreVariable = labelobject.VariableName;
                        textCounter.PositionX = Convert.ToDouble((72 * labelobject.PositionX) / dpi);
                        textCounter.PositionY = Convert.ToDouble((72 * labelobject.PositionY) / dpi);
                        textCounter.text = labelobject.TextValue;
                        textCounter.tamano = labelobject.FontSize;
                        textCounter.fuente = labelobject.FontName;
                        textCounter.CounterJump = labelobject.CounterJump;
                        textCounter.CounterDirection = labelobject.CounterIncrement;
                        // Convert.ToInt64 on a double rounds to the nearest whole number, with
                        // halves going to the even one, so 2.5 becomes 2 and 3.5 becomes 4. A
                        // value outside the long range throws OverflowException and aborts the
                        // whole conversion.
                        textCounter.CounterStartValue = Convert.ToInt64(labelobject.CounterRestart);
                        textCounter.CounterValue = Convert.ToInt64(labelobject.CounterValue);
                        // Replaces the TextValue assigned a few lines earlier, so a counter always
                        // displays its rounded current value; a CounterValue of 7.0 shows as "7".
                        textCounter.text = (Convert.ToInt64(labelobject.CounterValue)).ToString();

                        switch (labelobject.Rotation)
                        {
                            case LabelObject.RotationAngle.r0:
                                textCounter.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            case LabelObject.RotationAngle.r90:
                                textCounter.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            case LabelObject.RotationAngle.r180:
                                textCounter.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            case LabelObject.RotationAngle.r270:
                                textCounter.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }

                        ListBaseObjects.Add(textCounter);
                    }
                    #endregion

                    #region CASO DE FECHA
                    // Date text carries DateTimeFormat as its format; TextValue is copied as the
                    // displayed text.
                    if (labelobject.FieldType == FieldTypes.Datetime && labelobject.FieldClass == FieldClasses.Text)
                    {
                        TextDateTimeAplink textDateTimeAplink = new BRIRITOR.Editor.Domain.TextDateTimeAplink();
                        textDateTimeAplink.ImportadoDeZebra = true;
                        textDateTimeAplink.DpiImportadoDeZebra = dpi;
                        if (labelobject.VariableName == null)
                        {
                            labelobject.VariableName = devolverNombreVariable(ListBaseObjects, textDateTimeAplink);
                        }

                        textDateTimeAplink.Name = labelobject.VariableName;
                        textDateTimeAplink.NombreVariable = labelobject.VariableName;
                        textDateTimeAplink.PositionX = Convert.ToDouble((72 * labelobject.PositionX) / dpi);
                        textDateTimeAplink.PositionY = Convert.ToDouble((72 * labelobject.PositionY) / dpi);
                        textDateTimeAplink.FormatoFecha = labelobject.DateTimeFormat;
                        textDateTimeAplink.text = labelobject.TextValue;
                        textDateTimeAplink.tamano = labelobject.FontSize;
                        textDateTimeAplink.fuente = labelobject.FontName;

                        switch (labelobject.Rotation)
                        {
                            case LabelObject.RotationAngle.r0:
                                textDateTimeAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            case LabelObject.RotationAngle.r90:
                                textDateTimeAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            case LabelObject.RotationAngle.r180:
                                textDateTimeAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            case LabelObject.RotationAngle.r270:
                                textDateTimeAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }
                        ListBaseObjects.Add(textDateTimeAplink);
                    }
                    #endregion

                    #region CASO DE TEXTOS DINAMICOS
                    // Variable text gets the same string as both display name and variable name,
                    // so renaming one later does not rename the other.
                    if (labelobject.FieldType == FieldTypes.Variable && labelobject.FieldClass == FieldClasses.Text)
                    {
                        TextVariableAplink textVariableAplink = new BRIRITOR.Editor.Domain.TextVariableAplink();
                        textVariableAplink.ImportadoDeZebra = true;
                        textVariableAplink.DpiImportadoDeZebra = dpi;
                        if (labelobject.VariableName == null)
                        {
                            labelobject.VariableName = devolverNombreVariable(ListBaseObjects, textVariableAplink);
                        }
                        textVariableAplink.Name = labelobject.VariableName;
                        textVariableAplink.NombreVariable = textVariableAplink.Name;
                        textVariableAplink.PositionX = Convert.ToDouble((72 * labelobject.PositionX) / dpi);
                        textVariableAplink.PositionY = Convert.ToDouble((72 * labelobject.PositionY) / dpi);

                        textVariableAplink.text = labelobject.TextValue;
                        textVariableAplink.tamano = labelobject.FontSize;
                        textVariableAplink.fuente = labelobject.FontName;

                        switch (labelobject.Rotation)
                        {
                            case LabelObject.RotationAngle.r0:
                                textVariableAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            case LabelObject.RotationAngle.r90:
                                textVariableAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            case LabelObject.RotationAngle.r180:
                                textVariableAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            case LabelObject.RotationAngle.r270:
                                textVariableAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }
                        ListBaseObjects.Add(textVariableAplink);
                    }
                    #endregion

                    #region CASO DE SHAPES

                    // Lines, frames and ellipses place their position in 96-per-inch units, unlike
                    // text and barcodes, which use 72. Their sizes are read as dots at a fixed 180
                    // dpi, whatever dpi is passed in.
                    if (labelobject.FieldClass == FieldClasses.Line)
                    {
                        //LINEA
                        LineAplink lineaAplink = new BRIRITOR.Editor.Domain.LineAplink();
                        lineaAplink.ImportadoDeZebra = true;
                        lineaAplink.DpiImportadoDeZebra = dpi;
                        if (labelobject.VariableName == null)
                        {
                            labelobject.VariableName = devolverNombreVariable(ListBaseObjects, lineaAplink);
                        }
                        lineaAplink.Name = labelobject.VariableName;
                        // Dots at 180 per inch become millimetres: a Length of 360 gives 360 ×
                        // 25.4 / 180 = 50.8.
                        lineaAplink.LineLength =  Convert.ToDouble((labelobject.Length * 25.4) / 180);
                        lineaAplink.LineWidth = Convert.ToDouble((labelobject.Thickness * 25.4) / 180);

                        // At dpi 300, an X of 150 dots gives 96 × 150 / 300 = 48.
                        lineaAplink.PositionX = Convert.ToDouble((96 * labelobject.PositionX) / dpi);
                        lineaAplink.PositionY = Convert.ToDouble((96 * labelobject.PositionY) / dpi);
                        // A BoxHeight of exactly 1 makes a horizontal line, so the end Y equals
                        // the start Y. Otherwise the converted height is subtracted from the start
                        // Y for r0 and added for every other rotation. For example, a BoxHeight of
                        // 180 shifts the end by 25.4.
                        if (labelobject.BoxHeight == 1)
                        {
                            lineaAplink.posicionYFinal = Convert.ToSingle(lineaAplink.PositionY);
                        }
                        else
                        {
                            if (labelobject.Rotation == RotationAngle.r0)
                            {
                                lineaAplink.posicionYFinal = Convert.ToSingle(lineaAplink.PositionY - (labelobject.BoxHeight * 25.4) / 180);
                            }
                            else
                            {
                                lineaAplink.posicionYFinal = Convert.ToSingle(lineaAplink.PositionY + (labelobject.BoxHeight * 25.4) / 180);
                            }
                        }

                        // The end X is the start X plus the converted length, whatever the
                        // rotation; rotation is applied later through the Rotation property.
                        lineaAplink.posicionXFinal = Convert.ToSingle(lineaAplink.PositionX + ((labelobject.Length * 25.4) / 180));
                        // The end points are also stored as strings under fixed keys. ToString
                        // uses the current culture, so the decimal separator in these strings
                        // follows the machine's settings.
                        lineaAplink.dicLinePorCanvas = new Dictionary<string, string>();
                        lineaAplink.dicLinePorCanvas.Add("posicionFinalX", lineaAplink.posicionXFinal.ToString());
                        lineaAplink.dicLinePorCanvas.Add("posicionInicialX", lineaAplink.PositionX.ToString());
                        lineaAplink.dicLinePorCanvas.Add("posicionFinalY", lineaAplink.posicionYFinal.ToString());
                        lineaAplink.dicLinePorCanvas.Add("posicionInicialY", lineaAplink.PositionY.ToString());

                        switch (labelobject.Rotation)
                        {
                            case LabelObject.RotationAngle.r0:
                                lineaAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            case LabelObject.RotationAngle.r90:
                                lineaAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            case LabelObject.RotationAngle.r180:
                                lineaAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            case LabelObject.RotationAngle.r270:
                                lineaAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }


                        ListBaseObjects.Add(lineaAplink);
                    }

                    #endregion

                    #region CASO DE SQUARE
                    if (labelobject.FieldClass == FieldClasses.Frame)
                    {
                        FrameAplink frameAplink = new BRIRITOR.Editor.Domain.FrameAplink();
                        frameAplink.ImportadoDeZebra = true;
                        frameAplink.DpiImportadoDeZebra = dpi;
                        if (labelobject.VariableName == null)
                        {
                            labelobject.VariableName = devolverNombreVariable(ListBaseObjects, frameAplink);
                        }
                        frameAplink.Name = labelobject.VariableName;
                        // Width comes from Length and height from BoxHeight, and both are
                        // converted as 180 dpi dots to millimetres, like the line thickness.
                        frameAplink.FrameWidth =  Convert.ToDouble((labelobject.Length * 25.4) / 180); //Stampa da 180dpi per eZpl
                        frameAplink.FrameHeight =  Convert.ToDouble((labelobject.BoxHeight * 25.4) / 180); //Stampa da 180dpi per eZpl
                        frameAplink.LineWidth = Convert.ToDouble((labelobject.Thickness * 25.4) / 180);
                        frameAplink.PositionX = Convert.ToDouble((96 * labelobject.PositionX) / dpi);
                        frameAplink.PositionY = Convert.ToDouble((96 * labelobject.PositionY) / dpi);
                        switch (labelobject.Rotation)
                        {
                            case LabelObject.RotationAngle.r0:
                                frameAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            case LabelObject.RotationAngle.r90:
                                frameAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            case LabelObject.RotationAngle.r180:
                                frameAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            case LabelObject.RotationAngle.r270:
                                frameAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }
                        ListBaseObjects.Add(frameAplink);
                    }
                    #endregion

                    #region CASO DE CIRCULO
                    if (labelobject.FieldClass == FieldClasses.Ellipse)
                    {
                        CercleAplink cercleAplink = new BRIRITOR.Editor.Domain.CercleAplink();
                        cercleAplink.ImportadoDeZebra = true;
                        cercleAplink.DpiImportadoDeZebra = dpi;
                        if (labelobject.VariableName == null)
                        {
                            labelobject.VariableName = devolverNombreVariable(ListBaseObjects, cercleAplink);
                        }
                        cercleAplink.Name = labelobject.VariableName;
                        // The ellipse's bounding box is sized like a frame: Length gives the width
                        // and BoxHeight the height.
                        cercleAplink.CercleWidth = Convert.ToDouble((labelobject.Length * 25.4) / 180);
                        cercleAplink.CercleHeight =  Convert.ToDouble((labelobject.BoxHeight * 25.4) / 180);
                        cercleAplink.LineWidth = Convert.ToDouble((labelobject.Thickness * 25.4) / 180);
                        cercleAplink.PositionX = Convert.ToDouble((96 * labelobject.PositionX) / dpi);
                        cercleAplink.PositionY = Convert.ToDouble((96 * labelobject.PositionY) / dpi);
                        switch (labelobject.Rotation)
                        {
                            case LabelObject.RotationAngle.r0:
                                cercleAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            case LabelObject.RotationAngle.r90:
                                cercleAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            case LabelObject.RotationAngle.r180:
                                cercleAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            case LabelObject.RotationAngle.r270:
                                cercleAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }
                        ListBaseObjects.Add(cercleAplink);
                    }
                    #endregion

                    #region CASO DE IMAGEN
                    if (labelobject.FieldClass == FieldClasses.Image)
                    {
                        ImageAplink imageAplink = new BRIRITOR.Editor.Domain.ImageAplink();
                        imageAplink.ImportadoDeZebra = true;
                        imageAplink.DpiImportadoDeZebra = dpi;
                        if (labelobject.VariableName == null)
                        {
                            labelobject.VariableName = devolverNombreVariable(ListBaseObjects, imageAplink);
                        }

                        // The path is set first. It is replaced below when the record held base64
                        // data instead of a loadable file.
                        imageAplink.Path = labelobject.ImagePath;
                        imageAplink.bolPictograma = false;

                        imageAplink.ImageName = labelobject.VariableName;
                        imageAplink.Name = labelobject.VariableName;
                        
                        imageAplink.PositionX = Convert.ToDouble((96 * labelobject.PositionX) / dpi);
                        imageAplink.PositionY = Convert.ToDouble((96 * labelobject.PositionY) / dpi);
                        Bitmap BMP = null;
                        // Any failure to open ImagePath as an image file, such as a missing file
                        // or invalid content, switches to treating the string as base64.
                        try
                        {
                            BMP = new Bitmap(labelobject.ImagePath);
                        }
                        catch
                        {
                            // Base64ABitmap never throws; for text it cannot decode it returns a
                            // blank 10×10 bitmap, which is then saved and sized like a real image.
                            BMP = Base64ABitmap(labelobject.ImagePath);
                            DateTime fecha = System.DateTime.Now;
                            while (File.Exists("C:/BRIRITOR/IMAGES/" + fecha.ToString("ddMMyyyymmsssfff") + ".bmp")) fecha = fecha.AddMilliseconds(1);
                            string b = fecha.ToString("ddMMyyyymmsssfff");
                            b = "C:/BRIRITOR/IMAGES/" + b + ".bmp";
                            // An exception from Save, for example when the folder does not exist,
                            // is not caught here and ends the whole conversion.
                            BMP.Save(b);

                            labelobject.ImagePath = b;
                            imageAplink.Path = labelobject.ImagePath;
                        }
                        // Both the natural and the manual size start at the bitmap's pixel size;
                        // for an image that could not be decoded this is 10×10.
                        imageAplink.ImgWidth = BMP.Width;
                        imageAplink.ImgHeight = BMP.Height;
                        imageAplink.ImgWidthManual = BMP.Width;
                        imageAplink.ImgHeightManual = BMP.Height;
                        switch (labelobject.Rotation)
                        {
                            case LabelObject.RotationAngle.r0:
                                imageAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            case LabelObject.RotationAngle.r90:
                                imageAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            case LabelObject.RotationAngle.r180:
                                imageAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            case LabelObject.RotationAngle.r270:
                                imageAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }
                        // Only the path and the sizes are kept by the domain object, so the bitmap
                        // can be released here. An exception thrown between loading the image and
                        // this line would skip the Dispose.
                        BMP.Dispose();
                        ListBaseObjects.Add(imageAplink);
                    }
                    #endregion

                    #region CASO DE BARCODE
                    // Barcodes convert only for Formula records. The result is still marked as
                    // fixed code, and its text and encoded data both come from TextValue.
                    if (labelobject.FieldType == FieldTypes.Formula && labelobject.FieldClass == FieldClasses.Barcode)
                    {
                        BarcodeFormulaAplink barCodeEzPLAplink = new BarcodeFormulaAplink();
                        barCodeEzPLAplink.ImportadoDeZebra = true;
                        barCodeEzPLAplink.DpiImportadoDeZebra = dpi;
                        if (labelobject.VariableName == null)
                        {
                            labelobject.VariableName = devolverNombreVariable(ListBaseObjects, barCodeEzPLAplink);
                        }
                        barCodeEzPLAplink.Name = labelobject.VariableName;
                        // Mapping happens before the symbology-specific switch below, so that
                        // switch sees the library's symbology, not the record's.
                        barCodeEzPLAplink.Symbology = TraerSimbologia(labelobject.Symbology);
                        barCodeEzPLAplink.Rotation = TraerRotacion(labelobject.Rotation);
                        barCodeEzPLAplink.PositionX = Convert.ToDouble((72 * labelobject.PositionX) / dpi);
                        barCodeEzPLAplink.PositionY = Convert.ToDouble((72 * labelobject.PositionY) / dpi);
                        barCodeEzPLAplink.text = labelobject.TextValue;
                        barCodeEzPLAplink.code = labelobject.TextValue;
                        if (labelobject.BarcodeTextPosition == TextPosition.Above)
                        {
                            barCodeEzPLAplink.posicionDelCodigo = PosicionDelCodigo.Arriba;
                        }
                        else if (labelobject.BarcodeTextPosition == TextPosition.Below)
                        {
                            barCodeEzPLAplink.posicionDelCodigo = PosicionDelCodigo.Debajo;
                        }
                        else
                        {
                            barCodeEzPLAplink.posicionDelCodigo = PosicionDelCodigo.NoVisible;

                        }
                        if ((barCodeEzPLAplink.Symbology != BarcodeProSymbology.QRCode) && (barCodeEzPLAplink.Symbology != BarcodeProSymbology.DataMatrix))
                        {
                            barCodeEzPLAplink.BarWidth = Convert.ToDouble(labelobject.BarcodeBarWidth);
                        }
                        else
                        {
                            barCodeEzPLAplink.BarWidth = Convert.ToDouble(labelobject.BarcodeBarWidth);
                        }
                        // Set before the switch because the 2D cases read BarHeight and copy it
                        // into BarWidth.
                        barCodeEzPLAplink.BarHeight = labelobject.BarcodeBarHeight;
                      
                        //Sabe las particularidades del lenguaje que lo importo
                        switch (barCodeEzPLAplink.Symbology)
                        {
                            case BarcodeProSymbology.DataMatrix:
                                barCodeEzPLAplink.Ratio = barCodeEzPLAplink.BarWidth;
                                barCodeEzPLAplink.BarWidth = barCodeEzPLAplink.BarHeight;
                                barCodeEzPLAplink.DataMatrixModuleSize = barCodeEzPLAplink.BarWidth;                                
                                break;
                            case BarcodeProSymbology.MicroQRCode:
                                barCodeEzPLAplink.Ratio = barCodeEzPLAplink.BarWidth;
                                barCodeEzPLAplink.BarWidth = barCodeEzPLAplink.BarHeight;
                                barCodeEzPLAplink.DataMatrixModuleSize = barCodeEzPLAplink.BarWidth;                                
                                break;
                            case BarcodeProSymbology.QRCode:
                                barCodeEzPLAplink.Ratio = barCodeEzPLAplink.BarWidth;
                                barCodeEzPLAplink.BarWidth = barCodeEzPLAplink.BarHeight;                                
                                break;
                            default:
                                barCodeEzPLAplink.BarHeight = Convert.ToDouble(barCodeEzPLAplink.BarHeight);
                                break;
                        }

                        // This sets Ratio for every symbology, including the 2D cases above. A
                        // positive BarcodeRatio is used as is, so 2.5 stays 2.5, while 0 or a
                        // negative value gives 3.
                        if (labelobject.BarcodeRatio > 0)
                        {
                            barCodeEzPLAplink.Ratio = labelobject.BarcodeRatio;
                        }
                        else
                        {
                            barCodeEzPLAplink.Ratio = 3;
                        }
                        barCodeEzPLAplink.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;

                        switch (labelobject.Rotation)
                        {
                            case LabelObject.RotationAngle.r0:
                                barCodeEzPLAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            case LabelObject.RotationAngle.r90:
                                barCodeEzPLAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            case LabelObject.RotationAngle.r180:
                                barCodeEzPLAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            case LabelObject.RotationAngle.r270:
                                barCodeEzPLAplink.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            default:
                                break;
                        }

                        ListBaseObjects.Add(barCodeEzPLAplink);
                    }
                    #endregion
                }
            }

            return ListBaseObjects;
        }

        /// <summary>
        /// Decodes a base64 string into a bitmap. Any failure, such as invalid base64 or bytes that
        /// are not an image, is swallowed and the blank 10×10 bitmap created first is returned. The
        /// caller therefore always gets a usable Bitmap and must dispose it.
        /// </summary>
        public Bitmap Base64ABitmap(string base64)
        {
            Bitmap bitmap = new Bitmap(10, 10);
            try
            {
                byte[] fileBytes = Convert.FromBase64String(@base64);
                MemoryStream ms = new MemoryStream(fileBytes, 0, fileBytes.Length);
                ms.Write(fileBytes, 0, fileBytes.Length);
                // The two true arguments ask GDI+ for embedded colour management and for image
                // data validation. The new Bitmap built from it is a separate copy, so disposing
                // the decoded image here does not affect the returned bitmap.
                using (System.Drawing.Image imagen = System.Drawing.Image.FromStream(ms, true, true))
                {
                    bitmap = new Bitmap(imagen);
                }
            }
            catch { }
            return bitmap;
        }

        /// <summary>
        /// Builds a default name from the kind of object plus how many objects of that same kind
        /// are already in the list. For example, with two TextLiteralAplink objects already
        /// present, a new one is named TextLiteral2; the first of each kind gets 0. Checks run in
        /// order and the first matching type wins. Any other object is named "obj" followed by the
        /// total count. Names are unique only among generated ones; a name supplied by the reader
        /// can still match one.
        /// </summary>
        public string devolverNombreVariable(List<BaseObject> lstObj, BaseObject obj)
        {
            if (obj is TextLiteralAplink)
            {
                int cantidad = 0;
                for (int i = 0; i < lstObj.Count; i++)
                {
                    if (lstObj[i] is TextLiteralAplink)
                    {
                        cantidad++;
                    }
                }

                return "TextLiteral" + cantidad.ToString();
            }
            else if (obj is TextDateTimeAplink)
            {
                int cantidad = 0;
                for (int i = 0; i < lstObj.Count; i++)
                {
                    if (lstObj[i] is TextDateTimeAplink)
                    {
                        cantidad++;
                    }
                }
                return "TextDate" + cantidad.ToString();
            }
            else if (obj is TextCounterAplink)
            {
                int cantidad = 0;
                for (int i = 0; i < lstObj.Count; i++)
                {
                    if (lstObj[i] is TextCounterAplink)
                    {
                        cantidad++;
                    }
                }
                return "TextCounter" + cantidad.ToString();
            }
            else if (obj is TextVariableAplink)
            {
                int cantidad = 0;
                for (int i = 0; i < lstObj.Count; i++)
                {
                    if (lstObj[i] is TextVariableAplink)
                    {
                        cantidad++;
                    }
                }
                return "TextVariable" + cantidad.ToString();
            }
            else if (obj is FrameAplink)
            {
                int cantidad = 0;
                for (int i = 0; i < lstObj.Count; i++)
                {
                    if (lstObj[i] is FrameAplink)
                    {
                        cantidad++;
                    }
                }
                return "FrameAplink" + cantidad.ToString();
            }
            else if (obj is LineAplink)
            {
                int cantidad = 0;
                for (int i = 0; i < lstObj.Count; i++)
                {
                    if (lstObj[i] is LineAplink)
                    {
                        cantidad++;
                    }
                }
                return "LineAplink" + cantidad.ToString();
            }
            else if (obj is CercleAplink)
            {
                int cantidad = 0;
                for (int i = 0; i < lstObj.Count; i++)
                {
                    if (lstObj[i] is CercleAplink)
                    {
                        cantidad++;
                    }
                }
                return "CercleAplink" + cantidad.ToString();
            }
            else if (obj is ImageAplink)
            {
                int cantidad = 0;
                for (int i = 0; i < lstObj.Count; i++)
                {
                    if (lstObj[i] is ImageAplink)
                    {
                        cantidad++;
                    }
                }
                return "ImageAplink" + cantidad.ToString();
            }
            else
            {
                return "obj" + lstObj.Count.ToString();
            }
        }

        /// <summary>
        /// Maps the record's quarter-turn value onto the editor's rotation; any value outside 0 to
        /// 3 falls back to Rotate_0.
        /// </summary>
        public BRIRITOR.Editor.Domain.RotationAngle TraerRotacion(LabelObject.RotationAngle rotate)
        {
            switch (rotate)
            {
                case LabelObject.RotationAngle.r0:
                    return BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                case LabelObject.RotationAngle.r180:
                    return BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                case LabelObject.RotationAngle.r270:
                    return BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                case LabelObject.RotationAngle.r90:
                    return BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                default:
                    return BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
            }               
        }

        /// <summary>
        /// Maps the record's symbology onto the barcode library's, so each listed value returns a
        /// fixed library symbology. Code128 becomes its B subset, Code39 and Code93 become their
        /// Extended forms, the EAN13 plus-five variant becomes plain EAN13, compact PDF417 becomes
        /// PDF417, and micro QR becomes QRCode. Values not in the enum, including an unset 0,
        /// return Code128B.
        /// </summary>
        public BarcodeProSymbology TraerSimbologia(BarcodeSymbology simbologiaLabelObject)
        {
            switch (simbologiaLabelObject)
            {
                case BarcodeSymbology.Code128:
                    return BarcodeProSymbology.Code128B;
                case BarcodeSymbology.Code39:
                    return BarcodeProSymbology.Code39Extended;
                case BarcodeSymbology.CODE_AZTEC:
                    return BarcodeProSymbology.AztecCode;
                case BarcodeSymbology.CODE_CODABAR:
                    return BarcodeProSymbology.Codabar;
                case BarcodeSymbology.CODE_CODE93:
                    return BarcodeProSymbology.Code93Extended;
                case BarcodeSymbology.CODE_COMPACT_PDF417:
                    return BarcodeProSymbology.PDF417;
                case BarcodeSymbology.CODE_DATABAR_EXPANDED_STACKED:
                    return BarcodeProSymbology.GS1DataBarExpandedStacked;
                case BarcodeSymbology.CODE_EAN13_5:
                    return BarcodeProSymbology.EAN13;
                case BarcodeSymbology.CODE_MACRO_PDF417:
                    return BarcodeProSymbology.MacroPDF417;
                case BarcodeSymbology.CODE_MICRO_PDF417:
                    return BarcodeProSymbology.MicroPDF417;
                case BarcodeSymbology.CODE_MICRO_QRCODE:
                    return BarcodeProSymbology.QRCode;
                case BarcodeSymbology.CODE_PDF417:
                    return BarcodeProSymbology.PDF417;
                case BarcodeSymbology.CODE_PHARMACODE:
                    return BarcodeProSymbology.Pharmacode;
                case BarcodeSymbology.DataMatrix:
                    return BarcodeProSymbology.DataMatrix;
                case BarcodeSymbology.EAN128:
                    return BarcodeProSymbology.GS1_128;
                case BarcodeSymbology.EAN13:
                    return BarcodeProSymbology.EAN13;
                case BarcodeSymbology.EAN8:
                    return BarcodeProSymbology.EAN8;
                case BarcodeSymbology.Industrial2of5:
                    return BarcodeProSymbology.Industrial2of5;
                case BarcodeSymbology.Interleaved2of5:
                    return BarcodeProSymbology.Interleaved2of5;
                case BarcodeSymbology.ITF14:
                    return BarcodeProSymbology.ITF14;
                case BarcodeSymbology.QRCode:
                    return BarcodeProSymbology.QRCode;
                case BarcodeSymbology.UPC_A:
                    return BarcodeProSymbology.UPCA;
                case BarcodeSymbology.UPC_E:
                    return BarcodeProSymbology.UPCE;
                default:
                    return BarcodeProSymbology.Code128B;
            }
           
        }
        #endregion
    }//class
}//namespace
