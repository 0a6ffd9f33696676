namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.GS1_128_Asistent
{
    /// <summary>
    /// Unidad del desplazamiento de caducidad de una fecha, con los numeros que guarda
    /// UnidadCaducidad: "1" minutos, "2" horas, "3" dias, "4" meses y "5" años.
    /// </summary>
    public enum ItemSelect
    {
        Minutes = 1,
        Hours = 2,
        Days = 3,
        Months = 4,
        Years = 5
    }
}
