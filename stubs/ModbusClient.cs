// Stand-in for EasyModbus.ModbusClient (package EasyModbusTCP, not served by the NuGet registry here).
// Written from the calls of ModbusProvider only: Modbus TCP (MBAP header) and Modbus RTU (CRC16),
// functions 0x03, 0x06 and 0x10. The answer stays in receiveData as [unit id, function code, ...].
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace EasyModbus
{
    public class ModbusClient
    {
        private string serial_port_name = null;
        private string ip_address = null;
        private int ip_port;
        private TcpClient tcp_client = null;
        private SerialPort serial_port = null;
        private Stream stream = null;
        private ushort transaction_id = 0;

        public byte UnitIdentifier = 1;
        public int Baudrate = 9600;
        public Parity Parity = Parity.Even;
        public StopBits StopBits = StopBits.One;
        public int ConnectionTimeout = 1000;
        public byte[] receiveData;

        public ModbusClient(string serial_port)
        {
            serial_port_name = serial_port;
        }

        public ModbusClient(string ip_address, int ip_port)
        {
            this.ip_address = ip_address;
            this.ip_port = ip_port;
        }

        public void Connect()
        {
            if (serial_port_name != null)
            {
                serial_port = new SerialPort(serial_port_name, Baudrate, Parity, 8, StopBits);
                serial_port.ReadTimeout = ConnectionTimeout;
                serial_port.WriteTimeout = ConnectionTimeout;
                serial_port.Open();
                stream = serial_port.BaseStream;
                return;
            }
            tcp_client = new TcpClient();
            if (!tcp_client.ConnectAsync(ip_address, ip_port).Wait(ConnectionTimeout))
                throw new TimeoutException("Modbus TCP: no connection");
            stream = tcp_client.GetStream();
            stream.ReadTimeout = ConnectionTimeout;
        }

        public void Disconnect()
        {
            if (tcp_client != null)
                tcp_client.Close();
            if (serial_port != null)
                serial_port.Close();
            stream = null;
        }

        public int[] ReadHoldingRegisters(int starting_address, int quantity)
        {
            byte[] answer = Exchange(new byte[] { 0x03, (byte)(starting_address >> 8), (byte)starting_address, (byte)(quantity >> 8), (byte)quantity });
            // In this stub, every Modbus exception answer becomes a plain IOException with the
            // exception code in its message, whereas EasyModbus raises its own exception types for
            // the individual codes.
            if ((answer[1] & 0x80) != 0)
                throw new IOException("Modbus exception " + answer[2]);
            int[] registers = new int[answer[2] / 2];
            for (int i = 0; i < registers.Length; i++)
                registers[i] = answer[3 + i * 2] << 8 | answer[4 + i * 2];
            return registers;
        }

        public void WriteSingleRegister(int starting_address, int value)
        {
            Exchange(new byte[] { 0x06, (byte)(starting_address >> 8), (byte)starting_address, (byte)(value >> 8), (byte)value });
        }

        public void WriteMultipleRegisters(int starting_address, int[] values)
        {
            byte[] pdu = new byte[6 + values.Length * 2];
            pdu[0] = 0x10;
            pdu[1] = (byte)(starting_address >> 8);
            pdu[2] = (byte)starting_address;
            pdu[4] = (byte)values.Length;
            pdu[5] = (byte)(values.Length * 2);
            for (int i = 0; i < values.Length; i++)
            {
                pdu[6 + i * 2] = (byte)(values[i] >> 8);
                pdu[7 + i * 2] = (byte)values[i];
            }
            Exchange(pdu);
        }

        // Sends one request and returns the answer as [unit id, function code, data...].
        private byte[] Exchange(byte[] pdu)
        {
            if (tcp_client != null)
            {
                transaction_id++;
                byte[] frame = new byte[7 + pdu.Length];
                frame[0] = (byte)(transaction_id >> 8);
                frame[1] = (byte)transaction_id;
                frame[4] = (byte)((pdu.Length + 1) >> 8);
                frame[5] = (byte)(pdu.Length + 1);
                frame[6] = UnitIdentifier;
                pdu.CopyTo(frame, 7);
                stream.Write(frame, 0, frame.Length);
                byte[] header = Receive(6);
                receiveData = Receive(header[4] << 8 | header[5]);
                return receiveData;
            }
            byte[] rtu_frame = new byte[pdu.Length + 3];
            rtu_frame[0] = UnitIdentifier;
            pdu.CopyTo(rtu_frame, 1);
            ushort crc = CRC16(rtu_frame, rtu_frame.Length - 2);
            rtu_frame[rtu_frame.Length - 2] = (byte)crc;
            rtu_frame[rtu_frame.Length - 1] = (byte)(crc >> 8);
            serial_port.DiscardInBuffer();
            stream.Write(rtu_frame, 0, rtu_frame.Length);
            byte[] head = Receive(3);
            int rest = (head[1] & 0x80) != 0 ? 2 : head[1] == 0x03 ? head[2] + 2 : 5;
            byte[] tail = Receive(rest);
            receiveData = new byte[3 + rest];
            head.CopyTo(receiveData, 0);
            tail.CopyTo(receiveData, 3);
            if (CRC16(receiveData, receiveData.Length - 2) != (ushort)(receiveData[receiveData.Length - 2] | receiveData[receiveData.Length - 1] << 8))
                throw new IOException("Modbus RTU: CRC error");
            return receiveData;
        }

        private byte[] Receive(int count)
        {
            byte[] buffer = new byte[count];
            for (int index = 0; index < count; )
            {
                int read = stream.Read(buffer, index, count - index);
                if (read <= 0)
                    throw new IOException("Modbus: connection closed");
                index += read;
            }
            return buffer;
        }

        private static ushort CRC16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int index = 0; index < length; index++)
            {
                crc ^= data[index];
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
