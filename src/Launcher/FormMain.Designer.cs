namespace Launcher {
    partial class FormMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.btn_ReqLogin = new System.Windows.Forms.Button();
            this.panelLogin = new System.Windows.Forms.Panel();
            this.labelLinkRegister = new System.Windows.Forms.LinkLabel();
            this.labelLinkForgot = new System.Windows.Forms.LinkLabel();
            this.panelUserName = new System.Windows.Forms.Panel();
            this.tbUserName = new Trestan.TCTextBox();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.tbPassword = new Trestan.TCTextBox();
            this.btn_Eye = new System.Windows.Forms.Button();
            this.btnFreeTour = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelLinkNewVersion = new System.Windows.Forms.LinkLabel();
            this.panelDownload = new System.Windows.Forms.Panel();
            this.lblDwl = new System.Windows.Forms.Label();
            this.lblDwlTitle = new System.Windows.Forms.Label();
            this.pbDwl = new Launcher.ProgressBarEx();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panelNewVer = new System.Windows.Forms.Panel();
            this.btnInfo = new System.Windows.Forms.Button();
            this.panelPostInstall = new System.Windows.Forms.Panel();
            this.lblPostInstall = new System.Windows.Forms.Label();
            this.panelLogin.SuspendLayout();
            this.panelUserName.SuspendLayout();
            this.panelPassword.SuspendLayout();
            this.panelDownload.SuspendLayout();
            this.panelNewVer.SuspendLayout();
            this.panelPostInstall.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ReqLogin
            // 
            this.btn_ReqLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_ReqLogin.BackColor = System.Drawing.Color.DeepPink;
            this.btn_ReqLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ReqLogin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_ReqLogin.FlatAppearance.BorderSize = 0;
            this.btn_ReqLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ReqLogin.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_ReqLogin.ForeColor = System.Drawing.Color.White;
            this.btn_ReqLogin.Location = new System.Drawing.Point(126, 209);
            this.btn_ReqLogin.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ReqLogin.Name = "btn_ReqLogin";
            this.btn_ReqLogin.Size = new System.Drawing.Size(245, 66);
            this.btn_ReqLogin.TabIndex = 2;
            this.btn_ReqLogin.TabStop = false;
            this.btn_ReqLogin.Text = "LET\'S BANG";
            this.btn_ReqLogin.UseVisualStyleBackColor = false;
            this.btn_ReqLogin.Click += new System.EventHandler(this.btn_ReqLogin_Click);
            // 
            // panelLogin
            // 
            this.panelLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelLogin.BackColor = System.Drawing.Color.Transparent;
            this.panelLogin.Controls.Add(this.labelLinkRegister);
            this.panelLogin.Controls.Add(this.labelLinkForgot);
            this.panelLogin.Controls.Add(this.panelUserName);
            this.panelLogin.Controls.Add(this.panelPassword);
            this.panelLogin.Controls.Add(this.btn_ReqLogin);
            this.panelLogin.Controls.Add(this.btn_Eye);
            this.panelLogin.Location = new System.Drawing.Point(162, 168);
            this.panelLogin.Margin = new System.Windows.Forms.Padding(0);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(519, 277);
            this.panelLogin.TabIndex = 4;
            // 
            // labelLinkRegister
            // 
            this.labelLinkRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelLinkRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLinkRegister.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.labelLinkRegister.LinkColor = System.Drawing.Color.White;
            this.labelLinkRegister.Location = new System.Drawing.Point(126, 184);
            this.labelLinkRegister.Name = "labelLinkRegister";
            this.labelLinkRegister.Size = new System.Drawing.Size(245, 23);
            this.labelLinkRegister.TabIndex = 4;
            this.labelLinkRegister.TabStop = true;
            this.labelLinkRegister.Text = "I don\'t have an account";
            this.labelLinkRegister.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLinkRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelLinkRegister_LinkClicked);
            // 
            // labelLinkForgot
            // 
            this.labelLinkForgot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelLinkForgot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLinkForgot.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.labelLinkForgot.LinkColor = System.Drawing.Color.White;
            this.labelLinkForgot.Location = new System.Drawing.Point(126, 94);
            this.labelLinkForgot.Name = "labelLinkForgot";
            this.labelLinkForgot.Size = new System.Drawing.Size(245, 23);
            this.labelLinkForgot.TabIndex = 3;
            this.labelLinkForgot.TabStop = true;
            this.labelLinkForgot.Text = "Forgot your password?";
            this.labelLinkForgot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLinkForgot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelLinkForgot_LinkClicked);
            // 
            // panelUserName
            // 
            this.panelUserName.BackColor = System.Drawing.Color.White;
            this.panelUserName.Controls.Add(this.tbUserName);
            this.panelUserName.Location = new System.Drawing.Point(18, 29);
            this.panelUserName.Name = "panelUserName";
            this.panelUserName.Size = new System.Drawing.Size(480, 60);
            this.panelUserName.TabIndex = 13;
            this.panelUserName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelUserName_MouseClick);
            // 
            // tbUserName
            // 
            this.tbUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserName.BackColor = System.Drawing.Color.Transparent;
            this.tbUserName.CharIndex = 0;
            this.tbUserName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbUserName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUserName.ForeColor = System.Drawing.Color.Gray;
            this.tbUserName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbUserName.Location = new System.Drawing.Point(13, 17);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.PlaceHolderText = null;
            this.tbUserName.Selecting = false;
            this.tbUserName.SelectionLength = 0;
            this.tbUserName.SelectionStart = -1;
            this.tbUserName.SelectText = "";
            this.tbUserName.Size = new System.Drawing.Size(456, 29);
            this.tbUserName.TabIndex = 1;
            this.tbUserName.TabStop = false;
            this.tbUserName.Text = "";
            this.tbUserName.Value = "";
            // 
            // panelPassword
            // 
            this.panelPassword.BackColor = System.Drawing.Color.White;
            this.panelPassword.Controls.Add(this.tbPassword);
            this.panelPassword.Location = new System.Drawing.Point(18, 121);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(418, 60);
            this.panelPassword.TabIndex = 12;
            this.panelPassword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelPassword_MouseClick);
            // 
            // tbPassword
            // 
            this.tbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPassword.BackColor = System.Drawing.Color.Transparent;
            this.tbPassword.CharIndex = 0;
            this.tbPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbPassword.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPassword.ForeColor = System.Drawing.Color.Gray;
            this.tbPassword.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbPassword.Location = new System.Drawing.Point(13, 20);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PlaceHolderText = null;
            this.tbPassword.Selecting = false;
            this.tbPassword.SelectionLength = 0;
            this.tbPassword.SelectionStart = -1;
            this.tbPassword.SelectText = "";
            this.tbPassword.Size = new System.Drawing.Size(394, 22);
            this.tbPassword.TabIndex = 0;
            this.tbPassword.TabStop = false;
            this.tbPassword.Text = "";
            this.tbPassword.Value = "";
            // 
            // btn_Eye
            // 
            this.btn_Eye.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_Eye.BackColor = System.Drawing.Color.White;
            this.btn_Eye.BackgroundImage = global::Launcher.Properties.Resources.ui_lau_eye_0;
            this.btn_Eye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Eye.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Eye.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Eye.FlatAppearance.BorderSize = 0;
            this.btn_Eye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Eye.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_Eye.ForeColor = System.Drawing.Color.White;
            this.btn_Eye.Location = new System.Drawing.Point(439, 121);
            this.btn_Eye.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Eye.Name = "btn_Eye";
            this.btn_Eye.Size = new System.Drawing.Size(59, 60);
            this.btn_Eye.TabIndex = 14;
            this.btn_Eye.TabStop = false;
            this.btn_Eye.UseMnemonic = false;
            this.btn_Eye.UseVisualStyleBackColor = false;
            this.btn_Eye.Click += new System.EventHandler(this.btn_Eye_Click);
            // 
            // btnFreeTour
            // 
            this.btnFreeTour.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFreeTour.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFreeTour.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnFreeTour.FlatAppearance.BorderSize = 0;
            this.btnFreeTour.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.btnFreeTour.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.btnFreeTour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFreeTour.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFreeTour.ForeColor = System.Drawing.Color.White;
            this.btnFreeTour.Location = new System.Drawing.Point(462, 318);
            this.btnFreeTour.Margin = new System.Windows.Forms.Padding(0);
            this.btnFreeTour.Name = "btnFreeTour";
            this.btnFreeTour.Size = new System.Drawing.Size(205, 65);
            this.btnFreeTour.TabIndex = 11;
            this.btnFreeTour.TabStop = false;
            this.btnFreeTour.Text = "FREE TOUR";
            this.btnFreeTour.UseVisualStyleBackColor = false;
            this.btnFreeTour.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLogin.BackColor = System.Drawing.Color.LightCoral;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(177, 318);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(205, 65);
            this.btnLogin.TabIndex = 9;
            this.btnLogin.TabStop = false;
            this.btnLogin.Text = "LOGIN";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = global::Launcher.Properties.Resources.ui_arrow_white;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnBack.ForeColor = System.Drawing.Color.Transparent;
            this.btnBack.Location = new System.Drawing.Point(399, 126);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(40, 40);
            this.btnBack.TabIndex = 12;
            this.btnBack.TabStop = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ui_arrow_white.png");
            this.imageList1.Images.SetKeyName(1, "ui_arrow_red.png");
            // 
            // labelLinkNewVersion
            // 
            this.labelLinkNewVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelLinkNewVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelLinkNewVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLinkNewVersion.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.labelLinkNewVersion.LinkColor = System.Drawing.Color.White;
            this.labelLinkNewVersion.Location = new System.Drawing.Point(3, 13);
            this.labelLinkNewVersion.Name = "labelLinkNewVersion";
            this.labelLinkNewVersion.Size = new System.Drawing.Size(371, 27);
            this.labelLinkNewVersion.TabIndex = 13;
            this.labelLinkNewVersion.TabStop = true;
            this.labelLinkNewVersion.Text = "Hey Sweetie! There is an update available. ;-)";
            this.labelLinkNewVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLinkNewVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelLinkNewVersion_LinkClicked);
            // 
            // panelDownload
            // 
            this.panelDownload.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelDownload.BackColor = System.Drawing.Color.Transparent;
            this.panelDownload.Controls.Add(this.lblDwl);
            this.panelDownload.Controls.Add(this.lblDwlTitle);
            this.panelDownload.Controls.Add(this.pbDwl);
            this.panelDownload.Location = new System.Drawing.Point(126, 404);
            this.panelDownload.Margin = new System.Windows.Forms.Padding(0);
            this.panelDownload.Name = "panelDownload";
            this.panelDownload.Size = new System.Drawing.Size(587, 57);
            this.panelDownload.TabIndex = 14;
            // 
            // lblDwl
            // 
            this.lblDwl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDwl.ForeColor = System.Drawing.Color.White;
            this.lblDwl.Location = new System.Drawing.Point(526, 10);
            this.lblDwl.Name = "lblDwl";
            this.lblDwl.Size = new System.Drawing.Size(57, 23);
            this.lblDwl.TabIndex = 2;
            this.lblDwl.Text = "100%";
            // 
            // lblDwlTitle
            // 
            this.lblDwlTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDwlTitle.ForeColor = System.Drawing.Color.White;
            this.lblDwlTitle.Location = new System.Drawing.Point(5, 10);
            this.lblDwlTitle.Name = "lblDwlTitle";
            this.lblDwlTitle.Size = new System.Drawing.Size(86, 23);
            this.lblDwlTitle.TabIndex = 1;
            this.lblDwlTitle.Text = "Download:";
            // 
            // pbDwl
            // 
            this.pbDwl.ColorBack = System.Drawing.Color.Black;
            this.pbDwl.ColorFill = System.Drawing.Color.Magenta;
            this.pbDwl.ForeColor = System.Drawing.Color.Red;
            this.pbDwl.Location = new System.Drawing.Point(93, 6);
            this.pbDwl.Name = "pbDwl";
            this.pbDwl.Size = new System.Drawing.Size(426, 29);
            this.pbDwl.Step = 1;
            this.pbDwl.TabIndex = 0;
            this.pbDwl.Value = 50;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(788, 527);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(58, 16);
            this.lblVersion.TabIndex = 15;
            this.lblVersion.Text = "v 1.0.0";
            // 
            // panelNewVer
            // 
            this.panelNewVer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelNewVer.BackColor = System.Drawing.Color.Transparent;
            this.panelNewVer.BackgroundImage = global::Launcher.Properties.Resources.update_bg_w;
            this.panelNewVer.Controls.Add(this.labelLinkNewVersion);
            this.panelNewVer.Location = new System.Drawing.Point(232, 407);
            this.panelNewVer.Margin = new System.Windows.Forms.Padding(0);
            this.panelNewVer.Name = "panelNewVer";
            this.panelNewVer.Size = new System.Drawing.Size(377, 52);
            this.panelNewVer.TabIndex = 16;
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo.BackgroundImage = global::Launcher.Properties.Resources.ui_info_white;
            this.btnInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInfo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnInfo.FlatAppearance.BorderSize = 0;
            this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnInfo.ForeColor = System.Drawing.Color.Transparent;
            this.btnInfo.Location = new System.Drawing.Point(615, 412);
            this.btnInfo.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(40, 40);
            this.btnInfo.TabIndex = 17;
            this.btnInfo.TabStop = false;
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // panelPostInstall
            // 
            this.panelPostInstall.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelPostInstall.BackColor = System.Drawing.Color.Transparent;
            this.panelPostInstall.Controls.Add(this.lblPostInstall);
            this.panelPostInstall.Location = new System.Drawing.Point(168, 137);
            this.panelPostInstall.Margin = new System.Windows.Forms.Padding(0);
            this.panelPostInstall.Name = "panelPostInstall";
            this.panelPostInstall.Size = new System.Drawing.Size(519, 324);
            this.panelPostInstall.TabIndex = 18;
            // 
            // lblPostInstall
            // 
            this.lblPostInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPostInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPostInstall.ForeColor = System.Drawing.Color.White;
            this.lblPostInstall.Location = new System.Drawing.Point(9, 289);
            this.lblPostInstall.Name = "lblPostInstall";
            this.lblPostInstall.Size = new System.Drawing.Size(480, 23);
            this.lblPostInstall.TabIndex = 2;
            this.lblPostInstall.Text = "Post install process, please wail ...";
            this.lblPostInstall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::Launcher.Properties.Resources.ui_launcher_main_bgT;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(854, 551);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.panelLogin);
            this.Controls.Add(this.panelNewVer);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.panelDownload);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnFreeTour);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.panelPostInstall);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(466, 376);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RENRIVEL Player";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panelLogin.ResumeLayout(false);
            this.panelUserName.ResumeLayout(false);
            this.panelPassword.ResumeLayout(false);
            this.panelDownload.ResumeLayout(false);
            this.panelNewVer.ResumeLayout(false);
            this.panelPostInstall.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.Button btn_ReqLogin;
        private System.Windows.Forms.Panel panelLogin;
        private Trestan.TCTextBox tbPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnFreeTour;
        private System.Windows.Forms.Panel panelPassword;
        private Trestan.TCTextBox tbUserName;
        private System.Windows.Forms.LinkLabel labelLinkForgot;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.LinkLabel labelLinkRegister;
        private System.Windows.Forms.Panel panelUserName;
        private System.Windows.Forms.LinkLabel labelLinkNewVersion;
        private System.Windows.Forms.Panel panelDownload;
        private ProgressBarEx pbDwl;
        private System.Windows.Forms.Label lblDwlTitle;
        private System.Windows.Forms.Label lblDwl;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel panelNewVer;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.Panel panelPostInstall;
        private System.Windows.Forms.Label lblPostInstall;
        private System.Windows.Forms.Button btn_Eye;
    }
}
