using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    /// <summary>
    /// Pagina de pictogramas del formulario de propiedades de una imagen: muestra los pictogramas
    /// guardados (ctrl.getPictogramas) y devuelve la ruta del que se elige.
    /// </summary>
    public class pnlPictogramas : UserControl
    {
        #region Propiedades
        private ctrlPrincipal ctrl;
        private ImageAplink objImage;
        private ObjectTypes tipo;
        private bool verConfiguracion;
        #endregion

        #region Constructores
        public pnlPictogramas(ImageAplink objImage, ctrlPrincipal ctrl, ObjectTypes tipo, bool verConfiguracion = false)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.objImage = objImage;
            this.tipo = tipo;
            this.verConfiguracion = verConfiguracion;

            lblTitulo.Text = ctrl.Traductor("Frm_Prop_Pictogram_Title");
            CargarPictogramas();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Fills the list with one item per saved pictogram. The current one (the image's path when
        /// it is a pictogram) starts selected.
        /// </summary>
        private void CargarPictogramas()
        {
            List<string> pictogramas = ctrl.getPictogramas();
            foreach (string ruta in pictogramas)
            {
                try
                {
                    // Copied from a stream so the file is not kept locked.
                    using (FileStream stream = new FileStream(ruta, FileMode.Open, FileAccess.Read))
                    using (Image img = Image.FromStream(stream))
                    {
                        imgPictogramas.Images.Add(new Bitmap(img, imgPictogramas.ImageSize));
                    }
                }
                catch (Exception)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(ruta), imgPictogramas.Images.Count - 1);
                item.Tag = ruta;
                lstPictogramas.Items.Add(item);
                if (objImage != null && objImage.bolPictograma && objImage.Path != null
                    && Path.GetFileNameWithoutExtension(objImage.Path).Equals(item.Text, StringComparison.OrdinalIgnoreCase))
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Ruta del pictograma seleccionado, o cadena vacia si no hay ninguno.
        /// </summary>
        public string DevolverPathDePictogramaSeleccionado()
        {
            if (lstPictogramas.SelectedItems.Count == 0)
            {
                return string.Empty;
            }
            return lstPictogramas.SelectedItems[0].Tag.ToString();
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components;
        private Label lblTitulo;
        private Panel pnlLineTitulo;
        private ListView lstPictogramas;
        private ImageList imgPictogramas;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitulo = new Label();
            this.pnlLineTitulo = new Panel();
            this.lstPictogramas = new ListView();
            this.imgPictogramas = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTitulo.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblTitulo.Location = new Point(20, 10);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "PICTOGRAMS";
            // 
            // pnlLineTitulo
            // 
            this.pnlLineTitulo.BackColor = Color.DarkGray;
            this.pnlLineTitulo.Location = new Point(20, 36);
            this.pnlLineTitulo.Name = "pnlLineTitulo";
            this.pnlLineTitulo.Size = new Size(620, 1);
            this.pnlLineTitulo.TabIndex = 1;
            // 
            // imgPictogramas
            // 
            this.imgPictogramas.ColorDepth = ColorDepth.Depth32Bit;
            this.imgPictogramas.ImageSize = new Size(64, 64);
            // 
            // lstPictogramas
            // 
            this.lstPictogramas.BackColor = Color.FromArgb(249, 249, 249);
            this.lstPictogramas.BorderStyle = BorderStyle.None;
            this.lstPictogramas.Font = new Font("Arial", 10F);
            this.lstPictogramas.HideSelection = false;
            this.lstPictogramas.LargeImageList = this.imgPictogramas;
            this.lstPictogramas.Location = new Point(20, 50);
            this.lstPictogramas.MultiSelect = false;
            this.lstPictogramas.Name = "lstPictogramas";
            this.lstPictogramas.Size = new Size(620, 400);
            this.lstPictogramas.TabIndex = 2;
            this.lstPictogramas.View = View.LargeIcon;
            // 
            // pnlPictogramas
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.lstPictogramas);
            this.Controls.Add(this.pnlLineTitulo);
            this.Controls.Add(this.lblTitulo);
            this.Name = "pnlPictogramas";
            this.Size = new Size(685, 472);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
