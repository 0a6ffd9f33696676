/*
 * Variable text object with name, value, a PreguntarValorAlimprmir flag, multiline size and an
 * alignment byte, plus a reflection Clone of the same runtime type.
 */
using System;

namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class TextVariableAplink : TextObject, iVariableObject,ICloneable
    {
        public string NombreVariable { get; set; }
        public string ValueVariable { get; set; }
        public bool PreguntarValorAlimprmir { get; set; }

        public double Multilinea_Alto { get; set; }
        public double Multilinea_Ancho { get; set; }

        public byte AlineaciondelaVariableMultilinea { get; set; }


        /// <summary>
        /// Both arrays come from the same Type, so they have equal length and matching order, which
        /// lets index i address the same member on both sides. A property whose setter throws is
        /// left at its constructor value.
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
