/*
 * Decodes a byte stream into command objects, one per call. The stream given to the constructor is
 * kept and passed to every command it builds. GetNextCommand reads the command id byte; for data
 * commands it also reads a two-byte length and a subtype byte, then hands the stream to the
 * matching command class to read the body. Calls must follow the stream's order, since each one
 * consumes a command's header. Null comes back for end of stream, a no-op, an unknown id or any
 * exception, so the caller cannot tell these apart from the result alone.
 */
namespace CallaLio
{
   using System;
   using System.IO;
   using EZPCommon;

   class Model
   {
      /// <summary>
      /// All of our commands are handled in this class, and the classes that Commands spins.
      /// Contains who and what the system is at this instant.
      /// </summary>

      #region Declarations
      protected static readonly Logger Log = Logger.GetLogger();

      public const int PHC_NumberOfPHC = 4;

      Stream m_stream;

      #endregion

      #region Constructors
      public Model(Stream s)
      {
         m_stream = s;
      }
      #endregion

      #region Methods
      public Command GetNextCommand()
      {
         Command command = null;

         // ReadByte yields 0 to 255, or -1 at end of stream, in which case nothing more is read
         // and null is returned.
         int c = m_stream.ReadByte();
         if (c != -1)
         {
            try
            {
               // Any exception thrown while reading or constructing a command is caught below and
               // leaves command null; bytes already read stay consumed.
               switch ((EZPDatastore.CommandId)c)
               {

               case EZPDatastore.CommandId.Msg:
                  command = new CmdMsg(m_stream);
                  break;

               case EZPDatastore.CommandId.Data:
                  // The payload length is little-endian, low byte first and then the high byte
                  // shifted by 8: bytes 0x10 then 0x02 give 0x0210, which is 528.
                  ushort size = (ushort)m_stream.ReadByte();
                  size += (ushort)(m_stream.ReadByte() << 8);
                  // The subtype byte follows the length and selects which command class is
                  // constructed; the size read above is passed to it along with the stream.
                  EZPDatastore.SubType subType = (EZPDatastore.SubType)m_stream.ReadByte();

                  switch (subType)
                  {
                  case EZPDatastore.SubType.CmdDataCommandEnables:
                     command = new CmdDataCommandEnables(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataConnectionStatus:
                     command = new CmdDataConnectionStatus(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataFaultStatus:
                     command = new CmdDataFaultStatus(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataJetCal:
                     command = new CmdDataJetCal(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataJetMemory:
                     command = new CmdDataJetMemory(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataJetStatus:
                     command = new CmdDataJetStatus(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataJetUsage:
                     command = new CmdDataJetUsage(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataCalJob:
                     command = new CmdDataCalJob(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataJobStatus:
                     command = new CmdDataJobStatus(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataLEDStatus:
                     command = new CmdDataLEDStatus(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataMDSStatus:
                     command = new CmdDataMDSStatus(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataMultiJetCheck:
                     command = new CmdDataMultiJetCheck(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataMachineSpecs:
                     command = new CmdDataMachineSpecs(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataPlateStatus:
                     command = new CmdDataPlateStatus(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataServerStatus:
                     command = new CmdDataServerStatus(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataTable:
                     command = new CmdDataTable(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataThermalDevice:
                     command = new CmdDataThermalDevice(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataTankDevices:
                     command = new CmdDataTankDevices(m_stream, size);
                     break;
                  case EZPDatastore.SubType.CmdDataBarcodeScanResult:
                     command = new CmdDataBarcodeScanResult(m_stream, size);
                     break;

                  default:
                     Log.Error("Model.GetNextCommand CmdData undefined");                    
                     // An unrecognised subtype still yields a generic CmdData built with the
                     // subtype and size, so a data command is returned rather than null.
                     command = new CmdData(m_stream, subType, size);
                     break;
                  }
                  break;

               // A no-op carries nothing further, so command stays null.
               case EZPDatastore.CommandId.NoOp:
                  break;

               default:
                  // Unknown ids are logged and return null, and no further bytes are read for
                  // them.
                  Log.Error(string.Format("GetNextCommand unknown command {0}", c));
                  break;
               }
            }
            catch (Exception exception)
            {
               Log.Error(string.Format("GetNextCommand, CommandID {0}, exception {1}",
                       ((EZPDatastore.CommandId)c).ToString(), exception.Message));
            }
         }

         return command;
      }
      #endregion
   }
}
