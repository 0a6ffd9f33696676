#region " Librerías "

using System;

#endregion

namespace BRIRITOR.Editor.Domain
{
    /// <summary>
    /// Base de un objeto/campo de texto.
    /// </summary>
    [Serializable]
    public class TextObject : BaseObject
    {

        /// <summary>
        /// Texto es multilínea
        /// </summary>
        public virtual bool Multilinea { get; set; }

        public virtual string Imagen_Multilinea { get; set; }

        /// <summary>
        /// Fuente.
        /// </summary>
        public virtual string fuente { get; set; }

        /// <summary>
        /// Propiedad destinada a generar toda las letras de la fuente en formato gráfico e imprimilas de forma gráfica en vez de usar la fuente directamente
        /// </summary>
        public virtual bool fuenteTipoGrafico { get; set; }

        /// <summary>
        /// Tamaño de la fuente.
        /// </summary>
        public virtual double tamano { get; set; }
        public virtual double tamanoAltura { get; set; }
        public virtual double tamanoAnchura { get; set; }


        /// <summary>
        /// Negrita.
        /// </summary>
        public virtual string negrita { get; set; }

        /// <summary>
        /// Cursiva.
        /// </summary>
        public virtual string cursiva { get; set; }

        /// <summary>
        /// Subrayado.
        /// </summary>
        public virtual string subrayado { get; set; }

        /// <summary>
        /// Numérico.
        /// </summary>
        public virtual bool numerico { get; set; }

        /// <summary>
        /// Invierte los colores del texto.
        /// </summary>
        public virtual string inverso { get; set; }

        /// <summary>
        /// Texto.
        /// </summary>
        public virtual string text { get; set; }

        /// <summary>
        /// Guarda una copia del texto que devolveria esta formula despues de evaluar para enseñar en el analizador
        /// </summary>
        public string textoDespuesDeAceptarPropiedades { get; set; }

        /// <summary>
        /// Separación.
        /// </summary>
        public virtual double separacion { get; set; }

        /// <summary>
        /// Proeidad que nos define si automaticamente a medida que escribamos la etiqueta nos aumenta la anchura o el alto para que estén siempre visibles las letras. 
        /// </summary>
        public virtual bool Multilinea_AutoSize { get; set; }

        /// <summary>
        /// Alineacion la 
        /// </summary>
        public string Multilinea_Alineacion { get; set; }

        /// <summary>
        /// Checkbox que nos indica que la fuente se imprimirá de forma gráfica
        /// </summary>
        public bool enviarComoImagenFija { get; set; }

        /// <summary>
        /// Variable que nos saca el nombre del path de la imagen escalada de la fuente
        /// </summary>
        public string enviarComoImagenFijaPath { get; set; }

        /// <summary>
        /// El nombre de la fuente para enviar al tjx puede contener caracteres especiales como por ejem negrita o cursiva y no mostrar bien el nombre de la fuente, usamos esta propiedad
        /// </summary>
        public string nombreDeLaFuenteEnviadaAlTJX { get; set; }

        /// <summary>
        /// Variable auxiliar para saber si un objeto multilinea ya ha calculado el bitmap
        /// </summary>
        public bool bitmapMultilineaCalculado { get; set; }

        /// <summary>
        /// Clon de un literal normal
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Always returns a plain TextObject, whatever the runtime type, and properties
            // declared only on a subclass are dropped. TextObject does not redeclare ICloneable,
            // so a call through ICloneable or a BaseObject reference runs BaseObject.Clone
            // instead.
            TextObject to = new TextObject();

            object custom = System.Activator.CreateInstance(to.GetType());

            System.Reflection.PropertyInfo[] propInfoCustom = custom.GetType().GetProperties();

            System.Reflection.PropertyInfo[] propInfoPadre = this.GetType().GetProperties();

            // Matching is by name, with n×m comparisons per call. Each getter runs against this
            // through the source type's own PropertyInfo.
            for (int i = 0; i < propInfoCustom.Length; i++)
            {
                for (int j = 0; j < propInfoPadre.Length; j++)
                {
                    if (propInfoPadre[j].Name.Equals(propInfoCustom[i].Name))
                    {
                        // Get-only properties and throwing getters are skipped. ObjectType throws
                        // for the plain result type.
                        try
                        {
                            propInfoCustom[i].SetValue(custom, propInfoPadre[j].GetValue(this, null), null);
                        }
                        catch { }
                    }
                }
            }

            return custom;
        }

        /// <summary>
        /// Clon de una variable
        /// </summary>
        /// <returns></returns>
        public TextVariableAplink CloneVariable()
        {
            // Copies only properties that TextObject has, its own plus BaseObject's.
            // NombreVariable, ValueVariable and the multiline sizes keep their defaults. The
            // instance 'to' only supplies the property list.
            TextObject to = new TextObject();
            var tv = new TextVariableAplink();
            TextVariableAplink custom = (TextVariableAplink)System.Activator.CreateInstance(tv.GetType());

            System.Reflection.PropertyInfo[] propInfoCustom = custom.GetType().GetProperties();

            // TextObject's PropertyInfos keep GetValue(this) valid for any TextObject subclass.
            System.Reflection.PropertyInfo[] propInfoPadre = to.GetType().GetProperties();

            for (int i = 0; i < propInfoCustom.Length; i++)
            {
                for (int j = 0; j < propInfoPadre.Length; j++)
                {
                    if (propInfoPadre[j].Name.Equals(propInfoCustom[i].Name))
                    {
                        try
                        {
                            propInfoCustom[i].SetValue(custom, propInfoPadre[j].GetValue(this, null), null);
                        }
                        catch { }
                    }
                }
            }

            return custom;
        }

        /// <summary>
        /// Clon de un literal Multilinea
        /// </summary>
        /// <returns></returns>
        public TextLiteralAplink CloneText()
        {
            // Works like CloneVariable but targets TextLiteralAplink. TextOrigen, the Multilinea
            // sizes and dicCuadradPorCanvas start at their defaults.
            TextObject to = new TextObject();
            var tl = new TextLiteralAplink();
            TextLiteralAplink custom = (TextLiteralAplink)System.Activator.CreateInstance(tl.GetType());

            System.Reflection.PropertyInfo[] propInfoCustom = custom.GetType().GetProperties();

            System.Reflection.PropertyInfo[] propInfoPadre = to.GetType().GetProperties();

            for (int i = 0; i < propInfoCustom.Length; i++)
            {
                for (int j = 0; j < propInfoPadre.Length; j++)
                {
                    if (propInfoPadre[j].Name.Equals(propInfoCustom[i].Name))
                    {
                        try
                        {
                            propInfoCustom[i].SetValue(custom, propInfoPadre[j].GetValue(this, null), null);
                        }
                        catch { }
                    }
                }
            }
            return custom;
        }
    }
}
