/*
 * Fixed-text object storing origin text, multiline sizes and a per-canvas map, with a reflection
 * Clone that returns the same runtime type. Its enviarComoImagenFija and enviarComoImagenFijaPath
 * hide TextObject's, so code holding a TextObject reference reads separate values.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class TextLiteralAplink : TextObject,iLiteralObject,ICloneable
    {
        public string TextOrigen { get; set; }

        public double Multilinea_Alto_Origen { get; set; }
        public double Multilinea_Ancho_Origen { get; set; }
        public double Multilinea_Alto { get; set; }
        public double Multilinea_Ancho { get; set; }

        public bool enviarComoImagenFija { get; set; }
        public string enviarComoImagenFijaPath { get; set; }

        public Dictionary<string, string> dicCuadradPorCanvas { get; set; }



        /// <summary>
        /// The new instance comes from the parameterless constructor, and fields and properties are
        /// paired by index. dicCuadradPorCanvas is copied as a reference, so both objects share one
        /// dictionary.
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
