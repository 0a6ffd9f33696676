// Stand-in for AxWMPLib.AxWindowsMediaPlayer, the Windows Media Player ActiveX control wrapper
// (AxInterop.WMPLib, generated from Windows' wmp.dll), which no registry serves and which needs
// Windows to run. It is a plain control that takes what the designer code sets (OcxState,
// ISupportInitialize, Enabled, Size ...) and shows no video: Ctlcontrols.play() on a file that
// exists raises PlayStateChange with 3 (playing) and then 8 (media ended), as the player does
// when a video ends; on a missing file it raises nothing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private const int EstadoReproduciendo = 3;
        private const int EstadoFinalizado = 8;

        private readonly Controles controles;

        public AxWindowsMediaPlayer()
        {
            controles = new Controles(this);
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        /// <summary>Saved state of the ActiveX control from the form's resources; kept, not read.</summary>
        public AxHost.State OcxState { get; set; }

        public string URL { get; set; }

        public string uiMode { get; set; }

        public bool stretchToFit { get; set; }

        public WMPLib.IWMPControls Ctlcontrols
        {
            get { return controles; }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(URL))
                TextRenderer.DrawText(e.Graphics, Path.GetFileName(URL), Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void Reproducir()
        {
            if (string.IsNullOrEmpty(URL) || !File.Exists(URL))
                return;
            CambiarEstado(EstadoReproduciendo);
            // No frame is shown, so the media ends at once; the end is posted so that the
            // handler may close the form after play() has returned.
            if (IsHandleCreated)
                BeginInvoke(new Action(() => CambiarEstado(EstadoFinalizado)));
            else
                CambiarEstado(EstadoFinalizado);
        }

        private void CambiarEstado(int estado)
        {
            if (PlayStateChange != null)
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent(estado));
        }

        private class Controles : WMPLib.IWMPControls
        {
            private readonly AxWindowsMediaPlayer reproductor;

            public Controles(AxWindowsMediaPlayer reproductor)
            {
                this.reproductor = reproductor;
            }

            public void play()
            {
                reproductor.Reproducir();
            }
        }
    }
}

namespace WMPLib
{
    /// <summary>The player's transport controls (AxWindowsMediaPlayer.Ctlcontrols).</summary>
    public interface IWMPControls
    {
        void play();
    }
}
