// Stand-in for ZeusWebCam.zWebCam (avicap32 capture, "V1"): a timer raises ImageCaptured with a
// generated frame of CaptureWidth x CaptureHeight while started.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZeusWebCam
{
    public class WebcamEventArgs : EventArgs
    {
        public Image WebCamImage { get; set; }
    }

    public class zWebCam : IDisposable
    {
        public delegate void WebCamEventHandler(object source, WebcamEventArgs e);
        public event WebCamEventHandler ImageCaptured;

        public int CaptureWidth { get; set; } = 320;
        public int CaptureHeight { get; set; } = 240;
        public int TimeToCapture_milliseconds { get; set; } = 100;

        private Timer temporizador;

        public void Start(int FrameNum)
        {
            Stop();
            temporizador = new Timer();
            temporizador.Interval = Math.Max(TimeToCapture_milliseconds, 1);
            temporizador.Tick += (s, e) =>
            {
                if (ImageCaptured != null)
                    ImageCaptured(this, new WebcamEventArgs { WebCamImage = Camara.Cuadro(CaptureWidth, CaptureHeight) });
            };
            temporizador.Start();
        }

        public void Stop()
        {
            if (temporizador != null)
            {
                temporizador.Stop();
                temporizador.Dispose();
                temporizador = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
