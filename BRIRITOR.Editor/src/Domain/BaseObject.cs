#region " Librerías "

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using BRIRITOR.Editor.Domain.Barcodes;

#endregion

namespace BRIRITOR.Editor.Domain
{
    /// <summary>
    /// Clase base de todos los objetos.
    /// </summary>
    /// 
    [Serializable]
    [XmlInclude(typeof(TextLiteralAplink))]
    [XmlInclude(typeof(BarcodeFormulaAplink))]
    [XmlInclude(typeof(ImageAplink))]
    [XmlInclude(typeof(TextCounterAplink))]
    [XmlInclude(typeof(TextDateTimeAplink))]
    [XmlInclude(typeof(TextFormulaAplink))]
    [XmlInclude(typeof(TextVariableAplink))]
    [XmlInclude(typeof(FrameAplink))]
    [XmlInclude(typeof(LineAplink))]
    public abstract class BaseObject : ICloneable
    {
        /// <summary>
        /// In a BaseObject-typed member, XmlSerializer accepts only the subclasses named in
        /// XmlInclude above or otherwise made known to it. Any other subclass, such as
        /// CercleAplink, TextTurnoAplink or the laser types, fails to serialize there.
        /// </summary>
        public bool HRImagenSeEstaAbriendo { get; set; }

        public double recortarBitmapX { get; set; }
        public double recortarBitmapY { get; set; }
        public double WidthBitmapRecortado { get; set; }
        public double HeightBitmapRecortado { get; set; }

        public bool imagenConObjetosFijos { get; set; }
        public bool objetoEnImagenConObjetosFijos { get; set; }

        /// <summary>
        /// Propiedad destinada a aquellos objetos en las etiquetas que han salido de la fuente de datos pero esta ha sido modificada perdiendo la conexion de la etiqueta
        /// </summary>
        public virtual bool EsDeExternalDatasourcePerdidaLAConexion { get; set; }

        /// <summary>
        /// Propiedad destinada a aquellos objetos en las etiquetas que han salido de la fuente de datos
        /// </summary>
        public virtual bool EsDeExternalDatasource { get; set; }

        public virtual bool ImportadoDeZebra { get; set; }
        public virtual int DpiImportadoDeZebra { get; set; }

        /// <summary>
        /// Id número incremental que se utiliza para indicar el orden que tienen dentro del label los objetos
        /// </summary>
        public virtual long intIdOrden { get; set; }

        /// <summary>
        /// Nombre del objeto.
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// Para saber si el objeto es imprimible o no
        /// </summary>
        public virtual string Printable { get; set; }

        /// <summary>
        /// Posición del objeto en el eje X.
        /// </summary>
        public virtual double PositionX { get; set; }

        /// <summary>
        /// Posición del objeto en el eje Y.
        /// </summary>
        public virtual double PositionY { get; set; }

        /// <summary>
        /// Anchura del objeto
        /// </summary>
        public virtual int HorizontalSize { get; set; }


        /// <summary>
        /// Altura del objeto
        /// </summary>
        public virtual int VerticalSize { get; set; }


        public virtual string Alignment { get; set; }

        /// <summary>
        /// Rotación del objeto.
        /// </summary>
        public virtual RotationAngle Rotation { get; set; }

        private string puntoAnclaje { get; set; }

        public virtual int AreaHorizontalSize { get; set; }


        public virtual int AreaVerticalSize { get; set; }

        public virtual string TypeMachine { get; set; }


        public virtual string DataSource { get; set; }

        # region "Propiedades compartidas por diferentes casos"

        public virtual bool Propiedades { get; set; }
        public virtual int LasFreq { get; set; }
        public virtual int Duty { get; set; }
        public virtual int MarkSpeed { get; set; }
        public virtual int JumpSpeed { get; set; }
        public virtual int MarkDelay { get; set; }
        public virtual int JumpDelay { get; set; }
        public virtual int PolDelay { get; set; }
        public virtual int LonDelay { get; set; }
        public virtual int LoffDelay { get; set; }
        public virtual string Pixel_Time { get; set; }
        public virtual bool OverSimpling { get; set; }

        #endregion



        /// <summary>
        /// Nullable, so a missing value stays distinct from 0.
        /// </summary>
        public virtual System.Nullable<double> AnclaX { get; set; }
        public virtual System.Nullable<double> AnclaY { get; set; }

        /// <summary>
        /// The first matching case wins. A type implementing several of these interfaces gets the
        /// earliest one, and Counter is tested first.
        /// </summary>
        public virtual ObjectTypes ObjectType
        {
            get
            {
                switch (this)
                {
                    case iCounterObject i:
                        return ObjectTypes.Counter;
                    case iDateTimeObject i:
                        return ObjectTypes.DateTime;
                    case iFormulaObject i:
                        return ObjectTypes.Formula;
                    // Lines and frames share the Literal type, and only ObjectClass tells them
                    // apart.
                    case iLiteralObject _:
                    case iLineObject _:
                    case iFrameObject _:
                        return ObjectTypes.Literal;
                    case iVariableObject _:
                        return ObjectTypes.Variable;
                    case ImageObject _:
                        return ObjectTypes.Image;
                    // iCercleObject has no case, so circles match by concrete class. Any other
                    // iCercleObject type would fall to default.
                    case CercleAplink _:
                        return ObjectTypes.Cercle;
                    // Any unmatched type, including a plain TextObject, throws. Clone survives
                    // this because its GetValue runs inside try.
                    default:
                        throw new Exception("No se puede castear el tipo del objeto");
                }
            }
        }

        /// <summary>
        /// The first match wins. iBarcodeObject is tested before TextObject, so a text type
        /// implementing it is classed as Barcode.
        /// </summary>
        public virtual ObjectClasses ObjectClass
        {
            get
            {
                switch (this)
                {
                    case iBarcodeObject _:
                        return ObjectClasses.Barcode;
                    case ImageObject _:
                        return ObjectClasses.Image;
                    case TextObject _:
                        return ObjectClasses.Text;
                    case iLineObject _:
                        return ObjectClasses.Line;
                    case iFrameObject _:
                        return ObjectClasses.Frame;
                    case CercleAplink _:
                        return ObjectClasses.Cercle;
                    default:
                        throw new Exception("No se puede castear la clase del objeto");
                }
            }
        }

        public virtual long objectWidth { get; set; }

        public virtual long objectHeight { get; set; }

        /// <summary>
        /// Derived from the type, not stored. Being get-only, Clone's SetValue throws on it and it
        /// is skipped.
        /// </summary>
        public virtual bool isLaserObject
        {
            get { return this is iLaserObject; }
        }

        public virtual string versionDesignerComoSeGuardo { get; set; }

        public virtual System.Drawing.Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// Private fields are not returned by Clone's GetFields, so this value reaches the copy
        /// through the Color property.
        /// </summary>
        private System.Drawing.Color color = System.Drawing.Color.Black;

        public virtual bool BloquearXY { get; set; }

        /// <summary>
        /// Shallow copy into a new instance of the runtime type, which must keep a public
        /// parameterless constructor. Lists and dictionaries end up shared with the source.
        /// </summary>
        public object Clone()
        {
            object custom = System.Activator.CreateInstance(this.GetType());

            System.Reflection.FieldInfo[] fInfo = custom.GetType().GetFields();

            int i = 0;

            foreach (System.Reflection.FieldInfo x in this.GetType().GetFields())
            {
                // Both arrays come from the same runtime type, so index i names the same field on
                // each side.
                fInfo[i].SetValue(custom, x.GetValue(this));
                i++;
            }

            System.Reflection.PropertyInfo[] propInfo = custom.GetType().GetProperties();

            i = 0;

            foreach (System.Reflection.PropertyInfo x in this.GetType().GetProperties())
            {
                // GetValue is inside the try too, so ObjectType or ObjectClass throwing for an
                // unmatched type does not abort the copy.
                try
                {
                    propInfo[i].SetValue(custom, x.GetValue(this, null), null);
                }
                catch { }
                i++;
            }

            return custom;
        }

        /// <summary>
        /// Initializers run when Activator creates the copy, so the copy starts at these defaults
        /// before the loop overwrites them.
        /// </summary>
        public System.Drawing.Color HRColor { get; set; } = System.Drawing.Color.Black;

        /// <summary>
        /// En los pseudo objetos que se utilizan para crear los KIT solo interactua aqui
        /// </summary>
        public System.Drawing.Color HRTonalidadColor { get; set; } = System.Drawing.Color.Black;

        /// <summary>
        /// Int con el ID de la tonalidad
        /// </summary>
        public int HRTonalidadColorId { get; set; } = 15;

        public string datosGraficoBase { get; set; }
    }
}
