// Stand-in for the PC4-NB2 device: a plain Modbus TCP server on 127.0.0.1 that serves functions 0x03, 0x06
// and 0x10 from a register file (lines "address value", decimal or 0x hex, # comments). A register not in
// the file gives exception 2, another function exception 1; writes are stored; each request is printed.
// It does not count pulses or act on commands: it stores and answers.
// Usage: mono PC4NB2Device.exe PORT REGISTER_FILE
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PC4NB2Device
{
    public class DeviceServer
    {
        public readonly Dictionary<int, int> registers;
        private readonly TcpListener listener;

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public DeviceServer(Dictionary<int, int> registers, int port)
        {
            this.registers = registers;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptClients) { IsBackground = true }.Start();
        }

        public static Dictionary<int, int> Load(string path)
        {
            Dictionary<int, int> registers = new Dictionary<int, int>();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] words = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 2)
                    registers[ParseNumber(words[0])] = ParseNumber(words[1]);
            }
            return registers;
        }

        private static int ParseNumber(string word)
        {
            return word.StartsWith("0x") ? Convert.ToInt32(word.Substring(2), 16) : int.Parse(word);
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void AcceptClients()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        byte[] header = Receive(stream, 7);
                        byte[] answer = Answer(Receive(stream, (header[4] << 8 | header[5]) - 1));
                        byte[] frame = new byte[7 + answer.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((answer.Length + 1) >> 8);
                        frame[5] = (byte)(answer.Length + 1);
                        frame[6] = header[6];
                        answer.CopyTo(frame, 7);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static byte[] Receive(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int index = 0; index < count; )
            {
                int read = stream.Read(buffer, index, count - index);
                if (read <= 0)
                    throw new IOException("connection closed");
                index += read;
            }
            return buffer;
        }

        private byte[] Answer(byte[] pdu)
        {
            int function = pdu[0];
            int address = pdu[1] << 8 | pdu[2];
            int count = function == 0x06 ? 1 : pdu[3] << 8 | pdu[4];
            Console.WriteLine("function 0x{0:x2}, address 0x{1:x}, count {2}", function, address, count);
            if (function != 0x03 && function != 0x06 && function != 0x10)
                return new byte[] { (byte)(function | 0x80), 1 };
            lock (registers)
            {
                for (int i = 0; i < count; i++)
                    if (!registers.ContainsKey(address + i))
                        return new byte[] { (byte)(function | 0x80), 2 };
                if (function == 0x06)
                    registers[address] = pdu[3] << 8 | pdu[4];
                if (function == 0x10)
                    for (int i = 0; i < count; i++)
                        registers[address + i] = pdu[6 + i * 2] << 8 | pdu[7 + i * 2];
                if (function != 0x03)
                    return new byte[] { pdu[0], pdu[1], pdu[2], pdu[3], pdu[4] };
                byte[] answer = new byte[2 + count * 2];
                answer[0] = 0x03;
                answer[1] = (byte)(count * 2);
                for (int i = 0; i < count; i++)
                {
                    answer[2 + i * 2] = (byte)(registers[address + i] >> 8);
                    answer[3 + i * 2] = (byte)registers[address + i];
                }
                return answer;
            }
        }

        public static void Main(string[] args)
        {
            DeviceServer server = new DeviceServer(Load(args[1]), int.Parse(args[0]));
            Console.WriteLine("PC4-NB2 stand-in: Modbus TCP on 127.0.0.1:{0}", server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
