namespace BRIRITOR.Editor.Domain
{
    /// <summary>
    /// Lacks [Serializable], which is not inherited, so BinaryFormatter rejects it.
    /// </summary>
    public class ImageLaser : ImageObject,iLaserObject
    {
        /// <summary>
        /// Para saber que surface de texto tiene que aplicar para este objeto que es variable
        /// </summary>
        public FuentesLaser TipoFuente { get; set; }
        public bool Editado { get; set; }
    }
}
