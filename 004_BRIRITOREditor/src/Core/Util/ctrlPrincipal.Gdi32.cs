using System;
using System.Runtime.InteropServices;

namespace BRIRITOR.Editor.Control
{
    /// <summary>
    /// Declaraciones de gdi32 que usa FuenteSoportaEsteCaracter (ctrlPrincipal.19) para saber si una fuente
    /// tiene el glifo de un caracter.
    /// </summary>
    public partial class ctrlPrincipal
    {
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetGlyphIndicesW")]
        private static extern uint GetGlyphIndices(IntPtr hdc, string lpstr, int c, [Out] ushort[] pgi, uint fl);
    }
}
