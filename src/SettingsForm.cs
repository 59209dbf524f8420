/*
 * Edits the image folder, video folder, video length limit, bitrate and on-screen timestamp mode
 * held in the shared Config object. Shown copies the stored values into the controls, and closing
 * with OK checks them and writes them back. The folder and length fields are also checked as each
 * one loses focus, and a failed check turns its label red. If any check fails when OK closes the
 * dialog, the close is cancelled so the field can be corrected.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Soltevia
{
    public class SettingsForm : Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSnapshotFolder;
        private System.Windows.Forms.Label lblSnapshotFolder;
        private System.Windows.Forms.Label lblVideoFolder;
        private System.Windows.Forms.TextBox txtVideoFolder;
        private System.Windows.Forms.GroupBox groupTimestamp;
        private System.Windows.Forms.RadioButton rbAlwaysOff;
        private System.Windows.Forms.RadioButton rbAlwaysOn;
        private System.Windows.Forms.RadioButton rbSwitchable;
        private System.Windows.Forms.Button btnBrowseSnapshot;
        private System.Windows.Forms.Button btnBrowseVideo;
        private System.Windows.Forms.Label lblVideoLimit;
        private System.Windows.Forms.TextBox txtVideoLimit;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.NumericUpDown txtBitrate;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.Container components = null;

        public SettingsForm()
        {
            InitializeComponent();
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
        /// The bitrate box is limited to 100–1000 in steps of 50; defaults set here, such as "0:30"
        /// and 400, are replaced by Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSnapshotFolder = new System.Windows.Forms.TextBox();
            this.lblSnapshotFolder = new System.Windows.Forms.Label();
            this.lblVideoFolder = new System.Windows.Forms.Label();
            this.txtVideoFolder = new System.Windows.Forms.TextBox();
            this.groupTimestamp = new System.Windows.Forms.GroupBox();
            this.rbAlwaysOff = new System.Windows.Forms.RadioButton();
            this.rbAlwaysOn = new System.Windows.Forms.RadioButton();
            this.rbSwitchable = new System.Windows.Forms.RadioButton();
            this.btnBrowseSnapshot = new System.Windows.Forms.Button();
            this.btnBrowseVideo = new System.Windows.Forms.Button();
            this.lblVideoLimit = new System.Windows.Forms.Label();
            this.txtVideoLimit = new System.Windows.Forms.TextBox();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.txtBitrate = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupTimestamp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBitrate)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(181, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(262, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtSnapshotFolder
            // 
            this.txtSnapshotFolder.Location = new System.Drawing.Point(15, 25);
            this.txtSnapshotFolder.Name = "txtSnapshotFolder";
            this.txtSnapshotFolder.Size = new System.Drawing.Size(290, 20);
            this.txtSnapshotFolder.TabIndex = 2;
            this.txtSnapshotFolder.Leave += new System.EventHandler(this.txtSnapshotFolder_Leave);
            // 
            // lblSnapshotFolder
            // 
            this.lblSnapshotFolder.AutoSize = true;
            this.lblSnapshotFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSnapshotFolder.Location = new System.Drawing.Point(12, 9);
            this.lblSnapshotFolder.Name = "lblSnapshotFolder";
            this.lblSnapshotFolder.Size = new System.Drawing.Size(71, 13);
            this.lblSnapshotFolder.TabIndex = 3;
            this.lblSnapshotFolder.Tag = "Image Folder";
            this.lblSnapshotFolder.Text = "Image Folder:";
            // 
            // lblVideoFolder
            // 
            this.lblVideoFolder.AutoSize = true;
            this.lblVideoFolder.Location = new System.Drawing.Point(12, 48);
            this.lblVideoFolder.Name = "lblVideoFolder";
            this.lblVideoFolder.Size = new System.Drawing.Size(69, 13);
            this.lblVideoFolder.TabIndex = 5;
            this.lblVideoFolder.Tag = "Video Folder";
            this.lblVideoFolder.Text = "Video Folder:";
            // 
            // txtVideoFolder
            // 
            this.txtVideoFolder.Location = new System.Drawing.Point(12, 64);
            this.txtVideoFolder.Name = "txtVideoFolder";
            this.txtVideoFolder.Size = new System.Drawing.Size(293, 20);
            this.txtVideoFolder.TabIndex = 4;
            this.txtVideoFolder.Leave += new System.EventHandler(this.txtVideoFolder_Leave);
            // 
            // groupTimestamp
            // 
            this.groupTimestamp.Controls.Add(this.rbAlwaysOff);
            this.groupTimestamp.Controls.Add(this.rbAlwaysOn);
            this.groupTimestamp.Controls.Add(this.rbSwitchable);
            this.groupTimestamp.Location = new System.Drawing.Point(12, 129);
            this.groupTimestamp.Name = "groupTimestamp";
            this.groupTimestamp.Size = new System.Drawing.Size(325, 92);
            this.groupTimestamp.TabIndex = 6;
            this.groupTimestamp.TabStop = false;
            this.groupTimestamp.Text = "Date and Time on Screen";
            // 
            // rbAlwaysOff
            // 
            this.rbAlwaysOff.AutoSize = true;
            this.rbAlwaysOff.Location = new System.Drawing.Point(6, 65);
            this.rbAlwaysOff.Name = "rbAlwaysOff";
            this.rbAlwaysOff.Size = new System.Drawing.Size(75, 17);
            this.rbAlwaysOff.TabIndex = 9;
            this.rbAlwaysOff.TabStop = true;
            this.rbAlwaysOff.Text = "Always Off";
            this.rbAlwaysOff.UseVisualStyleBackColor = true;
            // 
            // rbAlwaysOn
            // 
            this.rbAlwaysOn.AutoSize = true;
            this.rbAlwaysOn.Location = new System.Drawing.Point(6, 42);
            this.rbAlwaysOn.Name = "rbAlwaysOn";
            this.rbAlwaysOn.Size = new System.Drawing.Size(75, 17);
            this.rbAlwaysOn.TabIndex = 8;
            this.rbAlwaysOn.TabStop = true;
            this.rbAlwaysOn.Text = "Always On";
            this.rbAlwaysOn.UseVisualStyleBackColor = true;
            // 
            // rbSwitchable
            // 
            this.rbSwitchable.AutoSize = true;
            this.rbSwitchable.Location = new System.Drawing.Point(6, 19);
            this.rbSwitchable.Name = "rbSwitchable";
            this.rbSwitchable.Size = new System.Drawing.Size(143, 17);
            this.rbSwitchable.TabIndex = 7;
            this.rbSwitchable.TabStop = true;
            this.rbSwitchable.Text = "Switchable by F6 Hotkey";
            this.rbSwitchable.UseVisualStyleBackColor = true;
            // 
            // btnBrowseSnapshot
            // 
            this.btnBrowseSnapshot.Location = new System.Drawing.Point(311, 23);
            this.btnBrowseSnapshot.Name = "btnBrowseSnapshot";
            this.btnBrowseSnapshot.Size = new System.Drawing.Size(26, 23);
            this.btnBrowseSnapshot.TabIndex = 3;
            this.btnBrowseSnapshot.Text = "...";
            this.btnBrowseSnapshot.UseVisualStyleBackColor = true;
            this.btnBrowseSnapshot.Click += new System.EventHandler(this.btnBrowseSnapshot_Click);
            // 
            // btnBrowseVideo
            // 
            this.btnBrowseVideo.Location = new System.Drawing.Point(311, 62);
            this.btnBrowseVideo.Name = "btnBrowseVideo";
            this.btnBrowseVideo.Size = new System.Drawing.Size(26, 23);
            this.btnBrowseVideo.TabIndex = 5;
            this.btnBrowseVideo.Text = "...";
            this.btnBrowseVideo.UseVisualStyleBackColor = true;
            this.btnBrowseVideo.Click += new System.EventHandler(this.btnBrowseVideo_Click);
            // 
            // lblVideoLimit
            // 
            this.lblVideoLimit.AutoSize = true;
            this.lblVideoLimit.Location = new System.Drawing.Point(12, 87);
            this.lblVideoLimit.Name = "lblVideoLimit";
            this.lblVideoLimit.Size = new System.Drawing.Size(165, 13);
            this.lblVideoLimit.TabIndex = 10;
            this.lblVideoLimit.Tag = "Maximum Video Length (min:sec)";
            this.lblVideoLimit.Text = "Maximum Video Length (min:sec):";
            // 
            // txtVideoLimit
            // 
            this.txtVideoLimit.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.txtVideoLimit.Location = new System.Drawing.Point(12, 103);
            this.txtVideoLimit.Name = "txtVideoLimit";
            this.txtVideoLimit.Size = new System.Drawing.Size(165, 20);
            this.txtVideoLimit.TabIndex = 6;
            this.txtVideoLimit.Text = "0:30";
            this.txtVideoLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVideoLimit.Leave += new System.EventHandler(this.txtVideoLimit_Leave);
            // 
            // folderBrowser
            // 
            this.folderBrowser.RootFolder = System.Environment.SpecialFolder.Desktop;
            // 
            // txtBitrate
            // 
            this.txtBitrate.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtBitrate.InterceptArrowKeys = false;
            this.txtBitrate.Location = new System.Drawing.Point(185, 104);
            this.txtBitrate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtBitrate.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtBitrate.Name = "txtBitrate";
            this.txtBitrate.Size = new System.Drawing.Size(120, 20);
            this.txtBitrate.TabIndex = 12;
            this.txtBitrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBitrate.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(185, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Video Bitrate (Kbps):";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(349, 271);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBitrate);
            this.Controls.Add(this.lblVideoLimit);
            this.Controls.Add(this.txtVideoLimit);
            this.Controls.Add(this.btnBrowseVideo);
            this.Controls.Add(this.btnBrowseSnapshot);
            this.Controls.Add(this.groupTimestamp);
            this.Controls.Add(this.lblVideoFolder);
            this.Controls.Add(this.txtVideoFolder);
            this.Controls.Add(this.lblSnapshotFolder);
            this.Controls.Add(this.txtSnapshotFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.Shown += new System.EventHandler(this.SettingsForm_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SettingsForm_KeyUp);
            this.groupTimestamp.ResumeLayout(false);
            this.groupTimestamp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBitrate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Rebuilds the label text from its Tag, so the Tag must hold the bare caption: Tag "Video
        /// Folder" gives "Video Folder:" when valid and a red "Video Folder (Invalid Folder):" when
        /// not.
        /// </summary>
        private void markTextBox(TextBox textBox, Label label, string invalidText, bool valid)
        {
            label.ForeColor = valid ? Color.FromKnownColor(KnownColor.ControlText) : Color.Red;
            label.Text = valid ? label.Tag + ":" : label.Tag + " (" + invalidText + "):";
        }

        private bool validateFolder(TextBox textBox, Label label)
        {
            // Environment variables such as %USERPROFILE% are expanded only for this check; the
            // text saved on OK keeps them unexpanded.
            var valid = Directory.Exists(Environment.ExpandEnvironmentVariables(textBox.Text));
            markTextBox(textBox, label, "Invalid Folder", valid);
            return valid;
        }

        private bool validateVideoLimit()
        {
            // An empty box is accepted and saved as 0; otherwise 1 to 3 digits of minutes and two
            // digits of seconds from 00 to 59 are required, so "2:05" passes while "2:60" and
            // "2:5" fail.
            if (!String.IsNullOrEmpty(txtVideoLimit.Text) && !Regex.IsMatch(txtVideoLimit.Text, @"^\d{1,3}:[0-5]\d$"))
            {
                markTextBox(txtVideoFolder, lblVideoLimit, "Invalid format", false);
                return false;
            }
            else
            {
                markTextBox(txtVideoFolder, lblVideoLimit, "", true);
                return true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult closes the dialog. A Close() here would close it a second
            // time, with DialogResult reset to None, after the validation has kept it open.
        }

        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                Boolean allValid = true;
                // The non-short-circuit & runs every check so each label is marked, rather than
                // stopping at the first failure.
                allValid &= validateFolder(txtSnapshotFolder, lblSnapshotFolder);
                allValid &= validateFolder(txtVideoFolder, lblVideoFolder);

                if (!(validateVideoLimit() & allValid))
                {
                    // The dialog stays open with the red labels showing what to correct, and
                    // nothing is saved.
                    e.Cancel = true;
                }
                else
                {
                    Config cfg = Config.get();
                    cfg.SnapshotFolder = txtSnapshotFolder.Text.Trim();
                    cfg.VideoFolder = txtVideoFolder.Text.Trim();
                    if (string.IsNullOrEmpty(txtVideoLimit.Text))
                    {
                        cfg.VideoLimit = 0;
                    }
                    else
                    {
                        // The regex check guarantees two numeric parts here; "2:05" gives 60*2 + 5
                        // = 125 seconds.
                        var limit = txtVideoLimit.Text.Split(':');
                        var minVal = 60 * int.Parse(limit[0]);
                        cfg.VideoLimit = int.Parse(limit[1]) + minVal;
                    }

                    decimal bitrate = txtBitrate.Value;
                    cfg.Bitrate = (int)bitrate;

                    // Stored as 1 for always on, 0 for always off and -1 for switchable by hotkey.
                    if (rbAlwaysOn.Checked)
                    {
                        cfg.Timestamp = 1;
                    }
                    else if (rbAlwaysOff.Checked)
                    {
                        cfg.Timestamp = 0;
                    }
                    else
                    {
                        cfg.Timestamp = -1;
                    }
                    cfg.Save();
                }
            }
        }

        private void SettingsForm_Shown(object sender, EventArgs e)
        {
            Config cfg = Config.get();
            txtSnapshotFolder.Text = cfg.SnapshotFolder;
            txtVideoFolder.Text = cfg.VideoFolder;
            var limit = cfg.VideoLimit;
            // Reverses the save conversion: 125 seconds shows as "2:05", and a stored 0 as "0:00".
            txtVideoLimit.Text = string.Format("{0}:{1:00}", limit / 60, limit % 60);
            decimal vb = (decimal)cfg.Bitrate;
            // NumericUpDown throws for a value outside its 100–1000 range, so the stored bitrate
            // must fall inside it.
            txtBitrate.Value = vb;
            // Any value other than 1 or 0 selects the switchable option.
            switch (cfg.Timestamp)
            {
                case 1:
                    rbAlwaysOn.Checked = true;
                    break;
                case 0:
                    rbAlwaysOff.Checked = true;
                    break;
                default:
                    rbSwitchable.Checked = true;
                    break;
            }
        }

        private void txtSnapshotFolder_Leave(object sender, EventArgs e)
        {
            validateFolder(txtSnapshotFolder, lblSnapshotFolder);
        }

        private void txtVideoFolder_Leave(object sender, EventArgs e)
        {
            validateFolder(txtVideoFolder, lblVideoFolder);
        }

        private void txtVideoLimit_Leave(object sender, EventArgs e)
        {
            validateVideoLimit();
        }

        private void btnBrowseSnapshot_Click(object sender, EventArgs e)
        {
            // A cancelled browse leaves the text unchanged; a picked path is checked only when its
            // field loses focus or OK is pressed.
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                txtSnapshotFolder.Text = folderBrowser.SelectedPath;
            }
        }

        private void SettingsForm_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview routes key presses from every control here, so Return anywhere acts like
            // OK and goes through the same validation in FormClosing.
            if (e.KeyCode == Keys.Return)
            {
                this.InvokeOnClick(btnOK, null);
            }
        }

        private void btnBrowseVideo_Click(object sender, EventArgs e)
        {
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                txtVideoFolder.Text = folderBrowser.SelectedPath;
            }
        }
    }
}
