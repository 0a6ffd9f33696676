using System;

namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class ImageAplink : ImageObject,ICloneable
    {
        /// <summary>
        /// Copies public fields, then public properties, into a new instance of the runtime type.
        /// That type needs a public parameterless constructor.
        /// </summary>
        public object Clone()
        {
            object custom = System.Activator.CreateInstance(this.GetType());

            System.Reflection.FieldInfo[] fInfo = custom.GetType().GetFields();

            int i = 0;

            foreach (System.Reflection.FieldInfo x in this.GetType().GetFields())
            {
                // Both arrays come from the same runtime type, so index i matches on both sides.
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

        /// <summary>
        /// These public fields are carried by the GetFields loop, since the property loop cannot
        /// see them.
        /// </summary>
        public string imagenABorrar = string.Empty;
        public string pathPictogramaGif = string.Empty;//por si en el cambio la imagen se intenta cambiar a un pictograma pero hay error en el gif, en las propiedades se recupera el anterior path gif
        public string nameImageSelected = string.Empty;//reconstrucción imagen
        public string pathSelected = string.Empty;
    }
}
