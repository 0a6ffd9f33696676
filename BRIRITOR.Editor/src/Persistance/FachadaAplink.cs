/*
 * Chooses, from a format version number, which reader-writer and which converter-and-sender
 * implementation callers receive, returning each through its interface so callers need not name a
 * concrete class. The class holds no state of its own; each call simply forwards to the chosen
 * class's Instance member.
 */
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    public static class FachadaAplink
    {
        public static ILecturaEscrituraAplinkUBF getControlLecturaEscritura(int version = -1)
        {
            // Version 2 selects the older reader-writer; 3, the default -1 and any unknown version
            // get V3.
            switch (version)
            {
                case 2:
                    return LecturaEscrituraAplinkUBF.Instance;
                case 3:
                    return LecturaEscrituraAplinkUBF_V3.Instance;
                default:
                    return LecturaEscrituraAplinkUBF_V3.Instance;
            }
        }
        /// <summary>
        /// The controller and printer are not used here; they are passed unchanged to whichever
        /// converter is chosen.
        /// </summary>
        public static IEscrituraConvertirUbYEnviarMRXCE getControlConvertirUbYEnviarMRXCE(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, Printer p, int version = -1)
        {
            // Same rule as above: only 2 selects the older converter.
            switch (version)
            {
                case 2:
                    return EscrituraConvertirUbYEnviarMRXCE.Instance(ctrl, p);
                case 3:
                    return EscrituraConvertirUbYEnviarMRXCE_V3.Instance(ctrl, p);
                default:
                    return EscrituraConvertirUbYEnviarMRXCE_V3.Instance(ctrl, p);
            }
        }
    }
}
