/*
 * A user pairs a role, an avatar bitmap and a Permisos set, all supplied together through the
 * constructor.
 */
using System.Drawing;

namespace BRIRITOR.Editor.Domain.Permisos
{
    public class User
    {
        public tipoUsuario tipo { get; set; }
        public Bitmap avatar { get; set; }
        public Permisos permisos;
        public enum tipoUsuario
        {
            Administrador = 0,
            SuperUser = 1,
            User = 2
        }

        /// <summary>
        /// Keeps the given references as they are, so the caller's Permisos and Bitmap are shared,
        /// not copied.
        /// </summary>
        public User(Permisos permisos, Bitmap avatar, tipoUsuario tipo)
        {
            this.permisos = permisos;
            this.avatar = avatar;
            this.tipo = tipo;
        }
    }
}
