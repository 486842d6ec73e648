namespace TELVEVIK
{
    partial class frmMain
    {
        /// <summary>
        /// Required designes variable.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblHeading = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblLv = new System.Windows.Forms.Label();
            this.lblYv = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.btnInstall = new System.Windows.Forms.Button();
            this.pbMain = new System.Windows.Forms.ProgressBar();
            this.btnUninstall = new System.Windows.Forms.Button();
            this.btnTF2 = new System.Windows.Forms.Button();
            this.btnShortcut = new System.Windows.Forms.Button();
            this.btnForum = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Palatino Linotype", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.ForeColor = System.Drawing.Color.Teal;
            this.lblHeading.Location = new System.Drawing.Point(73, 4);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(211, 65);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "PVHUD";
            // 
            // pbIcon
            // 
            this.pbIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbIcon.Image")));
            this.pbIcon.Location = new System.Drawing.Point(12, 12);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(55, 55);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIcon.TabIndex = 1;
            this.pbIcon.TabStop = false;
            // 
            // lblLv
            // 
            this.lblLv.AutoSize = true;
            this.lblLv.Location = new System.Drawing.Point(224, 273);
            this.lblLv.Name = "lblLv";
            this.lblLv.Size = new System.Drawing.Size(13, 13);
            this.lblLv.TabIndex = 17;
            this.lblLv.Text = "0";
            // 
            // lblYv
            // 
            this.lblYv.AutoSize = true;
            this.lblYv.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblYv.Location = new System.Drawing.Point(100, 273);
            this.lblYv.Name = "lblYv";
            this.lblYv.Size = new System.Drawing.Size(13, 13);
            this.lblYv.TabIndex = 16;
            this.lblYv.Text = "0";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(152, 273);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(76, 13);
            this.lbl2.TabIndex = 15;
            this.lbl2.Text = "Latest version:";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(33, 273);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(69, 13);
            this.lbl1.TabIndex = 14;
            this.lbl1.Text = "Your version:";
            // 
            // btnInstall
            // 
            this.btnInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstall.ForeColor = System.Drawing.Color.Navy;
            this.btnInstall.Location = new System.Drawing.Point(24, 93);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(110, 35);
            this.btnInstall.TabIndex = 18;
            this.btnInstall.Text = "Reinstall";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // pbMain
            // 
            this.pbMain.Location = new System.Drawing.Point(12, 72);
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(250, 15);
            this.pbMain.TabIndex = 19;
            this.pbMain.Visible = false;
            // 
            // btnUninstall
            // 
            this.btnUninstall.Enabled = false;
            this.btnUninstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUninstall.ForeColor = System.Drawing.Color.Navy;
            this.btnUninstall.Location = new System.Drawing.Point(140, 93);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Size = new System.Drawing.Size(110, 35);
            this.btnUninstall.TabIndex = 20;
            this.btnUninstall.Text = "Uninstall";
            this.btnUninstall.UseVisualStyleBackColor = true;
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // btnTF2
            // 
            this.btnTF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTF2.ForeColor = System.Drawing.Color.Navy;
            this.btnTF2.Location = new System.Drawing.Point(24, 216);
            this.btnTF2.Name = "btnTF2";
            this.btnTF2.Size = new System.Drawing.Size(226, 54);
            this.btnTF2.TabIndex = 21;
            this.btnTF2.Text = "Launch TF2";
            this.btnTF2.UseVisualStyleBackColor = true;
            this.btnTF2.Click += new System.EventHandler(this.btnTF2_Click);
            // 
            // btnShortcut
            // 
            this.btnShortcut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShortcut.ForeColor = System.Drawing.Color.Navy;
            this.btnShortcut.Location = new System.Drawing.Point(24, 134);
            this.btnShortcut.Name = "btnShortcut";
            this.btnShortcut.Size = new System.Drawing.Size(110, 35);
            this.btnShortcut.TabIndex = 22;
            this.btnShortcut.Text = "Automated Desktop Shortcut";
            this.btnShortcut.UseVisualStyleBackColor = true;
            this.btnShortcut.Click += new System.EventHandler(this.btnShortcut_Click);
            // 
            // btnForum
            // 
            this.btnForum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnForum.ForeColor = System.Drawing.Color.Navy;
            this.btnForum.Location = new System.Drawing.Point(140, 134);
            this.btnForum.Name = "btnForum";
            this.btnForum.Size = new System.Drawing.Size(110, 35);
            this.btnForum.TabIndex = 23;
            this.btnForum.Text = "Forum";
            this.btnForum.UseVisualStyleBackColor = true;
            this.btnForum.Click += new System.EventHandler(this.btnForum_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Enabled = false;
            this.btnSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.ForeColor = System.Drawing.Color.Navy;
            this.btnSettings.Location = new System.Drawing.Point(24, 175);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(110, 35);
            this.btnSettings.TabIndex = 24;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInfo.ForeColor = System.Drawing.Color.Navy;
            this.btnInfo.Location = new System.Drawing.Point(140, 175);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(110, 35);
            this.btnInfo.TabIndex = 25;
            this.btnInfo.Text = "Info";
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 289);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnForum);
            this.Controls.Add(this.btnShortcut);
            this.Controls.Add(this.btnTF2);
            this.Controls.Add(this.btnUninstall);
            this.Controls.Add(this.pbMain);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.lblLv);
            this.Controls.Add(this.lblYv);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.lblHeading);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PVHUD 2.02";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.PictureBox pbIcon;
        public System.Windows.Forms.Label lblLv;
        public System.Windows.Forms.Label lblYv;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.ProgressBar pbMain;
        private System.Windows.Forms.Button btnUninstall;
        private System.Windows.Forms.Button btnTF2;
        private System.Windows.Forms.Button btnShortcut;
        private System.Windows.Forms.Button btnForum;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnInfo;
    }
}
