// Stand-in for Emgu CV 2.x (managed replacement, written from SHERPA's callers): the ImageBox control of Emgu.CV.UI.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Emgu.CV.UI
{
    /// <summary>A PictureBox that paints its own bitmap at ZoomScale, panned by the values of its scroll bars (in image pixels).</summary>
    public class PanAndZoomPictureBox : PictureBox
    {
        private double _zoomScale = 1.0;
        private readonly HScrollBar _hBar = new HScrollBar();
        private readonly VScrollBar _vBar = new VScrollBar();
        private Bitmap _shown;

        public PanAndZoomPictureBox()
        {
            _hBar.Dock = DockStyle.Bottom; _vBar.Dock = DockStyle.Right;
            _hBar.Visible = _vBar.Visible = false;
            _hBar.Scroll += (s, e) => Invalidate(); _vBar.Scroll += (s, e) => Invalidate();
            Controls.Add(_hBar); Controls.Add(_vBar);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public HScrollBar HorizontalScrollBar { get { return _hBar; } }
        public VScrollBar VerticalScrollBar { get { return _vBar; } }
        public double ZoomScale { get { return _zoomScale; } }

        /// <summary>The bitmap painted; set by ImageBox.</summary>
        protected Bitmap ShownBitmap
        {
            get { return _shown; }
            set { _shown = value; UpdateScrollBars(); Invalidate(); }
        }

        /// <summary>Changes the scale, keeping the image point fixPoint (image pixels) at the same place in the view.</summary>
        public void SetZoomScale(double zoomScale, Point fixPoint)
        {
            if (zoomScale < 0.01 || zoomScale > 100) return;
            double old = _zoomScale;
            double hx = (fixPoint.X - (_hBar.Visible ? _hBar.Value : 0)) * old, hy = (fixPoint.Y - (_vBar.Visible ? _vBar.Value : 0)) * old;
            _zoomScale = zoomScale;
            UpdateScrollBars();
            SetBar(_hBar, (int)Math.Round(fixPoint.X - hx / zoomScale));
            SetBar(_vBar, (int)Math.Round(fixPoint.Y - hy / zoomScale));
            Invalidate();
        }

        private static void SetBar(ScrollBar bar, int value)
        {
            bar.Value = Math.Max(bar.Minimum, Math.Min(value, bar.Maximum - bar.LargeChange + 1));
        }

        /// <summary>Shows a bar when the scaled image overflows the view; Value runs over the hidden image pixels.</summary>
        private void UpdateScrollBars()
        {
            int iw = _shown == null ? 0 : _shown.Width, ih = _shown == null ? 0 : _shown.Height;
            bool h = iw * _zoomScale > ClientSize.Width, v = ih * _zoomScale > ClientSize.Height;
            h = h || (v && iw * _zoomScale > ClientSize.Width - _vBar.Width);
            v = v || (h && ih * _zoomScale > ClientSize.Height - _hBar.Height);
            Setup(_hBar, h, iw, (ClientSize.Width - (v ? _vBar.Width : 0)) / _zoomScale);
            Setup(_vBar, v, ih, (ClientSize.Height - (h ? _hBar.Height : 0)) / _zoomScale);
        }

        private static void Setup(ScrollBar bar, bool visible, int size, double view)
        {
            int large = Math.Max(1, (int)view);
            if (!visible) { bar.Value = 0; bar.Visible = false; return; }
            bar.Minimum = 0;
            bar.Maximum = Math.Max(0, size - large) + large - 1;
            bar.LargeChange = large;
            bar.SmallChange = 1;
            if (bar.Value > size - large) bar.Value = Math.Max(0, size - large);
            bar.Visible = true;
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateScrollBars(); Invalidate(); }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (_shown != null)
            {
                pe.Graphics.InterpolationMode = _zoomScale < 1 ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor;
                pe.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                int ox = _hBar.Visible ? _hBar.Value : 0, oy = _vBar.Visible ? _vBar.Value : 0;
                pe.Graphics.DrawImage(_shown, new RectangleF((float)(-ox * _zoomScale), (float)(-oy * _zoomScale), (float)(_shown.Width * _zoomScale), (float)(_shown.Height * _zoomScale)));
            }
            base.OnPaint(pe);
        }
    }

    /// <summary>Shows an IImage. With FunctionalMode PanAndZoom the mouse wheel zooms and dragging pans; with Minimum it only displays.</summary>
    public class ImageBox : PanAndZoomPictureBox
    {
        [Flags]
        public enum FunctionalModeOption { Minimum = 0, RightClickMenu = 1, PanAndZoom = 2, Everything = 3 }

        private IImage _image;
        private Point _dragStart;
        private Point _dragOffset;

        public FunctionalModeOption FunctionalMode { get; set; } = FunctionalModeOption.Everything;

        public new IImage Image
        {
            get { return _image; }
            set
            {
                _image = value;
                Bitmap old = ShownBitmap;
                ShownBitmap = value == null ? null : value.Bitmap;
                if (old != null) old.Dispose();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if ((FunctionalMode & FunctionalModeOption.PanAndZoom) == 0) return;
            int x = (int)(e.X / ZoomScale) + (HorizontalScrollBar.Visible ? HorizontalScrollBar.Value : 0);
            int y = (int)(e.Y / ZoomScale) + (VerticalScrollBar.Visible ? VerticalScrollBar.Value : 0);
            SetZoomScale(e.Delta > 0 ? ZoomScale * 2 : ZoomScale / 2, new Point(x, y));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragStart = e.Location;
            _dragOffset = new Point(HorizontalScrollBar.Value, VerticalScrollBar.Value);
            Focus();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left || (FunctionalMode & FunctionalModeOption.PanAndZoom) == 0) return;
            Pan(HorizontalScrollBar, _dragOffset.X - (int)((e.X - _dragStart.X) / ZoomScale));
            Pan(VerticalScrollBar, _dragOffset.Y - (int)((e.Y - _dragStart.Y) / ZoomScale));
            Invalidate();
        }

        private static void Pan(ScrollBar bar, int value)
        {
            if (bar.Visible) bar.Value = Math.Max(bar.Minimum, Math.Min(value, bar.Maximum - bar.LargeChange + 1));
        }
    }
}
