/*
 * Builds controller commands as little-endian byte sequences and can read the same field types
 * back from a stream. Each subclass overrides WriteCommand(Stream) and first calls the base
 * version, which stores the stream that every Get/Set helper uses. It then writes a CommandID byte
 * followed by its own fields. Size reports how many bytes that write produces.
 * WriteCommand(byte[], int) runs the same path into a caller's buffer, starting at the given
 * offset.
 */
using System;
using System.IO;
using System.Text;
using EZPDatastore;

namespace CallaLio
{
    /// <summary>
    /// The base write emits no bytes. Its Size of 1 counts the CommandID byte that each subclass
    /// writes first, so subclasses that send only that byte keep the inherited Size.
    /// </summary>
    public class Command
    {
        /// <summary>
        /// Shared by all the Get/Set helpers. It stays null after the protected constructors until
        /// WriteCommand(Stream) supplies a stream, so no helper may run before that.
        /// </summary>
        protected Stream m_stream;
        /// <summary>
        /// Holds -1 when the command was built without a stream. For a FileStream it is one byte
        /// before where the stream stood at construction. For any other stream it keeps its default
        /// of 0.
        /// </summary>
        protected long m_filePosition;
        protected UInt16 m_dataLength;
        private int m_status;
        /// <summary>
        /// Starts at -1 in every constructor except Command(int), which takes the caller's value.
        /// </summary>
        private int m_phcID;

        /// <summary>
        /// Identifier of the External Signing Station to send a message to.
        /// -1, default value uses backwards compatible single station
        /// Any other value is the index to a particular location
        /// </summary>
        public int PhcID
        {
            get { return m_phcID; }
            set { m_phcID = value; }
        }

        protected static readonly Logger Log = Logger.GetLogger();

        public Command(Stream s)
        {
            m_phcID = -1;
            m_stream = s;
            if (s is FileStream)
            {
                // Example: a FileStream positioned at 10 records 9, the offset of the byte
                // immediately before it.
                m_filePosition = s.Position - 1;
            }
        }

        protected Command()
        {
            m_phcID = -1;
            m_stream = null;
            m_filePosition = -1;
        }

        protected Command(int phcId)
        {
            m_phcID = phcId;
            m_stream = null;
            m_filePosition = -1;
        }

        public int Status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        /// <summary>
        /// Overrides must call this first, because the SetByte/SetShort/... helpers write to
        /// whatever m_stream holds.
        /// </summary>
        public virtual void WriteCommand(Stream s)
        {
            m_stream = s;
        }

        public virtual int Size
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The MemoryStream wraps the existing array with a fixed length of cmdBuffer.Length -
        /// offset, so the command's bytes land in cmdBuffer itself, starting at offset. A command
        /// longer than that space cannot grow the stream and the write throws. The same array is
        /// returned.
        /// </summary>
        public byte[] WriteCommand(byte[] cmdBuffer, int offset)
        {
            cmdBuffer.Initialize();
            MemoryStream m = new MemoryStream(cmdBuffer, offset, cmdBuffer.Length - offset);
            WriteCommand(m);
            m.Flush();
            return cmdBuffer;
        }

        protected void SetByte(byte data)
        {
            m_stream.WriteByte(data);
        }

        /// <summary>
        /// ReadByte returns -1 at end of stream, so running out of data throws here instead of
        /// yielding a 0xFF byte.
        /// </summary>
        protected byte GetByte()
        {
            int b = m_stream.ReadByte();
            if (b == -1)
            {
                throw new Exception("Unexpected end of Model");
            }
            return (byte)b;
        }

        /// <summary>
        /// Reinterprets the unsigned value, e.g. bytes FF FF give 65535 and then -1.
        /// </summary>
        protected Int16 GetShort()
        {
            return (Int16)GetUShort();
        }

        protected void SetShort(Int16 data)
        {
            SetUShort((UInt16)data);
        }

        /// <summary>
        /// Low byte first: bytes 34 12 give 0x34 + (0x12 &lt;&lt; 8) = 0x1234.
        /// </summary>
        protected UInt16 GetUShort()
        {
            UInt16 data;

            data = (UInt16)GetByte();
            data += (UInt16)((UInt16)GetByte() << 8);

            return data;
        }

        /// <summary>
        /// Writes low byte then high byte, mirroring GetUShort; 0x1234 goes out as 34 12.
        /// </summary>
        protected void SetUShort(UInt16 data)
        {
            SetByte((byte)data);
            SetByte((byte)(data >> 8));
        }

        /// <summary>
        /// Four bytes, least significant first: 01 00 00 00 gives 1, and 00 00 00 80 gives
        /// 0x80000000.
        /// </summary>
        protected UInt32 GetUInt()
        {
            UInt32 data;

            data = GetByte();
            data += (UInt32)GetByte() << 8;
            data += (UInt32)GetByte() << 16;
            data += (UInt32)GetByte() << 24;

            return data;
        }

        protected void SetUInt(UInt32 data)
        {
            SetByte((byte)data);
            SetByte((byte)(data >> 8));
            SetByte((byte)(data >> 16));
            SetByte((byte)(data >> 24));
        }

        /// <summary>
        /// The four bytes go to BitConverter in stream order, so the float's byte order is the
        /// machine's, not the explicit little-endian assembly the integer readers use.
        /// </summary>
        protected float GetFloat()
        {
            byte[] b = new byte[4];
            m_stream.Read(b, 0, 4);
            return BitConverter.ToSingle(b, 0);
        }

        protected void SetFloat(float data)
        {
            byte[] b = BitConverter.GetBytes(data);
            m_stream.Write(b, 0, 4);
        }

        /// <summary>
        /// Each byte becomes the char with the same code (0–255) with no text decoding, e.g. 0x41
        /// becomes 'A'. Exactly len chars are returned.
        /// </summary>
        protected string GetString(int len)
        {
            StringBuilder s = new StringBuilder(len);
            byte[] b = new byte[len];
            m_stream.Read(b, 0, len);
            for (int i = 0; i < len; i++)
            {
                s.Append((char)b[i]);
            }
            return s.ToString();
        }

        /// <summary>
        /// Writes string to output msg.  Does not check or terminate with null.
        /// "Length" already included in CmdSize.  CmdSize-1 is length of string excluding null.
        /// </summary>
        /// <param name="data"></param>
        protected void SetString(string data)
        {
            // Each char keeps only its low 8 bits, so a char above 255 does not survive; a null
            // string writes nothing.
            if (data != null)
            {
                byte[] b = new byte[data.Length];
                for (int i = 0; i < data.Length; i++)
                {
                    b[i] = (byte)data[i];
                }
                m_stream.Write(b, 0, b.Length);
            }
        }

        /// <summary>
        /// The array always has len entries, whatever Read fills.
        /// </summary>
        protected byte[] GetBytes(int len)
        {
            byte[] b = new byte[len];
            m_stream.Read(b, 0, len);
            return b;
        }

        protected void SetBytes(byte[] data)
        {
            if (data != null)
            {
                m_stream.Write(data, 0, data.Length);
            }
        }
    }

    public class CmdNoOp : Command
    {
        /// <summary>
        /// Size reads m_data.Length, so the command needs a non-null string; the constructor
        /// overwrites this initial "".
        /// </summary>
        private string m_data = "";
        public CmdNoOp(string data)
        {
            m_data = data;
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            SetByte((byte)CommandID.NoOp);
            SetString(m_data);
        }

        public override int Size
        {
            get
            {
                // One CommandID byte plus one byte per char that SetString writes, e.g. "abc"
                // gives 4.
                return m_data.Length + 1;
            }
        }

        public override string ToString()
        {
            return String.Format("CmdNoOp");
        }
    }

    public class CmdOpenCover : Command
    {
        public CmdOpenCover()
            : base()
        {
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);
            SetByte((byte)CommandID.UserOpensCover);
        }

        public override string ToString()
        {
            return String.Format("CmdOpenCover");
        }
    }

    public class CmdStartJob : Command
    {
        private byte m_subType;
        private short m_skipCal;
        public CmdStartJob(byte subType, short skipCal)
        {
            m_subType = subType;
            m_skipCal = skipCal;
        }

        public override int Size
        {
            get
            {
                // CommandID byte + subtype byte + 2-byte short = 4.
                return 4;
            }
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            SetByte((byte)CommandID.StartNewJob);
            SetByte(m_subType);
            SetShort(m_skipCal);
        }

        public override string ToString()
        {
            return String.Format("CmdStartJob {0} {1}",
                ((CommandIdSubType)m_subType).ToString(),
                m_skipCal.ToString());
        }
    }

    public class CmdModelCutback : Command
    {
        private byte m_subType;
        /// <summary>
        /// Kept as int but only ever assigned a short, so the cast back to short in WriteCommand
        /// loses nothing.
        /// </summary>
        private int m_data;
        public CmdModelCutback(byte subType, short data)
        {
            m_subType = subType;
            m_data = data;
        }

        public override int Size
        {
            get
            {
                // CommandID byte + subtype byte + 2-byte short = 4, matching the three writes
                // below.
                return 4;
            }
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);

            SetByte((byte)CommandID.CutbackModel);
            SetByte(m_subType);
            SetShort((short)m_data);
        }

        public override string ToString()
        {
            return String.Format("CmdModelCutback {0} {1} ",
                ((CommandIdSubType)m_subType).ToString(),
                m_data.ToString());
        }
    }

    public class CmdEnterStandby : Command
    {
        public CmdEnterStandby()
            : base()
        {
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);
            SetByte((byte)CommandID.UserEntersStandby);
        }

        public override string ToString()
        {
            return String.Format("CmdEnterStandby");
        }
    }

    public class CmdWakeSystem : Command
    {
        public CmdWakeSystem()
            : base()
        {
        }

        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);
            SetByte((byte)CommandID.UserTouchsScreen);
        }

        public override string ToString()
        {
            return String.Format("CmdWakeSystem");
        }
    }
}
