/*
 * Talks to the SPI driver stream named by DRIVER_NAME through coredll file and IOCTL calls, and
 * offers a one-byte register read and write. Open must succeed before ReadPort or WritePort is
 * used. Open opens the driver handle, sends a configuration block, then resets and starts the
 * controller. Every call uses the single handle in m_hSPIDriver, which Close releases. Reads go
 * through DeviceIoControl and writes go through WriteFile on that same handle.
 */
using System;
using System.Runtime.InteropServices;

namespace StartBRASATEC
{
    class SpiIO
    {
        public const String DRIVER_NAME		    = "SPI1:" ;
        /// <summary>
        /// CreateFile returns this value on failure; OpenSPI also treats a zero handle as failure.
        /// </summary>
        static IntPtr INVALID_HANDLE_VALUE      = (IntPtr)(-1);

        private const uint      GENERIC_READ    = 0x80000000;
        private const uint      GENERIC_WRITE   = 0x40000000;
        private const uint      OPEN_EXISTING   = 3;

        public const uint WAIT_OBJECT_0 = ((uint)0x00000000L) ; 


        /*******  DLL import prototypes ******/
        [DllImport("coredll.dll", SetLastError=true)]
        public static extern IntPtr CreateFile(
            string lpFileName, 
            uint dwDesiredAccess,
            uint dwShareMode,
            IntPtr lpSecurityAttributes,
            uint dwCreationDisposition,
            uint dwFlagsAndAttributes,
            IntPtr hTemplateFile);

        [DllImport("CoreDll.dll")]
        private static extern int CloseHandle(IntPtr hProcess);

        [DllImport("CoreDll.dll")]
        private static extern bool ReadFile (IntPtr hFile, 
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1024)]byte[]pBuffer,
            int NumberOfBytesToRead, out uint pNumberOfBytesRead, int Overlapped);

        [DllImport("CoreDll.dll")]
        private static extern bool WriteFile (IntPtr hFile, 
            byte[] lpBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten,
            int Overlapped);

        [DllImport("CoreDll.dll")]
        private static extern bool FlushFileBuffers (IntPtr hFile);

        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern int DeviceIoControl (
            int hDevice, 
            Int32 dwIoControlCode, 
            [In] Byte[] lpInBuffer,
                 Int32 nInBufferSize,
            [Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 5)] Byte[] lpOutBuffer,
                  Int32 nOutBufferSize,
            ref Int32 lpBytesReturned,
            IntPtr lpOverlapped);
        /// <summary>
        /// Each code is 0x1B0000 plus the function index shifted left by two. For example
        /// SPI_IOCTL_START is 0x1B0000 + (5 &lt;&lt; 2) = 0x1B0014. IO casts the member to int
        /// before it reaches DeviceIoControl.
        /// </summary>
        private enum DIO_Codes
        {
            unknown = 0,
            SPI_IOCTL_SET_CONFIG            = (0x1B0000 + (0 << 2)),
            SPI_IOCTL_START                 = (0x1B0000 + (5 << 2)),
            SPI_IOCTL_READ                  = (0x1B0000 + (6 << 2)),
            SPI_IOCTL_WRITE                 = (0x1B0000 + (7 << 2)),
            SPI_IOCTL_WRITEREAD16           = (0x1B0000 + (8 << 2)),
            SPI_IOCTL_RESETCONTROLLER       = (0x1B0000 + (9 << 2)),
        } ;

    /************* Data structures *****************/

        //==========================================
        // For the SPI_IOCTL_SET_CONFIG control code.
        //==========================================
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
            /// Length of the block that ToBytes builds: ten fields, each in its own 4-byte slot, so
            /// 10 x 4 = 40.
            /// </summary>
            public int Size()
            {
                return 40;
            }

            /// <summary>
            /// Packs the fields in declaration order into 4-byte slots, using BitConverter's byte
            /// order for the uint values. Each bool becomes 1 or 0 in the first byte of its slot,
            /// and the other three bytes stay zero. For example bUseFullDuflex lands at offset 4,
            /// dwRxBurstDataLen at 8, dwPrescaler at 32 and dwTimeOutVal at 36.
            /// </summary>
            public byte [] ToBytes()
            {
                int offset = 0 ;
                byte [] b = new byte [ Size() ] ;
                byte [] b2 ;

                b2 = System.BitConverter.GetBytes (dwMode )  ;
                b2.CopyTo (b, offset ) ;
                offset += 4 ;

                b[offset] = (byte) (this.bUseFullDuflex ? 1: 0);
                offset +=4 ;

                b2 = System.BitConverter.GetBytes (this.dwRxBurstDataLen )  ;
                b2.CopyTo (b, offset ) ;
                offset += 4 ;

                b[offset] = (byte) (this.bUseRxDMA ? 1: 0);
                offset +=4 ;

                b[offset] = (byte) (this.bUseRxIntr ? 1: 0);
                offset +=4 ;

                
                b2 = System.BitConverter.GetBytes (this.dwTxBurstDataLen )  ;
                b2.CopyTo (b, offset ) ;
                offset += 4 ;

                b[offset] = (byte) (this.bUseTxDMA ? 1: 0);
                offset +=4 ;

                b[offset] = (byte) (this.bUseTxIntr ? 1: 0);
                offset +=4 ;

                b2 = System.BitConverter.GetBytes (this.dwPrescaler )  ;
                b2.CopyTo (b, offset ) ;
                offset += 4 ;

                b2 = System.BitConverter.GetBytes (this.dwTimeOutVal )  ;
                b2.CopyTo (b, offset ) ;
                offset += 4 ;

                return b ;
            }
        }

        // Open SPI driver
        IntPtr m_hSPIDriver = IntPtr.Zero;
        /// <summary>
        /// Set only when OpenSPI gets a usable handle. CloseSPI acts only while this is true, so a
        /// repeated Close does nothing.
        /// </summary>
        bool m_isConnected = false;

        /// <summary>
        /// Sends two bytes through the WRITEREAD16 IOCTL: the address with bit 7 cleared, then a
        /// zero. It returns the second byte of the reply. Only the low byte of address is sent, so
        /// 0x85 goes out as 0x05. The result of IO is not checked, and the reply buffer starts as
        /// zeros.
        /// </summary>
        public byte ReadPort (ushort address)
        {
            byte[] input = new byte[2] ;

            byte[] output = new byte[2] ;

            input[0] = (byte)(address & (~0x80)) ;

            input[1] = 0 ;


            this.IO (DIO_Codes.SPI_IOCTL_WRITEREAD16, input, output) ;
            return output[1] ;
        }

        /// <summary>
        /// Sends a two-byte frame with WriteFile rather than an IOCTL: the address with bit 7 set,
        /// then the data byte. For example address 0x05 with data 0xFF sends 0x85, 0xFF.
        /// </summary>
        public void WritePort (ushort address, byte data)
        {
            uint cbWritten = 0;
            byte[] output = new byte[2] ;

            output[0] = (byte)((address | 0x80));  // Set Bit indicates write 

            output[1] = data ;

            WriteFile (this.m_hSPIDriver, output, 2, out cbWritten, 0) ;
        }

        // Opens connection to SPI driver
        public bool Open ()
        {
            // Runs the three steps in order and stops at the first failure. If configuring or
            // starting fails, the handle from OpenSPI stays open. Close releases it in that case
            // too, because m_isConnected is already set.
            bool success = false;

            if (OpenSPI())
            {
                if (ConfigSPI())
                {
                    if (this.StartSPI())
                    {
                        success = true ;
                    }
                }
            }
            return success;
        }

        // Closes the connection to SPI driver
        public void Close ()
        {
            CloseSPI ();
        }

        // Establishes connection to SPI driver
        private bool OpenSPI()
        {
            bool bOpened = false;

            // Share mode 0 requests exclusive access, and OPEN_EXISTING opens only an existing
            // device name and never creates one.
            m_hSPIDriver = CreateFile (DRIVER_NAME, 
                GENERIC_READ | GENERIC_WRITE,
                0,
                IntPtr.Zero,
                OPEN_EXISTING,
                0,
                IntPtr.Zero);

            bOpened = (m_hSPIDriver != IntPtr.Zero && m_hSPIDriver != INVALID_HANDLE_VALUE) ;

            if (bOpened)
            {
                m_isConnected = true;
            }

            return bOpened;
        }

        // Releases the connection to SPI driver
        private  bool CloseSPI()
        {
            // Clears m_isConnected before closing, so the handle is released at most once per
            // successful open.
            bool bClosed = false;

            if (m_isConnected)
            {
                m_isConnected = false;
                // Close SPI module
                if (m_hSPIDriver != (IntPtr)(0))
                {
                    CloseHandle (m_hSPIDriver) ;
                    m_hSPIDriver = IntPtr.Zero ;
                }
            }

            return bClosed;
        }

        // Calls specified IOCTL call
        private bool IO (DIO_Codes dwIoControlCode, byte[] lpInBuf, byte[] lpOutBuf)
        {
            // A null lpInBuf or lpOutBuf is passed with size 0. The call counts as a success when
            // DeviceIoControl returns nonzero, and the returned byte count is discarded.
            bool result = false;
            int lpBytesReturned = 0;

            int nInBufferSize = 0 ;
            if (lpInBuf != null)
            {
                nInBufferSize = lpInBuf.Length ;
            }

            int nOutBufferSize = 0 ;
            if (lpOutBuf != null)
            {
                nOutBufferSize = lpOutBuf.Length ;
            }

            result = ((DeviceIoControl ((int)(m_hSPIDriver), (int)dwIoControlCode, lpInBuf, nInBufferSize, lpOutBuf, nOutBufferSize, ref lpBytesReturned, IntPtr.Zero) != 0)) ;

            return result;
        }

        // Configures SPI module by controlling
        // OPERATIONAL_MODE
        private bool ConfigSPI ()
        {
            // Only mode, prescaler, timeout and full duplex are set. The burst lengths stay 0 and
            // the DMA and interrupt flags stay false in the 40-byte block.
            SET_CONFIG config = new SET_CONFIG();
            config.dwMode = 1 ;
            config.dwPrescaler = 13;
            config.dwTimeOutVal = 0 ; // don't use
            config.bUseFullDuflex = true;

            return IO (DIO_Codes.SPI_IOCTL_SET_CONFIG, config.ToBytes (), null) ;

        }

        // Starts the SPI module
        // May further initialize the driver
        private bool StartSPI()
        {
            // The reset's result is not used; only the START call decides the return value.
            IO (DIO_Codes.SPI_IOCTL_RESETCONTROLLER, null, null) ;
            return IO (DIO_Codes.SPI_IOCTL_START, null, null) ;
        }
    }
}
