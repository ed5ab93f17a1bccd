namespace PC4NB2Config
{
    partial class usercontrolInform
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
            this.panelBoard = new System.Windows.Forms.Panel();
            this.groupInform = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelCounterOperatingMode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCounterFirmware = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelCounterSerial = new System.Windows.Forms.Label();
            this.labelCounterModel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelBoard.SuspendLayout();
            this.groupInform.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBoard
            // 
            this.panelBoard.Controls.Add(this.groupInform);
            this.panelBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBoard.Location = new System.Drawing.Point(0, 0);
            this.panelBoard.Name = "panelBoard";
            this.panelBoard.Size = new System.Drawing.Size(462, 356);
            this.panelBoard.TabIndex = 0;
            // 
            // groupInform
            // 
            this.groupInform.Controls.Add(this.label3);
            this.groupInform.Controls.Add(this.labelCounterOperatingMode);
            this.groupInform.Controls.Add(this.label2);
            this.groupInform.Controls.Add(this.labelCounterFirmware);
            this.groupInform.Controls.Add(this.label1);
            this.groupInform.Controls.Add(this.labelCounterSerial);
            this.groupInform.Controls.Add(this.labelCounterModel);
            this.groupInform.Controls.Add(this.label10);
            this.groupInform.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupInform.ForeColor = System.Drawing.Color.Navy;
            this.groupInform.Location = new System.Drawing.Point(7, 7);
            this.groupInform.Name = "groupInform";
            this.groupInform.Size = new System.Drawing.Size(445, 128);
            this.groupInform.TabIndex = 31;
            this.groupInform.TabStop = false;
            this.groupInform.Text = "Информация";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(15, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 15);
            this.label3.TabIndex = 37;
            this.label3.Text = "Режим работы";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCounterOperatingMode
            // 
            this.labelCounterOperatingMode.ForeColor = System.Drawing.Color.Black;
            this.labelCounterOperatingMode.Location = new System.Drawing.Point(292, 96);
            this.labelCounterOperatingMode.Name = "labelCounterOperatingMode";
            this.labelCounterOperatingMode.Size = new System.Drawing.Size(134, 15);
            this.labelCounterOperatingMode.TabIndex = 36;
            this.labelCounterOperatingMode.Text = "- - -";
            this.labelCounterOperatingMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(15, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 15);
            this.label2.TabIndex = 35;
            this.label2.Text = "Версия прошивки";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCounterFirmware
            // 
            this.labelCounterFirmware.ForeColor = System.Drawing.Color.Black;
            this.labelCounterFirmware.Location = new System.Drawing.Point(292, 74);
            this.labelCounterFirmware.Name = "labelCounterFirmware";
            this.labelCounterFirmware.Size = new System.Drawing.Size(134, 15);
            this.labelCounterFirmware.TabIndex = 29;
            this.labelCounterFirmware.Text = "- - -";
            this.labelCounterFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(15, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 15);
            this.label1.TabIndex = 34;
            this.label1.Text = "Серийный номер";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCounterSerial
            // 
            this.labelCounterSerial.ForeColor = System.Drawing.Color.Black;
            this.labelCounterSerial.Location = new System.Drawing.Point(292, 52);
            this.labelCounterSerial.Name = "labelCounterSerial";
            this.labelCounterSerial.Size = new System.Drawing.Size(134, 15);
            this.labelCounterSerial.TabIndex = 27;
            this.labelCounterSerial.Text = "- - -";
            this.labelCounterSerial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCounterModel
            // 
            this.labelCounterModel.ForeColor = System.Drawing.Color.Black;
            this.labelCounterModel.Location = new System.Drawing.Point(292, 30);
            this.labelCounterModel.Name = "labelCounterModel";
            this.labelCounterModel.Size = new System.Drawing.Size(134, 15);
            this.labelCounterModel.TabIndex = 28;
            this.labelCounterModel.Text = "- - -";
            this.labelCounterModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(15, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(142, 15);
            this.label10.TabIndex = 33;
            this.label10.Text = "Наименование модели";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usercontrolInform
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelBoard);
            this.Enabled = false;
            this.Name = "usercontrolInform";
            this.Size = new System.Drawing.Size(462, 356);
            this.EnabledChanged += new System.EventHandler(this.usercontrolInform_EnabledChanged);
            this.panelBoard.ResumeLayout(false);
            this.groupInform.ResumeLayout(false);
            this.groupInform.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelBoard;
        private System.Windows.Forms.GroupBox groupInform;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelCounterOperatingMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCounterFirmware;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelCounterSerial;
        private System.Windows.Forms.Label labelCounterModel;
        private System.Windows.Forms.Label label10;
    }
}
