/*
 * Adds voice pick codes and predesigned shape images to the label canvas, checks the connected
 * printer's reported version, warns when the printer's IP collides with the PC's gateway or own
 * address, and slides the format-parameters panel shut. Each add follows the same path: a modal
 * dialog fills a domain object, ctrl.addListObject registers it and returns an id, and that id
 * fetches the rendered bitmap that canvas.AddItem places. Image variants first write a bitmap file
 * under C:/BRIRITOR/IMAGES/ and register an ImageAplink that carries its path. State shared across
 * methods lives in ctrl (machine, configuration, object collection) and in canvas.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Domain;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Net.Sockets;
using BRIRITOR.Editor.Domain.Base_Objects;
using GenericCanvas;
using BRIRITOR.Printer;
using BRIRITOR.Aplink.API;
using Microsoft.Win32;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using log4net;
using System.Reflection;
using log4net.Core;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        //--------------------------2011_04_22------------------------
        private void voicePickCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every method here opens and closes with paired INI/FIN debug entries. The entries
            // are built from the reflected type and method name, so they follow renames
            // automatically.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("voicePickCodeToolStripMenuItem_Click");
            // The new object starts at -1,-1. The image branch below places its canvas item from
            // this local object's position, not from frm.obj.
            BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink obj = new BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink();
            obj.PositionX = -1;
            obj.PositionY = -1;

            bool esMaquinaNueva = false;
            // This handler passes the raw new-machine flag to the dialog as its third argument.
            // btnAddVoicePicCode_Click instead passes a restriction flag derived from the
            // printer's version.
            esMaquinaNueva = ctrl.getMaquinaNuevaV2();

            BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.Voice_Pick_Code.frmVoicePickCode frm = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.Voice_Pick_Code.frmVoicePickCode(this.ctrl, obj, esMaquinaNueva);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();

            // Nothing is added unless the dialog closed through its save path. A cancel leaves the
            // canvas and the object list untouched.
            if (frm.salirYGuardar)
            {
                //audicode
                if (!frm.pEnviarComoImagen)
                {
                    obj = frm.obj;
                    // addListObject returns the id that keys the object in ctrl. The same id must
                    // be used to fetch the bitmap and to register the canvas item, so the two stay
                    // linked.
                    long r2_1 = ctrl.addListObject(obj, this.CreateGraphics(), Control.ctrlPrincipal.FieldTypes.Barcode);
                    Bitmap bmp2_1 = ctrl.getListObjectsBitmap(r2_1);
                    canvas.AddItem(r2_1, bmp2_1, (float)Convert.ToSingle(obj.PositionX), (float)Convert.ToSingle(obj.PositionY), obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false);

                }
                else
                {
                    //audicodecomoimage
                    BRIRITOR.Editor.Domain.ImageAplink imagenaplink = new BRIRITOR.Editor.Domain.ImageAplink();
                    imagenaplink.Name = frm.obj.Name;
                    // The formula string is built from the dialog's GTIN, lot and date values.
                    // getBitmap then draws it at the height entered in the dialog.
                    string formulaVoicePickCode = Core.Control.VoicePickCode.VoicePickCode.Compute(frm.pGtin, frm.pLote, frm.pDT);

                    Bitmap bmp = BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.getBitmap(Convert.ToInt16(frm.pAltura), formulaVoicePickCode);

                    // Scaling by 180/102.25 turns the bitmap from the stated 102.25 dpi into a
                    // pixel count at 180 dpi. For example, 409 px gives 409*180/102.25 = 720.
                    // Convert.ToInt16 rounds the result and throws above 32767.
                    int anchoMM = Convert.ToInt16(((bmp.Width * 180) / 102.25));//la imagen nos llega con 102.25dpi
                    int altoMM = Convert.ToInt16(((bmp.Height * 180) / 102.25));

                    // The Bitmap(Image, width, height) constructor resamples into a new bitmap of
                    // the computed size. That new bitmap replaces bmp for saving and for the size
                    // fields.
                    bmp = new Bitmap(bmp, anchoMM, altoMM);

                    // The file name uses the timestamp down to milliseconds, so uniqueness rests
                    // on no two images being saved in the same millisecond.
                    string name = DateTime.Now.ToString("ddMMyyHHmmssfff") + ".bmp";

                    imagenaplink.Path = Path.Combine("C:/BRIRITOR/IMAGES/", name);

                    // The file is written before the image object is registered, so the path the
                    // object carries already exists on disk.
                    bmp.Save(imagenaplink.Path);
                    // Actual and manual sizes are both set to the saved bitmap's pixel size, so
                    // the image starts at native size.
                    imagenaplink.ImgWidth = bmp.Width;
                    imagenaplink.ImgHeight = bmp.Height;
                    imagenaplink.ImgWidthManual = bmp.Width;
                    imagenaplink.ImgHeightManual = bmp.Height;
                    imagenaplink.Rotation = RotationAngle.Rotate_0;

                    long id = ctrl.addListObject(imagenaplink, this.CreateGraphics(), Control.ctrlPrincipal.FieldTypes.Image);

                    Bitmap bmp2 = ctrl.getListObjectsBitmap(id);

                    // Position, alignment and rotation come from the barcode object obj. The image
                    // object itself was given Rotate_0.
                    canvas.AddItem(id, bmp2, (float)Convert.ToSingle(obj.PositionX), (float)Convert.ToSingle(obj.PositionY), obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false);

                }

            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Same flow as the menu handler above. Here the dialog's third argument is a restriction
        /// flag worked out from the connected printer's version.
        /// </summary>
        private void btnAddVoicePicCode_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("btnAddVoicePicCode_Click");
            BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink obj = new BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink();
            obj.PositionX = -1;
            obj.PositionY = -1;

            // Comprobamos la versión de la impresora conectada
            // Si la máquina es una máquina nueva comprobamos que se cumpla con la restricción de la versión de la librería de impresión
            bool restriccionV1 = false;
            // Returns dot-split version parts, or null when the printer is unreachable,
            // unrecognised or gives no matching version.
            string[] versionMaquinaConectada = getVersionDeLaMaquina();
            bool esMaquinaNueva = ctrl.getMaquinaNuevaV2();
            // Cases: a version is known on a new machine → compare the first two parts; any old
            // machine → false; no version on a new machine → true; no version on an old machine →
            // false. A single-part version on a new machine leaves the flag false.
            if (versionMaquinaConectada != null)
            {
                if (esMaquinaNueva)
                {
                    if (versionMaquinaConectada.Length > 1)
                    {
                        // A non-numeric part makes Convert.ToInt16 throw, and nothing in this
                        // handler catches it.
                        Int16 a = Convert.ToInt16(versionMaquinaConectada[0].ToString());
                        int b = Convert.ToInt16(versionMaquinaConectada[1].ToString());
                        // Example: "2.10.3" gives a=2, b=10, so the restriction is on. "2.9" gives
                        // b=9 and "1.12" gives a=1, and both leave it off. "3.0" is past 2.10,
                        // so it turns it on.
                        if (a > 2 || (a == 2 && b >= 10)) { restriccionV1 = true; }
                        else { restriccionV1 = false; }
                    }
                }
                else
                {
                    restriccionV1 = false;
                }
            }
            else if (esMaquinaNueva) { restriccionV1 = true; } else { restriccionV1 = false; }

            // The computed restriction, not esMaquinaNueva, is passed to the dialog's constructor
            // here.
            BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.Voice_Pick_Code.frmVoicePickCode frm = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.Voice_Pick_Code.frmVoicePickCode(this.ctrl, obj, restriccionV1);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();

            if (frm.salirYGuardar)
            {

                //audicode
                if (!frm.pEnviarComoImagen)
                {

                    // In the barcode path the object returned by the dialog replaces the local
                    // one. Its own position and rotation are then used for the canvas item.
                    obj = frm.obj;
                    long r2 = ctrl.addListObject(obj, this.CreateGraphics(), Control.ctrlPrincipal.FieldTypes.Barcode);
                    Bitmap bmp2 = ctrl.getListObjectsBitmap(r2);
                    canvas.AddItem(r2, bmp2, (float)Convert.ToSingle(obj.PositionX), (float)Convert.ToSingle(obj.PositionY), obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false);

                }
                else
                {
                    //audicodecomoimage
                    BRIRITOR.Editor.Domain.ImageAplink imagenaplink = new BRIRITOR.Editor.Domain.ImageAplink();
                    imagenaplink.Name = frm.obj.Name;
                    string formulaVoicePickCode = Core.Control.VoicePickCode.VoicePickCode.Compute(frm.pGtin, frm.pLote, frm.pDT);

                    Bitmap bmp = BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.getBitmap(Convert.ToInt16(frm.pAltura), formulaVoicePickCode);

                    // Same 102.25→180 dpi rescale as in the menu handler; for example, a height of
                    // 409 px becomes 720.
                    int anchoMM = Convert.ToInt16(((bmp.Width * 180) / 102.25));//la imagen nos llega con 102.25dpi
                    int altoMM = Convert.ToInt16(((bmp.Height * 180) / 102.25));

                    bmp = new Bitmap(bmp, anchoMM, altoMM);

                    string name = DateTime.Now.ToString("ddMMyyHHmmssfff") + ".bmp";

                    imagenaplink.Path = Path.Combine("C:/BRIRITOR/IMAGES/", name);

                    bmp.Save(imagenaplink.Path);

                    // Only for the external printer type does the image also record its file as
                    // the original high-resolution path. Other printer types leave that property
                    // unset.
                    if (ctrl.machine.PRINTER_TYPE == Control.ctrlPrincipal.MachineTypes.Externo)
                    {
                        imagenaplink.ImagenOriginalHRPath = imagenaplink.Path;
                    }

                    imagenaplink.ImgWidth = bmp.Width;
                    imagenaplink.ImgHeight = bmp.Height;
                    imagenaplink.ImgWidthManual = bmp.Width;
                    imagenaplink.ImgHeightManual = bmp.Height;
                    imagenaplink.Rotation = RotationAngle.Rotate_0;

                    long id = ctrl.addListObject(imagenaplink, this.CreateGraphics(), Control.ctrlPrincipal.FieldTypes.Image);

                    Bitmap bmp2 = ctrl.getListObjectsBitmap(id);

                    canvas.AddItem(id, bmp2, (float)Convert.ToSingle(obj.PositionX), (float)Convert.ToSingle(obj.PositionY), obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false);

                }

            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// First pings the configured IP with a 1000 ms timeout. Then, by the upper-cased model
        /// name, it picks how to ask for the version: the Aplink Version command, or the TJX
        /// control library.
        /// </summary>
        private string[] getVersionDeLaMaquina()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("getVersionDeLaMaquina");
            bool EsTJXyEsHandFKEsperadaEnUDesignerV2 = false;
            if (ctrl.machine.PRINTER_IP != null)
            {
                int TimeOut = 1000;
                // Parse and Send are outside any try block. An unparsable address string or a ping
                // exception therefore propagates to the caller.
                System.Net.IPAddress ip = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(ip, TimeOut);
                // Any ping status other than Success returns null without opening a connection.
                if (reply.Status == IPStatus.Success)//si
                {
                    // "LC 735" must match the upper-cased name exactly, while the other models
                    // only need to appear inside it. These models report their version under the
                    // "BRIRITOR.Servidor.General" library.
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MULTIHEAD PRINTER") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MRX 735") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MR2") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("UVX 735") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("LC 735"))
                    {
                        try
                        {
                            // The printer connection uses ctrl's configured encoding, IP and port,
                            // with a 1000 ms timeout.
                            BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
                            printer.Encoding = ctrl.configuracion.getEncoding();
                            printer.IpAddress = ctrl.machine.PRINTER_IP;
                            printer.TcpPort = ctrl.machine.PRINTER_PORT;
                            printer.Timeout = 1000;
                            BRIRITOR.Aplink.API.Commands.VersionAnswer version = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);

                            // If no entry matches, execution leaves this block. It falls through
                            // to the second model check below and otherwise reaches the final
                            // return null.
                            for (int i = 0; i < version.Versions.Count; i++)
                            {
                                if (version.Versions[i].Library.ToString().Equals("BRIRITOR.Servidor.General"))
                                {
                                    EsTJXyEsHandFKEsperadaEnUDesignerV2 = true;
                                    return version.Versions[i].Version.Split('.');
                                }
                            }
                        }
                        catch (Exception e)
                        {

                            // In this group a communication error is only logged and returns null;
                            // the status label is left as it was.
                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                            return null;
                        }
                    }
                    else if (ctrl.machine.PMAQUINA.NAME.Contains("TJX"))
                    {
                        string bac = string.Empty;
                        // The third constructor argument is an empty string.
                        BRIRITOR.TJX.Control.TJXControl briritorTJXDLL = new BRIRITOR.TJX.Control.TJXControl(ctrl.machine.PRINTER_IP.ToString(), ctrl.machine.PRINTER_PORT, bac);

                        string VersionLibreria, VersionMaquina, VersionLenguaje;
                        // A return value of 0 is treated as success. Any other value yields null.
                        int respuesta = briritorTJXDLL.instancia.getVersionDeLaMaquina(ctrl.machine.PRINTER_IP.ToString(), out VersionLibreria, out VersionMaquina, out VersionLenguaje, true);
                        if (respuesta == 0)
                        {
                            // Unlike the Aplink branches, this array holds three whole version
                            // strings (library, machine, language), not the dot-separated parts of
                            // one version.
                            return new string[3] { VersionLibreria.ToString(), VersionMaquina.ToString(), VersionLenguaje.ToString() };

                        }
                        else
                        { return null; }

                    }
                    // This is a separate if, not an else-if. It applies to the second model group,
                    // excludes any name containing TJX, and reads the "Aplink Runtime" library's
                    // version.
                    if ((ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MULTIHEAD (X SERIE)") ||
                        ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("LCX") ||
                        ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MRX140") ||
                        ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MRX72") ||
                        ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("UVX-V2")) &&
                        !EsTJXyEsHandFKEsperadaEnUDesignerV2 && !ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TJX"))//en el caso de que seal maquinaX hace la consulta por codigo aplink
                    {
                        try
                        {
                            BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
                            printer.Encoding = ctrl.configuracion.getEncoding();
                            printer.IpAddress = ctrl.machine.PRINTER_IP;
                            printer.TcpPort = ctrl.machine.PRINTER_PORT;
                            printer.Timeout = 1000;

                            BRIRITOR.Aplink.API.Commands.VersionAnswer version = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);

                            for (int i = 0; i < version.Versions.Count; i++)
                            {
                                if (version.Versions[i].Library.Equals("Aplink Runtime"))
                                {
                                    return version.Versions[i].Version.Split('.');
                                }
                            }
                            // The command answered, but no "Aplink Runtime" entry was present.
                            return null;
                        }
                        catch (Exception e)
                        {

                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                            // On failure in this group, the status label shows "V-?" in dark red
                            // and the connected-machine picture's Tag is cleared. Execution then
                            // falls through to return null.
                            lblVersionDeLaMaquina.Text = "V-?";
                            lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
                            picMaquinaConectada.Tag = null;
                        }
                    }
                }
                else return null;
            }
            else return null;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Reached when the name matches neither model group, when the first group finds no
            // match, or after the second group's catch.
            return null;
        }

        /// <summary>
        /// Warns when the configured printer IP equals the PC's default gateway or one of its own
        /// addresses. In that case it opens the printer dialog and then rebuilds the canvas for
        /// whatever machine ctrl holds afterwards.
        /// </summary>
        public void verPuertaDeEnlacePredeterminada()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("verPuertaDeEnlacePredeterminada");
                if (ctrl.machine != null)
                {
                    BRIRITOR.Editor.Domain.Base_Objects.Printer maquinaVieja = ctrl.machine;
                    String defaultIPGateway = string.Empty;
                    string[] MiIp = ctrl.getLocalIPAddress();

                    // Every gateway of every interface that is up overwrites the same variable, so
                    // only the last one enumerated is compared. For example, with two adapters up
                    // whose gateways are A then B, only B is checked.
                    foreach (NetworkInterface f in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (f.OperationalStatus == OperationalStatus.Up)//si hay conexiones levantadas
                        {
                            foreach (GatewayIPAddressInformation d in f.GetIPProperties().GatewayAddresses)
                            {
                                defaultIPGateway = d.Address.ToString();
                            }
                        }
                    }


                    // With no gateway found, nothing is checked, even if the printer IP matches a
                    // local address.
                    if (defaultIPGateway != string.Empty)
                    {
                        bool miIPigualAlaImpresora = false;
                        for (int i = 0; i < MiIp.Length; i++)
                        {
                            // A null PRINTER_IP throws here; the outer catch logs it and the
                            // method ends.
                            if (maquinaVieja.PRINTER_IP.Equals(MiIp[i].ToString()))
                                miIPigualAlaImpresora = true;
                        }

                        // Either condition alone, gateway match or local-address match, triggers
                        // the warning.
                        if (maquinaVieja.PRINTER_IP.Equals(defaultIPGateway) | miIPigualAlaImpresora)
                        {
                            string Strings_VisibleError = string.Format(ctrl.Traductor("Frm_Mensaje_Gateway_same_ip"), maquinaVieja.PRINTER_NAME.ToUpper());
                            string Strings_VisibleError_PrinterName = string.Format(ctrl.Traductor("Frm_MensajeUnico_PrinterName"));
                            string Strings_VisibleError_PrinterModel = string.Format(ctrl.Traductor("Frm_MensajeUnico_PrinterModel"));
                            string Strings_VisibleError_PrinterIpAddres = string.Format(ctrl.Traductor("Frm_Print_IP_Address"));
                            // The message appends model (printer type), name and IP on separate
                            // lines after the translated warning text.
                            Strings_VisibleError += "\n\n" + Strings_VisibleError_PrinterModel + ": " + maquinaVieja.PRINTER_TYPE + "\n" + Strings_VisibleError_PrinterName + ": " + maquinaVieja.PRINTER_NAME + "\n" + Strings_VisibleError_PrinterIpAddres + ": " + maquinaVieja.PRINTER_IP;

                            frmMensajeUnicoOk frm_MensajeInformaPorUnica_1 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), Strings_VisibleError);
                            frm_MensajeInformaPorUnica_1.StartPosition = FormStartPosition.CenterScreen;
                            frm_MensajeInformaPorUnica_1.ShowDialog();
                            // The printer dialog gets the current machine and false. Everything
                            // after it reads ctrl.machine again, so changes made in the dialog
                            // drive the rebuilt canvas.
                            BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmNewPrinter frm = new Forms_Edicion.Formularios_Printer.frmNewPrinter(ctrl, maquinaVieja, false);
                            frm.ShowDialog();

                            // A fresh canvas is created for the last tab before the object tree,
                            // printer name and picture are refreshed.
                            CrearUnCanvasNuevo(tabsCanvas.TabCount - 1, "");
                            refrescarArbolObjetos();
                            PonerNombreImpresora();
                            CargarFotoImpresora(ctrl.machine.PMAQUINA.NAME);


                            double width = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));

                            double height = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));

                            // Zoom is reset to 100% before sizing, so SetSize works on the label's
                            // true dimensions. The format string is set before ResizeCanvas and
                            // RedrawCanvas run.
                            canvas.ZoomPct = 100;

                            canvas.SetSize(width, height);

                            canvas.Refresh();

                            canvas.formatoDelCanvas = ctrl.machine.PRINTER_TYPE.ToString();
                            canvas.ResizeCanvas();
                            canvas.RedrawCanvas();

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed, so the canvas stays in whatever state the
                // steps above reached.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        //------------------------------------------------------------------------------------------------------------------------------

        private void btnAddPredisenyImage_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("btnAddPredisenyImage_Click");
            // When the configuration asks for the position first, no image is created here. The
            // button is highlighted, the click mode is set to a predesigned image, and the rest of
            // the window is disabled. Otherwise the image is added at 0,0.
            if (configuracion.getPrimeroPosicionDelObjeto())
            {

                this.btnAddPredisenyImage.BackColor = Color.LightBlue;
                this.TypeObjectClcikMode = Control.ctrlPrincipal.FieldTypes.ImagePrediseny;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                Handle_btnAddPredisenyImage(0, 0);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// x and y are screen coordinates at the current zoom. On Aplink printers the chosen shape
        /// is forced to a fixed size; other printers keep its native pixels.
        /// </summary>
        private void Handle_btnAddPredisenyImage(float x, float y)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("Handle_btnAddPredisenyImage");
            Forms_Gestion.Formas.frmFormas frm = new Forms_Gestion.Formas.frmFormas(this.ctrl);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();

            if (frm.SaliryGuardar)
            {
                if (ctrl.machine.PRINTER_TYPE == Control.ctrlPrincipal.MachineTypes.Aplink)
                {
                    string path = frm.pRetorno;
                    BRIRITOR.Editor.Domain.ImageAplink imagenaplink = new BRIRITOR.Editor.Domain.ImageAplink();
                    string name = DateTime.Now.ToString("ddMMyyHHmmssfff") + ".bmp";
                    imagenaplink.Name = name;

                    // The chosen file is loaded and copied into a new Bitmap, then passed through
                    // BitmapConverter with ConversionAlgorithm.None. When pPasarPorProcesoBW is
                    // set, it is converted again.
                    Bitmap bmp = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap(new Bitmap(Image.FromFile(path)), BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None);
                    if (frm.pPasarPorProcesoBW)
                    {
                        bmp = new Bitmap(BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap(bmp, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None));
                    }
                    imagenaplink.Path = Path.Combine("C:/BRIRITOR/IMAGES/", name);
                    imagenaplink.Rotation = RotationAngle.Rotate_0;
                    // Both sides are fixed at 12 mm at 180 dpi: 12/25.4*180 = 85.04, which
                    // Convert.ToInt32 rounds to 85 px. Any shape is therefore stretched to 85×85.
                    int height = Convert.ToInt32((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12")) / 25.4) * 180);
                    int width = Convert.ToInt32((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12")) / 25.4) * 180);
                    Bitmap bmpTrimed = new Bitmap(bmp, new Size(width, height));
                    // Only the stored resolution changes to 96 dpi; the 85×85 pixel count stays
                    // the same.
                    bmpTrimed.SetResolution(96, 96);
                    bmpTrimed.Save(imagenaplink.Path);

                    imagenaplink.ImgWidth = bmpTrimed.Width;
                    imagenaplink.ImgHeight = bmpTrimed.Height;
                    imagenaplink.ImgWidthManual = bmpTrimed.Width;
                    imagenaplink.ImgHeightManual = bmpTrimed.Height;
                    // The source bitmap is disposed once the resized copy is saved. The sizes
                    // recorded on the object come from bmpTrimed.
                    bmp.Dispose();

                    //adaptamos la posicion medida por el boton de la pantalla a la del label     
                    x = ((x * 100) / canvas.ZoomPct);
                    y = ((y * 100) / canvas.ZoomPct);
                    // x and y were just divided by zoom. At ZoomPct 200, for example, a point at
                    // 300,120 becomes 150,60 in label coordinates, and those values are stored on
                    // the object and given to the canvas.
                    imagenaplink.PositionX = x;
                    imagenaplink.PositionY = y;
                    long r2_1 = ctrl.addListObject(imagenaplink, this.CreateGraphics(), Control.ctrlPrincipal.FieldTypes.Image);
                    // The Aplink branch takes the bitmap from the registered object's Bitmap
                    // property. The other branch uses getListObjectsBitmap.
                    Bitmap bmp2_1 = ctrl.getObject(r2_1).Bitmap;
                    canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Image, r2_1, bmp2_1, Convert.ToSingle(x), Convert.ToSingle(y), GenericCanvas.AnchorPoint.TopLeft, imagenaplink.Rotation.ToString(), false, false, true);

                }
                else
                {
                    string path = frm.pRetorno;
                    BRIRITOR.Editor.Domain.ImageAplink imagenaplink = new BRIRITOR.Editor.Domain.ImageAplink();
                    string name = DateTime.Now.ToString("ddMMyyHHmmssfff") + ".bmp";
                    imagenaplink.Name = name;

                    Bitmap bmp = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap(new Bitmap(Image.FromFile(path)), BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None);
                    if (frm.pPasarPorProcesoBW)
                    {
                        bmp = new Bitmap(BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap(bmp, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None));
                    }

                    imagenaplink.Path = Path.Combine("C:/BRIRITOR/IMAGES/", name);

                    // On non-Aplink printers the shape is saved at its loaded size, with no resize
                    // and no resolution change.
                    bmp.Save(imagenaplink.Path);

                    imagenaplink.ImgWidth = bmp.Width;
                    imagenaplink.ImgHeight = bmp.Height;
                    imagenaplink.ImgWidthManual = bmp.Width;
                    imagenaplink.ImgHeightManual = bmp.Height;
                    bmp.Dispose();
                    imagenaplink.Rotation = RotationAngle.Rotate_0;

                    //adaptamos la posicion medida por el boton de la pantalla a la del label     
                    x = ((x * 100) / canvas.ZoomPct);
                    y = ((y * 100) / canvas.ZoomPct);

                    long r2_1 = ctrl.addListObject(imagenaplink, this.CreateGraphics(), Control.ctrlPrincipal.FieldTypes.Image);
                    Bitmap bmp2_1 = ctrl.getListObjectsBitmap(r2_1);
                    // This AddItem call passes one more trailing false than the Aplink branch's
                    // call.
                    canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Image, r2_1, bmp2_1, Convert.ToSingle(x), Convert.ToSingle(y), GenericCanvas.AnchorPoint.TopLeft, imagenaplink.Rotation.ToString(), false, false, true, false);
                }
                // After either branch, the object tree and canvas are refreshed so the new image
                // shows in both.
                refrescarArbolObjetos();
                this.canvas.Refresh();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        //************************* Tools ***********************************

        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every mouse move over the form and only writes the two debug entries.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void picSacarparametrosFormato_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("picSacarparametrosFormato_Click");
            // Aligns the reopened panel's right edge with the button's right edge. For example, a
            // button at X 900 with width 16 and an initial panel width of 300 gives X = 616.
            posConfiguracionFormatoInicial.X = (picSacarparametrosFormato.Location.X - pnlConfiguracionFormatoWidthInicial) + picSacarparametrosFormato.Width;
            this.verParametrosFormato(this.strRutaFormato);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void picNoVerParametrosImpresoraFormato_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("picNoVerParametrosImpresoraFormato_Click");
            // Closes the panel with the sliding animation, then tells the canvas the
            // printer-parameters panel is no longer shown.
            noVerParametrosFormato(true);
            this.canvas.verPanelParametrosImpresora = false;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }



        //************************************* Formato ***********************************
        private void noVerParametrosFormato(bool esconderPorClick)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("noVerParametrosFormato");
            if (esconderPorClick)
            {
                // Each step narrows the panel by 15 px and moves it 15 px right, so its right edge
                // stays put while it shrinks. For example, 300 px takes 19 steps and ends at 15.
                // The width is not restored here.
                while (pnlConfiguracionFormato.Width > 16)
                {
                    pnlConfiguracionFormato.Width -= 15;
                    Point pos = new Point(pnlConfiguracionFormato.Location.X + 15, pnlConfiguracionFormato.Location.Y);
                    pnlConfiguracionFormato.Location = pos;
                    pnlConfiguracionFormato.Refresh();
                }
            }
            // Because the panel is hidden here, the later !Visible test always holds, and the
            // else-if depends only on the printer type.
            pnlConfiguracionFormato.Visible = false;

            // With no objects, the reopen button is hidden. With objects on a non-Aplink printer,
            // it is shown. With objects on an Aplink printer, it is left as it was.
            if (ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
            {
                picSacarparametrosFormato.Visible = false;
            }
            else if (!pnlConfiguracionFormato.Visible && this.ctrl.machine.PRINTER_TYPE != Control.ctrlPrincipal.MachineTypes.Aplink)
            {
                picSacarparametrosFormato.Visible = true;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

    }
}
