/*
 * Runs a borderless, topmost camera dialog: it lists DirectShow video devices, opens the chosen
 * one in a CameraControl, lets the user drag a rectangle on the live picture to zoom, and hands a
 * 200×200 thumbnail of a snapshot to ResultHandler. On Load, InitData fills the device combo box
 * and selects its first entry, and the selection handler opens that camera. The mouse handlers
 * share the normalized selection rectangle and the zoom flags. After each change they ask for the
 * overlay bitmap to be rebuilt. CloseForm releases the camera and the device list, hides the layer
 * shown over the main window, and disposes the form.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DirectShowLib;
using MelreRo.FenneVex.Plugin.Member.Controls.Camera;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System.Threading.Tasks;
using MelreRo.FenneVex.Plugin.Member.Common;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// Holds camera state in fields that the event handlers change. InitData must run before any
    /// handler that reads _cameraChoice.
    /// </summary>
    public class CameraFrm : Form
    {
        /// <summary>
        /// Class-style flag OR'd into the window class, both in CreateParams and again through
        /// SetClassLong in InitData.
        /// </summary>
        private const int CS_DropSHADOW = 131072;
         

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        /// <summary>
        /// Index passed to GetClassLong and SetClassLong to read and write the window class style.
        /// </summary>
        private const int GCL_STYLE = (-26);

        #region Form variables

        protected override CreateParams CreateParams //阴影
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DropSHADOW;
                return cp;
            }
        }

        // whether it is necessary to draw mouse selection
        private bool _bDrawMouseSelection;

        // video was zoomed for not
        private bool _bZoomed;

        /// <summary>
        /// Selection in normalized video coordinates, where 0..1 spans the frame on each axis.
        /// MouseDown sets it to a single point, MouseMove extends its right and bottom edges, and
        /// MouseUp widens it to the video's aspect ratio.
        /// </summary>
        private NormalizedRect _mouseSelectionRect = new NormalizedRect(0, 0, 0, 0);
        /// <summary>
        /// Magnification shown in the overlay text. MouseUp sets it and UnzoomCamera resets it to
        /// 1.
        /// </summary>
        private double _fZoomValue = 1;
        /// <summary>
        /// Device enumerator. Item indexes in cbCameraList line up with its Devices list.
        /// </summary>
        private CameraChoice _cameraChoice;
        /// <summary>
        /// Receives the snapshot thumbnail. The receiver gets the thumbnail, while the full-size
        /// snapshot is disposed here.
        /// </summary>
        public event Action<Image> ResultHandler;

        #endregion Form variables

        /// <summary>
        /// Supplies MainHandle, which is used to show and hide the layer over the main window.
        /// </summary>
        private IAppContext _appContext;

        /// <summary>
        /// The grab offset is static, so all instances share it. It holds the cursor position
        /// inside the form at mouse down (the header or its title label).
        /// </summary>
        private static int _formX;
        private static int _formY;

        private System.ComponentModel.IContainer components;
        private Panel pnlHeader;
        private PictureBox pbClose;
        private Label lblFormTitle;
        private Label lblCancel;
        private Label lblOK;
        private CameraControl cameraControl;
        private Button btnUnZoom;
        private Label label1;
        private Label label2;
        private ComboBox cbCameraList;
        private Label lblResolution;
        private Label lblNotifyMsg;

        /// <summary>
        /// InitializeComponent must run first, because InitStyle and InitEvent use the controls it
        /// creates.
        /// </summary>
        public CameraFrm(IAppContext appContext)
        {
            InitializeComponent();

            _appContext = appContext;

            InitStyle();

            InitEvent();
        }
        /// <summary>
        /// Turns on double-buffered user painting and applies the header, close-icon and button
        /// colours.
        /// </summary>
        private void InitStyle()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            pnlHeader.BackgroundImage = ImagesContainer.GetImage("box_tbg.png");

            pbClose.BackgroundImage = ImagesContainer.GetImage("icon_close_normal.png");

            lblOK.BackColor = lblCancel.BackColor = Color.FromArgb(50, 150, 28);

            lblOK.ForeColor = lblCancel.ForeColor = Color.White;
        }
        /// <summary>
        /// The header panel and the title label share the drag handlers, so the window can be
        /// dragged by either. Both Cancel and the close icon lead to CloseForm.
        /// </summary>
        private void InitEvent()
        {
            Load += CameraFrm_Load;

            pnlHeader.MouseDown += DragFormDown;
            pnlHeader.MouseMove += DragFormMove;
            lblFormTitle.MouseDown += DragFormDown;
            lblFormTitle.MouseMove += DragFormMove;

            lblOK.Click += lblOK_Click;
            lblOK.MouseEnter += Utils.BtnMouseEnter;
            lblOK.MouseLeave += Utils.BtnMouseLeave;
            lblOK.MouseDown += Utils.BtnMouseDown;
            lblOK.MouseUp += Utils.BtnMouseUp;

            pbClose.Click += (sender, args) => CloseForm();
            pbClose.MouseEnter += NavigateStyleTool.MouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.MouseLeave;
            pbClose.MouseDown += NavigateStyleTool.MouseDown;
            pbClose.MouseUp += NavigateStyleTool.MouseUp;

            lblCancel.Click += (sender, args) => CloseForm();
            lblCancel.MouseEnter += Utils.BtnMouseEnter;
            lblCancel.MouseLeave += Utils.BtnMouseLeave;
            lblCancel.MouseDown += Utils.BtnMouseDown;
            lblCancel.MouseUp += Utils.BtnMouseUp;

            cameraControl.MouseDoubleClick += CameraControl_MouseDoubleClick;
            btnUnZoom.Click += (sender, args) => UnzoomCamera();
            cameraControl.MouseUp += CameraControl_MouseUp;
            cameraControl.MouseDown += CameraControl_MouseDown;
            cameraControl.MouseMove += CameraControl_MouseMove;
            cbCameraList.SelectedIndexChanged += cbCameraList_SelectedIndexChanged;
        }


        /// <summary>
        /// Shows a notice instead of capturing when no camera is open. The notice is built by
        /// filling the label's Tag template. If the snapshot is null, the form stays open.
        /// </summary>
        private void lblOK_Click(object sender, EventArgs e)
        {
            if (!cameraControl.CameraCreated)
            {
                lblNotifyMsg.Text = string.Format(lblNotifyMsg.Tag.ToString(), "未检测到设备!");
                return;
            }
            // The snapshot is disposed right after the thumbnail is made, so receivers must not
            // expect the full image.
            var image = (Bitmap)cameraControl.SnapshotSourceImage();
            if (image != null)
            {
                if (ResultHandler != null)
                    ResultHandler(Utils.GetImageThumb(image, new Size(200, 200)));
                image.Dispose();
                CloseForm();
            } else
            {
                return;
            }
            
        }

        private void CameraFrm_Load(object sender, EventArgs e)
        {

            InitData();
        }

        /// <summary>
        /// Shows the layer over the main window and applies the shadow class style. It then posts
        /// the camera setup back onto the UI thread through Invoke, so every control access happens
        /// on that thread.
        /// </summary>
        private void InitData()
        {
            IAppContext appContext = _appContext;
            Utils.SetOpaqueLayerFrmShow(appContext.MainHandle);

            SetClassLong(this.Handle, GCL_STYLE, GetClassLong(this.Handle, GCL_STYLE) | CS_DropSHADOW);

            Task.Factory.StartNew(() => this.Invoke(new Action(() =>
            {
                _cameraChoice = new CameraChoice();

                FillCameraList();

                // Setting SelectedIndex to 0 raises cbCameraList_SelectedIndexChanged, which opens
                // device 0 with a null resolution before the code below runs.
                if (cbCameraList.Items.Count > 0) cbCameraList.SelectedIndex = 0;

                if (!cameraControl.CameraCreated) return;
                // Once the camera is open, it is reopened with the first listed resolution, and
                // that resolution is shown in lblResolution.
                var resolutionList = Camera.GetResolutionList(cameraControl.Moniker);
                if (resolutionList == null) return;
                lblResolution.Text = resolutionList[0].ToString();
                SetCamera(_cameraChoice.Devices[0].Mon, resolutionList[0]);
            }))).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => t.Dispose());
        }

        private void cbCameraList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the placeholder entry that FillCameraList adds when there are no devices, so
            // Devices is never indexed while it is empty.
            if (cbCameraList.Text.Equals("未检测到设备!")) return;
            if (cbCameraList.SelectedIndex < 0)
            {
                cameraControl.CloseCamera();
                return;
            }
            // The index maps directly into Devices because FillCameraList adds the names in
            // Devices order.
            SetCamera(_cameraChoice.Devices[cbCameraList.SelectedIndex].Mon, null);
        }

        /// <summary>
        /// Rebuilds the combo box from a fresh device scan. The placeholder is added only when the
        /// scan finds nothing.
        /// </summary>
        private void FillCameraList()
        {
            cbCameraList.Items.Clear();
            _cameraChoice.UpdateDeviceList();

            if (_cameraChoice.Devices.Count <= 0) cbCameraList.Items.Add("未检测到设备!");

            foreach (DsDevice vDevice in _cameraChoice.Devices)
            {
                cbCameraList.Items.Add(vDevice.Name);
            }
        }

        /// <summary>
        /// Exceptions from opening the camera are shown in a message box and not rethrown. The code
        /// after the try runs only if a camera was actually created.
        /// </summary>
        private void SetCamera(System.Runtime.InteropServices.ComTypes.IMoniker cameraMoniker, Resolution resolution)
        {
            try
            {
                cameraControl.SetCamera(cameraMoniker, resolution);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "正在拍照中...");
            }

            if (!cameraControl.CameraCreated) return;

            cameraControl.MixerEnabled = false;

            // After this subscription, a change in output size refreshes the overlay and moves the
            // unzoom button.
            cameraControl.OutputVideoSizeChanged += CameraOutputVideoSizeChanged;

            UpdateCameraBitmap();
        }

        private void CameraOutputVideoSizeChanged(object sender, EventArgs e)
        {
            UpdateCameraBitmap();

            UpdateUnzoomButton();
        }

        /// <summary>
        /// Zooms to the full frame, taken from Resolution, and clears the zoom and selection state.
        /// Double-clicking the video or pressing btnUnZoom does the same.
        /// </summary>
        private void UnzoomCamera()
        {
            if (!cameraControl.CameraCreated) return;
            cameraControl.ZoomToRect(new Rectangle(0, 0,
                cameraControl.Resolution.Width, cameraControl.Resolution.Height));

            _bZoomed = false;
            _fZoomValue = 1.0;

            UpdateCameraBitmap();

            UpdateUnzoomButton();

            _bDrawMouseSelection = false;
        }

        #region 鼠标操作

        private void CameraControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            UnzoomCamera();
        }

        /// <summary>
        /// Starts a selection only with the left button, only with an open camera, and only while
        /// not zoomed. The rectangle starts as a single point at the cursor.
        /// </summary>
        private void CameraControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            if (!cameraControl.CameraCreated) return;
            if (_bZoomed) return;

            PointF pt = cameraControl.ConvertWinToNorm(new PointF(e.X, e.Y));

            _mouseSelectionRect = new NormalizedRect(pt.X, pt.Y, pt.X, pt.Y);

            _bDrawMouseSelection = true;
            UpdateCameraBitmap();
        }

        /// <summary>
        /// Discards selections that are invalid or below 0.1 of the frame on either axis. Otherwise
        /// it widens the short side so the crop matches the video's aspect ratio. Example: 640×480
        /// video with selection left 0.2, right 0.4, top 0.2, bottom 0.6 gives cx1=128, cy1=192,
        /// r=1.333 and r1=0.667. selWidth is 256, so left becomes 0.1 and right 0.5, and zoom is
        /// 480/192=2.5.
        /// </summary>
        private void CameraControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (_bZoomed) return;
            if (!_bDrawMouseSelection) return;

            if (!IsMouseSelectionRectCorrectAndGood())
            {
                _bDrawMouseSelection = false;
                UpdateCameraBitmap();
                return;
            }

            // get video size
            int cx = cameraControl.Resolution.Width;
            int cy = cameraControl.Resolution.Height;

            // get size of the rectangular selection
            float cx1 = cx * (_mouseSelectionRect.right - _mouseSelectionRect.left);
            float cy1 = cy * (_mouseSelectionRect.bottom - _mouseSelectionRect.top);

            double r = (double)cx / cy;
            double r1 = cx1 / cy1;

            // adjust the selection to match video's form factor
            if (r >= r1)
            {
                double selWidth = cy1 * r;

                // Moves each side outward by half the extra width, in normalized units, keeping
                // the selection centred.
                _mouseSelectionRect.left = _mouseSelectionRect.left - (float)((selWidth - cx1) / 2 / cx);
                _mouseSelectionRect.right = _mouseSelectionRect.right + (float)((selWidth - cx1) / 2 / cx);

                // Zoom equals the full height divided by the selected height, because height
                // limits the crop in this branch.
                _fZoomValue = (double)cy / cy1;
            }
            else
            {
                double selHeight = cx1 / r;

                _mouseSelectionRect.top = _mouseSelectionRect.top - (float)((selHeight - cy1) / 2 / cy);
                _mouseSelectionRect.bottom = _mouseSelectionRect.bottom + (float)((selHeight - cy1) / 2 / cy);

                _fZoomValue = (double)cx / cx1;
            }

            Rectangle rect = new Rectangle(
                (int)(_mouseSelectionRect.left * cx),
                (int)(_mouseSelectionRect.top * cy),
                (int)((_mouseSelectionRect.right - _mouseSelectionRect.left) * cx),
                (int)((_mouseSelectionRect.bottom - _mouseSelectionRect.top) * cy));

            // set zoom rectangle
            cameraControl.ZoomToRect(rect);

            _bZoomed = true;
            _bDrawMouseSelection = false;

            UpdateCameraBitmap();

            UpdateUnzoomButton();
        }

        /// <summary>
        /// Only the right and bottom edges follow the cursor. A drag up or to the left leaves left
        /// ≥ right or top ≥ bottom, which IsMouseSelectionRectCorrect rejects.
        /// </summary>
        private void CameraControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            if (!cameraControl.CameraCreated) return;
            if (_bZoomed) return;
            if (!_bDrawMouseSelection) return;

            PointF pt = cameraControl.ConvertWinToNorm(new PointF(e.X, e.Y));

            _mouseSelectionRect.right = pt.X;
            _mouseSelectionRect.bottom = pt.Y;

            UpdateCameraBitmap();
        }

        #endregion

        /// <summary>
        /// Builds a new overlay only while the control's mixer is enabled. Otherwise the call does
        /// nothing.
        /// </summary>
        private void UpdateCameraBitmap()
        {
            if (cameraControl.MixerEnabled)
                cameraControl.OverlayBitmap = GenerateColorKeyBitmap(false);
        }

        /// <summary>
        /// Places the button near the top-left corner of the displayed video. The video is centred
        /// in the control, so the offset is half of the spare space. Example: with a client width
        /// of 400 and a video width of 320, Left = control.Left + 40 + 4.
        /// </summary>
        private void UpdateUnzoomButton()
        {
            if (_bZoomed)
            {
                btnUnZoom.Left = cameraControl.Left + (cameraControl.ClientRectangle.Width - cameraControl.OutputVideoSize.Width) / 2 + 4;
                btnUnZoom.Top = cameraControl.Top + (cameraControl.ClientRectangle.Height - cameraControl.OutputVideoSize.Height) / 2 + 40;
                btnUnZoom.Visible = true;
            }
            else
            {
                btnUnZoom.Visible = false;
            }
        }

        /// <summary>
        /// Makes a bitmap the size of the displayed video. Returns null when either dimension is
        /// zero or negative.
        /// </summary>
        private Bitmap GenerateColorKeyBitmap(bool useAntiAlias)
        {
            int cx = cameraControl.OutputVideoSize.Width;
            int cy = cameraControl.OutputVideoSize.Height;

            if ((cx <= 0) || (cy <= 0)) return null;

            var bitmap = new Bitmap(cx, cy, PixelFormat.Format24bppRgb);

            var graphics = Graphics.FromImage(bitmap);

            if (useAntiAlias)
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }
            else
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }

            // fill the color key
            graphics.Clear(cameraControl.GDIColorKey);

            // draw mouse selection rectangle
            if (_bDrawMouseSelection && IsMouseSelectionRectCorrect())
            {
                // Gray marks a valid selection that is still smaller than 0.1 of the frame, and
                // green marks one large enough to zoom.
                Color color = Color.Gray;

                if (IsMouseSelectionRectCorrectAndGood())
                {
                    color = Color.Green;
                }

                var pen = new Pen(color, 2);
                var rect = new Rectangle(
                    (int)(_mouseSelectionRect.left * cx),
                    (int)(_mouseSelectionRect.top * cy),
                    (int)((_mouseSelectionRect.right - _mouseSelectionRect.left) * cx),
                    (int)((_mouseSelectionRect.bottom - _mouseSelectionRect.top) * cy));

                // Each edge is drawn 5 pixels past the corners, so the corners show as crossing
                // lines.
                graphics.DrawLine(pen, rect.Left - 5, rect.Top, rect.Right + 5, rect.Top);
                graphics.DrawLine(pen, rect.Left - 5, rect.Bottom, rect.Right + 5, rect.Bottom);
                graphics.DrawLine(pen, rect.Left, rect.Top - 5, rect.Left, rect.Bottom + 5);
                graphics.DrawLine(pen, rect.Right, rect.Top - 5, rect.Right, rect.Bottom + 5);
                pen.Dispose();
            }

            if (_bZoomed)
            {
                var font = new Font("Tahoma", 16);
                var brush = new SolidBrush(Color.DarkBlue);

                // Rounds to one decimal place. For example, 2.5 is drawn as "Zoom: 2.5x".
                graphics.DrawString("Zoom: " + Math.Round(_fZoomValue,1).ToString( "0.0") + "x",
                    font, brush, 4, 4);

                font.Dispose();
                brush.Dispose();
            }
            var noteFont = new Font("Tahoma", 16);
            var noteBrush = new SolidBrush(Color.Yellow);

            // Caption is drawn 30 pixels above the bottom edge.
            graphics.DrawString("会员头像", noteFont, noteBrush, 4, cy - 30);

            graphics.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Rejects a selection whose width or height is effectively zero, whose edges are inverted,
        /// or which leaves the 0..1 range.
        /// </summary>
        private bool IsMouseSelectionRectCorrect()
        {
            if ((Math.Abs(_mouseSelectionRect.right - _mouseSelectionRect.left) < 1.4e-44f) ||
                (Math.Abs(_mouseSelectionRect.bottom - _mouseSelectionRect.top) < 1.4e-44f))
            {
                return false;
            }

            if ((_mouseSelectionRect.left >= _mouseSelectionRect.right) ||
            (_mouseSelectionRect.top >= _mouseSelectionRect.bottom))
            {
                return false;
            }

            if ((_mouseSelectionRect.left < 0) || (_mouseSelectionRect.top < 0) ||
                (_mouseSelectionRect.right > 1) || (_mouseSelectionRect.bottom > 1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a minimum size of 0.1 of the frame on each axis to the validity checks.
        /// </summary>
        private bool IsMouseSelectionRectCorrectAndGood()
        {
            if (!IsMouseSelectionRectCorrect()) return false;

            if ((Math.Abs(_mouseSelectionRect.right - _mouseSelectionRect.left) < .1F) ||
                (Math.Abs(_mouseSelectionRect.bottom - _mouseSelectionRect.top) < .1F))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the camera before disposing the device list, then hides the layer over the main
        /// window and disposes the form. This path is shared by the OK, Cancel and close-icon
        /// actions.
        /// </summary>
        private void CloseForm()
        {
            cameraControl.CloseCamera();
            _cameraChoice.Dispose();
            IAppContext appContext = _appContext;
            Utils.SetOpaqueLayerFrmHide(appContext.MainHandle);
            Dispose();
        }

        
        /// <summary>
        /// Subtracting sender.Left and Top turns a position inside the title label into a position
        /// inside the form. For the header panel, which sits at 0,0, the value is unchanged.
        /// </summary>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            _formX = e.X + ((Control)sender).Left - 1;
            _formY = e.Y + ((Control)sender).Top - 1;
        }

        private void DragFormMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Keeps the grab point under the cursor while the left button is held.
            Left = Cursor.Position.X - _formX;
            Top = Cursor.Position.Y - _formY;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. lblNotifyMsg.Tag holds the message template that lblOK_Click
        /// fills in.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraFrm));
            pnlHeader = new Panel();
            pbClose = new PictureBox();
            lblFormTitle = new Label();
            lblCancel = new Label();
            lblOK = new Label();
            btnUnZoom = new Button();
            label1 = new Label();
            label2 = new Label();
            cbCameraList = new ComboBox();
            lblResolution = new Label();
            lblNotifyMsg = new Label();
            cameraControl = new CameraControl();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbClose).BeginInit();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(pbClose);
            pnlHeader.Controls.Add(lblFormTitle);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Margin = new Padding(3, 4, 3, 4);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(434, 38);
            pnlHeader.TabIndex = 7;
            // 
            // pbClose
            // 
            pbClose.BackColor = Color.Transparent;
            pbClose.Cursor = Cursors.Hand;
            pbClose.Dock = DockStyle.Right;
            pbClose.Location = new Point(404, 0);
            pbClose.Margin = new Padding(3, 4, 3, 4);
            pbClose.Name = "pbClose";
            pbClose.Size = new Size(30, 38);
            pbClose.TabIndex = 5;
            pbClose.TabStop = false;
            pbClose.Tag = "icon_close_{0}.png";
            // 
            // lblFormTitle
            // 
            lblFormTitle.AutoSize = true;
            lblFormTitle.BackColor = Color.Transparent;
            lblFormTitle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblFormTitle.ForeColor = Color.White;
            lblFormTitle.Location = new Point(12, 9);
            lblFormTitle.Name = "lblFormTitle";
            lblFormTitle.Size = new Size(74, 21);
            lblFormTitle.TabIndex = 1;
            lblFormTitle.Text = "会员拍照";
            // 
            // lblCancel
            // 
            lblCancel.BackColor = SystemColors.Control;
            lblCancel.Cursor = Cursors.Hand;
            lblCancel.Location = new Point(213, 442);
            lblCancel.Name = "lblCancel";
            lblCancel.Size = new Size(83, 30);
            lblCancel.TabIndex = 9;
            lblCancel.Text = "取消";
            lblCancel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblOK
            // 
            lblOK.BackColor = SystemColors.Control;
            lblOK.Cursor = Cursors.Hand;
            lblOK.Location = new Point(101, 442);
            lblOK.Name = "lblOK";
            lblOK.Size = new Size(83, 30);
            lblOK.TabIndex = 8;
            lblOK.Text = "快照";
            lblOK.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnUnZoom
            // 
            btnUnZoom.FlatStyle = FlatStyle.Flat;
            btnUnZoom.Image = (Image)resources.GetObject("btnUnZoom.Image");
            btnUnZoom.ImageAlign = ContentAlignment.MiddleRight;
            btnUnZoom.Location = new Point(16, 56);
            btnUnZoom.Margin = new Padding(0);
            btnUnZoom.Name = "btnUnZoom";
            btnUnZoom.Size = new Size(113, 24);
            btnUnZoom.TabIndex = 11;
            btnUnZoom.Text = "缩放重置";
            btnUnZoom.TextAlign = ContentAlignment.MiddleLeft;
            btnUnZoom.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnUnZoom.UseVisualStyleBackColor = true;
            btnUnZoom.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(259, 410);
            label1.Name = "label1";
            label1.Size = new Size(56, 17);
            label1.TabIndex = 12;
            label1.Text = "分辨率：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(18, 410);
            label2.Name = "label2";
            label2.Size = new Size(68, 17);
            label2.TabIndex = 12;
            label2.Text = "设备选择：";
            // 
            // cbCameraList
            // 
            cbCameraList.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCameraList.FormattingEnabled = true;
            cbCameraList.Location = new Point(81, 407);
            cbCameraList.Name = "cbCameraList";
            cbCameraList.Size = new Size(172, 25);
            cbCameraList.TabIndex = 14;
            // 
            // lblResolution
            // 
            lblResolution.AutoSize = true;
            lblResolution.Location = new Point(316, 410);
            lblResolution.Name = "lblResolution";
            lblResolution.Size = new Size(84, 17);
            lblResolution.TabIndex = 15;
            lblResolution.Text = "未检测到设备!";
            // 
            // lblNotifyMsg
            // 
            lblNotifyMsg.AutoSize = true;
            lblNotifyMsg.ForeColor = Color.Red;
            lblNotifyMsg.Location = new Point(101, 479);
            lblNotifyMsg.Name = "lblNotifyMsg";
            lblNotifyMsg.Size = new Size(48, 17);
            lblNotifyMsg.TabIndex = 16;
            lblNotifyMsg.Tag = "提示：{0}";
            lblNotifyMsg.Text = "          ";
            // 
            // cameraControl
            // 
            cameraControl.BackColor = Color.Gainsboro;
            cameraControl.DirectShowLogFilepath = "";
            cameraControl.Location = new Point(16, 57);
            cameraControl.Margin = new Padding(3, 4, 3, 4);
            cameraControl.Name = "cameraControl";
            cameraControl.Size = new Size(400, 331);
            cameraControl.TabIndex = 10;
            // 
            // CameraFrm
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(248, 248, 248);
            ClientSize = new Size(434, 500);
            Controls.Add(lblNotifyMsg);
            Controls.Add(lblResolution);
            Controls.Add(cbCameraList);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(btnUnZoom);
            Controls.Add(cameraControl);
            Controls.Add(lblCancel);
            Controls.Add(lblOK);
            Controls.Add(pnlHeader);
            DoubleBuffered = true;
            Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(3, 4, 3, 4);
            Name = "CameraFrm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CameraFrm";
            TopMost = true;
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbClose).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
