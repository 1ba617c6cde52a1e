// DeviceStandIn: a stand-in for the metering chip, serving EMC_DEVICE_TORVAVO's protocol on a
// pseudo-terminal for tests and tries. It is not the device's firmware: it keeps a register
// memory and answers the requests the program sends, nothing more.
// Usage: mono DeviceStandIn.exe <port path>   (the device end of a socat pty pair)
using System;
using System.IO;
using System.Threading;

namespace DeviceStandIn
{
    class Program
    {
        const byte START_CODE = 0xA5;
        const byte FAULT_CODE = 0xA0;
        const byte ACKNO_CODE = 0xAA;
        const byte AUTO_FULL_CODE = 0xA4;
        const byte AUTO_PMBUS_CODE = 0xA5;

        static readonly byte[] NoData = new byte[0];
        static readonly object sync = new object();

        static Stream input;
        static Stream output;
        static byte[] inBuf = new byte[256];
        static int inPos, inCount;

        static byte[] memory = new byte[65536];
        static byte[] saved = new byte[65536];
        static byte address = 0x01;
        static int autoMode;       // 0 off, 1 full (0xA4 frames), 3 linear (0xA5 frames)
        static int accumInterval;
        static int minMaxMode;
        static bool relay;
        static bool bootLoader;

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono DeviceStandIn.exe <port path>");
                return 2;
            }
            input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Console.WriteLine("DeviceStandIn serving " + args[0]);

            Thread reporter = new Thread(AutoReport);
            reporter.IsBackground = true;
            reporter.Start();
            try
            {
                while (true)
                {
                    if (bootLoader)
                    {
                        ServeHexRecord();
                    }
                    else
                    {
                        ServeRequest();
                    }
                }
            }
            catch (IOException e)
            {
                Console.WriteLine("DeviceStandIn: port closed (" + e.Message + ")");
                return 0;
            }
        }

        static byte Next()
        {
            if (inPos == inCount)
            {
                inCount = input.Read(inBuf, 0, inBuf.Length);
                inPos = 0;
                if (inCount <= 0)
                {
                    throw new EndOfStreamException();
                }
            }
            return inBuf[inPos++];
        }

        // Writes code, length, payload and the checksum that makes the frame sum to 0, in one go.
        static void Send(byte code, byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 3];
            frame[0] = code;
            frame[1] = (byte)payload.Length;
            Array.Copy(payload, 0, frame, 2, payload.Length);
            byte sum = 0;
            for (int i = 0; i < frame.Length - 1; i++)
            {
                sum += frame[i];
            }
            frame[frame.Length - 1] = (byte)(0 - sum);
            lock (sync)
            {
                output.Write(frame, 0, frame.Length);
                output.Flush();
            }
        }

        static void ServeRequest()
        {
            if (Next() != START_CODE)
            {
                return; // not the start of a frame: dropped
            }
            byte code = Next();
            byte sum = (byte)(START_CODE + code);
            bool addressed = (code & 0x80) != 0; // multi-point; E0 and E1 always have this bit
            byte target = 0xFF;
            if (addressed)
            {
                target = Next();
                sum += target;
            }
            byte length = Next();
            sum += length;
            byte[] payload = new byte[length];
            for (int i = 0; i < length; i++)
            {
                payload[i] = Next();
                sum += payload[i];
            }
            sum += Next();
            lock (sync)
            {
                if (addressed && target != address && target != 0xFF)
                {
                    return; // for another device
                }
                if (sum != 0)
                {
                    Send(FAULT_CODE, NoData);
                    return;
                }
                byte command = (code == 0xE0 || code == 0xE1) ? code : (byte)(code & 0x7F);
                byte[] reply = Handle(command, payload);
                Send(reply == null ? FAULT_CODE : ACKNO_CODE, reply ?? NoData);
                if (command == 0x65 && reply != null)
                {
                    bootLoader = true;
                    autoMode = 0;
                }
            }
        }

        // Returns the ACK payload, or null for a FAULT.
        static byte[] Handle(byte command, byte[] p)
        {
            int n = p.Length;
            switch (command)
            {
                case 0x00: // read: aH aL width
                    if (n != 3 || !GoodWidth(p[2]) || Addr(p) + p[2] > memory.Length)
                    {
                        return null;
                    }
                    byte[] data = new byte[p[2]];
                    Array.Copy(memory, Addr(p), data, 0, data.Length);
                    return data;
                case 0x10: // write: aH aL width data[width]
                    if (n < 3 || !GoodWidth(p[2]) || n != 3 + p[2] || Addr(p) + p[2] > memory.Length)
                    {
                        return null;
                    }
                    Array.Copy(p, 3, memory, Addr(p), p[2]);
                    return NoData;
                case 0x62: // reset
                    if (n != 0) return null;
                    autoMode = 0;
                    return NoData;
                case 0x64: // version
                    return n == 0 ? new byte[] { 0x01, 0x00 } : null;
                case 0x65: // boot loader: entered after the ACK is sent
                    return n == 0 ? NoData : null;
                case 0x66: // update flash
                    return n == 1 ? NoData : null;
                case 0x68: // calibrate
                    return n == 2 ? NoData : null;
                case 0x69: // accumulation interval
                    if (n != 1) return null;
                    accumInterval = p[0];
                    return NoData;
                case 0x6A: // auto reporting: 0 off, 1 full, 3 linear
                    if (n != 1 || (p[0] != 0 && p[0] != 1 && p[0] != 3)) return null;
                    autoMode = p[0];
                    return NoData;
                case 0x6B: // clear accumulators (energy registers of the 6613 map)
                    if (n != 0) return null;
                    Array.Clear(memory, 0x530, 0x570 - 0x530);
                    Array.Clear(memory, 0x440, 0x450 - 0x440);
                    return NoData;
                case 0x6C: // save EEPROM
                    if (n != 0) return null;
                    Array.Copy(memory, saved, memory.Length);
                    return NoData;
                case 0x6D: // restore EEPROM
                    if (n != 0) return null;
                    Array.Copy(saved, memory, memory.Length);
                    return NoData;
                case 0x6E: // min-max: 0 stop, 1 start, 2 reset
                    if (n != 1 || p[0] > 2) return null;
                    minMaxMode = p[0];
                    if (p[0] == 2)
                    {
                        Array.Clear(memory, 0x22E, 0x27E - 0x22E);
                    }
                    return NoData;
                case 0x6F: // relay
                    if (n != 0) return null;
                    relay = !relay;
                    return NoData;
                case 0xE0: // read device address
                    return n == 0 ? new byte[] { address } : null;
                case 0xE1: // write device address
                    if (n != 1) return null;
                    address = p[0];
                    return NoData;
                default:
                    return null;
            }
        }

        static bool GoodWidth(byte w)
        {
            return w == 1 || w == 2 || w == 3 || w == 4 || w == 8;
        }

        static int Addr(byte[] p)
        {
            return (p[0] << 8) | p[1];
        }

        // While auto reporting is on: one frame every 200 ms with V1, I1, P1, Q1, S1 (4 bytes each).
        static void AutoReport()
        {
            int[] registers = { 0x50C, 0x504, 0x518, 0x528, 0x520 };
            while (true)
            {
                Thread.Sleep(200);
                lock (sync)
                {
                    if (autoMode == 0 || bootLoader)
                    {
                        continue;
                    }
                    byte[] payload = new byte[registers.Length * 4];
                    for (int i = 0; i < registers.Length; i++)
                    {
                        Array.Copy(memory, registers[i], payload, i * 4, 4);
                    }
                    try
                    {
                        Send(autoMode == 1 ? AUTO_FULL_CODE : AUTO_PMBUS_CODE, payload);
                    }
                    catch (IOException)
                    {
                        return;
                    }
                }
            }
        }

        // Boot loader: skip to ':', read one Intel HEX record, answer 'P' if good, 'R' if not.
        static void ServeHexRecord()
        {
            while (Next() != ':')
            {
            }
            int count = HexByte();
            byte sum = (byte)count;
            byte type = 0;
            bool good = count >= 0;
            for (int i = 0; good && i < count + 4; i++) // address (2), type, data, checksum
            {
                int b = HexByte();
                good = b >= 0;
                sum += (byte)b;
                if (i == 2)
                {
                    type = (byte)b;
                }
            }
            good = good && sum == 0;
            lock (sync)
            {
                output.WriteByte((byte)(good ? 'P' : 'R'));
                output.Flush();
                if (good && type == 0x01)
                {
                    bootLoader = false;
                }
            }
        }

        // Two hex digits as a byte, or -1 if either is not a hex digit.
        static int HexByte()
        {
            int hi = HexDigit(Next());
            if (hi < 0)
            {
                return -1;
            }
            int lo = HexDigit(Next());
            return lo < 0 ? -1 : (hi << 4) | lo;
        }

        static int HexDigit(byte c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            return -1;
        }
    }
}
