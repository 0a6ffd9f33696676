/*
 * A grid picker for table size made of 90 boxes named pic00 to pic89, where the first digit is the
 * row (0 to 8) and the second is the column (0 to 9). Hovering a box first resets every box to
 * light grey, then paints orange the rectangle from pic00 to that box. Clicking a box raises
 * dibujarTaulaEvent with the chosen size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tables.frmTableAllergensControls {
    public partial class pnlAgregarTabla : UserControl {

        public event DibujarTaula dibujarTaulaEvent;
        public delegate void DibujarTaula(Int32 filas, Int32 columnas);

        private Int32 filas;
        private Int32 columnas;

        /// <summary>
        /// Filled once in the constructor with the PictureBox children of pnlPictures, so it
        /// depends on InitializeComponent having run first.
        /// </summary>
        private List<PictureBox> pictures = new List<PictureBox>();

        public pnlAgregarTabla() {
            InitializeComponent();
            for (Int32 i = 0; i < this.pnlPictures.Controls.Count; i++) {
                if (this.pnlPictures.Controls[i] is PictureBox) {
                    this.pictures.Add((PictureBox)this.pnlPictures.Controls[i]);
                }
            }
        }

        private void todosEnBlanco() {
            for (Int32 i = 0; i < this.pictures.Count; i++) {
                this.pictures[i].BackColor = Color.FromArgb(249, 249, 249);
            }
        }

        private void entrarEnCuadrado(object sender, EventArgs e) {
            this.todosEnBlanco();
            if (sender is PictureBox) {
                String nom = ((PictureBox)sender).Name;
                // The row and column are read from the control name, so "pic35" gives row 3 and
                // column 5.
                String fil = nom.Substring(3, 1);
                String col = nom.Substring(4, 1);
                for (Int32 i = 0; i < this.pictures.Count; i++) {
                    String fil2 = this.pictures[i].Name.Substring(3, 1);
                    String col2 = this.pictures[i].Name.Substring(4, 1);
                    if (Convert.ToInt16(fil) >= Convert.ToInt16(fil2) && Convert.ToInt16(col) >= Convert.ToInt16(col2)) {
                        this.pictures[i].BackColor = Color.Orange;
                    }
                }
            }
        }

        private void SeleccionarCuadrado_Click(object sender, EventArgs e) {
            if (sender is PictureBox) {
                String nom = ((PictureBox)sender).Name;
                nom = nom.Replace("pic", "");
                this.filas = Convert.ToInt16(nom.Substring(0, 1));
                this.columnas = Convert.ToInt16(nom.Substring(1, 1));
                // The digits are zero-based, so a click on pic35 reports 4 rows and 5 columns.
                this.filas++;
                this.columnas++;
                // The event is invoked directly, so a handler must be attached before the first
                // click.
                this.dibujarTaulaEvent(this.filas, this.columnas);
            }
        }
    }
}
