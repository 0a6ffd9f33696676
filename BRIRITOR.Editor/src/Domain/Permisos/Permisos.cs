/*
 * Holds one TipoPermiso level for each area of the program, from printing through updates and
 * languages, each settable on its own.
 */
namespace BRIRITOR.Editor.Domain.Permisos
{
    public class Permisos
    {
        public TipoPermiso perImprimir { get; set; }
        public TipoPermiso perEditarCodigosDeBarra { get; set; }
        public TipoPermiso perEditarVariables { get; set; }
        public TipoPermiso perEditarTurnos { get; set; }
        public TipoPermiso perEditarFormulas { get; set; }
        public TipoPermiso perCrearOEditarimpresoras { get; set; }
        public TipoPermiso perConfiguracionGeneral { get; set; }
        public TipoPermiso perUpdates { get; set; }
        public TipoPermiso perLanguages { get; set; }
        /// <summary>
        /// The values are explicit, and since 0 is Prevenir, every property of a newly created
        /// Permisos reads Prevenir until it is assigned.
        /// </summary>
        public enum TipoPermiso
        {
            Prevenir = 0,
            Prohibir = 1,
            Permitir = 2
        }

        public class Pass
        {
            private string passProhibir { get; set; }
            private string passPrevenir { get; set; }
            private string passPermitir { get; set; }
        }
    }
}
