/*
 * Shows a fixed grid of four lanes, each with four picture slots and an ID label under every slot,
 * and fills it once from a dictionary of print heads. For each entry, the model name picks an
 * image resource and the port string picks the lane. The ink list is cut down to a single letter.
 * A lane fill method then puts the machine in the first slot whose picture box has no background
 * image, so the controls themselves hold the occupancy state. That makes the enumeration order of
 * the dictionary decide the final layout. Wide models also take the matching slot in the next
 * lane, labelled with the following key from devolverSiguienteCabezal. The constructor must build
 * the controls, clear the labels and then fill them, in that order. The only interaction
 * afterwards is the close picture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmModularPrinter
{
    /// <summary>
    /// Read-only view of a modular printer's layout: four lanes, each with four machine slots. All
    /// placement happens once, from the constructor.
    /// </summary>
    public class frmModularPrinterOrganizacion : Form
    {
        ctrlPrincipal ctrl;
        /// <summary>
        /// Keyed by head ID. Each value must hold at least three entries: model name at 0, ink list
        /// at 1 and port at 2. Its enumeration order decides which slot a machine takes. For wide
        /// models it also decides which ID counts as the next head.
        /// </summary>
        Dictionary<int, List<string>> dicMaquinas;

        private IContainer components = null;
        /// <summary>
        /// Bottom strip, 67 pixels high and docked to the bottom edge. It holds only the close
        /// picture.
        /// </summary>
        private Panel panel5;
        private PictureBox picCancelFormulario;
        /// <summary>
        /// Fills the client area above panel5. It holds panel1, which carries all four lanes and
        /// the scale labels.
        /// </summary>
        private Panel pnlContendor;
        /// <summary>
        /// Fixed 725 by 494 area at x = 47. Lanes, separators, vertical marks and scale labels are
        /// all placed on it by absolute coordinates.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Slot pictures follow the name pattern picMaquina{slot}Canvas{lane}. Every one is 99 by
        /// 81 with Zoom layout, so any resource image is scaled to fit. Slots 1 to 4 sit at x = 3,
        /// 108, 213 and 318, each 105 pixels apart.
        /// </summary>
        private PictureBox picMaquina2Canvas1;
        private PictureBox picMaquina3Canvas1;
        private PictureBox picMaquina4Canvas1;
        private PictureBox picMaquina1Canvas1;
        /// <summary>
        /// Black panels one pixel wide and 68 high at x = 38 inside panel1, one beside each lane.
        /// panel10 sits inside panel9 over the same area.
        /// </summary>
        private Panel panel11;
        private Panel panel9;
        private Panel panel10;
        private Panel panel8;
        private Panel panel7;
        /// <summary>
        /// Plain text labels down the left edge of panel1, between x = 32 and the lanes. Their
        /// texts are fixed numbers set at build time, and no code here changes them.
        /// </summary>
        private Label label7;
        private Label label8;
        private Label label5;
        private Label label6;
        private Label label3;
        private Label label4;
        private Label label2;
        private Label label1;
        /// <summary>
        /// The four lanes, each 582 by 105 at x = 69 and y = 4, 127, 257 and 384. Each holds its
        /// four slot pictures, its four ID labels and a large lane numeral.
        /// </summary>
        private Panel pnlCanvas4;
        private Panel pnlCanvas3;
        private Panel pnlCanvas2;
        private Panel pnlCanvas1;
        /// <summary>
        /// ID labels follow the name pattern lblMaquina{slot}Canvas{lane} and sit under their
        /// picture at y = 87 or 89. AutoSize is on, so they resize to fit the "ID: n" text.
        /// </summary>
        private Label lblMaquina4Canvas4;
        private Label lblMaquina3Canvas4;
        private PictureBox picMaquina4Canvas4;
        private Label lblMaquina2Canvas4;
        private PictureBox picMaquina3Canvas4;
        private Label lblMaquina1Canvas4;
        private PictureBox picMaquina2Canvas4;
        private PictureBox picMaquina1Canvas4;
        private Label lblMaquina4Canvas3;
        private Label lblMaquina3Canvas3;
        private PictureBox picMaquina4Canvas3;
        private Label lblMaquina2Canvas3;
        private PictureBox picMaquina3Canvas3;
        private Label lblMaquina1Canvas3;
        private PictureBox picMaquina2Canvas3;
        private PictureBox picMaquina1Canvas3;
        private Label lblMaquina4Canvas2;
        private Label lblMaquina3Canvas2;
        private Label lblMaquina2Canvas2;
        private Label lblMaquina1Canvas2;
        private PictureBox picMaquina1Canvas2;
        private PictureBox picMaquina2Canvas2;
        private PictureBox picMaquina3Canvas2;
        private PictureBox picMaquina4Canvas2;
        private Label lblMaquina4Canvas1;
        private Label lblMaquina3Canvas1;
        private Label lblMaquina2Canvas1;
        private Label lblMaquina1Canvas1;
        /// <summary>
        /// Large 48-point numerals "4", "3", "2" and "1" at x = 494, on the right of lanes 4, 3, 2
        /// and 1.
        /// </summary>
        private Label label11;
        private Label label10;
        private Label label9;
        private Label lbl1;
        /// <summary>
        /// Dashed Tomato-coloured lines at y = 111, 238 and 365. Each sits in the gap between two
        /// lanes.
        /// </summary>
        private Label label14;
        private Label label13;
        private Label label12;

        /// <summary>
        /// Everything is placed during construction, so the form is ready to show when new returns.
        /// lista is stored by reference, not copied, and devolverSiguienteCabezal enumerates that
        /// same object while placing wide machines. A null lista throws NullReferenceException from
        /// the first foreach, and no form is returned.
        /// </summary>
        public frmModularPrinterOrganizacion(ctrlPrincipal ctrl, Dictionary<int, List<string>> lista)
        {
            // Creates every control. The fill methods dereference those fields, so any call placed
            // above this line would throw NullReferenceException.
            InitializeComponent();
            this.ctrl = ctrl;
            this.dicMaquinas = lista;
            // The designer sets every ID label to "ID:1", so the labels are cleared before filling
            // and empty slots show no ID. If these two calls were swapped, the IDs just written
            // would be wiped.
            limpiarIDs();
            llenarMaquinasCreadas();
        }
        #region "Panels management"
        /// <summary>
        /// Turns all four lanes off and paints them dark grey (58, 58, 58) in place of their
        /// designer white.
        /// </summary>
        private void inhabilitarTodosLosPaneles()
        {
            // Disabling a panel also disables every child control inside it.
            pnlCanvas1.Enabled = false;
            pnlCanvas2.Enabled = false;
            pnlCanvas3.Enabled = false;
            pnlCanvas4.Enabled = false;

            pnlCanvas1.BackColor = Color.FromArgb(58, 58, 58);
            pnlCanvas2.BackColor = Color.FromArgb(58, 58, 58);
            pnlCanvas3.BackColor = Color.FromArgb(58, 58, 58);
            pnlCanvas4.BackColor = Color.FromArgb(58, 58, 58);
        }
        #endregion
        #region Loading created machines
        /// <summary>
        /// Clears all sixteen ID labels. The picture boxes need no clearing, because none gets a
        /// background image in the designer and the fill methods test exactly that.
        /// </summary>
        private void limpiarIDs()
        {
            // Labels are cleared one slot column at a time: these four are slot 1 of lanes 1 to 4,
            // the next four are slot 2, and so on.
            lblMaquina1Canvas1.Text = string.Empty;
            lblMaquina1Canvas2.Text = string.Empty;
            lblMaquina1Canvas3.Text = string.Empty;
            lblMaquina1Canvas4.Text = string.Empty;

            lblMaquina2Canvas1.Text = string.Empty;
            lblMaquina2Canvas2.Text = string.Empty;
            lblMaquina2Canvas3.Text = string.Empty;
            lblMaquina2Canvas4.Text = string.Empty;

            lblMaquina3Canvas1.Text = string.Empty;
            lblMaquina3Canvas2.Text = string.Empty;
            lblMaquina3Canvas3.Text = string.Empty;
            lblMaquina3Canvas4.Text = string.Empty;

            lblMaquina4Canvas1.Text = string.Empty;
            lblMaquina4Canvas2.Text = string.Empty;
            lblMaquina4Canvas3.Text = string.Empty;
            lblMaquina4Canvas4.Text = string.Empty;
        }
        /// <summary>
        /// Places each machine in the lane named by its port, "0" to "3" for lanes 1 to 4. A port
        /// outside that range, or a model not listed below, draws nothing and raises no error.
        /// </summary>
        private void llenarMaquinasCreadas()
        {
            // Machines are placed in dictionary enumeration order, so within a lane the first
            // machine enumerated takes slot 1.
            foreach (var item in dicMaquinas)
            {
                // Value[0] is already a string, so ToString returns it unchanged, and a null model
                // name throws here. Index 2 is read on the next line, so a list with fewer than
                // three entries throws ArgumentOutOfRangeException and the constructor fails.
                string modelo = item.Value[0].ToString();
                string puertoSELECT = item.Value[2].ToString();
                // Worked example: "[Black, Red]" loses its brackets and comma and becomes "Black
                // Red". The names then shrink to "B R", then "BR" once spaces go, and Substring(1,
                // 1) gives "R". Black and Blue both shrink to "B". A value that ends up shorter
                // than two characters, such as "[Black]", is kept as it is.
                string tintaCreada = item.Value[1].Replace("[", "");
                tintaCreada = tintaCreada.Replace("]", "");
                tintaCreada = tintaCreada.Replace(",", "");
                tintaCreada = tintaCreada.Replace("Black", "B");
                tintaCreada = tintaCreada.Replace("Red", "R");
                tintaCreada = tintaCreada.Replace("Green", "G");
                tintaCreada = tintaCreada.Replace("Blue", "B");
                // Spaces go last. By then each listed colour is one character, which makes the
                // index used below count colours.
                tintaCreada = tintaCreada.Replace(" ", "");
                // The guard is needed because Substring(1, 1) on a one-character string would
                // throw. An empty ink entry stays empty.
                if (tintaCreada.Length > 1)
                {
                    // Takes the second character. Example: "[Red, Green]" becomes "R G", then
                    // "RG", then "G". A name that is not listed keeps all its letters: "[Cyan,
                    // Red]" becomes "CyanR", so the result is "y".
                    tintaCreada = tintaCreada.Substring(1, 1);
                }

                // Model names are matched exactly, case and spaces included.
                switch (modelo)
                {
                    // Each model case differs only in the image resource it passes. A new model
                    // needs its own case with the same four-port switch, and the wide flag if it
                    // spans two lanes.
                    case "BICOLOR MRX 735":
                        // Ports are compared as strings, so "00" or " 0" match no case.
                        switch (puertoSELECT)
                        {
                            case "0":
                                // item.Key becomes the head ID shown under the slot, and
                                // tintaCreada is passed as the color argument.
                                llenarCanvas1(Properties.Resources.mrxBicolor, item.Key, tintaCreada);
                                break;
                            case "1":
                                llenarCanvas2(Properties.Resources.mrxBicolor, item.Key, tintaCreada);
                                break;
                            case "2":
                                llenarCanvas3(Properties.Resources.mrxBicolor, item.Key, tintaCreada);
                                break;
                            case "3":
                                llenarCanvas4(Properties.Resources.mrxBicolor, item.Key, tintaCreada);
                                break;
                            default:
                                break;
                        }
                        break;
                    // This model's image comes from the LCX_SEIKO resource. The case, the port
                    // mapping and the single-lane placement are the same as the others.
                    case "LCX72":
                        switch (puertoSELECT)
                        {
                            case "0":
                                llenarCanvas1(Properties.Resources.LCX_SEIKO, item.Key, tintaCreada);
                                break;
                            case "1":
                                llenarCanvas2(Properties.Resources.LCX_SEIKO, item.Key, tintaCreada);
                                break;
                            case "2":
                                llenarCanvas3(Properties.Resources.LCX_SEIKO, item.Key, tintaCreada);
                                break;
                            case "3":
                                llenarCanvas4(Properties.Resources.LCX_SEIKO, item.Key, tintaCreada);
                                break;
                            default:
                                break;
                        }
                        break;
                    case "MRX72":
                        switch (puertoSELECT)
                        {
                            case "0":
                                llenarCanvas1(Properties.Resources.Mrx_V2, item.Key, tintaCreada);
                                break;
                            case "1":
                                llenarCanvas2(Properties.Resources.Mrx_V2, item.Key, tintaCreada);
                                break;
                            case "2":
                                llenarCanvas3(Properties.Resources.Mrx_V2, item.Key, tintaCreada);
                                break;
                            case "3":
                                llenarCanvas4(Properties.Resources.Mrx_V2, item.Key, tintaCreada);
                                break;
                            default:
                                break;
                        }
                        break;
                    case "MR2 735":
                        switch (puertoSELECT)
                        {
                            case "0":
                                llenarCanvas1(Properties.Resources.MR2, item.Key, tintaCreada);
                                break;
                            case "1":
                                llenarCanvas2(Properties.Resources.MR2, item.Key, tintaCreada);
                                break;
                            case "2":
                                llenarCanvas3(Properties.Resources.MR2, item.Key, tintaCreada);
                                break;
                            case "3":
                                llenarCanvas4(Properties.Resources.MR2, item.Key, tintaCreada);
                                break;
                            default:
                                break;
                        }
                        break;
                    case "MRX 735":
                        switch (puertoSELECT)
                        {
                            case "0":
                                llenarCanvas1(Properties.Resources.MRX, item.Key, tintaCreada);
                                break;
                            case "1":
                                llenarCanvas2(Properties.Resources.MRX, item.Key, tintaCreada);
                                break;
                            case "2":
                                llenarCanvas3(Properties.Resources.MRX, item.Key, tintaCreada);
                                break;
                            case "3":
                                llenarCanvas4(Properties.Resources.MRX, item.Key, tintaCreada);
                                break;
                            default:
                                break;
                        }
                        break;
                    // Wide model. On ports 0 to 2 the true flag makes it take the same slot in the
                    // next lane as well. On port 3 no lane follows, so it is drawn in lane 4
                    // alone.
                    case "MRX 1435":
                        switch (puertoSELECT)
                        {
                            case "0":
                                // Worked example: if lane 2 slot 1 already holds a machine, this
                                // call skips lane 1 slot 1 even though it is free. It lands in
                                // slot 2 of lanes 1 and 2, and lane 1 slot 1 is left for a later
                                // single machine.
                                llenarCanvas1(Properties.Resources.MRX_1435, item.Key, tintaCreada, true);
                                break;
                            case "1":
                                llenarCanvas2(Properties.Resources.MRX_1435, item.Key, tintaCreada, true);
                                break;
                            case "2":
                                llenarCanvas3(Properties.Resources.MRX_1435, item.Key, tintaCreada, true);
                                break;
                            case "3":
                                llenarCanvas4(Properties.Resources.MRX_1435, item.Key, tintaCreada);
                                break;
                            default:
                                break;
                        }
                        break;
                    // Same wide handling as "MRX 1435".
                    case "MRX140":
                        switch (puertoSELECT)
                        {
                            case "0":
                                llenarCanvas1(Properties.Resources.MRX140, item.Key, tintaCreada, true);
                                break;
                            case "1":
                                llenarCanvas2(Properties.Resources.MRX140, item.Key, tintaCreada, true);
                                break;
                            case "2":
                                llenarCanvas3(Properties.Resources.MRX140, item.Key, tintaCreada, true);
                                break;
                            case "3":
                                llenarCanvas4(Properties.Resources.MRX140, item.Key, tintaCreada);
                                break;
                            default:
                                break;
                        }
                        break;
                    // Plain single-lane model using the UVX image, mapped the same way as the
                    // other single-lane models.
                    case "UVX 735":
                        switch (puertoSELECT)
                        {
                            case "0":
                                llenarCanvas1(Properties.Resources.UVX, item.Key, tintaCreada);
                                break;
                            case "1":
                                llenarCanvas2(Properties.Resources.UVX, item.Key, tintaCreada);
                                break;
                            case "2":
                                llenarCanvas3(Properties.Resources.UVX, item.Key, tintaCreada);
                                break;
                            case "3":
                                llenarCanvas4(Properties.Resources.UVX, item.Key, tintaCreada);
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Llena la maquina en el canvas numero 1
        /// </summary>
        /// <param name="img"></param> Imagen de la maquina
        /// <param name="id"></param> ID del cabezal
        /// <param name="color"></param> Si es color o no
        private void llenarCanvas1(Image img, int id, string color, bool mrx1436 = false)
        {
            // Slots fill left to right, and the first one with no background image gets the
            // machine. When all four are taken the machine is not drawn. With mrx1436 set, the
            // slot of lane 2 beside it must be free too, and the picture is copied into it. That
            // slot is labelled with the head ID that follows in dicMaquinas.
            if (picMaquina1Canvas1.BackgroundImage == null && (!mrx1436 || picMaquina1Canvas2.BackgroundImage == null))
            {
                // The label format "ID: n" has a space after the colon, unlike the "ID:1" text set
                // at build time.
                picMaquina1Canvas1.BackgroundImage = img;
                lblMaquina1Canvas1.Text = "ID: " + id;
                if (mrx1436)
                {
                    // The slot in lane 2 now has an image, so a machine sent to lane 2 later skips
                    // it and takes the next free slot.
                    picMaquina1Canvas2.BackgroundImage = img;
                    // Example: with keys 3, 5 and 8, a wide head 5 shows "ID: 5" in lane 1 and
                    // "ID: 8" in lane 2. If 5 is the last key, both labels read "ID: 5".
                    lblMaquina1Canvas2.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
            else if (picMaquina2Canvas1.BackgroundImage == null && (!mrx1436 || picMaquina2Canvas2.BackgroundImage == null))
            {
                // Reached when slot 1 is taken, or when the machine is wide and its partner slot
                // in lane 2 is taken.
                picMaquina2Canvas1.BackgroundImage = img;
                lblMaquina2Canvas1.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina2Canvas2.BackgroundImage = img;
                    lblMaquina2Canvas2.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
            else if (picMaquina3Canvas1.BackgroundImage == null && (!mrx1436 || picMaquina3Canvas2.BackgroundImage == null))
            {
                picMaquina3Canvas1.BackgroundImage = img;
                lblMaquina3Canvas1.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina3Canvas2.BackgroundImage = img;
                    lblMaquina3Canvas2.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
            else if (picMaquina4Canvas1.BackgroundImage == null && (!mrx1436 || picMaquina4Canvas2.BackgroundImage == null))
            {
                // Last option. If all four checks fail, the method returns with nothing drawn and
                // no error raised.
                picMaquina4Canvas1.BackgroundImage = img;
                lblMaquina4Canvas1.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina4Canvas2.BackgroundImage = img;
                    lblMaquina4Canvas2.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
        }
        /// <summary>
        /// Llena la maquina en el canvas numero 2
        /// </summary>
        /// <param name="img"></param> Imagen de la maquina
        /// <param name="id"></param> ID del cabezal
        /// <param name="color"></param> Si es color o no
        private void llenarCanvas2(Image img, int id, string color, bool mrx1436 = false)
        {
            // Same first-free-slot rule as lane 1. A wide machine here also fills the matching
            // slot in lane 3.
            if (picMaquina1Canvas2.BackgroundImage == null && (!mrx1436 || picMaquina1Canvas3.BackgroundImage == null))
            {
                // A wide machine from lane 1 may already occupy slots here, so lane 2 machines
                // fill whatever slots are left. Which slots those are depends on whether lane 1
                // entries were enumerated first.
                picMaquina1Canvas2.BackgroundImage = img;
                lblMaquina1Canvas2.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina1Canvas3.BackgroundImage = img;
                    // This writes into lane 3 before lane 3's own machines are placed, if they
                    // come later in enumeration order, and they will then skip this slot.
                    lblMaquina1Canvas3.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
            else if (picMaquina2Canvas2.BackgroundImage == null && (!mrx1436 || picMaquina2Canvas3.BackgroundImage == null))
            {
                picMaquina2Canvas2.BackgroundImage = img;
                lblMaquina2Canvas2.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina2Canvas3.BackgroundImage = img;
                    lblMaquina2Canvas3.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
            else if (picMaquina3Canvas2.BackgroundImage == null && (!mrx1436 || picMaquina3Canvas3.BackgroundImage == null))
            {
                picMaquina3Canvas2.BackgroundImage = img;
                lblMaquina3Canvas2.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina3Canvas3.BackgroundImage = img;
                    lblMaquina3Canvas3.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
            else if (picMaquina4Canvas2.BackgroundImage == null && (!mrx1436 || picMaquina4Canvas3.BackgroundImage == null))
            {
                picMaquina4Canvas2.BackgroundImage = img;
                lblMaquina4Canvas2.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina4Canvas3.BackgroundImage = img;
                    lblMaquina4Canvas3.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
        }
        /// <summary>
        /// Llena la maquina en el canvas numero 3
        /// </summary>
        /// <param name="img"></param> Imagen de la maquina
        /// <param name="id"></param> ID del cabezal
        /// <param name="color"></param> Si es color o no
        private void llenarCanvas3(Image img, int id, string color, bool mrx1436 = false)
        {
            // Same first-free-slot rule. A wide machine here also fills the matching slot in lane
            // 4.
            if (picMaquina1Canvas3.BackgroundImage == null && (!mrx1436 || picMaquina1Canvas4.BackgroundImage == null))
            {
                // Lane 3 slots may already hold wide machines from lane 2, and a wide machine here
                // claims the matching lane 4 slot as well.
                picMaquina1Canvas3.BackgroundImage = img;
                lblMaquina1Canvas3.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina1Canvas4.BackgroundImage = img;
                    lblMaquina1Canvas4.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
            else if (picMaquina2Canvas3.BackgroundImage == null && (!mrx1436 || picMaquina2Canvas4.BackgroundImage == null))
            {
                picMaquina2Canvas3.BackgroundImage = img;
                lblMaquina2Canvas3.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina2Canvas4.BackgroundImage = img;
                    lblMaquina2Canvas4.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
            else if (picMaquina3Canvas3.BackgroundImage == null && (!mrx1436 || picMaquina3Canvas4.BackgroundImage == null))
            {
                picMaquina3Canvas3.BackgroundImage = img;
                lblMaquina3Canvas3.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina3Canvas4.BackgroundImage = img;
                    lblMaquina3Canvas4.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
            else if (picMaquina4Canvas3.BackgroundImage == null && (!mrx1436 || picMaquina4Canvas4.BackgroundImage == null))
            {
                picMaquina4Canvas3.BackgroundImage = img;
                lblMaquina4Canvas3.Text = "ID: " + id;
                if (mrx1436)
                {
                    picMaquina4Canvas4.BackgroundImage = img;
                    // The last slot of lane 4 can only be taken here if it is still empty, so lane
                    // 4 machines enumerated earlier block this placement.
                    lblMaquina4Canvas4.Text = "ID: " + devolverSiguienteCabezal(id);
                }
            }
        }
        /// <summary>
        /// Llena la maquina en el canvas numero 4
        /// </summary>
        /// <param name="img"></param> Imagen de la maquina
        /// <param name="id"></param> ID del cabezal
        /// <param name="color"></param> Si es color o no
        private void llenarCanvas4(Image img, int id, string color)
        {
            // Lane 4 takes no wide flag because no lane follows it. A fifth machine sent here is
            // not drawn.
            if (picMaquina1Canvas4.BackgroundImage == null)
            {
                // Lane 4 slots can already carry wide machines from lane 3, in which case this
                // machine moves to the next empty slot.
                picMaquina1Canvas4.BackgroundImage = img;
                lblMaquina1Canvas4.Text = "ID: " + id;
            }
            else if (picMaquina2Canvas4.BackgroundImage == null)
            {
                picMaquina2Canvas4.BackgroundImage = img;
                lblMaquina2Canvas4.Text = "ID: " + id;
            }
            else if (picMaquina3Canvas4.BackgroundImage == null)
            {
                picMaquina3Canvas4.BackgroundImage = img;
                lblMaquina3Canvas4.Text = "ID: " + id;
            }
            else if (picMaquina4Canvas4.BackgroundImage == null)
            {
                picMaquina4Canvas4.BackgroundImage = img;
                lblMaquina4Canvas4.Text = "ID: " + id;
            }
        }
        #endregion
        #region "Eventos controles"
        /// <summary>
        /// Wired to the Click event of the close picture at build time. It is the only event
        /// handler on the form.
        /// </summary>
        private void picCancelFormulario_Click(object sender, EventArgs e)
        {
            // Closes the form. A form shown without ShowDialog is also disposed by Close, and its
            // controls with it.
            Close();
        }
        #endregion
        /// <summary>
        /// Returns the key that comes right after id in dicMaquinas enumeration order. When id is
        /// the last key or is absent, id itself is returned. Example: with keys 3, 5 and 8, id 5
        /// gives 8 and id 8 gives 8.
        /// </summary>
        private int devolverSiguienteCabezal(int id)
        {
            // Starting from id gives the fallback result when no later key is found, or when id is
            // not a key at all.
            int siguiente = id;
            // Set once the current key equals id, so that the next iteration knows it holds the
            // key to return.
            bool aux = false;
            foreach (var item in dicMaquinas)
            {
                // Tested before the key comparison, so the matching key itself is never returned.
                // Only the key enumerated after it can be.
                if (aux == true)
                {
                    siguiente = item.Key;
                    // Stops at the first key after the match, which keeps the result to the
                    // immediate neighbour and avoids enumerating the rest.
                    break;
                }
                if (id == item.Key)
                {
                    aux = true;
                }
            }
            return siguiente;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base.Dispose releases
            // the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The form is 800 by 600, with MinimumSize and MaximumSize both
        /// set to that value so it cannot be resized. It uses a tool-window border, does not show
        /// in the taskbar and opens centred on the screen. Every control uses absolute positions
        /// except panel5, docked to the bottom, and pnlContendor, docked to fill. Layout is
        /// suspended while properties are set and resumed at the end, so the controls are laid out
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel5 = new Panel();
            this.picCancelFormulario = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlContendor = new Panel();
            this.panel1 = new Panel();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.panel11 = new Panel();
            this.pnlCanvas4 = new Panel();
            this.lblMaquina4Canvas4 = new Label();
            this.label11 = new Label();
            this.lblMaquina3Canvas4 = new Label();
            this.picMaquina4Canvas4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMaquina2Canvas4 = new Label();
            this.picMaquina3Canvas4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMaquina1Canvas4 = new Label();
            this.picMaquina2Canvas4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina1Canvas4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel9 = new Panel();
            this.panel10 = new Panel();
            this.pnlCanvas3 = new Panel();
            this.lblMaquina4Canvas3 = new Label();
            this.label10 = new Label();
            this.lblMaquina3Canvas3 = new Label();
            this.picMaquina4Canvas3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMaquina2Canvas3 = new Label();
            this.picMaquina3Canvas3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMaquina1Canvas3 = new Label();
            this.picMaquina2Canvas3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina1Canvas3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel8 = new Panel();
            this.pnlCanvas2 = new Panel();
            this.lblMaquina4Canvas2 = new Label();
            this.lblMaquina3Canvas2 = new Label();
            this.lblMaquina2Canvas2 = new Label();
            this.lblMaquina1Canvas2 = new Label();
            this.picMaquina1Canvas2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina2Canvas2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina3Canvas2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina4Canvas2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.label9 = new Label();
            this.panel7 = new Panel();
            this.label7 = new Label();
            this.pnlCanvas1 = new Panel();
            this.lblMaquina4Canvas1 = new Label();
            this.lblMaquina3Canvas1 = new Label();
            this.lblMaquina2Canvas1 = new Label();
            this.lblMaquina1Canvas1 = new Label();
            this.lbl1 = new Label();
            this.picMaquina1Canvas1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina2Canvas1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina3Canvas1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina4Canvas1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.label8 = new Label();
            this.label1 = new Label();
            this.label5 = new Label();
            this.label2 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.panel5.SuspendLayout();
            ((ISupportInitialize)(this.picCancelFormulario)).BeginInit();
            this.pnlContendor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlCanvas4.SuspendLayout();
            ((ISupportInitialize)(this.picMaquina4Canvas4)).BeginInit();
            ((ISupportInitialize)(this.picMaquina3Canvas4)).BeginInit();
            ((ISupportInitialize)(this.picMaquina2Canvas4)).BeginInit();
            ((ISupportInitialize)(this.picMaquina1Canvas4)).BeginInit();
            this.panel9.SuspendLayout();
            this.pnlCanvas3.SuspendLayout();
            ((ISupportInitialize)(this.picMaquina4Canvas3)).BeginInit();
            ((ISupportInitialize)(this.picMaquina3Canvas3)).BeginInit();
            ((ISupportInitialize)(this.picMaquina2Canvas3)).BeginInit();
            ((ISupportInitialize)(this.picMaquina1Canvas3)).BeginInit();
            this.pnlCanvas2.SuspendLayout();
            ((ISupportInitialize)(this.picMaquina1Canvas2)).BeginInit();
            ((ISupportInitialize)(this.picMaquina2Canvas2)).BeginInit();
            ((ISupportInitialize)(this.picMaquina3Canvas2)).BeginInit();
            ((ISupportInitialize)(this.picMaquina4Canvas2)).BeginInit();
            this.pnlCanvas1.SuspendLayout();
            ((ISupportInitialize)(this.picMaquina1Canvas1)).BeginInit();
            ((ISupportInitialize)(this.picMaquina2Canvas1)).BeginInit();
            ((ISupportInitialize)(this.picMaquina3Canvas1)).BeginInit();
            ((ISupportInitialize)(this.picMaquina4Canvas1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.FromArgb(216, 216, 216);
            this.panel5.Controls.Add(this.picCancelFormulario);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(0, 494);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(784, 67);
            this.panel5.TabIndex = 79;
            // 
            // picCancelFormulario
            // 
            this.picCancelFormulario.BackgroundImage = Properties.Resources.cancel;
            this.picCancelFormulario.BackgroundImageLayout = ImageLayout.Zoom;
            this.picCancelFormulario.Location = new Point(727, 10);
            this.picCancelFormulario.Name = "picCancelFormulario";
            this.picCancelFormulario.Size = new Size(45, 45);
            this.picCancelFormulario.TabIndex = 76;
            this.picCancelFormulario.TabStop = false;
            this.picCancelFormulario.Click += new EventHandler(this.picCancelFormulario_Click);
            // 
            // pnlContendor
            // 
            this.pnlContendor.AllowDrop = true;
            this.pnlContendor.Controls.Add(this.panel1);
            this.pnlContendor.Dock = DockStyle.Fill;
            this.pnlContendor.Location = new Point(0, 0);
            this.pnlContendor.Name = "pnlContendor";
            this.pnlContendor.Size = new Size(784, 494);
            this.pnlContendor.TabIndex = 80;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Controls.Add(this.pnlCanvas4);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.pnlCanvas3);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.pnlCanvas2);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.pnlCanvas1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new Point(47, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(725, 494);
            this.panel1.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = Color.Tomato;
            this.label14.Location = new Point(78, 365);
            this.label14.Name = "label14";
            this.label14.Size = new Size(560, 16);
            this.label14.TabIndex = 19;
            this.label14.Text = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = Color.Tomato;
            this.label13.Location = new Point(78, 238);
            this.label13.Name = "label13";
            this.label13.Size = new Size(560, 16);
            this.label13.TabIndex = 18;
            this.label13.Text = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = Color.Tomato;
            this.label12.Location = new Point(78, 111);
            this.label12.Name = "label12";
            this.label12.Size = new Size(560, 16);
            this.label12.TabIndex = 17;
            this.label12.Text = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - ";
            // 
            // panel11
            // 
            this.panel11.BackColor = Color.Black;
            this.panel11.Location = new Point(38, 400);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(1, 68);
            this.panel11.TabIndex = 16;
            // 
            // pnlCanvas4
            // 
            this.pnlCanvas4.AllowDrop = true;
            this.pnlCanvas4.BackColor = Color.White;
            this.pnlCanvas4.Controls.Add(this.lblMaquina4Canvas4);
            this.pnlCanvas4.Controls.Add(this.label11);
            this.pnlCanvas4.Controls.Add(this.lblMaquina3Canvas4);
            this.pnlCanvas4.Controls.Add(this.picMaquina4Canvas4);
            this.pnlCanvas4.Controls.Add(this.lblMaquina2Canvas4);
            this.pnlCanvas4.Controls.Add(this.picMaquina3Canvas4);
            this.pnlCanvas4.Controls.Add(this.lblMaquina1Canvas4);
            this.pnlCanvas4.Controls.Add(this.picMaquina2Canvas4);
            this.pnlCanvas4.Controls.Add(this.picMaquina1Canvas4);
            this.pnlCanvas4.Location = new Point(69, 384);
            this.pnlCanvas4.Name = "pnlCanvas4";
            this.pnlCanvas4.Size = new Size(582, 105);
            this.pnlCanvas4.TabIndex = 1;
            // 
            // lblMaquina4Canvas4
            // 
            this.lblMaquina4Canvas4.AutoSize = true;
            this.lblMaquina4Canvas4.Location = new Point(358, 87);
            this.lblMaquina4Canvas4.Name = "lblMaquina4Canvas4";
            this.lblMaquina4Canvas4.Size = new Size(27, 13);
            this.lblMaquina4Canvas4.TabIndex = 31;
            this.lblMaquina4Canvas4.Text = "ID:1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Arial", 48F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.FromArgb(0, 32, 91);
            this.label11.Location = new Point(494, 12);
            this.label11.Name = "label11";
            this.label11.Size = new Size(66, 72);
            this.label11.TabIndex = 3;
            this.label11.Text = "4";
            // 
            // lblMaquina3Canvas4
            // 
            this.lblMaquina3Canvas4.AutoSize = true;
            this.lblMaquina3Canvas4.Location = new Point(249, 87);
            this.lblMaquina3Canvas4.Name = "lblMaquina3Canvas4";
            this.lblMaquina3Canvas4.Size = new Size(27, 13);
            this.lblMaquina3Canvas4.TabIndex = 30;
            this.lblMaquina3Canvas4.Text = "ID:1";
            // 
            // picMaquina4Canvas4
            // 
            this.picMaquina4Canvas4.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina4Canvas4.Location = new Point(318, 3);
            this.picMaquina4Canvas4.Name = "picMaquina4Canvas4";
            this.picMaquina4Canvas4.Size = new Size(99, 81);
            this.picMaquina4Canvas4.TabIndex = 25;
            this.picMaquina4Canvas4.TabStop = false;
            // 
            // lblMaquina2Canvas4
            // 
            this.lblMaquina2Canvas4.AutoSize = true;
            this.lblMaquina2Canvas4.Location = new Point(143, 87);
            this.lblMaquina2Canvas4.Name = "lblMaquina2Canvas4";
            this.lblMaquina2Canvas4.Size = new Size(27, 13);
            this.lblMaquina2Canvas4.TabIndex = 29;
            this.lblMaquina2Canvas4.Text = "ID:1";
            // 
            // picMaquina3Canvas4
            // 
            this.picMaquina3Canvas4.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina3Canvas4.Location = new Point(213, 3);
            this.picMaquina3Canvas4.Name = "picMaquina3Canvas4";
            this.picMaquina3Canvas4.Size = new Size(99, 81);
            this.picMaquina3Canvas4.TabIndex = 26;
            this.picMaquina3Canvas4.TabStop = false;
            // 
            // lblMaquina1Canvas4
            // 
            this.lblMaquina1Canvas4.AutoSize = true;
            this.lblMaquina1Canvas4.Location = new Point(34, 87);
            this.lblMaquina1Canvas4.Name = "lblMaquina1Canvas4";
            this.lblMaquina1Canvas4.Size = new Size(27, 13);
            this.lblMaquina1Canvas4.TabIndex = 28;
            this.lblMaquina1Canvas4.Text = "ID:1";
            // 
            // picMaquina2Canvas4
            // 
            this.picMaquina2Canvas4.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina2Canvas4.Location = new Point(108, 3);
            this.picMaquina2Canvas4.Name = "picMaquina2Canvas4";
            this.picMaquina2Canvas4.Size = new Size(99, 81);
            this.picMaquina2Canvas4.TabIndex = 27;
            this.picMaquina2Canvas4.TabStop = false;
            // 
            // picMaquina1Canvas4
            // 
            this.picMaquina1Canvas4.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina1Canvas4.Location = new Point(3, 3);
            this.picMaquina1Canvas4.Name = "picMaquina1Canvas4";
            this.picMaquina1Canvas4.Size = new Size(99, 81);
            this.picMaquina1Canvas4.TabIndex = 24;
            this.picMaquina1Canvas4.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.BackColor = Color.Black;
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Location = new Point(38, 275);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(1, 68);
            this.panel9.TabIndex = 15;
            // 
            // panel10
            // 
            this.panel10.BackColor = Color.Black;
            this.panel10.Location = new Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(1, 68);
            this.panel10.TabIndex = 14;
            // 
            // pnlCanvas3
            // 
            this.pnlCanvas3.AllowDrop = true;
            this.pnlCanvas3.BackColor = Color.White;
            this.pnlCanvas3.Controls.Add(this.lblMaquina4Canvas3);
            this.pnlCanvas3.Controls.Add(this.label10);
            this.pnlCanvas3.Controls.Add(this.lblMaquina3Canvas3);
            this.pnlCanvas3.Controls.Add(this.picMaquina4Canvas3);
            this.pnlCanvas3.Controls.Add(this.lblMaquina2Canvas3);
            this.pnlCanvas3.Controls.Add(this.picMaquina3Canvas3);
            this.pnlCanvas3.Controls.Add(this.lblMaquina1Canvas3);
            this.pnlCanvas3.Controls.Add(this.picMaquina2Canvas3);
            this.pnlCanvas3.Controls.Add(this.picMaquina1Canvas3);
            this.pnlCanvas3.Location = new Point(69, 257);
            this.pnlCanvas3.Name = "pnlCanvas3";
            this.pnlCanvas3.Size = new Size(582, 105);
            this.pnlCanvas3.TabIndex = 1;
            // 
            // lblMaquina4Canvas3
            // 
            this.lblMaquina4Canvas3.AutoSize = true;
            this.lblMaquina4Canvas3.Location = new Point(358, 89);
            this.lblMaquina4Canvas3.Name = "lblMaquina4Canvas3";
            this.lblMaquina4Canvas3.Size = new Size(27, 13);
            this.lblMaquina4Canvas3.TabIndex = 23;
            this.lblMaquina4Canvas3.Text = "ID:1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Arial", 48F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = Color.FromArgb(0, 32, 91);
            this.label10.Location = new Point(494, 18);
            this.label10.Name = "label10";
            this.label10.Size = new Size(66, 72);
            this.label10.TabIndex = 2;
            this.label10.Text = "3";
            // 
            // lblMaquina3Canvas3
            // 
            this.lblMaquina3Canvas3.AutoSize = true;
            this.lblMaquina3Canvas3.Location = new Point(249, 89);
            this.lblMaquina3Canvas3.Name = "lblMaquina3Canvas3";
            this.lblMaquina3Canvas3.Size = new Size(27, 13);
            this.lblMaquina3Canvas3.TabIndex = 22;
            this.lblMaquina3Canvas3.Text = "ID:1";
            // 
            // picMaquina4Canvas3
            // 
            this.picMaquina4Canvas3.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina4Canvas3.Location = new Point(318, 5);
            this.picMaquina4Canvas3.Name = "picMaquina4Canvas3";
            this.picMaquina4Canvas3.Size = new Size(99, 81);
            this.picMaquina4Canvas3.TabIndex = 17;
            this.picMaquina4Canvas3.TabStop = false;
            // 
            // lblMaquina2Canvas3
            // 
            this.lblMaquina2Canvas3.AutoSize = true;
            this.lblMaquina2Canvas3.Location = new Point(143, 89);
            this.lblMaquina2Canvas3.Name = "lblMaquina2Canvas3";
            this.lblMaquina2Canvas3.Size = new Size(27, 13);
            this.lblMaquina2Canvas3.TabIndex = 21;
            this.lblMaquina2Canvas3.Text = "ID:1";
            // 
            // picMaquina3Canvas3
            // 
            this.picMaquina3Canvas3.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina3Canvas3.Location = new Point(213, 5);
            this.picMaquina3Canvas3.Name = "picMaquina3Canvas3";
            this.picMaquina3Canvas3.Size = new Size(99, 81);
            this.picMaquina3Canvas3.TabIndex = 18;
            this.picMaquina3Canvas3.TabStop = false;
            // 
            // lblMaquina1Canvas3
            // 
            this.lblMaquina1Canvas3.AutoSize = true;
            this.lblMaquina1Canvas3.Location = new Point(34, 89);
            this.lblMaquina1Canvas3.Name = "lblMaquina1Canvas3";
            this.lblMaquina1Canvas3.Size = new Size(27, 13);
            this.lblMaquina1Canvas3.TabIndex = 20;
            this.lblMaquina1Canvas3.Text = "ID:1";
            // 
            // picMaquina2Canvas3
            // 
            this.picMaquina2Canvas3.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina2Canvas3.Location = new Point(108, 5);
            this.picMaquina2Canvas3.Name = "picMaquina2Canvas3";
            this.picMaquina2Canvas3.Size = new Size(99, 81);
            this.picMaquina2Canvas3.TabIndex = 19;
            this.picMaquina2Canvas3.TabStop = false;
            // 
            // picMaquina1Canvas3
            // 
            this.picMaquina1Canvas3.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina1Canvas3.Location = new Point(3, 5);
            this.picMaquina1Canvas3.Name = "picMaquina1Canvas3";
            this.picMaquina1Canvas3.Size = new Size(99, 81);
            this.picMaquina1Canvas3.TabIndex = 16;
            this.picMaquina1Canvas3.TabStop = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = Color.Black;
            this.panel8.Location = new Point(38, 143);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(1, 68);
            this.panel8.TabIndex = 14;
            // 
            // pnlCanvas2
            // 
            this.pnlCanvas2.AllowDrop = true;
            this.pnlCanvas2.BackColor = Color.White;
            this.pnlCanvas2.Controls.Add(this.lblMaquina4Canvas2);
            this.pnlCanvas2.Controls.Add(this.lblMaquina3Canvas2);
            this.pnlCanvas2.Controls.Add(this.lblMaquina2Canvas2);
            this.pnlCanvas2.Controls.Add(this.lblMaquina1Canvas2);
            this.pnlCanvas2.Controls.Add(this.picMaquina1Canvas2);
            this.pnlCanvas2.Controls.Add(this.picMaquina2Canvas2);
            this.pnlCanvas2.Controls.Add(this.picMaquina3Canvas2);
            this.pnlCanvas2.Controls.Add(this.picMaquina4Canvas2);
            this.pnlCanvas2.Controls.Add(this.label9);
            this.pnlCanvas2.Location = new Point(69, 127);
            this.pnlCanvas2.Name = "pnlCanvas2";
            this.pnlCanvas2.Size = new Size(582, 105);
            this.pnlCanvas2.TabIndex = 1;
            // 
            // lblMaquina4Canvas2
            // 
            this.lblMaquina4Canvas2.AutoSize = true;
            this.lblMaquina4Canvas2.Location = new Point(358, 87);
            this.lblMaquina4Canvas2.Name = "lblMaquina4Canvas2";
            this.lblMaquina4Canvas2.Size = new Size(27, 13);
            this.lblMaquina4Canvas2.TabIndex = 15;
            this.lblMaquina4Canvas2.Text = "ID:1";
            // 
            // lblMaquina3Canvas2
            // 
            this.lblMaquina3Canvas2.AutoSize = true;
            this.lblMaquina3Canvas2.Location = new Point(249, 87);
            this.lblMaquina3Canvas2.Name = "lblMaquina3Canvas2";
            this.lblMaquina3Canvas2.Size = new Size(27, 13);
            this.lblMaquina3Canvas2.TabIndex = 14;
            this.lblMaquina3Canvas2.Text = "ID:1";
            // 
            // lblMaquina2Canvas2
            // 
            this.lblMaquina2Canvas2.AutoSize = true;
            this.lblMaquina2Canvas2.Location = new Point(143, 87);
            this.lblMaquina2Canvas2.Name = "lblMaquina2Canvas2";
            this.lblMaquina2Canvas2.Size = new Size(27, 13);
            this.lblMaquina2Canvas2.TabIndex = 13;
            this.lblMaquina2Canvas2.Text = "ID:1";
            // 
            // lblMaquina1Canvas2
            // 
            this.lblMaquina1Canvas2.AutoSize = true;
            this.lblMaquina1Canvas2.Location = new Point(34, 87);
            this.lblMaquina1Canvas2.Name = "lblMaquina1Canvas2";
            this.lblMaquina1Canvas2.Size = new Size(27, 13);
            this.lblMaquina1Canvas2.TabIndex = 12;
            this.lblMaquina1Canvas2.Text = "ID:1";
            // 
            // picMaquina1Canvas2
            // 
            this.picMaquina1Canvas2.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina1Canvas2.Location = new Point(3, 3);
            this.picMaquina1Canvas2.Name = "picMaquina1Canvas2";
            this.picMaquina1Canvas2.Size = new Size(99, 81);
            this.picMaquina1Canvas2.TabIndex = 8;
            this.picMaquina1Canvas2.TabStop = false;
            // 
            // picMaquina2Canvas2
            // 
            this.picMaquina2Canvas2.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina2Canvas2.Location = new Point(108, 3);
            this.picMaquina2Canvas2.Name = "picMaquina2Canvas2";
            this.picMaquina2Canvas2.Size = new Size(99, 81);
            this.picMaquina2Canvas2.TabIndex = 11;
            this.picMaquina2Canvas2.TabStop = false;
            // 
            // picMaquina3Canvas2
            // 
            this.picMaquina3Canvas2.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina3Canvas2.Location = new Point(213, 3);
            this.picMaquina3Canvas2.Name = "picMaquina3Canvas2";
            this.picMaquina3Canvas2.Size = new Size(99, 81);
            this.picMaquina3Canvas2.TabIndex = 10;
            this.picMaquina3Canvas2.TabStop = false;
            // 
            // picMaquina4Canvas2
            // 
            this.picMaquina4Canvas2.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina4Canvas2.Location = new Point(318, 3);
            this.picMaquina4Canvas2.Name = "picMaquina4Canvas2";
            this.picMaquina4Canvas2.Size = new Size(99, 81);
            this.picMaquina4Canvas2.TabIndex = 9;
            this.picMaquina4Canvas2.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Arial", 48F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.FromArgb(0, 32, 91);
            this.label9.Location = new Point(494, 16);
            this.label9.Name = "label9";
            this.label9.Size = new Size(66, 72);
            this.label9.TabIndex = 1;
            this.label9.Text = "2";
            // 
            // panel7
            // 
            this.panel7.BackColor = Color.Black;
            this.panel7.Location = new Point(38, 20);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(1, 68);
            this.panel7.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(32, 471);
            this.label7.Name = "label7";
            this.label7.Size = new Size(34, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "287.2";
            // 
            // pnlCanvas1
            // 
            this.pnlCanvas1.AllowDrop = true;
            this.pnlCanvas1.BackColor = Color.White;
            this.pnlCanvas1.Controls.Add(this.lblMaquina4Canvas1);
            this.pnlCanvas1.Controls.Add(this.lblMaquina3Canvas1);
            this.pnlCanvas1.Controls.Add(this.lblMaquina2Canvas1);
            this.pnlCanvas1.Controls.Add(this.lblMaquina1Canvas1);
            this.pnlCanvas1.Controls.Add(this.lbl1);
            this.pnlCanvas1.Controls.Add(this.picMaquina1Canvas1);
            this.pnlCanvas1.Controls.Add(this.picMaquina2Canvas1);
            this.pnlCanvas1.Controls.Add(this.picMaquina3Canvas1);
            this.pnlCanvas1.Controls.Add(this.picMaquina4Canvas1);
            this.pnlCanvas1.Location = new Point(69, 4);
            this.pnlCanvas1.Name = "pnlCanvas1";
            this.pnlCanvas1.Size = new Size(582, 105);
            this.pnlCanvas1.TabIndex = 0;
            // 
            // lblMaquina4Canvas1
            // 
            this.lblMaquina4Canvas1.AutoSize = true;
            this.lblMaquina4Canvas1.Location = new Point(358, 87);
            this.lblMaquina4Canvas1.Name = "lblMaquina4Canvas1";
            this.lblMaquina4Canvas1.Size = new Size(27, 13);
            this.lblMaquina4Canvas1.TabIndex = 7;
            this.lblMaquina4Canvas1.Text = "ID:1";
            // 
            // lblMaquina3Canvas1
            // 
            this.lblMaquina3Canvas1.AutoSize = true;
            this.lblMaquina3Canvas1.Location = new Point(249, 87);
            this.lblMaquina3Canvas1.Name = "lblMaquina3Canvas1";
            this.lblMaquina3Canvas1.Size = new Size(27, 13);
            this.lblMaquina3Canvas1.TabIndex = 6;
            this.lblMaquina3Canvas1.Text = "ID:1";
            // 
            // lblMaquina2Canvas1
            // 
            this.lblMaquina2Canvas1.AutoSize = true;
            this.lblMaquina2Canvas1.Location = new Point(143, 87);
            this.lblMaquina2Canvas1.Name = "lblMaquina2Canvas1";
            this.lblMaquina2Canvas1.Size = new Size(27, 13);
            this.lblMaquina2Canvas1.TabIndex = 5;
            this.lblMaquina2Canvas1.Text = "ID:1";
            // 
            // lblMaquina1Canvas1
            // 
            this.lblMaquina1Canvas1.AutoSize = true;
            this.lblMaquina1Canvas1.Location = new Point(34, 87);
            this.lblMaquina1Canvas1.Name = "lblMaquina1Canvas1";
            this.lblMaquina1Canvas1.Size = new Size(27, 13);
            this.lblMaquina1Canvas1.TabIndex = 4;
            this.lblMaquina1Canvas1.Text = "ID:1";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new Font("Arial", 48F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.ForeColor = Color.FromArgb(0, 32, 91);
            this.lbl1.Location = new Point(494, 12);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(66, 72);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "1";
            // 
            // picMaquina1Canvas1
            // 
            this.picMaquina1Canvas1.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina1Canvas1.Location = new Point(3, 3);
            this.picMaquina1Canvas1.Name = "picMaquina1Canvas1";
            this.picMaquina1Canvas1.Size = new Size(99, 81);
            this.picMaquina1Canvas1.TabIndex = 0;
            this.picMaquina1Canvas1.TabStop = false;
            // 
            // picMaquina2Canvas1
            // 
            this.picMaquina2Canvas1.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina2Canvas1.Location = new Point(108, 3);
            this.picMaquina2Canvas1.Name = "picMaquina2Canvas1";
            this.picMaquina2Canvas1.Size = new Size(99, 81);
            this.picMaquina2Canvas1.TabIndex = 3;
            this.picMaquina2Canvas1.TabStop = false;
            // 
            // picMaquina3Canvas1
            // 
            this.picMaquina3Canvas1.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina3Canvas1.Location = new Point(213, 3);
            this.picMaquina3Canvas1.Name = "picMaquina3Canvas1";
            this.picMaquina3Canvas1.Size = new Size(99, 81);
            this.picMaquina3Canvas1.TabIndex = 2;
            this.picMaquina3Canvas1.TabStop = false;
            // 
            // picMaquina4Canvas1
            // 
            this.picMaquina4Canvas1.BackgroundImageLayout = ImageLayout.Zoom;
            this.picMaquina4Canvas1.Location = new Point(318, 3);
            this.picMaquina4Canvas1.Name = "picMaquina4Canvas1";
            this.picMaquina4Canvas1.Size = new Size(99, 81);
            this.picMaquina4Canvas1.TabIndex = 1;
            this.picMaquina4Canvas1.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(32, 384);
            this.label8.Name = "label8";
            this.label8.Size = new Size(34, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "215.5";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(32, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(19, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "0..";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(32, 344);
            this.label5.Name = "label5";
            this.label5.Size = new Size(34, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "215.4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(32, 91);
            this.label2.Name = "label2";
            this.label2.Size = new Size(28, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "71.8";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(32, 257);
            this.label6.Name = "label6";
            this.label6.Size = new Size(34, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "143.7";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(32, 127);
            this.label4.Name = "label4";
            this.label4.Size = new Size(28, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "71.9";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(32, 214);
            this.label3.Name = "label3";
            this.label3.Size = new Size(34, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "143.6";
            // 
            // frmModularPrinterOrganizacion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.pnlContendor);
            this.Controls.Add(this.panel5);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new Size(800, 600);
            this.MinimumSize = new Size(800, 600);
            this.Name = "frmModularPrinterOrganizacion";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.panel5.ResumeLayout(false);
            ((ISupportInitialize)(this.picCancelFormulario)).EndInit();
            this.pnlContendor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlCanvas4.ResumeLayout(false);
            this.pnlCanvas4.PerformLayout();
            ((ISupportInitialize)(this.picMaquina4Canvas4)).EndInit();
            ((ISupportInitialize)(this.picMaquina3Canvas4)).EndInit();
            ((ISupportInitialize)(this.picMaquina2Canvas4)).EndInit();
            ((ISupportInitialize)(this.picMaquina1Canvas4)).EndInit();
            this.panel9.ResumeLayout(false);
            this.pnlCanvas3.ResumeLayout(false);
            this.pnlCanvas3.PerformLayout();
            ((ISupportInitialize)(this.picMaquina4Canvas3)).EndInit();
            ((ISupportInitialize)(this.picMaquina3Canvas3)).EndInit();
            ((ISupportInitialize)(this.picMaquina2Canvas3)).EndInit();
            ((ISupportInitialize)(this.picMaquina1Canvas3)).EndInit();
            this.pnlCanvas2.ResumeLayout(false);
            this.pnlCanvas2.PerformLayout();
            ((ISupportInitialize)(this.picMaquina1Canvas2)).EndInit();
            ((ISupportInitialize)(this.picMaquina2Canvas2)).EndInit();
            ((ISupportInitialize)(this.picMaquina3Canvas2)).EndInit();
            ((ISupportInitialize)(this.picMaquina4Canvas2)).EndInit();
            this.pnlCanvas1.ResumeLayout(false);
            this.pnlCanvas1.PerformLayout();
            ((ISupportInitialize)(this.picMaquina1Canvas1)).EndInit();
            ((ISupportInitialize)(this.picMaquina2Canvas1)).EndInit();
            ((ISupportInitialize)(this.picMaquina3Canvas1)).EndInit();
            ((ISupportInitialize)(this.picMaquina4Canvas1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
