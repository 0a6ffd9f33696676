using System.Collections.Generic;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Lee y escribe los formatos de las impresoras HR (ubf/ubc) y los convierte a JSON para el render y la impresora.
    /// La implementa LecturaEscrituraHRUBF_V1 (ver FachadaHR).
    /// </summary>
    public interface ILecturaEscrituraHRUBF
    {
        ctrlPrincipal ctrl { get; set; }

        List<BaseObject> LoadLabel(string fileName, out double canvasWidth, out double canvasHeight, out int formatVersion);

        bool SaveObjectHR(List<BaseObject> objectList, double formatWidth, double formatHeight, int version,
            Printer maquina, ctrlPrincipal ctrl, bool guardarConfiguracionFormato, ref string retorno, ref string cfg);

        string DevolverJson(string nombreFormato, string ubf_content, string ubc_content, ObjectTypes tipo, long width, long height, bool rotation90 = false);

        byte[] DevolverJsonCompleto(string path, ref string archivoJson, bool rotation90 = true);
    }
}
