using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace Heater
{
    /// <summary>
    /// Wraps the "SPI1:" stream driver. Open must succeed before ReadPort or WritePort, because
    /// both use the handle it stores.
    /// </summary>
    class SpiIO
    {

        // 
        // Define DIO State
        //
        enum DIO_Codes : int
        {
            /// <summary>
            /// Control codes passed to DeviceIoControl. The values must match the ones the driver
            /// expects.
            /// </summary>
            unknown = 0,
            SPI_IOCTL_SET_CONFIG = 0x1B0000,
            SPI_IOCTL_START = 0x1B0014,
            SPI_IOCTL_READ = 0x1B0018,
            SPI_IOCTL_WRITE = 0x1B001C,
            SPI_IOCTL_WRITEREAD16 = 0x1B0020,
            SPI_IOCTL_RESETCONTROLLER = 0x1B0024,
        }

        public const uint WAIT_OBJECT_0 = 0x0;
        private IntPtr m_hSPIDriver = IntPtr.Zero;
        private bool m_isConnected = false;

        private const UInt32 GENERIC_READ = 0x80000000;
        private const UInt32 GENERIC_WRITE = 0x40000000;
        private const UInt32 OPEN_EXISTING = 3;
        static IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        /// <summary>
        /// Device name passed to CreateFile. The trailing colon is part of the name.
        /// </summary>
        public const string DRIVER_NAME = "SPI1:";

        // 
        // SPI Config
        //
        public struct SET_CONFIG
        {
            public uint dwMode;
            public bool bUseFullDuflex;
            public uint dwRxBurstDataLen;
            public bool bUseRxDMA;
            public bool bUseRxIntr;
            public uint dwTxBurstDataLen;
            public bool bUseTxDMA;
            public bool bUseTxIntr;
            public uint dwPrescaler;
            public uint dwTimeOutVal;
            /// <summary>
            /// Ten fields, each in its own 4-byte slot. Must stay in step with the layout ToBytes
            /// writes.
            /// </summary>
            public int Size()
            {
                return 40;
            }

            /// <summary>
            /// Builds the buffer field by field in declaration order. Numbers go in machine byte
            /// order. Each bool sets only the first byte of its slot, and the other three stay
            /// zero. With dwMode = 1 on a little-endian CPU, bytes 0-3 are 01 00 00 00.
            /// </summary>
            public byte[] ToBytes()
            {
                int iPosition = 0;
                byte[] bytes_struct = new byte[this.Size()];

                byte[] bytes_value = BitConverter.GetBytes(dwMode);
                bytes_value.CopyTo(bytes_struct, iPosition);
                iPosition += 4;

                bytes_struct[iPosition] = (byte)(bUseFullDuflex ? 1 : 0);
                iPosition += 4;

                bytes_value = BitConverter.GetBytes(dwRxBurstDataLen);
                bytes_value.CopyTo(bytes_struct, iPosition);
                iPosition += 4;

                bytes_struct[iPosition] = (byte)(bUseRxDMA ? 1 : 0);
                iPosition += 4;

                bytes_struct[iPosition] = (byte)(bUseRxIntr ? 1 : 0);
                iPosition += 4;

                bytes_value = BitConverter.GetBytes(dwTxBurstDataLen);
                bytes_value.CopyTo(bytes_struct, iPosition);
                iPosition += 4;

                bytes_struct[iPosition] = (byte)(bUseTxDMA ? 1 : 0);
                iPosition += 4;

                bytes_struct[iPosition] = (byte)(bUseTxIntr ? 1 : 0);
                iPosition += 4;

                bytes_value = BitConverter.GetBytes(dwPrescaler);
                bytes_value.CopyTo(bytes_struct, iPosition);
                iPosition += 4;

                bytes_value = BitConverter.GetBytes(dwTimeOutVal);
                bytes_value.CopyTo(bytes_struct, iPosition);
                iPosition += 4;

                return bytes_struct;
            }
        };

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern IntPtr CreateFile(
            String lpFileName,
            UInt32 dwDesiredAccess,
            UInt32 dwShareMode,
            IntPtr lpSecurityAttributes,
            UInt32 dwCreationDisposition,
            UInt32 dwFlagsAndAttributes,
            IntPtr hTemplateFile
            );

        [DllImport("CoreDll.dll")]
        static extern int CloseHandle(IntPtr hProcess);

        // Read data from driver
        [DllImport("CoreDll.dll")]
        static extern bool ReadFile(
            IntPtr hFile,
            byte[] pBuffer,
            int NumberOfBytesToRead,
            out uint pNumberOfBytesRead,
            int Overlapped);

        // Write data to driver
        [DllImport("CoreDll.dll")]
        static extern bool WriteFile(
            IntPtr hFile,
            byte[] lpBuffer,
            uint nNumberOfBytesToWrite,
            out uint lpNumberOfBytesWritten,
            int Overlapped);

        [DllImport("CoreDll.dll")]
        static extern bool FlushFileBuffers(IntPtr hFile);

        // DeviceIoControl
        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern int DeviceIoControl
            (int hDevice, int dwIoControlCode, byte[] lpInBuffer,
            int nInBufferSize, byte[] lpOutBuffer,
            int nOutBufferSize, ref int lpBytesReturned, IntPtr lpOverlapped);

        /// <summary>
        /// Sends a two-byte frame and returns the second byte clocked back. Bit 7 of the first byte
        /// is cleared for a read, so address 0x85 goes out as 0x05.
        /// </summary>
        public byte ReadPort(ushort address)
        {
            byte[] obuf = new byte[2];
            byte[] ibuf = new byte[2];
            obuf[0] = (byte)(address & 0x7f);
            obuf[1] = 0;

            IO(DIO_Codes.SPI_IOCTL_WRITEREAD16, obuf, ibuf);

            return ibuf[1];
        }

        public void WritePort(ushort address, byte data)
        {
            uint dwBytesWritten = 0;

            byte[] obuf = new byte[2];

            // Bit 7 set marks a write. Address 0x05 with data 0x3C goes out as 0x85 0x3C.
            obuf[0] = (byte)(address | 0x80);
            obuf[1] = data;

            WriteFile(m_hSPIDriver, obuf, 2, out dwBytesWritten, 0);
        }

        /// <summary>
        /// Opens, configures and starts in that order, and stops at the first failure. If configure
        /// or start fails, the handle stays open until Close releases it.
        /// </summary>
        public bool Open()
        {
            bool suceeded = false;

            if (!OpenSPI())
                return false;

            if (!ConfigSPI())
                return false;

            if (!StartSPI())
                return false;

            suceeded = true;

            return suceeded;
        }

        public void Close()
        {
            CloseSPI();
        }

        private bool OpenSPI()
        {
            bool bRet = false;

            // Share mode 0 opens the driver exclusively, so a second open fails while this handle
            // is held.
            m_hSPIDriver = CreateFile(DRIVER_NAME, GENERIC_READ | GENERIC_WRITE,
                            0, (IntPtr)0, OPEN_EXISTING, 0, (IntPtr)0);

            // Both a null handle and INVALID_HANDLE_VALUE count as failure.
            bRet = ((m_hSPIDriver != (IntPtr)0) && (m_hSPIDriver != INVALID_HANDLE_VALUE));

            if (bRet)
                m_isConnected = true;

            return bRet;
        }

        private bool CloseSPI()
        {
            bool bRet = false;

            // Closing twice, or without a successful open, does nothing.
            if (!m_isConnected)
                return bRet;

            m_isConnected = false;

            if ((int)m_hSPIDriver != 0)
            {
                CloseHandle(m_hSPIDriver);
                m_hSPIDriver = (IntPtr)0;
            }

            return bRet;
        }

        private bool IO(DIO_Codes dwIoControlCode,
            byte[] lpInBuf, byte[] lpOutBuf)
        {
            bool rc = false;
            int bytesReturned = 0, nInBufferSize = 0, nOutBufferSize = 0;

            if (lpInBuf != null)
                nInBufferSize = lpInBuf.Length;

            if (lpOutBuf != null)
                nOutBufferSize = lpOutBuf.Length;

            rc = (DeviceIoControl((int)m_hSPIDriver, (int)dwIoControlCode,
                lpInBuf, nInBufferSize, lpOutBuf,
                nOutBufferSize, ref bytesReturned, IntPtr.Zero) != 0);

            return rc;
        }

        private bool ConfigSPI()
        {
            SET_CONFIG config = new SET_CONFIG();

            // Fields not set here go to the driver as zero or false.
            config.dwMode = 1;
            config.dwPrescaler = 0xd;
            config.dwTimeOutVal = 0;
            config.bUseFullDuflex = true;

            return IO(DIO_Codes.SPI_IOCTL_SET_CONFIG,
                config.ToBytes(), null);
        }

        private bool StartSPI()
        {
            // The reset result is ignored. Only a failed start makes Open fail.
            IO(DIO_Codes.SPI_IOCTL_RESETCONTROLLER, null, null);

            return IO(DIO_Codes.SPI_IOCTL_START, null, null);
        }
    }
}
