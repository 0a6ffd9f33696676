/*
 * Variable text object whose value comes with a dicTurno string map. It implements
 * iVariableObject, which BaseObject.ObjectType maps to Variable.
 */
using System;
using System.Collections.Generic;
namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class TextTurnoAplink : TextObject, iVariableObject, ICloneable
    {
        public string NombreVariable { get; set; }
        public string ValueVariable { get; set; }
        public Dictionary<string, string> dicTurno { get; set; }
        public byte AlineaciondelaVariableMultilinea { get; set; }
        /// <summary>
        /// Makes a shallow reflection copy into a new instance of the runtime type. dicTurno ends
        /// up shared, so editing the clone's map changes the original's. Calls made through a
        /// TextObject reference reach TextObject.Clone instead, which returns a plain TextObject.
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
