using System.Windows.Forms;
namespace  PC4NB2Config
{
	partial class usercontrolDiag
	{
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Метод, необходимый для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBoard = new System.Windows.Forms.Panel();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.buttonClearAlarmChannel = new System.Windows.Forms.Button();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.labelAlarm_3_State = new System.Windows.Forms.Label();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.labelAlarm_2_State = new System.Windows.Forms.Label();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.labelAlarm_1_State = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupPulseCounter = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.labelAccount_4_LineState = new System.Windows.Forms.Label();
			this.labelAccount_4_Count = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labelAccount_3_LineState = new System.Windows.Forms.Label();
			this.labelAccount_3_Count = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelAccount_2_LineState = new System.Windows.Forms.Label();
			this.labelAccount_2_Count = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.labelAccount_1_LineState = new System.Windows.Forms.Label();
			this.labelAccount_1_Count = new System.Windows.Forms.Label();
			this.buttonClearAccountChannel = new System.Windows.Forms.Button();
			this.panelBoard.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupPulseCounter.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBoard
			// 
			this.panelBoard.Controls.Add(this.groupBox11);
			this.panelBoard.Controls.Add(this.groupPulseCounter);
			this.panelBoard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBoard.Location = new System.Drawing.Point(0, 0);
			this.panelBoard.Name = "panelBoard";
			this.panelBoard.Size = new System.Drawing.Size(462, 341);
			this.panelBoard.TabIndex = 0;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.buttonClearAlarmChannel);
			this.groupBox11.Controls.Add(this.groupBox13);
			this.groupBox11.Controls.Add(this.groupBox14);
			this.groupBox11.Controls.Add(this.groupBox15);
			this.groupBox11.Controls.Add(this.label6);
			this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox11.ForeColor = System.Drawing.Color.Navy;
			this.groupBox11.Location = new System.Drawing.Point(7, 200);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(445, 122);
			this.groupBox11.TabIndex = 48;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Тревожные входы";
			// 
			// buttonClearAlarmChannel
			// 
			this.buttonClearAlarmChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.buttonClearAlarmChannel.ForeColor = System.Drawing.Color.Black;
			this.buttonClearAlarmChannel.Location = new System.Drawing.Point(252, 85);
			this.buttonClearAlarmChannel.Name = "buttonClearAlarmChannel";
			this.buttonClearAlarmChannel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.buttonClearAlarmChannel.Size = new System.Drawing.Size(179, 28);
			this.buttonClearAlarmChannel.TabIndex = 48;
			this.buttonClearAlarmChannel.Text = "Принять все тревоги";
			this.buttonClearAlarmChannel.UseVisualStyleBackColor = true;
			this.buttonClearAlarmChannel.Click += new System.EventHandler(this.buttonClearAlarmChannel_Click);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.labelAlarm_3_State);
			this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox13.Location = new System.Drawing.Point(336, 14);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(101, 65);
			this.groupBox13.TabIndex = 47;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "д. Холла";
			// 
			// labelAlarm_3_State
			// 
			this.labelAlarm_3_State.BackColor = System.Drawing.SystemColors.Control;
			this.labelAlarm_3_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAlarm_3_State.ForeColor = System.Drawing.Color.Navy;
			this.labelAlarm_3_State.Location = new System.Drawing.Point(5, 27);
			this.labelAlarm_3_State.Name = "labelAlarm_3_State";
			this.labelAlarm_3_State.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAlarm_3_State.Size = new System.Drawing.Size(90, 23);
			this.labelAlarm_3_State.TabIndex = 47;
			this.labelAlarm_3_State.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.labelAlarm_2_State);
			this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox14.Location = new System.Drawing.Point(232, 14);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(101, 65);
			this.groupBox14.TabIndex = 46;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "2 вход";
			// 
			// labelAlarm_2_State
			// 
			this.labelAlarm_2_State.BackColor = System.Drawing.SystemColors.Control;
			this.labelAlarm_2_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAlarm_2_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelAlarm_2_State.Location = new System.Drawing.Point(5, 27);
			this.labelAlarm_2_State.Name = "labelAlarm_2_State";
			this.labelAlarm_2_State.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAlarm_2_State.Size = new System.Drawing.Size(90, 23);
			this.labelAlarm_2_State.TabIndex = 47;
			this.labelAlarm_2_State.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.labelAlarm_1_State);
			this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox15.Location = new System.Drawing.Point(128, 14);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(101, 65);
			this.groupBox15.TabIndex = 45;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "1 вход";
			// 
			// labelAlarm_1_State
			// 
			this.labelAlarm_1_State.BackColor = System.Drawing.SystemColors.Control;
			this.labelAlarm_1_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAlarm_1_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelAlarm_1_State.Location = new System.Drawing.Point(5, 27);
			this.labelAlarm_1_State.Name = "labelAlarm_1_State";
			this.labelAlarm_1_State.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAlarm_1_State.Size = new System.Drawing.Size(90, 23);
			this.labelAlarm_1_State.TabIndex = 47;
			this.labelAlarm_1_State.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(11, 45);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(107, 15);
			this.label6.TabIndex = 32;
			this.label6.Text = "Состояние входа";
			// 
			// groupPulseCounter
			// 
			this.groupPulseCounter.Controls.Add(this.label2);
			this.groupPulseCounter.Controls.Add(this.groupBox3);
			this.groupPulseCounter.Controls.Add(this.groupBox2);
			this.groupPulseCounter.Controls.Add(this.groupBox1);
			this.groupPulseCounter.Controls.Add(this.label10);
			this.groupPulseCounter.Controls.Add(this.groupBox7);
			this.groupPulseCounter.Controls.Add(this.buttonClearAccountChannel);
			this.groupPulseCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupPulseCounter.ForeColor = System.Drawing.Color.Navy;
			this.groupPulseCounter.Location = new System.Drawing.Point(7, 7);
			this.groupPulseCounter.Name = "groupPulseCounter";
			this.groupPulseCounter.Size = new System.Drawing.Size(445, 159);
			this.groupPulseCounter.TabIndex = 47;
			this.groupPulseCounter.TabStop = false;
			this.groupPulseCounter.Text = "Счетные каналы";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(7, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(111, 30);
			this.label2.TabIndex = 51;
			this.label2.Text = "Состояние линии \r\n(Namur)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.labelAccount_4_LineState);
			this.groupBox3.Controls.Add(this.labelAccount_4_Count);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox3.Location = new System.Drawing.Point(357, 13);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(80, 101);
			this.groupBox3.TabIndex = 50;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "4 канал";
			// 
			// labelAccount_4_LineState
			// 
			this.labelAccount_4_LineState.BackColor = System.Drawing.SystemColors.Control;
			this.labelAccount_4_LineState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAccount_4_LineState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.labelAccount_4_LineState.Location = new System.Drawing.Point(1, 53);
			this.labelAccount_4_LineState.Name = "labelAccount_4_LineState";
			this.labelAccount_4_LineState.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAccount_4_LineState.Size = new System.Drawing.Size(77, 23);
			this.labelAccount_4_LineState.TabIndex = 49;
			this.labelAccount_4_LineState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAccount_4_Count
			// 
			this.labelAccount_4_Count.BackColor = System.Drawing.SystemColors.Control;
			this.labelAccount_4_Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAccount_4_Count.ForeColor = System.Drawing.Color.Black;
			this.labelAccount_4_Count.Location = new System.Drawing.Point(1, 27);
			this.labelAccount_4_Count.Name = "labelAccount_4_Count";
			this.labelAccount_4_Count.Size = new System.Drawing.Size(77, 17);
			this.labelAccount_4_Count.TabIndex = 47;
			this.labelAccount_4_Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.labelAccount_3_LineState);
			this.groupBox2.Controls.Add(this.labelAccount_3_Count);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox2.Location = new System.Drawing.Point(278, 13);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(80, 101);
			this.groupBox2.TabIndex = 49;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "3 канал";
			// 
			// labelAccount_3_LineState
			// 
			this.labelAccount_3_LineState.BackColor = System.Drawing.SystemColors.Control;
			this.labelAccount_3_LineState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAccount_3_LineState.ForeColor = System.Drawing.Color.DarkGreen;
			this.labelAccount_3_LineState.Location = new System.Drawing.Point(1, 53);
			this.labelAccount_3_LineState.Name = "labelAccount_3_LineState";
			this.labelAccount_3_LineState.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAccount_3_LineState.Size = new System.Drawing.Size(77, 23);
			this.labelAccount_3_LineState.TabIndex = 49;
			this.labelAccount_3_LineState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAccount_3_Count
			// 
			this.labelAccount_3_Count.BackColor = System.Drawing.SystemColors.Control;
			this.labelAccount_3_Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAccount_3_Count.ForeColor = System.Drawing.Color.Black;
			this.labelAccount_3_Count.Location = new System.Drawing.Point(1, 27);
			this.labelAccount_3_Count.Name = "labelAccount_3_Count";
			this.labelAccount_3_Count.Size = new System.Drawing.Size(77, 17);
			this.labelAccount_3_Count.TabIndex = 47;
			this.labelAccount_3_Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelAccount_2_LineState);
			this.groupBox1.Controls.Add(this.labelAccount_2_Count);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(199, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(80, 101);
			this.groupBox1.TabIndex = 48;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "2 канал";
			// 
			// labelAccount_2_LineState
			// 
			this.labelAccount_2_LineState.BackColor = System.Drawing.SystemColors.Control;
			this.labelAccount_2_LineState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAccount_2_LineState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.labelAccount_2_LineState.Location = new System.Drawing.Point(1, 53);
			this.labelAccount_2_LineState.Name = "labelAccount_2_LineState";
			this.labelAccount_2_LineState.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAccount_2_LineState.Size = new System.Drawing.Size(77, 23);
			this.labelAccount_2_LineState.TabIndex = 49;
			this.labelAccount_2_LineState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAccount_2_Count
			// 
			this.labelAccount_2_Count.BackColor = System.Drawing.SystemColors.Control;
			this.labelAccount_2_Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAccount_2_Count.ForeColor = System.Drawing.Color.Black;
			this.labelAccount_2_Count.Location = new System.Drawing.Point(1, 27);
			this.labelAccount_2_Count.Name = "labelAccount_2_Count";
			this.labelAccount_2_Count.Size = new System.Drawing.Size(77, 17);
			this.labelAccount_2_Count.TabIndex = 47;
			this.labelAccount_2_Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(7, 38);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(84, 15);
			this.label10.TabIndex = 47;
			this.label10.Text = "Текущий счет";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.labelAccount_1_LineState);
			this.groupBox7.Controls.Add(this.labelAccount_1_Count);
			this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox7.Location = new System.Drawing.Point(120, 13);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(80, 101);
			this.groupBox7.TabIndex = 46;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "1 канал";
			// 
			// labelAccount_1_LineState
			// 
			this.labelAccount_1_LineState.BackColor = System.Drawing.SystemColors.Control;
			this.labelAccount_1_LineState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAccount_1_LineState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.labelAccount_1_LineState.Location = new System.Drawing.Point(1, 53);
			this.labelAccount_1_LineState.Name = "labelAccount_1_LineState";
			this.labelAccount_1_LineState.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAccount_1_LineState.Size = new System.Drawing.Size(77, 23);
			this.labelAccount_1_LineState.TabIndex = 48;
			this.labelAccount_1_LineState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAccount_1_Count
			// 
			this.labelAccount_1_Count.BackColor = System.Drawing.SystemColors.Control;
			this.labelAccount_1_Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelAccount_1_Count.ForeColor = System.Drawing.Color.Black;
			this.labelAccount_1_Count.Location = new System.Drawing.Point(1, 27);
			this.labelAccount_1_Count.Name = "labelAccount_1_Count";
			this.labelAccount_1_Count.Size = new System.Drawing.Size(77, 17);
			this.labelAccount_1_Count.TabIndex = 46;
			this.labelAccount_1_Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonClearAccountChannel
			// 
			this.buttonClearAccountChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.buttonClearAccountChannel.ForeColor = System.Drawing.Color.Black;
			this.buttonClearAccountChannel.Location = new System.Drawing.Point(252, 120);
			this.buttonClearAccountChannel.Name = "buttonClearAccountChannel";
			this.buttonClearAccountChannel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.buttonClearAccountChannel.Size = new System.Drawing.Size(180, 28);
			this.buttonClearAccountChannel.TabIndex = 34;
			this.buttonClearAccountChannel.Text = "Сохранить и очистить счет";
			this.buttonClearAccountChannel.UseVisualStyleBackColor = true;
			this.buttonClearAccountChannel.Click += new System.EventHandler(this.buttonClearAccountChannel_Click);
			// 
			// usercontrolDiag
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panelBoard);
			this.Enabled = false;
			this.Name = "usercontrolDiag";
			this.Size = new System.Drawing.Size(462, 341);
			this.EnabledChanged += new System.EventHandler(this.usercontrolDiag_EnabledChanged);
			this.panelBoard.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupPulseCounter.ResumeLayout(false);
			this.groupPulseCounter.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelPulseCount_4;
		private System.Windows.Forms.Label labelPulseCount_3;
		private System.Windows.Forms.Label labelPulseCount_2;
		private System.Windows.Forms.Label labelPulseCount_1;
		private System.Windows.Forms.Panel panelBoard;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Button buttonClearAlarmChannel;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Label labelAlarm_3_State;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.Label labelAlarm_2_State;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.Label labelAlarm_1_State;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupPulseCounter;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label labelAccount_4_LineState;
		private System.Windows.Forms.Label labelAccount_4_Count;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label labelAccount_3_LineState;
		private System.Windows.Forms.Label labelAccount_3_Count;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelAccount_2_LineState;
		private System.Windows.Forms.Label labelAccount_2_Count;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label labelAccount_1_LineState;
		private System.Windows.Forms.Label labelAccount_1_Count;
		private System.Windows.Forms.Button buttonClearAccountChannel;
	}
}
