using System;
using System.Collections.Generic;
namespace BRIRITOR.Editor.Domain
{
    /// <summary>
    /// Empieza en este fichero la definición de la variable TextFormula con sus getter y los setter
    /// </summary>
    [Serializable]
    public class TextFormulaAplink : TextObject,iFormulaObject,ICloneable
    {
        public string FormulaName { get; set; }
        public string FormulaValue { get; set; }
        public string FormulaResult { get; set; }

        /// <summary>
        /// Clone copies only the reference, so the original and the copy share one list. Edits to
        /// the composition show in both.
        /// </summary>
        public List<object> listaDeObjetos { get; set; } //se utiliza para preservar la composicion de la formula mientras se esta configurando

        public bool FormulaWithCheckDigit { get; set; }

        /// <summary>
        /// Hides TextObject.Clone, which would return a plain TextObject. Redeclaring ICloneable
        /// maps interface calls here.
        /// </summary>
        public  new object Clone()
        {
            object custom = System.Activator.CreateInstance(this.GetType());

            System.Reflection.FieldInfo[] fInfo = custom.GetType().GetFields();

            int i = 0;

            foreach (System.Reflection.FieldInfo x in this.GetType().GetFields())
            {
                // Both arrays come from the same runtime type, so index i matches.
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
