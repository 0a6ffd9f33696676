using System;


namespace BRIRITOR.Editor.Domain
{
    /// <summary>
    /// Sizes are int thousandths of a millimetre, so ImgWidth 25000 is 25 mm and the smallest step
    /// is 0.001 mm. ObjectType and ObjectClass report Image for subclasses unless an earlier case
    /// matches. Being abstract, this class always clones and deserializes into a concrete subclass.
    /// </summary>
    [Serializable]
    public abstract class ImageObject : BaseObject
    {

        /// <summary>
        /// Path de la imágen
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// la nueva propiedad lo que hace es conservar el path de la imagen original si convertimos a high resolution, mientras se esten haciendo pruebas es conveniente tenerla
        /// por si da error volver a poner en la expresion de Path.Image=this.HrPath las imagenes que queramos
        /// </summary>
        public string ImagenOriginalHRPath { get; set; }

        /// <summary>
        /// el tipo de conversio para saber por cual conversion loes
        /// </summary>
        public int TipoConversionImagenHR { get; set; }


        /// <summary>
        /// Nombre de la imágen
        /// </summary>
        public string ImageName { get; set; }

        /// <summary>
        /// Anchura de la imágen (en milésimas de mm.)
        /// </summary>
        public int ImgWidth { get; set; }

        /// <summary>
        /// Altura de la imágen (en milésimas de mm.)
        /// </summary>
        public int ImgHeight { get; set; }

        /// <summary>
        /// Anchura de la imágen (en milésimas de mm.) almacena las dimensiones de la imagen de forma manual
        /// </summary>
        public int ImgWidthManual { get; set; }

        /// <summary>
        /// Altura de la imágen (en milésimas de mm.) almacena las dimensiones de la imagen de forma manual
        /// </summary>
        public int ImgHeightManual { get; set; }

        /// <summary>
        /// si al añadirla ya se redimensiona por el tamaño de 5x5 o si esta dentro de ese margen para saber si la imagen esta redimensionada
        /// </summary>
        public bool ImgRedimensionada { get; set; }

        /// <summary>
        /// sobrecarga paraque pueda realizar la diferencia entre descarga aplink y transferencia automática TCP
        /// </summary>
        public string strMetodoDeconversion { get; set; }

        public string imgOriginal64 { get; set; }

        public bool bolPictograma { get; set; }//si es la imagen original esta marcada para ser pictograma
        public string RutaPictograma { get; set; }

        public bool RedimensionadaDesdeMenuPrincipal { get; set; }

        public bool imagenVariable { get; set; }

        public bool primeraVezQueRoto { get; set; }
    }
}
