/*
 * Builds barcode bitmaps by passing the text and layout settings to the matching
 * API_Funciones_Barcode_TIJ creator, chosen by the symbology string, and defines two status enums.
 * Each branch follows the same order: create a label handle, read a Bitmap from it, then delete
 * the handle. If anything throws, the branch deletes the handle if one was created and returns the
 * Resources.ErrorCreacionCodigoDeBarras image. A symbology string that no case matches also
 * returns that image. The whole body runs under a static lock, so concurrent callers wait for one
 * another.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Drawing;
using BRIRITOR.TJX.Control.Properties;

namespace BRIRITOR.TJX.Control.Funciones_Versiones_TJX
{
    public static class AtributosComunesITJX
    {
        /// <summary>
        /// Static and private, so every call to SymbologiaBarcode, from any thread, takes this same
        /// lock and only one barcode is built at a time.
        /// </summary>
        private static object lockObj = new object();

        // Funcion Generica para Crear Codigos de Barras.
        public static Bitmap SymbologiaBarcode(string symbologia, StringBuilder textoBarcode, double y2, int pValorRotateTIJ, int pValorModeTIJ, int pValorBoxTIJ, float scaleTIJ, int pValorHrtTIJ)
        {
            // Everything, including the error returns inside the catch blocks, happens inside the
            // lock, so the lock is released on every exit path.
            lock (lockObj)
            {
                // Starts at Zero so each catch block can tell whether the creator returned a
                // handle that must still be deleted.
                IntPtr ptr = IntPtr.Zero;
                // This default is returned for any symbology string not matched below, and by the
                // outer catch.
                Bitmap image = Resources.ErrorCreacionCodigoDeBarras;

                try
                {
                    // Matching is exact, case-sensitive string equality; the first two labels are
                    // names with spaces around the dash, and the rest are numeric codes written as
                    // strings.
                    switch (symbologia)
                    {
                        /*****************1 EAN - 8 ***************/
                        case "EAN - 8":
                            try
                            {
                                // Convert.ToInt32 rounds y2 to the nearest integer with ties to
                                // even, e.g. 12.5 gives 12 and 13.5 gives 14. A value out of Int32
                                // range or NaN throws OverflowException, which the catch below
                                // turns into the error image.
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_ean(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, scaleTIJ, pValorHrtTIJ);
                                // The bitmap is read while the handle is still live; the handle is
                                // deleted only afterwards.
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                // The handle is deleted only if the creator had already returned a
                                // non-zero value; failures inside the creator call leave ptr at
                                // Zero and skip the delete.
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;

                        /*****************2 EAN - 13 ***************/
                        case "EAN - 13":
                            try
                            {
                                // Same call and arguments as the EAN - 8 branch, so both labels
                                // give identical output for the same text.
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_ean(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, scaleTIJ, pValorHrtTIJ);
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;

                        /*****************3 Data Matrix ***************/
                        case "71":
                            try
                            {
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_datamatrix(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, scaleTIJ, pValorHrtTIJ);
                                // Unlike most branches, Data Matrix passes 0 instead of 300 as the
                                // fourth argument when reading the bitmap.
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 0, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch (Exception)
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;


                        /*****************4 CODE 128***************/
                        case "20":
                            try
                            {
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_code128(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, scaleTIJ, pValorHrtTIJ);
                                // The only branch that passes 100 as the last bitmap argument
                                // instead of 0.
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 100);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;


                        /*****************5 CODE 39  ***************/
                        case "8":
                            try
                            {
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_code39(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, scaleTIJ, pValorHrtTIJ);
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;


                        /*****************6 Discrete 2 of 5 ***************/
                        case "3":
                            try
                            {
                                // The code25 creator takes two extra integers before the scale;
                                // this branch passes 3 and 0, and the Interleaved branch differs
                                // only by passing 7.
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_code25(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, 3, 0, scaleTIJ, pValorHrtTIJ);
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;


                        /*****************7 Interleaved Check Digit 2 of 5  ***************/
                        case "7":
                            try
                            {
                                // Identical to the Discrete branch except for the 7 in place of 3.
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_code25(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, 7, 0, scaleTIJ, pValorHrtTIJ);
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;


                        /*****************8 ITF-14 ***************/
                        case "89":
                            try
                            {
                                // ITF-14 uses 600 rather than 300 for both the creation and the
                                // bitmap call.
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_itf14(textoBarcode, 0, 0, 600, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, scaleTIJ, pValorHrtTIJ);
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 600, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                        /*****************9 PDF417 ***************/

                        case "51":
                            break;
                        /*********************10 QR Code  **************/
                        case "58":
                            try
                            {
                                // Only the QR branch scales the height first, e.g. y2 = 30 becomes
                                // 99.99 and rounds to 100. The change stays local because y2 is a
                                // by-value double parameter.
                                y2 = y2 * 3.333;
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_qr(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, scaleTIJ, pValorHrtTIJ);
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;

                        /***************11 UPC-A - 135  *****************/
                        case "135":
                            try
                            {
                                // UPC-A and UPC-E share zintlabel_upc and differ only in the
                                // integer passed before the scale, 34 here and 37 below.
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_upc(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, 34, scaleTIJ, pValorHrtTIJ);
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;

                        /***************UPC-E - 136  *****************/
                        case "136":
                            try
                            {

                                // Same as the UPC-A branch apart from passing 37.
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_upc(textoBarcode, 0, 0, 300, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, 37, scaleTIJ, pValorHrtTIJ);
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;

                        /***************GS1 DataBar Stacked Omni-directional 80  *****************/
                        case "80":
                            try
                            {

                                // Created with 600 but read back with 300, unlike ITF-14 which
                                // uses 600 for both.
                                ptr = API_Funciones_Barcode_TIJ.zintlabel_databar_stacked_omni(textoBarcode, 0, 0, 600, Convert.ToInt32(y2), pValorRotateTIJ, pValorModeTIJ, pValorBoxTIJ, scaleTIJ, pValorHrtTIJ);
                                image = API_Funciones_Barcode_TIJ.zintlabel_bitmap_get(ptr, 0, 0, 300, 0);
                                API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                            }
                            catch
                            {
                                if (ptr != IntPtr.Zero) API_Funciones_Barcode_TIJ.zintlabel_delete(ptr);
                                return Resources.ErrorCreacionCodigoDeBarras;
                            }
                            break;
                    }
                    // Holds the rendered bitmap, or the error resource if no case assigned one.
                    return image;
                }
                catch
                {
                    // Catches anything the inner handlers let through, such as an exception from
                    // zintlabel_delete inside a catch, and returns whatever image was last
                    // assigned.
                    return image;
                }
            }
        }

        /**** function para guardar el estado al pedir el status, se le pasa el estado en int y usando este enum se ponen los estados en texto aguardar por si se usa
        en el futuro **/
        public enum TJXStatusEnum
        {
            /// <summary>
            /// Base values run from 0 to 4; the alias lines below reuse them instead of adding new
            /// numbers.
            /// </summary>
            Error = 0,
            Unknown = 1,
            Printing = 2,
            Paused = 3,
            Loading = 4,
            // Los mismos estados con los nombres que usan los formularios
            Ready = Paused, TJXSTATUS_CONNECTED = Paused, Busy = Printing, Print = Printing, Run = Printing, TJXSTATUS_PRINTING = Printing,
            /// <summary>
            /// NoResponse and CommunicationError equal Error (0), Starting equals Loading (4), and
            /// SinInicializar equals Unknown (1).
            /// </summary>
            NoResponse = Error, CommunicationError = Error, Starting = Loading, SinInicializar = Unknown,
        }

        /// <summary>
        /// Eventos de LinkMasterHR_Print_Set para arrancar o parar la impresion
        /// </summary>
        public enum ImpresionEstadosEnum : uint
        {
            /// <summary>
            /// The values come from constants in API_Funciones_TIJ, so those constants have to fit
            /// in the uint underlying type.
            /// </summary>
            printing = API_Funciones_TIJ.TIJ_EV_START,
            stopped = API_Funciones_TIJ.TIJ_EV_STOP,
        }



    }
}
