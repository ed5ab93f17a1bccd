/*
 * Shows a device's model name, serial number, firmware version and operating mode, read over
 * Modbus. Enabling the control sets the refresh flag and starts a one-shot 10 ms timer. Its tick
 * stops redrawing of the panel and submits five holding-register reads, each with a callback. Each
 * callback checks the reply length and updates labels through the dispatcher captured in the
 * constructor. The operating-mode callback turns redrawing back on, and the date callback may
 * write the current time back to the device.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Threading;

namespace PC4NB2Config
{
    public partial class usercontrolInform : UserControl
    {
        Dispatcher DispatcherUI;
        ModbusProvider ModbusProvider;
        private const int WM_SETREDRAW = 11;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        bool refresh = false;
        Timer timer_once = null;

        public usercontrolInform(ModbusProvider provider, formMain main)
        {
            InitializeComponent();
            // Captures the constructing thread's dispatcher so Modbus callbacks can update the
            // labels through it.
            this.DispatcherUI = Dispatcher.CurrentDispatcher;
            ModbusProvider = provider;

            timer_once = new Timer();
            timer_once.Interval = 10;
            // The tick handler stops the timer first, so each enable triggers a single update.
            timer_once.Tick += new EventHandler(TimerOnceUpdateTick);
        }
        private void usercontrolInform_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                refresh = true;
                timer_once.Start();
            }
            else
            { 
                // Clearing the flag keeps a late operating-mode reply from turning redraw back on
                // while the control is disabled.
                refresh = false;
            }
        }

        private void TimerOnceUpdateTick(object sender, EventArgs e)
        {
            timer_once.Stop();
            // The panel stays frozen until UpdateUICounterOperatingMode sends WM_SETREDRAW true,
            // and only if refresh is still set.
            SendMessage(panelBoard.Handle, WM_SETREDRAW, false, 0);
            UpdateOnce();
        }

        private void UpdateOnce()
        {
            // Function 0x03 reads holding registers; the arguments are start address, register
            // count and the callback for the reply.
            ModbusProvider.ModbusAddRequest(0x03, 241, 10, UpdateUICounterModel);
            ModbusProvider.ModbusAddRequest(0x03, 251, 2, UpdateUICounterSerial);
            ModbusProvider.ModbusAddRequest(0x03, 253, 1, UpdateUICounterFirmware);
            ModbusProvider.ModbusAddRequest(0x03, 267, 1, UpdateUICounterOperatingMode);
            ModbusProvider.ModbusAddRequest(0x03, 200, 6, DateTimeSynchronization);            
        }

        async void UpdateUICounterModel(int[] result, ModbasParam param)
        {
            if (result.Length < 10) return;
            await DispatcherUI.InvokeAsync(new Action(() =>
            {
                byte[] array = new byte[20];
                for (int i = 0; i < 10; i++)
                {
                    // Each 16-bit register holds two characters, high byte first, so 10 registers
                    // give 20 bytes of code page 1251 text.
                    array[i * 2] = (byte)(result[i] >> 8);
                    array[i * 2 + 1] = (byte)(result[i]);
                }
                labelCounterModel.Text = Encoding.GetEncoding(1251).GetString(array);
            }
            ));
        }
        async void UpdateUICounterSerial(int[] result, ModbasParam param)
        {
            if (result.Length < 2) return;
            await DispatcherUI.InvokeAsync(new Action(() =>
            {
                uint serial = mbregtouint32(result[0], result[1]);
                // The format pads to six digits, so serial 42 shows as "000042".
                labelCounterSerial.Text = serial.ToString("000000");
            }
            ));
        }
        async void UpdateUICounterFirmware(int[] result, ModbasParam param)
        {
            if (result.Length != 1) return;
            await DispatcherUI.InvokeAsync(new Action(() =>
            {
                // The register holds hundredths, so 123 shows as "1.23".
                var firmware = result[0] / 100d;
                labelCounterFirmware.Text = firmware.ToString("0.00");
            }
            ));
        }
        async void UpdateUICounterOperatingMode(int[] result, ModbasParam param)
        {
            if (result.Length != 1) return;
            await DispatcherUI.InvokeAsync(new Action(() =>
            {
                labelCounterOperatingMode.Text = result[0] == 0 ? "ТЕСТ" : "СЧЕТ";
                if (refresh)
                {
                    SendMessage(panelBoard.Handle, WM_SETREDRAW, true, 0);
                    this.Refresh();
                }
            }
            ));
        }

        async void DateTimeSynchronization(int[] result, ModbasParam param)
        {
            if (result.Length < 6) return;
            // Registers 200–205 hold year minus 2000, month, day, hour, minute and second;
            // out-of-range values make this constructor throw.
            var counter_date = new DateTime(2000 + result[0], result[1], result[2], result[3], result[4], result[5]);
            if (counter_date.Year == 2020)
            {
                await DispatcherUI.InvokeAsync(new Action(() =>
                {
                    DateTime date_now = DateTime.Now;
                    int[] array = { date_now.Year - 2000, date_now.Month, date_now.Day, date_now.Hour, date_now.Minute, date_now.Second };
                    // Writes local time to registers 200–205 with function 0x10, then writes 1 to
                    // register 206 with function 0x06.
                    ModbusProvider.ModbusAddRequest(0x10, 200, array);
                    ModbusProvider.ModbusAddRequest(0x06, 206, 1);
                }
                ));
            }
        }

        uint mbregtouint32(int low_word, int high_word)
        {
            // The low word fills bits 0–15 and the high word bits 16–31, so (0x0001, 0x0002) gives
            // 0x00020001 = 131073.
            return (UInt32)((UInt16)(low_word) | (UInt16)(high_word) << 16);
        }
    }
}
