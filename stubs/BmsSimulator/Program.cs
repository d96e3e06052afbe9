// Stand-in for the BMS, not the device itself: a Modbus RTU slave on a serial device path (one end of
// a virtual serial cable), written from ModbusRTU.cs and FemMain's frame builders. It keeps 65,536
// holding registers per slave address, answers 0x03, 0x06 and 0x10, reports the restart command and
// checks firmware upgrade frames. It prints a line for each write, restart and upgrade result.
//
//   mono BmsSimulator.exe DEVICE [REGISTER_FILE]
//
// REGISTER_FILE holds "address value" lines (decimal or 0x hex, values may be negative), loaded into
// every slave address at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BmsSimulator
{
    static class Program
    {
        static readonly ushort[] initial = new ushort[65536];
        static readonly Dictionary<byte, ushort[]> slaves = new Dictionary<byte, ushort[]>();
        static readonly byte[] restart = Encoding.ASCII.GetBytes("0x1300 reset");
        static readonly List<byte> firmware = new List<byte>();
        static DateTime lastData = DateTime.MinValue;
        static Stream port;

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: BmsSimulator DEVICE [REGISTER_FILE]");
                return 2;
            }
            if (args.Length > 1)
                foreach (string line in File.ReadAllLines(args[1]))
                {
                    string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length < 2 || parts[0].StartsWith("#")) continue;
                    initial[Number(parts[0])] = (ushort)Number(parts[1]);
                }
            port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            Console.WriteLine("BMS stand-in listening on " + args[0]);
            var buffer = new List<byte>();
            var chunk = new byte[512];
            int n;
            while ((n = port.Read(chunk, 0, chunk.Length)) > 0)
            {
                buffer.AddRange(chunk.Take(n));
                int used;
                while (buffer.Count > 0 && (used = Handle(buffer.ToArray())) != 0)
                    buffer.RemoveRange(0, used > 0 ? used : 1);
            }
            return 0;
        }

        static int Number(string text)
        {
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(text.Substring(2), 16) : int.Parse(text);
        }

        static ushort[] Registers(byte slave)
        {
            if (!slaves.TryGetValue(slave, out ushort[] regs))
                slaves[slave] = regs = (ushort[])initial.Clone();
            return regs;
        }

        /// <summary>Takes one frame from the start of f: bytes used, 0 when more must arrive, -1 to skip a byte.</summary>
        static int Handle(byte[] f)
        {
            if (f[0] == restart[0] && f.Length < restart.Length && restart.Take(f.Length).SequenceEqual(f)) return 0;
            if (f.Length >= restart.Length && restart.SequenceEqual(f.Take(restart.Length)))
            {
                Console.WriteLine("restart command received");
                return restart.Length;
            }
            if (f.Length < 5) return 0;
            if (f[0] == 0xD0 && f[1] == 0x80 && f[2] == 0x10)
                return f[3] == 0x00 ? DataFrame(f) : f[3] == 0x0C && f[4] == 0x08 ? EndFrame(f) : -1;

            int length = f[1] == 0x03 || f[1] == 0x06 ? 8 : f[1] == 0x10 ? 9 + f[6] : -1;
            if (length < 0) return -1;
            if (f.Length < length) return 0;
            if (!CrcOk(f, length)) return -1;
            byte slave = f[0];
            ushort[] regs = Registers(slave);
            int address = f[2] << 8 | f[3];
            int count = f[4] << 8 | f[5];
            var reply = new List<byte> { slave, f[1] };
            if (f[1] == 0x03)
            {
                reply.Add((byte)(count * 2));
                for (int i = 0; i < count; i++)
                {
                    ushort value = regs[(address + i) & 0xFFFF];
                    reply.Add((byte)(value >> 8));
                    reply.Add((byte)value);
                }
            }
            else
            {
                ushort[] values = f[1] == 0x06
                    ? new[] { (ushort)count }
                    : Enumerable.Range(0, count).Select(i => (ushort)(f[7 + 2 * i] << 8 | f[8 + 2 * i])).ToArray();
                for (int i = 0; i < values.Length; i++)
                    regs[(address + i) & 0xFFFF] = values[i];
                Console.WriteLine($"write slave {slave} 0x{address:X4}: {string.Join(" ", values.Select(v => v.ToString()))}");
                reply.AddRange(f.Skip(2).Take(4));
            }
            reply.AddRange(Crc(reply.ToArray(), reply.Count));
            port.Write(reply.ToArray(), 0, reply.Count);
            port.Flush();
            return length;
        }

        static int DataFrame(byte[] f)
        {
            int length = 5 + f[4] + 2;
            if (f.Length < length) return 0;
            if (!CrcOk(f, length)) return -1;
            // Data that stopped coming for 2 s (a cancelled upgrade) is dropped before a new upgrade.
            if ((DateTime.Now - lastData).TotalSeconds > 2) firmware.Clear();
            lastData = DateTime.Now;
            firmware.AddRange(f.Skip(5).Take(f[4]));
            return length;
        }

        static int EndFrame(byte[] f)
        {
            const int length = 13;
            if (f.Length < length) return 0;
            // The frame's own check covers its header and the length field (BuildEndFrame).
            byte[] check = Crc(f, 9);
            if (check[0] != f[11] || check[1] != f[12]) return -1;
            long size = (long)f[5] << 24 | (long)f[6] << 16 | (long)f[7] << 8 | f[8];
            byte[] crc = Crc(firmware.ToArray(), firmware.Count);
            bool pass = size == firmware.Count && crc[0] == f[9] && crc[1] == f[10];
            Console.WriteLine($"upgrade {(pass ? "PASS" : "FAIL")}: received {firmware.Count} bytes, end frame says {size} bytes, CRC {(crc[0] == f[9] && crc[1] == f[10] ? "matches" : "differs")}");
            firmware.Clear();
            return length;
        }

        static bool CrcOk(byte[] f, int length)
        {
            byte[] crc = Crc(f, length - 2);
            return crc[0] == f[length - 2] && crc[1] == f[length - 1];
        }

        /// <summary>Modbus RTU CRC-16 (polynomial 0xA001, start 0xFFFF), low byte first.</summary>
        static byte[] Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
            }
            return new[] { (byte)crc, (byte)(crc >> 8) };
        }
    }
}
