/*
 * Small fixed-size dialog with a progress bar and a Cancel button that reports OCR progress. A
 * Cancel click and any attempt to close the window both raise CancelOcr, so subscribers hear about
 * cancellation the same way whichever route the user takes. UpdateProgress clamps its value into
 * the bar's range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PluginOCR
{
    /// <summary>
    ///얼마나 OCR 이 작업됐는지 progress bar 보여주는 form
    /// </summary>
    public class OcrTestForm : Form
    {
        #region Constructor, Dispose
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private ProgressBar progressBar1;
        private Button button1;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(255, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(192, 46);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // OcrTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 81);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OcrTestForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OCR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OcrTestForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
        
        #endregion
        public event EventHandler CancelOcr;
        void InvokeCancelOcr()
        {
            // The null check keeps a click or close with no subscribers from throwing.
            if (CancelOcr != null)
            {
                CancelOcr(this, new EventArgs());
            }
        }

        public OcrTestForm()
        {
            InitializeComponent();
        }
        public void UpdateProgress(int value)
        {
            // Clamps into 0..Maximum (100 by default for a ProgressBar), so 150 shows a full bar
            // and -5 an empty one instead of throwing.
            progressBar1.Value = Math.Max(0, Math.Min(progressBar1.Maximum, value));
        }

        private void OcrTestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing also counts as a cancel request, whether or not OCR is running.
            InvokeCancelOcr();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            InvokeCancelOcr();
        }


    }
}
