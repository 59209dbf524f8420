/*
 * Lets the user pick the picture rotation from four radio buttons whose Tag holds the angle in
 * degrees. Showing the form checks the button that matches the stored rotation, and closing it
 * with OK writes the checked angle to the shared Config and saves the file.
 */
using System;
using System.Windows.Forms;

namespace Soltevia
{
    public class VideoSettingsForm : Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupRotation;
        private System.Windows.Forms.RadioButton rbRotate0;
        private System.Windows.Forms.RadioButton rbRotate90;
        private System.Windows.Forms.RadioButton rbRotate180;
        private System.Windows.Forms.RadioButton rbRotate270;

        public VideoSettingsForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupRotation = new System.Windows.Forms.GroupBox();
            this.rbRotate0 = new System.Windows.Forms.RadioButton();
            this.rbRotate90 = new System.Windows.Forms.RadioButton();
            this.rbRotate180 = new System.Windows.Forms.RadioButton();
            this.rbRotate270 = new System.Windows.Forms.RadioButton();
            this.groupRotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(45, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(126, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupRotation
            // 
            this.groupRotation.Controls.Add(this.rbRotate0);
            this.groupRotation.Controls.Add(this.rbRotate90);
            this.groupRotation.Controls.Add(this.rbRotate180);
            this.groupRotation.Controls.Add(this.rbRotate270);
            this.groupRotation.Location = new System.Drawing.Point(12, 12);
            this.groupRotation.Name = "groupRotation";
            this.groupRotation.Size = new System.Drawing.Size(189, 110);
            this.groupRotation.TabIndex = 0;
            this.groupRotation.TabStop = false;
            this.groupRotation.Text = "Picture Rotation (clockwise)";
            // 
            // rbRotate0
            // 
            this.rbRotate0.AutoSize = true;
            this.rbRotate0.Location = new System.Drawing.Point(6, 19);
            this.rbRotate0.Name = "rbRotate0";
            this.rbRotate0.Tag = 0;
            this.rbRotate0.TabIndex = 1;
            this.rbRotate0.Text = "0°";
            // 
            // rbRotate90
            // 
            this.rbRotate90.AutoSize = true;
            this.rbRotate90.Location = new System.Drawing.Point(6, 41);
            this.rbRotate90.Name = "rbRotate90";
            this.rbRotate90.Tag = 90;
            this.rbRotate90.TabIndex = 2;
            this.rbRotate90.Text = "90°";
            // 
            // rbRotate180
            // 
            this.rbRotate180.AutoSize = true;
            this.rbRotate180.Location = new System.Drawing.Point(6, 63);
            this.rbRotate180.Name = "rbRotate180";
            this.rbRotate180.Tag = 180;
            this.rbRotate180.TabIndex = 3;
            this.rbRotate180.Text = "180°";
            // 
            // rbRotate270
            // 
            this.rbRotate270.AutoSize = true;
            this.rbRotate270.Location = new System.Drawing.Point(6, 85);
            this.rbRotate270.Name = "rbRotate270";
            this.rbRotate270.Tag = 270;
            this.rbRotate270.TabIndex = 4;
            this.rbRotate270.Text = "270°";
            // 
            // VideoSettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(213, 163);
            this.Controls.Add(this.groupRotation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Video Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoSettingsForm_FormClosing);
            this.Shown += new System.EventHandler(this.VideoSettingsForm_Shown);
            this.groupRotation.ResumeLayout(false);
            this.groupRotation.PerformLayout();
            this.ResumeLayout(false);

        }

        private void VideoSettingsForm_Shown(object sender, EventArgs e)
        {
            // Each control in the group must be a RadioButton with an int Tag, or the casts here
            // throw; a stored rotation that matches no Tag leaves every button unchecked.
            foreach (RadioButton rb in groupRotation.Controls)
            {
                rb.Checked = (int)rb.Tag == Config.get().Rotation;
            }
        }

        private void VideoSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK saves; the frame source reads the rotation for each frame, so it turns at once.
            if (this.DialogResult == DialogResult.OK)
            {
                foreach (RadioButton rb in groupRotation.Controls)
                {
                    if (rb.Checked)
                    {
                        Config cfg = Config.get();
                        cfg.Rotation = (int)rb.Tag;
                        cfg.Save();
                    }
                }
            }
        }
    }
}
