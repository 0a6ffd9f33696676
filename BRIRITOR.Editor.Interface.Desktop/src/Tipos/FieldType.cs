namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>
    /// Tipos de campo de texto que FormMain.Objects convierte por número a
    /// ctrlPrincipal.FieldTypes y a CanvasItem.FieldTypes: los números son los de FixedText,
    /// VariableText, Datetime y Counter en los dos enums.
    /// </summary>
    public enum FieldType
    {
        TEXT_LITERAL = 0,
        TEXT_VARIABLE = 1,
        TEXT_DATETIME = 2,
        TEXT_COUNTER = 4
    }
}
