namespace BRIRITOR.Editor.Persistance.UTIL
{
    /// <summary>
    /// Version de formato UBF que se pasa a las fachadas de lectura/escritura. El UBF que se convierte a JSON
    /// (impresoras HR) es el de version 3, la que ComprobarMaquinaParaSaberVersionDelFormato da a las HR.
    /// </summary>
    public enum ubfDataFormat
    {
        UBFJSON = 3
    }
}
