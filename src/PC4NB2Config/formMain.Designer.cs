namespace PC4NB2Config
{
    partial class formMain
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
            this.groupConnection = new System.Windows.Forms.GroupBox();
            this.radioButtonTcp = new System.Windows.Forms.RadioButton();
            this.radioButtonRtu = new System.Windows.Forms.RadioButton();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.labelIpPort = new System.Windows.Forms.Label();
            this.numericUpDownIpPort = new System.Windows.Forms.NumericUpDown();
            this.labelSerialPort = new System.Windows.Forms.Label();
            this.comboBoxSerialPort = new System.Windows.Forms.ComboBox();
            this.labelBaudrate = new System.Windows.Forms.Label();
            this.comboBoxBaudrate = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.labelSlaveAddress = new System.Windows.Forms.Label();
            this.numericUpDownSlaveAddress = new System.Windows.Forms.NumericUpDown();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.labelConnectionState = new System.Windows.Forms.Label();
            this.tabControlPages = new System.Windows.Forms.TabControl();
            this.tabPageInform = new System.Windows.Forms.TabPage();
            this.tabPageDiag = new System.Windows.Forms.TabPage();
            this.groupConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveAddress)).BeginInit();
            this.tabControlPages.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupConnection
            // 
            this.groupConnection.Controls.Add(this.radioButtonTcp);
            this.groupConnection.Controls.Add(this.radioButtonRtu);
            this.groupConnection.Controls.Add(this.labelIpAddress);
            this.groupConnection.Controls.Add(this.textBoxIpAddress);
            this.groupConnection.Controls.Add(this.labelIpPort);
            this.groupConnection.Controls.Add(this.numericUpDownIpPort);
            this.groupConnection.Controls.Add(this.labelSerialPort);
            this.groupConnection.Controls.Add(this.comboBoxSerialPort);
            this.groupConnection.Controls.Add(this.labelBaudrate);
            this.groupConnection.Controls.Add(this.comboBoxBaudrate);
            this.groupConnection.Controls.Add(this.labelParity);
            this.groupConnection.Controls.Add(this.comboBoxParity);
            this.groupConnection.Controls.Add(this.labelStopBits);
            this.groupConnection.Controls.Add(this.comboBoxStopBits);
            this.groupConnection.Controls.Add(this.labelSlaveAddress);
            this.groupConnection.Controls.Add(this.numericUpDownSlaveAddress);
            this.groupConnection.Controls.Add(this.buttonConnect);
            this.groupConnection.ForeColor = System.Drawing.Color.Navy;
            this.groupConnection.Location = new System.Drawing.Point(7, 7);
            this.groupConnection.Name = "groupConnection";
            this.groupConnection.Size = new System.Drawing.Size(470, 150);
            this.groupConnection.TabIndex = 0;
            this.groupConnection.TabStop = false;
            this.groupConnection.Text = "Подключение";
            // 
            // radioButtonTcp
            // 
            this.radioButtonTcp.AutoSize = true;
            this.radioButtonTcp.Checked = true;
            this.radioButtonTcp.ForeColor = System.Drawing.Color.Black;
            this.radioButtonTcp.Location = new System.Drawing.Point(12, 22);
            this.radioButtonTcp.Name = "radioButtonTcp";
            this.radioButtonTcp.TabIndex = 0;
            this.radioButtonTcp.TabStop = true;
            this.radioButtonTcp.Text = "Modbus TCP";
            // 
            // radioButtonRtu
            // 
            this.radioButtonRtu.AutoSize = true;
            this.radioButtonRtu.ForeColor = System.Drawing.Color.Black;
            this.radioButtonRtu.Location = new System.Drawing.Point(12, 53);
            this.radioButtonRtu.Name = "radioButtonRtu";
            this.radioButtonRtu.TabIndex = 1;
            this.radioButtonRtu.Text = "Modbus RTU";
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoSize = true;
            this.labelIpAddress.ForeColor = System.Drawing.Color.Black;
            this.labelIpAddress.Location = new System.Drawing.Point(125, 25);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.TabIndex = 2;
            this.labelIpAddress.Text = "IP адрес";
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(215, 22);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(110, 21);
            this.textBoxIpAddress.TabIndex = 3;
            // 
            // labelIpPort
            // 
            this.labelIpPort.AutoSize = true;
            this.labelIpPort.ForeColor = System.Drawing.Color.Black;
            this.labelIpPort.Location = new System.Drawing.Point(335, 25);
            this.labelIpPort.Name = "labelIpPort";
            this.labelIpPort.TabIndex = 4;
            this.labelIpPort.Text = "TCP порт";
            // 
            // numericUpDownIpPort
            // 
            this.numericUpDownIpPort.Location = new System.Drawing.Point(405, 22);
            this.numericUpDownIpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownIpPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownIpPort.Name = "numericUpDownIpPort";
            this.numericUpDownIpPort.Size = new System.Drawing.Size(55, 21);
            this.numericUpDownIpPort.TabIndex = 5;
            this.numericUpDownIpPort.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
            // 
            // labelSerialPort
            // 
            this.labelSerialPort.AutoSize = true;
            this.labelSerialPort.ForeColor = System.Drawing.Color.Black;
            this.labelSerialPort.Location = new System.Drawing.Point(125, 56);
            this.labelSerialPort.Name = "labelSerialPort";
            this.labelSerialPort.TabIndex = 6;
            this.labelSerialPort.Text = "COM порт";
            // 
            // comboBoxSerialPort
            // 
            this.comboBoxSerialPort.Location = new System.Drawing.Point(215, 53);
            this.comboBoxSerialPort.Name = "comboBoxSerialPort";
            this.comboBoxSerialPort.Size = new System.Drawing.Size(110, 23);
            this.comboBoxSerialPort.TabIndex = 7;
            // 
            // labelBaudrate
            // 
            this.labelBaudrate.AutoSize = true;
            this.labelBaudrate.ForeColor = System.Drawing.Color.Black;
            this.labelBaudrate.Location = new System.Drawing.Point(125, 86);
            this.labelBaudrate.Name = "labelBaudrate";
            this.labelBaudrate.TabIndex = 8;
            this.labelBaudrate.Text = "Скорость";
            // 
            // comboBoxBaudrate
            // 
            this.comboBoxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudrate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBoxBaudrate.Location = new System.Drawing.Point(215, 83);
            this.comboBoxBaudrate.Name = "comboBoxBaudrate";
            this.comboBoxBaudrate.Size = new System.Drawing.Size(110, 23);
            this.comboBoxBaudrate.TabIndex = 9;
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.ForeColor = System.Drawing.Color.Black;
            this.labelParity.Location = new System.Drawing.Point(125, 116);
            this.labelParity.Name = "labelParity";
            this.labelParity.TabIndex = 10;
            this.labelParity.Text = "Четность";
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.Items.AddRange(new object[] {
            "Нет",
            "Нечет",
            "Чет"});
            this.comboBoxParity.Location = new System.Drawing.Point(215, 113);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(110, 23);
            this.comboBoxParity.TabIndex = 11;
            // 
            // labelStopBits
            // 
            this.labelStopBits.AutoSize = true;
            this.labelStopBits.ForeColor = System.Drawing.Color.Black;
            this.labelStopBits.Location = new System.Drawing.Point(335, 86);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.TabIndex = 12;
            this.labelStopBits.Text = "Стоп-биты";
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBoxStopBits.Location = new System.Drawing.Point(405, 83);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(55, 23);
            this.comboBoxStopBits.TabIndex = 13;
            // 
            // labelSlaveAddress
            // 
            this.labelSlaveAddress.AutoSize = true;
            this.labelSlaveAddress.ForeColor = System.Drawing.Color.Black;
            this.labelSlaveAddress.Location = new System.Drawing.Point(335, 56);
            this.labelSlaveAddress.Name = "labelSlaveAddress";
            this.labelSlaveAddress.TabIndex = 14;
            this.labelSlaveAddress.Text = "Адрес";
            // 
            // numericUpDownSlaveAddress
            // 
            this.numericUpDownSlaveAddress.Location = new System.Drawing.Point(405, 53);
            this.numericUpDownSlaveAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.numericUpDownSlaveAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSlaveAddress.Name = "numericUpDownSlaveAddress";
            this.numericUpDownSlaveAddress.Size = new System.Drawing.Size(55, 21);
            this.numericUpDownSlaveAddress.TabIndex = 15;
            this.numericUpDownSlaveAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonConnect
            // 
            this.buttonConnect.ForeColor = System.Drawing.Color.Black;
            this.buttonConnect.Location = new System.Drawing.Point(335, 112);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(125, 28);
            this.buttonConnect.TabIndex = 16;
            this.buttonConnect.Text = "Подключить";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // labelConnectionState
            // 
            this.labelConnectionState.ForeColor = System.Drawing.Color.Navy;
            this.labelConnectionState.Location = new System.Drawing.Point(10, 162);
            this.labelConnectionState.Name = "labelConnectionState";
            this.labelConnectionState.Size = new System.Drawing.Size(462, 15);
            this.labelConnectionState.TabIndex = 1;
            this.labelConnectionState.Text = "Нет подключения";
            // 
            // tabControlPages
            // 
            this.tabControlPages.Controls.Add(this.tabPageInform);
            this.tabControlPages.Controls.Add(this.tabPageDiag);
            this.tabControlPages.Location = new System.Drawing.Point(7, 182);
            this.tabControlPages.Name = "tabControlPages";
            this.tabControlPages.SelectedIndex = 0;
            this.tabControlPages.Size = new System.Drawing.Size(470, 384);
            this.tabControlPages.TabIndex = 2;
            this.tabControlPages.SelectedIndexChanged += new System.EventHandler(this.tabControlPages_SelectedIndexChanged);
            // 
            // tabPageInform
            // 
            this.tabPageInform.Location = new System.Drawing.Point(4, 24);
            this.tabPageInform.Name = "tabPageInform";
            this.tabPageInform.Size = new System.Drawing.Size(462, 356);
            this.tabPageInform.TabIndex = 0;
            this.tabPageInform.Text = "Информация";
            // 
            // tabPageDiag
            // 
            this.tabPageDiag.Location = new System.Drawing.Point(4, 24);
            this.tabPageDiag.Name = "tabPageDiag";
            this.tabPageDiag.Size = new System.Drawing.Size(462, 356);
            this.tabPageDiag.TabIndex = 1;
            this.tabPageDiag.Text = "Диагностика";
            // 
            // formMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 573);
            this.Controls.Add(this.groupConnection);
            this.Controls.Add(this.labelConnectionState);
            this.Controls.Add(this.tabControlPages);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "formMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Конфигуратор PC4-NB2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formMain_FormClosing);
            this.groupConnection.ResumeLayout(false);
            this.groupConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveAddress)).EndInit();
            this.tabControlPages.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupConnection;
        private System.Windows.Forms.RadioButton radioButtonTcp;
        private System.Windows.Forms.RadioButton radioButtonRtu;
        private System.Windows.Forms.Label labelIpAddress;
        private System.Windows.Forms.TextBox textBoxIpAddress;
        private System.Windows.Forms.Label labelIpPort;
        private System.Windows.Forms.NumericUpDown numericUpDownIpPort;
        private System.Windows.Forms.Label labelSerialPort;
        private System.Windows.Forms.ComboBox comboBoxSerialPort;
        private System.Windows.Forms.Label labelBaudrate;
        private System.Windows.Forms.ComboBox comboBoxBaudrate;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.Label labelStopBits;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Label labelSlaveAddress;
        private System.Windows.Forms.NumericUpDown numericUpDownSlaveAddress;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Label labelConnectionState;
        private System.Windows.Forms.TabControl tabControlPages;
        private System.Windows.Forms.TabPage tabPageInform;
        private System.Windows.Forms.TabPage tabPageDiag;
    }
}
