/*
 * Tests SerialProvider by running socat in a temporary folder and acting as the device on the far
 * end of the pseudo-terminal pair. The test side reads the request frames the provider writes and
 * writes answer and event frames back. Every frame is 0xFC, a four-character header, a length
 * byte, ASCII text and a CRC16 stored low byte first. Handler pushes each (data, type) pair into a
 * blocking queue, and NextAnswer takes from it with a two-second limit. xUnit builds a new
 * instance per test, so each test gets its own socat process and device port, which Dispose
 * releases.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

namespace PC4NB2Config.Tests
{
    // socat joins two pseudo-terminals: the provider opens one, the test plays the device on the other.
    public class SerialProviderTests : IDisposable
    {
        private readonly Process socat;
        private readonly string provider_port;
        private readonly SerialPort device;
        /// <summary>
        /// Filled by Handler on whatever thread the provider calls it from and drained by the test
        /// thread, so a thread-safe collection that can wait is used.
        /// </summary>
        private readonly BlockingCollection<(string, AnswerType)> answers = new BlockingCollection<(string, AnswerType)>();

        public SerialProviderTests()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            provider_port = Path.Combine(folder, "provider");
            string device_port = Path.Combine(folder, "device");
            socat = Process.Start("socat", $"pty,raw,echo=0,link={provider_port} pty,raw,echo=0,link={device_port}");
            // socat creates the links after it starts, so opening the device before both exist
            // would fail on a missing path.
            while (!File.Exists(provider_port) || !File.Exists(device_port))
                Thread.Sleep(10);
            // Makes Read throw instead of blocking forever when the provider sends nothing.
            device = new SerialPort(device_port) { ReadTimeout = 2000 };
            device.Open();
        }

        public void Dispose()
        {
            device.Close();
            socat.Kill();
        }

        private void Handler(string data, AnswerType type)
        {
            answers.Add((data, type));
        }

        private (string, AnswerType) NextAnswer()
        {
            Assert.True(answers.TryTake(out var answer, 2000), "no answer reached the handler");
            return answer;
        }

        private static ushort Crc16(byte[] data, int length)
        {
            // CRC-16 with initial value 0xFFFF and the reflected polynomial 0xA001, processed bit
            // by bit, least significant bit first.
            ushort crc = 0xFFFF;
            for (int index = 0; index < length; index++)
            {
                crc ^= data[index];
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        private byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            // SerialPort.Read can return fewer bytes than asked, so the loop keeps reading until
            // the buffer is full.
            for (int index = 0; index < count; )
                index += device.Read(buffer, index, count - index);
            return buffer;
        }

        // Reads one frame from the provider, checks its header, length and CRC16, and returns its text.
        private string ReceiveRequest()
        {
            byte[] head = Read(6);
            // head[5] is the text length. For "TIME?" it is 5, so 7 more bytes are read, including
            // the CRC, for a 13-byte frame.
            byte[] frame = head.Concat(Read(head[5] + 2)).ToArray();
            Assert.Equal(new byte[] { 0xFC, (byte)'R', (byte)'E', (byte)'Q', (byte)'#' }, frame.Take(5));
            Assert.Equal(Crc16(frame, frame.Length - 2), frame[frame.Length - 2] | frame[frame.Length - 1] << 8);
            return Encoding.ASCII.GetString(frame, 6, head[5]);
        }

        private void Send(string header, string text)
        {
            // For header "ANS#" and text "MODE=: 1", the frame is 1 + 4 + 1 + 8 + 2 = 16 bytes.
            // The length is cast to a byte, so text must stay under 256 characters.
            byte[] frame = new byte[] { 0xFC }.Concat(Encoding.ASCII.GetBytes(header)).Append((byte)text.Length)
                .Concat(Encoding.ASCII.GetBytes(text)).Concat(new byte[2]).ToArray();
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            device.Write(frame, 0, frame.Length);
        }

        [Fact]
        public void AnswersReachTheHandlerWithTheirType()
        {
            SerialProvider provider = new SerialProvider();
            Assert.False(provider.Connect(provider_port + "-missing"));
            // Reads the private field by reflection to check that a failed Connect leaves no
            // thread behind.
            Assert.Null(typeof(SerialProvider).GetField("connection_thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider));
            Assert.True(provider.Connect(provider_port));
            Send("EVE#", "READY"); // no event handler was given
            // No frame is read for this request, and the next frame read must be "TIME?", so a
            // NULL request is answered locally as (null, Null). This also shows the READY event
            // never reached Handler.
            provider.AddRequest(new SerialRequest("NULL", "", 10, Handler));
            Assert.Equal((null, AnswerType.Null), NextAnswer());

            provider.AddRequest(new SerialRequest("TIME", "?", 100, Handler));
            Assert.Equal("TIME?", ReceiveRequest());
            Send("ANS#", "TIME?: 12:30 ");
            // The "TIME?: " prefix and the trailing space are stripped, and the "?" argument
            // yields Get.
            Assert.Equal(("12:30", AnswerType.Get), NextAnswer());
            provider.AddRequest(new SerialRequest("MODE", "=2", 100, null)); // answered while its 100 ms run
            Assert.Equal("MODE=2", ReceiveRequest());
            Send("ANS#", "MODE=: 2");

            // The next answer must be ("1", Set), so the earlier answer without a handler put
            // nothing in the queue.
            provider.AddRequest(new SerialRequest("MODE", "=1", 100, Handler));
            Assert.Equal("MODE=1", ReceiveRequest());
            Send("ANS#", "MODE=: 1");
            Assert.Equal(("1", AnswerType.Set), NextAnswer());

            provider.AddRequest(new SerialRequest("RESET", "", 100, Handler));
            Assert.Equal("RESET", ReceiveRequest());
            Send("ANS#", "RESET: DONE");
            Assert.Equal(("DONE", AnswerType.Ok), NextAnswer());
            provider.Disconnect();
        }

        [Fact]
        public void EventsReachTheEventHandler()
        {
            SerialProvider provider = new SerialProvider(Handler);
            Assert.True(provider.Connect(provider_port));
            // Text containing "::" is reported as Event, while "READY" below comes as Ok.
            Send("EVE#", "ALARM::1");
            Assert.Equal(("ALARM::1", AnswerType.Event), NextAnswer());
            Send("EVE#", "READY");
            Assert.Equal(("READY", AnswerType.Ok), NextAnswer());
            provider.Disconnect();
        }

        [Fact]
        public void UnansweredRequestRaisesReceivedErrorAndClearsTheQueue()
        {
            SerialProvider provider = new SerialProvider();
            ManualResetEventSlim error = new ManualResetEventSlim();
            provider.ReceivedError += () => error.Set();
            Assert.True(provider.Connect(provider_port));
            provider.AddRequest(new SerialRequest("TIME", "?", 10, Handler));
            provider.AddRequest(new SerialRequest("MODE", "?", 10, Handler));
            Assert.Equal("TIME?", ReceiveRequest());
            Assert.True(error.Wait(2000));
            // This gives time for "MODE?" to be written if the timeout had left it queued. The
            // checks below prove nothing was sent and no handler ran.
            Thread.Sleep(200);
            Assert.Equal(0, device.BytesToRead);
            Assert.Empty(answers);

            error.Reset(); // the port is lost
            socat.Kill();
            // Waiting for exit ensures the pseudo-terminal is gone before the request is queued,
            // so the failure comes from the lost port.
            socat.WaitForExit();
            provider.AddRequest(new SerialRequest("TIME", "?", 10, Handler));
            Assert.True(error.Wait(2000));
            provider.Disconnect();
        }
    }
}
