/*
 * Polls a device over Modbus and shows its four counting channels and three alarm inputs on the
 * diagnostic panel. Enabling the control starts a one-shot timer that reads the per-channel enable
 * and Namur flags once, then hands over to a one-second timer that keeps reading counts, line
 * states and alarm states. Each reply arrives in a callback that switches to the UI dispatcher
 * before touching labels. The first poll draws with redraw switched off and turns it back on when
 * the alarm reply lands, so the board appears in one repaint.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PC4NB2Config
{
	public partial class usercontrolDiag : UserControl
	{
		/// <summary>
		/// Captured in the constructor so that Modbus callbacks, which may run off the UI thread,
		/// can update labels through InvokeAsync.
		/// </summary>
		private System.Windows.Threading.Dispatcher dispatcher_ui;
		private ModbusProvider modbus_provider = null;
		private Timer timer          = null;
		private Timer timerOnce      = null;
		/// <summary>
		/// True only during the first poll after enabling; it tells UpdateUIAlarmState to resume
		/// drawing and repaint. Every later tick sets it back to false.
		/// </summary>
		private bool  refresh        = false;
		/// <summary>
		/// Indexed directly by the raw register value, so a line state of 2 shows "ЗАМЫК".
		/// Namur_SetLabelText picks its colour by comparing these exact strings.
		/// </summary>
		private string[] line_state  = new string[] { "НОРМА", "ОБРЫВ", "ЗАМЫК", "ПРИНЯТА" };
		private string[] alarm_state = new string[] { "НОРМА", "ТРЕВОГА", "",    "ПРИНЯТА" };
		/// <summary>
		/// Windows message that stops or resumes painting a window; panelBoard is frozen on the
		/// first poll and unfrozen once the alarm reply has been drawn.
		/// </summary>
		private const int WM_SETREDRAW = 0x000B;
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);
		public usercontrolDiag(ModbusProvider provider, formMain main)
		{
			InitializeComponent();
			this.dispatcher_ui = System.Windows.Threading.Dispatcher.CurrentDispatcher;
			modbus_provider = provider;
			timerOnce = new Timer();
			timerOnce.Interval = 10;
			timerOnce.Tick += new System.EventHandler(this.TimerOnceUpdateTick);
			timer = new Timer();
			timer.Interval = 1000;
			timer.Tick += new System.EventHandler(this.TimerUpdateTick);
		}
		#region UI element event
		/// <summary>
		/// Disabling stops the periodic poll and clears refresh. Enabling only starts the 10 ms
		/// one-shot timer, so the setup reads happen after the enable event has returned.
		/// </summary>
		private void usercontrolDiag_EnabledChanged(object sender, EventArgs e)
		{
			if (this.Enabled)
			{
				timerOnce.Start();
			}
			else
			{
				timer.Enabled = false;
				refresh       = false;
			}
		}
		/// <summary>
		/// Stopped first so the setup sequence runs once per enable. The setup reads are queued
		/// before the first periodic poll, so enable flags are requested ahead of the values that
		/// depend on them.
		/// </summary>
		private void TimerOnceUpdateTick(Object sender, EventArgs e)
		{
			timerOnce.Stop();
			SendMessage(panelBoard.Handle, WM_SETREDRAW, false, 0);
			UpdateOnce();
			UpdateTimer(true);
			timer.Start();
		}
		private void TimerUpdateTick(Object sender, EventArgs e)
		{
			UpdateTimer(false);
		}
		#endregion
		#region Modbus - send
		private void UpdateOnce()
		{
			// Function 0x03 reads holding registers: 7 enable flags starting at 0xcf and 4 Namur
			// flags starting at 0x100.
			modbus_provider.ModbusAddRequest(0x03, 0xcf,  7, new ModbusResponceProc(this.UpdateUIEnabledLabel));   // считать Disabale
			modbus_provider.ModbusAddRequest(0x03, 0x100, 4, new ModbusResponceProc(this.UpdateUINamurSetting));  // считать Namur (валидность)
		}
		private void UpdateTimer(bool once)
		{
			refresh = once;
			modbus_provider.ModbusAddRequest(0x03, 0xdc, 16, new ModbusResponceProc(this.UpdateUIAccountCount));  // считать счет    каналов
			modbus_provider.ModbusAddRequest(0x03, 0x104,  4, new ModbusResponceProc(this.UpdateUINamurState));   // считать состояние (линии)
			modbus_provider.ModbusAddRequest(0x03, 0x108,  3, new ModbusResponceProc(this.UpdateUIAlarmState));   // считать состояние (тревоги)
		}
		#endregion
		#region UI element event
		/// <summary>
		/// Function 0x06 writes a single register; writing 1 to each of 0xec through 0xef is the
		/// request the button sends for channels 1 to 4.
		/// </summary>
		private void buttonClearAccountChannel_Click(object sender, EventArgs e)
		{
			modbus_provider.ModbusAddRequest(0x06, 0xec, 1);
			modbus_provider.ModbusAddRequest(0x06, 0xed, 1);
			modbus_provider.ModbusAddRequest(0x06, 0xee, 1);
			modbus_provider.ModbusAddRequest(0x06, 0xef, 1);
		}
		/// <summary>
		/// Writes 0 to the four line-state registers at 0x104–0x107 and the three alarm registers
		/// at 0x108–0x10a.
		/// </summary>
		private void buttonClearAlarmChannel_Click(object sender, EventArgs e)
		{
			modbus_provider.ModbusAddRequest(0x06, 0x104, 0);
			modbus_provider.ModbusAddRequest(0x06, 0x105, 0);
			modbus_provider.ModbusAddRequest(0x06, 0x106, 0);
			modbus_provider.ModbusAddRequest(0x06, 0x107, 0);
			modbus_provider.ModbusAddRequest(0x06, 0x108, 0);
			modbus_provider.ModbusAddRequest(0x06, 0x109, 0);
			modbus_provider.ModbusAddRequest(0x06, 0x10a, 0);
		}
		#endregion
		#region Modbus - recive
		/// <summary>
		/// Flags 0–3 gate the count labels and flags 4–6 gate the alarm labels; a disabled label
		/// later reads "ОТКЛ.".
		/// </summary>
		private async void UpdateUIEnabledLabel(int[] result, ModbasParam param)
		{
			if (result.Length < 7) return; // проверим на длину
			await this.dispatcher_ui.InvokeAsync(() =>
			{
				SetLabelEnable(labelAccount_1_Count, result[0] == 1);
				SetLabelEnable(labelAccount_2_Count, result[1] == 1);
				SetLabelEnable(labelAccount_3_Count, result[2] == 1);
				SetLabelEnable(labelAccount_4_Count, result[3] == 1);
				SetLabelEnable(labelAlarm_1_State, result[4] == 1);
				SetLabelEnable(labelAlarm_2_State, result[5] == 1);
				SetLabelEnable(labelAlarm_3_State, result[6] == 1);
				// Each clear button stays usable only while at least one channel in its group is
				// enabled.
				buttonClearAccountChannel.Enabled = result[0] == 1 || result[1] == 1 || result[2] == 1 || result[3] == 1;
				buttonClearAlarmChannel.Enabled   = result[4] == 1 || result[5] == 1 || result[6] == 1;
			});
		}
		private async void UpdateUINamurSetting(int[] result, ModbasParam param)
		{
			if (result.Length < 4) return; // проверим на длину
			await this.dispatcher_ui.InvokeAsync(() =>
			{
				// A line-state label is enabled only when its counting channel is enabled and its
				// Namur flag is 1. This reads the Count label state left by UpdateUIEnabledLabel.
				SetLabelEnable(labelAccount_1_LineState,  labelAccount_1_Count.Enabled && (result[0] == 1));
				SetLabelEnable(labelAccount_2_LineState,  labelAccount_2_Count.Enabled && (result[1] == 1));
				SetLabelEnable(labelAccount_3_LineState,  labelAccount_3_Count.Enabled && (result[2] == 1));
				SetLabelEnable(labelAccount_4_LineState,  labelAccount_4_Count.Enabled && (result[3] == 1));
			});
		}
		private async void UpdateUIAccountCount(int[] result, ModbasParam param)
		{
			if (result.Length < 8) return; // проверим на длину
			await this.dispatcher_ui.InvokeAsync(() =>
			{
				// Each channel occupies four registers in the 16-register block, and only the
				// first two are combined, low word first. For example, registers 0x0005 and 0x0001
				// give 65541, shown as "65,541" with the current culture's group separator.
				uint count = mbregtouint32(result[0],  result[1]);
				labelAccount_1_Count.Text = string.Format("{0:#,0}", count);
				count = mbregtouint32(result[4],  result[5]);
				labelAccount_2_Count.Text = string.Format("{0:#,0}", count);
				count = mbregtouint32(result[8],  result[9]);
				labelAccount_3_Count.Text = string.Format("{0:#,0}", count);
				count = mbregtouint32(result[12], result[13]);
				labelAccount_4_Count.Text = string.Format("{0:#,0}", count);
			});
		}
		private async void UpdateUINamurState(int[] result, ModbasParam param)
		{
			if (result.Length < 4) return; // проверим на длину
			await this.dispatcher_ui.InvokeAsync(() =>
			{
				Namur_SetLabelText(labelAccount_1_LineState, line_state[result[0]]);
				Namur_SetLabelText(labelAccount_2_LineState, line_state[result[1]]);
				Namur_SetLabelText(labelAccount_3_LineState, line_state[result[2]]);
				Namur_SetLabelText(labelAccount_4_LineState, line_state[result[3]]);
			});
		}
		private async void UpdateUIAlarmState(int[] result, ModbasParam param)
		{
			await this.dispatcher_ui.InvokeAsync(() =>
			{
				Alarm_SetLabelText(labelAlarm_1_State, alarm_state[result[0]]);
				Alarm_SetLabelText(labelAlarm_2_State, alarm_state[result[1]]);
				Alarm_SetLabelText(labelAlarm_3_State, alarm_state[result[2]]);
				// Only the first poll after enabling turns painting back on and forces a full
				// repaint; later ticks draw normally.
				if (refresh)
				{
					SendMessage(panelBoard.Handle, WM_SETREDRAW, true, 0);
					this.Refresh();
				}
			});
		}
		private void SetLabelEnable(Label label, bool enable)
		{
			label.Enabled = enable;
		}
		/// <summary>
		/// Enabled labels get dark green for normal, dark red for open or short, and navy for
		/// accepted. Disabled labels ignore the value and show black "ОТКЛ.".
		/// </summary>
		private void Namur_SetLabelText(Label label, string text)
		{
			if (label.Enabled)
			{
				if (text == "НОРМА") label.ForeColor = Color.FromArgb(0xff, 0x00, 0x40, 0x00);
				else if (text == "ОБРЫВ" || text == "ЗАМЫК") label.ForeColor = Color.FromArgb(0xff, 0x80, 0x00, 0x00);
				else if (text == "ПРИНЯТА") label.ForeColor = Color.Navy;
				label.Text = text;
			}
			else
			{
				label.ForeColor = Color.FromArgb(0xff, 0x00, 0x00, 0x00);
				label.Text = "ОТКЛ.";
			}
		}
		private void Alarm_SetLabelText(Label label, string text)
		{
			if (label.Enabled)
			{
				if (text == "НОРМА") label.ForeColor = Color.FromArgb(0xff, 0x00, 0x40, 0x00);
				else if (text == "ТРЕВОГА") label.ForeColor = Color.FromArgb(0xff, 0x80, 0x00, 0x00);
				else if (text == "ПРИНЯТА") label.ForeColor = Color.Navy;
				label.Text = text;
			}
			else
			{
				label.ForeColor = Color.FromArgb(0xff, 0x00, 0x00, 0x00);
				label.Text = "ОТКЛ.";
			}
		}
		private uint mbregtouint32(int low_word, int high_word)
		{
			// The high word is shifted into the top 16 bits and the low word is masked to 16 bits,
			// so sign-extended low values such as -1 still contribute only 0xffff.
			return unchecked(((uint)high_word << 16) | ((uint)low_word & 0xffff));
		}
		#endregion
	}
}
