using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using PC4NB2Device;
using Xunit;

namespace PC4NB2Config.Tests
{
    public class ModbusProviderTests
    {
        [Fact]
        public void QueueReadsWritesAndReportsAMissingRegister() => Device.OnUiThread(() =>
        {
            DeviceServer device = Device.Start();
            ModbusProvider provider = new ModbusProvider(1, "127.0.0.1", device.Port);
            Assert.True(provider.Connect());
            int[] read = null;
            bool timeout = false;
            provider.ModbusAddRequest(0x03, 251, 3, (data, param) => read = data);
            provider.ModbusAddRequest(0x06, 206, 1);
            provider.ModbusAddRequest(0x10, 200, new[] { 24, 5, 6 });
            // The read at 0x300 is expected to end in the last callback, not the data one. The
            // asserts below also treat the three earlier requests as done by then, so they rely on
            // the queue running in order.
            provider.ModbusAddRequest(0x03, 0x300, 1, (data, param) => { }, () => timeout = true);
            Device.WaitFor(() => timeout);
            provider.Disconnect();
            device.Stop();

            Assert.Equal(new[] { 1234, 0, 105 }, read);
            Assert.Equal(1, device.registers[206]);
            Assert.Equal(new[] { 24, 5, 6 }, new[] { device.registers[200], device.registers[201], device.registers[202] });
        });

        [Fact]
        public void WriteThatLosesTheConnectionShowsModbusError() => Device.OnUiThread(() =>
        {
            TcpListener device = new TcpListener(IPAddress.Loopback, 0);
            device.Start();
            ModbusProvider provider = new ModbusProvider(1, "127.0.0.1", ((IPEndPoint)device.LocalEndpoint).Port);
            Assert.True(provider.Connect());
            // Accepting the one connection, closing it at once and then stopping the listener
            // leaves the provider connected on its side with no peer.
            device.AcceptTcpClient().Close();
            device.Stop();
            // A shown plain Form gives CloseBoxes an open form to tell the message box apart from.
            Form form = new Form();
            form.Show();
            string box_text = null;
            Timer close_box = Device.CloseBoxes(form, text => box_text = text);
            provider.ModbusAddRequest(0x06, 206, 1);
            Device.WaitFor(() => box_text != null);
            close_box.Stop();
            provider.Disconnect();
            form.Close();
            Assert.Equal("Modbus Error", box_text);
        });
    }
}
