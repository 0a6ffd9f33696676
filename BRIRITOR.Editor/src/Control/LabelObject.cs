/*
 * Holds one label element as a numeric id, the canvas object and an optional rendered bitmap.
 * Clone builds a new instance by reflection and gives it its own copy of the canvas object and the
 * bitmap. Every other public property is copied by reference.
 */
using System;
using BRIRITOR.Editor.Domain;
using System.Drawing.Printing;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain.Base_Objects;
using System.Xml.Serialization;

namespace BRIRITOR.Editor.Control
{
    [Serializable]
    public class LabelObject : ICloneable
    {
        /// <summary>
        /// The bitmap is left out of XML serialization, so only the id and canvas object take part
        /// in it.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Bitmap Bitmap { get; set; }

        public long Id
        {
            get;
            set;
        }

        public BaseObject CanvasObject
        {
            get;
            set;
        }

        public object Clone()
        {
            // The copy has the same runtime type as the source, so the field and property arrays
            // of both come from one type and line up index by index.
            object obj = Activator.CreateInstance(this.GetType());
            System.Reflection.FieldInfo[] fiOrigen = obj.GetType().GetFields();
            int i = 0;
            foreach (System.Reflection.FieldInfo fi in this.GetType().GetFields())
            {
                // Only public fields are listed here. Values are copied as they are, so
                // reference-type fields end up shared between the two objects.
                fiOrigen[i].SetValue(obj, fi.GetValue(this));
                i++;
            }

            System.Reflection.PropertyInfo[] piOrigen = obj.GetType().GetProperties();
            i = 0;
            foreach (System.Reflection.PropertyInfo pi in this.GetType().GetProperties())
            {
                try
                {
                    if (piOrigen[i].Name.Equals("CanvasObject"))
                    {
                        // The canvas object is deep-copied through its own Clone. If it is null,
                        // the cast and Clone throw, the catch below swallows the error and the
                        // copy keeps a null CanvasObject.
                        BaseObject bo = (BaseObject)((BaseObject)pi.GetValue(this, null)).Clone();
                        piOrigen[i].SetValue(obj, bo, null);
                    }
                    else if (piOrigen[i].Name.Equals("Bitmap"))
                    {
                        // A new Bitmap is built from the source image so the copy owns separate
                        // pixel data. A null bitmap makes the constructor throw, and the copy's
                        // Bitmap stays null.
                        System.Drawing.Bitmap bmp = new System.Drawing.Bitmap((System.Drawing.Bitmap)pi.GetValue(this, null));
                        piOrigen[i].SetValue(obj, bmp, null);
                    }
                    else
                    {
                        piOrigen[i].SetValue(obj, pi.GetValue(this, null), null);
                    }
                }
                catch { }
                // The index moves forward even after a swallowed failure, so the next property
                // still pairs with its counterpart.
                i++;
            }
            return obj;
        }
    }
}
