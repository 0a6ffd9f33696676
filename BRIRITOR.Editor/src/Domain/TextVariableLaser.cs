namespace BRIRITOR.Editor.Domain
{
    /// <summary>
    /// Propiedades hides BaseObject's virtual Propiedades, so a BaseObject reference reads a
    /// different value.
    /// </summary>
    public class TextVariableLaser : TextObject, iVariableObject, iLaserObject
    {
        /// <summary>
        /// Para saber que surface de texto tiene que aplicar para este objeto que es variable
        /// </summary>
        public FuentesLaser TipoFuente { get; set; }
        public bool Propiedades { get; set; }
        public string NombreVariable { get; set; }
        public bool Editado { get; set; }
        public byte AlineaciondelaVariableMultilinea { get; set; }
    } 
}
