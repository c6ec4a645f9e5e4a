// Stand-in for the frequency converter (there is no device here). A plain Modbus RTU slave,
// address 1, on its standard input and output, which socat joins to a pty: function 03 reads
// what is stored (0 where nothing is), 06 stores. Not a simulation of a converter.
// Usage: Drive.exe [--model 257|1|3|4|514] [REGISTER=VALUE ...]   (numbers decimal or 0x hex)
// Each request served is printed on standard error.
using System;
using System.Collections.Generic;
using System.IO;
using Modbus.Utility;

namespace Drive
{
    static class Program
    {
        static readonly Dictionary<ushort, ushort> registers = new Dictionary<ushort, ushort>();

        static ushort Number(string text)
        {
            return text.StartsWith("0x") ? Convert.ToUInt16(text.Substring(2), 16) : Convert.ToUInt16(text);
        }

        static int Main(string[] args)
        {
            ushort model = 257;
            var settings = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--model")
                    model = Number(args[++i]);
                else if (args[i] != "")
                    settings.Add(args[i]);
            }
            // The model code, and the maximum frequency (50 Hz) at the register the program reads it from.
            registers[0x3026] = model;
            ushort fmaxReg = model == 257 ? (ushort)4 : model == 514 ? (ushort)3 : (ushort)7;
            registers[fmaxReg] = model == 3 || model == 4 ? (ushort)500 : (ushort)5000;
            foreach (string setting in settings)
            {
                string[] pair = setting.Split('=');
                registers[Number(pair[0])] = Number(pair[1]);
            }
            Console.Error.WriteLine("Drive stand-in: model {0}, slave 1", model);

            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            var frame = new List<byte>();
            int next;
            while ((next = input.ReadByte()) != -1)
            {
                frame.Add((byte)next);
                if (frame.Count < 8)
                    continue;
                byte[] request = frame.ToArray();
                // Requests for 03 and 06 are 8 bytes long; a byte that starts no valid frame is dropped.
                if (!ModbusUtility.CheckCrc(request, 8))
                {
                    frame.RemoveAt(0);
                    continue;
                }
                frame.Clear();
                byte[] reply = Serve(request);
                if (reply == null)
                    continue;
                byte[] withCrc = new byte[reply.Length + 2];
                reply.CopyTo(withCrc, 0);
                ModbusUtility.CalculateCrc(reply, reply.Length).CopyTo(withCrc, reply.Length);
                output.Write(withCrc, 0, withCrc.Length);
                output.Flush();
            }
            return 0;
        }

        static byte[] Serve(byte[] request)
        {
            if (request[0] != 1)
                return null;
            ushort address = (ushort)((request[2] << 8) | request[3]);
            ushort value = (ushort)((request[4] << 8) | request[5]);
            if (request[1] == 6)
            {
                registers[address] = value;
                Console.Error.WriteLine("06 write 0x{0:X4} ({0}) = {1}", address, value);
                return new byte[] { 1, 6, request[2], request[3], request[4], request[5] };
            }
            if (request[1] == 3 && value >= 1 && value <= 125)
            {
                byte[] reply = new byte[3 + 2 * value];
                reply[0] = 1;
                reply[1] = 3;
                reply[2] = (byte)(2 * value);
                var read = new List<string>();
                for (int i = 0; i < value; i++)
                {
                    ushort stored;
                    registers.TryGetValue((ushort)(address + i), out stored);
                    reply[3 + 2 * i] = (byte)(stored >> 8);
                    reply[4 + 2 * i] = (byte)stored;
                    read.Add(stored.ToString());
                }
                Console.Error.WriteLine("03 read 0x{0:X4} ({0}) x{1} -> {2}", address, value, string.Join(" ", read));
                return reply;
            }
            Console.Error.WriteLine("{0:X2} refused: illegal function or count", request[1]);
            return new byte[] { 1, (byte)(request[1] | 0x80), request[1] == 3 ? (byte)3 : (byte)1 };
        }
    }
}
