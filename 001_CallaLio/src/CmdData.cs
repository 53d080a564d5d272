/*
 * Carries a variable-length data block tagged with a subtype. It is either read from a stream, for
 * the parsing subclasses, or built from a byte array for sending. When written, it emits the ID, a
 * 16-bit length, the subtype byte and then the raw bytes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace CallaLio {
  public class CmdData : Command {
    protected short m_length;
    protected EZPDatastore.SubType m_subCommand;
    protected byte[] m_data;

    protected CmdData() { }

    protected CmdData(int phcID) : base(phcID) { }

    /// <summary>
    /// Reading: len bytes are taken from the stream into m_data once the base constructor has run,
    /// and subclasses then parse m_data from offset 0.
    /// </summary>
    public CmdData(Stream s, EZPDatastore.SubType subType, ushort len)
      : base(s) {
      m_length = (short)len;
      m_subCommand = subType;
      m_data = GetBytes(m_length);
    }

    public CmdData(EZPDatastore.SubType type, byte[] data)
      : base() {
      m_subCommand = type;
      m_length = 1;
      if (data != null) {
        // The array constructors count the subtype byte in the length: a 10-byte array gives
        // m_length 11, while null gives 1 and leaves m_data null.
        m_length = (short)(data.Length + 1);
      }
      m_data = data;
    }

    public CmdData(int phcID, EZPDatastore.SubType type, byte[] data)
      : base(phcID) {
      m_subCommand = type;
      m_length = 1;
      if (data != null) {
        m_length = (short)(data.Length + 1);
      }
      m_data = data;
    }

    public EZPDatastore.SubType SubCommand {
      get { return m_subCommand; }
      set { m_subCommand = value; }
    }

    /// <summary>
    /// For a 10-byte array: 1 + 2 + 1 + 11 = 15.
    /// </summary>
    public override int Size {
      get {
        int size = 0;
        size += sizeof(byte);                  // command
        size += sizeof(ushort);
        size += sizeof(byte);
        size += m_length;
        return size;
      }
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdData);			// 0x1c Command ID
      SetShort(m_length);
      SetByte((byte)m_subCommand);
      SetBytes(m_data);
    }
    public override string ToString() {
      string strData = "";
      if (m_length > 0) {
        StringBuilder sb = new StringBuilder();
        // Each char is read from two bytes, and the bound keeps i + 1 inside the array, so an odd
        // trailing byte is skipped.
        for (int i = 0; m_data != null && i < m_data.Length - 1; i += 2) {
          sb.Append(BitConverter.ToChar(m_data, i));
        }
        strData = sb.ToString();
      }
      return string.Format("CmdData {0} {1}", m_subCommand.ToString(), strData);
    }
  }
}
