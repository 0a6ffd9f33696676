namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>
    /// Valores de texto de BaseObject.Printable ("Yes" / "No"), que se comparan como texto sin
    /// distinguir mayúsculas.
    /// </summary>
    public enum YesNo
    {
        Yes,
        No
    }
}
