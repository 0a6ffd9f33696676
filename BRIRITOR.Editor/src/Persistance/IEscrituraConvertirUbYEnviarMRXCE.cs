/*
 * Declares conversion of format files and their sending to a printer. ConvertirYENviarFichero both
 * returns a bool and sets the separate out flag enviado. Optional parameters default to an empty
 * altura or name, no export origin and modalprinter -1.
 */
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Persistance
{
    public interface IEscrituraConvertirUbYEnviarMRXCE
    {
        string ConvertirFichero(string ficheroUBF, bool enviarConfiguracion, string altura = "", bool vieneDeExportacion = false);
        string ConvertirMRXV2_a_FicheroUBF(string ficheroUBFMRXV2, string name="");
        bool ConvertirYENviarFichero(string ficheroUBF, object configuracion, out bool enviado, bool pro, int modalprinter = -1, bool vieneDeExportacion = false);
        string setImage(string bytes);
    }
}
