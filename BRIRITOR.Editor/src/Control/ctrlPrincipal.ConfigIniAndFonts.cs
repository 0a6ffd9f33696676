/*
 * Reads a printer's settings into the shared machine object and provides helpers for label
 * building. These helpers trim the text band from a rendered barcode, find font names in the
 * registry, test whether a GDI font has a glyph for a character, ask a networked printer for its
 * server version, and pick a canvas width from the dongle state and printer model. Configuration
 * loading tries the newer config query first. If that query fails or returns no lines, it falls
 * back to the INI query, and both results are parsed by the same section-and-key rules. The
 * configuration, version and canvas methods all read the machine field for address, model or
 * settings.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using Microsoft.Win32;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Control
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class ctrlPrincipal
    {
        #region CONFIGURACION GENERAL <<
        /// <summary>
        /// Returns true when either query answers with code 0, however many keys were recognised,
        /// and false when no printer is available or both queries fail. pPrinter only supplies the
        /// IP address; every parsed value is written into the tij* groups of the machine field.
        /// Conversion errors aren't caught here, so they reach the caller, and any values set
        /// before the bad line stay in place.
        /// </summary>
        public bool CargarValoresConfigini(Printer pPrinter = null)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            bool ret = false;

            // With no argument the machine field is used; if that is null too, nothing is queried
            // and the method returns false.
            if (pPrinter == null)
            {
                pPrinter = this.machine;
            }

            if (pPrinter != null)
            {
                #region TJX
                // The connection is opened on port 9900 of the printer's address, and each query
                // below passes the same address again.
                TJXControl tjxcontrol = new TJXControl(pPrinter.PRINTER_IP.ToString(), 9900, "");
                ArrayList arrayle;
                // A return of 0 means success, and arrayle is then treated as one entry per
                // configuration line, with section headers and key=value lines mixed in order.
                int error = tjxcontrol.instancia.TraerConfigNew(pPrinter.PRINTER_IP.ToString(), out arrayle);
                if (error == 0)
                {
                    // Holds the current section header; it stays empty until the first header, so
                    // key lines that come before any header match no section and are ignored.
                    string datoTipo = string.Empty;

                    for (int i = 0; i < arrayle.Count; i++)
                    {
                        #region LAMP
                        // Any entry containing '[' anywhere becomes the current section. The
                        // checks below compare the whole entry case-insensitively, so "[lamp]"
                        // selects LAMP, but "[LAMP] " with a trailing space selects nothing and
                        // mutes the following keys until the next header.
                        if (arrayle[i].ToString().Contains("["))
                        {
                            datoTipo = arrayle[i].ToString();
                        }
                        // The header entry itself also reaches the switch, but splitting "[LAMP]"
                        // on '=' gives the single element "[LAMP]", which matches no case, so
                        // index 1 is never read for it.
                        if (datoTipo.ToUpper().Equals("[LAMP]"))
                        {
                            // The split is on every '=', and only the key at index 0 and the value
                            // at index 1 are used, so "a=b=c" keeps "b". Keys match exactly and
                            // case-sensitively, so "distance = 12" has the key "distance " and is
                            // skipped, while "distance=12" sets tijLamp.distance to 12.
                            string[] arrayLamp = arrayle[i].ToString().Split(new char[] { '=' });
                            switch (arrayLamp[0].ToString())
                            {
                                case "distance":
                                    // Convert.ToInt32 on a string follows the current culture and
                                    // throws FormatException for a fraction such as "1.5" or for
                                    // an empty value.
                                    machine.tijLamp.distance = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayLamp[1]));
                                    break;
                                case "offset":
                                    machine.tijLamp.offset = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayLamp[1]));
                                    break;
                                case "enabled":
                                    machine.tijLamp.enabled = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayLamp[1]));
                                    break;
                                case "pwmpower":
                                    // The device key "pwmpower" is stored in the pwm field.
                                    machine.tijLamp.pwm = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayLamp[1]));
                                    break;
                            }
                        }
                        #endregion
                        #region PRINT
                        // A given header can match only one of these section checks, so each key
                        // line updates at most one settings group.
                        if (datoTipo.ToUpper().Equals("[PRINT]"))
                        {
                            string[] arrayPrint = arrayle[i].ToString().Split(new char[] { '=' });
                            switch (arrayPrint[0].ToString())
                            {
                                case "horizres":
                                    machine.tijPrint.horizres = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayPrint[1]));
                                    break;
                                case "nozzle_col":
                                    machine.tijPrint.nozzle_col = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayPrint[1]));
                                    break;
                                case "rev_print":
                                    machine.tijPrint.rev_print = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayPrint[1]));
                                    break;
                                case "hs":
                                    machine.tijPrint.hs = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayPrint[1]));
                                    break;
                            }
                        }
                        #endregion
                        #region CELL
                        if (datoTipo.ToUpper().Equals("[CELL]"))
                        {
                            string[] arrayCell = arrayle[i].ToString().Split(new char[] { '=' });
                            switch (arrayCell[0].ToString())
                            {
                                case "mode":
                                    machine.tijCell.mode = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayCell[1]));
                                    break;
                                case "period":
                                    machine.tijCell.period = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayCell[1]));
                                    break;
                                // This "distance" key is the same name as in LAMP; the current
                                // section alone decides whether it lands in tijCell or tijLamp.
                                case "distance":
                                    machine.tijCell.distance = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayCell[1]));
                                    break;
                                case "input":
                                    machine.tijCell.input = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayCell[1]));
                                    break;
                            }
                        }
                        #endregion
                        #region BASETIME
                        if (datoTipo.ToUpper().Equals("[BASETIME]"))
                        {
                            string[] arrayBase = arrayle[i].ToString().Split(new char[] { '=' });
                            switch (arrayBase[0].ToString())
                            {
                                case "mode":
                                    machine.tijBasetime.mode = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayBase[1]));
                                    break;
                                case "speed":
                                    // Speed is the only value parsed as a double, so "12.5" keeps
                                    // its fraction; every other key must hold a whole number.
                                    double speed = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(arrayBase[1]));
                                    machine.tijBasetime.speed = speed;
                                    break;
                                case "enc_pulses":
                                    machine.tijBasetime.enc_pulses = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayBase[1]));
                                    break;
                                case "enc_length":
                                    machine.tijBasetime.enc_length = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayBase[1]));
                                    break;
                            }
                        }
                        #endregion
                        #region FIRING
                        if (datoTipo.ToUpper().Equals("[FIRING]"))
                        {
                            string[] arrayFiring = arrayle[i].ToString().Split(new char[] { '=' });
                            switch (arrayFiring[0].ToString())
                            {
                                case "pulsewidth":
                                    machine.tijFiring.pulsewidth = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                    break;
                                case "pulsewarming":
                                    machine.tijFiring.pulsewarming = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture("0"));
                                    break;
                                case "voltage":
                                    machine.tijFiring.voltage = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                    break;
                                case "warming":
                                    machine.tijFiring.warming = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                    break;
                                // The key is matched as spelled here, "frecuency", and stored in
                                // the frequency field.
                                case "frecuency":
                                    machine.tijFiring.frequency = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                    break;
                                case "spitting":
                                    machine.tijFiring.spitting = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                    break;

                            }
                        }
                        #endregion
                    }
                    // Success is set once the query answered with 0, even if no line matched a
                    // known section or key.
                    ret = true;
                }
                #endregion
                // The || short-circuits, so arrayle.Count is only read when the first query
                // returned 0. The fallback also runs when that query succeeded but returned no
                // lines; ret is already true in that case and stays true whatever the fallback
                // returns.
                if (error != 0 || arrayle.Count == 0)
                {
                    // no se cumple ningun condicional anterior veo si el cartucho soporta conf ini
                    error = tjxcontrol.instancia.TraerConfigIni(pPrinter.PRINTER_IP.ToString(), out arrayle);
                    // Only a fallback result of 0 sets ret here, so ret is false only when both
                    // queries fail.
                    if (error == 0)
                    {
                        string datoTipo = string.Empty;

                        // This pass follows the same section and key rules as the first, so both
                        // sources fill the same fields, and a key added to one list needs the same
                        // change in the other.
                        for (int i = 0; i < arrayle.Count; i++)
                        {
                            #region LAMP
                            if (arrayle[i].ToString().Contains("["))
                            {
                                datoTipo = arrayle[i].ToString();
                            }
                            if (datoTipo.ToUpper().Equals("[LAMP]"))
                            {
                                string[] arrayLamp = arrayle[i].ToString().Split(new char[] { '=' });
                                switch (arrayLamp[0].ToString())
                                {
                                    case "distance":
                                        machine.tijLamp.distance = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayLamp[1]));
                                        break;
                                    case "offset":
                                        machine.tijLamp.offset = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayLamp[1]));
                                        break;
                                    case "enabled":
                                        machine.tijLamp.enabled = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayLamp[1]));
                                        break;
                                    case "pwmpower":
                                        machine.tijLamp.pwm = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayLamp[1]));
                                        break;
                                }
                            }
                            #endregion
                            #region PRINT
                            if (datoTipo.ToUpper().Equals("[PRINT]"))
                            {
                                string[] arrayPrint = arrayle[i].ToString().Split(new char[] { '=' });
                                switch (arrayPrint[0].ToString())
                                {
                                    case "horizres":
                                        machine.tijPrint.horizres = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayPrint[1]));
                                        break;
                                    case "nozzle_col":
                                        machine.tijPrint.nozzle_col = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayPrint[1]));
                                        break;
                                    case "rev_print":
                                        machine.tijPrint.rev_print = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayPrint[1]));
                                        break;
                                    case "hs":
                                        machine.tijPrint.hs = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayPrint[1]));
                                        break;
                                }
                            }
                            #endregion
                            #region CELL
                            if (datoTipo.ToUpper().Equals("[CELL]"))
                            {
                                string[] arrayCell = arrayle[i].ToString().Split(new char[] { '=' });
                                switch (arrayCell[0].ToString())
                                {
                                    case "mode":
                                        machine.tijCell.mode = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayCell[1]));
                                        break;
                                    case "period":
                                        machine.tijCell.period = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayCell[1]));
                                        break;
                                    case "distance":
                                        machine.tijCell.distance = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayCell[1]));
                                        break;
                                    case "input":
                                        machine.tijCell.input = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayCell[1]));
                                        break;
                                }
                            }
                            #endregion
                            #region BASETIME
                            if (datoTipo.ToUpper().Equals("[BASETIME]"))
                            {
                                string[] arrayBase = arrayle[i].ToString().Split(new char[] { '=' });
                                switch (arrayBase[0].ToString())
                                {
                                    case "mode":
                                        machine.tijBasetime.mode = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayBase[1]));
                                        break;
                                    case "speed":
                                        double speed = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(arrayBase[1]));
                                        machine.tijBasetime.speed = speed;
                                        break;
                                    case "enc_pulses":
                                        machine.tijBasetime.enc_pulses = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayBase[1]));
                                        break;
                                    case "enc_length":
                                        machine.tijBasetime.enc_length = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayBase[1]));
                                        break;
                                }
                            }
                            #endregion
                            #region FIRING
                            if (datoTipo.ToUpper().Equals("[FIRING]"))
                            {
                                string[] arrayFiring = arrayle[i].ToString().Split(new char[] { '=' });
                                switch (arrayFiring[0].ToString())
                                {
                                    case "pulsewidth":
                                        machine.tijFiring.pulsewidth = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                        break;
                                    case "pulsewarming":
                                        machine.tijFiring.pulsewarming = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                        break;
                                    case "voltage":
                                        machine.tijFiring.voltage = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                        break;
                                    case "warming":
                                        machine.tijFiring.warming = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                        break;
                                    case "frecuency":
                                        machine.tijFiring.frequency = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                        break;
                                    case "spitting":
                                        machine.tijFiring.spitting = Convert.ToInt32(CambiarElSeparadorDeDecimalesPorElCulture(arrayFiring[1]));
                                        break;

                                }
                            }
                            #endregion
                        }
                        ret = true;
                    }
                }
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return ret;
        }
        #endregion

        #region UTIL <<
        /// <summary>
        /// Drops the bottom CHARGAP pixel rows, where the caption text sits, and returns them as a
        /// new bitmap. The input instance itself is returned when the symbology is excluded, when
        /// recortar is false, or when the bitmap is null. The caller can therefore get back either
        /// a fresh Bitmap or its own argument, and disposing the result disposes the input in the
        /// second case.
        /// </summary>
        public Bitmap recortarTextoBarcode(BarcodeFormulaAplink obj, Bitmap pBMPBarcodeConTexto, bool recortar, float barwidth)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // The symbology is compared as a string, so codes "80", "58" and "71" always keep
            // their bitmap whole, and a null SymbologyTIJ throws before anything else happens.
            if (!obj.SymbologyTIJ.Equals("80") &&
                !obj.SymbologyTIJ.Equals("58") &&
                !obj.SymbologyTIJ.Equals("71"))
            {
                if (recortar && pBMPBarcodeConTexto != null)
                {
                    #region Posicion x e y inicial
                    // The crop starts at the top-left corner and keeps the full width, so only
                    // rows at the bottom are removed.
                    int x;
                    int y = 0;
                    x = 0;
                    #endregion

                    #region Ancho y Alto a dibujar

                    int anchobitmap = pBMPBarcodeConTexto.Width;
                    int altoBitmap;
                    // 17 is the gap used for any bar width outside 2 to 6, including 0 and 7.
                    int CHARGAP = 17;
                    // Convert.ToInt32 on a float rounds to the nearest integer, with ties going to
                    // the even one. So 2.5 gives 2 and a gap of 15, 3.5 gives 4 and 22, and 4.4
                    // gives 4 and 22.
                    switch (Convert.ToInt32(barwidth))
                    {
                        case 2:
                            CHARGAP = 15;
                            break;
                        case 3:
                            CHARGAP = 17;
                            break;
                        case 4:
                            CHARGAP = 22;
                            break;
                        case 5:
                            CHARGAP = 26;
                            break;
                        case 6:
                            CHARGAP = 32;
                            break;
                    }
                    // Example: a bitmap 120 pixels high with bar width 5 keeps 120 - 26 = 94 rows.
                    // A height not greater than the gap gives an empty or negative rectangle,
                    // which Clone throws on.
                    altoBitmap = pBMPBarcodeConTexto.Height - CHARGAP;
                    #endregion
                    // genero un rectangulo de tamaño correspondiente al Width y High del bmp sin el texto.
                    return pBMPBarcodeConTexto.Clone(new System.Drawing.Rectangle(x, y, anchobitmap, altoBitmap), pBMPBarcodeConTexto.PixelFormat);
                }
            }
            // Only the unchanged-return path reaches this exit log, because the crop returns
            // early.
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return pBMPBarcodeConTexto;
        }

        public string CrearPdf()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            string ruta = string.Empty;
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return ruta;
        }
        #endregion

        #region Fuentes <<
        /// <summary>
        /// Returns a registry value name, not the value's data. It is the first name, compared
        /// case-insensitively, that contains the font argument. Example: "arial" matches "Arial
        /// (TrueType)", but "Arial Black (TrueType)" wins if GetValueNames lists it first. An empty
        /// argument matches the first entry. No match, or any exception, gives an empty string.
        /// </summary>
        public string GetFontFile(string font)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                // OpenSubKey without a writable flag opens read-only, so neither key is ever
                // modified.
                RegistryKey UserKey = Microsoft.Win32.Registry.LocalMachine;
                UserKey = UserKey.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Windows NT\\\\CurrentVersion\\\\Fonts");
                RegistryKey CurrentUserKey = Microsoft.Win32.Registry.CurrentUser;
                RegistryKey UserKeylocal = CurrentUserKey.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Windows NT\\\\CurrentVersion\\\\Fonts");
                // Both lists are read before any search. A missing per-user Fonts key gives an
                // empty per-user list, and a missing machine-wide key ends in the catch.
                string[] fuentes = UserKey.GetValueNames();
                UserKey.Close();
                string[] fuentesdefuente = UserKeylocal != null ? UserKeylocal.GetValueNames() : new string[0];
                if (UserKeylocal != null)
                {
                    UserKeylocal.Close();
                }

                // Machine-wide names are searched before per-user ones, so when both lists hold a
                // matching name, the machine-wide entry is returned.
                foreach (string f in fuentes)
                {
                    // A null font argument throws here, but only once a list has entries; the
                    // catch then turns it into an empty string.
                    if (f.ToUpper().Contains(font.ToUpper()))
                    {
                        return (f.ToString());
                    }
                }
                foreach (string f in fuentesdefuente)
                {
                    if (f.ToUpper().Contains(font.ToUpper()))
                    {
                        return (f.ToString());
                    }
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                // The full exception text is logged, and the empty result is the same as "not
                // found", so callers can't tell the two apart.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns true when the font maps c to a real glyph. The test runs on the device context
        /// of _PruebaFuenteCaracterBitmap, which is borrowed for the call and always handed back in
        /// the finally block.
        /// </summary>
        public bool FuenteSoportaEsteCaracter(char c, System.Drawing.Font font)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            IntPtr hdc = _PruebaFuenteCaracterBitmap.GetHdc();
            ushort[] glyphIndices = null;
            IntPtr hFont = IntPtr.Zero;
            IntPtr hFontAnterior = IntPtr.Zero;

            try
            {
                // ToHfont creates a new GDI font handle that this method owns and must delete
                // itself.
                hFont = font.ToHfont();

                // SelectObject hands back the font that was selected before, which is kept so the
                // device context can be restored afterwards.
                hFontAnterior = SelectObject(hdc, hFont);

                string requestedSubstitutionForDisplay = new string(c, 1);

                glyphIndices = new ushort[requestedSubstitutionForDisplay.Length];
                // Flag 1 asks GDI to mark a character with no glyph as 0xFFFF. The call's return
                // value isn't checked, and if nothing is written the array keeps its initial 0,
                // which reads as supported.
                GetGlyphIndices(hdc, requestedSubstitutionForDisplay, requestedSubstitutionForDisplay.Length, glyphIndices, 1);

            }
            finally
            {
                // The earlier font is put back before the new handle is deleted, because a GDI
                // object still selected into a device context must not be deleted.
                if (hFontAnterior != IntPtr.Zero)
                {
                    SelectObject(hdc, hFontAnterior);
                }
                if (hFont != IntPtr.Zero)
                {
                    EliminarObjetoGdi(hFont);
                }
                // The release sits in finally so the borrowed device context is returned even when
                // ToHfont or the glyph lookup throws; in that case the exception propagates and
                // the return line is never reached.
                _PruebaFuenteCaracterBitmap.ReleaseHdc(hdc);
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // The char literal converts to the ushort 0xFFFF, so any real glyph index gives true
            // and the missing-glyph marker gives false.
            return glyphIndices[0] != '\uffff';
        }

        /// <summary>
        /// Binds the gdi32 DeleteObject export under a local name; it returns true on success, and
        /// the call at 427 ignores that result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool EliminarObjetoGdi(IntPtr hObject);
        #endregion

        #region Ancho Canvas de acuerdo al modelo de impresora <<
        /// <summary>
        /// Returns the first four dot-separated parts of the "BRIRITOR.Servidor.General" version
        /// reported by the printer. It returns an empty string when the printer doesn't answer a
        /// ping, when its model isn't listed below, or when the version query fails. It returns
        /// "1.0" when anything outside the inner try throws, such as an IP that won't parse.
        /// </summary>
        public string TraerVersionImpresoraActual()
        {
            try
            {
                Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
                string version = string.Empty;
                // With no IP address set, no ping is sent and the empty version is returned.
                if (machine.PRINTER_IP != null)
                {

                    #region TIMEOUT PING

                    // The ping waits at most 700 ms, while the version query below allows 1000.
                    int timeout = 700;

                    #endregion
                    #region PING IP MACHINE (GET LA VERSION DE IMPRESORA)
                    System.Net.IPAddress ip = System.Net.IPAddress.Parse(machine.PRINTER_IP);
                    System.Net.NetworkInformation.Ping sender = new System.Net.NetworkInformation.Ping();
                    // Any ping status other than Success, including TimedOut, counts as offline
                    // and leaves the version empty.
                    bool online = sender.Send(ip, timeout).Status == System.Net.NetworkInformation.IPStatus.Success;
                    #endregion
                    if (online)
                    {
                        // Four model markers match as substrings of the upper-cased name, but "LC
                        // 735" must be the whole name. So "LC 735 PLUS" is not queried, while any
                        // name containing "MR2" is.
                        if (machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MULTIHEAD") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MRX 735") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MR2") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("UVX") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Equals("LC 735")
                            )
                        {
                            try
                            {
                                #region VERSION IMPRESORA
                                BRIRITOR.Aplink.API.Printer printerversion = new BRIRITOR.Aplink.API.Printer();
                                printerversion.Encoding = configuracion.getEncoding();
                                printerversion.IpAddress = machine.PRINTER_IP;
                                printerversion.TcpPort = machine.PRINTER_PORT;
                                printerversion.Timeout = 1000;
                                BRIRITOR.Aplink.API.Commands.VersionAnswer answer = new BRIRITOR.Aplink.API.Commands.Version().Send(printerversion);
                                // The loop doesn't stop at the first match, so if several entries
                                // report this library, the last one's version is kept.
                                for (int i = 0; i < answer.Versions.Count; i++)
                                {
                                    if (answer.Versions[i].Library.ToString().Equals("BRIRITOR.Servidor.General"))
                                    {
                                        string[] verSplit = answer.Versions[i].Version.Split(new char[] { '.' });
                                        version = (verSplit[0] + "." + verSplit[1] + "." + verSplit[2] + "." + verSplit[3]).ToString();
                                    }
                                }
                                #endregion
                            }
                            catch
                            {
                                version = string.Empty;
                            }
                        }
                    }
                }
                Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
                return version;
            }
            catch
            {
                return "1.0";
            }
        }

        /// <summary>
        /// Returns a two-element array whose second value is 10 on every path, and whose first
        /// value is the canvas width. Without a dongle the width is 1500. With a dongle, an Aplink
        /// printer whose name doesn't contain "LCX" gets 3000, and every other printer gets 1500.
        /// An exception gives 1000.
        /// </summary>
        public double[] controlarWidthCanvas()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            double[] canvasXYWH = new double[2];
            try
            {
                // getNoDongle(false) returning true selects the narrower width regardless of
                // printer type or model.
                if (getNoDongle(false))
                {
                    #region No tiene el dongle
                    canvasXYWH[0] = 1500;
                    canvasXYWH[1] = 10;
                    #endregion
                }
                else if (!getNoDongle(false))
                {
                    #region Tiene Dongle Act
                    if (machine.PRINTER_TYPE == MachineTypes.Aplink)
                    {
                        // The model test is an upper-cased substring check, so names such as
                        // "lcx-2" also get the narrower width. A null PMAQUINA or NAME throws here
                        // and ends in the catch.
                        if (!machine.PMAQUINA.NAME.ToUpper().Contains("LCX"))
                        {
                            #region Más de 2 pulgadas
                            canvasXYWH[0] = 3000; // 7 pulgadas 
                            canvasXYWH[1] = 10;
                            #endregion
                        }
                        else
                        {
                            #region Inferiores de 2 pulgadas
                            canvasXYWH[0] = 1500; // 3.5 pulgadas
                            canvasXYWH[1] = 10;
                            #endregion
                        }
                    }
                    else
                    {
                        #region Maquina tipo no Aplink
                        canvasXYWH[0] = 1500; //3.5 pulgadas  
                        canvasXYWH[1] = 10;
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    #region No determinado
                    canvasXYWH[0] = 1500; // 3.5 pulgadas 
                    canvasXYWH[1] = 10;
                    #endregion
                }
            }
            catch
            {
                #region No determinado
                // The exception path returns 1000, narrower than every width the other paths
                // produce, so a failure while checking never enlarges the canvas.
                canvasXYWH[0] = 1000;
                canvasXYWH[1] = 10;
                #endregion
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return canvasXYWH;
        }
        #endregion
    }
}
