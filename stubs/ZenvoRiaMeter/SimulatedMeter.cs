// Stand-in for the portable appliance tester at the other end of ZenvoRia's serial line (the
// device is not on these machines): a simulated meter that answers each request it is sent.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ZenvoRiaMeter
{
    /// <summary>
    /// STAND-IN for the portable appliance tester at the other end of the serial line (the device
    /// is not on these machines). It is the byte stream the link reads and writes: each request is
    /// answered from its content and the meter's own state (mode, calibration date, error number,
    /// mains voltage, the prepared measurement and its progress), with values computed from the
    /// settings sent and from the simulated appliance under test. Frames follow the format in the
    /// README (command byte, parameters, CRC-16/CCITT-FALSE high byte first). Bytes that are not a
    /// meter command go to a simulated external adapter, which echoes them after 0x41 and their count.
    /// </summary>
    public class SimulatedMeter : Stream
    {
        private const byte Ack = 0x06, NotAck = 0x21;
        private const int RCDIEC = 11;
        private readonly object _lock = new object();
        private readonly List<byte> _output = new List<byte>();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private bool _isClosed;

        private int _type;
        private byte[] _prepared;
        private long _preparedAt, _startedAt, _lastStatusAt = -1000;
        private bool _isRunning, _wasCheckRead;
        private Timer _runningStatusTimer, _resultTimer;

        /// <summary>0 Default, 1 Locked1 (the mode that takes a calibration date).</summary>
        public int Mode { get; private set; }
        public DateTime CalibrationDate { get; private set; }
        /// <summary>15 is no error; any other value is reported in each status and refuses preparing.</summary>
        public int ErrorNumber { get; set; } = 15;
        public double MainsVoltage { get; set; } = 230;
        public int SerialNumber { get; set; } = 815001;

        // The appliance under test
        public double PEResistance { get; set; } = 0.12;
        public double InsulationResistance { get; set; } = 1e6;
        public double TouchResistance { get; set; } = 2e6;
        /// <summary>Trip current of the RCD as a share of its rated current, and its trip time in ms.</summary>
        public double RCDTripRatio { get; set; } = 0.7;
        public int RCDTripTime { get; set; } = 24;

        // Faults on the line
        /// <summary>The meter answers nothing (unplugged).</summary>
        public bool IsSilent { get; set; }
        /// <summary>The next reply arrives with its last byte damaged.</summary>
        public bool CorruptNextReply { get; set; }

        private long Now { get { return _clock.ElapsedMilliseconds; } }

        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] frame = new byte[count];
            Array.Copy(buffer, offset, frame, 0, count);
            lock (_lock)
            {
                if (!IsSilent)
                    Send(Answer(frame));
            }
        }

        private byte[] Answer(byte[] f)
        {
            if (Crc(f, f.Length) != 0 || f.Length < 3)
                return Adapter(f);
            switch ((char)f[0])
            {
                case 'S': return Status();
                case 'V': return Frame(0x56, 2, 1, 4, (byte)(SerialNumber >> 24), (byte)(SerialNumber >> 16), (byte)(SerialNumber >> 8), (byte)SerialNumber);
                case 'M':
                    if (_type != 0 || f[1] > 1) return Frame(NotAck);
                    Mode = f[1];
                    return Frame(Ack);
                case 'D':
                    if (Mode != 1) return Frame(NotAck);
                    try { CalibrationDate = new DateTime(2000 + f[1], f[2], f[3], f[4], f[5], 0); }
                    catch (ArgumentException) { return Frame(NotAck); }
                    return Frame(Ack);
                case 'P': return Prepare(f);
                case 'G': return Start();
                case 'R': return Read();
                case 'H':
                    StopRunning();
                    return Frame(Ack);
                default: return Adapter(f);
            }
        }

        private byte[] Adapter(byte[] f)
        {
            byte[] reply = new byte[f.Length + 2];
            reply[0] = 0x41;
            reply[1] = (byte)f.Length;
            f.CopyTo(reply, 2);
            return reply;
        }

        private int ProcessStatus()
        {
            if (_type == 0)
                return MainsCheck() == 0 ? 14 : 1;
            if (_type != RCDIEC)
                return _isRunning ? 5 : 4;
            if (Now - _preparedAt < 300)
                return 2;
            return _wasCheckRead && MainsCheck() == 0 ? 4 : 3;
        }

        /// <summary>The check of the object before an RCD test: 0 when the mains voltage is valid, 2 (ULN invalid) when not.</summary>
        private int MainsCheck()
        {
            return MainsVoltage >= 195 && MainsVoltage <= 253 ? 0 : 2;
        }

        private byte[] Status()
        {
            // An idle meter has new monitor values every 200 ms; a prepared RCD test has a new
            // check result until it is read.
            int process = ProcessStatus();
            bool isNew = _type == 0 ? Now - _lastStatusAt >= 200 : process == 3 && !_wasCheckRead;
            _lastStatusAt = Now;
            return Frame(0x53, (byte)ErrorNumber, (byte)_type, (byte)process, (byte)(isNew ? 1 : 0));
        }

        private byte[] Prepare(byte[] f)
        {
            int type = f[1], value = (f[4] << 8) | f[5];
            bool isValid = ErrorNumber == 15 && !_isRunning &&
                (type == RCDIEC && value > 0 || type == 1 && f[2] >= 1 && f[2] <= 3 || type == 4 || type == 5);
            if (!isValid)
                return Frame(NotAck);
            _type = type;
            _prepared = f;
            _preparedAt = Now;
            _wasCheckRead = false;
            return Frame(Ack);
        }

        private byte[] Start()
        {
            if (_type == 0 || _type == RCDIEC && ProcessStatus() != 4)
                return Frame(NotAck);
            _isRunning = true;
            _startedAt = Now;
            if (_type == RCDIEC)
            {
                if (_prepared[2] == 1)
                    StopRunning(); // CleanUp: the test runs and leaves no values
                else
                    RunRCDTest();
            }
            return Frame(Ack);
        }

        private void RunRCDTest()
        {
            int ratedCurrent = (_prepared[4] << 8) | _prepared[5];
            int tripCurrent = (int)Math.Round(ratedCurrent * 10 * RCDTripRatio); // in 0.1 mA
            int tripTime = RCDTripTime + 2 * _prepared[3]; // starting at 180° trips a little later
            byte[] result = new byte[24];
            result[0] = 0x49;
            Put(result, 1, tripCurrent);
            Put(result, 5, tripTime);
            Put(result, 9, ratedCurrent);
            result[13] = _prepared[3];
            result[14] = _prepared[2];
            _runningStatusTimer = new Timer(state => { lock (_lock) { if (_isRunning) Send(Frame(0x73, 15)); } }, null, 100, Timeout.Infinite);
            _resultTimer = new Timer(state => { lock (_lock) { if (_isRunning) { Send(Frame(result)); StopRunning(); } } }, null, 150 + tripTime, Timeout.Infinite);
        }

        private byte[] Read()
        {
            if (_type == RCDIEC)
            {
                _wasCheckRead = true;
                byte[] check = new byte[] { 0x52, RCDIEC, (byte)MainsCheck(), 0, 0, 0, 0 };
                Put(check, 3, (int)MainsVoltage);
                return Frame(check);
            }
            if (!_isRunning)
                return Frame(NotAck);

            int time = (_prepared[4] << 8) | _prepared[5];
            bool isFinished = Now - _startedAt >= time * 1000L;
            double value;
            if (_type == 1)
            {
                double current = new[] { 0, 0.2, 10, 25 }[_prepared[2]];
                double lead = _prepared[3] == 1 ? 0.02 : 0; // a three-point probe adds its lead
                value = (PEResistance + lead) * (1 + 0.002 * current) * 1000; // mΩ, warming with the current
            }
            else
            {
                value = MainsVoltage / (_type == 4 ? InsulationResistance : TouchResistance) * 1e6; // µA
            }
            byte[] reply = new byte[] { 0x52, (byte)_type, (byte)(isFinished ? 1 : 0), 0, 0, 0, 0 };
            Put(reply, 3, (int)Math.Round(value));
            return Frame(reply);
        }

        private void StopRunning()
        {
            _isRunning = false;
            _type = 0;
        }

        private static void Put(byte[] data, int index, int value)
        {
            data[index] = (byte)(value >> 24);
            data[index + 1] = (byte)(value >> 16);
            data[index + 2] = (byte)(value >> 8);
            data[index + 3] = (byte)value;
        }

        private static byte[] Frame(params byte[] body)
        {
            byte[] frame = new byte[body.Length + 2];
            body.CopyTo(frame, 0);
            ushort crc = Crc(body, body.Length);
            frame[body.Length] = (byte)(crc >> 8);
            frame[body.Length + 1] = (byte)crc;
            return frame;
        }

        /// <summary>CRC-16/CCITT-FALSE: polynomial 0x1021, start 0xFFFF.</summary>
        private static ushort Crc(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }

        private void Send(byte[] reply)
        {
            if (CorruptNextReply)
            {
                CorruptNextReply = false;
                reply[reply.Length - 1] ^= 0xFF;
            }
            _output.AddRange(reply);
            Monitor.PulseAll(_lock);
        }

        /// <summary>Blocks until the meter has sent something; returns 0 once closed.</summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (_lock)
            {
                while (_output.Count == 0 && !_isClosed)
                    Monitor.Wait(_lock);
                int n = Math.Min(count, _output.Count);
                _output.CopyTo(0, buffer, offset, n);
                _output.RemoveRange(0, n);
                return n;
            }
        }

        protected override void Dispose(bool disposing)
        {
            lock (_lock)
            {
                _isClosed = true;
                Monitor.PulseAll(_lock);
            }
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
