// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET.dll): simulates one stepper board on USB.
// The board's state lives in static fields, so it carries over from one FTDI instance to the next.
// FTD2XX_NET_DEVICES sets the number of attached boards (default 1; 0 for no turntable).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

[assembly: InternalsVisibleTo("Product360Spin.Tests")]

namespace FTD2XX_NET
{
    /// <summary>
    /// One simulated board answering the text command set in verbose mode: each command line is
    /// acknowledged with '*', and each query adds a "X,&lt;query&gt;,&lt;value&gt;" line before it.
    /// </summary>
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3,
            FT_IO_ERROR = 4
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_BM,
            FT_DEVICE_AM,
            FT_DEVICE_100AX,
            FT_DEVICE_UNKNOWN,
            FT_DEVICE_2232,
            FT_DEVICE_232R,
            FT_DEVICE_2232H,
            FT_DEVICE_4232H,
            FT_DEVICE_232H,
            FT_DEVICE_X_SERIES
        }

        public enum FT_PURGE
        {
            FT_PURGE_RX = 1
        }

        #region Board state (shared by all instances)

        // Fixed identity of the board: USB chip and firmware.
        const uint DriverVersion = 0x00021216;
        const string ComPort = "COM3";
        const string UsbSerialNumber = "FTSTAND1";
        const uint DeviceID = 0x04036001;
        const string UsbDescription = "FT232R USB UART";
        const string Copyright = "FTD2XX_NET stand-in,Simulated stepper board";
        const int MaxStepRate = 25000;
        const int FirmwareBoardType = 7;
        const int FirmwareSerialNumber = 37;
        const int FirmwareRunNumber = ('B' << 16) | 12;
        const int FirmwareReferenceNumber = 1001;
        const int FirmwareFlags = 0;

        // Stored in EEPROM: kept through a factory reset.
        internal static int BoardNumber = 1041;
        static bool IsBoardNumberWriteArmed;

        // Settings and motion.
        internal static int Speed;
        internal static int Acceleration;
        internal static int MicrostepSize;
        internal static long Position;
        internal static long Mark;
        internal static int SlewDirection;
        internal static readonly List<int> TtlOutputs = new List<int>();

        static readonly StringBuilder RxBuffer = new StringBuilder();

        #endregion

        bool isOpen;

        static FTDI()
        {
            FactoryDefaults();
        }

        static void FactoryDefaults()
        {
            Speed = 1000;
            Acceleration = 100;
            MicrostepSize = 1;
            SlewDirection = 0;
        }

        static uint AttachedBoards()
        {
            string value = Environment.GetEnvironmentVariable("FTD2XX_NET_DEVICES");
            return uint.TryParse(value, out uint count) ? count : 1;
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = AttachedBoards();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            if (index >= AttachedBoards())
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }

            isOpen = true;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (!isOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }

            isOpen = false;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// The mask is never looked at, so any value clears the receive queue, whereas the D2XX
        /// driver purges only the queues named in the mask.
        /// </summary>
        public FT_STATUS Purge(FT_PURGE purgemask)
        {
            if (!isOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }

            RxBuffer.Clear();
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// The board runs the command and queues its whole reply before Write returns, so the reply
        /// can be read at once, whereas a real device's reply arrives over USB some time after the
        /// write.
        /// </summary>
        public FT_STATUS Write(string dataToWrite, int numBytesToWrite, ref uint numBytesWritten)
        {
            if (!isOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }

            string line = dataToWrite.Substring(0, Math.Min(numBytesToWrite, dataToWrite.Length));
            numBytesWritten = (uint)line.Length;
            Execute(line);
            RxBuffer.Append('*');
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint RxQueue)
        {
            if (!isOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }

            RxQueue = (uint)RxBuffer.Length;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// This stub returns at once with what is queued, which may be fewer bytes than asked or
        /// none, whereas the D2XX read waits up to the read timeout for the full count.
        /// </summary>
        public FT_STATUS Read(out string dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            dataBuffer = "";
            if (!isOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }

            int count = (int)Math.Min(numBytesToRead, (uint)RxBuffer.Length);
            dataBuffer = RxBuffer.ToString(0, count);
            RxBuffer.Remove(0, count);
            numBytesRead = (uint)count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDriverVersion(ref uint DriverVersion)
        {
            DriverVersion = FTDI.DriverVersion;
            return isOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetCOMPort(out string ComPortName)
        {
            ComPortName = isOpen ? ComPort : "";
            return isOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetSerialNumber(out string SerialNumber)
        {
            SerialNumber = isOpen ? UsbSerialNumber : "";
            return isOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetDeviceID(ref uint DeviceID)
        {
            DeviceID = FTDI.DeviceID;
            return isOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetDeviceType(ref FT_DEVICE DeviceType)
        {
            DeviceType = FT_DEVICE.FT_DEVICE_232R;
            return isOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetDescription(out string Description)
        {
            Description = isOpen ? UsbDescription : "";
            return isOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        /// <summary>
        /// Runs a command line such as "2000R", "-133SI", "+S", "ZI" or "X-15?": each command is an
        /// optional signed number followed by one command character.
        /// </summary>
        static void Execute(string line)
        {
            int i = 0;
            while (i < line.Length)
            {
                int start = i;
                if (line[i] == '+' || line[i] == '-')
                {
                    i++;
                }

                while (i < line.Length && char.IsDigit(line[i]))
                {
                    i++;
                }

                if (i >= line.Length)
                {
                    break;
                }

                string number = line.Substring(start, i - start);
                long.TryParse(number, out long value);
                bool hasValue = number.Length > 0 && char.IsDigit(number[number.Length - 1]);
                RunCommand(line[i], number, value, hasValue);
                i++;
            }
        }

        static void RunCommand(char command, string number, long value, bool hasValue)
        {
            switch (command)
            {
                case '?':
                    RxBuffer.Append($"X,{number},{Report(value)}\r\n");
                    break;
                case 'R':
                    Speed = (int)value;
                    break;
                case 'P':
                    Acceleration = (int)value;
                    break;
                case '!':
                    if (value == -1)
                    {
                        FactoryDefaults();
                    }
                    else
                    {
                        MicrostepSize = (int)value;
                    }
                    break;
                case 'S':
                    // A sign alone slews until stopped; a number moves that many steps.
                    if (hasValue)
                    {
                        Position += value;
                    }
                    else
                    {
                        SlewDirection = number == "-" ? -1 : 1;
                    }
                    break;
                case 'Z':
                    SlewDirection = 0;
                    break;
                case '=':
                    Position = value;
                    break;
                case 'M':
                    if (value == 0)
                    {
                        Mark = Position;
                    }
                    else if (value == 1)
                    {
                        SlewDirection = 0;
                        Position = Mark;
                    }
                    break;
                case 'D':
                    TtlOutputs.Add((int)value);
                    break;
                case 'e':
                    if (value == 65536)
                    {
                        IsBoardNumberWriteArmed = true;
                    }
                    else if (IsBoardNumberWriteArmed)
                    {
                        BoardNumber = (int)value;
                        IsBoardNumberWriteArmed = false;
                    }
                    // 123456789e saves the settings; they are kept in the fields above already.
                    break;
                default:
                    // Motor select (X), wait (I) and the mode settings (T, V, O, K, H, W) change
                    // nothing this board reports.
                    break;
            }
        }

        static string Report(long query)
        {
            switch (query)
            {
                case -2:
                    return (SlewDirection != 0 ? Speed : 0).ToString();
                case -5:
                    return Speed.ToString();
                case -12:
                    return Copyright;
                case -14:
                    return MicrostepSize.ToString();
                case -15:
                    return MaxStepRate.ToString();
                case 16384:
                    return BoardNumber.ToString();
                case 16416:
                    return FirmwareBoardType.ToString();
                case 16417:
                    return FirmwareSerialNumber.ToString();
                case 16418:
                    return FirmwareRunNumber.ToString();
                case 16419:
                    return FirmwareReferenceNumber.ToString();
                case 16420:
                    return FirmwareFlags.ToString();
                default:
                    return "0";
            }
        }
    }
}
