/*
 * Tests drive ImageVisualizerDialog two ways: through the visualizer's Show entry point, and
 * directly, through key presses, reflected mouse events and menu or button clicks. Each test reads
 * the dialog's controls by name, and its private fields by reflection, then checks the detail
 * labels, zoom, panning, background, border, clipboard, save and shortcut behaviour. Dialogs are
 * shown non-modally and messages are pumped with Application.DoEvents so that layout and painting
 * happen before each assertion. Forms that the dialog opens modally are closed by a WinForms timer
 * that ticks inside their modal loop. Tests run one at a time because they share
 * Application.OpenForms and the process-wide clipboard.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualStudio.DebuggerVisualizers;
using Xunit;
using Zensator.Visualizers.Controls;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zensator.Visualizers.Tests
{
    public class ImageVisualizerDialogTests
    {
        /// <summary>
        /// Raises keys the way the form gets them: dialog keys first, then KeyDown (KeyPreview).
        /// </summary>
        private class KeyedDialog : ImageVisualizerDialog
        {
            /// <summary>
            /// Returns only after the key has been handled and the queued layout and paint messages
            /// have run, so a test can assert straight after a press.
            /// </summary>
            public void Press(Keys keyData)
            {
                // A key that ProcessDialogKey handles (returns true for) never reaches OnKeyDown.
                if (!ProcessDialogKey(keyData))
                    OnKeyDown(new KeyEventArgs(keyData));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Exposes the protected Show so a test can call it with its own service and provider
        /// instead of a debugger host.
        /// </summary>
        private class TestVisualizer : ImageVisualizer
        {
            public void Run(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
            {
                Show(windowService, objectProvider);
            }
        }

        private class ObjectProvider : IVisualizerObjectProvider
        {
            public object Object;
            public object GetObject() { return Object; }
        }

        /// <summary>
        /// Shows the form modelessly rather than with ShowDialog, so the call does not block; Check
        /// inspects the live form, which is then closed. Check must be set before use, and OK is
        /// returned whatever the form did.
        /// </summary>
        private class ShowingService : IDialogVisualizerService
        {
            public Action<Form> Check;

            public DialogResult ShowDialog(Form form)
            {
                form.Show();
                Application.DoEvents();
                Check(form);
                form.Close();
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// Encodes a solid bitmap and reads it back, so the result's RawFormat is the encoder's
        /// format (PNG unless given), as the type label expects. The stream stays open because GDI+
        /// needs it for the image's lifetime.
        /// </summary>
        private static Image Png(int width, int height, Color color, ImageFormat format = null)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(color);
                var stream = new MemoryStream();
                bitmap.Save(stream, format ?? ImageFormat.Png);
                return Image.FromStream(stream);
            }
        }

        /// <summary>
        /// Showing and pumping messages gives the frame its real size before the test measures or
        /// presses anything.
        /// </summary>
        private static KeyedDialog Open(int width, int height)
        {
            var dialog = new KeyedDialog { Image = Png(width, height, Color.Red) };
            dialog.Show();
            Application.DoEvents();
            return dialog;
        }

        /// <summary>
        /// Searches all descendants; Single throws if the name is missing or is used twice, so
        /// renaming a control fails the tests.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        private static T Field<T>(object owner, string name)
        {
            // Looks the field up on ImageVisualizerDialog itself, so it works on the KeyedDialog
            // subclass but only for fields declared in ImageVisualizerDialog.
            return (T)typeof(ImageVisualizerDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Raise(Control control, string method, MouseEventArgs e)
        {
            // Calls the protected OnMouse* method by name so the control reacts as to real input;
            // the coordinates are relative to that control.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>
        /// Once the modal loop is running, runs check on the first open form of type T that is
        /// not the dialog under test, then closes it.
        /// </summary>
        private static Timer CloseWhenOpen<T>(Action<T> check) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it still fires while ShowDialog's modal
            // loop blocks the pressing test; the caller disposes it with using.
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => !(f is ImageVisualizerDialog));
                // The modal form may not exist yet; a later tick tries again.
                if (form == null) return;
                // Stopped before check runs so a later tick cannot handle the same form twice.
                timer.Stop();
                check(form);
                form.Close();
            };
            timer.Start();
            return timer;
        }

        private static string Zoom(Form dialog)
        {
            return Find<Label>(dialog, "lblZoom").Text;
        }

        [Fact]
        public void Debugger_show_opens_the_dialog_on_the_image_at_best_fit_with_its_details()
        {
            Image image = Png(640, 400, Color.Blue);
            string height = null, width = null, type = null, size = null, sizeTip = null, zoom = null;
            Size frameSize = Size.Empty, shown = Size.Empty;
            Point location = Point.Empty;
            var service = new ShowingService
            {
                Check = form =>
                {
                    height = Find<Label>(form, "lblHeight").Text;
                    width = Find<Label>(form, "lblWidth").Text;
                    type = Find<Label>(form, "lblType").Text;
                    size = Find<Label>(form, "lblSize").Text;
                    sizeTip = Field<ToolTip>(form, "toolTip1").GetToolTip(Find<Label>(form, "lblSize"));
                    zoom = Zoom(form);
                    var frame = Find<ImageFrame>(form, "imgFrame");
                    frameSize = frame.Size;
                    shown = frame.ImageDisplaySize;
                    location = frame.ImageLocation;
                }
            };

            // Show disposes the dialog when it returns, so everything to be asserted is copied
            // into locals inside Check.
            new TestVisualizer().Run(service, new ObjectProvider { Object = image });

            long bytes = ImageVisualizerDialog.SizeOf(image);
            Assert.Equal(new[] { "400", "640", "png" }, new[] { height, width, type });
            // The label shows a rounded size with a leading "~"; the tooltip holds the exact byte
            // count.
            Assert.Equal("~" + ImageVisualizerDialog.ToMemSize(bytes), size);
            Assert.Equal(bytes + " bytes", sizeTip);
            // Best fit: the image fills the padded frame on one axis and is centred on both.
            Assert.True(shown.Width <= frameSize.Width - 6 && shown.Height <= frameSize.Height - 6);
            Assert.True(Math.Abs(shown.Height - (frameSize.Height - 6)) <= 1 || Math.Abs(shown.Width - (frameSize.Width - 6)) <= 1);
            // ±1 px allows for integer rounding of the centring offsets.
            Assert.InRange(location.X, (frameSize.Width - shown.Width) / 2 - 1, (frameSize.Width - shown.Width) / 2 + 1);
            Assert.InRange(location.Y, (frameSize.Height - shown.Height) / 2 - 1, (frameSize.Height - shown.Height) / 2 + 1);
            // The zoom label follows the displayed height over the 400 px source height, formatted
            // with P0.
            Assert.Equal(string.Format("{0:P0}", (float)shown.Height / 400), zoom);
        }

        [Fact]
        public void An_icon_which_has_no_encoder_shows_with_its_size_measured_as_png()
        {
            var stream = new MemoryStream();
            SystemIcons.Application.Save(stream);
            stream.Position = 0;
            // Reading the saved icon back gives an image whose RawFormat is Icon. GDI+ has no icon
            // encoder, so the dialog has to measure it another way; the expected count is the
            // image re-encoded as PNG.
            Image icon = Image.FromStream(stream);
            var png = new MemoryStream();
            icon.Save(png, ImageFormat.Png);

            // The dialog is never shown: setting Image alone fills the labels and the tooltip.
            using (var dialog = new ImageVisualizerDialog { Image = icon })
            {
                Assert.Equal("ico", Find<Label>(dialog, "lblType").Text);
                Assert.Equal(png.Length + " bytes", Field<ToolTip>(dialog, "toolTip1").GetToolTip(Find<Label>(dialog, "lblSize")));
            }
        }

        /// <summary>
        /// 1500 gives 1.5 KB, not about 1.46, so units are powers of 1000; below 1000 the count
        /// stays in bytes.
        /// </summary>
        [Theory]
        [InlineData(999L, "999 bytes")]
        [InlineData(1500L, "1.5 KB")]
        [InlineData(2500000L, "2.5 MB")]
        public void Size_is_shown_in_decimal_units(long bytes, string expected)
        {
            Assert.Equal(expected, ImageVisualizerDialog.ToMemSize(bytes));
        }

        [Fact]
        public void Type_follows_the_encoded_format_and_is_na_for_a_bitmap_in_memory()
        {
            Assert.Equal("jpg", ImageVisualizerDialog.GetExtension(Png(8, 8, Color.Red, ImageFormat.Jpeg)));
            // A Bitmap built in memory was never decoded from a file format, so it has no type to
            // show.
            Assert.Equal("n/a", ImageVisualizerDialog.GetExtension(new Bitmap(8, 8)));
        }

        [Fact]
        public void Zoom_keys_buttons_and_slider_set_the_scale_within_10_to_300_percent()
        {
            using (KeyedDialog dialog = Open(400, 300))
            {
                var frame = Find<ImageFrame>(dialog, "imgFrame");
                // Captured first so that NumPad . can later be checked as a return to this same
                // best-fit scale.
                float fit = frame.GetBestFit();

                dialog.Press(Keys.D0);
                Assert.Equal("100 %", Zoom(dialog));
                // At 100 % the displayed size equals the 400×300 pixel size.
                Assert.Equal(new Size(400, 300), frame.ImageDisplaySize);
                dialog.Press(Keys.Add);
                Assert.Equal("125 %", Zoom(dialog));
                // The frame centre stays on the image centre while zooming.
                Assert.InRange(frame.ImageLocation.X + frame.ImageDisplaySize.Width / 2 - frame.Width / 2, -2, 2);
                // These presses overshoot 300 % and the next loop overshoots 10 %, so each
                // asserted value shows clamping at a limit.
                for (int i = 0; i < 12; i++)
                    dialog.Press(Keys.Add);
                Assert.Equal("300 %", Zoom(dialog));
                for (int i = 0; i < 14; i++)
                    dialog.Press(Keys.Subtract);
                Assert.Equal("10 %", Zoom(dialog));
                dialog.Press(Keys.Decimal);
                Assert.InRange(frame.ImageScale, fit - 0.01f, fit + 0.01f);
                Find<Button>(dialog, "btn100").PerformClick();
                Assert.Equal("100 %", Zoom(dialog));

                // A drag that ends three pixels past the 150 % stop snaps onto it.
                var slider = Find<VSlider>(dialog, "sldScale");
                var knob = Find<PictureBox>(slider, "picKnob");
                var groove = Find<Panel>(slider, "pnlGroove");
                // This is the knob top for the 150 % stop: (150 − 10)/(300 − 10) = 140/290 of the
                // way down the groove, taking the groove as linear from 10 % at its top to 300 %
                // at its bottom, less half the knob height so the knob's middle sits on the stop.
                int stopTop = groove.Top - knob.Height / 2 + (int)(groove.Height * (140f / 290f));
                Raise(knob, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 6, 6, 0));
                // Moving the mouse from the grab point (6,6) by stopTop + 3 − knob.Top drags the
                // knob top to 3 px below the stop; the release then lands exactly on 150 %.
                Raise(knob, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 6, 6 + stopTop + 3 - knob.Top, 0));
                Raise(knob, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 6, 6, 0));
                Assert.Equal("150 %", Zoom(dialog));
                Assert.Equal(1.5f, frame.ImageScale, 3);
            }
        }

        [Fact]
        public void Pan_moves_the_image_and_keeps_it_inside_the_frame_or_centred()
        {
            using (KeyedDialog dialog = Open(800, 600))
            {
                var frame = Find<ImageFrame>(dialog, "imgFrame");
                dialog.Press(Keys.D0);
                // At 100 % the 800×600 image is expected to exceed the frame, so it can pan; Home
                // gives the centred reference point.
                dialog.Press(Keys.Home);
                Point centred = frame.ImageLocation;

                // The horizontal steps of Left and NumPad9 cancel, and NumPad9's vertical step
                // leaves the image 10 px higher.
                dialog.Press(Keys.Left);
                dialog.Press(Keys.NumPad9);
                Assert.Equal(new Point(centred.X, centred.Y - 10), frame.ImageLocation);
                var picture = Find<PictureBox>(frame, "picImage");
                // The drag from (50,50) to (20,70) moves the image by (−30,+20), taking Y from −10
                // to +10 relative to centred.
                Raise(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0));
                Raise(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 20, 70, 0));
                Raise(picture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 70, 0));
                Assert.Equal(new Point(centred.X - 30, centred.Y + 10), frame.ImageLocation);

                // Sixty 10 px steps overshoot by far; the top-left corner stops at the 3 px
                // padding.
                for (int i = 0; i < 60; i++)
                    dialog.Press(Keys.NumPad3);
                Assert.Equal(new Point(3, 3), frame.ImageLocation);
                for (int i = 0; i < 60; i++)
                    dialog.Press(Keys.NumPad7);
                // The opposite limit keeps the image's right and bottom edges 3 px inside the
                // frame.
                Assert.Equal(new Point(frame.Width - 800 - 3, frame.Height - 600 - 3), frame.ImageLocation);

                // Smaller than the frame: centred, and the keys no longer move it.
                dialog.Press(Keys.Decimal);
                for (int i = 0; i < 3; i++)
                    dialog.Press(Keys.Subtract);
                Point small = frame.ImageLocation;
                dialog.Press(Keys.Right);
                dialog.Press(Keys.NumPad2);
                Assert.Equal(small, frame.ImageLocation);
                Assert.Equal(new Point((frame.Width - frame.ImageDisplaySize.Width) / 2, (frame.Height - frame.ImageDisplaySize.Height) / 2), small);
            }
        }

        [Fact]
        public void Tab_switches_between_the_light_and_dark_backgrounds()
        {
            using (KeyedDialog dialog = Open(100, 100))
            {
                var frame = Find<ImageFrame>(dialog, "imgFrame");
                // Pixel (0,0) of the tiled background tells light from dark; the border colour is
                // chosen to contrast with it.
                Assert.True(((Bitmap)frame.BackgroundImage).GetPixel(0, 0).GetBrightness() > 0.5f);
                Assert.Equal(Color.Black, frame.ImageBorderColor);

                dialog.Press(Keys.Tab);
                Assert.True(Find<RadioButton>(dialog, "rdoDark").Checked);
                Assert.True(((Bitmap)frame.BackgroundImage).GetPixel(0, 0).GetBrightness() < 0.5f);
                Assert.Equal(Color.White, frame.ImageBorderColor);

                // A second Tab returns to light, so Tab toggles rather than cycling through more
                // options.
                dialog.Press(Keys.Tab);
                Assert.True(Find<RadioButton>(dialog, "rdoLight").Checked);
            }
        }

        [Fact]
        public void Space_draws_a_border_round_the_image()
        {
            using (KeyedDialog dialog = Open(100, 100))
            {
                var picture = Find<PictureBox>(dialog, "picImage");
                // Renders the picture box and samples its top-left pixel, where a border would be
                // drawn.
                Func<Color> corner = () =>
                {
                    using (var shot = new Bitmap(picture.Width, picture.Height))
                    {
                        picture.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                        return shot.GetPixel(0, 0);
                    }
                };
                // The image is red, so without a border the corner pixel is not black.
                Assert.NotEqual(Color.Black.ToArgb(), corner().ToArgb());

                dialog.Press(Keys.Space);
                Assert.True(Find<CheckBox>(dialog, "chkBorder").Checked);
                Assert.Equal(Color.Black.ToArgb(), corner().ToArgb());

                dialog.Press(Keys.Space);
                Assert.NotEqual(Color.Black.ToArgb(), corner().ToArgb());
            }
        }

        [Fact]
        public void Copy_from_the_frame_menu_and_ctrl_c_put_the_image_on_the_clipboard()
        {
            using (KeyedDialog dialog = Open(50, 50))
            {
                // Mono's clipboard tells that it holds an image but does not hand it back.
                Clipboard.Clear();
                Find<ImageFrame>(dialog, "imgFrame").ContextMenuStrip.Items["mnuCopyImage"].PerformClick();
                Assert.True(Clipboard.ContainsImage());

                // Clearing between the two checks makes the second one depend on Ctrl+C alone.
                Clipboard.Clear();
                dialog.Press(Keys.Control | Keys.C);
                Assert.True(Clipboard.ContainsImage());
            }
        }

        [Fact]
        public void Ctrl_s_offers_to_save_in_the_image_type()
        {
            using (KeyedDialog dialog = Open(50, 50))
            {
                var save = Field<SaveFileDialog>(dialog, "dlgSaveImage");
                // The save dialog blocks Press; the timer closes the first other form that opens
                // so that Press can return.
                using (CloseWhenOpen<Form>(form => { }))
                    dialog.Press(Keys.Control | Keys.S);

                Assert.Equal("png", save.DefaultExt);
                // The image's own type comes first in the filter and is the default extension.
                Assert.StartsWith("png|*.png|", save.Filter);
            }
        }

        [Fact]
        public void F1_shows_the_shortcuts()
        {
            using (KeyedDialog dialog = Open(50, 50))
            {
                string keys = null;
                // F1 opens the shortcuts dialog modally; the timer reads its key list and then
                // closes it.
                using (CloseWhenOpen<ImageVisualizerShortcutsDialog>(form => keys = Find<Label>(form, "lblKeys").Text))
                    dialog.Press(Keys.F1);

                Assert.Contains("F11", keys);
                Assert.Contains("Ctrl+S", keys);
            }
        }

        [Fact]
        public void F11_maximises_and_restores_and_escape_closes()
        {
            // Once the window is shown, only a window manager can maximise it; before, the form
            // keeps the state it is given.
            var dialog = new KeyedDialog { Image = Png(50, 50, Color.Red) };
            dialog.Press(Keys.F11);
            Assert.Equal(FormWindowState.Maximized, dialog.WindowState);
            dialog.Press(Keys.F11);
            Assert.Equal(FormWindowState.Normal, dialog.WindowState);

            dialog.Show();
            Application.DoEvents();
            // Escape closes a modelessly shown form, and Close then disposes it.
            dialog.Press(Keys.Escape);
            Assert.True(dialog.IsDisposed);
        }
    }
}
