/*
 * Hands out persistence components by version: the HRUBF reader/writer is always the shared
 * LecturaEscrituraHRUBF_V1 instance, while the MRXCE converter/sender is picked from two
 * implementations.
 */
using System;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;

namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    public static class FachadaHR
    {
        /// <summary>
        /// The version argument does not change the result; every call returns the same V1
        /// instance.
        /// </summary>
        public static ILecturaEscrituraHRUBF getControlLecturaEscritura(int version = -1)
        {
            return LecturaEscrituraHRUBF_V1.Instance;
        }

        public static IEscrituraConvertirUbYEnviarMRXCE getControlConvertirUbYEnviarMRXCE(ctrlPrincipal ctrl, Printer p, int version = -1)
        {
            switch (version)
            {
                case 2:  // Version inicial
                    return EscrituraConvertirUbYEnviarMRXCE.Instance(ctrl, p);
                case 3:  //Version más actual
                    return EscrituraConvertirUbYEnviarMRXCE_V3.Instance(ctrl, p);
                // Any other number, including the default -1, falls back to the V3 implementation.
                default:
                    return EscrituraConvertirUbYEnviarMRXCE_V3.Instance(ctrl, p);
            }
        }
    }
}
