/*
 * Image-based object carrying a code, a threshold string and a processed flag; its Clone hides
 * ImageAplink's identical one.
 */
using BRIRITOR.Editor.Domain;

#region " Librerías "

using System;
namespace BRIRITOR.Editor.Domain
{
    /// <summary>
    /// TextRichObject.
    /// </summary>
    [Serializable]
    public class TextRichObject : ImageAplink,ICloneable 
    {
        public string codigo { get; set; }
        public string umbral { get; set; }
        public bool tratado { get; set; }



        /// <summary>
        /// The field loop copies ImageAplink's public string fields, such as imagenABorrar, before
        /// the properties. Exceptions from any setter are swallowed, so a property that fails keeps
        /// its constructor value.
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
#endregion
