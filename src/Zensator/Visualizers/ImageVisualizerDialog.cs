/*
 * Shows an image in a resizable dialog with its height, width, format, resolution and encoded
 * size, and lets the user zoom, pan, switch between light and dark backgrounds, toggle a border,
 * and copy or save the image. The Image setter hands the image to the ImageFrame and fills the
 * info labels. The Load handler adds the slider's stop values and then clicks the best-fit button,
 * so the first view fits the frame. Zoom flows one way: keys and buttons move the slider, the
 * slider's ValueChanged sets ImageFrame.ImageScale, and the frame's ImageScaleChanged event
 * updates the zoom label. KeyPreview sends keys to the KeyDown handler before the focused control
 * sees them, and ProcessDialogKey takes Tab and the arrows before dialog navigation does.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Zensator.Visualizers.Controls;
using Zensator.Visualizers.Properties;

namespace Zensator.Visualizers
{
    /// <summary>
    /// A top-most dialog with a 450x350 minimum size. Close is both its accept and cancel button,
    /// so Enter and Escape both close it.
    /// </summary>
    public class ImageVisualizerDialog : Form
    {
        /// <summary>
        /// Zoom range in percent. 10 and 300 match the 0.1 and 3.0 scale factors that
        /// btnBestFit_Click and sldScale_ValueChanged use, so both ways of reading the slider cover
        /// the same span.
        /// </summary>
        private const int cMinPct = 10;
        private const int cMaxPct = 300;
        /// <summary>
        /// Pixels moved per scroll step in ScrollImage. A diagonal key moves this much on both
        /// axes.
        /// </summary>
        private const int cScrollStep = 10;
        /// <summary>
        /// Percent added or removed by the + and - keys: from 100, one + gives 125 and a second
        /// gives 150.
        /// </summary>
        private const int cZoomStep = 25;

        private IContainer components;
        private Button btnClose;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblHeight;
        private Label lblWidth;
        private Label lblType;
        private Label label5;
        private Label lblVRes;
        private Label lblHRes;
        private Label label9;
        private Label label4;
        private Label lblSize;
        private RadioButton rdoLight;
        private Label label6;
        private RadioButton rdoDark;
        private ToolTip toolTip1;
        private ContextMenuStrip ctxImage;
        private ToolStripMenuItem mnuCopyImage;
        private ToolStripMenuItem mnuSaveImage;
        private SaveFileDialog dlgSaveImage;
        private Button btn100;
        private Label lblZoom;
        private Button btnBestFit;
        private CheckBox chkBorder;
        private LinkLabel lnkZensator;
        private Button btnShortcuts;
        /// <summary>
        /// One slider drives the zoom. Some callers read it as a percent (10 to 300) and others as
        /// a factor (0.1 to 3).
        /// </summary>
        private VSlider sldScale;
        /// <summary>
        /// Draws the image and holds its scale, location and border; the dialog only sets these and
        /// reacts to its scale event.
        /// </summary>
        private ImageFrame imgFrame;

        public ImageVisualizerDialog()
        {
            InitializeComponent();
            // Light is not checked by default, so setting it here raises CheckedChanged. That runs
            // UpdateFrameBackground and gives the frame the light pattern and a black border color
            // from the start.
            rdoLight.Checked = true;
        }

        public Image Image
        {
            get { return imgFrame.Image; }
            // value must not be null: after the frame takes it, the labels read its size, format
            // and resolution.
            set
            {
                imgFrame.Image = value;
                lblHeight.Text = value.Height.ToString();
                lblWidth.Text = value.Width.ToString();
                lblType.Text = GetExtension(value);
                lblHRes.Text = value.HorizontalResolution.ToString();
                lblVRes.Text = value.VerticalResolution.ToString();
                // SizeOf encodes the whole image once here, and that one number is used twice:
                // rounded in the label and exact in the tooltip.
                long size = SizeOf(value);
                lblSize.Text = "~" + ToMemSize(size);
                toolTip1.SetToolTip(lblSize, string.Format("{0} bytes", size));
            }
        }

        /// <summary>
        /// Uses decimal units of 1000, not 1024. For example, 999 gives "999 bytes", 1500 gives
        /// "1.5 KB" and 2500000 gives "2.5 MB".
        /// </summary>
        public static string ToMemSize(long numBytes)
        {
            if (numBytes < 1000L)
                return string.Format("{0} bytes", numBytes);
            if (numBytes < 1000000L)
                return string.Format("{0:0.0} KB", numBytes / 1000d);
            return string.Format("{0:0.0} MB", numBytes / 1000000d);
        }

        /// <summary>
        /// This is the length of the image encoded in its own RawFormat (as PNG where that format has
        /// no encoder), not its in-memory bitmap size. That is why the label shows it with a "~" and
        /// the exact byte count goes in the tooltip.
        /// </summary>
        public static long SizeOf(Image img)
        {
            return ToBytes(img).LongLength;
        }

        /// <summary>
        /// Encodes img into a new memory stream and returns the bytes. SizeOf and the save menu
        /// both use it, so a saved file has the length the Size label reports for that image.
        /// </summary>
        private static byte[] ToBytes(Image img)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                ImageFormat format = img.RawFormat;
                // GDI+ has no encoder for an icon or a bitmap made in memory: those go out as PNG.
                if (!Array.Exists(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == format.Guid))
                    format = ImageFormat.Png;
                // ToArray copies the bytes out before the using block disposes the stream.
                img.Save(stream, format);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Compares RawFormat with each known format in turn and returns the first match. A format
        /// that matches none of these, such as a bitmap made in memory, gives "n/a".
        /// </summary>
        public static string GetExtension(Image img)
        {
            if (ImageFormat.Jpeg.Equals(img.RawFormat))
                return "jpg";
            if (ImageFormat.Gif.Equals(img.RawFormat))
                return "gif";
            if (ImageFormat.Bmp.Equals(img.RawFormat))
                return "bmp";
            if (ImageFormat.Emf.Equals(img.RawFormat))
                return "emf";
            if (ImageFormat.Exif.Equals(img.RawFormat))
                return "exif";
            if (ImageFormat.Icon.Equals(img.RawFormat))
                return "ico";
            if (ImageFormat.Png.Equals(img.RawFormat))
                return "png";
            if (ImageFormat.Tiff.Equals(img.RawFormat))
                return "tif";
            if (ImageFormat.Wmf.Equals(img.RawFormat))
                return "wmf";
            return "n/a";
        }

        /// <summary>
        /// Dark gets the dark pattern with a white image border. Anything else gets the light
        /// pattern with a black border.
        /// </summary>
        private void UpdateFrameBackground()
        {
            if (rdoDark.Checked)
            {
                imgFrame.BackgroundImage = Resources.PolkaDots_Dark;
                imgFrame.ImageBorderColor = Color.White;
                return;
            }
            imgFrame.BackgroundImage = Resources.PolkaDots_Light;
            imgFrame.ImageBorderColor = Color.Black;
        }

        /// <summary>
        /// Takes a percent, which the slider places within the 10 to 300 range.
        /// </summary>
        private void SetPictureBoxSize(int pct)
        {
            sldScale.SetValue(pct, cMinPct, cMaxPct);
        }

        /// <summary>
        /// The flags can combine, so NumPad1 (Left | Down) moves X by -10 and Y by +10 in one call.
        /// Left and Right given together cancel out.
        /// </summary>
        private void ScrollImage(ScrollDir dir)
        {
            Point location = imgFrame.ImageLocation;
            if ((dir & ScrollDir.Left) == ScrollDir.Left)
                location.X -= cScrollStep;
            if ((dir & ScrollDir.Right) == ScrollDir.Right)
                location.X += cScrollStep;
            if ((dir & ScrollDir.Up) == ScrollDir.Up)
                location.Y -= cScrollStep;
            if ((dir & ScrollDir.Down) == ScrollDir.Down)
                location.Y += cScrollStep;
            imgFrame.ImageLocation = location;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Background_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFrameBackground();
        }

        private void mnuCopyImage_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(Image);
        }

        private void mnuSaveImage_Click(object sender, EventArgs e)
        {
            // The filter's first entry is the image's own extension, for example "png|*.png",
            // followed by every listed image type and then all files.
            string ext = GetExtension(Image);
            dlgSaveImage.DefaultExt = ext;
            dlgSaveImage.Filter = string.Format("{0}|*.{0}|All Images|*.jpg;*.gif;*.bmp;*.emf;*.exif;*.ico;*.png;*.tif;*.wmf|All Files|*.*", ext);
            if (dlgSaveImage.ShowDialog(this) != DialogResult.OK)
                return;
            // The bytes come from ToBytes, so the file is in the image's RawFormat (or PNG),
            // whatever extension is typed in the dialog.
            File.WriteAllBytes(dlgSaveImage.FileName, ToBytes(Image));
        }

        /// <summary>
        /// Setting Handled stops the key from going on to the focused control. Home and NumPad5
        /// leave it unset.
        /// </summary>
        private void ImageVisualizerDialog_KeyDown(object sender, KeyEventArgs e)
        {
            int pct;
            switch (e.KeyCode)
            {
                case Keys.Space:
                    // Toggling the checkbox raises its CheckedChanged, which updates the frame
                    // border.
                    chkBorder.Checked = !chkBorder.Checked;
                    e.Handled = true;
                    break;
                case Keys.Home:
                case Keys.NumPad5:
                    imgFrame.CenterImage(0.5f, 0.5f);
                    break;
                case Keys.D0:
                case Keys.NumPad0:
                    SetPictureBoxSize(100);
                    e.Handled = true;
                    break;
                case Keys.F1:
                    btnShortcuts.PerformClick();
                    e.Handled = true;
                    break;
                case Keys.F11:
                    if (WindowState == FormWindowState.Normal)
                        WindowState = FormWindowState.Maximized;
                    else
                        WindowState = FormWindowState.Normal;
                    e.Handled = true;
                    break;
                case Keys.Add:
                    // The step is taken only while the current value is below 300. From 100, +
                    // gives 125, then 150.
                    pct = sldScale.GetValue(cMinPct, cMaxPct);
                    if (pct < cMaxPct)
                        SetPictureBoxSize(pct + cZoomStep);
                    e.Handled = true;
                    break;
                case Keys.Subtract:
                    pct = sldScale.GetValue(cMinPct, cMaxPct);
                    if (pct > cMinPct)
                        SetPictureBoxSize(pct - cZoomStep);
                    e.Handled = true;
                    break;
                case Keys.Decimal:
                    btnBestFit.PerformClick();
                    e.Handled = true;
                    break;
                // Ctrl+S and Ctrl+C are also the menu items' ShortcutKeys. Here they run the same
                // Click handlers through PerformClick.
                case Keys.S:
                    if (e.Control)
                    {
                        mnuSaveImage.PerformClick();
                        e.Handled = true;
                    }
                    break;
                case Keys.C:
                    if (e.Control)
                    {
                        mnuCopyImage.PerformClick();
                        e.Handled = true;
                    }
                    break;
                // The numpad keys form a compass around 5: 8 is up, 2 down, 4 left and 6 right,
                // and the corner keys move diagonally.
                case Keys.NumPad1:
                    ScrollImage(ScrollDir.Left | ScrollDir.Down);
                    e.Handled = true;
                    break;
                case Keys.NumPad2:
                    ScrollImage(ScrollDir.Down);
                    e.Handled = true;
                    break;
                case Keys.NumPad3:
                    ScrollImage(ScrollDir.Right | ScrollDir.Down);
                    e.Handled = true;
                    break;
                case Keys.NumPad4:
                    ScrollImage(ScrollDir.Left);
                    e.Handled = true;
                    break;
                case Keys.NumPad6:
                    ScrollImage(ScrollDir.Right);
                    e.Handled = true;
                    break;
                case Keys.NumPad7:
                    ScrollImage(ScrollDir.Left | ScrollDir.Up);
                    e.Handled = true;
                    break;
                case Keys.NumPad8:
                    ScrollImage(ScrollDir.Up);
                    e.Handled = true;
                    break;
                case Keys.NumPad9:
                    ScrollImage(ScrollDir.Right | ScrollDir.Up);
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Returning false without calling base skips the focus movement that base processing would
        /// do for Tab and the arrows.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Tab:
                    // Tab flips between the two background radio buttons instead of moving focus.
                    if (rdoDark.Checked)
                        rdoLight.Checked = true;
                    else
                        rdoDark.Checked = true;
                    return false;
                case Keys.Left:
                    ScrollImage(ScrollDir.Left);
                    return false;
                case Keys.Right:
                    ScrollImage(ScrollDir.Right);
                    return false;
                case Keys.Up:
                    ScrollImage(ScrollDir.Up);
                    return false;
                case Keys.Down:
                    ScrollImage(ScrollDir.Down);
                    return false;
                default:
                    return base.ProcessDialogKey(keyData);
            }
        }

        private void ImageVisualizerDialog_Load(object sender, EventArgs e)
        {
            // Adds seven stop values, at 10, 50, 100, 150, 200, 250 and 300 percent, each with the
            // same range.
            sldScale.AddStopValue(cMinPct, cMinPct, cMaxPct);
            sldScale.AddStopValue(50, cMinPct, cMaxPct);
            sldScale.AddStopValue(100, cMinPct, cMaxPct);
            sldScale.AddStopValue(150, cMinPct, cMaxPct);
            sldScale.AddStopValue(200, cMinPct, cMaxPct);
            sldScale.AddStopValue(250, cMinPct, cMaxPct);
            sldScale.AddStopValue(cMaxPct, cMinPct, cMaxPct);
            // Best fit here sizes the first view from the image the frame holds when the form
            // loads.
            btnBestFit.PerformClick();
        }

        private void btn100_Click(object sender, EventArgs e)
        {
            SetPictureBoxSize(100);
        }

        private void btnBestFit_Click(object sender, EventArgs e)
        {
            // Best fit comes back as a scale factor, so it uses the 0.1 to 3 range rather than the
            // percent range.
            sldScale.SetValue(imgFrame.GetBestFit(), 0.1f, 3f);
            imgFrame.CenterImage(0.5f, 0.5f);
        }

        private void btnShortcuts_Click(object sender, EventArgs e)
        {
            using (ImageVisualizerShortcutsDialog dialog = new ImageVisualizerShortcutsDialog())
                dialog.ShowDialog(this);
        }

        private void lnkZensator_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://zensator.example");
        }

        private void chkBorder_CheckedChanged(object sender, EventArgs e)
        {
            imgFrame.ImageBorder = chkBorder.Checked;
        }

        private void sldScale_ValueChanged(object sender, EventArgs e)
        {
            // Reads the slider as a factor from 0.1 to 3 and sets it on the frame. The frame then
            // raises ImageScaleChanged, which updates lblZoom.
            imgFrame.ImageScale = sldScale.GetValue(0.1f, 3f);
        }

        private void imgFrame_ImageScaleChanged(object sender, EventArgs e)
        {
            // P0 shows the factor as a whole percent with the culture's percent sign, so 1.25
            // shows as 125.
            lblZoom.Text = string.Format("{0:P0}", imgFrame.ImageScale);
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the context menu and the tooltip, so disposing it releases both.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the event handlers. The frame and slider are
        /// anchored so they stretch with the form, and KeyPreview sends keys to the form first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImageVisualizerDialog));
            this.btnClose = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.lblHeight = new Label();
            this.lblWidth = new Label();
            this.lblType = new Label();
            this.label5 = new Label();
            this.lblVRes = new Label();
            this.lblHRes = new Label();
            this.label9 = new Label();
            this.label4 = new Label();
            this.lblSize = new Label();
            this.ctxImage = new ContextMenuStrip(this.components);
            this.mnuCopyImage = new ToolStripMenuItem();
            this.mnuSaveImage = new ToolStripMenuItem();
            this.rdoLight = new RadioButton();
            this.label6 = new Label();
            this.rdoDark = new RadioButton();
            this.toolTip1 = new ToolTip(this.components);
            this.btn100 = new Button();
            this.btnBestFit = new Button();
            this.chkBorder = new CheckBox();
            this.dlgSaveImage = new SaveFileDialog();
            this.lblZoom = new Label();
            this.lnkZensator = new LinkLabel();
            this.btnShortcuts = new Button();
            this.sldScale = new VSlider();
            this.imgFrame = new ImageFrame();
            this.ctxImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(347, 273);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 32);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.Location = new Point(18, 221);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Height";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.Location = new Point(18, 241);
            this.label2.Name = "label2";
            this.label2.Size = new Size(50, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "Width";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label3.Location = new Point(18, 261);
            this.label3.Name = "label3";
            this.label3.Size = new Size(50, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Type";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblHeight
            // 
            this.lblHeight.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblHeight.Location = new Point(68, 221);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new Size(50, 20);
            this.lblHeight.TabIndex = 6;
            this.lblHeight.Text = "100";
            this.lblHeight.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblWidth
            // 
            this.lblWidth.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblWidth.Location = new Point(68, 241);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new Size(50, 20);
            this.lblWidth.TabIndex = 8;
            this.lblWidth.Text = "100";
            this.lblWidth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblType
            // 
            this.lblType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblType.Location = new Point(68, 261);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(50, 20);
            this.lblType.TabIndex = 10;
            this.lblType.Text = "jpeg";
            this.lblType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label5.Location = new Point(124, 241);
            this.label5.Name = "label5";
            this.label5.Size = new Size(50, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "V-Res";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVRes
            // 
            this.lblVRes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblVRes.Location = new Point(174, 241);
            this.lblVRes.Name = "lblVRes";
            this.lblVRes.Size = new Size(50, 20);
            this.lblVRes.TabIndex = 14;
            this.lblVRes.Text = "96";
            this.lblVRes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblHRes
            // 
            this.lblHRes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblHRes.Location = new Point(174, 221);
            this.lblHRes.Name = "lblHRes";
            this.lblHRes.Size = new Size(50, 20);
            this.lblHRes.TabIndex = 12;
            this.lblHRes.Text = "96";
            this.lblHRes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label9.Location = new Point(124, 221);
            this.label9.Name = "label9";
            this.label9.Size = new Size(50, 20);
            this.label9.TabIndex = 11;
            this.label9.Text = "H-Res";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label4.Location = new Point(124, 261);
            this.label4.Name = "label4";
            this.label4.Size = new Size(50, 20);
            this.label4.TabIndex = 15;
            this.label4.Text = "Size";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSize
            // 
            this.lblSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblSize.AutoEllipsis = true;
            this.lblSize.Location = new Point(174, 261);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new Size(140, 20);
            this.lblSize.TabIndex = 16;
            this.lblSize.Text = "~2000 bytes";
            this.lblSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ctxImage
            // 
            this.ctxImage.Items.AddRange(new ToolStripItem[] {
                this.mnuCopyImage,
                this.mnuSaveImage});
            this.ctxImage.Name = "ctxImage";
            this.ctxImage.Size = new Size(200, 48);
            // 
            // mnuCopyImage
            // 
            this.mnuCopyImage.Name = "mnuCopyImage";
            this.mnuCopyImage.ShortcutKeys = Keys.Control | Keys.C;
            this.mnuCopyImage.Size = new Size(199, 22);
            this.mnuCopyImage.Text = "&Copy Image";
            this.mnuCopyImage.Click += new EventHandler(this.mnuCopyImage_Click);
            // 
            // mnuSaveImage
            // 
            this.mnuSaveImage.Name = "mnuSaveImage";
            this.mnuSaveImage.ShortcutKeys = Keys.Control | Keys.S;
            this.mnuSaveImage.Size = new Size(199, 22);
            this.mnuSaveImage.Text = "&Save Image As...";
            this.mnuSaveImage.Click += new EventHandler(this.mnuSaveImage_Click);
            // 
            // rdoLight
            // 
            this.rdoLight.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.rdoLight.AutoSize = true;
            this.rdoLight.Location = new Point(320, 223);
            this.rdoLight.Name = "rdoLight";
            this.rdoLight.Size = new Size(48, 17);
            this.rdoLight.TabIndex = 18;
            this.rdoLight.TabStop = true;
            this.rdoLight.Text = "Light";
            this.toolTip1.SetToolTip(this.rdoLight, "Press TAB to change background");
            this.rdoLight.UseVisualStyleBackColor = true;
            this.rdoLight.CheckedChanged += new EventHandler(this.Background_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label6.Location = new Point(242, 221);
            this.label6.Name = "label6";
            this.label6.Size = new Size(72, 20);
            this.label6.TabIndex = 17;
            this.label6.Text = "Background";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.label6, "Press TAB to change background");
            // 
            // rdoDark
            // 
            this.rdoDark.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.rdoDark.AutoSize = true;
            this.rdoDark.Location = new Point(374, 223);
            this.rdoDark.Name = "rdoDark";
            this.rdoDark.Size = new Size(48, 17);
            this.rdoDark.TabIndex = 19;
            this.rdoDark.TabStop = true;
            this.rdoDark.Text = "Dark";
            this.toolTip1.SetToolTip(this.rdoDark, "Press TAB to change background");
            this.rdoDark.UseVisualStyleBackColor = true;
            this.rdoDark.CheckedChanged += new EventHandler(this.Background_CheckedChanged);
            // 
            // btn100
            // 
            this.btn100.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn100.Location = new Point(377, 194);
            this.btn100.Name = "btn100";
            this.btn100.Size = new Size(45, 23);
            this.btn100.TabIndex = 4;
            this.btn100.Text = "100%";
            this.toolTip1.SetToolTip(this.btn100, "Press '0' for 100%");
            this.btn100.UseVisualStyleBackColor = true;
            this.btn100.Click += new EventHandler(this.btn100_Click);
            // 
            // btnBestFit
            // 
            this.btnBestFit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBestFit.Location = new Point(377, 165);
            this.btnBestFit.Name = "btnBestFit";
            this.btnBestFit.Size = new Size(45, 23);
            this.btnBestFit.TabIndex = 3;
            this.btnBestFit.Text = "Fit";
            this.toolTip1.SetToolTip(this.btnBestFit, "Press '.' for best fit");
            this.btnBestFit.UseVisualStyleBackColor = true;
            this.btnBestFit.Click += new EventHandler(this.btnBestFit_Click);
            // 
            // chkBorder
            // 
            this.chkBorder.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.chkBorder.AutoSize = true;
            this.chkBorder.Location = new Point(245, 244);
            this.chkBorder.Name = "chkBorder";
            this.chkBorder.Size = new Size(57, 17);
            this.chkBorder.TabIndex = 21;
            this.chkBorder.Text = "Border";
            this.toolTip1.SetToolTip(this.chkBorder, "Press Spacebar to change the border");
            this.chkBorder.UseVisualStyleBackColor = true;
            this.chkBorder.CheckedChanged += new EventHandler(this.chkBorder_CheckedChanged);
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblZoom.BorderStyle = BorderStyle.Fixed3D;
            this.lblZoom.Location = new Point(377, 14);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new Size(45, 20);
            this.lblZoom.TabIndex = 1;
            this.lblZoom.Text = "100 %";
            this.lblZoom.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lnkZensator
            // 
            this.lnkZensator.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lnkZensator.AutoSize = true;
            this.lnkZensator.Location = new Point(19, 292);
            this.lnkZensator.Name = "lnkZensator";
            this.lnkZensator.Size = new Size(99, 13);
            this.lnkZensator.TabIndex = 22;
            this.lnkZensator.TabStop = true;
            this.lnkZensator.Text = "http://zensator.example";
            this.toolTip1.SetToolTip(this.lnkZensator, "This visualizer is brought to you by Zensator.");
            this.lnkZensator.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkZensator_LinkClicked);
            // 
            // btnShortcuts
            // 
            this.btnShortcuts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnShortcuts.Location = new Point(128, 288);
            this.btnShortcuts.Name = "btnShortcuts";
            this.btnShortcuts.Size = new Size(96, 21);
            this.btnShortcuts.TabIndex = 20;
            this.btnShortcuts.Text = "Show Shortcuts";
            this.btnShortcuts.UseVisualStyleBackColor = true;
            this.btnShortcuts.Click += new EventHandler(this.btnShortcuts_Click);
            // 
            // sldScale
            // 
            this.sldScale.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.sldScale.Location = new Point(388, 37);
            this.sldScale.Name = "sldScale";
            this.sldScale.Size = new Size(20, 122);
            this.sldScale.SnapSize = 8;
            this.sldScale.TabIndex = 23;
            this.sldScale.Value = 0.5f;
            this.sldScale.ValueChanged += new VSlider.ValueChangedHandler(this.sldScale_ValueChanged);
            // 
            // imgFrame
            // 
            this.imgFrame.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.imgFrame.BackColor = SystemColors.AppWorkspace;
            this.imgFrame.BorderStyle = BorderStyle.FixedSingle;
            this.imgFrame.ContextMenuStrip = this.ctxImage;
            this.imgFrame.Image = null;
            this.imgFrame.Location = new Point(13, 13);
            this.imgFrame.Name = "imgFrame";
            this.imgFrame.Padding = new Padding(3);
            this.imgFrame.Size = new Size(355, 204);
            this.imgFrame.TabIndex = 24;
            this.imgFrame.ImageScaleChanged += new ImageFrame.ImageScaleChangedHandler(this.imgFrame_ImageScaleChanged);
            // 
            // ImageVisualizerDialog
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(434, 314);
            this.Controls.Add(this.imgFrame);
            this.Controls.Add(this.sldScale);
            this.Controls.Add(this.chkBorder);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.btn100);
            this.Controls.Add(this.lnkZensator);
            this.Controls.Add(this.rdoDark);
            this.Controls.Add(this.btnBestFit);
            this.Controls.Add(this.rdoLight);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblVRes);
            this.Controls.Add(this.lblHRes);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnShortcuts);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(450, 350);
            this.Name = "ImageVisualizerDialog";
            this.Text = "Image - Zensator";
            this.TopMost = true;
            this.Load += new EventHandler(this.ImageVisualizerDialog_Load);
            this.KeyDown += new KeyEventHandler(this.ImageVisualizerDialog_KeyDown);
            this.ctxImage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Bit values, so ScrollImage can take two directions at once. For example, Left | Down is
        /// 10.
        /// </summary>
        [Flags]
        private enum ScrollDir
        {
            Right = 1,
            Left = 2,
            Up = 4,
            Down = 8
        }
    }
}
