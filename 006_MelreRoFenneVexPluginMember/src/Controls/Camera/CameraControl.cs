// Stand-in for Camera_NET's CameraControl (the camera library the plug-in was built on is missing,
// and DirectShow with it). It "opens" DirectShowLib's virtual camera: ten times a second it draws a
// generated picture (a head-and-shoulders outline and the time) at the chosen resolution and shows
// it scaled into the control, cropped to the zoom rectangle, with the overlay bitmap on top when the
// mixer is on. SnapshotSourceImage gives the current frame.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Member.Controls.Camera
{
    /// <summary>
    /// 摄像头画面控件
    /// </summary>
    public class CameraControl : UserControl
    {
        /// <summary>
        /// The WinForms timer ticks on the UI thread every 100 ms, so RenderFrame runs about ten
        /// times a second; SetCamera starts it and CloseCamera stops it.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 100 };
        /// <summary>
        /// Guards _frame, which RenderFrame replaces, OnPaint draws, SnapshotSourceImage copies and
        /// Dispose frees; each of them takes the lock so none of them uses a bitmap that another
        /// has already disposed.
        /// </summary>
        private readonly object _frameLock = new object();
        private Bitmap _frame;
        private Bitmap _overlay;
        /// <summary>
        /// Source rectangle in frame pixels that OnPaint stretches into the video area; SetCamera
        /// resets it to the whole frame, e.g. 0,0,640,480.
        /// </summary>
        private Rectangle _zoomRect;
        /// <summary>
        /// Counts rendered frames; RenderFrame takes it modulo 40 to place the moving dot.
        /// </summary>
        private int _frameCount;

        public CameraControl()
        {
            // User painting with double buffering avoids flicker at ten frames a second;
            // ResizeRedraw repaints on resize so VideoArea is recentred.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            GDIColorKey = Color.FromArgb(255, 0, 255);
            _timer.Tick += (sender, args) => RenderFrame();
        }

        /// <summary>
        /// 是否已打开摄像头
        /// </summary>
        public bool CameraCreated { get; private set; }

        /// <summary>
        /// 当前设备
        /// </summary>
        public IMoniker Moniker { get; private set; }

        /// <summary>
        /// 当前分辨率
        /// </summary>
        public Resolution Resolution { get; private set; }

        /// <summary>
        /// 是否叠加 OverlayBitmap
        /// </summary>
        public bool MixerEnabled { get; set; }

        /// <summary>
        /// 叠加图，GDIColorKey 颜色的像素透明
        /// </summary>
        public Bitmap OverlayBitmap
        {
            set
            {
                _overlay = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 叠加图的透明色
        /// </summary>
        public Color GDIColorKey { get; private set; }

        /// <summary>
        /// DirectShow 日志文件（无 DirectShow，不写）
        /// </summary>
        public string DirectShowLogFilepath { get; set; }

        /// <summary>
        /// 画面显示大小改变
        /// </summary>
        public event EventHandler OutputVideoSizeChanged;

        /// <summary>
        /// 画面按分辨率比例放进控件后的大小
        /// </summary>
        public Size OutputVideoSize
        {
            get { return VideoArea().Size; }
        }

        /// <summary>
        /// 打开设备；resolution 为 null 时用设备的第一个分辨率
        /// </summary>
        public void SetCamera(IMoniker moniker, Resolution resolution)
        {
            CloseCamera();
            if (moniker == null)
            {
                throw new ArgumentNullException("moniker", "未选择摄像头设备");
            }
            Moniker = moniker;
            // A null resolution falls back to the first entry of Camera.GetResolutionList, which
            // is 640x480 for any non-null moniker.
            Resolution = resolution ?? Camera.GetResolutionList(moniker)[0];
            _zoomRect = new Rectangle(0, 0, Resolution.Width, Resolution.Height);
            CameraCreated = true;
            // Renders one frame at once, so the first paint and a snapshot have a frame before the
            // first timer tick.
            RenderFrame();
            _timer.Start();
            // Listeners read OutputVideoSize, which is non-empty only now that CameraCreated and
            // Resolution are set.
            OnOutputVideoSizeChanged();
        }

        /// <summary>
        /// 关闭设备
        /// </summary>
        public void CloseCamera()
        {
            _timer.Stop();
            CameraCreated = false;
            // Resolution and _frame are kept, but OnPaint, VideoArea and SnapshotSourceImage all
            // check CameraCreated, so nothing is drawn and snapshots return null.
            Moniker = null;
            Invalidate();
        }

        /// <summary>
        /// 当前帧（原始分辨率，不含缩放和叠加图）；未打开时为 null
        /// </summary>
        public Bitmap SnapshotSourceImage()
        {
            lock (_frameLock)
            {
                // Returns a copy so the caller owns it and can keep it after RenderFrame disposes
                // the current frame.
                return CameraCreated && _frame != null ? new Bitmap(_frame) : null;
            }
        }

        /// <summary>
        /// 只显示源画面中的 rect 部分
        /// </summary>
        public void ZoomToRect(Rectangle rect)
        {
            // The rectangle is used as given, in source pixels, until the next ZoomToRect or
            // SetCamera.
            _zoomRect = rect;
            Invalidate();
        }

        /// <summary>
        /// 控件坐标转为画面内 0..1 坐标
        /// </summary>
        public PointF ConvertWinToNorm(PointF point)
        {
            var area = VideoArea();
            // Before a camera is open, or while the control has no client area, VideoArea is empty
            // and the result is (0,0).
            if (area.Width <= 0 || area.Height <= 0)
            {
                return PointF.Empty;
            }
            // Example: a 1000x600 control at 640x480 has area (100,0,800,600), so a click at
            // (500,300) gives (0.5,0.5); points outside the area give values below 0 or above 1.
            return new PointF((point.X - area.X) / area.Width, (point.Y - area.Y) / area.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (CameraCreated)
            {
                OnOutputVideoSizeChanged();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!CameraCreated)
            {
                return;
            }
            var area = VideoArea();
            lock (_frameLock)
            {
                if (_frame != null)
                {
                    // Crops _zoomRect out of the frame and scales it into the area, so a zoom
                    // rectangle of another aspect ratio is stretched.
                    e.Graphics.DrawImage(_frame, area, _zoomRect, GraphicsUnit.Pixel);
                }
            }
            if (MixerEnabled && _overlay != null)
            {
                using (var attributes = new ImageAttributes())
                {
                    // Equal low and high keys make only pixels exactly of GDIColorKey transparent.
                    attributes.SetColorKey(GDIColorKey, GDIColorKey);
                    // The whole overlay is stretched over the video area, independent of
                    // _zoomRect.
                    e.Graphics.DrawImage(_overlay, area, 0, 0, _overlay.Width, _overlay.Height, GraphicsUnit.Pixel, attributes);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
                // Takes the frame lock so a snapshot or a paint in progress finishes before the
                // bitmap is freed.
                lock (_frameLock)
                {
                    if (_frame != null)
                        _frame.Dispose();
                    _frame = null;
                }
            }
            base.Dispose(disposing);
        }

        private void OnOutputVideoSizeChanged()
        {
            // Copies the delegate to a local so a listener removed between the check and the call
            // can't make it null.
            var handler = OutputVideoSizeChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// 画面在控件中的位置：保持分辨率比例，居中
        /// </summary>
        private Rectangle VideoArea()
        {
            if (Resolution == null || !CameraCreated)
            {
                return Rectangle.Empty;
            }
            var client = ClientRectangle;
            // One scale for both axes, the smaller of the two fits, keeps the aspect ratio; e.g.
            // 1000x600 at 640x480 gives min(1.5625, 1.25) = 1.25.
            var scale = Math.Min((float)client.Width / Resolution.Width, (float)client.Height / Resolution.Height);
            var width = (int)(Resolution.Width * scale);
            var height = (int)(Resolution.Height * scale);
            // Centres the picture with equal margins: (1000-800)/2 = 100 left, (600-600)/2 = 0
            // top, size 800x600.
            return new Rectangle((client.Width - width) / 2, (client.Height - height) / 2, width, height);
        }

        /// <summary>
        /// 画出虚拟摄像头的下一帧
        /// </summary>
        private void RenderFrame()
        {
            if (!CameraCreated)
            {
                return;
            }
            int w = Resolution.Width, h = Resolution.Height;
            // A new bitmap is drawn each tick and swapped in under the lock, and the previous one
            // is disposed there.
            var frame = new Bitmap(w, h);
            using (var g = Graphics.FromImage(frame))
            using (var background = new LinearGradientBrush(new Rectangle(0, 0, w, h), Color.FromArgb(70, 130, 180), Color.FromArgb(200, 220, 235), LinearGradientMode.Vertical))
            using (var skin = new SolidBrush(Color.FromArgb(240, 200, 170)))
            using (var cloth = new SolidBrush(Color.FromArgb(60, 60, 90)))
            using (var font = new Font(FontFamily.GenericSansSerif, h / 24f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillRectangle(background, 0, 0, w, h);
                // Every shape is placed relative to w and h, so the picture looks the same at any
                // resolution; the torso runs past the bottom edge (0.68 + 0.6 of the height) and
                // is clipped.
                g.FillEllipse(cloth, w * 0.22f, h * 0.68f, w * 0.56f, h * 0.6f);
                g.FillEllipse(skin, w * 0.36f, h * 0.2f, w * 0.28f, h * 0.46f);
                // sweep steps 0, 0.025 … 0.975, so the dot crosses the frame in 40 frames, about
                // four seconds at 100 ms a tick.
                var sweep = (_frameCount++ % 40) / 40f;
                g.FillEllipse(Brushes.OrangeRed, w * sweep, h * 0.04f, h / 30f, h / 30f);
                g.DrawString(DateTime.Now.ToString("HH:mm:ss"), font, Brushes.White, w * 0.02f, h * 0.9f);
            }
            lock (_frameLock)
            {
                if (_frame != null)
                    _frame.Dispose();
                _frame = frame;
            }
            Invalidate();
        }
    }
}
