// Stand-in for the FTDI D2XX .NET wrapper (FTD2XX_NET.FTDI), holding only the members this
// project calls. Instead of USB hardware it drives SimProgrammer (SimProgrammer.cs), a simulated
// programmer box with an LED driver attached. Settings: see SimState.cs.
using System;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INVALID_PARAMETER
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
        }

        public class FT_EXCEPTION : Exception
        {
            public FT_EXCEPTION() { }
            public FT_EXCEPTION(string message) : base(message) { }
        }

        public class FT_DATA_BITS
        {
            public const byte FT_BITS_8 = 8;
        }

        public class FT_STOP_BITS
        {
            public const byte FT_STOP_BITS_1 = 0;
            public const byte FT_STOP_BITS_2 = 2;
        }

        public class FT_PARITY
        {
            public const byte FT_PARITY_NONE = 0;
        }

        public class FT_PURGE
        {
            public const byte FT_PURGE_RX = 1;
            public const byte FT_PURGE_TX = 2;
        }

        private SimProgrammer device;

        public FTDI()
        {
        }

        public bool IsOpen
        {
            get { return device != null; }
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)SimState.Load().Devices.Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            var devices = SimState.Load().Devices;
            if (devicelist == null || devicelist.Length < devices.Count)
                return FT_STATUS.FT_INVALID_PARAMETER;
            for (int i = 0; i < devices.Count; i++)
            {
                if (devicelist[i] == null)
                    devicelist[i] = new FT_DEVICE_INFO_NODE();
                devicelist[i].SerialNumber = devices[i].Serial;
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            if (SimState.Load().Find(serialnumber) == null)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            device = new SimProgrammer(serialnumber);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (device == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            device.ClearQueue();
            device = null;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetCOMPort(out string ComPortName)
        {
            ComPortName = "";
            if (device == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            ComPortName = device.ComPortName();
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Unlike the FTDI driver, which sets the port's baud rate, this stub ignores its argument
        /// and only checks that a device is open. SetDataCharacteristics and SetTimeouts below do
        /// the same.
        /// </summary>
        public FT_STATUS SetBaudRate(uint BaudRate)
        {
            return device == null ? FT_STATUS.FT_INVALID_HANDLE : FT_STATUS.FT_OK;
        }

        public FT_STATUS SetDataCharacteristics(byte DataBits, byte StopBits, byte Parity)
        {
            return device == null ? FT_STATUS.FT_INVALID_HANDLE : FT_STATUS.FT_OK;
        }

        public FT_STATUS SetTimeouts(uint ReadTimeout, uint WriteTimeout)
        {
            return device == null ? FT_STATUS.FT_INVALID_HANDLE : FT_STATUS.FT_OK;
        }

        public FT_STATUS Purge(uint purgemask)
        {
            if (device == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            if ((purgemask & FT_PURGE.FT_PURGE_RX) != 0)
                device.ClearQueue();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            if (device == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            if (dataBuffer == null || numBytesToWrite < 0 || numBytesToWrite > dataBuffer.Length)
                return FT_STATUS.FT_INVALID_PARAMETER;
            byte[] frame = new byte[numBytesToWrite];
            Array.Copy(dataBuffer, frame, numBytesToWrite);
            device.Receive(frame);
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Unlike the FTDI driver, which waits for the requested count until the read timeout, this
        /// stub returns at once with whatever reply bytes are already queued, up to numBytesToRead.
        /// </summary>
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            if (device == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            if (dataBuffer == null)
                return FT_STATUS.FT_INVALID_PARAMETER;
            uint n = Math.Min(numBytesToRead, (uint)dataBuffer.Length);
            numBytesRead = (uint)device.Take(dataBuffer, (int)n);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint RxQueue)
        {
            RxQueue = 0;
            if (device == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            RxQueue = (uint)device.Available;
            return FT_STATUS.FT_OK;
        }
    }
}
