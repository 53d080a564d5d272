/*
 * Reads an LED-status data block from a stream and turns it into an LEDStatus, parsed from offset
 * 0 and returned by Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataLEDStatus : CmdData {
    protected EZPDatastore.LEDStatus m_ledStatus;

    public CmdDataLEDStatus(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataLEDStatus, len) {
      m_ledStatus = new EZPDatastore.LEDStatus(m_data, 0);
    }

    public EZPDatastore.LEDStatus Data { get { return m_ledStatus; } }
  }
}
