using System;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Core.Control.RepeatButton
{
    /// <summary>
    /// Botón que repite el Click mientras se mantiene pulsado: el primero al pulsar, y tras
    /// InitialDelay uno cada Interval milisegundos hasta soltarlo.
    /// </summary>
    public class RepeatButton : Button
    {
        private readonly Timer temporizador = new Timer();
        private bool repitiendo = false;

        public int InitialDelay { get; set; } = 400;
        public int Interval { get; set; } = 100;

        public RepeatButton()
        {
            temporizador.Tick += Temporizador_Tick;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button == MouseButtons.Left)
            {
                repitiendo = false;
                temporizador.Interval = InitialDelay;
                temporizador.Start();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            pararBoton();
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            pararBoton();
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // El click que llega al soltar tras una repetición ya se ha dado.
            if (!repitiendo) base.OnClick(e);
            repitiendo = false;
        }

        private void Temporizador_Tick(object sender, EventArgs e)
        {
            temporizador.Interval = Interval;
            repitiendo = true;
            base.OnClick(EventArgs.Empty);
        }

        /// <summary>Para la repetición.</summary>
        public void pararBoton()
        {
            temporizador.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) temporizador.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Botón de barra de herramientas que repite el Click mientras se mantiene pulsado.
    /// </summary>
    public class ToolStripRepeatButton : ToolStripButton
    {
        private readonly Timer temporizador = new Timer();
        private bool repitiendo = false;

        public int InitialDelay { get; set; } = 400;
        public int Interval { get; set; } = 100;

        public ToolStripRepeatButton()
        {
            temporizador.Tick += Temporizador_Tick;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                repitiendo = false;
                temporizador.Interval = InitialDelay;
                temporizador.Start();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pararBoton();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            pararBoton();
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (!repitiendo) base.OnClick(e);
            repitiendo = false;
        }

        private void Temporizador_Tick(object sender, EventArgs e)
        {
            temporizador.Interval = Interval;
            if (!this.Enabled)
            {
                pararBoton();
                return;
            }
            repitiendo = true;
            base.OnClick(EventArgs.Empty);
        }

        /// <summary>Para la repetición.</summary>
        public void pararBoton()
        {
            temporizador.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) temporizador.Dispose();
            base.Dispose(disposing);
        }
    }
}
