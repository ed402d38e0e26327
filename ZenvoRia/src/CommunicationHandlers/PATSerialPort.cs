/*
 * The caller's thread, the reader thread and each timeout timer share one pending request and its
 * partly built reply, and all of them touch that state only under one lock. Every send replaces
 * the pending request and arms a fresh timer tied to that request. A reply ends when its CRC is
 * checked, when the timeout fires, or when ClearQueues or Dispose runs. Finished frames and errors
 * are raised only after the lock is released, so handlers may send the next request at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.MessageFrames;
using ZenvoRia.MessageFrames.ReceivedFrames;
using ZenvoRia.MessageFrames.SendFrames;

namespace ZenvoRia.CommunicationHandlers
{
    /// <summary>
    /// The serial link to the meter. Sends one request at a time and puts its reply together in a
    /// FixedLengthFrame whose length follows from the request's FrameType; a NOT_ACK ends it at its
    /// third byte. Bytes that come while no fixed reply is awaited (external adapter, RCD data stream)
    /// are handed on as VariableLength frames. Reads on a thread of its own, since Mono never raises
    /// SerialPort.DataReceived.
    /// </summary>
    internal class PATSerialPort : ISerialPort
    {
        /// <summary>
        /// Guards _pending, _frame and _timeoutTimer.
        /// </summary>
        private readonly object _lock = new object();
        private readonly SerialPort _port;
        private Stream _stream;
        private SendFrameHandler _pending;
        private IReceivedDataFrame _frame;
        private TimerHandler _timeoutTimer;
        /// <summary>
        /// Volatile so that ReadLoop sees Dispose's flag without taking the lock.
        /// </summary>
        private volatile bool _isClosed;

        /// <summary>
        /// Opens the port from the settings' strings (e.g. "COM3" or "/dev/ttyUSB0", "115200", "None", "8", "One").
        /// </summary>
        internal PATSerialPort(DataLinkSettings settings)
        {
            // A bad string makes int.Parse or Enum.Parse throw here, and so does a port that fails
            // to open. Enum.Parse ignores case, so "none" works as well as "None".
            _port = new SerialPort(settings.PortName, int.Parse(settings.BaudRate), (Parity)Enum.Parse(typeof(Parity), settings.Parity, true),
                int.Parse(settings.DataBits), (StopBits)Enum.Parse(typeof(StopBits), settings.StopBits, true));
            // A short read timeout makes ReadLoop wake up regularly and recheck _isClosed.
            _port.ReadTimeout = 100;
            _port.Open();
            BeginReading(_port.BaseStream);
        }

        /// <summary>
        /// Runs the link over any byte stream, e.g. a simulated meter.
        /// </summary>
        internal PATSerialPort(Stream stream)
        {
            // _port stays null here, so Dispose disposes the stream and ClearQueues skips
            // DiscardInBuffer.
            BeginReading(stream);
        }

        public event EventHandler<PATSerialPortFrameEventArgs> DataFrameReceived;
        public event EventHandler<PATSerialPortErrorEventArgs> ErrorOccurred;
        public Action TimeoutAction { get; set; }
        public Action CRCInvalidAction { get; set; }
        /// <summary>
        /// Read once per send, so a change takes effect from the next request.
        /// </summary>
        public int PossibleTimeout { get; set; } = 500;

        private void BeginReading(Stream stream)
        {
            _stream = stream;
            new Thread(ReadLoop) { IsBackground = true, Name = "PATSerialPort reader" }.Start();
        }

        /// <summary>
        /// Length of the reply to each request type; every other request is answered by a 3-byte ACK.
        /// </summary>
        private static int ReplyLength(FrameType type)
        {
            switch (type)
            {
                case FrameType.Status: return 7;
                case FrameType.Version: return 10;
                case FrameType.ReadMeasurement: return 9;
                default: return 3;
            }
        }

        public void SendMessageFrame(SendFrameHandler handler)
        {
            lock (_lock)
            {
                // The request is recorded before any byte is written, so a quick reply already
                // finds it. Clearing _frame drops any half-built reply to an earlier request.
                _pending = handler;
                _frame = null;
                if (_timeoutTimer != null)
                    _timeoutTimer.Reset();
                TimerHandler timer = new TimerHandler(PossibleTimeout, -1);
                // The handler is captured so that OnTimeout can tell whether this request is still
                // the pending one.
                timer.TimerElapsed += (sender, e) => OnTimeout(handler);
                _timeoutTimer = timer;
                timer.Start();
            }
            try
            {
                // Written outside the lock so the reader thread can take in the reply meanwhile.
                _stream.Write(handler.DataFrame.Data, 0, handler.DataFrame.Length);
            }
            catch (Exception)
            {
                // Clearing _pending also makes this request's timeout return early, so only
                // SendingError is reported.
                ClearQueues();
                RaiseError(PATSerialPortErrorEventArgs.PATSerialPortErrorType.SendingError);
            }
        }

        public void ClearQueues()
        {
            lock (_lock)
            {
                _pending = null;
                _frame = null;
                if (_timeoutTimer != null)
                    _timeoutTimer.Reset();
            }
            if (_port != null && _port.IsOpen)
                _port.DiscardInBuffer();
        }

        private void OnTimeout(SendFrameHandler handler)
        {
            lock (_lock)
            {
                // A timer that belongs to a request which was answered, replaced or cleared does
                // nothing.
                if (_pending != handler)
                    return;
                _pending = null;
                _frame = null;
            }
            // Called after the lock is released.
            if (TimeoutAction != null)
                TimeoutAction();
            else
                RaiseError(PATSerialPortErrorEventArgs.PATSerialPortErrorType.MeterIsNotResponding);
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[256];
            while (!_isClosed)
            {
                int count;
                try
                {
                    count = _stream.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // An exception raised after Dispose has set _isClosed is not reported.
                    if (!_isClosed)
                        RaiseError(PATSerialPortErrorEventArgs.PATSerialPortErrorType.SerialPortError);
                    return;
                }
                // A zero count means the end of the stream, and the thread ends without raising an
                // error.
                if (count == 0)
                    return;
                OnBytesReceived(buffer, count);
            }
        }

        private void OnBytesReceived(byte[] buffer, int count)
        {
            // Frames are collected under the lock and raised after it is released.
            List<PATSerialPortFrameEventArgs> frames = new List<PATSerialPortFrameEventArgs>();
            bool isCRCInvalid = false;
            lock (_lock)
            {
                // Bytes left in the chunk after a CRC failure are dropped.
                for (int i = 0; i < count && !isCRCInvalid; i++)
                {
                    // Example: with nothing pending, a 5-byte chunk becomes one 5-byte
                    // VariableLength frame. With a VariableLength request pending, its reply ends
                    // with the first chunk that arrives.
                    if (_pending == null || _pending.FrameType == FrameType.VariableLength)
                    {
                        // The rest of the chunk is one frame of whatever length it has.
                        VariableLengthFrame variable = new VariableLengthFrame(count - i);
                        // This loop shares i with the outer loop, and the break below ends the
                        // outer loop too.
                        for (; i < count; i++)
                            variable.AddByte(buffer[i]);
                        frames.Add(new PATSerialPortFrameEventArgs(variable.Data, FrameType.VariableLength));
                        _pending = null;
                        _timeoutTimer?.Reset();
                        break;
                    }

                    if (_frame == null)
                        _frame = new FixedLengthFrame(ReplyLength(_pending.FrameType));
                    _frame.AddByte(buffer[i]);
                    // A NOT_ACK ends the reply early. For example, a Version reply flagged as
                    // NOT_ACK at its third byte is finished there, even though 10 bytes were
                    // expected.
                    if (!_frame.IsNotAcknowledge && !_frame.IsDataFrameComplete)
                        continue;

                    _timeoutTimer.Reset();
                    if (_frame.IsFrameCRCCorrect)
                    {
                        byte[] data = _frame.Data;
                        // The buffer was sized for the full reply, so it is cut down to the 3
                        // bytes of the NOT_ACK.
                        if (_frame.IsNotAcknowledge)
                            Array.Resize(ref data, 3);
                        frames.Add(new PATSerialPortFrameEventArgs(data, _pending.FrameType));
                    }
                    else
                    {
                        isCRCInvalid = true;
                    }
                    // Once a reply is complete, any further bytes in the chunk arrive with nothing
                    // pending and become a VariableLength frame.
                    _pending = null;
                    _frame = null;
                }
            }

            foreach (PATSerialPortFrameEventArgs frame in frames)
                DataFrameReceived?.Invoke(this, frame);
            // Frames that completed earlier in the chunk are delivered before the CRC failure is
            // handled.
            if (isCRCInvalid)
            {
                if (CRCInvalidAction != null)
                    CRCInvalidAction();
                else
                    RaiseError(PATSerialPortErrorEventArgs.PATSerialPortErrorType.CRCIsNotCorrect);
            }
        }

        private void RaiseError(PATSerialPortErrorEventArgs.PATSerialPortErrorType errorType)
        {
            ErrorOccurred?.Invoke(this, new PATSerialPortErrorEventArgs(errorType));
        }

        public void Dispose()
        {
            _isClosed = true;
            // Clears the pending request so that a timer firing later returns early.
            ClearQueues();
            if (_port != null)
                _port.Close();
            else
                _stream.Dispose();
        }
    }
}
