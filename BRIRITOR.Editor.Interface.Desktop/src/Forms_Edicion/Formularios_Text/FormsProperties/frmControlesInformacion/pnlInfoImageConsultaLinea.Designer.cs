using System.Linq;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    public class pnlInfoImageConsultaLinea : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNombreImagen = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblNombreImagen = new System.Windows.Forms.Label();
            this.lblValueRuta = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblNameImage = new System.Windows.Forms.Label();
            this.lblWidthImageMM = new System.Windows.Forms.Label();
            this.lblHeightImageMM = new System.Windows.Forms.Label();
            this.lstListaImagenes = new System.Windows.Forms.ListView();
            this.nombreFichero = new System.Windows.Forms.ColumnHeader();
            this.lblDate = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picOrdenarDeMayorAMenorPorNombre = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picOrdenarDeMenorAMayorPorNombre = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picEditarRuta = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picPreview = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picOrdenarDeMayorAMenorPorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrdenarDeMenorAMayorPorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditarRuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNombreImagen
            // 
            this.txtNombreImagen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreImagen.Location = new System.Drawing.Point(267, 63);
            this.txtNombreImagen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtNombreImagen.Name = "txtNombreImagen";
            this.txtNombreImagen.Size = new System.Drawing.Size(553, 30);
            this.txtNombreImagen.TabIndex = 12;
            // 
            // lblNombreImagen
            // 
            this.lblNombreImagen.AutoSize = true;
            this.lblNombreImagen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreImagen.Location = new System.Drawing.Point(27, 73);
            this.lblNombreImagen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNombreImagen.Name = "lblNombreImagen";
            this.lblNombreImagen.Size = new System.Drawing.Size(197, 23);
            this.lblNombreImagen.TabIndex = 11;
            this.lblNombreImagen.Text = "Nombre de la imagen";
            // 
            // lblValueRuta
            // 
            this.lblValueRuta.BackColor = System.Drawing.Color.White;
            this.lblValueRuta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueRuta.Location = new System.Drawing.Point(267, 25);
            this.lblValueRuta.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValueRuta.Name = "lblValueRuta";
            this.lblValueRuta.Size = new System.Drawing.Size(555, 28);
            this.lblValueRuta.TabIndex = 10;
            this.lblValueRuta.Text = "label1";
            this.lblValueRuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPath.Location = new System.Drawing.Point(27, 25);
            this.lblPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(189, 23);
            this.lblPath.TabIndex = 9;
            this.lblPath.Text = "Ruta de las imágenes";
            // 
            // lblNameImage
            // 
            this.lblNameImage.AutoSize = true;
            this.lblNameImage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameImage.Location = new System.Drawing.Point(516, 458);
            this.lblNameImage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNameImage.Name = "lblNameImage";
            this.lblNameImage.Size = new System.Drawing.Size(61, 23);
            this.lblNameImage.TabIndex = 16;
            this.lblNameImage.Text = "Name";
            // 
            // lblWidthImageMM
            // 
            this.lblWidthImageMM.AutoSize = true;
            this.lblWidthImageMM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidthImageMM.Location = new System.Drawing.Point(512, 523);
            this.lblWidthImageMM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWidthImageMM.Name = "lblWidthImageMM";
            this.lblWidthImageMM.Size = new System.Drawing.Size(40, 16);
            this.lblWidthImageMM.TabIndex = 14;
            this.lblWidthImageMM.Text = "width";
            // 
            // lblHeightImageMM
            // 
            this.lblHeightImageMM.AutoSize = true;
            this.lblHeightImageMM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightImageMM.Location = new System.Drawing.Point(512, 548);
            this.lblHeightImageMM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeightImageMM.Name = "lblHeightImageMM";
            this.lblHeightImageMM.Size = new System.Drawing.Size(48, 16);
            this.lblHeightImageMM.TabIndex = 15;
            this.lblHeightImageMM.Text = "Height";
            // 
            // lstListaImagenes
            // 
            this.lstListaImagenes.AllowColumnReorder = true;
            this.lstListaImagenes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nombreFichero});
            this.lstListaImagenes.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstListaImagenes.ForeColor = System.Drawing.Color.Black;
            this.lstListaImagenes.FullRowSelect = true;
            this.lstListaImagenes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstListaImagenes.HideSelection = false;
            this.lstListaImagenes.Location = new System.Drawing.Point(31, 172);
            this.lstListaImagenes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lstListaImagenes.MultiSelect = false;
            this.lstListaImagenes.Name = "lstListaImagenes";
            this.lstListaImagenes.OwnerDraw = true;
            this.lstListaImagenes.Size = new System.Drawing.Size(432, 392);
            this.lstListaImagenes.TabIndex = 18;
            this.lstListaImagenes.UseCompatibleStateImageBehavior = false;
            this.lstListaImagenes.View = System.Windows.Forms.View.Details;
            this.lstListaImagenes.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstListaImagenes_DrawColumnHeader);
            this.lstListaImagenes.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstListaImagenes_DrawSubItem);
            this.lstListaImagenes.SelectedIndexChanged += new System.EventHandler(this.lstListaImagenes_SelectedIndexChanged);
            // 
            // nombreFichero
            // 
            this.nombreFichero.Text = "Name";
            this.nombreFichero.Width = 300;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(512, 498);
            this.lblDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(38, 16);
            this.lblDate.TabIndex = 19;
            this.lblDate.Text = "Date";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel1.Location = new System.Drawing.Point(516, 479);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 1);
            this.panel1.TabIndex = 25;
            // 
            // picOrdenarDeMayorAMenorPorNombre
            // 
            this.picOrdenarDeMayorAMenorPorNombre.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarDeZaA;
            this.picOrdenarDeMayorAMenorPorNombre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOrdenarDeMayorAMenorPorNombre.Location = new System.Drawing.Point(417, 118);
            this.picOrdenarDeMayorAMenorPorNombre.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picOrdenarDeMayorAMenorPorNombre.Name = "picOrdenarDeMayorAMenorPorNombre";
            this.picOrdenarDeMayorAMenorPorNombre.Size = new System.Drawing.Size(47, 43);
            this.picOrdenarDeMayorAMenorPorNombre.TabIndex = 23;
            this.picOrdenarDeMayorAMenorPorNombre.TabStop = false;
            this.picOrdenarDeMayorAMenorPorNombre.Click += new System.EventHandler(this.picOrdenarDeMayorAMenorPorNombre_Click);
            // 
            // picOrdenarDeMenorAMayorPorNombre
            // 
            this.picOrdenarDeMenorAMayorPorNombre.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarDeAaZ;
            this.picOrdenarDeMenorAMayorPorNombre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOrdenarDeMenorAMayorPorNombre.Location = new System.Drawing.Point(31, 118);
            this.picOrdenarDeMenorAMayorPorNombre.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picOrdenarDeMenorAMayorPorNombre.Name = "picOrdenarDeMenorAMayorPorNombre";
            this.picOrdenarDeMenorAMayorPorNombre.Size = new System.Drawing.Size(47, 43);
            this.picOrdenarDeMenorAMayorPorNombre.TabIndex = 22;
            this.picOrdenarDeMenorAMayorPorNombre.TabStop = false;
            this.picOrdenarDeMenorAMayorPorNombre.Click += new System.EventHandler(this.picOrdenarDeMenorAMayorPorNombre_Click);
            // 
            // picEditarRuta
            // 
            this.picEditarRuta.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.entradaDatos;
            this.picEditarRuta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEditarRuta.Location = new System.Drawing.Point(829, 17);
            this.picEditarRuta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picEditarRuta.Name = "picEditarRuta";
            this.picEditarRuta.Size = new System.Drawing.Size(47, 43);
            this.picEditarRuta.TabIndex = 13;
            this.picEditarRuta.TabStop = false;
            this.picEditarRuta.Click += new System.EventHandler(this.picEditarRuta_Click);
            // 
            // picPreview
            // 
            this.picPreview.Location = new System.Drawing.Point(516, 118);
            this.picPreview.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(360, 332);
            this.picPreview.TabIndex = 17;
            this.picPreview.TabStop = false;
            // 
            // pnlInfoImageConsultaLinea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.picOrdenarDeMayorAMenorPorNombre);
            this.Controls.Add(this.picOrdenarDeMenorAMayorPorNombre);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lstListaImagenes);
            this.Controls.Add(this.lblNameImage);
            this.Controls.Add(this.lblWidthImageMM);
            this.Controls.Add(this.lblHeightImageMM);
            this.Controls.Add(this.txtNombreImagen);
            this.Controls.Add(this.lblNombreImagen);
            this.Controls.Add(this.picEditarRuta);
            this.Controls.Add(this.lblValueRuta);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.picPreview);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "pnlInfoImageConsultaLinea";
            this.Size = new System.Drawing.Size(913, 581);
            this.VisibleChanged += new System.EventHandler(this.pnlInfoImageConsultaLinea_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picOrdenarDeMayorAMenorPorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrdenarDeMenorAMayorPorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditarRuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtNombreImagen;
        private System.Windows.Forms.Label lblNombreImagen;
        private System.Windows.Forms.PictureBox picEditarRuta;
        private System.Windows.Forms.Label lblValueRuta;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblNameImage;
        private System.Windows.Forms.Label lblWidthImageMM;
        private System.Windows.Forms.Label lblHeightImageMM;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.ListView lstListaImagenes;
        private System.Windows.Forms.ColumnHeader nombreFichero;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.PictureBox picOrdenarDeMenorAMayorPorNombre;
        private System.Windows.Forms.PictureBox picOrdenarDeMayorAMenorPorNombre;
        private System.Windows.Forms.Panel panel1;

        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        public BRIRITOR.Editor.Domain.ImageAplink objImg;
        public string strMetodoDeConversion = string.Empty;
        private string RutaActual;
        public System.Collections.Generic.Dictionary<int, string> DiccionarioRutaImagenes;
        private bool CambioDatosPanel = true;

        /// <summary>
        /// Variable que guarda la última imagen seleccionada, para determinar si el valor de la información han cambiado respecto a la última imagen seleccionada, para actualizar el código de la etiqueta.
        /// </summary>
        private string ImagenAnterior = string.Empty;
        /// <summary>
        /// Propiedad que sirve para recuperar la imagen seleccionada en el panel.
        /// </summary>
        public string imageSeleccionada { get; set; }

        /// <summary>
        /// Propiedad que guarda el nombre de la imagen.
        /// </summary>
        public string pNombreImagen { get; set; }

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        public pnlInfoImageConsultaLinea(BRIRITOR.Editor.Domain.ImageAplink objeto, BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.objImg = objeto;

            ConfigurarIdiomas();

            this.lblValueRuta.Text = this.RutaActual;
            this.txtNombreImagen.Text = objImg.Name;
        }

        /// <summary>
        /// Método que se encarga de comprobar la ruta de la imágen.
        /// </summary>
        private void ComprobarRuta()
        {
            try
            {
                if(this.objImg != null)
                {
                    if (this.objImg.Path != null && this.objImg.Path != string.Empty)
                    {
                        this.RutaActual = System.IO.Path.GetFullPath(this.objImg.Path);
                        imageSeleccionada = this.objImg.Path;
                        this.CargarListaImagenesDeRuta(this.RutaActual);
                    }
                    else if (ctrl.getUltimaRutaImagen() != null && ctrl.getUltimaRutaImagen() != string.Empty && System.IO.Directory.Exists(ctrl.getUltimaRutaImagen()))
                    {
                        this.RutaActual = ctrl.getUltimaRutaImagen();
                        this.CargarListaImagenesDeRuta(this.RutaActual);
                    }
                    else
                    {
                        this.RutaActual = "C:/BRIRITOR/IMAGES/";
                        this.CargarListaImagenesDeRuta(this.RutaActual);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex.Message, ex);
                this.BorrarVistaPrevia();
            }
        }

        /// <summary>
        /// Método que sirve para configurar lo idiomas de los controles.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.lblPath.Text = ctrl.Traductor("Frm_Prop_Image_Path");
            this.lblNameImage.Text = ctrl.Traductor("Frm_Prop_Image_Name");
            this.lblNombreImagen.Text = ctrl.Traductor("Frm_Prop_Image_Image_Name");
            this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Width_Image_MM");
            this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Height_Image_MM");
        }

        /// <summary>
        /// Método que se ecarga de cargar la lista de imágenes.
        /// </summary>
        /// <param name="ruta"></param>
        private void CargarListaImagenesDeRuta(string ruta)
        {
            try
            {
                int _indice = 0;
                this.lblValueRuta.Text = ruta;
                this.imageSeleccionada = string.Empty;
                System.Collections.Generic.Dictionary<int, string> _diccinario = new System.Collections.Generic.Dictionary<int, string>();
                lstListaImagenes.Items.Clear();

                string[] _ficheros = this.DevolverImagenesRuta(ruta);
                for (int i = 0; i < _ficheros.Length; i++)
                {
                    this.lstListaImagenes.Items.Add(System.IO.Path.GetFileName(_ficheros[i].ToString()));
                    _diccinario.Add(i, _ficheros[i].ToString());
                    this.lstListaImagenes.Update();

                    if (!string.IsNullOrEmpty(this.objImg.nameImageSelected) && this.lstListaImagenes.Items[i].Text == this.objImg.nameImageSelected)
                    {
                        _indice = i;
                    }
                }

                this.DiccionarioRutaImagenes = _diccinario;

                if (lstListaImagenes.Items.Count > 0)
                {
                    this.lstListaImagenes.Items[_indice].Selected = true;
                } 
                else
                {
                    this.BorrarVistaPrevia();
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex.Message, ex);
                this.BorrarVistaPrevia();
            }
        }

        /// <summary>
        /// Método que sirve para ver la vista pevia de una imagen.
        /// </summary>
        /// <param name="ruta">Parámetro que representa la ruta que contiene la imágen.</param>
        private void VerVistaPrevia(string ruta)
        {
            this.lblWidthImageMM.Visible = true;
            this.lblHeightImageMM.Visible = true;
            this.lblNameImage.Visible = true;
            this.lblDate.Visible = true;

            using (System.IO.FileStream fs = new System.IO.FileStream(ruta, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                System.Drawing.Image _imagenStream = System.Drawing.Image.FromStream(fs);
                System.Drawing.Image newImage = new System.Drawing.Bitmap(_imagenStream);
                _imagenStream.Dispose();
                System.Drawing.Image _imagenAnterior = this.picPreview.BackgroundImage;
                this.picPreview.BackgroundImage = newImage;
                if (_imagenAnterior != null)
                {
                    _imagenAnterior.Dispose();
                }
                this.picPreview.BackgroundImageLayout= System.Windows.Forms.ImageLayout.Zoom;

                decimal _widthMM = System.Convert.ToDecimal(newImage.Width * 25.4 / 180);
                decimal _heightMM = System.Convert.ToDecimal(newImage.Height * 25.4 / 180);

                this.lblWidthImageMM.Text = this.ctrl.Traductor("Frm_Prop_Image_Width_Image_MM") + " " + System.Decimal.Round(_widthMM, 1) + " mm";
                this.lblHeightImageMM.Text = this.ctrl.Traductor("Frm_Prop_Image_Height_Image_MM")  + " " + System.Decimal.Round(_heightMM, 1) + " mm";
                this.lblNameImage.Text = System.IO.Path.GetFileName(ruta);
                this.imageSeleccionada = ruta;

                this.lblDate.Text = System.IO.File.GetCreationTime(ruta).ToString("dd/MM/yyyy -- HH:mm:ss");
            }
        }

        /// <summary>
        /// Método que borra la vista previa.
        /// </summary>
        private void BorrarVistaPrevia()
        {
            this.picPreview.BackgroundImage = null;
            this.lblWidthImageMM.Visible = false;
            this.lblHeightImageMM.Visible = false;
            this.lblNameImage.Visible = false;
            this.lblDate.Visible = false;
        }

        private void lstListaImagenes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.lstListaImagenes.SelectedItems.Count > 0)
            {
                int _indice = this.lstListaImagenes.SelectedIndices[0];
                if (this.DiccionarioRutaImagenes.ContainsKey(_indice))
                {
                    this.VerVistaPrevia(this.DiccionarioRutaImagenes[_indice].ToString());
                }
                this.objImg.nameImageSelected = this.lstListaImagenes.SelectedItems[0].Text;
                this.ImagenAnterior = this.objImg.nameImageSelected;

                this.PasarParametrosAOtroPanel();
            }
        }

        private void picEditarRuta_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fld = new System.Windows.Forms.FolderBrowserDialog();
            if (fld.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.RutaActual = fld.SelectedPath;
                this.lblValueRuta.Text = this.RutaActual;
                this.CargarListaImagenesDeRuta(this.RutaActual);

                strMetodoDeConversion = this.ctrl.configuracion.getProcesadoDeImagenesGuardados("");

                this.PasarParametrosAOtroPanel(); 
            }
        }

        /// <summary>
        /// Método que guarda los datos recuperados del txtNombreImagen en las propiedades del panel.
        /// </summary>
        public void guardarEnPropiedades()
        {
            this.pNombreImagen = txtNombreImagen.Text;
        }

        /// <summary>
        /// Evento que se encarga de ordenar las imágenes de Mayor A Menor por nombre.
        /// </summary>
        /// <param name="sender">Parámetro que define el evento.</param>
        /// <param name="e">Parámetro que representa los argumentos del evento.</param>
        private void picOrdenarDeMayorAMenorPorNombre_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.mostrarImagenSeleccionada();
                string[] ficheros = this.DevolverImagenesRuta(this.RutaActual);
                System.Collections.Generic.List<string> _lista = new System.Collections.Generic.List<string>();
                System.Collections.Generic.List<string> _listaAInvertir = new System.Collections.Generic.List<string>();
                
                _lista = (from item in ficheros
                          let file = new System.IO.FileInfo(item)
                          orderby file.Name
                          select item).ToList();

                for (int i = _lista.Count - 1; i > -1; i--)
                {
                    _listaAInvertir.Add(_lista[i].ToString());
                }

                this.cargarListaOrdenada(_listaAInvertir);
            }
            catch { }
        }

        /// <summary>
        /// Evento que se encarga de ordenar las imágenes de Menor A Mayor por el nombre.
        /// </summary>
        /// <param name="sender">Parámetro que define el evento.</param>
        /// <param name="e">Parámetro que representa los argumentos del evento.</param>
        private void picOrdenarDeMenorAMayorPorNombre_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.mostrarImagenSeleccionada();
                string[] ficheros = this.DevolverImagenesRuta(this.RutaActual);
                System.Collections.Generic.List<string> _lista = new System.Collections.Generic.List<string>();

                _lista = (from item in ficheros
                          let file = new System.IO.FileInfo(item)
                          orderby file.Name
                          select item).ToList();

                this.cargarListaOrdenada(_lista);
            }
            catch { }
        }

        /// <summary>
        /// Método que sirve para cargar la lista según los criterios del repositorio.
        /// </summary>
        /// <param name="lista">Parámetro que representa la lista de imágenes ordenadas.</param>
        private void cargarListaOrdenada(System.Collections.Generic.List<string> lista)
        {
            this.imageSeleccionada = string.Empty;
            System.Collections.Generic.Dictionary<int, string> _diccinario = new System.Collections.Generic.Dictionary<int, string>();
            this.lstListaImagenes.Items.Clear();

            string[] _ficheros = lista.ToArray();
            for (int i = 0; i < _ficheros.Length; i++)
            {
                this.lstListaImagenes.Items.Add(System.IO.Path.GetFileName(_ficheros[i].ToString()));
                _diccinario.Add(i, _ficheros[i].ToString());
                this.lstListaImagenes.Update();
            }

            this.DiccionarioRutaImagenes = _diccinario;
            if (this.lstListaImagenes.Items.Count > 0)
            {
                this.lstListaImagenes.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Método que devuelve las imágenes que hay en la ruta.
        /// </summary>
        /// <param name="ruta">Parámetro que representa la ruta del las imágenes.</param>
        /// <returns></returns>
        private string[] DevolverImagenesRuta(string ruta)
        {
            string[] _ficheros = System.IO.Directory.GetFiles(this.RutaActual);
            System.Collections.Generic.List<string> _archivosUtiles = new System.Collections.Generic.List<string>();
            for (int i = 0; i < _ficheros.Length; i++)
            {
                string _extension = System.IO.Path.GetExtension(_ficheros[i].ToString()).ToLowerInvariant();
                if (_extension.Equals(".jpeg") || _extension.Equals(".jpg") || _extension.Equals(".png") || _extension.Equals(".bmp"))
                {
                    _archivosUtiles.Add(_ficheros[i].ToString());
                }
            }
            return _archivosUtiles.ToArray();
        }



        private void lstListaImagenes_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lstListaImagenes_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
        {
                System.Drawing.Font _font = new System.Drawing.Font(this.lstListaImagenes.Font, System.Drawing.FontStyle.Bold);
                System.Drawing.StringFormat _format = new System.Drawing.StringFormat();
                _format.LineAlignment = System.Drawing.StringAlignment.Center;

                if ((e.ItemState & System.Windows.Forms.ListViewItemStates.Selected) == System.Windows.Forms.ListViewItemStates.Selected &&
                (e.ItemState & System.Windows.Forms.ListViewItemStates.Focused) == System.Windows.Forms.ListViewItemStates.Focused)
                {
                    e.Graphics.TranslateTransform(4, 0);
                    System.Drawing.SolidBrush _brush1 = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 32, 91));
                    System.Drawing.Pen _pen = new System.Drawing.Pen(_brush1);
                    e.Graphics.FillRectangle(_brush1, e.Bounds);
                    System.Drawing.SolidBrush _brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                    e.Graphics.DrawString(e.SubItem.Text, _font, _brush, e.Bounds, _format);
                    _brush.Dispose();
                    _pen.Dispose();
                    _brush1.Dispose();
                }
                else
                {
                    e.DrawDefault = true;
                }
                _font.Dispose();
                _format.Dispose();
            
        }

        /// <summary>
        /// Evento que se encarga de cargar la imagen cuando se muestra en formulario.
        /// </summary>
        /// <param name="sender">Parámetro que defina el evento.</param>
        /// <param name="e">Parámetro que representa los argumentos del evento.</param>
        private void pnlInfoImageConsultaLinea_VisibleChanged(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            if (this.Visible == true)
            {
                this.RecuperarParametrosDeOtroPanel();
                if (CambioDatosPanel)
                {
                    this.mostrarImagenSeleccionada();
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Método que sirve para mostrar la imagen seleccionada en el panel.
        /// </summary>
        private void mostrarImagenSeleccionada()
        {
            this.SuspendLayout();
            this.ComprobarRuta();
            this.ResumeLayout();
        }

        /// <summary>
        /// Método que sirve para pasar los parámetros a otro panel.
        /// </summary>
        private void PasarParametrosAOtroPanel()
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            this.objImg.pathSelected = System.IO.Path.GetFullPath(lblValueRuta.Text);
            if (!this.objImg.pathSelected.EndsWith("\\"))
            {
                this.objImg.pathSelected += "\\";
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Método que sirve para recuperar los parámetros de otro panel.
        /// </summary>
        private void RecuperarParametrosDeOtroPanel()
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            if (!string.IsNullOrEmpty(this.objImg.pathSelected))
            {
                if (this.ImagenAnterior != "" && this.ImagenAnterior == this.objImg.nameImageSelected && this.objImg.Path == System.IO.Path.GetFullPath(this.objImg.pathSelected))
                {
                    CambioDatosPanel = false;
                }
                else
                {
                    this.objImg.Path = System.IO.Path.GetFullPath(this.objImg.pathSelected); 
                    this.lblValueRuta.Text = this.objImg.Path;
                    CambioDatosPanel = true;
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }
    }
}
