namespace TELVEVIK
{
    partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.lblHeading = new System.Windows.Forms.Label();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.rbMMText = new System.Windows.Forms.RadioButton();
            this.rbMMTF2 = new System.Windows.Forms.RadioButton();
            this.rbMMDefault = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.pvhface = new System.Windows.Forms.PictureBox();
            this.txtTall = new System.Windows.Forms.TextBox();
            this.txtWide = new System.Windows.Forms.TextBox();
            this.lblTall = new System.Windows.Forms.Label();
            this.lblWide = new System.Windows.Forms.Label();
            this.txtYpos = new System.Windows.Forms.TextBox();
            this.lblYpos = new System.Windows.Forms.Label();
            this.txtXpos = new System.Windows.Forms.TextBox();
            this.lblXpos = new System.Windows.Forms.Label();
            this.lblReso = new System.Windows.Forms.Label();
            this.cbResolution = new System.Windows.Forms.ComboBox();
            this.cbCrosshair = new System.Windows.Forms.CheckBox();
            this.btnDAdd = new System.Windows.Forms.Button();
            this.lvDelete = new System.Windows.Forms.ListView();
            this.fd = new System.Windows.Forms.OpenFileDialog();
            this.btnDRemove = new System.Windows.Forms.Button();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.lvKeep = new System.Windows.Forms.ListView();
            this.btnKRemove = new System.Windows.Forms.Button();
            this.btnKAdd = new System.Windows.Forms.Button();
            this.tc = new System.Windows.Forms.TabControl();
            this.tabSimple = new System.Windows.Forms.TabPage();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.cbClass = new System.Windows.Forms.CheckBox();
            this.cbTeam = new System.Windows.Forms.CheckBox();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pvhface)).BeginInit();
            this.gb4.SuspendLayout();
            this.gb5.SuspendLayout();
            this.tc.SuspendLayout();
            this.tabSimple.SuspendLayout();
            this.gb3.SuspendLayout();
            this.tabAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Palatino Linotype", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.ForeColor = System.Drawing.Color.Teal;
            this.lblHeading.Location = new System.Drawing.Point(98, 9);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(242, 47);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "HUD Options";
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.rbMMText);
            this.gb1.Controls.Add(this.rbMMTF2);
            this.gb1.Controls.Add(this.rbMMDefault);
            this.gb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb1.Location = new System.Drawing.Point(205, 6);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(193, 94);
            this.gb1.TabIndex = 2;
            this.gb1.TabStop = false;
            this.gb1.Text = "Main Menu";
            // 
            // rbMMText
            // 
            this.rbMMText.AutoSize = true;
            this.rbMMText.Location = new System.Drawing.Point(30, 65);
            this.rbMMText.Name = "rbMMText";
            this.rbMMText.Size = new System.Drawing.Size(52, 20);
            this.rbMMText.TabIndex = 5;
            this.rbMMText.Text = "Text";
            this.rbMMText.UseVisualStyleBackColor = true;
            // 
            // rbMMTF2
            // 
            this.rbMMTF2.AutoSize = true;
            this.rbMMTF2.Location = new System.Drawing.Point(30, 42);
            this.rbMMTF2.Name = "rbMMTF2";
            this.rbMMTF2.Size = new System.Drawing.Size(95, 20);
            this.rbMMTF2.TabIndex = 4;
            this.rbMMTF2.Text = "TF2 Default";
            this.rbMMTF2.UseVisualStyleBackColor = true;
            // 
            // rbMMDefault
            // 
            this.rbMMDefault.AutoSize = true;
            this.rbMMDefault.Location = new System.Drawing.Point(30, 19);
            this.rbMMDefault.Name = "rbMMDefault";
            this.rbMMDefault.Size = new System.Drawing.Size(119, 20);
            this.rbMMDefault.TabIndex = 3;
            this.rbMMDefault.Text = "PVHUD Default";
            this.rbMMDefault.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Navy;
            this.btnCancel.Location = new System.Drawing.Point(292, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(134, 35);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ForeColor = System.Drawing.Color.Navy;
            this.btnApply.Location = new System.Drawing.Point(12, 324);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(134, 35);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = System.Drawing.Color.Navy;
            this.btnReset.Location = new System.Drawing.Point(152, 324);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(134, 35);
            this.btnReset.TabIndex = 21;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.pvhface);
            this.gb2.Controls.Add(this.txtTall);
            this.gb2.Controls.Add(this.txtWide);
            this.gb2.Controls.Add(this.lblTall);
            this.gb2.Controls.Add(this.lblWide);
            this.gb2.Controls.Add(this.txtYpos);
            this.gb2.Controls.Add(this.lblYpos);
            this.gb2.Controls.Add(this.txtXpos);
            this.gb2.Controls.Add(this.lblXpos);
            this.gb2.Controls.Add(this.lblReso);
            this.gb2.Controls.Add(this.cbResolution);
            this.gb2.Controls.Add(this.cbCrosshair);
            this.gb2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb2.Location = new System.Drawing.Point(6, 6);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(193, 211);
            this.gb2.TabIndex = 6;
            this.gb2.TabStop = false;
            this.gb2.Text = "Crosshair";
            // 
            // pvhface
            // 
            this.pvhface.Image = ((System.Drawing.Image)(resources.GetObject("pvhface.Image")));
            this.pvhface.Location = new System.Drawing.Point(18, 75);
            this.pvhface.Name = "pvhface";
            this.pvhface.Size = new System.Drawing.Size(150, 121);
            this.pvhface.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pvhface.TabIndex = 32;
            this.pvhface.TabStop = false;
            this.pvhface.Visible = false;
            this.pvhface.Click += new System.EventHandler(this.pvhface_Click);
            // 
            // txtTall
            // 
            this.txtTall.Location = new System.Drawing.Point(75, 155);
            this.txtTall.Name = "txtTall";
            this.txtTall.Size = new System.Drawing.Size(76, 22);
            this.txtTall.TabIndex = 31;
            // 
            // txtWide
            // 
            this.txtWide.Location = new System.Drawing.Point(75, 128);
            this.txtWide.Name = "txtWide";
            this.txtWide.Size = new System.Drawing.Size(76, 22);
            this.txtWide.TabIndex = 29;
            // 
            // lblTall
            // 
            this.lblTall.AutoSize = true;
            this.lblTall.Location = new System.Drawing.Point(31, 158);
            this.lblTall.Name = "lblTall";
            this.lblTall.Size = new System.Drawing.Size(28, 16);
            this.lblTall.TabIndex = 30;
            this.lblTall.Text = "tall:";
            // 
            // lblWide
            // 
            this.lblWide.AutoSize = true;
            this.lblWide.Location = new System.Drawing.Point(31, 131);
            this.lblWide.Name = "lblWide";
            this.lblWide.Size = new System.Drawing.Size(39, 16);
            this.lblWide.TabIndex = 28;
            this.lblWide.Text = "wide:";
            // 
            // txtYpos
            // 
            this.txtYpos.Location = new System.Drawing.Point(75, 100);
            this.txtYpos.Name = "txtYpos";
            this.txtYpos.Size = new System.Drawing.Size(76, 22);
            this.txtYpos.TabIndex = 27;
            // 
            // lblYpos
            // 
            this.lblYpos.AutoSize = true;
            this.lblYpos.Location = new System.Drawing.Point(31, 103);
            this.lblYpos.Name = "lblYpos";
            this.lblYpos.Size = new System.Drawing.Size(41, 16);
            this.lblYpos.TabIndex = 26;
            this.lblYpos.Text = "ypos:";
            // 
            // txtXpos
            // 
            this.txtXpos.Location = new System.Drawing.Point(75, 72);
            this.txtXpos.Name = "txtXpos";
            this.txtXpos.Size = new System.Drawing.Size(76, 22);
            this.txtXpos.TabIndex = 25;
            // 
            // lblXpos
            // 
            this.lblXpos.AutoSize = true;
            this.lblXpos.Location = new System.Drawing.Point(31, 75);
            this.lblXpos.Name = "lblXpos";
            this.lblXpos.Size = new System.Drawing.Size(40, 16);
            this.lblXpos.TabIndex = 24;
            this.lblXpos.Text = "xpos:";
            // 
            // lblReso
            // 
            this.lblReso.AutoSize = true;
            this.lblReso.Location = new System.Drawing.Point(15, 44);
            this.lblReso.Name = "lblReso";
            this.lblReso.Size = new System.Drawing.Size(57, 16);
            this.lblReso.TabIndex = 23;
            this.lblReso.Text = "Presets:";
            // 
            // cbResolution
            // 
            this.cbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResolution.FormattingEnabled = true;
            this.cbResolution.Items.AddRange(new object[] {
            "16x16",
            "640x480",
            "720x576",
            "800x600",
            "1024x768",
            "1280x960",
            "1280x1024",
            "1400x1050",
            "1280x720",
            "1360x768",
            "1600x900",
            "1920x1080",
            "720x480",
            "1280x768",
            "1280x800",
            "1440x900",
            "1680x1050"});
            this.cbResolution.Location = new System.Drawing.Point(75, 41);
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.Size = new System.Drawing.Size(93, 24);
            this.cbResolution.TabIndex = 1;
            this.cbResolution.SelectedIndexChanged += new System.EventHandler(this.cbResolution_SelectedIndexChanged);
            // 
            // cbCrosshair
            // 
            this.cbCrosshair.AutoSize = true;
            this.cbCrosshair.Location = new System.Drawing.Point(34, 19);
            this.cbCrosshair.Name = "cbCrosshair";
            this.cbCrosshair.Size = new System.Drawing.Size(78, 20);
            this.cbCrosshair.TabIndex = 0;
            this.cbCrosshair.Text = "Enabled";
            this.cbCrosshair.UseVisualStyleBackColor = true;
            // 
            // btnDAdd
            // 
            this.btnDAdd.Location = new System.Drawing.Point(6, 182);
            this.btnDAdd.Name = "btnDAdd";
            this.btnDAdd.Size = new System.Drawing.Size(87, 23);
            this.btnDAdd.TabIndex = 1;
            this.btnDAdd.Text = "Add";
            this.btnDAdd.UseVisualStyleBackColor = true;
            this.btnDAdd.Click += new System.EventHandler(this.btnDAdd_Click);
            // 
            // lvDelete
            // 
            this.lvDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvDelete.Location = new System.Drawing.Point(6, 19);
            this.lvDelete.Name = "lvDelete";
            this.lvDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lvDelete.Size = new System.Drawing.Size(180, 157);
            this.lvDelete.TabIndex = 0;
            this.lvDelete.TileSize = new System.Drawing.Size(400, 20);
            this.lvDelete.UseCompatibleStateImageBehavior = false;
            this.lvDelete.View = System.Windows.Forms.View.Tile;
            // 
            // fd
            // 
            this.fd.FileName = "openFileDialog1";
            // 
            // btnDRemove
            // 
            this.btnDRemove.Location = new System.Drawing.Point(99, 182);
            this.btnDRemove.Name = "btnDRemove";
            this.btnDRemove.Size = new System.Drawing.Size(87, 23);
            this.btnDRemove.TabIndex = 2;
            this.btnDRemove.Text = "Remove";
            this.btnDRemove.UseVisualStyleBackColor = true;
            this.btnDRemove.Click += new System.EventHandler(this.btnDRemove_Click);
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.lvDelete);
            this.gb4.Controls.Add(this.btnDRemove);
            this.gb4.Controls.Add(this.btnDAdd);
            this.gb4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb4.Location = new System.Drawing.Point(6, 6);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(193, 211);
            this.gb4.TabIndex = 3;
            this.gb4.TabStop = false;
            this.gb4.Text = "Delete";
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.lvKeep);
            this.gb5.Controls.Add(this.btnKRemove);
            this.gb5.Controls.Add(this.btnKAdd);
            this.gb5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb5.Location = new System.Drawing.Point(205, 6);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(193, 211);
            this.gb5.TabIndex = 4;
            this.gb5.TabStop = false;
            this.gb5.Text = "Keep";
            // 
            // lvKeep
            // 
            this.lvKeep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvKeep.Location = new System.Drawing.Point(6, 19);
            this.lvKeep.Name = "lvKeep";
            this.lvKeep.Size = new System.Drawing.Size(180, 157);
            this.lvKeep.TabIndex = 0;
            this.lvKeep.TileSize = new System.Drawing.Size(400, 20);
            this.lvKeep.UseCompatibleStateImageBehavior = false;
            this.lvKeep.View = System.Windows.Forms.View.Tile;
            // 
            // btnKRemove
            // 
            this.btnKRemove.Location = new System.Drawing.Point(100, 182);
            this.btnKRemove.Name = "btnKRemove";
            this.btnKRemove.Size = new System.Drawing.Size(87, 23);
            this.btnKRemove.TabIndex = 2;
            this.btnKRemove.Text = "Remove";
            this.btnKRemove.UseVisualStyleBackColor = true;
            this.btnKRemove.Click += new System.EventHandler(this.btnKRemove_Click);
            // 
            // btnKAdd
            // 
            this.btnKAdd.Location = new System.Drawing.Point(7, 182);
            this.btnKAdd.Name = "btnKAdd";
            this.btnKAdd.Size = new System.Drawing.Size(87, 23);
            this.btnKAdd.TabIndex = 1;
            this.btnKAdd.Text = "Add";
            this.btnKAdd.UseVisualStyleBackColor = true;
            this.btnKAdd.Click += new System.EventHandler(this.btnKAdd_Click);
            // 
            // tc
            // 
            this.tc.Controls.Add(this.tabSimple);
            this.tc.Controls.Add(this.tabAdvanced);
            this.tc.Location = new System.Drawing.Point(11, 69);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(417, 249);
            this.tc.TabIndex = 23;
            // 
            // tabSimple
            // 
            this.tabSimple.Controls.Add(this.gb3);
            this.tabSimple.Controls.Add(this.gb2);
            this.tabSimple.Controls.Add(this.gb1);
            this.tabSimple.Location = new System.Drawing.Point(4, 22);
            this.tabSimple.Name = "tabSimple";
            this.tabSimple.Padding = new System.Windows.Forms.Padding(3);
            this.tabSimple.Size = new System.Drawing.Size(409, 223);
            this.tabSimple.TabIndex = 0;
            this.tabSimple.Text = "Simple";
            this.tabSimple.UseVisualStyleBackColor = true;
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.cbClass);
            this.gb3.Controls.Add(this.cbTeam);
            this.gb3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb3.Location = new System.Drawing.Point(205, 109);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(193, 108);
            this.gb3.TabIndex = 6;
            this.gb3.TabStop = false;
            this.gb3.Text = "Defaults";
            // 
            // cbClass
            // 
            this.cbClass.AutoSize = true;
            this.cbClass.Location = new System.Drawing.Point(30, 47);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(97, 20);
            this.cbClass.TabIndex = 1;
            this.cbClass.Text = "Class Menu";
            this.cbClass.UseVisualStyleBackColor = true;
            // 
            // cbTeam
            // 
            this.cbTeam.AutoSize = true;
            this.cbTeam.Location = new System.Drawing.Point(30, 21);
            this.cbTeam.Name = "cbTeam";
            this.cbTeam.Size = new System.Drawing.Size(99, 20);
            this.cbTeam.TabIndex = 0;
            this.cbTeam.Text = "Team Menu";
            this.cbTeam.UseVisualStyleBackColor = true;
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.Controls.Add(this.gb5);
            this.tabAdvanced.Controls.Add(this.gb4);
            this.tabAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdvanced.Size = new System.Drawing.Size(409, 223);
            this.tabAdvanced.TabIndex = 1;
            this.tabAdvanced.Text = "Advanced";
            this.tabAdvanced.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 362);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pvhface)).EndInit();
            this.gb4.ResumeLayout(false);
            this.gb5.ResumeLayout(false);
            this.tc.ResumeLayout(false);
            this.tabSimple.ResumeLayout(false);
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.tabAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.RadioButton rbMMText;
        private System.Windows.Forms.RadioButton rbMMTF2;
        private System.Windows.Forms.RadioButton rbMMDefault;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.ComboBox cbResolution;
        private System.Windows.Forms.CheckBox cbCrosshair;
        private System.Windows.Forms.Label lblReso;
        private System.Windows.Forms.TextBox txtTall;
        private System.Windows.Forms.TextBox txtWide;
        private System.Windows.Forms.Label lblTall;
        private System.Windows.Forms.Label lblWide;
        private System.Windows.Forms.TextBox txtYpos;
        private System.Windows.Forms.Label lblYpos;
        private System.Windows.Forms.TextBox txtXpos;
        private System.Windows.Forms.Label lblXpos;
        private System.Windows.Forms.Button btnDAdd;
        private System.Windows.Forms.ListView lvDelete;
        private System.Windows.Forms.OpenFileDialog fd;
        private System.Windows.Forms.Button btnDRemove;
        private System.Windows.Forms.GroupBox gb5;
        private System.Windows.Forms.ListView lvKeep;
        private System.Windows.Forms.Button btnKRemove;
        private System.Windows.Forms.Button btnKAdd;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tabSimple;
        private System.Windows.Forms.TabPage tabAdvanced;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.CheckBox cbClass;
        private System.Windows.Forms.CheckBox cbTeam;
        private System.Windows.Forms.PictureBox pvhface;
    }
}
