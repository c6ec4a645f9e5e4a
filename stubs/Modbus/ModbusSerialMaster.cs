// Stand-in for the NModbus4 library (no served registry has a Modbus package): the members that
// the program calls, written from its calls. Real Modbus RTU frames with CRC-16 over the port.
using System;
using System.IO;
using System.IO.Ports;
using Modbus.Utility;

namespace Modbus
{
    /// <summary>The slave answered with a Modbus exception reply.</summary>
    public class SlaveException : Exception
    {
        public SlaveException(byte function, byte code)
            : base(string.Format("Slave exception: function {0}, code {1}", function, code))
        {
        }
    }
}

namespace Modbus.Utility
{
    public static class ModbusUtility
    {
        /// <summary>CRC-16/Modbus (polynomial 0xA001, start 0xFFFF), low byte first on the wire.</summary>
        public static byte[] CalculateCrc(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
        }

        public static bool CheckCrc(byte[] frame, int count)
        {
            byte[] crc = CalculateCrc(frame, count - 2);
            return frame[count - 2] == crc[0] && frame[count - 1] == crc[1];
        }
    }
}

namespace Modbus.Device
{
    public class ModbusSerialMaster
    {
        private readonly SerialPort port;

        private ModbusSerialMaster(SerialPort port)
        {
            this.port = port;
        }

        /// <summary>An RTU master over the port; an answer must come within about a second.</summary>
        public static ModbusSerialMaster CreateRtu(SerialPort port)
        {
            port.ReadTimeout = 1000;
            return new ModbusSerialMaster(port);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] reply = Request(slaveAddress, 3, startAddress, numberOfPoints);
            ushort[] registers = new ushort[reply[2] / 2];
            for (int i = 0; i < registers.Length; i++)
                registers[i] = (ushort)((reply[3 + 2 * i] << 8) | reply[4 + 2 * i]);
            return registers;
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Request(slaveAddress, 6, registerAddress, value);
        }

        /// <summary>Sends one request and returns the whole checked reply frame; one request at a time.</summary>
        private byte[] Request(byte slave, byte function, ushort address, ushort value)
        {
            lock (port)
                return Exchange(slave, function, address, value);
        }

        private byte[] Exchange(byte slave, byte function, ushort address, ushort value)
        {
            byte[] frame = { slave, function, (byte)(address >> 8), (byte)address, (byte)(value >> 8), (byte)value, 0, 0 };
            Array.Copy(ModbusUtility.CalculateCrc(frame, 6), 0, frame, 6, 2);
            port.DiscardInBuffer();
            port.Write(frame, 0, frame.Length);

            byte[] reply = new byte[256];
            ReadExactly(reply, 0, 3);
            int length;
            if ((reply[1] & 0x80) != 0)
                length = 5;
            else if (function == 3)
                length = 5 + reply[2];
            else
                length = 8;
            ReadExactly(reply, 3, length - 3);
            if (!ModbusUtility.CheckCrc(reply, length))
                throw new IOException("Modbus reply with a bad CRC");
            if (reply[0] != slave || (reply[1] & 0x7F) != function)
                throw new IOException("Modbus reply to another request");
            if ((reply[1] & 0x80) != 0)
                throw new SlaveException(function, reply[2]);
            Array.Resize(ref reply, length);
            return reply;
        }

        /// <summary>Reads count bytes; SerialPort.Read throws TimeoutException past ReadTimeout.</summary>
        private void ReadExactly(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int read = port.Read(buffer, offset, count);
                offset += read;
                count -= read;
            }
        }
    }
}
