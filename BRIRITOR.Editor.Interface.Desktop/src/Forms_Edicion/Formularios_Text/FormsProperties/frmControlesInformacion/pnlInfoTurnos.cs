using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    /// <summary>
    /// Panel de informacion del texto de turnos: una fila por turno con la hora de inicio y el
    /// texto que se imprime desde esa hora. Las horas se guardan como "HHmm" en dicTurno, la forma
    /// que lee y escribe la formula Shift("0600;A","1400;B").
    /// </summary>
    public class pnlInfoTurnos : UserControl
    {
        #region Propiedades
        private ctrlPrincipal ctrl;

        /// <summary>
        /// Filled by GuardarValoresEnPropiedades: start time ("HHmm") to shift text, in time order.
        /// </summary>
        public Dictionary<string, string> dicTurnosCreados { get; set; }

        /// <summary>
        /// Text of the shift in force now, filled by GuardarValoresEnPropiedades.
        /// </summary>
        public string pText { get; set; }
        #endregion

        #region Constructores
        public pnlInfoTurnos(ctrlPrincipal ctrl, TextTurnoAplink objeto)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.dicTurnosCreados = new Dictionary<string, string>();
            this.pText = objeto.text;

            lblTitulo.Text = ctrl.Traductor("Frm_Prop_Shift_Title");
            colHora.HeaderText = ctrl.Traductor("Frm_Prop_Shift_Start");
            colTexto.HeaderText = ctrl.Traductor("Frm_Prop_Shift_Text");

            if (objeto.dicTurno != null)
            {
                foreach (KeyValuePair<string, string> turno in objeto.dicTurno)
                {
                    string hora = turno.Key.Replace(":", "");
                    if (hora.Length >= 4)
                    {
                        hora = hora.Substring(0, 2) + ":" + hora.Substring(2, 2);
                    }
                    dgvTurnos.Rows.Add(hora, turno.Value);
                }
            }
        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Reads the rows into dicTurnosCreados. A row whose start is not a time (HH:mm or HHmm) or
        /// whose text is empty is not a shift and is left out; a repeated start keeps the last row.
        /// </summary>
        public void GuardarValoresEnPropiedades()
        {
            SortedDictionary<string, string> turnos = new SortedDictionary<string, string>();
            foreach (DataGridViewRow fila in dgvTurnos.Rows)
            {
                if (fila.IsNewRow)
                {
                    continue;
                }
                string hora = Convert.ToString(fila.Cells[0].Value).Trim();
                string texto = Convert.ToString(fila.Cells[1].Value);
                DateTime inicio;
                if (texto == string.Empty || !DateTime.TryParseExact(hora, new[] { "HH:mm", "H:mm", "HHmm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out inicio))
                {
                    continue;
                }
                turnos[inicio.ToString("HHmm")] = texto;
            }
            dicTurnosCreados = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> turno in turnos)
            {
                dicTurnosCreados.Add(turno.Key, turno.Value);
            }

            // The shift in force is the last one started today; before the first start of the day
            // the last shift of the previous day still runs.
            pText = string.Empty;
            if (dicTurnosCreados.Count > 0)
            {
                string ahora = DateTime.Now.ToString("HHmm");
                KeyValuePair<string, string> actual = dicTurnosCreados.Last();
                foreach (KeyValuePair<string, string> turno in dicTurnosCreados)
                {
                    if (string.CompareOrdinal(turno.Key, ahora) <= 0)
                    {
                        actual = turno;
                    }
                }
                pText = actual.Value;
            }
        }
        #endregion

        #region Designer
        private Label lblTitulo;
        private Panel pnlLineTitulo;
        private DataGridView dgvTurnos;
        private DataGridViewTextBoxColumn colHora;
        private DataGridViewTextBoxColumn colTexto;

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.pnlLineTitulo = new Panel();
            this.dgvTurnos = new DataGridView();
            this.colHora = new DataGridViewTextBoxColumn();
            this.colTexto = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTurnos)).BeginInit();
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
            this.lblTitulo.Text = "SHIFTS";
            // 
            // pnlLineTitulo
            // 
            this.pnlLineTitulo.BackColor = Color.DarkGray;
            this.pnlLineTitulo.Location = new Point(20, 36);
            this.pnlLineTitulo.Name = "pnlLineTitulo";
            this.pnlLineTitulo.Size = new Size(620, 1);
            this.pnlLineTitulo.TabIndex = 1;
            // 
            // colHora
            // 
            this.colHora.HeaderText = "Start (HH:mm)";
            this.colHora.Name = "colHora";
            this.colHora.Width = 150;
            // 
            // colTexto
            // 
            this.colTexto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colTexto.HeaderText = "Text";
            this.colTexto.Name = "colTexto";
            // 
            // dgvTurnos
            // 
            this.dgvTurnos.AllowUserToAddRows = true;
            this.dgvTurnos.AllowUserToDeleteRows = true;
            this.dgvTurnos.BackgroundColor = Color.FromArgb(249, 249, 249);
            this.dgvTurnos.Columns.AddRange(new DataGridViewColumn[] { this.colHora, this.colTexto });
            this.dgvTurnos.Font = new Font("Arial", 12F);
            this.dgvTurnos.Location = new Point(20, 50);
            this.dgvTurnos.Name = "dgvTurnos";
            this.dgvTurnos.RowHeadersWidth = 30;
            this.dgvTurnos.Size = new Size(620, 380);
            this.dgvTurnos.TabIndex = 2;
            // 
            // pnlInfoTurnos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.dgvTurnos);
            this.Controls.Add(this.pnlLineTitulo);
            this.Controls.Add(this.lblTitulo);
            this.Name = "pnlInfoTurnos";
            this.Size = new Size(685, 472);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTurnos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
