/*
 * Reads a thermal-device data block from a stream; the constructor parses the payload into the
 * ThermalDevice that Data returns.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataThermalDevice : CmdData {
    protected EZPDatastore.ThermalDevice m_thermalDevice;

    public CmdDataThermalDevice(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataThermalDevice, len) {
      m_thermalDevice = new EZPDatastore.ThermalDevice(m_data, 0);
    }

    public EZPDatastore.ThermalDevice Data { get { return m_thermalDevice; } }
  }
}
