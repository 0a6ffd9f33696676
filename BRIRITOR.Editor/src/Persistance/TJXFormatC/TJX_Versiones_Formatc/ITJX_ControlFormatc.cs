using System.Collections.Generic;
using System.Drawing;

namespace BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc
{
    /// <summary>
    /// Generador del format.c (programa C para la tijvm de la impresora TJX), uno por version de firmware
    /// (FormatCV2_9EInferiores, FormatCV3_0). Lo devuelve FachadaFormatC.getControl.
    /// </summary>
    public interface ITJX_ControlFormatc
    {
        void CrearFromatC(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, BRIRITOR.Editor.Domain.Base_Objects.Printer p, string directorio, Dictionary<string, string> dicVariables, List<BRIRITOR.Editor.Domain.BaseObject> coleccion = null, string file = null, Graphics gr = null);

        string devolverRutaFichero();
    }
}
