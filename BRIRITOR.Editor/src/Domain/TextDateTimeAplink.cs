/*
 * Date/time text object holding a format, a language and an expiry offset with its unit, plus a
 * reflection Clone that returns a copy of the same runtime type.
 */
using System;

namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class TextDateTimeAplink : TextObject, iDateTimeObject,ICloneable
    {
        public string NombreVariable { get; set; }
        public string FormatoFecha { get; set; }
        public string IdiomaFecha { get; set; }
        public int offsetCaducidad { get; set; }
        public string UnidadCaducidad { get; set; }
        public string NombreDelCampooffsetCaducidadExternalDatasoruce { get; set; }


        /// <summary>
        /// Copies public fields, then properties, by matching index into a new instance made by the
        /// parameterless constructor. Values are assigned, not duplicated, so reference-typed ones
        /// stay shared with the original. Property setters that throw are ignored.
        /// </summary>
        public new object Clone()
        {
            object custom = System.Activator.CreateInstance(this.GetType());

            System.Reflection.FieldInfo[] fInfo = custom.GetType().GetFields();

            int i = 0;

            foreach (System.Reflection.FieldInfo x in this.GetType().GetFields())
            {
                fInfo[i].SetValue(custom, x.GetValue(this));
                i++;
            }

            System.Reflection.PropertyInfo[] propInfo = custom.GetType().GetProperties();

            i = 0;

            foreach (System.Reflection.PropertyInfo x in this.GetType().GetProperties())
            {
                try
                {
                    propInfo[i].SetValue(custom, x.GetValue(this, null), null);
                }
                catch { }
                i++;
            }

            return custom;
        }

    }
}
