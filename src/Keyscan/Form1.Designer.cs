namespace Keyscan {
    partial class Form1 {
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
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbSpeed = new System.Windows.Forms.ComboBox();
            this.chkPullUps = new System.Windows.Forms.CheckBox();
            this.btnI2CSetup = new System.Windows.Forms.Button();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblRegister = new System.Windows.Forms.Label();
            this.txtRegister = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.lblData = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.chkRepeatStart = new System.Windows.Forms.CheckBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.chkLed = new System.Windows.Forms.CheckBox();
            this.btnToggle = new System.Windows.Forms.Button();
            this.cmbVref = new System.Windows.Forms.ComboBox();
            this.btnAdc = new System.Windows.Forms.Button();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnSetGpio = new System.Windows.Forms.Button();
            this.btnWriteGpio = new System.Windows.Forms.Button();
            this.btnReadGpio = new System.Windows.Forms.Button();
            this.btnWriteAllGpio = new System.Windows.Forms.Button();
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.cmbEdge = new System.Windows.Forms.ComboBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnResponse = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(12, 12);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(93, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Location = new System.Drawing.Point(12, 43);
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(100, 21);
            this.cmbSpeed.TabIndex = 2;
            // 
            // chkPullUps
            // 
            this.chkPullUps.AutoSize = true;
            this.chkPullUps.Location = new System.Drawing.Point(118, 45);
            this.chkPullUps.Name = "chkPullUps";
            this.chkPullUps.Size = new System.Drawing.Size(63, 17);
            this.chkPullUps.TabIndex = 3;
            this.chkPullUps.Text = "Pull-ups";
            this.chkPullUps.UseVisualStyleBackColor = true;
            // 
            // btnI2CSetup
            // 
            this.btnI2CSetup.Location = new System.Drawing.Point(187, 41);
            this.btnI2CSetup.Name = "btnI2CSetup";
            this.btnI2CSetup.Size = new System.Drawing.Size(75, 23);
            this.btnI2CSetup.TabIndex = 4;
            this.btnI2CSetup.Text = "I2C setup";
            this.btnI2CSetup.UseVisualStyleBackColor = true;
            this.btnI2CSetup.Click += new System.EventHandler(this.btnI2CSetup_Click);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 74);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 13);
            this.lblAddress.TabIndex = 5;
            this.lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(63, 71);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(30, 20);
            this.txtAddress.TabIndex = 6;
            this.txtAddress.Text = "20";
            // 
            // lblRegister
            // 
            this.lblRegister.AutoSize = true;
            this.lblRegister.Location = new System.Drawing.Point(99, 74);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Size = new System.Drawing.Size(46, 13);
            this.lblRegister.TabIndex = 7;
            this.lblRegister.Text = "Register";
            // 
            // txtRegister
            // 
            this.txtRegister.Location = new System.Drawing.Point(151, 71);
            this.txtRegister.Name = "txtRegister";
            this.txtRegister.Size = new System.Drawing.Size(30, 20);
            this.txtRegister.TabIndex = 8;
            this.txtRegister.Text = "00";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(187, 74);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(35, 13);
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "Count";
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(228, 71);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(30, 20);
            this.txtCount.TabIndex = 10;
            this.txtCount.Text = "1";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(264, 74);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(30, 13);
            this.lblData.TabIndex = 11;
            this.lblData.Text = "Data";
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(300, 71);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(200, 20);
            this.txtData.TabIndex = 12;
            // 
            // chkRepeatStart
            // 
            this.chkRepeatStart.AutoSize = true;
            this.chkRepeatStart.Location = new System.Drawing.Point(506, 73);
            this.chkRepeatStart.Name = "chkRepeatStart";
            this.chkRepeatStart.Size = new System.Drawing.Size(85, 17);
            this.chkRepeatStart.TabIndex = 13;
            this.chkRepeatStart.Text = "Repeat start";
            this.chkRepeatStart.UseVisualStyleBackColor = true;
            this.chkRepeatStart.CheckedChanged += new System.EventHandler(this.chkRepeatStart_CheckedChanged);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(12, 97);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 14;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(93, 97);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 15;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // chkLed
            // 
            this.chkLed.AutoSize = true;
            this.chkLed.Location = new System.Drawing.Point(174, 101);
            this.chkLed.Name = "chkLed";
            this.chkLed.Size = new System.Drawing.Size(47, 17);
            this.chkLed.TabIndex = 16;
            this.chkLed.Text = "LED";
            this.chkLed.UseVisualStyleBackColor = true;
            this.chkLed.CheckedChanged += new System.EventHandler(this.chkLed_CheckedChanged);
            // 
            // btnToggle
            // 
            this.btnToggle.Location = new System.Drawing.Point(227, 97);
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.Size = new System.Drawing.Size(75, 23);
            this.btnToggle.TabIndex = 17;
            this.btnToggle.Text = "Toggle";
            this.btnToggle.UseVisualStyleBackColor = true;
            this.btnToggle.Click += new System.EventHandler(this.btnToggle_Click);
            // 
            // cmbVref
            // 
            this.cmbVref.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVref.FormattingEnabled = true;
            this.cmbVref.Location = new System.Drawing.Point(308, 99);
            this.cmbVref.Name = "cmbVref";
            this.cmbVref.Size = new System.Drawing.Size(130, 21);
            this.cmbVref.TabIndex = 18;
            // 
            // btnAdc
            // 
            this.btnAdc.Location = new System.Drawing.Point(444, 97);
            this.btnAdc.Name = "btnAdc";
            this.btnAdc.Size = new System.Drawing.Size(75, 23);
            this.btnAdc.TabIndex = 19;
            this.btnAdc.Text = "ADC";
            this.btnAdc.UseVisualStyleBackColor = true;
            this.btnAdc.Click += new System.EventHandler(this.btnAdc_Click);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 129);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(26, 13);
            this.lblPort.TabIndex = 20;
            this.lblPort.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(63, 126);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(30, 20);
            this.txtPort.TabIndex = 21;
            this.txtPort.Text = "0";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(99, 129);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(34, 13);
            this.lblValue.TabIndex = 22;
            this.lblValue.Text = "Value";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(151, 126);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(30, 20);
            this.txtValue.TabIndex = 23;
            this.txtValue.Text = "1";
            // 
            // btnSetGpio
            // 
            this.btnSetGpio.Location = new System.Drawing.Point(187, 124);
            this.btnSetGpio.Name = "btnSetGpio";
            this.btnSetGpio.Size = new System.Drawing.Size(85, 23);
            this.btnSetGpio.TabIndex = 24;
            this.btnSetGpio.Text = "Set GPIO";
            this.btnSetGpio.UseVisualStyleBackColor = true;
            this.btnSetGpio.Click += new System.EventHandler(this.btnSetGpio_Click);
            // 
            // btnWriteGpio
            // 
            this.btnWriteGpio.Location = new System.Drawing.Point(278, 124);
            this.btnWriteGpio.Name = "btnWriteGpio";
            this.btnWriteGpio.Size = new System.Drawing.Size(85, 23);
            this.btnWriteGpio.TabIndex = 25;
            this.btnWriteGpio.Text = "Write GPIO";
            this.btnWriteGpio.UseVisualStyleBackColor = true;
            this.btnWriteGpio.Click += new System.EventHandler(this.btnWriteGpio_Click);
            // 
            // btnReadGpio
            // 
            this.btnReadGpio.Location = new System.Drawing.Point(369, 124);
            this.btnReadGpio.Name = "btnReadGpio";
            this.btnReadGpio.Size = new System.Drawing.Size(85, 23);
            this.btnReadGpio.TabIndex = 26;
            this.btnReadGpio.Text = "Read GPIO";
            this.btnReadGpio.UseVisualStyleBackColor = true;
            this.btnReadGpio.Click += new System.EventHandler(this.btnReadGpio_Click);
            // 
            // btnWriteAllGpio
            // 
            this.btnWriteAllGpio.Location = new System.Drawing.Point(460, 124);
            this.btnWriteAllGpio.Name = "btnWriteAllGpio";
            this.btnWriteAllGpio.Size = new System.Drawing.Size(95, 23);
            this.btnWriteAllGpio.TabIndex = 27;
            this.btnWriteAllGpio.Text = "Write all GPIO";
            this.btnWriteAllGpio.UseVisualStyleBackColor = true;
            this.btnWriteAllGpio.Click += new System.EventHandler(this.btnWriteAllGpio_Click);
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.Location = new System.Drawing.Point(12, 158);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(22, 13);
            this.lblPin.TabIndex = 28;
            this.lblPin.Text = "Pin";
            // 
            // txtPin
            // 
            this.txtPin.Location = new System.Drawing.Point(63, 155);
            this.txtPin.Name = "txtPin";
            this.txtPin.Size = new System.Drawing.Size(30, 20);
            this.txtPin.TabIndex = 29;
            this.txtPin.Text = "0";
            // 
            // cmbEdge
            // 
            this.cmbEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEdge.FormattingEnabled = true;
            this.cmbEdge.Location = new System.Drawing.Point(99, 155);
            this.cmbEdge.Name = "cmbEdge";
            this.cmbEdge.Size = new System.Drawing.Size(130, 21);
            this.cmbEdge.TabIndex = 30;
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(235, 153);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(75, 23);
            this.btnScan.TabIndex = 31;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnResponse
            // 
            this.btnResponse.Location = new System.Drawing.Point(316, 153);
            this.btnResponse.Name = "btnResponse";
            this.btnResponse.Size = new System.Drawing.Size(75, 23);
            this.btnResponse.TabIndex = 32;
            this.btnResponse.Text = "Response";
            this.btnResponse.UseVisualStyleBackColor = true;
            this.btnResponse.Click += new System.EventHandler(this.btnResponse_Click);
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(12, 184);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(600, 250);
            this.txtLog.TabIndex = 33;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 446);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.btnResponse);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.cmbEdge);
            this.Controls.Add(this.txtPin);
            this.Controls.Add(this.lblPin);
            this.Controls.Add(this.btnWriteAllGpio);
            this.Controls.Add(this.btnReadGpio);
            this.Controls.Add(this.btnWriteGpio);
            this.Controls.Add(this.btnSetGpio);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.btnAdc);
            this.Controls.Add(this.cmbVref);
            this.Controls.Add(this.btnToggle);
            this.Controls.Add(this.chkLed);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.chkRepeatStart);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.txtRegister);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.btnI2CSetup);
            this.Controls.Add(this.chkPullUps);
            this.Controls.Add(this.cmbSpeed);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOpen);
            this.Name = "Form1";
            this.Text = "Keyscan";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cmbSpeed;
        private System.Windows.Forms.CheckBox chkPullUps;
        private System.Windows.Forms.Button btnI2CSetup;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblRegister;
        private System.Windows.Forms.TextBox txtRegister;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.CheckBox chkRepeatStart;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.CheckBox chkLed;
        private System.Windows.Forms.Button btnToggle;
        private System.Windows.Forms.ComboBox cmbVref;
        private System.Windows.Forms.Button btnAdc;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button btnSetGpio;
        private System.Windows.Forms.Button btnWriteGpio;
        private System.Windows.Forms.Button btnReadGpio;
        private System.Windows.Forms.Button btnWriteAllGpio;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.TextBox txtPin;
        private System.Windows.Forms.ComboBox cmbEdge;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnResponse;
        private System.Windows.Forms.TextBox txtLog;
    }
}
