/*
 * Lets the user pick a wve file by printer model, ink type and color, render the current label
 * with it through the HR render service, and pack the result into a zip. At construction the form
 * lists wve files whose names split into six '_' parts, groups them by the first part, and fills
 * the model combo. Choosing a model fills the ink combo, choosing an ink fills the color combo,
 * and choosing a color fills the grid with matching files. In the grid, the preview button renders
 * and shows the second returned image, and the apply button renders and then writes a bitmap, an
 * XML summary and a zip under C:/BRIRITOR/BITMAPS. Rendering stores its images and picolitre count
 * in public fields that later steps read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.EvnoriaHR;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.EvnoriaHR.Mensajes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.HR.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.EvnoriaHR
{
    public class frmHREvnoria : Form
    {
        /// <summary>
        /// Maps the first '_' part of each listed file name to the bare file names (no folder) that
        /// carry it. CargarFicheros fills it, and every combo handler and PedirPreviewAlRender read
        /// it.
        /// </summary>
        Dictionary<string, List<string>> dicModelosFicheros = new Dictionary<string, List<string>>();

        /// <summary>
        /// Display ink names found for the current model, each listed once; CargarComboTipoTinta
        /// rebuilds it.
        /// </summary>
        List<string> lstTintas = new List<string>();

        /// <summary>
        /// Folder that CargarFicheros actually listed. PedirPreviewAlRender copies the chosen file
        /// from here, so it must be the folder the names came from.
        /// </summary>
        string rutaFicherosListados = string.Empty;
       
        BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        /// <summary>
        /// Set by PedirPreviewAlRender from the first image the render service returns, rotated by
        /// 270 degrees; CrearFicherosParaEvnoria saves it as the .bmp.
        /// </summary>
        public Bitmap BitmapParaEvnoria = null;
        /// <summary>
        /// Second image returned by the render service, also rotated by 270 degrees; it is shown in
        /// picPreviewOndas and in the preview dialog.
        /// </summary>
        public Bitmap BitmapParaEvnoriaOndas = null;

        /// <summary>
        /// Picolitre count decoded from the last render status reply; crearXMLEvnoria writes it
        /// into the XML.
        /// </summary>
        public long GastosDePicolitros = 0;

        /// <summary>
        /// Label file path. Its name without extension names the .ubf that is read and the .json,
        /// .bmp, .xml and .zip that are produced.
        /// </summary>
        public string fileName = string.Empty;
        private IContainer components;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbPrinterType;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbInkType;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbColor;
        private System.Windows.Forms.Label lblPrinterType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picFoto;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel panel1;
        internal PictureBox picCancel;
        private System.Windows.Forms.DataGridView dgGrid;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.PictureBox picPreviewOndas;
 
        /// <summary>
        /// InitializeComponent must run first so the combos exist. ctrl must be set before
        /// llenarComboPrinterType, because LlenarModelos reads ctrl.machine and selecting a model
        /// raises handlers that use ctrl.
        /// </summary>
        public frmHREvnoria(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string fileName)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            ConfigurarIdiomas();
            this.fileName = fileName;
            llenarComboPrinterType();
        }

        public void ConfigurarIdiomas()
        {
        }

        /// <summary>
        /// Carga todos los ficheros cuyo nombre tiene seis partes separadas por '_'.
        /// 
        /// Mete en un diccionario que contiene por un lado el Modelo
        /// (la primera parte del nombre).
        /// 
        /// Y por otro todos los ficheros que haya de ese Modelo.
        /// </summary>
        private void CargarFicheros()
        {
            // Files are looked up first in the wve folder under the user profile.
            string userFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string rutaWve = userFolderPath + "\\BRIRITOR Designer\\BRIRITOR_HR_PC\\wve";
            string[] ficheros = null;
            try
            {
                // If the wve folder cannot be listed, the ph folder is listed instead. Later steps
                // copy from whichever folder was listed.
                ficheros = Directory.GetFiles(rutaWve);
                rutaFicherosListados = rutaWve;
            }
            catch
            {
                rutaFicherosListados = userFolderPath + "\\BRIRITOR Designer\\BRIRITOR_HR_PC\\pc\\data\\ph";
                // If this second listing also fails, the exception leaves CargarFicheros and
                // reaches the constructor.
                ficheros = Directory.GetFiles(rutaFicherosListados);
            }
            

            // Only names that split into exactly six parts are kept; a_b_c_d_e_f.wve is added
            // under key "a". A failure on one name is swallowed and the loop moves on. The
            // dictionary is not cleared here, so each call adds to what earlier calls loaded.
            for (int i = 0; i < ficheros.Length; i++)
            {
                try
                {
                    string[] nombre = Path.GetFileName(ficheros[i]).Split('_');
                    if (nombre.Length == 6)
                    {
                        string modelo = nombre[0];

                        if (dicModelosFicheros.ContainsKey(modelo))
                        {
                            dicModelosFicheros[modelo].Add(Path.GetFileName(ficheros[i]).ToString());
                        }
                        else
                        {
                            List<string> lst = new List<string>();
                            lst.Add(Path.GetFileName(ficheros[i]).ToString());
                            dicModelosFicheros.Add(modelo, lst);
                        }                    
                    }                   
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Llena los modelos en el comboBox
        /// </summary>
        private void LlenarModelos()
        {
            cmbPrinterType.Items.Clear();
            // Only keys "1024" and "508" produce an item, so other models in the dictionary are
            // not offered. Items appear in the dictionary's enumeration order.
            foreach (KeyValuePair<string, List<string>> item in dicModelosFicheros)
            {
                switch (item.Key)
                {
                    case "1024":
                        cmbPrinterType.Items.Add("HRX GS10");
                        break;
                    case "508":
                        cmbPrinterType.Items.Add("HRX GS05");
                        break;
                }
            }
            // Without a machine nothing is selected, so the ink and color combos stay disabled
            // until the user picks a model.
            if (ctrl.machine != null)
            {
                // With two or more items, the machine name picks a fixed index: item 0 for GS10
                // and item 1 for GS05, and any other name selects nothing. With one item, that
                // item is selected. Setting SelectedIndex raises
                // cmbPrinterType_SelectedIndexChanged, which loads the inks and the picture.
                if (cmbPrinterType.Items.Count > 1)
                {
                    if(ctrl.machine.PMAQUINA.NAME.Equals("HRX GS10"))
                    {
                        cmbPrinterType.SelectedIndex = 0;
                    }

                    if (ctrl.machine.PMAQUINA.NAME.Equals("HRX GS05"))
                    {
                        cmbPrinterType.SelectedIndex = 1;
                    }
                }
                else if (cmbPrinterType.Items.Count > 0)
                {
                    cmbPrinterType.SelectedIndex = 0;
                }
            }
        }

        public void llenarComboPrinterType()
        {
            // CargarFicheros must run first, because LlenarModelos only reads the dictionary it
            // fills.
            CargarFicheros();
            LlenarModelos();
        }

        public void CargarComboTipoTinta(string modelo)
        {
            cmbColor.Items.Clear();
            cmbColor.Enabled = false;
            lstTintas.Clear();
            // Throws if modelo is not a key. TraerModeloSeleccionado only yields the keys that
            // LlenarModelos offered.
            List<string> ficheros = dicModelosFicheros[modelo];
            for (int i = 0; i < ficheros.Count; i++)
            {
                string[] nombre = ficheros[i].ToString().Split('_');
                // The first three characters of part 2 are the ink code: i10 is shown as OIL and
                // i11 as UVI, each added once, and other codes are skipped. Part 2 needs at least
                // three characters, or the exception leaves this method.
                string tinta = nombre[2].Substring(0,3);
                switch (tinta)
                {
                    case "i10":
                        if(!lstTintas.Contains("OIL"))
                            lstTintas.Add("OIL");
                        break;
                    case "i11":
                        if (!lstTintas.Contains("UVI"))
                            lstTintas.Add("UVI");
                        break;
                }              
            }
            cmbInkType.Items.Clear();

            // The ink combo is enabled only when at least one known ink code was found.
            for (int i = 0; i < lstTintas.Count; i++)
            {
                cmbInkType.Items.Add(lstTintas[i].ToString());
                cmbInkType.Enabled = true;
            }
        }

        public void CargarImagen(string modelo)
        {
            // Shows the picture for the model key; any other key, including an empty one, gets the
            // general image.
            switch(modelo)
            {
                case "508":
                    picFoto.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.HRX_GS05;
                    break;
                case "1024":
                    picFoto.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.HRX_GS10;
                    break;
                default:
                    picFoto.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.BRIRITOR;
                    break;
            }
        }


        /// <summary>
        /// Traduce del valor VISUAL que le estamos mostrando al Usuario, al valor real que hay que buscar en los
        /// ficheros de Formato de Onnda.
        /// </summary>
        /// <returns></returns>
        private string TraerModeloSeleccionado()
        {
            // Reverses the mapping in LlenarModelos, turning the shown name back into the
            // dictionary key. Any other text gives an empty string. SelectedItem must not be null.
            string modeloSeleccionado = string.Empty;

            switch (cmbPrinterType.SelectedItem.ToString())
            {
                case "HRX GS10":
                    modeloSeleccionado = "1024";
                    break;
                case "HRX GS05":
                    modeloSeleccionado = "508";
                    break;
            }

            return modeloSeleccionado;
        }
        

        private void cmbPrinterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both dependent combos are cleared first, so a new model never leaves the previous
            // model's inks or colors on show.
            cmbInkType.Items.Clear();
            cmbInkType.Enabled = false;
            cmbColor.Items.Clear();
            cmbColor.Enabled = false;
            string modeloSeleccionado = TraerModeloSeleccionado();
            CargarComboTipoTinta(modeloSeleccionado);
            CargarImagen(modeloSeleccionado);
        }

        private void cmbInkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbColor.Items.Clear();
            cmbColor.Enabled = false;
            // Requires a selected ink. A display name outside OIL and UVI leaves valorTipoTinta
            // empty, so no file matches below.
            string tipoTinta = cmbInkType.SelectedItem.ToString();
            string valorTipoTinta = string.Empty;
            switch (tipoTinta)
            {
                case "OIL":
                    valorTipoTinta = "i10";
                    break;
                case "UVI":
                    valorTipoTinta = "i11";
                    break;
            }

            // For each file of the model, characters 3 to 8 of part 2 are six hex color digits, so
            // part 2 needs at least nine characters. FromHtml turns "#FF0000" into an unnamed
            // color whose Name is the ARGB hex "ffff0000". That name, added once, is the text the
            // color combo holds.
            List<string> ficheros = dicModelosFicheros[TraerModeloSeleccionado()];
            for (int i = 0; i < ficheros.Count; i++)
            {
                string[] nombre = ficheros[i].ToString().Split('_');
                string tinta = nombre[2].Substring(0, 3);
                string color = nombre[2].Substring(3, 6);
                if (tinta.Equals(valorTipoTinta))
                {
                    Color c = ColorTranslator.FromHtml("#" + color);
                    if (!cmbColor.Items.Contains(c.Name))
                    {
                        cmbColor.Items.Add(c.Name);
                    }
                }
            }
            // Enabled even when no file of this ink added a color.
            cmbColor.Enabled = true;
        }

        /// <summary>
        /// Repinta el comboBox de colores, para que muestre los colores correspondientes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index comes when there is no item to draw, so nothing is painted.
            if (e.Index < 0)
            {
                return;
            }

            // Get the color name from the items collection
            Color c = ColorTranslator.FromHtml("#" + cmbColor.Items[e.Index].ToString());

            // fill the rectangle for the retire one colors name
            using (SolidBrush b = new SolidBrush(Color.WhiteSmoke))
            {
                e.Graphics.FillRectangle(b, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            }

            // Paint the new color text
            using (SolidBrush bc = new SolidBrush(c))
            {
                // Each entry's text is drawn in its own color over a WhiteSmoke background, so the
                // list previews the colors.
                e.Graphics.DrawString(cmbColor.Items[e.Index].ToString(), e.Font, bc, e.Bounds);
            }
        }

        private void cmbColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                List<string> ficherosSeleccionados = new List<string>();
                List<string> ficheros = dicModelosFicheros[TraerModeloSeleccionado()];

                string valorTipoTinta = string.Empty;
                string valorColor = string.Empty;
                string tipoTinta = cmbInkType.SelectedItem.ToString();
                switch (tipoTinta)
                {
                    case "OIL":
                        valorTipoTinta = "i10";
                        break;
                    case "UVI":
                        valorTipoTinta = "i11";
                        break;
                }
                valorColor = cmbColor.SelectedItem.ToString();
                

                // The combo text "ffff0000" loses its first two characters, the alpha, and becomes
                // "FF0000". With ink i10 the target is "I10FF0000", compared without regard to
                // case against all of part 2. Part 2 therefore must hold nothing beyond the ink
                // code and the color.
                for (int i = 0; i < ficheros.Count; i++)
                {
                    string tipoEstudiado = ficheros[i].Split('_')[2].ToUpper();
                    string tipoBuscado = valorTipoTinta.ToUpper() + valorColor.ToUpper().Substring(2);

                    if (tipoEstudiado.Equals(tipoBuscado))
                    {
                        ficherosSeleccionados.Add(ficheros[i]);
                    }
                }
                // The grid is rebuilt even when nothing matched, leaving columns and no rows. Any
                // failure above, such as no ink selected, leaves the grid as it was.
                CargarFicherosEnLaGrid(ficherosSeleccionados);
            }
            catch
            {
                
            }
        }

        private void SetFontAndColors()
        {
            dgGrid.DefaultCellStyle.Font = new Font("Tahoma", 12);
            
            dgGrid.DefaultCellStyle.ForeColor = Color.FromArgb(0, 32, 91);
            dgGrid.DefaultCellStyle.BackColor = Color.White;
            dgGrid.DefaultCellStyle.SelectionForeColor = Color.White;
            dgGrid.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 32, 91);
        }

        private void InsertarColumnas()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.BackColor = Color.LightBlue;
            style.ForeColor = Color.DarkOliveGreen;
            style.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            style.Alignment = DataGridViewContentAlignment.BottomRight;
            dgGrid.ColumnHeadersDefaultCellStyle = style;

            // Six text columns at indexes 0 to 5, then two button columns at 6 and 7.
            // dgGrid_CellMouseDown acts on those fixed indexes, and dgGrid_CellPainting finds the
            // button columns by their translated Name.
            dgGrid.Columns.Add("modelo", ctrl.Traductor("Frm_Evnoria_HR_Model"));
            dgGrid.Columns.Add("tinta", ctrl.Traductor("Frm_Evnoria_HR_Ink_Type"));
            dgGrid.Columns.Add("color", ctrl.Traductor("Frm_Evnoria_HR_Color"));
            dgGrid.Columns.Add("nivelGota", ctrl.Traductor("Frm_Evnoria_HR_Dop_Level"));
            dgGrid.Columns.Add("frecuencia", ctrl.Traductor("Frm_Evnoria_HR_Frenquency"));
            dgGrid.Columns.Add("fecha", ctrl.Traductor("Frm_Evnoria_HR_Ink_Type"));

            DataGridViewButtonColumn columnaVerWve = new DataGridViewButtonColumn();
            columnaVerWve.Name = ctrl.Traductor("Frm_Evnoria_HR_Preview");
            dgGrid.Columns.Add(columnaVerWve);

            DataGridViewButtonColumn columnaAplicarWve = new DataGridViewButtonColumn();
            columnaAplicarWve.Name = ctrl.Traductor("Frm_Evnoria_HR_Apply");
            dgGrid.Columns.Add(columnaAplicarWve);
        }

        private void CargarFicherosEnLaGrid(List<string> lstFicherosSeleccionados)
        {
            SetFontAndColors();

            // Rows and columns are both cleared and the columns added again, so every call starts
            // from an empty grid.
            dgGrid.Rows.Clear();
            dgGrid.Columns.Clear();

            dgGrid.BackgroundColor = Color.FromArgb(249, 249, 249);

            InsertarColumnas();

            for (int i = 0; i < lstFicherosSeleccionados.Count; i++)
            {
                // ".wve" is removed before splitting, so part 5 ends with digits and not the
                // extension. Part 5 needs at least eight characters: the first four, the next two
                // and the next two are joined with '/'.
                string[] split = lstFicherosSeleccionados[i].Replace(".wve", "").Split('_');
                string tinta = split[2].Substring(0, 3);
                string color = split[2].Substring(3, 6);
                string fecha = split[5].Substring(0, 4) + '/' + split[5].Substring(4, 2) + '/' + split[5].Substring(6, 2);

                // Cell order follows column order. Parts 3 and 4 are stored as they are, prefixes
                // included, which PedirPreviewAlRender relies on when it matches file names.
                dgGrid.Rows.Add(split[0].ToString(), tinta, color, split[3], split[4], fecha);
            }
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns six hex digits into a Color. Each pair is parsed as a byte into L, A and B, passed
        /// through an inverse cube curve, scaled, multiplied by a 3x3 matrix, gamma-encoded,
        /// clamped and rounded. Throws if the string has fewer than six characters or holds non-hex
        /// digits.
        /// </summary>
        public System.Drawing.Color lab2rgb(string formatoColor)
        {
            double r;
            double g;
            double b;

            double L = int.Parse(formatoColor.Substring(0, 2), System.Globalization.NumberStyles.HexNumber); ;
            double A = int.Parse(formatoColor.Substring(2, 2), System.Globalization.NumberStyles.HexNumber); ;
            double B = int.Parse(formatoColor.Substring(4, 2), System.Globalization.NumberStyles.HexNumber); ;

            // Because each pair is parsed as a 0-255 byte, A and B are never negative here, so Fx
            // is always at least F and Fz at most F.
            double F = (L + 16.0) / 116.0;
            double Fx = A / 500.0 + F;
            double Fz = F - B / 200.0;
          
            // Each value is cubed when its cube is above 0.008856; otherwise the linear branch is
            // used, and 0.13793103448275862 is 16/116. For "000000", F is 16/116, its cube is
            // about 0.00262, and the linear branch gives 0.
            if (Math.Pow(F, 3) > 0.008856)
            {
                F = Math.Pow(F, 3);
            }
                
            else
            {
                F = (F - 0.13793103448275862) / 7.787;
            }
                
            if (Math.Pow(Fx, 3) > 0.008856)
            {
                Fx = Math.Pow(Fx, 3);
            }
              
            else
            {
                Fx = (Fx - 0.13793103448275862) / 7.787;
            }
               
                
                
            if (Math.Pow(Fz, 3) > 0.008856)
            {
                Fz = Math.Pow(Fz, 3);
            }
                
            else
            {
                Fz = (Fz - 0.13793103448275862) / 7.787;
            }
                

            // The values are scaled by 96.422, 100 and 82.521 and then divided by 100 again, so
            // the matrix below sees Fx times 0.96422, F, and Fz times 0.82521.
            double Y = 96.422 * Fx;
            double X = 100.0 * F;
            double Z = 82.521 * Fz;
            Fx = Y / 100;       
            F = X / 100;         
            Fz = Z / 100;          

            // Linear matrix step. After it, a channel above 0.0031308 becomes 1.055 times c to the
            // power 1/2.4 minus 0.055, and a smaller channel becomes 12.92 times c.
            r = Fx * 3.2406 + F * -1.5372 + Fz * -0.4986;        
            g = Fx * -0.9689 + F * 1.8758 + Fz * 0.0415;         
            b = Fx * 0.0557 + F * -0.204 + Fz * 1.057;          
            


            if (r > 0.0031308)   
            {
                r = 1.055 * Math.Pow(r, (1.0 / 2.4)) - 0.055;          
            }
                
            else                     
            {
                r = 12.92 * r;                                  
            }
                
            if (g > 0.0031308)
            {
                g = 1.055 * Math.Pow(g, (1.0 / 2.4)) - 0.055;           
            }
                
            else                     
            {
                g = 12.92 * g;                                 
            }
                
            if (b > 0.0031308)
            {
                b = 1.055 * Math.Pow(b, (1.0 / 2.4)) - 0.055;          
            }
                
            else                     
            {
                b = 12.92 * b;                                
            }


            // Channels are scaled to 0-255, clamped into that range and rounded to bytes. "000000"
            // gives all zeros at the matrix step and ends as black (0, 0, 0).
            r *= 255;
            g *= 255;
            b *= 255;

            if (r < 0)
            {
                r = 0;
            }
              
            if (g < 0)
            {
                g = 0;
            }
              
            if (b < 0)
            {
                b = 0;
            }

            if (r > 255)
            {
                r = 255;
            }
               
            if (g > 255)
            {
                g = 255;
            }
               
            if (b > 255)
            {
                b = 255;
            }
             
   
            byte colorR = (byte)Math.Round(r);
            byte colorG = (byte)Math.Round(g);
            byte colorB = (byte)Math.Round(b);

            return Color.FromArgb(colorR, colorG, colorB);
        }

        private void dgGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only data cells in the two button columns are custom-painted; header cells and other
            // columns keep the default painting.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (dgGrid.Columns[e.ColumnIndex].Name == ctrl.Traductor("Frm_Evnoria_HR_Apply"))
                {
                    // The default cell is painted first, then the resource image is drawn over it.
                    // Setting Handled stops the grid from painting the cell again.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    DataGridViewCell cell = dgGrid.Rows[e.RowIndex].Cells[ctrl.Traductor("Frm_Evnoria_HR_Apply")];
                    Size imageSize = new Size(50, 24);
                    Bitmap orgImage = new Bitmap(Editor.Interface.Desktop.Properties.Resources.recoger, imageSize);
                    e.Graphics.DrawImage(orgImage, e.CellBounds.Left + 3, e.CellBounds.Top + 3, orgImage.Width, orgImage.Height);

                    // Each paint sets the row to 34 pixels high and the column to the image width
                    // plus 10: 60 for apply, 38 for preview. The scaled bitmap is created and
                    // disposed on every paint.
                    dgGrid.Rows[e.RowIndex].Height = orgImage.Height + 10;
                    dgGrid.Columns[e.ColumnIndex].Width = orgImage.Width + 10;
                    orgImage.Dispose();
                    e.Handled = true;
                    return;
                }
                if (dgGrid.Columns[e.ColumnIndex].Name == ctrl.Traductor("Frm_Evnoria_HR_Preview"))
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    DataGridViewCell cell = dgGrid.Rows[e.RowIndex].Cells[ctrl.Traductor("Frm_Evnoria_HR_Preview")];
                    Size imageSize = new Size(28, 24);
                    Bitmap orgImage = new Bitmap(Editor.Interface.Desktop.Properties.Resources.ojo, imageSize);
                    e.Graphics.DrawImage(orgImage, e.CellBounds.Left + 20, e.CellBounds.Top + 3, orgImage.Width, orgImage.Height);

                    dgGrid.Rows[e.RowIndex].Height = orgImage.Height + 10;
                    dgGrid.Columns[e.ColumnIndex].Width = orgImage.Width + 10;
                    orgImage.Dispose();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Evento que se llama cuando el Usuario ha hecho click con el ratón en la grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells (index -1) are ignored. A click on any data cell refreshes the info
            // panel; only the button columns start further work.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                string modeloActual = dgGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
                string tinta = dgGrid.Rows[e.RowIndex].Cells[1].Value.ToString();
                string color = dgGrid.Rows[e.RowIndex].Cells[2].Value.ToString();
                string gota = dgGrid.Rows[e.RowIndex].Cells[3].Value.ToString();
                string frecuencia = dgGrid.Rows[e.RowIndex].Cells[4].Value.ToString();
                Color colorReal = ColorTranslator.FromHtml("#" + color);

                //Transformar el nombre del Modelo del fichero wve
                //al Visual, para que el usuario le pueda entender
                string modeloVisual = modeloActual;
                switch (modeloActual)
                {
                    case "1024":
                        modeloVisual = "HRX GS10";
                        break;
                    case "508":
                        modeloVisual = "HRX GS05";
                        break;
                }

                // The drop and frequency cells lose their prefix, so "l3" becomes 3 and "f20"
                // becomes 20. Convert.ToInt16 throws on leftover non-digits or values outside
                // -32768 to 32767.
                int newGota = Convert.ToInt16(gota.Replace("l", ""));
                int newFrecuencia = Convert.ToInt16(frecuencia.Replace("f", ""));
  
                // panel2 is emptied first, so it only ever holds the panel for the last clicked
                // row.
                panel2.Controls.Clear();
                pnlinformacion ctrlinformativo = new pnlinformacion(ctrl, modeloVisual, newFrecuencia.ToString(), colorReal, newGota);
                panel2.Controls.Add(ctrlinformativo);

                if (dgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
                {
                    DataGridViewButtonCell celda = (DataGridViewButtonCell)dgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Column 6 is the preview button and column 7 the apply button, in the order
                    // InsertarColumnas adds them.
                    if(e.ColumnIndex == 6)
                    {
                        PedirPreviewAlRender(e.RowIndex, true);
                    }
                    if (e.ColumnIndex == 7)
                    {
                        CrearFicherosParaEvnoria(e.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Renders the label with the wve file that matches row rowIndex and loads both returned
        /// images. Returns false, after a warning, only when a step outside the two image blocks
        /// throws; a failed image only clears its preview and still returns true. With preview
        /// true, this form is hidden while the second image is shown in a dialog.
        /// </summary>
        private bool PedirPreviewAlRender(int rowIndex, bool preview)
        {
            // Progress window; every exit path below closes it.
            Forms_Messages.FrmLongProcess.clsLongProcess l = new Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
            try
            {
                string modelo = dgGrid.Rows[rowIndex].Cells[0].Value.ToString();
                string tinta = dgGrid.Rows[rowIndex].Cells[1].Value.ToString();
                string color = dgGrid.Rows[rowIndex].Cells[2].Value.ToString();
                string gota = dgGrid.Rows[rowIndex].Cells[3].Value.ToString();
                string frecuencia = dgGrid.Rows[rowIndex].Cells[4].Value.ToString();

                // The model cell is the dictionary key. A file matches when parts 0, 2, 3 and 4
                // equal the row's model, ink code plus color, drop and frequency text, compared
                // with case; the first match wins.
                List<string> ficheros = dicModelosFicheros[modelo];
                string ficheroWve = string.Empty;
                for (int i = 0; i < ficheros.Count; i++)
                {
                    string[] trozosFichero = ficheros[i].Split('_');
                    if (trozosFichero[0].Equals(modelo) && trozosFichero[2].Equals(tinta + color)
                        && trozosFichero[3].Equals(gota) && trozosFichero[4].Equals(frecuencia))
                    {
                        ficheroWve = ficheros[i];
                        break;
                    }
                }

                string userFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                string rutaWve = userFolderPath + "\\BRIRITOR Designer\\BRIRITOR_HR_PC\\wve";
                // Replacing "wve" with "pc" turns the wve folder path into the pc folder. The file
                // goes to its app\data\ph subfolder and overwrites any earlier copy there.
                string rutaValoresResExxCorrectos = rutaWve.Replace("wve","pc");

                File.Copy(Path.Combine(rutaFicherosListados, ficheroWve), Path.Combine(rutaValoresResExxCorrectos +"\\app\\data\\ph", ficheroWve), true);

                //Copia el Json en la ruta a renderizar
                string jsonPath = GuardarFormatoEnJson();

                //Rutas fichero
                HRControl.EnviarTCPARender(HRControl.CargarFormatoDeOndas(Path.GetFileName("'" + ficheroWve + "'")));

                // After the quoted wve name, the quoted JSON file name is sent, then the render
                // command; the render needs both files in place first.
                HRControl.EnviarTCPARender(HRControl.EnviarJsonCompleto("'" + Path.GetFileName(jsonPath) + "'"));
                HRControl.EnviarTCPARender(HRControl.RenderizarCompleto());

                // Polls with no delay until bytes 7 to 10 of the status reply, read by
                // BitConverter as an Int32, equal zero. A reply shorter than 11 bytes throws into
                // the outer catch.
                bool render = true;
                byte[] estadoRender = HRControl.EnviarTCPARender(HRControl.Renderizando());
                while (render)
                {
                    byte[] finRender = { estadoRender[7], estadoRender[8], estadoRender[9], estadoRender[10] };
                    if (BitConverter.ToInt32(finRender, 0) == 0)
                    {
                        render = false;
                    }
                    else
                    {
                        estadoRender = HRControl.EnviarTCPARender(HRControl.Renderizando());
                    }
                }

                // Bytes 32 down to 25 are copied in reverse, so byte 32 lands at index 0. On a
                // little-endian machine ToInt64 then reads byte 25 as the most significant byte.
                byte[] picolitros = new byte[8];
                int j = 32;
                for(int i = 0; i < picolitros.Length; i++)
                {
                    picolitros[i] = estadoRender[j];
                    j = j - 1;
                }
                
                GastosDePicolitros = BitConverter.ToInt64(picolitros, 0);

                try
                {
                    // The first image is requested only after the render has finished; it goes to
                    // picPreview and BitmapParaEvnoria.
                    byte[] preview1 = HRControl.EnviarTCPARender(HRControl.RecuperarImagenCompleta());
                    Bitmap bmp1 = new Bitmap(ctrl.byteArrayToImage(preview1));
                    ctrl.rotarBitmapRender270(ref bmp1);


                    // CrearFicherosParaEvnoria saves this bitmap. If the image fetch fails, it is
                    // cleared, so no earlier render's bitmap is saved.
                    BitmapParaEvnoria = bmp1;

                    picPreview.BackgroundImage = bmp1;
                    picPreview.BackgroundImageLayout = ImageLayout.Zoom;
                }
                catch
                {
                    BitmapParaEvnoria = null;
                    picPreview.BackgroundImage = null;
                    picPreview.BackgroundImageLayout = ImageLayout.Zoom;
                    picPreview.Refresh();
                }

                try
                {
                    // The second image goes to picPreviewOndas. The progress window is closed
                    // before any dialog opens, so the two never show at once.
                    byte[] preview2 = HRControl.EnviarTCPARender(HRControl.GetImagePasadaPorElFicheroDeFormatoDeOndas());

                    Bitmap bmp2 = new Bitmap(ctrl.byteArrayToImage(preview2));
                    ctrl.rotarBitmapRender270(ref bmp2);
                    BitmapParaEvnoriaOndas = bmp2;

                    picPreviewOndas.BackgroundImage = bmp2;
                    picPreviewOndas.BackgroundImageLayout = ImageLayout.Zoom;
                    l.Close();

                    //Esperar un momento a ver si cierra la ventana
                    System.Threading.Thread.Sleep(100);
                    // The form is hidden while the modal preview dialog is open and shown again
                    // after the dialog closes; with preview false it is only hidden and shown
                    // again.
                    Visible = false;
                    if(preview)
                    {
                        frmPreviewFormaDeOnda frmPreview = new frmPreviewFormaDeOnda(ctrl, bmp2);
                        frmPreview.ShowDialog();
                    }
                    Visible = true;
                }
                catch
                {
                    // A failed second image still closes the progress window; picPreviewOndas is
                    // cleared, but BitmapParaEvnoriaOndas keeps its earlier value.
                    l.Close();
                    picPreviewOndas.BackgroundImage = null;
                    picPreviewOndas.BackgroundImageLayout = ImageLayout.Zoom;
                    picPreviewOndas.Refresh();
                }
                return true;
            }
            catch
            {
                // A failure in any earlier step closes the progress window, shows the translated
                // warning and reports false to the caller.
                l.Close();
                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(
                                ctrl.Traductor("Frm_Message_Title_Warning"),
                                ctrl.Traductor("Frm_Evnoria_HR_Error_1"),
                                3, true, false, "", 0, "");
                frmOk.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Saves the current label as JSON through FachadaAplink, then reads
        /// C:/BRIRITOR/FORMAT/&lt;name&gt;.ubf for the JSON text and zip bytes. It writes the JSON
        /// under pc\data\jsons and unpacks render images and fonts from the zip into the pc\data
        /// folders. Returns the path of the .json file, whatever happens in the zip step.
        /// </summary>
        private string GuardarFormatoEnJson()
        {
            ILecturaEscrituraHRUBF hSave = FachadaHR.getControlLecturaEscritura((int)BRIRITOR.Editor.Persistance.UTIL.ubfDataFormat.UBFJSON);
            FachadaAplink.getControlLecturaEscritura((int)BRIRITOR.Editor.Persistance.UTIL.ubfDataFormat.UBFJSON).SaveLabel(fileName, ctrl.ColeccionDeObjetos.getObjectCollection(), ctrl.canvasWidth, ctrl.canvasHeigth, (int)BRIRITOR.Editor.Persistance.UTIL.ubfDataFormat.UBFJSON, ctrl.machine, ctrl, true);

            byte[] ZipFile = null;
            string jsonFormat = pasarColeccionAJSON(Path.GetFileNameWithoutExtension(fileName), ref ZipFile);

            string directory = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string filePath = Path.Combine(directory + "\\BRIRITOR Designer\\BRIRITOR_HR_PC\\pc\\data" + "\\jsons", Path.GetFileNameWithoutExtension(fileName) + ".json");

            // Newlines are removed, so the JSON is written as a single line.
            jsonFormat = jsonFormat.Replace(Environment.NewLine, "");

            // The file is deleted first because the StreamWriter opens it in append mode; the text
            // is written as ASCII.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            StreamWriter sw = new StreamWriter(filePath, true, Encoding.ASCII);
            sw.Write(jsonFormat);
            sw.Close();

            // Any failure in the zip step, including a null ZipFile when pasarColeccionAJSON read
            // nothing, is swallowed, and the JSON path is still returned.
            try
            {
                if (System.IO.File.Exists("C:/BRIRITOR/" + "lastSend.zip"))
                {
                    System.IO.File.Delete("C:/BRIRITOR/" + "lastSend.zip");
                }
                // The zip bytes are written to lastSend.zip byte by byte, then the file is
                // reopened for reading as an archive.
                using (FileStream fs = new FileStream("C:/BRIRITOR/" + "lastSend.zip", FileMode.Create))
                {
                    for (int i = 0; i < ZipFile.Length; i++)
                    {
                        fs.WriteByte(ZipFile[i]);
                    }
                }

                using (FileStream fs = new FileStream("C:/BRIRITOR/" + "lastSend.zip", FileMode.Open))
                {
                    using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Read))
                    {
                        foreach (ZipArchiveEntry filefromzip in zip.Entries)
                        {
                            // Entries whose path contains renderImages or that end in u44 are
                            // copied into both the renderImages and the jsons folders. Only the
                            // file name is kept, so same-named entries overwrite each other.
                            if (filefromzip.FullName.Contains("renderImages") || filefromzip.FullName.EndsWith("u44"))
                            {
                                string userdataFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                                string path = Path.Combine(userdataFolder, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderImages");
                                if (!Directory.Exists(path))
                                {
                                    Directory.CreateDirectory(path);
                                }
                                using (FileStream fsa = File.Create(Path.Combine(path, Path.GetFileName(filefromzip.FullName))))
                                {
                                    using (Stream entrada = filefromzip.Open())
                                    {
                                        entrada.CopyTo(fsa);
                                    }
                                }

                                string localUserDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                                string format = Path.Combine(localUserDataFolder, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "jsons");
                                if (!Directory.Exists(format))
                                {
                                    Directory.CreateDirectory(format);
                                }
                                using (FileStream fsa = File.Create(Path.Combine(format, Path.GetFileName(filefromzip.FullName))))
                                {
                                    using (Stream entrada = filefromzip.Open())
                                    {
                                        entrada.CopyTo(fsa);
                                    }
                                }
                            }

                            else if (filefromzip.FullName.Contains("renderFonts") || filefromzip.FullName.EndsWith("ttf") || filefromzip.FullName.EndsWith("ttc"))
                            {
                                string userdataFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                                string path = Path.Combine(userdataFolder, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");

                                if (!Directory.Exists(path))
                                {
                                    Directory.CreateDirectory(path);
                                }
                                using (FileStream fsa = File.Create(Path.Combine(path, Path.GetFileName(filefromzip.FullName))))
                                {
                                    using (Stream entrada = filefromzip.Open())
                                    {
                                        entrada.CopyTo(fsa);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return filePath;
        }

        /// <summary>
        /// Adds ".ubf" when it is missing, so "label" becomes "label.ubf". The JSON text is
        /// returned only when that file exists in C:/BRIRITOR/FORMAT/ and the reader returns a
        /// non-null archive; otherwise the result is empty.
        /// </summary>
        private string pasarColeccionAJSON(string formato, ref byte[] ZipFile)
        {
            string json = string.Empty;
            FachadaAplink.getControlLecturaEscritura(-1);

            string formatoName = formato;

            if (!formatoName.EndsWith(".ubf"))
            {
                formatoName = formatoName + ".ubf";
            }

            // When the file is missing, ZipFile keeps the value the caller passed in. When the
            // reader runs, ZipFile takes whatever it returns, null included.
            if (System.IO.File.Exists(Path.Combine("C:/BRIRITOR/" + "FORMAT/", formatoName)))
            {
                ILecturaEscrituraHRUBF hr = FachadaHR.getControlLecturaEscritura(-1);
                string jsonData2 = string.Empty;
                ZipFile = hr.DevolverJsonCompleto(Path.Combine("C:/BRIRITOR/" + "FORMAT/", formatoName), ref jsonData2, true);

                if (ZipFile != null)
                    json = jsonData2;
                else
                    json = string.Empty;
            }

            return json;
        }

        /// <summary>
        /// Empty json returns null and touches nothing. Otherwise ZipFile is written to
        /// lastSend.zip, with errors ignored, and the JSON text itself is sent to the render
        /// service; the service reply is returned.
        /// </summary>
        private byte[] enviarCompletoJson(string nombreFormato, string json, byte[] ZipFile)
        {
            if (json != string.Empty)
            {
                try
                {
                    if (File.Exists("C:/BRIRITOR/" + "lastSend.zip"))
                    {
                        File.Delete("C:/BRIRITOR/" + "lastSend.zip");
                    }
                    using (FileStream fs = new FileStream("C:/BRIRITOR/" + "lastSend.zip", FileMode.Create))
                    {
                        for (int i = 0; i < ZipFile.Length; i++)
                        {
                            fs.WriteByte(ZipFile[i]);
                        }
                    }
                }
                catch
                {
                }

                return HRControl.EnviarTCPARender(HRControl.EnviarJsonCompleto(json));
            }
            return null;
        }

        /// <summary>
        /// Renders without the preview dialog, then writes &lt;name&gt;.bmp and &lt;name&gt;.xml
        /// into C:/BRIRITOR/BITMAPS/EvnoriaHR/ and packs that folder into
        /// C:/BRIRITOR/BITMAPS/&lt;name&gt;.zip.
        /// </summary>
        private void CrearFicherosParaEvnoria(int rowIndex)
        {
            //Generar las preview de estos ficheros escogidos.
            // A failed render has already shown its message; nothing is saved.
            if (!PedirPreviewAlRender(rowIndex, false))
            {
                return;
            }
            try
            {
                System.IO.Directory.CreateDirectory("C:/BRIRITOR/BITMAPS/EvnoriaHR/");
                // When the render returned true but the first image failed, BitmapParaEvnoria is
                // null, so Save throws and the catch shows the warning.
                this.BitmapParaEvnoria.Save("C:/BRIRITOR/BITMAPS/EvnoriaHR/" + Path.GetFileNameWithoutExtension(fileName) + ".bmp");
                crearXMLEvnoria("C:/BRIRITOR/BITMAPS/EvnoriaHR/" + Path.GetFileNameWithoutExtension(fileName) + ".xml");

                //Generar el ZIP con los dos ficheros
                string folderToZip = "C:/BRIRITOR/BITMAPS/EvnoriaHR/";
                string desFileName = "C:/BRIRITOR/BITMAPS/" + Path.GetFileNameWithoutExtension(fileName) + ".zip";

                // The old zip is deleted so that Update mode starts a new archive instead of
                // adding entries to the previous one.
                if(File.Exists(desFileName))
                {
                    File.Delete(desFileName);
                }

                // Every file in EvnoriaHR is packed, not only the two just written. The folder is
                // deleted afterwards so the next run starts empty.
                string[] toZipList = Directory.GetFiles(folderToZip);

                using (FileStream fsOut = new FileStream(desFileName, FileMode.OpenOrCreate))
                {
                    using (ZipArchive archive = new ZipArchive(fsOut, ZipArchiveMode.Update))
                    {
                        foreach (string filePath in toZipList)
                        {
                            var fileInfo = new System.IO.FileInfo(filePath);
                            // Each entry takes the file's bare name and a straight copy of its
                            // bytes.
                            var input = fileInfo.OpenRead();

                            var output = archive.CreateEntry(fileInfo.Name).Open();
                            input.CopyTo(output);
                            output.Close();
                            input.Close();
                        }
                    }

                    //Borrar la carpeta que contiene el XML y el Bitmap.
                    if (Directory.Exists("C:/BRIRITOR/BITMAPS/EvnoriaHR/"))
                    {
                        // Runs after the archive has been disposed, so all entries are written
                        // before their source files are deleted.
                        Directory.Delete("C:/BRIRITOR/BITMAPS/EvnoriaHR/", true);
                    }
                }
            }
            catch
            {
                // Any failure in writing, zipping or deleting ends here with the translated
                // warning; files already written stay in place.
                frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(
                                ctrl.Traductor("Frm_Message_Title_Warning"),
                                ctrl.Traductor("Frm_Evnoria_HR_Error_1"),
                                3, true, false, "", 0, "");
                frmOk.ShowDialog();
            }
        }

        /// <summary>
        /// Serializes one MiXMLEvnoria to ruta: the label's bare file name, a fixed 180 for both
        /// resolutions, the ink display text (OIL or UVI) and GastosDePicolitros. It must run after
        /// the render that set GastosDePicolitros, and cmbInkType needs a selection.
        /// </summary>
        private void crearXMLEvnoria(string ruta)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MiXMLEvnoria));
            MiXMLEvnoria test = new MiXMLEvnoria
            {
                FormatName = System.IO.Path.GetFileName(fileName),
                XResolution = "180",
                YResolution = "180",
                inkType = cmbInkType.SelectedItem.ToString(),
                Picolitros = GastosDePicolitros.ToString()
            };

            using (TextWriter writer = new StreamWriter(ruta))
            {
                serializer.Serialize(writer, test);
            }
        }
        /// <summary>
        /// XmlSerializer writes each public property as a string element named after it.
        /// </summary>
        public class MiXMLEvnoria
        {
            public string FormatName { get; set; }
            public string XResolution { get; set; }
            public string YResolution { get; set; }
            public string inkType { get; set; }
            public string Picolitros { get; set; }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer components are disposed only when disposing is true, that is from Dispose()
        /// and not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top panel with the three combos, the model picture, the two previews and the
        /// docked info panel, then the grid docked at the bottom above a strip holding the cancel
        /// button. cmbInkType and cmbColor start disabled, and the combo, grid and cancel events
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrinterType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.picFoto = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.picPreviewOndas = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picPreview = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbPrinterType = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbInkType = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbColor = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.dgGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewOndas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrinterType
            // 
            this.lblPrinterType.AutoSize = true;
            this.lblPrinterType.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrinterType.Location = new System.Drawing.Point(8, 5);
            this.lblPrinterType.Name = "lblPrinterType";
            this.lblPrinterType.Size = new System.Drawing.Size(77, 20);
            this.lblPrinterType.TabIndex = 4;
            this.lblPrinterType.Text = "Printer type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(171, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Ink type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(290, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Color";
            // 
            // picFoto
            // 
            this.picFoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFoto.Location = new System.Drawing.Point(8, 68);
            this.picFoto.Name = "picFoto";
            this.picFoto.Size = new System.Drawing.Size(86, 72);
            this.picFoto.TabIndex = 7;
            this.picFoto.TabStop = false;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.picPreviewOndas);
            this.pnlTop.Controls.Add(this.picPreview);
            this.pnlTop.Controls.Add(this.panel2);
            this.pnlTop.Controls.Add(this.picFoto);
            this.pnlTop.Controls.Add(this.cmbPrinterType);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Controls.Add(this.cmbInkType);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.cmbColor);
            this.pnlTop.Controls.Add(this.lblPrinterType);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(784, 145);
            this.pnlTop.TabIndex = 8;
            // 
            // picPreviewOndas
            // 
            this.picPreviewOndas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPreviewOndas.Location = new System.Drawing.Point(361, 68);
            this.picPreviewOndas.Name = "picPreviewOndas";
            this.picPreviewOndas.Size = new System.Drawing.Size(86, 72);
            this.picPreviewOndas.TabIndex = 10;
            this.picPreviewOndas.TabStop = false;
            // 
            // picPreview
            // 
            this.picPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPreview.Location = new System.Drawing.Point(269, 68);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(86, 72);
            this.picPreview.TabIndex = 9;
            this.picPreview.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(474, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(308, 143);
            this.panel2.TabIndex = 8;
            // 
            // cmbPrinterType
            // 
            this.cmbPrinterType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.cmbPrinterType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterType.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPrinterType.FormattingEnabled = true;
            this.cmbPrinterType.Location = new System.Drawing.Point(8, 35);
            this.cmbPrinterType.Name = "cmbPrinterType";
            this.cmbPrinterType.Size = new System.Drawing.Size(157, 27);
            this.cmbPrinterType.TabIndex = 1;
            this.cmbPrinterType.SelectedIndexChanged += new System.EventHandler(this.cmbPrinterType_SelectedIndexChanged);
            // 
            // cmbInkType
            // 
            this.cmbInkType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.cmbInkType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbInkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInkType.Enabled = false;
            this.cmbInkType.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInkType.FormattingEnabled = true;
            this.cmbInkType.Location = new System.Drawing.Point(171, 35);
            this.cmbInkType.Name = "cmbInkType";
            this.cmbInkType.Size = new System.Drawing.Size(113, 27);
            this.cmbInkType.TabIndex = 2;
            this.cmbInkType.SelectedIndexChanged += new System.EventHandler(this.cmbInkType_SelectedIndexChanged);
            // 
            // cmbColor
            // 
            this.cmbColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.cmbColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.Enabled = false;
            this.cmbColor.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.Location = new System.Drawing.Point(290, 35);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(157, 27);
            this.cmbColor.TabIndex = 3;
            this.cmbColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbColor_DrawItem);
            this.cmbColor.SelectedIndexChanged += new System.EventHandler(this.cmbColor_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 503);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 58);
            this.panel1.TabIndex = 85;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(727, 6);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCancel.TabIndex = 57;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // dgGrid
            // 
            this.dgGrid.AllowUserToAddRows = false;
            this.dgGrid.AllowUserToDeleteRows = false;
            this.dgGrid.AllowUserToResizeColumns = false;
            this.dgGrid.AllowUserToResizeRows = false;
            this.dgGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgGrid.BackgroundColor = System.Drawing.SystemColors.Menu;
            this.dgGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgGrid.Location = new System.Drawing.Point(0, 151);
            this.dgGrid.Name = "dgGrid";
            this.dgGrid.Size = new System.Drawing.Size(784, 352);
            this.dgGrid.TabIndex = 86;
            this.dgGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgGrid_CellMouseDown);
            this.dgGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgGrid_CellPainting);
            // 
            // frmHREvnoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.dgGrid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmHREvnoria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HR Evnoria";
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewOndas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
