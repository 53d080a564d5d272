/*
 * Decodes one command at a time from a byte stream. Each call to GetNextCommand reads a one-byte
 * command id. For data commands it also reads a two-byte little-endian length and a one-byte
 * subtype, then hands the stream to the matching command class constructor to read the rest. The
 * stream is the only state, so successive calls consume commands in stream order, and each
 * constructor has to leave the stream at the start of the next command. The method returns null at
 * end of stream, for a no-op, for an unknown id, or when decoding throws; the last two cases are
 * logged.
 */
using System;
using System.IO;

namespace CallaLio
{
	class Model
	{
        public const int PHC_NumberOfPHC = 4;
        /// <summary>
        /// Shared by all instances; here it only records input that could not be decoded.
        /// </summary>
        protected static readonly Logger Log = Logger.GetLogger();
        /// <summary>
        /// Every byte comes from this stream and its position advances with each decoded command,
        /// so nothing else should read from it between calls.
        /// </summary>
        private Stream      m_stream;

        public Model(Stream s) {
            m_stream = s;
        }

        /// <summary>
        /// End of stream and a skipped or failed command both yield null, so null alone does not
        /// mean the stream is exhausted.
        /// </summary>
        public Command GetNextCommand() {
            Command result = null;
            // ReadByte gives 0 to 255 for a byte or -1 at end of stream.
            int rc = m_stream.ReadByte();

            if (rc != -1) {
                try {
                    // The byte is cast through ushort to the command id enum; values with no case
                    // fall to the default branch.
                    switch ((EZPDatastore.CommandId)(ushort)rc) {
                        case EZPDatastore.CommandId.Msg:
                            result = new CmdMsg(m_stream);
                            break;
                        case EZPDatastore.CommandId.Data: {
                                // The length is little-endian, low byte first and then the high
                                // byte shifted left 8; for example bytes 0x10 then 0x02 give
                                // 0x0210, which is 528.
                                ushort len = (ushort)m_stream.ReadByte();
                                len += (ushort)(m_stream.ReadByte() << 8);
                                // The subtype picks the concrete data class, which receives the
                                // stream positioned just after the subtype byte, together with the
                                // length.
                                EZPDatastore.SubType subtype = (EZPDatastore.SubType)m_stream.ReadByte();
                                switch (subtype) {
                                    case EZPDatastore.SubType.CmdDataCommandEnables:
                                        result = new CmdDataCommandEnables(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataConnectionStatus:
                                        result = new CmdDataConnectionStatus(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataFaultStatus:
                                        result = new CmdDataFaultStatus(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataJetCal:
                                        result = new CmdDataJetCal(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataJetMemory:
                                        result = new CmdDataJetMemory(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataJetStatus:
                                        result = new CmdDataJetStatus(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataJetUsage:
                                        result = new CmdDataJetUsage(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataCalJob:
                                        result = new CmdDataCalJob(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataJobStatus:
                                        result = new CmdDataJobStatus(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataLEDStatus:
                                        result = new CmdDataLEDStatus(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataMDSStatus:
                                        result = new CmdDataMDSStatus(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataMultiJetCheck:
                                        result = new CmdDataMultiJetCheck(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataMachineSpecs:
                                        result = new CmdDataMachineSpecs(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataPlateStatus:
                                        result = new CmdDataPlateStatus(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataServerStatus:
                                        result = new CmdDataServerStatus(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataTable:
                                        result = new CmdDataTable(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataThermalDevice:
                                        result = new CmdDataThermalDevice(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataTankDevices:
                                        result = new CmdDataTankDevices(m_stream, len);
                                        break;
                                    case EZPDatastore.SubType.CmdDataBarcodeScanResult:
                                        result = new CmdDataBarcodeScanResult(m_stream, len);
                                        break;
                                    // An unrecognised subtype is logged but still decoded as a
                                    // generic CmdData carrying the subtype and length, so a data
                                    // command is returned rather than null.
                                    default:
                                        Log.Error("Model.GetNextCommand CmdData undefined");
                                        result = new CmdData(m_stream, subtype, len);
                                        break;
                                }
                                break;
                            }
                        // A no-op has no payload and leaves result null.
                        case EZPDatastore.CommandId.NoOp:
                            break;
                        // An unknown id consumes only its id byte, and result stays null.
                        default:
                            Log.Error(string.Format("GetNextCommand unknown command {0}", rc));
                            break;
                    }
                }
                catch (Exception e)
                {
                    // A constructor that throws leaves result null, and the stream stays wherever
                    // that constructor stopped reading.
                    Log.Error(string.Format("GetNextCommand, CommandID {0}, exception {1}", ((EZPDatastore.CommandId)(ushort)rc).ToString(), e.Message));
                }
            }

            return result;
        }
    }

}
