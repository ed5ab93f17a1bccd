/*
 * Lets the user open a Modbus link over TCP or a serial port, check that the slave answers, and
 * then show two pages of user controls built on that link. A click on the connect button either
 * tears everything down or builds a ModbusProvider from the form fields. Once Connect succeeds, it
 * queues a one-register read of holding register 241 as a probe. The answer callback builds both
 * user controls, and the no-answer callback calls Disconnect; both marshal onto the UI thread with
 * BeginInvoke. A ModbusProvider that is not null marks the connected state, and only the user
 * control of the selected tab is kept enabled.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace PC4NB2Config
{
    public partial class formMain : Form
    {
        ModbusProvider ModbusProvider = null;
        usercontrolInform UsercontrolInform = null;
        usercontrolDiag UsercontrolDiag = null;

        public formMain()
        {
            InitializeComponent();
            comboBoxSerialPort.Items.AddRange(SerialPort.GetPortNames());
            comboBoxBaudrate.SelectedIndex = 0;
            comboBoxParity.SelectedIndex = 0;
            comboBoxStopBits.SelectedIndex = 0;
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // The same button both connects and disconnects: a provider that is not null means a
            // link is open, so the click closes it instead.
            if (ModbusProvider != null)
            {
                Disconnect();
                return;
            }
            byte slave_address = (byte)numericUpDownSlaveAddress.Value;
            // Parity takes the combo index directly as its enum value (0 is Parity.None), while
            // StopBits adds one, so index 0 gives StopBits.One and StopBits.None can never be
            // chosen.
            if (radioButtonTcp.Checked)
                ModbusProvider = new ModbusProvider(slave_address, textBoxIpAddress.Text, (int)numericUpDownIpPort.Value);
            else
                ModbusProvider = new ModbusProvider(slave_address, comboBoxSerialPort.Text, int.Parse(comboBoxBaudrate.Text),
                    (Parity)comboBoxParity.SelectedIndex, (StopBits)(comboBoxStopBits.SelectedIndex + 1));
            if (!ModbusProvider.Connect())
            {
                ModbusProvider = null;
                labelConnectionState.Text = "Не удалось открыть порт или адрес";
                return;
            }
            buttonConnect.Text = "Отключить";
            labelConnectionState.Text = "Проверка связи...";
            // Function 0x03 reads one holding register at address 241; the value read is ignored,
            // and only whether the slave answers decides which callback runs.
            ModbusProvider.ModbusAddRequest(0x03, 241, 1, DeviceAnswered, DeviceNotAnswered);
        }

        private void DeviceAnswered(int[] result, ModbasParam param)
        {
            BeginInvoke(new Action(() =>
            {
                // The user may have disconnected while the probe was in flight, so a late answer
                // must not build controls on a link that is already dropped.
                if (ModbusProvider == null) return;
                labelConnectionState.Text = "Подключено";
                UsercontrolInform = new usercontrolInform(ModbusProvider, this);
                UsercontrolDiag = new usercontrolDiag(ModbusProvider, this);
                tabPageInform.Controls.Add(UsercontrolInform);
                tabPageDiag.Controls.Add(UsercontrolDiag);
                // Runs the tab handler once so that only the control on the tab now shown starts
                // enabled.
                tabControlPages_SelectedIndexChanged(this, EventArgs.Empty);
            }));
        }

        private void DeviceNotAnswered()
        {
            BeginInvoke(new Action(() =>
            {
                Disconnect();
                labelConnectionState.Text = "Устройство не отвечает";
            }));
        }

        private void tabControlPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UsercontrolInform == null) return;
            UsercontrolInform.Enabled = tabControlPages.SelectedTab == tabPageInform;
            UsercontrolDiag.Enabled = tabControlPages.SelectedTab == tabPageDiag;
        }

        private void Disconnect()
        {
            // The user controls are removed and disposed before the provider they were built with
            // is disconnected; a second call finds both fields null and only resets the button and
            // label.
            if (UsercontrolInform != null)
            {
                UsercontrolInform.Enabled = false;
                UsercontrolDiag.Enabled = false;
                tabPageInform.Controls.Remove(UsercontrolInform);
                tabPageDiag.Controls.Remove(UsercontrolDiag);
                UsercontrolInform.Dispose();
                UsercontrolDiag.Dispose();
                UsercontrolInform = null;
                UsercontrolDiag = null;
            }
            if (ModbusProvider != null)
            {
                ModbusProvider.Disconnect();
                ModbusProvider = null;
            }
            buttonConnect.Text = "Подключить";
            labelConnectionState.Text = "Нет подключения";
        }

        private void formMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Disconnect();
        }
    }
}
