namespace RemoteApplication
{
    partial class Form1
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackBarData1 = new System.Windows.Forms.TrackBar();
            this.groupBoxDataEvents = new System.Windows.Forms.GroupBox();
            this.lblTextBox4 = new System.Windows.Forms.Label();
            this.lblTextBox3 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.lblTrackBar2 = new System.Windows.Forms.Label();
            this.trackBarData2 = new System.Windows.Forms.TrackBar();
            this.lblTrackBar1 = new System.Windows.Forms.Label();
            this.lblTextBox2 = new System.Windows.Forms.Label();
            this.lblTextBox1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBoxEvents = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblStatusText = new System.Windows.Forms.Label();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioBtnNetwork = new System.Windows.Forms.RadioButton();
            this.radioBtnThisComputer = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStatusHdr = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageControls = new System.Windows.Forms.TabPage();
            this.tabPageMenus = new System.Windows.Forms.TabPage();
            this.groupBoxFixedMenu = new System.Windows.Forms.GroupBox();
            this.listBoxFixedMenu = new System.Windows.Forms.ListBox();
            this.groupBoxDatasourceMenu = new System.Windows.Forms.GroupBox();
            this.listBoxDataboundMenu = new System.Windows.Forms.ListBox();
            this.tabPageImages = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.pictureBoxFileImage = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDatabound = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarData1)).BeginInit();
            this.groupBoxDataEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarData2)).BeginInit();
            this.groupBoxEvents.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageControls.SuspendLayout();
            this.tabPageMenus.SuspendLayout();
            this.groupBoxFixedMenu.SuspendLayout();
            this.groupBoxDatasourceMenu.SuspendLayout();
            this.tabPageImages.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFileImage)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDatabound)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarData1
            // 
            this.trackBarData1.BackColor = System.Drawing.Color.White;
            this.trackBarData1.LargeChange = 1;
            this.trackBarData1.Location = new System.Drawing.Point(124, 24);
            this.trackBarData1.Maximum = 100;
            this.trackBarData1.Name = "trackBarData1";
            this.trackBarData1.Size = new System.Drawing.Size(275, 45);
            this.trackBarData1.TabIndex = 0;
            this.trackBarData1.TickFrequency = 5;
            this.trackBarData1.ValueChanged += new System.EventHandler(this.trackBarData1_ValueChanged);
            // 
            // groupBoxDataEvents
            // 
            this.groupBoxDataEvents.Controls.Add(this.lblTextBox4);
            this.groupBoxDataEvents.Controls.Add(this.lblTextBox3);
            this.groupBoxDataEvents.Controls.Add(this.textBox4);
            this.groupBoxDataEvents.Controls.Add(this.textBox3);
            this.groupBoxDataEvents.Controls.Add(this.lblTrackBar2);
            this.groupBoxDataEvents.Controls.Add(this.trackBarData2);
            this.groupBoxDataEvents.Controls.Add(this.lblTrackBar1);
            this.groupBoxDataEvents.Controls.Add(this.lblTextBox2);
            this.groupBoxDataEvents.Controls.Add(this.lblTextBox1);
            this.groupBoxDataEvents.Controls.Add(this.textBox2);
            this.groupBoxDataEvents.Controls.Add(this.textBox1);
            this.groupBoxDataEvents.Controls.Add(this.trackBarData1);
            this.groupBoxDataEvents.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDataEvents.Name = "groupBoxDataEvents";
            this.groupBoxDataEvents.Size = new System.Drawing.Size(433, 246);
            this.groupBoxDataEvents.TabIndex = 1;
            this.groupBoxDataEvents.TabStop = false;
            this.groupBoxDataEvents.Text = "Data Sink/Source";
            // 
            // lblTextBox4
            // 
            this.lblTextBox4.AutoSize = true;
            this.lblTextBox4.Location = new System.Drawing.Point(56, 214);
            this.lblTextBox4.Name = "lblTextBox4";
            this.lblTextBox4.Size = new System.Drawing.Size(57, 13);
            this.lblTextBox4.TabIndex = 11;
            this.lblTextBox4.Text = "Textbox 4:";
            // 
            // lblTextBox3
            // 
            this.lblTextBox3.AutoSize = true;
            this.lblTextBox3.Location = new System.Drawing.Point(56, 182);
            this.lblTextBox3.Name = "lblTextBox3";
            this.lblTextBox3.Size = new System.Drawing.Size(57, 13);
            this.lblTextBox3.TabIndex = 10;
            this.lblTextBox3.Text = "Textbox 3:";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(124, 212);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(275, 20);
            this.textBox4.TabIndex = 9;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(124, 180);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(275, 20);
            this.textBox3.TabIndex = 8;
            // 
            // lblTrackBar2
            // 
            this.lblTrackBar2.AutoSize = true;
            this.lblTrackBar2.Location = new System.Drawing.Point(56, 73);
            this.lblTrackBar2.Name = "lblTrackBar2";
            this.lblTrackBar2.Size = new System.Drawing.Size(62, 13);
            this.lblTrackBar2.TabIndex = 7;
            this.lblTrackBar2.Text = "Trackbar 2:";
            // 
            // trackBarData2
            // 
            this.trackBarData2.BackColor = System.Drawing.Color.White;
            this.trackBarData2.LargeChange = 1;
            this.trackBarData2.Location = new System.Drawing.Point(124, 69);
            this.trackBarData2.Maximum = 100;
            this.trackBarData2.Name = "trackBarData2";
            this.trackBarData2.Size = new System.Drawing.Size(275, 45);
            this.trackBarData2.TabIndex = 6;
            this.trackBarData2.TickFrequency = 5;
            this.trackBarData2.ValueChanged += new System.EventHandler(this.trackBarData2_ValueChanged);
            // 
            // lblTrackBar1
            // 
            this.lblTrackBar1.AutoSize = true;
            this.lblTrackBar1.Location = new System.Drawing.Point(56, 31);
            this.lblTrackBar1.Name = "lblTrackBar1";
            this.lblTrackBar1.Size = new System.Drawing.Size(62, 13);
            this.lblTrackBar1.TabIndex = 5;
            this.lblTrackBar1.Text = "Trackbar 1:";
            // 
            // lblTextBox2
            // 
            this.lblTextBox2.AutoSize = true;
            this.lblTextBox2.Location = new System.Drawing.Point(56, 149);
            this.lblTextBox2.Name = "lblTextBox2";
            this.lblTextBox2.Size = new System.Drawing.Size(57, 13);
            this.lblTextBox2.TabIndex = 4;
            this.lblTextBox2.Text = "Textbox 2:";
            // 
            // lblTextBox1
            // 
            this.lblTextBox1.AutoSize = true;
            this.lblTextBox1.Location = new System.Drawing.Point(56, 117);
            this.lblTextBox1.Name = "lblTextBox1";
            this.lblTextBox1.Size = new System.Drawing.Size(57, 13);
            this.lblTextBox1.TabIndex = 3;
            this.lblTextBox1.Text = "Textbox 1:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(124, 147);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(275, 20);
            this.textBox2.TabIndex = 2;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(124, 115);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(275, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(392, 523);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBoxEvents
            // 
            this.groupBoxEvents.Controls.Add(this.checkBox3);
            this.groupBoxEvents.Controls.Add(this.checkBox2);
            this.groupBoxEvents.Controls.Add(this.checkBox1);
            this.groupBoxEvents.Controls.Add(this.btn3);
            this.groupBoxEvents.Controls.Add(this.btn2);
            this.groupBoxEvents.Controls.Add(this.btn1);
            this.groupBoxEvents.Location = new System.Drawing.Point(6, 258);
            this.groupBoxEvents.Name = "groupBoxEvents";
            this.groupBoxEvents.Size = new System.Drawing.Size(433, 94);
            this.groupBoxEvents.TabIndex = 3;
            this.groupBoxEvents.TabStop = false;
            this.groupBoxEvents.Text = "Events";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(291, 67);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(84, 17);
            this.checkBox3.TabIndex = 5;
            this.checkBox3.Text = "CheckBox 3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(155, 67);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(84, 17);
            this.checkBox2.TabIndex = 4;
            this.checkBox2.Text = "CheckBox 2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(19, 67);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(84, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "CheckBox 1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btn3
            // 
            this.btn3.Location = new System.Drawing.Point(291, 25);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(130, 23);
            this.btn3.TabIndex = 2;
            this.btn3.Text = "Button 3";
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(155, 25);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(130, 23);
            this.btn2.TabIndex = 1;
            this.btn2.Text = "Button 2";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(19, 25);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(130, 23);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "Button 1";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnConnect);
            this.groupBox1.Controls.Add(this.lblStatusText);
            this.groupBox1.Controls.Add(this.textBoxIPAddress);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.radioBtnNetwork);
            this.groupBox1.Controls.Add(this.radioBtnThisComputer);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblStatusHdr);
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 110);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fenravik Server";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(343, 13);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 23);
            this.btnConnect.TabIndex = 8;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblStatusText
            // 
            this.lblStatusText.AutoSize = true;
            this.lblStatusText.Location = new System.Drawing.Point(133, 19);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new System.Drawing.Size(37, 13);
            this.lblStatusText.TabIndex = 7;
            this.lblStatusText.Text = "Offline";
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.Enabled = false;
            this.textBoxIPAddress.Location = new System.Drawing.Point(133, 75);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(115, 20);
            this.textBoxIPAddress.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Server PC IP Address:";
            // 
            // radioBtnNetwork
            // 
            this.radioBtnNetwork.AutoSize = true;
            this.radioBtnNetwork.Location = new System.Drawing.Point(232, 45);
            this.radioBtnNetwork.Name = "radioBtnNetwork";
            this.radioBtnNetwork.Size = new System.Drawing.Size(65, 17);
            this.radioBtnNetwork.TabIndex = 4;
            this.radioBtnNetwork.Text = "Network";
            this.radioBtnNetwork.UseVisualStyleBackColor = true;
            this.radioBtnNetwork.CheckedChanged += new System.EventHandler(this.radioBtnNetwork_CheckedChanged);
            // 
            // radioBtnThisComputer
            // 
            this.radioBtnThisComputer.AutoSize = true;
            this.radioBtnThisComputer.Checked = true;
            this.radioBtnThisComputer.Location = new System.Drawing.Point(134, 45);
            this.radioBtnThisComputer.Name = "radioBtnThisComputer";
            this.radioBtnThisComputer.Size = new System.Drawing.Size(92, 17);
            this.radioBtnThisComputer.TabIndex = 3;
            this.radioBtnThisComputer.TabStop = true;
            this.radioBtnThisComputer.Text = "This computer";
            this.radioBtnThisComputer.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Server location:";
            // 
            // lblStatusHdr
            // 
            this.lblStatusHdr.AutoSize = true;
            this.lblStatusHdr.Location = new System.Drawing.Point(81, 18);
            this.lblStatusHdr.Name = "lblStatusHdr";
            this.lblStatusHdr.Size = new System.Drawing.Size(40, 13);
            this.lblStatusHdr.TabIndex = 0;
            this.lblStatusHdr.Text = "Status:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageControls);
            this.tabControl1.Controls.Add(this.tabPageMenus);
            this.tabControl1.Controls.Add(this.tabPageImages);
            this.tabControl1.Location = new System.Drawing.Point(12, 129);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(458, 388);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPageControls
            // 
            this.tabPageControls.Controls.Add(this.groupBoxDataEvents);
            this.tabPageControls.Controls.Add(this.groupBoxEvents);
            this.tabPageControls.Location = new System.Drawing.Point(4, 22);
            this.tabPageControls.Name = "tabPageControls";
            this.tabPageControls.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageControls.Size = new System.Drawing.Size(450, 362);
            this.tabPageControls.TabIndex = 0;
            this.tabPageControls.Text = "Controls";
            this.tabPageControls.UseVisualStyleBackColor = true;
            // 
            // tabPageMenus
            // 
            this.tabPageMenus.Controls.Add(this.groupBoxFixedMenu);
            this.tabPageMenus.Controls.Add(this.groupBoxDatasourceMenu);
            this.tabPageMenus.Location = new System.Drawing.Point(4, 22);
            this.tabPageMenus.Name = "tabPageMenus";
            this.tabPageMenus.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMenus.Size = new System.Drawing.Size(450, 362);
            this.tabPageMenus.TabIndex = 1;
            this.tabPageMenus.Text = "Menus";
            this.tabPageMenus.UseVisualStyleBackColor = true;
            // 
            // groupBoxFixedMenu
            // 
            this.groupBoxFixedMenu.Controls.Add(this.listBoxFixedMenu);
            this.groupBoxFixedMenu.Location = new System.Drawing.Point(6, 182);
            this.groupBoxFixedMenu.Name = "groupBoxFixedMenu";
            this.groupBoxFixedMenu.Size = new System.Drawing.Size(433, 168);
            this.groupBoxFixedMenu.TabIndex = 1;
            this.groupBoxFixedMenu.TabStop = false;
            this.groupBoxFixedMenu.Text = "Fixed menu items provided to Fenravik through datasource (double click item to selec" +
                "t)";
            // 
            // listBoxFixedMenu
            // 
            this.listBoxFixedMenu.FormattingEnabled = true;
            this.listBoxFixedMenu.Location = new System.Drawing.Point(6, 19);
            this.listBoxFixedMenu.Name = "listBoxFixedMenu";
            this.listBoxFixedMenu.Size = new System.Drawing.Size(421, 134);
            this.listBoxFixedMenu.TabIndex = 0;
            this.listBoxFixedMenu.DoubleClick += new System.EventHandler(this.listBoxFixedMenu_DoubleClick);
            // 
            // groupBoxDatasourceMenu
            // 
            this.groupBoxDatasourceMenu.Controls.Add(this.listBoxDataboundMenu);
            this.groupBoxDatasourceMenu.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDatasourceMenu.Name = "groupBoxDatasourceMenu";
            this.groupBoxDatasourceMenu.Size = new System.Drawing.Size(433, 168);
            this.groupBoxDatasourceMenu.TabIndex = 0;
            this.groupBoxDatasourceMenu.TabStop = false;
            this.groupBoxDatasourceMenu.Text = "Databound menu items provided by other Fenravik plugin (double click item to select" +
                ")";
            // 
            // listBoxDataboundMenu
            // 
            this.listBoxDataboundMenu.FormattingEnabled = true;
            this.listBoxDataboundMenu.Location = new System.Drawing.Point(6, 19);
            this.listBoxDataboundMenu.Name = "listBoxDataboundMenu";
            this.listBoxDataboundMenu.Size = new System.Drawing.Size(421, 134);
            this.listBoxDataboundMenu.TabIndex = 1;
            this.listBoxDataboundMenu.DoubleClick += new System.EventHandler(this.listBoxDataboundMenu_DoubleClick);
            // 
            // tabPageImages
            // 
            this.tabPageImages.Controls.Add(this.groupBox3);
            this.tabPageImages.Controls.Add(this.groupBox2);
            this.tabPageImages.Location = new System.Drawing.Point(4, 22);
            this.tabPageImages.Name = "tabPageImages";
            this.tabPageImages.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageImages.Size = new System.Drawing.Size(450, 362);
            this.tabPageImages.TabIndex = 2;
            this.tabPageImages.Text = "Images";
            this.tabPageImages.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnLoadImage);
            this.groupBox3.Controls.Add(this.pictureBoxFileImage);
            this.groupBox3.Location = new System.Drawing.Point(6, 180);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(433, 166);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Image read from file and provided to Fenravik through datasource";
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Location = new System.Drawing.Point(167, 20);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(100, 23);
            this.btnLoadImage.TabIndex = 2;
            this.btnLoadImage.Text = "Load Image";
            this.btnLoadImage.UseVisualStyleBackColor = true;
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // pictureBoxFileImage
            // 
            this.pictureBoxFileImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxFileImage.Location = new System.Drawing.Point(10, 20);
            this.pictureBoxFileImage.Name = "pictureBoxFileImage";
            this.pictureBoxFileImage.Size = new System.Drawing.Size(140, 140);
            this.pictureBoxFileImage.TabIndex = 1;
            this.pictureBoxFileImage.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBoxDatabound);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(433, 166);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Databound image provided by other Fenravik plugin";
            // 
            // pictureBoxDatabound
            // 
            this.pictureBoxDatabound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxDatabound.Location = new System.Drawing.Point(9, 19);
            this.pictureBoxDatabound.Name = "pictureBoxDatabound";
            this.pictureBoxDatabound.Size = new System.Drawing.Size(140, 140);
            this.pictureBoxDatabound.TabIndex = 0;
            this.pictureBoxDatabound.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 556);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remote Application";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarData1)).EndInit();
            this.groupBoxDataEvents.ResumeLayout(false);
            this.groupBoxDataEvents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarData2)).EndInit();
            this.groupBoxEvents.ResumeLayout(false);
            this.groupBoxEvents.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageControls.ResumeLayout(false);
            this.tabPageMenus.ResumeLayout(false);
            this.groupBoxFixedMenu.ResumeLayout(false);
            this.groupBoxDatasourceMenu.ResumeLayout(false);
            this.tabPageImages.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFileImage)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDatabound)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TrackBar trackBarData1;
        private System.Windows.Forms.GroupBox groupBoxDataEvents;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBoxEvents;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label lblTrackBar1;
        private System.Windows.Forms.Label lblTextBox2;
        private System.Windows.Forms.Label lblTextBox1;
        private System.Windows.Forms.Label lblTrackBar2;
        private System.Windows.Forms.TrackBar trackBarData2;
        private System.Windows.Forms.Label lblTextBox4;
        private System.Windows.Forms.Label lblTextBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblStatusHdr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioBtnThisComputer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioBtnNetwork;
        private System.Windows.Forms.Label lblStatusText;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageControls;
        private System.Windows.Forms.TabPage tabPageMenus;
        private System.Windows.Forms.GroupBox groupBoxDatasourceMenu;
        private System.Windows.Forms.GroupBox groupBoxFixedMenu;
        private System.Windows.Forms.ListBox listBoxFixedMenu;
        private System.Windows.Forms.ListBox listBoxDataboundMenu;
        private System.Windows.Forms.TabPage tabPageImages;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBoxFileImage;
        private System.Windows.Forms.PictureBox pictureBoxDatabound;
        private System.Windows.Forms.Button btnLoadImage;
    }
}
