/*
 * Represents a text message command tagged with a subtype (info, blocking, reply or cancel) and a
 * message kind. It is either parsed from a stream or built for sending with sequence -1. m_length
 * tracks the text length and is kept in step by the constructors and the Data setter; both Size
 * and WriteCommand depend on it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdMsg : Command {
    public enum SubType {
      Info = 1,
      Blocking = 2,
      Reply = 3,
      Cancel = 4
    }
    public enum MessageType {
      None = 0,
      Purging = 1,
      JetTest = 2,
      JobUpdate = 3,
      CarriageFreeFloat  = 4,
      CarriageFreeFloatJobSetup = 5,
      CloseCoverToContinue = 6,
      VolumeCalibration = 7,
      TablePosCheck = 8,
      NewJetDetected = 9,
      FireNPurge = 10
    };

    protected SubType m_subCommand;
    protected MessageType m_msgType;
    protected short m_sequence;
    protected short m_length;
    protected string m_data;

    public CmdMsg(Stream s) : base(s) {
      m_subCommand = (SubType)GetByte();
      m_msgType = (MessageType)GetByte();
      m_sequence = GetShort();
      m_length = GetShort();
      // If the text cannot be read, the length is zeroed and m_data stays null, rather than the
      // constructor failing.
      try {
        m_data = GetString(m_length);
      }
      catch (Exception) {
        m_length = 0;
      }
    }

    public CmdMsg(int phcID, SubType type, MessageType msgType, string data)
      : base(phcID) {
      m_subCommand = type;
      m_msgType = msgType;

      // Outgoing messages carry sequence -1; only the stream constructor takes a sequence from its
      // input.
      m_sequence = -1;
      m_length = 0;
      if (data != null) {
        // The length is the string's character count.
        m_length = (short)data.Length;
      }

      m_data = data;
    }

    public CmdMsg(SubType type, MessageType msgType, string data)
      : base() {
      m_subCommand = type;
      m_msgType = msgType;

      m_sequence = -1;
      m_length = 0;
      if (data != null) {
        m_length = (short)data.Length;
      }

      m_data = data;
    }

    public SubType SubCommand {
      get { return m_subCommand; }
      set { m_subCommand = value; }
    }

    public MessageType MsgType {
      get { return m_msgType; }
      set { m_msgType = value; }
    }
    public string Data {
      get { return m_data; }
      set {
        m_data = value;
        m_length = 0;
        if (value != null) {
          m_length = (short)value.Length;
        }
      }
    }

    /// <summary>
    /// "Hello" gives 1+1+1+2+2+5 = 12, and a null or empty string gives 7+1 = 8.
    /// </summary>
    public override int Size {
      get {
        int size = 0;
        size += sizeof(byte);                  // command
        size += sizeof(byte);
        size += sizeof(byte);
        size += sizeof(ushort);
        size += sizeof(ushort);
        size += m_length;
        if( m_length == 0 ) { size++; } // string terminator will be inserted for null string
        return size;
      }
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdMsg);								// 0x1B Command ID
      SetByte((byte)m_subCommand);
      SetByte((byte)m_msgType);
      SetShort(m_sequence);
      SetShort(m_length);
      SetString(m_data);
    }
    /// <summary>
    /// MessageType None prints as an empty prefix, so the result then starts with a space.
    /// </summary>
    public override string ToString() {
      return string.Format("{0} {1}",
                           m_msgType == MessageType.None ? "" : m_msgType.ToString(),
                           m_data);
    }
  }
}
