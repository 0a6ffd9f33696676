namespace BRIRITOR.Editor.Control
{
    /// <summary>
    /// Tipos de mensaje que se pasan a frmMensajeUnicoOk como icono: los números son su tipo
    /// (1 error, 2 información, 3 aviso).
    /// </summary>
    public static class ctrlTranslateController
    {
        public enum Message
        {
            Error = 1,
            Info = 2,
            Warning = 3
        }
    }
}
