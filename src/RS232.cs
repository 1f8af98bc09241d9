/*
 * Wraps a serial port and gathers each incoming byte into one fixed-size receive buffer that
 * callers read directly. Bytes arrive through the port's DataReceived event, or on Mono through a
 * background thread that polls the open port every 5 ms; both paths append under one shared lock.
 * Callers configure the port with InitChannel before opening it with OpenChannel, then send with
 * SendChannelData and read with GetBuffer or the fixed-offset byte getters. Closing resets the
 * status and zeroes the buffer, and every failure is swallowed rather than thrown.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace BrineRex
{
    internal sealed class RS232 : IDisposable
    {
		/// <summary>
		/// Capacity comes from Cache, and ClearBuffer uses the same constant, so the two sizes stay
		/// in step.
		/// </summary>
		private static readonly int BUFFERSIZE = Cache.BUFFER_SIZE;
		private SerialPort _commPort = new SerialPort();
		private string _channelStatus;
		private byte[] _receiveBuffer = new byte[BUFFERSIZE];
		/// <summary>
		/// Head is set only to zero in this class, so the count of stored bytes is simply the tail.
		/// </summary>
		private int _receiveBufferHead;
		private int _receiveBufferTail;

		volatile object threadLock = new object();

		internal RS232()
		{
            _commPort.DataReceived += Event_DataReceived;
            _channelStatus = "Closed";
            _receiveBufferHead = 0;
            _receiveBufferTail = 0;
		}

        public void Dispose()
        {
            // Nulling the port after disposing it turns any second Dispose call into a no-op.
            if (_commPort != null)
            {
                CloseChannel();
                _commPort.Dispose();
                _commPort = null;
            }
        }

		private void AddToBuffer(byte theByte)
		{
            lock (threadLock)
            {
                try
                {
                    _receiveBuffer[_receiveBufferTail] = theByte;
                    _receiveBufferTail++;
                    // Once the tail reaches the last slot it stays there, so each further byte
                    // overwrites that slot. With a size of 4, the fifth byte replaces the fourth
                    // and the count stays at 3.
                    if (_receiveBufferTail > (BUFFERSIZE - 1))
                    {
                        _receiveBufferTail = BUFFERSIZE - 1;
                    }
                }
                catch
                {
                }
            }
		}

        internal void ClearBuffer()
        {
            lock (threadLock)
            {
                var x = 0;
                while (x < Cache.BUFFER_SIZE)
                {
                    _receiveBuffer[x] = 0;
                    x++;
                }
                _receiveBufferHead = 0;
                _receiveBufferTail = 0;
            }
        }

        internal int GetPacketSizeByte()
        {
            // Reads a fixed offset from the start of the array whether or not that many bytes have
            // arrived; unfilled slots read as 0 after a clear.
            return Convert.ToInt32(_receiveBuffer[2]);
        }

        internal int GetTransportByte()
        {
            return Convert.ToInt32(_receiveBuffer[10]);
        }

        #region Buffer Management

		internal int GetReceiveBufferCount()
		{
            lock (threadLock)
            {
                return _receiveBufferTail - _receiveBufferHead;
            }
		}

		internal byte[] GetBuffer()
		{
			var buffer= new byte[BUFFERSIZE];
            lock (threadLock)
            {
                try
                {
                    // This hands back the live internal array rather than a copy, so later
                    // arrivals and clears show through to the caller.
                    buffer = _receiveBuffer;
                }
                catch
                {
                }
                return buffer;
            }
		}
		#endregion

        #region Datareceive Event

        /// <summary>
        /// Drains the port one byte at a time until nothing is left. The poller also calls this,
        /// with null event arguments, which the method never reads.
        /// </summary>
        private void Event_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            var buffer = new byte[2];
            try
            {
                while (_commPort.BytesToRead > 0)
                {
                    _commPort.Read(buffer, 0, 1);
                    AddToBuffer(buffer[0]);
                }
            }
            catch
            {
            }
        }

        private void PollChannel()
        {
            var port = _commPort;
            while (port.IsOpen)
            {
                // One poller at a time, should a quick close and reopen leave an earlier one running.
                lock (threadLock)
                {
                    Event_DataReceived(port, null);
                }
                Thread.Sleep(5);
            }
        }
        #endregion

		internal void SendChannelData(byte[] thePacket, int theLength)
		{
            try
			{
				_commPort.Write(thePacket, 0, theLength);
			}
			catch
			{
			}
		}

		internal void CloseChannel()
		{
			try
			{
				if (_commPort != null && _commPort.IsOpen)
				{
					_commPort.Close();
				}
				// The status becomes "Closed" and the buffer is cleared even when the port was
				// never open.
				_channelStatus = "Closed";
                ClearBuffer();
			}
			catch
			{
			}
		}

		internal string ChannelStatus()
		{
			return _channelStatus;
		}

		private bool OpenChannelOnce(string channelName)
		{
			var ok = false;
			try
			{
				if (!_commPort.IsOpen)
				{
                    _commPort.PortName = channelName;
					_commPort.Open();
					_channelStatus = "Open";
					// Mono never raises DataReceived, so poll the port while it is open.
					if (Type.GetType("Mono.Runtime") != null)
						new Thread(PollChannel) { IsBackground = true }.Start();
					ok = true;
				}
				else
				{
					// A port that is already open counts as success without changing the port
					// name.
					ok = true;
				}
			}
			catch
			{
			}
			return ok;
		}

        internal bool OpenChannel(string channelName)
        {
            var ok = false;
            try
            {
                var open = true;
                var count = 0;
                while (open)
                {
                    // Allows three attempts with a one-second pause after each failure, so a port
                    // that never opens returns false after about three seconds.
                    if (count < 3)
                    {
                        ok = OpenChannelOnce(channelName);
                        if (ok)
                        {
                            open = false;
                        }
                        else
                        {
                            Thread.Sleep(1000);
                            count++;
                        }
                    }
                    else
                    {
                        open = false;
                    }
                }
            }
            catch
            {
            }
            return ok;
        }

		internal void InitChannel(string baudRate, string dataBits, string stopBits, string parity, string handshake)
		{
			try
			{
                // Settings apply only while the status is not "Open". Parsing stops at the first
                // bad value, which leaves the earlier settings already applied. Enum values are
                // parsed by name, such as "One" or "None".
                if (_channelStatus != "Open")
				{
					_commPort.BaudRate = int.Parse(baudRate);
					_commPort.DataBits = int.Parse(dataBits);
					_commPort.StopBits = (StopBits) Enum.Parse(typeof (StopBits), stopBits);
					_commPort.Parity = (Parity) Enum.Parse(typeof (Parity), parity);
					_commPort.Handshake = (Handshake) Enum.Parse(typeof (Handshake), handshake);
					_commPort.DtrEnable = true;
				}
            }
            catch
            {
            }
        }
    }
}
