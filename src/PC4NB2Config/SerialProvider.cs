/*
 * Sends text commands over a 9600-baud serial port in a framed format and routes the framed
 * replies back to the command that is waiting. Requests are queued and sent one at a time by a
 * worker thread. That thread builds each frame (0xFC, "REQ#", length byte, payload, CRC-16 low
 * byte first) and then waits for the request's state to change. The port's receive event rebuilds
 * incoming frames byte by byte and decodes them. An answer for request_active marks it Complete
 * and ends that wait. Event frames go to event_handler. The receive parser state is static, so
 * every instance shares it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;

namespace PC4NB2Config
{
    public delegate void CommandHandler(string data, AnswerType type);

    public enum AnswerType
    {
        Null,
        Get,
        Set,
        Ok,
        Event
    };

    /// <summary>
    /// Request state is set to Idle here, Runing by the worker when sent, Complete by the receive
    /// thread on a matching answer, and Timeout by the worker.
    /// </summary>
    public class SerialRequest
    {
        public enum RequestState
        {
            Idle,
            Runing,
            Complete,
            Timeout
        };
        public string command
        {
            get;
            set;
        }
        public string arg
        {
            get;
            set;
        }
        /// <summary>
        /// Counted in 10 ms waits by the worker, so 50 allows about 500 ms; the worker counts it
        /// down to zero.
        /// </summary>
        public uint timeout
        {
            get;
            set;
        }
        public RequestState state
        {
            get;
            set;
        }
        public CommandHandler handler
        {
            get;
            set;
        }
        public SerialRequest(string Command, string Arg, uint Timeout, CommandHandler Handler)
        {
            command = Command;
            arg = Arg;
            timeout = Timeout;
            handler = Handler;
            state = RequestState.Idle;
        }
    }

    public class SerialProvider
    {
        private enum ThreadState
        {
            Runing,
            Stoping,
            Stoped
        };
        private Thread connection_thread = null;
        private Queue connection_queue = null;
        private volatile ThreadState thread_state = ThreadState.Stoped;

        /// <summary>
        /// Parser state: rx_state 0 hunts for the 0xFC start byte and 1 collects the frame.
        /// rx_count holds the length byte read at index 5.
        /// </summary>
        private static int rx_state = 0;
        private static int rx_index = 0;
        private static int rx_count = -1;
        private static byte[] rx_buffer;

        /// <summary>
        /// Both notification hooks start as empty delegates, so they can be invoked without a null
        /// check.
        /// </summary>
        public event Action ReceivedError = () => { };

        private SerialPort serial_port = null;
        private SerialRequest request_active = null;

        public CommandHandler event_handler = (data, type) => { };


        public SerialProvider()
        {
            rx_buffer = new byte[1024];
        }

        public SerialProvider(CommandHandler default_handler)
        {
            rx_buffer = new byte[1024];
            event_handler = default_handler;
        }

        /// <summary>
        /// Starts the worker before opening the port; if opening throws, Disconnect stops that
        /// worker again and false is returned. The parser is reset before opening so a partial
        /// frame from an earlier session cannot be continued.
        /// </summary>
        public bool Connect(string serial_name)
        {
            connection_queue = Queue.Synchronized(new Queue());
            thread_state = ThreadState.Runing;
            connection_thread = new Thread(ThreadProcedure);
            connection_thread.Start();

            serial_port = new SerialPort(serial_name, 9600, Parity.None, 8, StopBits.One);
            serial_port.Handshake = Handshake.None;
            serial_port.DataReceived += new SerialDataReceivedEventHandler(ReceivedHandler);
            serial_port.WriteTimeout = 500;
            serial_port.ReadTimeout = 500;
            try
            {
                if(serial_port.IsOpen == false)
                {
                    rx_state = 0;
                    rx_index = 0;
                    rx_count = -1;
                    serial_port.Open();
                }
                return true;
            }
            catch(Exception err)
            {
                Disconnect();
                return false;
            }
        }
        /// <summary>
        /// Waits for the worker to reach Stoped before closing the port, so no write is in progress
        /// when the port goes away.
        /// </summary>
        public void Disconnect()
        {
            if (connection_thread != null)
            {
                thread_state = ThreadState.Stoping;
                while (thread_state != ThreadState.Stoped) ;
                connection_thread = null;
            }
            if(connection_queue != null)
            {
                connection_queue.Clear();
                connection_queue = null;
            }
            if (serial_port != null)
            {
                if (serial_port.IsOpen)
                    serial_port.Close();
                serial_port = null;
            }
        }

        /// <summary>
        /// Sends at most one request per 10 ms pass and blocks on it until it completes or times
        /// out, so only one request is ever active.
        /// </summary>
        private void ThreadProcedure()
        {
            do
            {
                if (connection_queue.Count > 0)
                {
                    SerialRequest cmd_request = (SerialRequest)connection_queue.Dequeue();
                    // "NULL" sends nothing and just calls the handler, which therefore must be
                    // set, as a marker in queue order.
                    if(cmd_request.command == "NULL")
                    {
                        cmd_request.handler(null, AnswerType.Null);
                        Thread.Sleep(10);
                        continue;
                    }
                    string str = cmd_request.command + cmd_request.arg;
                    int index = 0;
                    byte[] tx_buffer = new byte[100];
                    tx_buffer[index++] = 0xFC;
                    tx_buffer[index++] = 0x52; //R
                    tx_buffer[index++] = 0x45; //E
                    tx_buffer[index++] = 0x51; //Q
                    tx_buffer[index++] = 0x23; //#
                    tx_buffer[index++] = (byte)str.Length;
                    byte[] str_bytes = Encoding.Default.GetBytes(str);
                    for (int i = 0; i < str.Length; i++)
                    {
                        tx_buffer[index++] = str_bytes[i];
                    }
                    // CRC-16/MODBUS (initial 0xFFFF, reflected polynomial 0xA001) over everything
                    // from the 0xFC start byte to the end of the payload.
                    ushort crc = CalcCRC16(tx_buffer, 0, index);
                    tx_buffer[index++] = (byte)(crc & 0xFF);
                    tx_buffer[index++] = (byte)((crc & 0xFF00) >> 8);

                    cmd_request.state = SerialRequest.RequestState.Runing;

                    // Published before waiting so the receive thread can match the answer to this
                    // request.
                    request_active = cmd_request;

                    try
                    {
                        serial_port.Write(tx_buffer, 0, index);
                    }
                    catch
                    {
                        cmd_request.timeout = 0; // the port is lost: reported below as a timeout
                    }

                    // Without a handler no answer is awaited; the fixed 100 ms pause only spaces
                    // out the next frame.
                    if (cmd_request.handler != null)
                    {
                        while (cmd_request.state == SerialRequest.RequestState.Runing && cmd_request.timeout != 0)
                        {
                            Thread.Sleep(10);
                            cmd_request.timeout--;
                        }
                        if (cmd_request.timeout == 0)
                        {
                            cmd_request.state = SerialRequest.RequestState.Timeout;
                            // A timeout drops all pending requests and raises ReceivedError.
                            connection_queue.Clear();
                            ReceivedError();
                        }
                    }
                    else
                        Thread.Sleep(100);
                    request_active = null;
                }
                Thread.Sleep(10);
            } while (thread_state == ThreadState.Runing);
            thread_state = ThreadState.Stoped;
        }

        /// <summary>
        /// Runs on the serial port's event thread. A frame is complete at rx_count + 8 bytes: one
        /// start byte, four header bytes, one length byte, the payload and two CRC bytes. A 3-byte
        /// payload therefore ends at index 11, and the largest length, 255, needs 263 bytes of the
        /// 1024-byte buffer.
        /// </summary>
        private void ReceivedHandler(Object sender, SerialDataReceivedEventArgs e)
        {
            int bytes_count = serial_port.BytesToRead;
            int data;
            for (int i = 0; i < bytes_count; i++)
            {
                data = serial_port.ReadByte();
                switch (rx_state)
                {
                    case 0:
                        if (data == 0xFC)
                        {
                            rx_buffer[rx_index++] = (byte)data;
                            rx_state = 1;
                        }
                        break;
                    case 1:
                        if (rx_index == 5)
                            rx_count = data;
                        rx_buffer[rx_index++] = (byte)data;
                        rx_state = 1;
                        // An rx_count left over from the previous frame is harmless: it is
                        // overwritten at index 5, before rx_index can reach rx_count + 8, which is
                        // at least 8.
                        if (rx_count != -1 && rx_index == rx_count + 8)
                        {
                            DataHandler(rx_buffer);
                            rx_index = 0;
                            rx_state = 0;
                        }
                        break;
                    default:
                        break;

                }
            }
        }

        private void DataHandler(byte[] data_buffer)
        {
            // The header is bytes 1 to 4, and the payload starts at byte 6 with the length from
            // byte 5.
            string header = Encoding.Default.GetString(data_buffer).Substring(1, 4);
            string data = Encoding.Default.GetString(data_buffer).Substring(6, data_buffer[5]);
            switch (header)
            {
                case "ANS#":
                    if (request_active != null && request_active.handler != null && data.StartsWith(request_active.command))
                    {
                        // Skips the command and two separator characters, e.g. command "VOLT" and
                        // data "VOLT?:12" yield "12" with AnswerType.Get; "=:" gives Set and
                        // anything else Ok. Setting Complete releases the worker's wait loop.
                        request_active.handler(data.Substring(request_active.command.Length + 2).Trim(), data.Contains("?:") ? AnswerType.Get : data.Contains("=:") ? AnswerType.Set : AnswerType.Ok);
                        request_active.state = SerialRequest.RequestState.Complete;
                    }
                    break;
                case "EVE#":
                    if(data.Contains("::"))
                        event_handler(data, AnswerType.Event);
                    else
                        event_handler(data, AnswerType.Ok);
                    break;
                case "ERR#":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Processes length bytes starting at start; the worker sends the low byte of the result
        /// first.
        /// </summary>
        private static ushort CalcCRC16(IList<byte> input, int start, int length)
        {
            int temp;
            ushort crc = 0xFFFF;
            for (int index = start; index < start + length; index++)
            {
                temp = crc & 0xFF00;
                crc = (ushort)(temp + ((crc & 0xFF) ^ input[index]));
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x01) > 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc = (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        public void AddRequest(SerialRequest request)
        {
            connection_queue.Enqueue(request);
        }

    }
}
