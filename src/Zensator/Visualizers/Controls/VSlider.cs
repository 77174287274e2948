/*
 * A vertical slider whose knob picture moves along a groove panel, with a value normalized to 0–1.
 * Knob position and value map onto each other linearly between MinTop and MaxTop, which are a
 * groove height apart. Dragging converts the knob's pixel top to a value, snapping to stop values
 * within SnapSize pixels unless Control is held. The Value setter then moves the knob. A drag
 * raises StartSlide on its first move, ValueChanged on each change and EndSlide on release.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zensator.Visualizers.Controls
{
    [DefaultEvent("ValueChanged")]
    public partial class VSlider : UserControl
    {
        #region Private Members

        /// <summary>
        /// True once a left-button drag has moved; it decides whether MouseUp raises EndSlide.
        /// </summary>
        private bool mSliding = false;
        private float mValue = 0;
        /// <summary>
        /// Normalized stop points in insertion order; duplicates are allowed and the list never
        /// shrinks.
        /// </summary>
        private List<float> mStopValues = new List<float>();
        private int mSnapSize = 3;
        private MouseButtons mMouseButton = MouseButtons.None;
        private Point mStartLocation = Point.Empty;

        #endregion

        #region Public Methods

        public VSlider()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        [Description("A value between 0 and 1.")]
        [Category("Behavior")]
        public float Value
        {
            get { return mValue; }
            set
            {
                // Clamps to [0,1] before the equality check, so out-of-range values that clamp to
                // the current value raise no event.
                value = Math.Min(1, value);
                value = Math.Max(0, value);

                if (mValue == value) return;
                
                mValue = value;
                UpdateKnobPosition();
                OnValueChanged(EventArgs.Empty);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public float[] StopValues { get { return mStopValues.ToArray(); } }

        [Category("Behavior")]
        [Description("The number of pixels that determine the bounds for the stop points.")]
        [DefaultValue(3)]
        public int SnapSize 
        {
            get { return mSnapSize; }
            set { mSnapSize = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private int MinTop { get { return pnlGroove.Top - (picKnob.Height / 2); } }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private int MaxTop { get { return pnlGroove.Bottom - (picKnob.Height / 2); } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private int Distance { get { return pnlGroove.Height; } }

        #endregion

        #region Public Method

        public void AddStopValue(float stopVal)
        {
            mStopValues.Add(stopVal);
        }
        /// <summary>
        /// Converts stopVal within [min, max] to the 0–1 scale without snapping; throws
        /// ArgumentException if max &lt;= min.
        /// </summary>
        public void AddStopValue(int stopVal, int min, int max)
        {
            mStopValues.Add(GetValue(stopVal, min, max, false));
        }
        public void AddStopValue(float stopVal, float min, float max)
        {
            mStopValues.Add(GetValue(stopVal, min, max, false));
        }

        /// <summary>
        /// The snap window is mSnapSize pixels expressed in value units. Example: 3 / 184 ≈ 0.0163.
        /// The first stop in the list whose window holds the value wins.
        /// </summary>
        private float SnapToStopPoint(float value)
        {
            var snapSize = GetPixelSize() * mSnapSize;

            foreach (var stopVal in mStopValues)
            {
                if (value >= stopVal - snapSize &&
                    value <= stopVal + snapSize)
                {
                    return stopVal;
                }
            }

            return value;
        }

        private float GetPixelSize()
        {
            return 1f / Distance;
        }

        /// <summary>
        /// Converts Value to a whole-pixel top. Example: 0.5 with MinTop 2 and MaxTop 186 gives 94.
        /// </summary>
        private void UpdateKnobPosition()
        {
            var top = GetValue(MinTop, MaxTop);

            if (picKnob.Top == top) return;
            
            picKnob.Top = top;
            Refresh();
        }

        /// <summary>
        /// Clamps value into [min, max] and returns its fraction of the range. Example: 94 in [2,
        /// 186] gives 0.5.
        /// </summary>
        private float GetValue(float value, float min, float max, bool snap)
        {
            if (max <= min)
            {
                throw new ArgumentException("max must be greater than min.");
            }
            
            if (value < min) value = min;
            if (value > max) value = max;

            var val = (value - min) / (max - min);

            if (snap)
            {
                val = SnapToStopPoint(val);
            }

            return val;
        }

        public float GetValue(float min, float max)
        {
            if (max <= min)
            {
                throw new ArgumentException("max must be greater than min.");
            }

            // Maps the normalized value into [min, max]; 0.25 in [0, 200] gives 50.
            return (mValue * (max - min)) + min;
        }

        public int GetValue(int min, int max)
        {
            float val = GetValue((float)min, (float)max);

            // The cast truncates toward zero, so 0.999 in [0, 10] gives 9.
            return (int)val;
        }

        public float SetValue(float value, float min, float max)
        {
            return SetValue(value, min, max, false);
        }

        public float SetValue(int value, int min, int max)
        {
            return SetValue((float)value, (float)min, (float)max, false);
        }

        /// <summary>
        /// Returns mValue after the setter's clamping, so the caller sees the value actually
        /// stored.
        /// </summary>
        public float SetValue(float value, float min, float max, bool snap)
        {
            Value = GetValue(value, min, max, snap);

            return mValue;
        }

        public float SetValue(int value, int min, int max, bool snap)
        {
            return SetValue((float)value, (float)min, (float)max, snap);
        }

        #endregion

        #region Events

        private void picKnob_MouseDown(object sender, MouseEventArgs e)
        {
            // Reset here so a press that never moves does not raise EndSlide.
            mSliding = false;
            mMouseButton = e.Button;
            mStartLocation = e.Location;
        }

        private void picKnob_MouseUp(object sender, MouseEventArgs e)
        {
            if (mSliding)
            {
                OnEndSlide(EventArgs.Empty);
            }

            mSliding = false;
            mMouseButton = MouseButtons.None;
            mStartLocation = Point.Empty;
        }

        private void picKnob_MouseMove(object sender, MouseEventArgs e)
        {
            if (mMouseButton != MouseButtons.Left) return;
            
            if (!mSliding)
            {
                mSliding = true;
                OnStartSlide(EventArgs.Empty);
            }

            // e.Y is relative to the knob, which moves with the mouse, so the change from the grab
            // point gives the pixel step.
            var res = e.Y - mStartLocation.Y;
            var top = picKnob.Top + res;
            
            top = Math.Max(MinTop, top);
            top = Math.Min(MaxTop, top);

            SetValue(
                top,
                MinTop, 
                MaxTop,
                ModifierKeys != Keys.Control);
        }

        private void VSlider_SizeChanged(object sender, EventArgs e)
        {
            // The groove is anchored top and bottom, so its length changes with the control; the
            // knob is moved to keep the same Value.
            UpdateKnobPosition();
        }

        /// <summary>
        /// These three delegates share the EventHandler signature, so any method accepting (object,
        /// EventArgs) can subscribe.
        /// </summary>
        public delegate void StartSlideHandler(object sender, EventArgs e);
        public delegate void EndSlideHandler(object sender, EventArgs e);
        public delegate void ValueChangedHandler(object sender, EventArgs e);

        public event StartSlideHandler StartSlide;
        protected virtual void OnStartSlide(EventArgs e)
        {
            if (StartSlide == null) return;

            StartSlide(this, e);
        }

        public event EndSlideHandler EndSlide;
        protected virtual void OnEndSlide(EventArgs e)
        {
            if (EndSlide == null) return;

            EndSlide(this, e);
        }

        public event ValueChangedHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged == null) return;

            ValueChanged(this, e);
        }

        #endregion
    }
}
