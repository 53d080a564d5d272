/*
 * Reads a tank-devices data block from a stream and parses its bytes, starting at offset 0, into
 * TankDevices for Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataTankDevices : CmdData {
    protected EZPDatastore.TankDevices m_tankDevices;

    public CmdDataTankDevices(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataTankDevices, len) {
      m_tankDevices = new EZPDatastore.TankDevices(m_data, 0);
    }

    public EZPDatastore.TankDevices Data { get { return m_tankDevices; } }
  }
}
