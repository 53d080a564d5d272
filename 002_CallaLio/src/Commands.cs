using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
    /// <summary>
    /// base class for printing commands messages
    /// </summary>
    public class Command
    {
        private int m_status;
        protected Stream m_stream;
        /// <summary>
        /// Stays -1 for commands built in memory. For a non-file stream it keeps its default of 0.
        /// </summary>
        protected long m_filePosition;
        protected UInt16 m_dataLength;
        /// <summary>
        /// Defaults to -1 when no id is given.
        /// </summary>
        private int m_phcID;
        protected static readonly Logger Log = Logger.GetLogger();

        public int PhcID
        {
            get { return m_phcID; }
            set { m_phcID = value; }
        }

        public Command(Stream s)
        {
            this.m_phcID = -1;
            m_stream = s;
            // Get the item's position in the file (if command is being constructed from the file)
            FileStream stream = s as FileStream;
            // Only a FileStream reports a position. The id byte has already been read, so the item
            // starts one byte earlier: a position of 101 gives 100.
            if (stream != null)
            {
                // Back up the default item ID field
                m_filePosition = stream.Position - 1;
            }
        }

        /// <summary>
        /// Create a command for writing to the data model
        /// </summary>
        protected Command()
        {
            this.m_phcID = -1;
            this.m_stream = null;
            this.m_filePosition = -1;
        }

        /// <summary>
        /// Create a command for writing to the data model
        /// </summary>
        protected Command(int phcId)
        {
            this.m_phcID = phcId;
            this.m_stream = null;
            this.m_filePosition = -1;
        }

        #region Public

        /// <summary>
        /// This is the command status.  It returns the error status of the last operation if it exists
        /// </summary>
        public int Status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        /// <summary>
        /// This method writes the command to a data stream
        /// </summary>
        /// <param name="s"></param>
        public virtual void WriteCommand(Stream s)
        {
            // The base override only binds the stream. Each subclass must call it before any Set
            // call, because those calls write to m_stream.
            this.m_stream = s;
        }

        /// <summary>
        /// This is the size property.  Subclasses override this property
        /// to correctly calculate the size of the command.
        /// </summary>
        public virtual int Size
        {
            get
            {
                // The default size is the one-byte command id alone. Commands with no fields rely
                // on this.
                return 1;
            }
        }

        /// <summary>
        /// This function writes the current item to the data model (printer head)
        /// </summary>
        public byte[] WriteCommand(byte[] cmdBuffer, int offset)
        {
            cmdBuffer.Initialize();

            // Put data in a memory stream, which we can use like a file stream rather than create streams based
            // on the index into the command buffer.
            MemoryStream ms = new MemoryStream(cmdBuffer, offset, cmdBuffer.Length - offset);

            // Call into the write function specific to the command derived from the base command.
            this.WriteCommand(ms);

            // The MemoryStream wraps the caller's array and cannot grow. The bytes start at
            // offset, and the buffer must have at least Size bytes free there.
            ms.Flush();

            // Returns the whole buffer, not just the written part. The caller uses Size to know
            // how many bytes follow offset.
            return cmdBuffer;
        }

        #endregion

        #region Local Utilities

        /// <summary>
        /// Write an 8-bit value
        /// </summary>
        protected void SetByte(byte data)
        {
            this.m_stream.WriteByte(data);
        }

        /// <summary>
        /// Use to retrieve one byte of data form the input stream.
        /// </summary>
        /// <returns> byte value that was read</returns>
        protected byte GetByte()
        {
            // End of stream throws instead of returning a silent 0.
            int next = this.m_stream.ReadByte();
            if (next == -1)
            {
                throw new Exception("Unexpected end of Model");
            }
            return (byte)next;
        }

        /// <summary>
        /// Read a signed 16-bit value from the stream
        /// </summary>
        protected Int16 GetShort()
        {
            // Reinterprets the 16 bits without a range check in the default unchecked context:
            // 0xFFFF becomes -1.
            return (Int16)this.GetUShort();
        }


        /// <summary>
        /// Write a signed 16-bit value to the stream
        /// </summary>
        protected void SetShort(Int16 data)
        {
            this.SetUShort((UInt16)data);
        }

        /// <summary>
        /// Read an unsigned 16-bit value from the stream
        /// </summary>
        protected UInt16 GetUShort()
        {
            // Little-endian: the bytes 0x34 then 0x12 give 0x1234.
            UInt16 val = (UInt16)this.GetByte();
            val += (UInt16)(this.GetByte() << 8);

            return val;
        }


        /// <summary>
        /// Write an unsigned 16-bit value to the stream
        /// </summary>
        protected void SetUShort(UInt16 data)
        {
            // Low byte first: 0x1234 is written as 0x34, 0x12.
            this.SetByte((byte)data);
            this.SetByte((byte)(data >> 8));

        }

        /// <summary>
        /// Read an unsigned 32-bit value from the stream
        /// </summary>
        protected UInt32 GetUInt()
        {
            // Four bytes, least significant first: 0x78 0x56 0x34 0x12 give 0x12345678.
            UInt32 value = (UInt32)this.GetByte();
            value += (UInt32)this.GetByte() << 8;
            value += (UInt32)this.GetByte() << 16;
            value += (UInt32)this.GetByte() << 24;

            return value;

        }

        /// <summary>
        /// Write an unsigned 32-bit value to the stream
        /// </summary>
        protected void SetUInt(UInt32 data)
        {
            this.SetByte((byte)data);
            this.SetByte((byte)(data >> 8));
            this.SetByte((byte)(data >> 16));
            this.SetByte((byte)(data >> 24));
        }

        /// <summary>
        /// Read a floating point value from the stream
        /// </summary>
        protected float GetFloat()
        {
            byte[] tempData = new byte[4];
            // BitConverter uses the machine's byte order, matching SetFloat on the same platform.
            this.m_stream.Read(tempData, 0, 4);
            return BitConverter.ToSingle(tempData, 0);
        }

        /// <summary>
        /// Write a floating point value to the stream
        /// </summary>
        protected void SetFloat(float data)
        {
            byte[] byteData = BitConverter.GetBytes(data);
            this.m_stream.Write(byteData, 0, 4);
        }


        /// <summary>
        /// Read a string from the stream
        /// </summary>
        protected string GetString(int len)
        {
            StringBuilder builder = new StringBuilder(len);
            byte[] nameBuffer = new byte[len];
            this.m_stream.Read(nameBuffer, 0, len);

            // Convert the buffer to a string
            for (int i = 0; i < len; i++)
            {
                // Each byte becomes the char with the same code (0-255); no text encoding is
                // applied.
                builder.Append((char)nameBuffer[i]);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Write a string to the stream
        /// </summary>
        protected void SetString(string data)
        {
            // A null string writes nothing, just as an empty one does.
            if (null != data)
            {
                byte[] nameBuffer = new byte[data.Length];

                // Put each ASCII (bitmap font) character into bytes in the buffer
                for (int i = 0; i < data.Length; i++)
                {
                    // The cast keeps only the low 8 bits, so characters above 255 are truncated.
                    nameBuffer[i] = (byte)data[i];
                }
                // Serialize the name string
                this.m_stream.Write(nameBuffer, 0, nameBuffer.Length);
            }
        }

        /// <summary>
        /// Read a byte[] from the stream
        /// </summary>
        protected byte[] GetBytes(int len)
        {
            byte[] data = new byte[len];
            m_stream.Read(data, 0, len);

            return data;
        }

        /// <summary>
        /// Write a byte[] to the stream
        /// </summary>
        protected void SetBytes(byte[] data)
        {
            if (data != null)
            {
                m_stream.Write(data, 0, data.Length);
            }
        }

        #endregion
    }

    /// <summary>
    /// Class that implements the no op command
    /// </summary>
    public class CmdNoOp : Command
    {

        private string m_data = "";

        public CmdNoOp(string data)
        {
            m_data = data;
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            // Write the command type
            this.SetByte((byte)EZPDatastore.CommandId.NoOp);
            this.SetString(m_data);
        }

        /// <summary>
        /// Counts one byte per character, matching what SetString writes after the id byte.
        /// </summary>
        public override int Size
        {
            get
            {
                // Return the sum of the specific fields to get the correct command size
                return 1  // Id Size
                        + m_data.Length;
            }
        }


        public override string ToString()
        {
            return string.Format("CmdNoOp");
        }

    }

    /// <summary>
    /// Class that implements the open cover command
    /// </summary>
    public class CmdOpenCover : Command
    {

        /// <summary>
        /// No fields, so the base Size of 1 applies.
        /// </summary>
        public CmdOpenCover()
        {
        }
        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            // Write the command type
            this.SetByte((byte)EZPDatastore.CommandId.OpenCover);
        }
        public override string ToString()
        {
            return string.Format("CmdOpenCover");
        }

    }


    /// <summary>
    /// Class that implements the job start command
    /// </summary>
    public class CmdStartJob : Command
    {

        private byte m_subType;
        private Int16 m_skipCal;

        public CmdStartJob(byte subType, Int16 skipCal)
        {
            this.m_subType = subType;
            this.m_skipCal = skipCal;
        }

        /// <summary>
        /// "+ +2" is a unary plus, so the total is 4: id, subtype and a little-endian 16-bit
        /// skipCal.
        /// </summary>
        public override int Size
        {
            get
            {
                // Return the sum of the specific fields to get the correct command size
                return 1  // Id Size
                        + 1 // SubType 
                        + +2; // Skip Cal
            }
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            // Write the command type
            this.SetByte((byte)EZPDatastore.CommandId.StartJob);
            this.SetByte(m_subType);
            this.SetShort(m_skipCal);
        }

        public override string ToString()
        {
            // A subtype not defined in the enum prints as its number.
            return string.Format("CmdStartJob {0} {1}", ((EZPDatastore.CommandIdSubType)m_subType).ToString(), m_skipCal.ToString());
        }

    }

    /// <summary>
    /// Class that implements the cutback control commands
    /// </summary>
    public class CmdModelCutback : Command
    {

        private byte m_subType;
        /// <summary>
        /// Holds a value taken as Int16, so the Int16 cast when writing loses nothing.
        /// </summary>
        private int m_data;

        public CmdModelCutback(byte subType, Int16 data)
        {
            this.m_subType = subType;
            this.m_data = data;
        }

        /// <summary>
        /// Total 4 bytes: id, subtype and a little-endian 16-bit data value.
        /// </summary>
        public override int Size
        {
            get
            {
                // Return the sum of the specific fields to get the correct command size
                return 1  // Id Size
                        + 1 // SubType 
                        + +2; // Data
            }
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            // Write the command type
            this.SetByte((byte)EZPDatastore.CommandId.ModelCutbackRequest);
            this.SetByte(m_subType);
            this.SetShort((Int16)m_data);
        }

        public override string ToString()
        {
            return string.Format("CmdModelCutback {0} {1} ", ((EZPDatastore.CommandIdSubType)m_subType).ToString(), m_data.ToString());
        }

    }


    /// <summary>
    /// This command puts the system into standby mode (printer part of the EZPrinter)
    /// </summary>
    public class CmdEnterStandby : Command
    {
        /// <summary>
        /// No fields, so the base Size of 1 applies.
        /// </summary>
        public CmdEnterStandby()
        {
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            // Write the command type
            this.SetByte((byte)EZPDatastore.CommandId.EnterStandby);
        }

        public override string ToString()
        {
            return string.Format("CmdEnterStandby");
        }

    }

    /// <summary>
    /// This command wakes the system from standby mode (printer part of the EZPrinter)
    /// </summary>
    public class CmdWakeSystem : Command
    {
        /// <summary>
        /// No fields, so the base Size of 1 applies.
        /// </summary>
        public CmdWakeSystem()
        {
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            // Write the command type
            this.SetByte((byte)EZPDatastore.CommandId.WakeSystem);
        }

        public override string ToString()
        {
            return string.Format("CmdWakeSystem");
        }

    }


    /// <summary>
    /// Class that implements the one touch log retrieval command
    /// </summary>
    public class CmdOneTouchLogRetrieval : Command
    {

        private byte m_subType;
        /// <summary>
        /// Built from an Int16, so the Int16 cast in WriteCommand loses nothing.
        /// </summary>
        private Int32 m_data;

        public CmdOneTouchLogRetrieval(byte subType, Int16 data)
        {
            this.m_subType = subType;
            this.m_data = data;
        }

        public override int Size
        {
            get
            {
                // Return the sum of the specific fields to get the correct command size
                return 1  // Id Size
                        + 1 // SubType 
                        + 2; // Data
            }
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            // Write the command type
            this.SetByte((byte)EZPDatastore.CommandId.OneTouchLogRetrieval);
            this.SetByte(m_subType);
            this.SetShort((Int16)m_data);
        }

        public override string ToString()
        {
            return string.Format("CmdOneTouchLogRetrieval {0} {1} ", ((EZPDatastore.CommandIdSubType)m_subType).ToString(), m_data.ToString());
        }

    }
}
