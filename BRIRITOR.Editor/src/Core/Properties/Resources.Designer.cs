//------------------------------------------------------------------------------
// Recursos de BRIRITOR.Editor (Core). Las imagenes de impresoras y de error son
// marcadores en blanco (Resources/blank.png): las originales no estan en el repositorio.
//------------------------------------------------------------------------------

namespace BRIRITOR.Editor.Core.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIRITOR.Editor.Core.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static global::System.Drawing.Bitmap IMAGEN_NO_ENCONTRADA
        {
            get
            {
                object obj = ResourceManager.GetObject("IMAGEN_NO_ENCONTRADA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ErrorCreacionCodigoDeBarras
        {
            get
            {
                object obj = ResourceManager.GetObject("ErrorCreacionCodigoDeBarras", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap HRxGS05
        {
            get
            {
                object obj = ResourceManager.GetObject("HRxGS05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap HRxGS10
        {
            get
            {
                object obj = ResourceManager.GetObject("HRxGS10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap NoPreviewHRSeries
        {
            get
            {
                object obj = ResourceManager.GetObject("NoPreviewHRSeries", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap MRX
        {
            get
            {
                object obj = ResourceManager.GetObject("MRX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap MRX140
        {
            get
            {
                object obj = ResourceManager.GetObject("MRX140", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap MRX_1435
        {
            get
            {
                object obj = ResourceManager.GetObject("MRX_1435", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap MR2
        {
            get
            {
                object obj = ResourceManager.GetObject("MR2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Mrx_V2
        {
            get
            {
                object obj = ResourceManager.GetObject("Mrx_V2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap mrxBicolor
        {
            get
            {
                object obj = ResourceManager.GetObject("mrxBicolor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap MrxBicolor72
        {
            get
            {
                object obj = ResourceManager.GetObject("MrxBicolor72", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap UVX
        {
            get
            {
                object obj = ResourceManager.GetObject("UVX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap TJX
        {
            get
            {
                object obj = ResourceManager.GetObject("TJX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap LCX_SEIKO
        {
            get
            {
                object obj = ResourceManager.GetObject("LCX_SEIKO", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap LCX_XAAR
        {
            get
            {
                object obj = ResourceManager.GetObject("LCX_XAAR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Modular_BRIRITOR
        {
            get
            {
                object obj = ResourceManager.GetObject("Modular_BRIRITOR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Modular_BRIRITOR_SeriesX
        {
            get
            {
                object obj = ResourceManager.GetObject("Modular_BRIRITOR_SeriesX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
