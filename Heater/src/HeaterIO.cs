using System;

namespace Heater
{
    /// <summary>
    /// Static wrapper around one shared SpiIO; all port traffic and the timeout and mismatch
    /// counters are process-wide.
    /// </summary>
    class HeaterIO
    {
        public static readonly ushort Htr_F_Res_Port = 0x30A;
        public static readonly ushort Ctrl_Port = 0x30B;
        public static readonly ushort Data_Port = 0x30C;

        public static readonly Byte WR = 0x00;
        public static readonly Byte RD = 0x01;
        public static readonly Byte ACK = 0x02;
        public static Int32 timeouts = 0;
        public static Int32 mismatch = 0;


        private static SpiIO s_spiIO = new SpiIO();

        public static Byte inp(UInt16 address)
        {
            return s_spiIO.ReadPort(address);
        }

        public static void outp(UInt16 address, Byte data)
        {
            s_spiIO.WritePort(address, data);
        }

        public static bool Open()
        {
            return s_spiIO.Open();
        }

        public static void Close()
        {
            s_spiIO.Close();
        }

        /// <summary>
        /// Returns 0 once the ACK bit (bit 1 of Ctrl_Port) matches level, or 1 after about 200 ms
        /// of TickCount, counting a timeout and writing 0x01 to Ctrl_Port.
        /// </summary>
        public static Byte wait_ack(Byte level)
        {
            Int32 i = 0;

            // Shifts level onto the ACK bit so it compares with the masked read: 1 becomes 0x02, 0
            // stays 0.
            level = (Byte)(level * 2);

            Int32 Start = System.Environment.TickCount;

            while (((inp(Ctrl_Port) & ACK) != level) && (i < 200))
            {
                // Subtraction stays correct across a TickCount wrap because only the difference is
                // used.
                i = System.Environment.TickCount - Start;
            }

            if (i >= 200)   // More than 0.2 second
            {
              timeouts++;
              outp(Ctrl_Port, 0x01);
              return 1;
            }
            else
              return 0;
        }

        /// <summary>
        /// Sends the five bytes one at a time with a four-step ACK handshake each; any timeout
        /// returns 0, so 0 is also the failure value.
        /// </summary>
        public static UInt16 get_data( Byte dat0,
                                       Char dat1,
                                       Byte dat2,
                                       Byte dat3,
                                       Byte dat4 )
        {
            UInt16 u16Res = 0;

            Byte[] data     = new Byte[5];
              data[0] = dat0;
              data[1] = (Byte)dat1;
              data[2] = dat2;
              data[3] = dat3;
              data[4] = dat4;

            Byte[] data_rd  = new Byte[5];
            Int32 i = 0;
            Int32 Mismatch = -1;
            Char inp_c = (Char)0;

            // Check if ack = 0 (ie. if not busy)
            if (wait_ack(0) != 0)
              return u16Res;

            // output the first data bloack and signal Write
            outp(Ctrl_Port, 0x05);
            // The 0x05 then 0x01 pair on Ctrl_Port precedes the first byte; the loop relies on it.
            outp(Ctrl_Port, 0x01);

            for (i = 0; i < 5; i++)
            {
                // output data
                outp(Data_Port, data[i]);

                // send WR strobe
                outp(Ctrl_Port, WR);
                // again see if we are ACK
                if (wait_ack(1) != 0)
                    return u16Res;

                // send away read requests while waiting for ACK
                outp(Data_Port, 0xff);

                // input data and don't care about it
                data_rd[i]  = inp(Data_Port);
                // Repeated reads of the port before RD is signalled; only the value read after the
                // ACK is kept.
                data_rd[i]  = inp(Data_Port);
                data_rd[i]  = inp(Data_Port);

                // signaling we want to read
                outp(Ctrl_Port, RD);

                // wait for ack
                if (wait_ack(0) != 0)
                    return u16Res;

                // send away read request, keep disabling -REQ
                data_rd[i] = inp(Data_Port);

                inp_c = (Char)inp(Data_Port);

                // Reads until two successive values agree, so a byte is taken only once it is
                // stable.
                while (inp_c != data_rd[i])
                {
                    inp_c = (Char)inp(Data_Port);
                    data_rd[i] = inp(Data_Port);
                }

                // Send away what we are supposed to
                outp(Data_Port, data_rd[i]);

                // Signal completion
                outp(Ctrl_Port, WR);

                // wait for ack
                if (wait_ack(1) != 0)
                    return u16Res;
                else
                    outp(Data_Port, 0xff);
                // The echoed byte is written back before RD; the peer has to see it before the
                // next byte starts.
                outp(Ctrl_Port, RD);

                // wait for ack
                if (wait_ack(0) != 0)
                    return u16Res;

                // Only the first three bytes are compared with what was sent; bytes 3 and 4 carry
                // the reply.
                if (i < 3)
                {
                    if (data[i] != data_rd[i])
                    {
                        Mismatch = i;
                        mismatch++;
                    }
                }
            }  
                
            // Return the output of byte 3 and 4
            u16Res = (UInt16)(data_rd[3] + (data_rd[4] * 256));

            // signaling we are complete
            outp(Ctrl_Port, RD);

            return u16Res;

        } // End of get_data()

        public static void chk_flt()
        {
            Byte sts;
            UInt16 data;

            // 0x30a equals Htr_F_Res_Port; its value is sent as the fourth byte of the 'V'
            // command.
            sts = inp(0x30a);

            data = get_data(0, 'V', 0x05, sts, 0);

            if (inp(0x30a) != 0)
            {
                // 0xff then 0x00 clears the flags, but only when the port is nonzero after the
                // command.
                outp(0x30a, 0xff);
                outp(0x30a, 0x00);
            }
        }

        /// <summary>
        /// This a utility function used to format the results of the firmware revision
        /// query of the Heater Service.  It reformats the firmware revision code and
        /// returns the string.
        /// </summary>
        public static string FormatHMRev(UInt16 rev)
        {
                string s = "";
                Byte low = (Byte)(rev & 0xff);
                Byte high = (Byte)(rev >> 8);

                if (high != 0)
                    s = ((char)high).ToString();

                if (low != 0)
                    s += ((char)low).ToString();

                return s;
        }

    };
}
