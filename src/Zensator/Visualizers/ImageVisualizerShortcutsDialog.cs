/*
 * Shows a fixed dialog of two side-by-side labels, one listing the keys and the other, row by row,
 * the action each key performs; the Close button serves as both Accept and Cancel, so Enter or
 * Escape also closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zensator.Visualizers
{
    /// <summary>
    /// Lists the keys that ImageVisualizerDialog handles in its KeyDown and ProcessDialogKey.
    /// </summary>
    public class ImageVisualizerShortcutsDialog : Form
    {
        private Label lblKeys;
        private Label lblActions;
        private Button btnClose;

        public ImageVisualizerShortcutsDialog()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblKeys = new Label();
            this.lblActions = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblKeys
            // 
            this.lblKeys.Location = new Point(12, 12);
            this.lblKeys.Name = "lblKeys";
            this.lblKeys.Size = new Size(130, 200);
            this.lblKeys.TabIndex = 0;
            this.lblKeys.Text = "Arrows, NumPad 1-9\nHome, NumPad 5\nNumPad + / -\n0, NumPad 0\nNumPad .\nTab\nSpace\nCtrl+C\nCtrl+S\nF1\nF11\nEnter, Escape";
            // 
            // lblActions
            // 
            this.lblActions.Location = new Point(148, 12);
            this.lblActions.Name = "lblActions";
            this.lblActions.Size = new Size(150, 200);
            this.lblActions.TabIndex = 1;
            this.lblActions.Text = "Move the image\nCentre the image\nZoom in / out by 25 %\nZoom to 100 %\nBest fit\nChange the background\nShow or hide the border\nCopy the image\nSave the image as...\nShow these shortcuts\nMaximise or restore\nClose";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(223, 218);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ImageVisualizerShortcutsDialog
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(310, 253);
            this.Controls.Add(this.lblKeys);
            this.Controls.Add(this.lblActions);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageVisualizerShortcutsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Shortcuts - Zensator";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
