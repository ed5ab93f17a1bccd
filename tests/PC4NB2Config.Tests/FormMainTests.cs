using System;
using System.Linq;
using System.Windows.Forms;
using PC4NB2Device;
using Xunit;
using static PC4NB2Config.Tests.Device;

namespace PC4NB2Config.Tests
{
    public class FormMainTests
    {
        /// <summary>
        /// The year parameter goes into register 200 before connecting. With 20 the test expects
        /// the form to write the clock: register 206 turns 1, register 200 becomes the current year
        /// less 2000, and 202 becomes today's day. With 21 the test expects no write at all.
        /// </summary>
        [Theory]
        [InlineData(20, 0, "ТЕСТ")]
        [InlineData(21, 1, "СЧЕТ")]
        public void InformationPageShowsTheDeviceAndSetsAClockOf2020(int year, int mode, string mode_text) => OnUiThread(() =>
        {
            DeviceServer device = Start();
            device.registers[200] = year;
            device.registers[267] = mode;
            formMain form = ConnectToPage(device, 0);
            WaitFor(() => Find<Label>(form, "labelCounterOperatingMode").Text == mode_text);
            // Trailing NUL characters are stripped so that padding after the model text does not
            // fail the match.
            Assert.Equal("PC4-NB2", Find<Label>(form, "labelCounterModel").Text.TrimEnd('\0'));
            Assert.Equal("001234", Find<Label>(form, "labelCounterSerial").Text);
            // Formatted with the current culture, so the expected decimal separator is whatever
            // that culture uses.
            Assert.Equal(1.05.ToString("0.00"), Find<Label>(form, "labelCounterFirmware").Text);
            if (year == 20)
            {
                WaitFor(() => device.registers[206] == 1);
                Assert.Equal(DateTime.Now.Year - 2000, device.registers[200]);
                Assert.Equal(DateTime.Now.Day, device.registers[202]);
            }
            else
            {
                // The half-second wait goes through WaitFor rather than Thread.Sleep because this
                // body runs on the UI thread. Only DoEvents lets the form's queued work run, so an
                // unwanted clock write would have time to land before the checks.
                DateTime until = DateTime.Now.AddMilliseconds(500);
                WaitFor(() => DateTime.Now > until);
                Assert.Equal(0, device.registers[206]);
                Assert.Equal(21, device.registers[200]);
            }
            form.Close();
            device.Stop();
        });

        [Fact]
        public void DiagnosticsPageShowsPollsAndWritesTheButtons() => OnUiThread(() =>
        {
            DeviceServer device = Start();
            formMain form = ConnectToPage(device, 1);
            Label line_2 = Find<Label>(form, "labelAccount_2_LineState");
            WaitFor(() => Find<Label>(form, "labelAlarm_2_State").Text == "ТРЕВОГА");
            // The "#,0" format inserts the current culture's group separator, so the label must
            // use the same culture.
            Assert.Equal(string.Format("{0:#,0}", 1234567), Find<Label>(form, "labelAccount_1_Count").Text);
            Assert.Equal(new[] { "НОРМА", "ОБРЫВ", "ЗАМЫК", "ОТКЛ.", "НОРМА", "ОТКЛ." },
                new[] { "labelAccount_1_LineState", "labelAccount_2_LineState", "labelAccount_3_LineState",
                        "labelAccount_4_LineState", "labelAlarm_1_State", "labelAlarm_3_State" }.Select(name => Find<Label>(form, name).Text));

            // Changing one register while the page is open checks that the page keeps polling
            // rather than reading once.
            device.registers[0x105] = 3;
            WaitFor(() => line_2.Text == "ПРИНЯТА");

            for (int address = 0x104; address <= 0x10a; address++)
                device.registers[address] = 3;
            Find<Button>(form, "buttonClearAccountChannel").PerformClick();
            Find<Button>(form, "buttonClearAlarmChannel").PerformClick();
            WaitFor(() => Enumerable.Range(0xec, 4).All(address => device.registers[address] == 1)
                && Enumerable.Range(0x104, 7).All(address => device.registers[address] == 0));
            form.Close();
            device.Stop();
        });

        [Fact]
        public void ConnectionErrorsAreShownInTheForm() => OnUiThread(() =>
        {
            DeviceServer device = Start();
            device.registers.Remove(241);
            formMain form = Connect(device);
            Label state = Find<Label>(form, "labelConnectionState");
            WaitFor(() => state.Text == "Устройство не отвечает");
            Assert.Equal("Подключить", Find<Button>(form, "buttonConnect").Text);

            device.Stop();
            Find<Button>(form, "buttonConnect").PerformClick();
            Assert.Equal("Не удалось открыть порт или адрес", state.Text);
            form.Close();
        });

        [Fact]
        public void RefusedWriteShowsModbusErrorAndTheQueueGoesOn() => OnUiThread(() =>
        {
            DeviceServer device = Start();
            device.registers.Remove(0xec);
            formMain form = ConnectToPage(device, 1);
            Label count_1 = Find<Label>(form, "labelAccount_1_Count");
            WaitFor(() => count_1.Text != "");
            string box_text = null;
            // The registers behind the first count change only once the error box appears. A count
            // of "5" therefore proves that polling went on after the refused write.
            Timer close_box = CloseBoxes(form, text =>
            {
                box_text = text;
                device.registers[0xdc] = 5;
                device.registers[0xdd] = 0;
            });
            Find<Button>(form, "buttonClearAccountChannel").PerformClick();
            WaitFor(() => count_1.Text == "5");
            close_box.Stop();
            Assert.Equal("Modbus Error", box_text);
            // Register 0xed is written after 0xec was refused, so the write queue did not stop at
            // the error.
            Assert.Equal(1, device.registers[0xed]);
            form.Close();
            device.Stop();
        });
    }
}
