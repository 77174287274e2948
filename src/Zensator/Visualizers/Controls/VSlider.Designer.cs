using System.Windows.Forms;

namespace Zensator.Visualizers.Controls
{
    partial class VSlider
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VSlider));
            this.pnlGroove = new System.Windows.Forms.Panel();
            this.picKnob = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picKnob)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGroove
            // 
            this.pnlGroove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlGroove.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlGroove.Location = new System.Drawing.Point(8, 8);
            this.pnlGroove.Name = "pnlGroove";
            this.pnlGroove.Size = new System.Drawing.Size(4, 184);
            this.pnlGroove.TabIndex = 0;
            // 
            // picKnob
            // 
            this.picKnob.Image = ((System.Drawing.Image)(resources.GetObject("picKnob.Image")));
            this.picKnob.Location = new System.Drawing.Point(4, 11);
            this.picKnob.Name = "picKnob";
            this.picKnob.Size = new System.Drawing.Size(13, 13);
            this.picKnob.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picKnob.TabIndex = 1;
            this.picKnob.TabStop = false;
            this.picKnob.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picKnob_MouseMove);
            this.picKnob.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picKnob_MouseDown);
            this.picKnob.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picKnob_MouseUp);
            // 
            // VSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picKnob);
            this.Controls.Add(this.pnlGroove);
            this.Name = "VSlider";
            this.Size = new System.Drawing.Size(20, 200);
            this.SizeChanged += new System.EventHandler(this.VSlider_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picKnob)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlGroove;
        private System.Windows.Forms.PictureBox picKnob;
    }
}
