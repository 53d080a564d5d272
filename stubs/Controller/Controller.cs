// Stand-in for the print controller (the "PHC"), a device that is not rebuilt here. It listens
// where the GUI's RemoteIO connects, reads the command frames the GUI sends, keeps a small
// machine state that those commands change, and sends that state back as Data messages built
// with the GUI's own encoders (TlvObject, EZPDatastore, CmdData). Lines on standard input play
// what happens at the machine itself: a job arriving from the host, the cover closed by hand,
// a fault that sends it into its diagnostic state.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CallaLio;

namespace Controller
{
    public class Controller
    {
        private const int TickMs = 250;
        private static readonly string[] StateNames = { "null", "init", "diag", "idle", "standby", "waiting", "running", "paused" };

        private readonly object m_lock = new object();
        private readonly List<Socket> m_clients = new List<Socket>();
        private Version m_version;

        // the machine's state
        private EZPDatastore.SystemState_t m_state = EZPDatastore.SystemState_t.Init_st;
        private int m_stateTicks;
        private int m_initTicks;
        private EZPDatastore.CoverOpenState_t m_cover = EZPDatastore.CoverOpenState_t.COS_CoverIsClosed;
        private EZPDatastore.CmdLockoutState_t m_lockout = EZPDatastore.CmdLockoutState_t.CmdLockoutInactive;
        private EZPDatastore.OneTouchLogRetrieval_t m_logCopy = EZPDatastore.OneTouchLogRetrieval_t.CopyAllIdle;
        private EZPDatastore.JobState_t m_jobState = EZPDatastore.JobState_t.JobNone;
        private string m_jobName = "";
        private int m_layersTotal, m_layersPrinted;
        private readonly int[] m_setPoint = { 115, 100, 115, 100, 95, 35 };
        private readonly int[] m_offset = new int[6];
        private readonly int[] m_reading = { 25, 25, 25, 25, 25, 25 };
        private float m_tablePosition;
        private EZPDatastore.TableStatus_t m_table = EZPDatastore.TableStatus_t.tableAtHome;
        private const float TableBottom = 8.0f, TopOfFoam = 2.5f;

        public static int Main(string[] args)
        {
            string address = "127.1.1.1";
            int port = 65259, initSeconds = 3, revision = new EZPDatastore(false).m_subCommandSetVersion;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--address": address = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--init-seconds": initSeconds = int.Parse(args[i + 1]); break;
                    case "--revision": revision = int.Parse(args[i + 1]); break;
                }
            }
            Controller c = new Controller();
            c.m_initTicks = initSeconds * 1000 / TickMs;
            c.SetRevision(revision);
            TcpListener listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            Console.WriteLine("listening on {0}:{1}", address, port);
            new Thread(c.Accept) { IsBackground = true }.Start(listener);
            new Thread(c.Run) { IsBackground = true }.Start();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                c.Operate(line.Trim().Split(' '));
            return 0;
        }

        private void SetRevision(int revision)
        {
            EZPDatastore d = new EZPDatastore(false);
            m_version = new Version(d.m_version.major, d.m_version.minor, d.m_version.build, revision);
        }

        /// <summary>What happens at the machine itself, one line of standard input.</summary>
        private void Operate(string[] words)
        {
            lock (m_lock)
            {
                switch (words[0])
                {
                    case "job":
                        m_jobName = words[1];
                        m_layersTotal = int.Parse(words[2]);
                        m_layersPrinted = 0;
                        m_jobState = EZPDatastore.JobState_t.JobReady;
                        break;
                    case "state":
                        SetState((EZPDatastore.SystemState_t)Array.IndexOf(StateNames, words[1]));
                        break;
                    case "cover":
                        m_cover = words[1] == "open" ? EZPDatastore.CoverOpenState_t.COS_CoverOpenManually : EZPDatastore.CoverOpenState_t.COS_CoverIsClosed;
                        break;
                    case "revision":
                        SetRevision(int.Parse(words[1]));
                        break;
                    default:
                        Console.WriteLine("unknown: " + string.Join(" ", words));
                        return;
                }
            }
            Console.WriteLine("done: " + string.Join(" ", words));
        }

        private void SetState(EZPDatastore.SystemState_t state)
        {
            m_state = state;
            m_stateTicks = 0;
            Console.WriteLine("state " + StateNames[(int)state]);
        }

        private void Accept(object listener)
        {
            while (true)
            {
                Socket client = ((TcpListener)listener).AcceptSocket();
                lock (m_lock)
                    m_clients.Add(client);
                Console.WriteLine("connected");
                new Thread(Receive) { IsBackground = true }.Start(client);
            }
        }

        /// <summary>Reads the frames a client sends (EZPDatastore.CmdWrapper) and acts on each command.</summary>
        private void Receive(object o)
        {
            Socket client = (Socket)o;
            byte[] frame = new byte[1024];
            try
            {
                while (ReadFully(client, frame, 0, 8))
                {
                    int length = EZPDatastore.CmdWrapper.GetLength(frame);
                    if (!EZPDatastore.CmdWrapper.IsMarkerValid(frame) || length <= 32 || length > frame.Length
                        || !ReadFully(client, frame, 8, length - 8))
                        break;
                    int command = frame[32];
                    int sub = length > 33 ? frame[33] : 0;
                    short data = length > 35 ? BitConverter.ToInt16(frame, 34) : (short)0;
                    lock (m_lock)
                        Command((EZPDatastore.CommandId)command, sub, data);
                    Console.WriteLine("command {0} {1} {2}", (EZPDatastore.CommandId)command, sub, data);
                }
            }
            catch (SocketException)
            {
            }
            lock (m_lock)
                m_clients.Remove(client);
            client.Close();
            Console.WriteLine("disconnected");
        }

        private static bool ReadFully(Socket s, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int n = s.Receive(buffer, offset, count, SocketFlags.None);
                if (n <= 0)
                    return false;
                offset += n;
                count -= n;
            }
            return true;
        }

        /// <summary>A command from the GUI changes the machine's state, where the state allows it.</summary>
        private void Command(EZPDatastore.CommandId command, int sub, short data)
        {
            EZPDatastore.SystemState_t s = m_state;
            switch (command)
            {
                case EZPDatastore.CommandId.StartJob:
                    if (s == EZPDatastore.SystemState_t.Idle_st && m_jobState == EZPDatastore.JobState_t.JobReady)
                        SetState(EZPDatastore.SystemState_t.JobWaiting_st);
                    break;
                case EZPDatastore.CommandId.EnterStandby:
                    if (s == EZPDatastore.SystemState_t.Idle_st)
                        SetState(EZPDatastore.SystemState_t.Standby_st);
                    break;
                case EZPDatastore.CommandId.WakeSystem:
                    if (s == EZPDatastore.SystemState_t.Standby_st)
                        SetState(EZPDatastore.SystemState_t.Idle_st);
                    break;
                case EZPDatastore.CommandId.PauseJob:
                    if (s == EZPDatastore.SystemState_t.JobRunning_st || s == EZPDatastore.SystemState_t.JobWaiting_st)
                        SetState(EZPDatastore.SystemState_t.JobPaused_st);
                    break;
                case EZPDatastore.CommandId.ResumeJob:
                    if (s == EZPDatastore.SystemState_t.JobPaused_st)
                        SetState(EZPDatastore.SystemState_t.JobRunning_st);
                    break;
                case EZPDatastore.CommandId.ClearJob:
                    if (s == EZPDatastore.SystemState_t.Idle_st)
                    {
                        m_jobState = EZPDatastore.JobState_t.JobNone;
                        m_jobName = "";
                        m_layersTotal = m_layersPrinted = 0;
                    }
                    break;
                case EZPDatastore.CommandId.TerminateJob:
                case EZPDatastore.CommandId.FinishJob:
                    if (Printing(s))
                    {
                        m_jobState = EZPDatastore.JobState_t.JobFinished;
                        SetState(EZPDatastore.SystemState_t.Idle_st);
                    }
                    break;
                case EZPDatastore.CommandId.OpenCover:
                    if (s == EZPDatastore.SystemState_t.Idle_st || s == EZPDatastore.SystemState_t.JobPaused_st)
                        m_cover = EZPDatastore.CoverOpenState_t.COS_CoverOpenRequested;
                    break;
                case EZPDatastore.CommandId.TableMove:
                    MoveTable((EZPDatastore.CommandIdSubType)sub, data);
                    break;
                case EZPDatastore.CommandId.ThermalSetPoint:
                    if (sub >= 1 && sub <= 6)
                        m_setPoint[sub - 1] = data;
                    break;
                case EZPDatastore.CommandId.ThermalOffset:
                    if (sub >= 1 && sub <= 6)
                        m_offset[sub - 1] = data;
                    break;
                case EZPDatastore.CommandId.LockoutRequest:
                    m_lockout = m_lockout == EZPDatastore.CmdLockoutState_t.CmdLockoutActiveRemoteGUIs
                        ? EZPDatastore.CmdLockoutState_t.CmdLockoutInactive : EZPDatastore.CmdLockoutState_t.CmdLockoutActiveRemoteGUIs;
                    break;
                case EZPDatastore.CommandId.OneTouchLogRetrieval:
                    m_logCopy = EZPDatastore.OneTouchLogRetrieval_t.CopyAllInProgress;
                    break;
            }
        }

        private static bool Printing(EZPDatastore.SystemState_t s)
        {
            return s == EZPDatastore.SystemState_t.JobWaiting_st || s == EZPDatastore.SystemState_t.JobRunning_st
                || s == EZPDatastore.SystemState_t.JobPaused_st;
        }

        private void MoveTable(EZPDatastore.CommandIdSubType how, short mils)
        {
            float to = m_tablePosition;
            EZPDatastore.TableStatus_t at = EZPDatastore.TableStatus_t.tableAtPosition;
            switch (how)
            {
                case EZPDatastore.CommandIdSubType.TableHomeOp:
                case EZPDatastore.CommandIdSubType.TableTop: to = 0; at = EZPDatastore.TableStatus_t.tableAtHome; break;
                case EZPDatastore.CommandIdSubType.TableMoveRel: to = m_tablePosition + mils / 1000.0f; break;
                case EZPDatastore.CommandIdSubType.TableTopOfFoam: to = TopOfFoam; at = EZPDatastore.TableStatus_t.tableAtTopOfFoam; break;
                case EZPDatastore.CommandIdSubType.TableMidway: to = TableBottom / 2; break;
                case EZPDatastore.CommandIdSubType.TableBottom: to = TableBottom; break;
                case EZPDatastore.CommandIdSubType.TableStop: break;
                default: return;
            }
            m_tablePosition = Math.Max(0, Math.Min(TableBottom, to));
            m_table = at;
        }

        /// <summary>The machine's own course: power-up tests, warming, printing a layer a tick.</summary>
        private void Tick()
        {
            m_stateTicks++;
            if (m_state == EZPDatastore.SystemState_t.Init_st && m_stateTicks >= m_initTicks)
                SetState(EZPDatastore.SystemState_t.Idle_st);
            else if (m_state == EZPDatastore.SystemState_t.JobWaiting_st && m_stateTicks >= 8)
            {
                m_jobState = EZPDatastore.JobState_t.JobRunning;
                SetState(EZPDatastore.SystemState_t.JobRunning_st);
            }
            else if (m_state == EZPDatastore.SystemState_t.JobRunning_st && ++m_layersPrinted >= m_layersTotal)
            {
                m_jobState = EZPDatastore.JobState_t.JobFinished;
                SetState(EZPDatastore.SystemState_t.Idle_st);
            }
            if (m_cover == EZPDatastore.CoverOpenState_t.COS_CoverOpenRequested)
                m_cover = EZPDatastore.CoverOpenState_t.COS_CoverIsOpen;
            if (m_logCopy == EZPDatastore.OneTouchLogRetrieval_t.CopyAllInProgress && m_stateTicks % 4 == 0)
                m_logCopy = EZPDatastore.OneTouchLogRetrieval_t.CopyAllSuccess;
            else if (m_logCopy == EZPDatastore.OneTouchLogRetrieval_t.CopyAllSuccess)
                m_logCopy = EZPDatastore.OneTouchLogRetrieval_t.CopyAllIdle;
            for (int i = 0; i < 6; i++)
            {
                int target = m_setPoint[i] + m_offset[i];
                m_reading[i] += Math.Max(-5, Math.Min(5, target - m_reading[i]));
            }
        }

        private void Run()
        {
            while (true)
            {
                List<byte[]> frames;
                Socket[] clients;
                lock (m_lock)
                {
                    Tick();
                    frames = Status();
                    clients = m_clients.ToArray();
                }
                foreach (Socket client in clients)
                {
                    try
                    {
                        foreach (byte[] f in frames)
                            client.Send(f);
                    }
                    catch (SocketException)
                    {
                    }
                }
                Thread.Sleep(TickMs);
            }
        }

        private byte[] Frame(EZPDatastore.SubType type, TlvObject tlv)
        {
            byte[] buffer = new byte[1024];
            int length = EZPDatastore.CmdWrapper.Init(0, m_version, buffer, new CmdData(type, tlv.getBuffer()));
            Array.Resize(ref buffer, length);
            return buffer;
        }

        /// <summary>The state as the Data messages the GUI reads.</summary>
        private List<byte[]> Status()
        {
            EZPDatastore.SystemState_t s = m_state;
            bool idle = s == EZPDatastore.SystemState_t.Idle_st;
            List<byte[]> frames = new List<byte[]>();

            TlvObject t = new TlvObject();
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_systemState_e, (byte)s);
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_coverOpenState_e, (byte)m_cover);
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_coverState_e, (byte)(m_cover == EZPDatastore.CoverOpenState_t.COS_CoverIsClosed
                ? EZPDatastore.CoverState_t.CoverClose : EZPDatastore.CoverState_t.CoverOpen));
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_guiConnections_e, (byte)m_clients.Count);
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_cmdLockoutState_e, (byte)m_lockout);
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_oneTouchLogRetrievalState_e, (byte)m_logCopy);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataServerStatus, t));

            t = new TlvObject();
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.StartJobEnable_e, (byte)(idle && m_jobState == EZPDatastore.JobState_t.JobReady ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.ClearJobEnable_e, (byte)(idle && m_jobState != EZPDatastore.JobState_t.JobNone ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.EnterStandbyEnable_e, (byte)(idle ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.WakeSystemEnable_e, (byte)(s == EZPDatastore.SystemState_t.Standby_st ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.PauseJobEnable_e, (byte)(s == EZPDatastore.SystemState_t.JobRunning_st || s == EZPDatastore.SystemState_t.JobWaiting_st ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.ResumeJobEnable_e, (byte)(s == EZPDatastore.SystemState_t.JobPaused_st ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.TerminateJobEnable_e, (byte)(Printing(s) ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.FinishJobEnable_e, (byte)(s == EZPDatastore.SystemState_t.JobPaused_st ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.CoverOpenEnable_e, (byte)(idle || s == EZPDatastore.SystemState_t.JobPaused_st ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.MoveTableEnable_e, (byte)(idle ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.CutbackEnable_e, (byte)(s == EZPDatastore.SystemState_t.JobPaused_st ? 1 : 0));
            frames.Add(Frame(EZPDatastore.SubType.CmdDataCommandEnables, t));

            t = new TlvObject();
            t.setInt32((byte)EZPDatastore.tlvMachineSpecs_t.printerSN_e, 1001);
            t.setByte((byte)EZPDatastore.tlvMachineSpecs_t.machineKind_e, (byte)EZPDatastore.MachineKind_t.Model3ZStudio);
            t.setByte((byte)EZPDatastore.tlvMachineSpecs_t.controlSWVersionMajor_e, (byte)m_version.Major);
            t.setByte((byte)EZPDatastore.tlvMachineSpecs_t.controlSWVersionMinor_e, (byte)m_version.Minor);
            t.setByte((byte)EZPDatastore.tlvMachineSpecs_t.controlSWVersionBuild_e, (byte)m_version.Build);
            t.setByte((byte)EZPDatastore.tlvMachineSpecs_t.controlSWVersionRevision_e, (byte)m_version.Revision);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataMachineSpecs, t));

            t = new TlvObject();
            t.setByte((byte)EZPDatastore.tlvJobStatus_t.jobState_e, (byte)m_jobState);
            t.setString((byte)EZPDatastore.tlvJobStatus_t.jobName_e, m_jobName);
            t.setInt32((byte)EZPDatastore.tlvJobStatus_t.numberOfLayersTotal_e, m_layersTotal);
            t.setInt32((byte)EZPDatastore.tlvJobStatus_t.numberOfLayersPrinted_e, m_layersPrinted);
            t.setInt32((byte)EZPDatastore.tlvJobStatus_t.jobTimeElapsed_sec_e, m_layersPrinted * 60);
            t.setInt32((byte)EZPDatastore.tlvJobStatus_t.jobTimeRemaining_sec_e, (m_layersTotal - m_layersPrinted) * 60);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataJobStatus, t));

            t = new TlvObject();
            t.setByte((byte)EZPDatastore.tlvLEDStatus_t.power_e, (byte)EZPDatastore.LEDState_t.LED_On);
            t.setByte((byte)EZPDatastore.tlvLEDStatus_t.busy_e, (byte)(Printing(s) ? EZPDatastore.LEDState_t.LED_On : EZPDatastore.LEDState_t.LED_Off));
            t.setByte((byte)EZPDatastore.tlvLEDStatus_t.caution_e, (byte)(m_cover != EZPDatastore.CoverOpenState_t.COS_CoverIsClosed ? EZPDatastore.LEDState_t.LED_Blink : EZPDatastore.LEDState_t.LED_Off));
            t.setByte((byte)EZPDatastore.tlvLEDStatus_t.intervention_e, (byte)(s == EZPDatastore.SystemState_t.JobPaused_st ? EZPDatastore.LEDState_t.LED_On : EZPDatastore.LEDState_t.LED_Off));
            frames.Add(Frame(EZPDatastore.SubType.CmdDataLEDStatus, t));

            t = new TlvObject();
            t.setInt32((byte)EZPDatastore.tlvConnectionStatus_t.status_e, 0xFFFFFF);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataConnectionStatus, t));

            t = new TlvObject();
            t.setFloat((byte)EZPDatastore.tlvTableStatus_t.CurrentTablePosition_e, m_tablePosition);
            t.setFloat((byte)EZPDatastore.tlvTableStatus_t.TopOfFoamPosition_inch_e, TopOfFoam);
            t.setByte((byte)EZPDatastore.tlvTableStatus_t.TableStatus_e, (byte)m_table);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataTable, t));

            for (int i = 0; i < 6; i++)
            {
                t = new TlvObject();
                t.setByte((byte)EZPDatastore.tlvThermalDevice_t.whichDevice_e, (byte)i);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.setPt_degC_e, m_setPoint[i]);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.reading_degC_e, m_reading[i]);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.calOffset_degC_e, m_offset[i]);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.toleranceUL_degC_e, m_setPoint[i] + 5);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.toleranceLL_degC_e, m_setPoint[i] - 5);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.rangeUL_degC_e, 150);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.rangeLL_degC_e, 20);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.setptDefault_degC_e, m_setPoint[i]);
                t.setByte((byte)EZPDatastore.tlvThermalDevice_t.stabilizing_e, (byte)(m_reading[i] != m_setPoint[i] + m_offset[i] ? 1 : 0));
                frames.Add(Frame(EZPDatastore.SubType.CmdDataThermalDevice, t));
            }
            return frames;
        }
    }
}
