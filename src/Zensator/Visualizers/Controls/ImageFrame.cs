/*
 * Shows one image inside a user control at a chosen zoom and lets the user drag it with the left
 * mouse button. Image and ImageScale set the picture box size, and SetPictureBoxSize then calls
 * CenterImage so that the image point under the frame's center stays there. Every move goes
 * through the ImageLocation setter, which centers an image that fits and clamps one that does not.
 * Drags, resizes of the frame and border changes all use this same path. Each property raises its
 * own change event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Zensator.Visualizers.Controls
{
    public partial class ImageFrame : UserControl
    {
        #region Private Members

        /// <summary>
        /// When true, picImage_Paint draws a one-pixel outline in mImageBorderColor just inside the
        /// picture box.
        /// </summary>
        private bool mImageBorder = false;
        private Color mImageBorderColor = Color.White;
        /// <summary>
        /// Multiplies the image's pixel size to get the picture box size; 2 shows the image at
        /// double size.
        /// </summary>
        private float mImageScale = 1f;
        /// <summary>
        /// Holds the button pressed on the picture box until MouseUp; dragging only happens while
        /// this is Left.
        /// </summary>
        private MouseButtons mMouseButton = MouseButtons.None;
        /// <summary>
        /// The press point in picture box coordinates, used as the fixed grab offset during a drag.
        /// </summary>
        private Point mStartLocation = Point.Empty;

        #endregion

        #region Public Methods

        public ImageFrame()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public Image Image
        {
            get { return picImage.Image; }
            // Null is accepted, but SetPictureBoxSize then returns early, so the box keeps its
            // previous size.
            set
            {
                // Compares by reference, so setting the same Image object again neither resizes
                // nor raises ImageChanged.
                if (picImage.Image == value) return;
                
                picImage.Image = value;
                SetPictureBoxSize();
                OnImageChanged(EventArgs.Empty);
            }
        }

        [Description("Displays a border around the image.")]
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool ImageBorder 
        {
            get { return mImageBorder; }
            set 
            {
                if (mImageBorder == value) return;
                
                mImageBorder = value;
                // Refresh repaints the control so picImage_Paint adds or removes the outline at
                // once.
                Refresh();
                OnImageBorderChanged(EventArgs.Empty);
            }
        }

        [Description("The color of the border around the image.")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "White")]
        public Color ImageBorderColor
        {
            get { return mImageBorderColor; }
            set 
            {
                if (mImageBorderColor == value) return;
                
                mImageBorderColor = value;
                Refresh();
                OnImageBorderColorChanged(EventArgs.Empty);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Point ImageLocation
        {
            get { return picImage.Location; }
            // On each axis, an image smaller than the padded frame is centered (padding ignored),
            // and a larger one is clamped so its edges never leave the padded area. Example: frame
            // 391 wide, no padding, image 800 wide gives maximum.X = -409 and minimum.X = 0, so a
            // requested X of 50 becomes 0 and -500 becomes -409. A 100-wide image always gets X =
            // (391-100)/2 = 145.
            set 
            {
                var p = value;
                
                Padding padding = this.Padding;
                Point minCenter = new Point(((Width - picImage.Width) / 2), ((Height - picImage.Height) / 2));
                Point maximum = new Point(Width - picImage.Width - this.Padding.Right, Height - picImage.Height - this.Padding.Bottom);
                Point minimum = new Point(padding.Left, padding.Top);

                if (picImage.Width < Width - padding.Left - padding.Right)
                {
                    p.X = minCenter.X;
                }
                else
                {
                    // Math.Min against the left padding and then Math.Max against maximum clamp X
                    // into [maximum.X, minimum.X]; maximum is the lower bound because the image is
                    // wider than the frame.
                    p.X = Math.Min(minimum.X, p.X);
                    p.X = Math.Max(maximum.X, p.X);
                }
                
                if (picImage.Height < Height - padding.Top - padding.Bottom)
                {
                    p.Y = minCenter.Y;
                }
                else 
                {
                    p.Y = Math.Min(minimum.Y, p.Y);
                    p.Y = Math.Max(maximum.Y, p.Y);
                }

                picImage.Location = p;
                // Processes queued window messages, such as the repaint of the moved box, before
                // returning; this keeps a drag visibly up to date.
                Application.DoEvents();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Size ImageDisplaySize
        {
            get { return picImage.Size; }
        }

        [Description("A value that determines how large to display the image. A value of 1 is 100%, 2 is 200%, 0 will hide the image.")]
        [DefaultValue(1f)]
        [Category("Behavior")]
        public float ImageScale
        {
            // The value is not checked, so negative or zero scales reach SetPictureBoxSize
            // unchanged.
            get { return mImageScale; }
            set 
            {
                if (mImageScale == value) return;
                
                mImageScale = value;
                SetPictureBoxSize();
                OnImageScaleChanged(EventArgs.Empty);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// center is a point in displayed-image coordinates, and it is placed at the frame's
        /// middle. Example: frame 391x245 and center (50,20) ask for location (145,102), which
        /// ImageLocation then centers or clamps.
        /// </summary>
        public void CenterImage(Point center)
        {
            int x = (Width / 2) - center.X;
            int y = (Height / 2) - center.Y;

            ImageLocation = new Point(x, y);
        }

        /// <summary>
        /// horizontal and vertical are fractions of the displayed size, so (0.5, 0.5) puts the
        /// image's middle at the frame's middle.
        /// </summary>
        public void CenterImage(float horizontal, float vertical)
        {
            int x = (int)(picImage.Width * horizontal);
            int y = (int)(picImage.Height * vertical);

            CenterImage(new Point(x, y));
        }

        /// <summary>
        /// Keeps the zoom anchored on the frame center. Example: frame 391 wide (center 195), box
        /// at Left -100 and 400 wide gives hC = 295/400 = 0.7375. After doubling to 800 wide,
        /// CenterImage asks for X = 195 - 590 = -395, so the same image point stays centered.
        /// </summary>
        private void SetPictureBoxSize()
        {
            if (Image == null) return;

            int cX = (Width / 2) - picImage.Left;
            int cY = (Height / 2) - picImage.Top;
            float hC = (float)cX / (float)(picImage.Width);
            float vC = (float)cY / (float)(picImage.Height);

            // Sizes are truncated to whole pixels.
            picImage.Height = (int)(Image.Height * mImageScale);
            picImage.Width = (int)(Image.Width * mImageScale);
            
            CenterImage(hC, vC);
        }

        /// <summary>
        /// If the best-fit scale equals the current one, the ImageScale setter does nothing; the
        /// explicit centering still runs either way.
        /// </summary>
        public void BestFit()
        {
            ImageScale = GetBestFit();
            CenterImage(0.5f, 0.5f);
        }

        /// <summary>
        /// Needs Image to be set. Whichever side is relatively wider fills the padded frame.
        /// Example: an 800x400 image (ratio 2) in a 391x245 frame (ratio 1.596) with no padding
        /// gives 391/800 ≈ 0.489.
        /// </summary>
        public float GetBestFit()
        {
            int imgHeight = Image.Height;
            int imgWidth = Image.Width;
            float imageRatio = (float)imgWidth / (float)imgHeight;
            float destRatio = (float)Width / (float)Height;
            float scale = 1f;
            
            int paddingHorizontal = this.Padding.Left + this.Padding.Right;
            int paddingVertical = this.Padding.Top + this.Padding.Bottom;

            if (imageRatio > destRatio)
            {
                scale = (float)(Width - paddingHorizontal) / (float)imgWidth;
            }
            else
            {
                scale = (float)(Height - paddingVertical) / (float)imgHeight;
            }

            return scale;
        }

        #endregion

        #region Events

        private void picImage_Paint(object sender, PaintEventArgs e)
        {
            if (!mImageBorder) return;
            
            int w = 1;
            var borderPen = new Pen(mImageBorderColor, w);

            // The width and height are one less than the box because DrawRectangle covers width+1
            // pixels; w/2 is 0 in integer math.
            e.Graphics.DrawRectangle(borderPen, new Rectangle(w / 2, w / 2, picImage.Width - w, picImage.Height - w));
            
            borderPen.Dispose();
        }

        private void picImage_MouseDown(object sender, MouseEventArgs e)
        {
            mMouseButton = e.Button;
            mStartLocation = e.Location;
        }
        
        private void picImage_MouseUp(object sender, MouseEventArgs e)
        {
            mMouseButton = MouseButtons.None;
            mStartLocation = Point.Empty;
        }

        /// <summary>
        /// e is relative to the picture box, which moves with the mouse, so the grab point stays
        /// under the cursor. The offset from mStartLocation is the distance still to move. Example:
        /// grab at (10,10), move to (15,8) shifts the box by (+5,-2).
        /// </summary>
        private void picImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (mMouseButton != MouseButtons.Left) return;
            
            var p = new Point(
                picImage.Left + (e.X - mStartLocation.X),
                picImage.Top + (e.Y - mStartLocation.Y));

            ImageLocation = p;
        }

        private void picImage_LocationChanged(object sender, EventArgs e)
        {
            OnImageLocationChanged(EventArgs.Empty);
        }

        private void picImage_SizeChanged(object sender, EventArgs e)
        {
            OnImageDisplaySizeChanged(EventArgs.Empty);
        }

        private void ImageFrame_SizeChanged(object sender, EventArgs e)
        {
            // Assigning the location to itself reruns the centering and clamping for the new frame
            // size.
            ImageLocation = ImageLocation;
        }

        #endregion

        #region Events

        public delegate void ImageScaleChangedHandler(object sender, EventArgs e);
        [Category("Property Changed")]
        public event ImageScaleChangedHandler ImageScaleChanged;
        /// <summary>
        /// Raises the event only when there are subscribers.
        /// </summary>
        protected virtual void OnImageScaleChanged(EventArgs e)
        {
            if (ImageScaleChanged == null) return;
            
            ImageScaleChanged(this, e);
        }
                
        public delegate void ImageChangedHandler(object sender, EventArgs e);
        [Category("Property Changed")]
        public event ImageChangedHandler ImageChanged;
        protected virtual void OnImageChanged(EventArgs e)
        {
            if (ImageChanged == null) return;
            
            ImageChanged(this, e);
        }

        public delegate void ImageBorderChangedHandler(object sender, EventArgs e);
        [Category("Property Changed")]
        public event ImageBorderChangedHandler ImageBorderChanged;
        protected virtual void OnImageBorderChanged(EventArgs e)
        {
            if (ImageBorderChanged == null) return;
            
            ImageBorderChanged(this, e);
        }

        public delegate void ImageBorderColorChangedHandler(object sender, EventArgs e);
        [Category("Property Changed")]
        public event ImageBorderColorChangedHandler ImageBorderColorChanged;
        protected virtual void OnImageBorderColorChanged(EventArgs e)
        {
            if (ImageBorderColorChanged == null) return;
            
            ImageBorderColorChanged(this, e);
        }

        public delegate void ImageLocationChangedHandler(object sender, EventArgs e);
        [Category("Property Changed")]
        public event ImageLocationChangedHandler ImageLocationChanged;
        protected virtual void OnImageLocationChanged(EventArgs e)
        {
            if (ImageLocationChanged == null) return;
            
            ImageLocationChanged(this, e);
        }

        public delegate void ImageDisplaySizeChangedHandler(object sender, EventArgs e);
        [Category("Property Changed")]
        public event ImageDisplaySizeChangedHandler ImageDisplaySizeChanged;
        protected virtual void OnImageDisplaySizeChanged(EventArgs e)
        {
            if (ImageDisplaySizeChanged == null) return;
            
            ImageDisplaySizeChanged(this, e);
        }

        #endregion
    }
}
