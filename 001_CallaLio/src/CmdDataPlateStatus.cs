/*
 * Reads a plate-status data block from a stream and holds it as a parsed PlateStatus, returned by
 * Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataPlateStatus : CmdData {
    protected EZPDatastore.PlateStatus m_plateStatus;

    public CmdDataPlateStatus(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataPlateStatus, len) {
      m_plateStatus = new EZPDatastore.PlateStatus(m_data, 0);
    }

    public EZPDatastore.PlateStatus Data { get { return m_plateStatus; } }
  }

}
