/*
 * Counter text object carrying value, step, direction, bounds and format settings, plus a
 * reflection-based Clone that returns a copy of the same runtime type. Because iCounterObject is
 * the first case tested, BaseObject.ObjectType always reports Counter for it.
 */
using System;


namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class TextCounterAplink : TextObject, iCounterObject, ICloneable
    {      
        public long CounterValue { get; set; }
        public long CounterJump { get; set; }
        public long CounterDirection { get; set; }
        public int CounterMinimumDigits { get; set; }
        public long CounterFormat { get; set; }
        public long CounterEndValue { get; set; }
        public long CounterStartValue { get; set; }
        public string NombreVariable { get; set; }
        public long SumarCada { get; set; }
        public string NombreDelCampoInicioContadorExternalDatasoruce { get; set; }
         

	    /// <summary>
	    /// Hides TextObject.Clone, which builds a plain TextObject. Re-listing ICloneable makes
	    /// this version the one reached through ICloneable or this type, but a TextObject-typed
	    /// reference still calls the base one. Source and copy share one runtime type, so their
	    /// field and property arrays pair up by index, and setters that throw, such as the
	    /// read-only ObjectType, are skipped.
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
