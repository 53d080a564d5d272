using System;
using System.Diagnostics;

namespace StartBRASATEC
{

/// <summary>
/// Summary description for IO.
/// This is the interface between the runpackage and the Heater Module
/// </summary>
	internal class HeaterIO
	{
        // some needed constants
        public static readonly ushort Htr_F_Res_Port = 0x30A;
        public static readonly ushort Ctrl_Port = 0x30B;
        public static readonly ushort Data_Port = 0x30C;
        public static readonly byte WR = 0;
        public static readonly byte RD = 1;
        public static readonly byte ACK = 2;
        public static int timeouts = 0;
        public static int mismatch = 0;

        /// <summary>
        /// Read a byte at the given port address
        /// </summary>
        /// <param name="address">the address to read from</param>
        /// <returns></returns>
        public static byte inp(ushort address) 
        {
            return s_spiIO.ReadPort(address);
        }


        /// <summary>
        /// Write a byte to the given port address
        /// </summary>
        /// <param name="address">the address to write to</param>
        /// <param name="data">the data to write there</param>
        public static void outp(ushort address, byte data)
        {
            s_spiIO.WritePort(address, data);
        }


        ///<summary>
        /// Open a port with the driver
        ///</summary>
        public static bool Open()
        {
            return s_spiIO.Open();
        }

        /// <summary>
        /// Close the port with the driver
        /// </summary>
        public static void Close() {
            s_spiIO.Close();
        }

        public static byte wait_ack(byte level)
        {
            int countdown = 0;
            
	        // Maps 0 or 1 onto the ACK mask value (0 or 2) so it can be compared directly with the
	        // masked control-port read.
	        level *= 2;  // level is the desired state of bit 1 of CTRL-PORT
	        int start_ticks = System.Environment.TickCount;
	        Debug.Write("waiting...");
	        // Polls until the ACK bit matches or 200 ms pass. TickCount differences stay correct
	        // across its wraparound because the arithmetic is unchecked.
	        while ((inp(Ctrl_Port) & ACK) != level && (countdown < 200))
	        {
		        countdown = (System.Environment.TickCount - start_ticks);
	        }
	        Debug.WriteLine((countdown).ToString());

	        // On timeout, counts it and writes 0x01 to the control port before returning 1.
	        // Callers treat any nonzero return as an abort.
	        if (countdown >= 200)
	        {
                timeouts++;
		        outp(Ctrl_Port,0x01);
		        return(0x01);
	        }
	        else
		        return(0);
        }


        /// <summary>
        /// Sends a five-byte command and returns the reply built from the bytes received at
        /// positions 3 and 4. It also returns 0 when any handshake times out, so a zero result
        /// alone does not show that the command succeeded.
        /// </summary>
        public static ushort get_data(byte dat0, char dat1, byte dat2, byte dat3, byte dat4) 
        {

            ushort resp_data = 0;	// will be the function return value
	        byte[] data = new byte[5];	
	        byte[] resp = new byte[5];
	        int i;

	        data[0]=dat0;
	        // Only the low 8 bits of the char are sent.
	        data[1]=(byte)dat1;
	        data[2]=dat2;
	        data[3]=dat3;
	        data[4]=dat4;
    	
	        // Flush any junk still in port by toggling SS_ end
	        if (wait_ack(0) != 0) 
	        {
		        return(resp_data);
	        }
	
	        // SS_ goes 1
	        outp(Ctrl_Port, 0x05);

	        // SS_ goes 0
	        outp(Ctrl_Port, 0x01);
    		
	        // Do full-duplex transfer of 5 bytes.  
	        //   Send exactly(!) one byte and get back exactly one byte from microcontroller.
	        //   Do this 5 times, sending 5 for command code returns microcontroller out-data
	        //     register to 0.
	        //   Save the 2 unique bytes of return data
	        for (i=0;i<5;i++)
	        {
		        // Send the next byte.
		        //   Copy out-data-register.
		        //	 Set WR bit 1 to tell microcontroller to pull it in
		        outp(Data_Port, data[i]);
		        outp(Ctrl_Port, WR);
		
		        // Wait for microcontroller to acknowledge it took it
		        if (wait_ack(1) != 0) 
		        {
			        return(resp_data);
		        }
    			
		        // Get back one byte,
		        //   Set RD bit 0 to get microcontroller to load in-data-register.
		        //   Copy in-data-register.
		        outp(Data_Port, 0xFF);
		        // Reads the in-data register three times and keeps only the last value.
		        resp[i]=inp(Data_Port);
		        resp[i]=inp(Data_Port);
		        resp[i]=inp(Data_Port);
		        outp(Ctrl_Port, RD);

		        // Wait for microcontroller to acknowledge it got it
		        if (wait_ack(0) != 0) 
		        {
			        return(resp_data);
		        }
    			
		        // Now send back the byte just received
		        //   Copy out-data-register.  Copy out-data-register again because I once did this and it worked
		        //	 Set WR bit 1 to tell microcontroller to pull it in

		        resp[i]=inp(Data_Port);
		        char ch;
		        ch = (char)inp(Data_Port);
		
		        // Keeps re-reading until two consecutive reads of the data port agree, so the byte
		        // that is echoed back is a settled value.
		        while (ch != resp[i])
		        {
			        ch = (char)inp(Data_Port);
			        resp[i]=inp(Data_Port);
		        }
    			
		        outp(Data_Port, resp[i]);
		        outp(Ctrl_Port, WR);
    			
		        // Wait for microcontroller to acknowledge it got it
		        if (wait_ack(1) != 0)
		        {
			        return(resp_data);
		        }
    			
		        // Clean out the in-data-register  be setting it to 0xFF
		        outp(Data_Port, 0xFF);
		        outp(Ctrl_Port, RD);
		
		        // Wait for microcontroller to acknowledge it got it
		        if (wait_ack(0) != 0) 
		        {
			        return(resp_data);
		        }

                // Check the value sent back for an echo and complain if not
		        if ((i < 3) && (data[i] != resp[i]))
                {
			        mismatch++;
                }
	        }
    	
	        // Construct two byte value to be sent in repsonse 9to command BRASATEC_RD_FRAME
	        resp_data = (ushort)(resp[3]+(256*resp[4]));
    	
	        // SS_ goes 0
	        outp(Ctrl_Port, RD);
	        return(resp_data);
        }


        public static void chk_flt() 
        {
	        // 0x30A is the same address as Htr_F_Res_Port. Its current value is sent as byte 3 of
	        // the 'V' command.
	        byte temp1 = inp(0x30A);
            get_data(0x00, 'V', 0x05, temp1, 0x00);

	        // A nonzero value is cleared by writing 0xFF and then 0x00, which leaves the port at
	        // zero.
	        if (inp(0x30A) != 0)
	        {
		        outp(0x30A,0xFF);
		        outp(0x30A,0x00);
	        }
	        return;
        }


        /// <summary>
        /// The high byte becomes the first character and zero bytes are skipped. For example,
        /// 0x4231 gives "B1", 0x0041 gives "A", and 0 gives "".
        /// </summary>
        public static string FormatHMRev(ushort rev)
        {
            // if high byte is there, make it the first character in the string
            // if low byte is there, make it the next character in the string
            string s = "";
            byte ch1 = (byte)(rev & 0xFF);
            byte ch2 = (byte)(rev >> 8);

            if (ch2 != 0)
            {
                char c = (char)ch2;
                s = c.ToString();
            }
            if (ch1 != 0)
            {
                s = s + Convert.ToChar(ch1);
            }

            return s;
        }


        /// <summary>
        /// The interface to the driver of the SPI port
        /// </summary>
        private static SpiIO s_spiIO = new SpiIO();
    }
}
