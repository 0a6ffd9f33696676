/*
 * Scales a bitmap to a requested size by drawing it onto a new bitmap of that size, leaving the
 * source untouched. One method sets the Graphics rendering modes explicitly, while the other keeps
 * the GDI+ defaults. Both log entry and exit through Log.
 */
using log4net;
using Neodynamic.WinControls.BarcodeProfessional;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Compression;
using BRIRITOR.Printer.API;
using BRIRITOR.Util;
using ObriDex;

namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        public Bitmap ResizeBitmap(Bitmap sourceBMP, int width, int height)
        {
            // be sure to dispose the resulting bitmap when you're done with it!

            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // The new bitmap uses the default 32bpp ARGB format, and the caller owns and must
            // dispose it. A width or height of zero or less makes the constructor throw an
            // ArgumentException.
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                // Bicubic interpolation blends neighbouring source pixels when scaling up or down.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
                // Aspect ratio is not kept, so a 200x100 source drawn at 50x50 comes out squashed.
                g.DrawImage(sourceBMP, 0, 0, width, height);
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return result;

        }

        public Bitmap ResizeBitmapSinTratar(Bitmap sourceBMP, int width, int height)
        {
            // be sure to dispose the resulting bitmap when you're done with it!

            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            Bitmap result = new Bitmap(width, height);
            // No rendering modes are set here, so the output can differ from ResizeBitmap for the
            // same input.
            using (Graphics g = Graphics.FromImage(result))
                g.DrawImage(sourceBMP, 0, 0, width, height);
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return result;

        }
    }
}
