/*
 * Runs Modbus reads and writes on one background worker thread, over either a serial port or TCP.
 * Callers enqueue requests and the worker runs them in order. For reads, the worker hands the
 * returned registers to the caller's callback. For writes, it hands the raw reply bytes to an
 * internal error check. Connect must succeed before requests are added, because it creates the
 * queue and starts the worker. Disconnect stops the worker before it drops the queue and the
 * client. When a request fails, every request still waiting in the queue is discarded.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using EasyModbus;
using System.Threading;

namespace PC4NB2Config
{
    public class ModbusProvider
    {
        private ModbusClient modbus_client = null;
        private Thread modbus_io_thread = null;
        private Queue modbus_io_queue = null;

        /// <summary>
        /// Cross-thread handshake: Disconnect clears thread_runing to ask the worker to stop, and
        /// the worker sets thread_stoped as its very last step. Both are volatile so each thread
        /// sees the other's write.
        /// </summary>
        private volatile bool thread_runing = true;
        private volatile bool thread_stoped = false;

        /// <summary>
        /// Only configures the client for Modbus RTU; no port is opened until Connect.
        /// </summary>
        public ModbusProvider(byte slave_address, string serial_port, int serial_baudrate, System.IO.Ports.Parity serial_parity, System.IO.Ports.StopBits serial_stopbits)
        {
            modbus_client = new ModbusClient(serial_port);
            modbus_client.UnitIdentifier = slave_address; //Slave address
            modbus_client.Baudrate = serial_baudrate;
            modbus_client.Parity = serial_parity;
            modbus_client.StopBits = serial_stopbits;
        }
        public ModbusProvider(byte slave_address, string ip_address, int ip_port)
        {
            modbus_client = new ModbusClient(ip_address, ip_port);    //Ip-Address and Port of Modbus-TCP-Server
            modbus_client.UnitIdentifier = slave_address; //Slave address
        }

        /// <summary>
        /// Returns false, leaving no worker running, if the client cannot connect within the
        /// one-second timeout. On success it builds a new queue and resets both flags, so a
        /// provider can be connected again after Disconnect.
        /// </summary>
        public bool Connect()
        {
            modbus_client.ConnectionTimeout = 1000;
            try
            {
                modbus_client.Connect();
            }
            catch
            {
                return false;
            }
            // Synchronized because requests are enqueued on the caller's thread and dequeued on
            // the worker thread.
            modbus_io_queue = Queue.Synchronized(new Queue());
            thread_runing = true;
            thread_stoped = false;
            modbus_io_thread = new Thread(ThreadModbusIOProc);
            modbus_io_thread.Start();
            return true;
        }

        public void Disconnect()
        {
            if (modbus_io_thread != null)
            {
                // Spins until the worker finishes its current request and leaves its loop, so the
                // queue and client are not nulled while the worker still uses them.
                thread_runing = false;
                while (thread_stoped == false) ;
                modbus_io_thread = null;
            }
            if (modbus_io_queue != null)
            {
                modbus_io_queue.Clear();
                modbus_io_queue = null;
            }
            if (modbus_client != null)
            {
                modbus_client.Disconnect();
                modbus_client = null;
            }
        }

        /// <summary>
        /// Read request whose failure calls proc_timeout instead of showing a message box. The
        /// queue is only non-null between a successful Connect and Disconnect, so requests must be
        /// added in that window.
        /// </summary>
        public void ModbusAddRequest(byte func_code, ushort reg_address, ushort reg_count, ModbusResponceProc proc, ModbusErrorTimeout proc_timeout)
        {
            ModbasParam param = new ModbasParam();
            ModbusRequest modbus_request = new ModbusRequest(func_code, reg_address, reg_count, proc, param, proc_timeout);
            modbus_io_queue.Enqueue(modbus_request);
        }
        /// <summary>
        /// Read request with a new empty parameter object and no timeout callback, so an error in a
        /// code other than 0x03 falls to the worker's outer catch and shows "Modbus Error".
        /// </summary>
        public void ModbusAddRequest(byte func_code, ushort reg_address, ushort reg_count, ModbusResponceProc proc)
        {
            ModbasParam param = new ModbasParam();
            ModbusRequest modbus_request = new ModbusRequest(func_code, reg_address, reg_count, proc, param);
            modbus_io_queue.Enqueue(modbus_request);
        }

        public void ModbusAddRequest(byte func_code, ushort reg_address, ushort reg_count, ModbusResponceProc proc, ModbasParam param)
        {
            ModbusRequest modbus_request = new ModbusRequest(func_code, reg_address, reg_count, proc, param);
            modbus_io_queue.Enqueue(modbus_request);
        }

        /// <summary>
        /// Writes a single value by wrapping it in a one-element array. The callback is always
        /// ModbusErrorHandling, and the param passed to it is null.
        /// </summary>
        public void ModbusAddRequest(byte func_code, ushort reg_address, int reg_value)
        {
            int[] val_array = new int[1] { reg_value };
            ModbusRequest modbus_request = new ModbusRequest(func_code, reg_address, val_array, new ModbusResponceProc(ModbusErrorHandling));
            modbus_io_queue.Enqueue(modbus_request);
        }
        public void ModbusAddRequest(byte func_code, ushort reg_address, int[] reg_value)
        {
            ModbusRequest modbus_request = new ModbusRequest(func_code, reg_address, reg_value, new ModbusResponceProc(ModbusErrorHandling));
            modbus_io_queue.Enqueue(modbus_request);
        }
        /// <summary>
        /// Polls the queue every 5 ms and runs one request per pass. Unknown function codes are
        /// dequeued and dropped without a callback.
        /// </summary>
        private void ThreadModbusIOProc()
        {
            do
            {
                if (modbus_io_queue.Count > 0)
                {
                    ModbusRequest request = (ModbusRequest)modbus_io_queue.Dequeue();
                    try
                    {
                        switch (request.func_code)
                        {
                            // Read errors and exceptions thrown by the callback are caught here.
                            // They clear the queue and call proc_timeout when one is set, but
                            // never reach the outer catch, so no message box is shown for 0x03.
                            case 0x03:
                                int[] data = null;
                                try
                                {
                                    data = modbus_client.ReadHoldingRegisters(request.reg_address, request.reg_count);
                                    request.proc.Invoke(data, request.param);
                                }
                                catch
                                {
                                    modbus_io_queue.Clear();
                                    if (request.proc_timeout != null)
                                        request.proc_timeout.Invoke();
                                }
                                break;
                            case 0x06:
                                modbus_client.WriteSingleRegister(request.reg_address, request.reg_value[0]);
                                // The callback gets the client's raw receive buffer widened to
                                // ints, not register values; ModbusErrorHandling inspects this.
                                request.proc.Invoke(ByteArrayToIntArray(modbus_client.receiveData), request.param);
                                break;
                            case 0x10:
                                modbus_client.WriteMultipleRegisters(request.reg_address, request.reg_value);
                                request.proc.Invoke(ByteArrayToIntArray(modbus_client.receiveData), request.param);
                                break;
                            // Touches no bus: calls the callback with four zero values, so it runs
                            // only after every request queued before it has finished.
                            case 0xFF:
                                int[] data_empty = new int[4];
                                request.proc.Invoke(data_empty, request.param);
                                break;
                        }
                    }
                    catch
                    {
                        // Dropping the remaining requests stops later requests from running after
                        // a failed one; without a timeout callback the error is shown on the first
                        // open form's UI thread.
                        modbus_io_queue.Clear();
                        if (request.proc_timeout != null)
                            request.proc_timeout.Invoke();
                        else
                            Application.OpenForms[0].BeginInvoke(new MethodInvoker(() => MessageBox.Show("Modbus Error")));
                    }
                }
                Thread.Sleep(5);
            } while (thread_runing);
            thread_stoped = true;
        }
        /// <summary>
        /// Widens each byte unchanged so the raw buffer fits the int[] callback signature, e.g.
        /// {0x01, 0x86} becomes {1, 134}.
        /// </summary>
        private int[] ByteArrayToIntArray(byte[] data)
        {
            int[] res = new int[data.Length];
            for (int i=0; i<data.Length; i++)
            {
                res[i] = data[i];
            }
            return res;
        }
        /// <summary>
        /// Treats bit 0x80 in the second received byte as an error flag, e.g. 0x86 sets it and 0x06
        /// does not. The message box is marshalled to the first open form with BeginInvoke because
        /// this runs on the worker thread.
        /// </summary>
        private void ModbusErrorHandling(int[] data, ModbasParam param)
        {
            if ((data[1] & 0x80) == 0x80)
            {
                Application.OpenForms[0].BeginInvoke(new MethodInvoker(() => MessageBox.Show("Modbus Error")));
            }
        }
    }

    /// <summary>
    /// One queued operation. Reads use reg_count and writes use reg_value. proc_timeout stays null
    /// unless the six-argument constructor is used.
    /// </summary>
    public class ModbusRequest
    {
        public byte func_code;
        public ushort reg_address;
        public ushort reg_count;
        public int[] reg_value;
        public ModbusResponceProc proc;
        public ModbasParam param;
        public ModbusErrorTimeout proc_timeout = null;

        public ModbusRequest()
        {}
        public ModbusRequest(byte func_code, ushort reg_address, ushort reg_count, ModbusResponceProc proc, ModbasParam param)
        {
            this.func_code = func_code;
            this.reg_address = reg_address;
            this.reg_count = reg_count;
            this.proc = proc;
            this.param = param;
        }
        public ModbusRequest(byte func_code, ushort reg_address, ushort reg_count, ModbusResponceProc proc, ModbasParam param, ModbusErrorTimeout proc_timeout)
        {
            this.func_code = func_code;
            this.reg_address = reg_address;
            this.reg_count = reg_count;
            this.proc = proc;
            this.param = param;
            this.proc_timeout = proc_timeout;
        }

        public ModbusRequest(byte func_code, ushort reg_address, int[] reg_value, ModbusResponceProc proc)
        {
            this.func_code = func_code;
            this.reg_address = reg_address;
            this.reg_value = reg_value;
            this.proc = proc;
        }


    }

    /// <summary>
    /// Callback types invoked on the worker thread, so UI code inside them must marshal to the UI
    /// thread itself.
    /// </summary>
    public delegate void ModbusResponceProc(int[] data, ModbasParam param);
    public delegate void ModbusErrorTimeout();

    public class ModbasParam
    {
    }



}
