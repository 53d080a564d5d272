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
        private static readonly string[] BarcodeNames = { "build", "support", "plate" };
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
        private DateTime m_jobStart = DateTime.Now, m_lastLayer = DateTime.Now;
        private static readonly int[] SetPointDefault = { 115, 100, 115, 100, 95, 35 };
        private readonly int[] m_setPoint = (int[])SetPointDefault.Clone();
        private readonly int[] m_offset = new int[6];
        private readonly int[] m_reading = { 25, 25, 25, 25, 25, 25 };
        private const int RangeLL = 20, RangeUL = 150;
        // the table moves a quarter inch a tick toward its target, and stands at its status there
        private float m_tablePosition, m_tableTarget, m_foamRemaining = 1.0f;
        private EZPDatastore.TableStatus_t m_table = EZPDatastore.TableStatus_t.tableAtHome, m_tableArrival;
        // the other devices: what each is doing for a few ticks, its power, and a fault played at the console
        private int m_paperTicks, m_cutterTicks;
        private EZPDatastore.PaperState_t m_paperAction;
        private bool m_cutterOn = true, m_vacuumOn = true;
        private int m_connections = 0xFFFFFF;
        private readonly Dictionary<string, int> m_fault = new Dictionary<string, int>();
        private static readonly Dictionary<string, Type> Devices = new Dictionary<string, Type>
        {
            { "paper", typeof(EZPDatastore.PaperState_t) }, { "cutter", typeof(EZPDatastore.CutterState_t) },
            { "vacuum", typeof(EZPDatastore.VacuumState_t) }, { "camera", typeof(EZPDatastore.CameraState_t) },
            { "table", typeof(EZPDatastore.TableStatus_t) }, { "mds", typeof(EZPDatastore.MDSstate_t) },
        };
        // the material deposition scale: its calibration runs in steps, two of them waiting for the user
        private const int CardTarget = 155, CardLow = 140, CardHigh = 170;
        private EZPDatastore.MDSstate_t m_mds = EZPDatastore.MDSstate_t.MDS_OK;
        private EZPDatastore.MDScalSequence_t m_mdsStep = EZPDatastore.MDScalSequence_t.MDS_CalInit;
        private EZPDatastore.JetVolume_t m_mdsVolume = EZPDatastore.JetVolume_t.JetUnknownVol;
        private int m_mdsTicks, m_mdsMeasured, m_mdsCounts;
        private const float TableBottom = 8.0f, TopOfFoam = 2.5f;
        private EZPDatastore.PlateCondition_t m_plate = EZPDatastore.PlateCondition_t.PlateClean;
        private int m_trimTicks;
        private readonly bool[] m_nag = new bool[2];
        // the tanks (build, support): depth in percent, a level-sensor fault, the material last added
        private const int TankFull_mils = 1200;
        private readonly int[] m_tankPercent = { 60, 60 };
        private readonly bool[] m_tankFault = new bool[2];
        private readonly string[] m_materialCode = { "", "" };
        private readonly EZPDatastore.MaterialBrand_t[] m_materialBrand = { EZPDatastore.MaterialBrand_t.Material3ZModel, EZPDatastore.MaterialBrand_t.Material3ZSupport };
        private readonly DateTime[] m_materialAdded = { DateTime.Now, DateTime.Now };
        private int m_barcodesRead = 100000;
        // a zone whose heater no longer follows its set point holds its reading; a zone can lose its sensor link
        private readonly bool[] m_zoneHeld = new bool[6];
        private readonly bool[] m_zoneCommFault = new bool[6];
        private readonly Queue<byte[]> m_scanResults = new Queue<byte[]>();
        private readonly Jet[] m_jets = { new Jet("B1001"), new Jet("S1001") };

        /// <summary>A printhead: what it is doing, its voltages (low/high volume, hold/fire), offsets, checks and its last check's results.</summary>
        private class Jet
        {
            public EZPDatastore.JetState_t State = EZPDatastore.JetState_t.JetOK;
            public EZPDatastore.JetRecover_t Recover = EZPDatastore.JetRecover_t.JetRecoverIdle;
            public EZPDatastore.JetCalState_t CalState = EZPDatastore.JetCalState_t.CalPassed;
            public int Ticks, Checks, Passes, Hours = 120;
            public string Serial;
            public static readonly int[] Factory = { 20, 60, 22, 70 };
            public const int MinFire = 10, MaxFire = 100;
            public int[] Volts = (int[])Factory.Clone(), LastCal = (int[])Factory.Clone();
            public float OffsetX, OffsetY;
            public bool Replaced;
            // the last check at each volume: -1 not checked yet, 0 failed, 1 passed
            public int LowVolCheck = -1, HighVolCheck = -1;
            public Jet(string serial) { Serial = serial; }

            /// <summary>A check fires the jets at each volume: they fire only with the fire voltage above the hold voltage.</summary>
            public void Check()
            {
                LowVolCheck = Volts[1] > Volts[0] ? 1 : 0;
                HighVolCheck = Volts[3] > Volts[2] ? 1 : 0;
            }

            public void Start(EZPDatastore.JetState_t state)
            {
                State = state;
                Ticks = 8;
            }
        }

        public static int Main(string[] args)
        {
            // the GUI's RemoteIO joins 127.1.1.1; RemoteDiag's GUI relay joins 127.0.0.1 on its GuiPort
            string address = "127.1.1.1", relayAddress = "127.0.0.1";
            int port = 65259, initSeconds = 3, revision = new EZPDatastore(false).m_subCommandSetVersion;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--address": address = args[i + 1]; break;
                    case "--relay-address": relayAddress = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--init-seconds": initSeconds = int.Parse(args[i + 1]); break;
                    case "--revision": revision = int.Parse(args[i + 1]); break;
                }
            }
            Controller c = new Controller();
            c.m_initTicks = initSeconds * 1000 / TickMs;
            c.SetRevision(revision);
            foreach (string listen in new HashSet<string> { address, relayAddress })
            {
                TcpListener listener = new TcpListener(IPAddress.Parse(listen), port);
                listener.Start();
                Console.WriteLine("listening on {0}:{1}", listen, port);
                new Thread(c.Accept) { IsBackground = true }.Start(listener);
            }
            new Thread(c.Run) { IsBackground = true }.Start();
            new Thread(c.Tftp) { IsBackground = true }.Start(address);
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                try
                {
                    c.Operate(line.Trim().Split(' '));
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is IndexOutOfRangeException || e is KeyNotFoundException)
                {
                    Console.WriteLine("not understood: " + line);
                }
            }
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
                        m_layersTotal = int.Parse(words[2]);
                        m_jobName = words[1];
                        m_layersPrinted = 0;
                        m_jobState = EZPDatastore.JobState_t.JobReady;
                        break;
                    case "state":
                        SetState((EZPDatastore.SystemState_t)Array.IndexOf(StateNames, words[1]));
                        break;
                    case "cover":
                        m_cover = words[1] == "open" ? EZPDatastore.CoverOpenState_t.COS_CoverOpenManually : EZPDatastore.CoverOpenState_t.COS_CoverIsClosed;
                        break;
                    case "plate":
                        m_plate = (EZPDatastore.PlateCondition_t)Enum.Parse(typeof(EZPDatastore.PlateCondition_t), words[1]);
                        break;
                    case "nag":
                        m_nag[words[1] == "build" ? 0 : 1] = true;
                        break;
                    case "scanfail":
                        ScanResult((EZPDatastore.BarcodeType)Array.IndexOf(BarcodeNames, words[1]), false, 0);
                        break;
                    case "volts":
                        Jet jet = m_jets[words[1] == "build" ? 0 : 1];
                        int[] fire = { int.Parse(words[2]), int.Parse(words[3]) };
                        jet.Volts[1] = fire[0];
                        jet.Volts[3] = fire[1];
                        break;
                    case "tank":
                        int tank = words[1] == "build" ? 0 : 1;
                        m_tankFault[tank] = words[2] == "fault";
                        if (!m_tankFault[tank])
                            m_tankPercent[tank] = int.Parse(words[2]);
                        break;
                    case "zone":
                        int zone = int.Parse(words[1]);
                        m_zoneCommFault[zone] = words[2] == "comm";
                        m_zoneHeld[zone] = words[2] != "ok" && words[2] != "comm";
                        if (m_zoneHeld[zone])
                            m_reading[zone] = int.Parse(words[2]);
                        break;
                    case "fault":
                        if (words[2] == "ok")
                            m_fault.Remove(words[1]);
                        else
                            m_fault[words[1]] = (int)Enum.Parse(Devices[words[1]], words[2]);
                        break;
                    case "cable":
                        int cable = (int)Enum.Parse(typeof(EZPDatastore.connection_Status), "connector_" + words[1]);
                        m_connections = words[2] == "off" ? m_connections & ~cable : m_connections | cable;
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

        /// <summary>
        /// The controller's TFTP server (port 69): it serves each job's statistics file,
        /// ..\Jobs\yyyyMMddHHmm_NAME.JobStats.txt, written from the job's state when asked for.
        /// </summary>
        private void Tftp(object address)
        {
            UdpClient server;
            try
            {
                // Binds only the first listen address, on the standard TFTP port 69, and handles
                // one request at a time: a transfer finishes before the next request is read.
                server = new UdpClient(new IPEndPoint(IPAddress.Parse((string)address), 69));
            }
            catch (SocketException e)
            {
                Console.WriteLine("no TFTP: " + e.Message);
                return;
            }
            while (true)
            {
                IPEndPoint client = new IPEndPoint(IPAddress.Any, 0);
                byte[] request = server.Receive(ref client);
                string[] fields = System.Text.Encoding.ASCII.GetString(request, 2, request.Length - 2).Split('\0');
                Console.WriteLine("tftp read " + fields[0]);
                byte[] file = null;
                lock (m_lock)
                {
                    string job = m_jobName.LastIndexOf('.') >= 0 ? m_jobName.Remove(m_jobName.LastIndexOf('.')) : m_jobName;
                    string name = "..\\Jobs\\" + m_jobStart.ToString("yyyyMMddHHmm") + "_" + job + ".JobStats.txt";
                    // Only a read request (opcode 1) for exactly the current job's file name gets
                    // data; any other request, a write request included, gets the error packet
                    // below.
                    if (request[1] == 1 && fields[0] == name)
                        file = System.Text.Encoding.ASCII.GetBytes(string.Format("Job {0}\r\nStarted {1}\r\nLayers printed {2} of {3}\r\n",
                            m_jobName, m_jobStart, m_layersPrinted, m_layersTotal));
                }
                using (UdpClient transfer = new UdpClient(new IPEndPoint(IPAddress.Parse((string)address), 0)))
                {
                    transfer.Client.ReceiveTimeout = 5000;
                    if (file == null)
                    {
                        byte[] error = { 0, 5, 0, 1, (byte)'n', (byte)'o', 0 };
                        transfer.Send(error, error.Length, client);
                        continue;
                    }
                    try
                    {
                        // the options acknowledged (blksize 8192), then the file in one block
                        byte[] oack = System.Text.Encoding.ASCII.GetBytes("\0\u0006blksize\08192\0");
                        transfer.Send(oack, oack.Length, client);
                        // The client's reply is taken without checking its opcode or block number.
                        // A client that stays silent ends the transfer at the 5 second timeout,
                        // since the SocketException is caught below, with no retransmission of the
                        // last packet as TFTP does on a timeout.
                        transfer.Receive(ref client);
                        byte[] data = new byte[4 + file.Length];
                        data[1] = 3;
                        data[3] = 1;
                        file.CopyTo(data, 4);
                        // The whole file goes out as block 1. TFTP ends a transfer at the first
                        // block shorter than the block size, so one block is complete only while
                        // the statistics text stays under 8192 bytes.
                        transfer.Send(data, data.Length, client);
                        transfer.Receive(ref client);
                    }
                    catch (SocketException)
                    {
                    }
                }
            }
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
                    if (command == (int)EZPDatastore.CommandId.ManualBarcode)
                    {
                        lock (m_lock)
                            Barcode((EZPDatastore.BarcodeType)frame[33], (EZPDatastore.BarcodeStatusType)frame[34], BitConverter.ToUInt32(frame, 35));
                        Console.WriteLine("command ManualBarcode {0} {1} {2}", frame[33], frame[34], BitConverter.ToUInt32(frame, 35));
                        continue;
                    }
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
                    {
                        m_jobStart = m_lastLayer = DateTime.Now;
                        SetState(EZPDatastore.SystemState_t.JobWaiting_st);
                        foreach (Jet jet in m_jets)
                            jet.Start(EZPDatastore.JetState_t.JetTest);
                    }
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
                    if (s == EZPDatastore.SystemState_t.JobPaused_st && m_jobState != EZPDatastore.JobState_t.JobFinished)
                        SetState(EZPDatastore.SystemState_t.JobRunning_st);
                    break;
                case EZPDatastore.CommandId.ClearJob:
                    // a job is cleared while idle, or once complete from the job's screen
                    if (s == EZPDatastore.SystemState_t.Idle_st || (s == EZPDatastore.SystemState_t.JobPaused_st && m_jobState == EZPDatastore.JobState_t.JobFinished))
                    {
                        m_jobState = EZPDatastore.JobState_t.JobNone;
                        m_jobName = "";
                        m_layersTotal = m_layersPrinted = 0;
                        SetState(EZPDatastore.SystemState_t.Idle_st);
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
                case EZPDatastore.CommandId.CrossPlateUsageConfirmed:
                    if (m_plate == EZPDatastore.PlateCondition_t.PlateUnrecognized)
                        m_plate = sub == 1 ? EZPDatastore.PlateCondition_t.PlateInUse : EZPDatastore.PlateCondition_t.PlateRejected;
                    break;
                case EZPDatastore.CommandId.TrimCut:
                    if (s == EZPDatastore.SystemState_t.Idle_st)
                        m_trimTicks = 8;
                    break;
                case EZPDatastore.CommandId.ModelCutbackRequest:
                    if (s == EZPDatastore.SystemState_t.JobPaused_st && sub == 3)
                        m_layersPrinted = Math.Max(0, m_layersPrinted - data);
                    else if (s == EZPDatastore.SystemState_t.JobPaused_st && sub == 2)
                        m_layersPrinted = Math.Max(0, Math.Min(m_layersPrinted, (int)data));
                    break;
                case EZPDatastore.CommandId.OpenCover:
                    if (s == EZPDatastore.SystemState_t.Idle_st || s == EZPDatastore.SystemState_t.JobPaused_st)
                        m_cover = EZPDatastore.CoverOpenState_t.COS_CoverOpenRequested;
                    break;
                case EZPDatastore.CommandId.TableMove:
                    MoveTable((EZPDatastore.CommandIdSubType)sub, data);
                    break;
                case EZPDatastore.CommandId.PrintheadRequest:
                    Printhead(sub, data);
                    break;
                case EZPDatastore.CommandId.ThermalSetPoint:
                    if (sub >= 1 && sub <= 6 && (data < RangeLL || data > RangeUL))
                        Console.WriteLine("refused: set point {0}", data);
                    else if (sub >= 1 && sub <= 6)
                        m_setPoint[sub - 1] = data;
                    break;
                case EZPDatastore.CommandId.ThermalOffset:
                    // the temperature measured at the zone: the sensor's reading is corrected by the difference
                    if (sub >= 1 && sub <= 6)
                    {
                        m_offset[sub - 1] = m_reading[sub - 1] - data;
                        m_reading[sub - 1] = data;
                    }
                    break;
                case EZPDatastore.CommandId.FoamCut:
                    if (s == EZPDatastore.SystemState_t.Idle_st && m_cutterOn)
                    {
                        m_cutterTicks = 8;
                        m_foamRemaining = Math.Max(0, m_foamRemaining - 0.01f);
                    }
                    break;
                case EZPDatastore.CommandId.PaperRequest:
                    // 10 auto-feed and 11 advance use the tape, 12 test and 13 wipe test it, 14 stops
                    m_paperTicks = sub == 14 ? 0 : 8;
                    m_paperAction = sub < 12 ? EZPDatastore.PaperState_t.PaperDeviceInUse : EZPDatastore.PaperState_t.PaperDeviceInTest;
                    break;
                case EZPDatastore.CommandId.CutterRequest:
                    m_cutterOn = Power(m_cutterOn, sub - 20);
                    if (sub == 23 && m_cutterOn)
                        m_cutterTicks = 8;
                    break;
                case EZPDatastore.CommandId.VacuumRequest:
                    m_vacuumOn = Power(m_vacuumOn, sub);
                    break;
                case EZPDatastore.CommandId.MDSCalRequest:
                    Mds(sub, data);
                    break;
                case EZPDatastore.CommandId.TankRequest:
                    Tank((EZPDatastore.CommandIdSubType)sub, data);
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

        /// <summary>A printhead request (CommandIdSubType 100..150): the jet's state, voltages and offsets change.</summary>
        private void Printhead(int sub, short data)
        {
            if (sub == (int)EZPDatastore.CommandIdSubType.JetStop)
            {
                foreach (Jet j in m_jets)
                    j.Ticks = Math.Min(j.Ticks, 1);
                return;
            }
            EZPDatastore.JetState_t[] maintenance = { EZPDatastore.JetState_t.JetPurge, EZPDatastore.JetState_t.JetFire,
                EZPDatastore.JetState_t.JetFirePurge, EZPDatastore.JetState_t.JetWipe, EZPDatastore.JetState_t.JetTest, EZPDatastore.JetState_t.JetMultiTest };
            if (sub >= 100 && sub < 112)
                m_jets[(sub - 100) / 6].Start(maintenance[(sub - 100) % 6]);
            else if (sub >= 112 && sub < 120)
            {
                Jet jet = m_jets[(sub - 112) / 4];
                switch ((sub - 112) % 4)
                {
                    case 0: jet.Start(EZPDatastore.JetState_t.JetQuickRecovery); jet.Recover = EZPDatastore.JetRecover_t.JetRecoverQuick; break;
                    case 1: jet.Start(EZPDatastore.JetState_t.JetFullRecovery); jet.Recover = EZPDatastore.JetRecover_t.JetRecoverFull; break;
                    case 2: jet.Replaced = jet.State == EZPDatastore.JetState_t.JetUserReplace; if (!jet.Replaced) jet.Start(EZPDatastore.JetState_t.JetTest); break;
                    case 3: jet.State = EZPDatastore.JetState_t.JetUserReplace; jet.Ticks = 0; jet.Replaced = false; break;
                }
            }
            else if (sub >= 120 && sub < 128)
            {
                Jet jet = m_jets[(sub - 120) / 4];
                jet.Start(EZPDatastore.JetState_t.JetCalibration);
                jet.CalState = EZPDatastore.JetCalState_t.CalInProgress;
            }
            else if (sub >= 128 && sub < 134)
                m_jets[(sub - 128) / 3].Start(EZPDatastore.JetState_t.JetTest);
            else if (sub >= 134 && sub < 138)
            {
                // 134 high volume build, 135 high volume support, 136 low build, 137 low support: fire
                // voltage, which the printhead takes only within its range
                int fire = sub < 136 ? 3 : 1;
                int volts = m_jets[(sub - 134) % 2].Volts[fire] + data;
                if (volts < Jet.MinFire || volts > Jet.MaxFire)
                    Console.WriteLine("refused: fire voltage {0}", volts);
                else
                    m_jets[(sub - 134) % 2].Volts[fire] = volts;
            }
            else if (sub >= 138 && sub < 142)
                m_jets[(sub - 138) % 2].Volts = (int[])(sub < 140 ? m_jets[(sub - 138) % 2].LastCal : Jet.Factory).Clone();
            else if (sub >= 142 && sub < 146)
            {
                Jet jet = m_jets[(sub - 142) / 2];
                if ((sub - 142) % 2 == 0)
                    jet.OffsetX += data;
                else
                    jet.OffsetY += data;
            }
            else if (sub == 147 || sub == 148)
                m_jets[sub - 147].Start(EZPDatastore.JetState_t.JetQuickRecovery);
            else if (sub == 149 || sub == 150)
            {
                // the replacement ends: a new printhead once it was set up, else the old one stays
                Jet jet = m_jets[sub - 149];
                if (jet.Replaced)
                {
                    jet.Serial = jet.Serial.Substring(0, 1) + (int.Parse(jet.Serial.Substring(1)) + 1);
                    jet.Hours = 0;
                }
                jet.Replaced = false;
                jet.Start(EZPDatastore.JetState_t.JetTest);
            }
        }

        /// <summary>A scale calibration request: start (0..6, which printhead and volume), big chip (7), the chip's weight (8), stop (11), terminate (12).</summary>
        private void Mds(int sub, short data)
        {
            EZPDatastore.JetVolume_t[] volumes = { EZPDatastore.JetVolume_t.JetLowVolBld, EZPDatastore.JetVolume_t.JetLowVolBld, EZPDatastore.JetVolume_t.JetLowVolSpt,
                EZPDatastore.JetVolume_t.JetLowVolBld, EZPDatastore.JetVolume_t.JetHighVolBld, EZPDatastore.JetVolume_t.JetLowVolSpt, EZPDatastore.JetVolume_t.JetHighVolSpt };
            // a new calibration may start over a failed or cancelled one that is still ending
            if (sub <= 6 && m_state == EZPDatastore.SystemState_t.Idle_st && (m_mds != EZPDatastore.MDSstate_t.MDS_Calibrating || m_mdsStep == EZPDatastore.MDScalSequence_t.MDS_CalFailed))
            {
                m_mdsVolume = volumes[sub];
                MdsStep(EZPDatastore.MDScalSequence_t.MDS_DoingCalChips, 12);
            }
            else if (sub == 7 && m_mdsStep == EZPDatastore.MDScalSequence_t.MDS_WaitingUserChipWeightSetup)
                MdsStep(EZPDatastore.MDScalSequence_t.MDS_DoingBigChip, 12);
            else if (sub == 8 && m_mdsStep == EZPDatastore.MDScalSequence_t.MDS_WaitingUserChipWeightEntry)
            {
                m_mdsMeasured = data;
                MdsStep(data >= CardLow && data <= CardHigh ? EZPDatastore.MDScalSequence_t.MDS_CalCompleteSuccess : EZPDatastore.MDScalSequence_t.MDS_CalFailed, 8);
            }
            else if ((sub == 11 || sub == 12) && m_mds == EZPDatastore.MDSstate_t.MDS_Calibrating)
                MdsStep(EZPDatastore.MDScalSequence_t.MDS_CalFailed, 8);
        }

        /// <summary>A power request's subtype counted from its group's first: 0 on, 1 off, 2 toggle; others leave it.</summary>
        private static bool Power(bool on, int request)
        {
            return request == 0 || (request == 2 ? !on : on && request != 1);
        }

        private void MdsStep(EZPDatastore.MDScalSequence_t step, int ticks)
        {
            m_mds = EZPDatastore.MDSstate_t.MDS_Calibrating;
            m_mdsStep = step;
            m_mdsTicks = ticks;
        }

        /// <summary>
        /// Whether the power-up test of a device (0 cables, 1 camera, 2 tanks, 3 plate, 4 table homing,
        /// 5 paper, 6 scale, 7 printheads) is done: they pass one after the other through the Init state.
        /// </summary>
        private bool Tested(int device)
        {
            return m_state != EZPDatastore.SystemState_t.Init_st || m_stateTicks * 9 > (device + 1) * m_initTicks;
        }

        private int Fault(string device, int state)
        {
            return m_fault.ContainsKey(device) ? m_fault[device] : state;
        }

        /// <summary>A tank request: the depth measured by hand, material to be added (the cover opens), its barcode placed under the reader.</summary>
        private void Tank(EZPDatastore.CommandIdSubType how, short data)
        {
            switch (how)
            {
                case EZPDatastore.CommandIdSubType.CalDepthBuild:
                case EZPDatastore.CommandIdSubType.CalDepthSupport:
                    m_tankPercent[(int)how] = Math.Min(100, data * 100 / TankFull_mils);
                    m_tankFault[(int)how] = false;
                    break;
                case EZPDatastore.CommandIdSubType.MaterialAddRequest:
                    if (data >= 1 && data <= 2 && (m_state == EZPDatastore.SystemState_t.Idle_st || m_state == EZPDatastore.SystemState_t.JobPaused_st))
                        m_cover = EZPDatastore.CoverOpenState_t.COS_CoverOpenRequested;
                    break;
                case EZPDatastore.CommandIdSubType.MaterialBarcodeReadyToRead:
                    if (data < 1 || data > 2)
                        break;
                    // the reader takes the new bottle's barcode; the material fills the tank
                    int tank = data - 1;
                    m_materialCode[tank] = (++m_barcodesRead).ToString();
                    m_materialAdded[tank] = DateTime.Now;
                    m_tankPercent[tank] = 100;
                    m_nag[tank] = false;
                    ScanResult((EZPDatastore.BarcodeType)tank, true, (uint)m_barcodesRead);
                    break;
            }
        }

        private static EZPDatastore.MaterialLevel_t Level(int percent)
        {
            return percent <= 0 ? EZPDatastore.MaterialLevel_t.LevelEmpty : percent < 10 ? EZPDatastore.MaterialLevel_t.LevelVeryLow
                : percent < 25 ? EZPDatastore.MaterialLevel_t.LevelLow : percent < 95 ? EZPDatastore.MaterialLevel_t.LevelOK : EZPDatastore.MaterialLevel_t.LevelFull;
        }

        /// <summary>An EZPTimeStamp record, embedded in another record.</summary>
        private static void Embed(TlvObject t, byte type, DateTime when)
        {
            TlvObject time = new TlvObject();
            time.setInt16((byte)EZPDatastore.tlvEZPTimeStamp_t.year_e, (short)when.Year);
            time.setInt16((byte)EZPDatastore.tlvEZPTimeStamp_t.month_e, (short)when.Month);
            time.setInt16((byte)EZPDatastore.tlvEZPTimeStamp_t.day_e, (short)when.Day);
            time.setInt16((byte)EZPDatastore.tlvEZPTimeStamp_t.hour_e, (short)when.Hour);
            time.setInt16((byte)EZPDatastore.tlvEZPTimeStamp_t.minute_e, (short)when.Minute);
            time.setInt16((byte)EZPDatastore.tlvEZPTimeStamp_t.second_e, (short)when.Second);
            Embed(t, type, time);
        }

        private static void Embed(TlvObject t, byte type, TlvObject inner)
        {
            // 9 is the tag of an embedded record (TlvObject.encodedType.tEmbeddedTlv)
            t.append(new byte[] { type, (byte)(inner.getBuffer().Length + 1), 9 });
            t.append(inner.getBuffer());
        }

        /// <summary>A barcode typed in at the GUI: a number other than 0 is taken as read.</summary>
        private void Barcode(EZPDatastore.BarcodeType type, EZPDatastore.BarcodeStatusType status, uint value)
        {
            if (status != EZPDatastore.BarcodeStatusType.BST_OK)
                return;
            if (value != 0 && type != EZPDatastore.BarcodeType.BT_Plate)
                m_nag[(int)type] = false;
            ScanResult(type, value != 0, value);
        }

        private void ScanResult(EZPDatastore.BarcodeType type, bool success, uint value)
        {
            TlvObject t = new TlvObject();
            t.setByte((byte)EZPDatastore.tlvBarcodeScanResult_t.barcodeType_e, (byte)type);
            t.setByte((byte)EZPDatastore.tlvBarcodeScanResult_t.success_e, (byte)(success ? 1 : 0));
            t.setUInt32((byte)EZPDatastore.tlvBarcodeScanResult_t.numericBarcodeValue_e, value);
            m_scanResults.Enqueue(Frame(EZPDatastore.SubType.CmdDataBarcodeScanResult, t));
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
                case EZPDatastore.CommandIdSubType.TableStop: to = m_tablePosition; break;
                default: return;
            }
            m_tableTarget = Math.Max(0, Math.Min(TableBottom, to));
            m_tableArrival = how == EZPDatastore.CommandIdSubType.TableStop ? EZPDatastore.TableStatus_t.tableAtPosition : at;
            m_table = m_tableTarget < m_tablePosition ? EZPDatastore.TableStatus_t.tableMovingUp
                : m_tableTarget > m_tablePosition ? EZPDatastore.TableStatus_t.tableMovingDown : m_tableArrival;
        }

        /// <summary>The machine's own course: power-up tests, warming, printing a layer a tick.</summary>
        private void Tick()
        {
            m_stateTicks++;
            if (m_state == EZPDatastore.SystemState_t.Init_st && Tested(7))
            {
                // the printheads' power-up step, the last, has checked them
                foreach (Jet jet in m_jets)
                    jet.Check();
                if (m_stateTicks >= m_initTicks)
                    SetState(m_fault.Count > 0 || m_connections != 0xFFFFFF ? EZPDatastore.SystemState_t.Diagnostic_st : EZPDatastore.SystemState_t.Idle_st);
            }
            else if (m_state == EZPDatastore.SystemState_t.JobWaiting_st && m_stateTicks >= 8 && m_jets[0].Ticks == 0 && m_jets[1].Ticks == 0)
            {
                m_jobState = EZPDatastore.JobState_t.JobRunning;
                SetState(EZPDatastore.SystemState_t.JobRunning_st);
            }
            else if (m_state == EZPDatastore.SystemState_t.JobRunning_st)
            {
                m_layersPrinted++;
                m_lastLayer = DateTime.Now;
                // a complete job waits, paused, until the GUI finishes or clears it
                if (m_layersPrinted >= m_layersTotal)
                {
                    m_jobState = EZPDatastore.JobState_t.JobFinished;
                    SetState(EZPDatastore.SystemState_t.JobPaused_st);
                }
            }
            if (m_trimTicks > 0)
                m_trimTicks--;
            if (m_paperTicks > 0)
                m_paperTicks--;
            if (m_cutterTicks > 0)
                m_cutterTicks--;
            if (m_tablePosition != m_tableTarget)
            {
                m_tablePosition += Math.Max(-0.25f, Math.Min(0.25f, m_tableTarget - m_tablePosition));
                if (m_tablePosition == m_tableTarget)
                    m_table = m_tableArrival;
            }
            m_mdsCounts += m_mds == EZPDatastore.MDSstate_t.MDS_Calibrating ? 7 : 0;
            if (m_mdsTicks > 0 && --m_mdsTicks == 0)
            {
                // the printing steps end waiting for the user; a run ends back at its start, the scale ready only after a success
                if (m_mdsStep == EZPDatastore.MDScalSequence_t.MDS_DoingCalChips)
                    m_mdsStep = EZPDatastore.MDScalSequence_t.MDS_WaitingUserChipWeightSetup;
                else if (m_mdsStep == EZPDatastore.MDScalSequence_t.MDS_DoingBigChip)
                    m_mdsStep = EZPDatastore.MDScalSequence_t.MDS_WaitingUserChipWeightEntry;
                else if (m_mdsStep == EZPDatastore.MDScalSequence_t.MDS_CalCompleteSuccess || m_mdsStep == EZPDatastore.MDScalSequence_t.MDS_CalFailed)
                {
                    m_mds = m_mdsStep == EZPDatastore.MDScalSequence_t.MDS_CalFailed ? EZPDatastore.MDSstate_t.MDS_Unknown : EZPDatastore.MDSstate_t.MDS_OK;
                    m_mdsStep = EZPDatastore.MDScalSequence_t.MDS_CalInit;
                }
            }
            foreach (Jet jet in m_jets)
            {
                if (jet.Ticks > 0 && --jet.Ticks == 0)
                {
                    if (jet.State == EZPDatastore.JetState_t.JetTest || jet.State == EZPDatastore.JetState_t.JetMultiTest)
                        jet.Check();
                    if (jet.State == EZPDatastore.JetState_t.JetMultiTest)
                    {
                        jet.Checks += 10;
                        jet.Passes += jet.LowVolCheck + jet.HighVolCheck == 2 ? 10 : 0;
                    }
                    if (jet.State == EZPDatastore.JetState_t.JetCalibration)
                    {
                        jet.CalState = EZPDatastore.JetCalState_t.CalPassed;
                        jet.LastCal = (int[])jet.Volts.Clone();
                    }
                    jet.State = EZPDatastore.JetState_t.JetOK;
                    jet.Recover = EZPDatastore.JetRecover_t.JetRecoverIdle;
                }
            }
            if (m_cover == EZPDatastore.CoverOpenState_t.COS_CoverOpenRequested)
                m_cover = EZPDatastore.CoverOpenState_t.COS_CoverIsOpen;
            if (m_logCopy == EZPDatastore.OneTouchLogRetrieval_t.CopyAllInProgress && m_stateTicks % 4 == 0)
                m_logCopy = EZPDatastore.OneTouchLogRetrieval_t.CopyAllSuccess;
            else if (m_logCopy == EZPDatastore.OneTouchLogRetrieval_t.CopyAllSuccess)
                m_logCopy = EZPDatastore.OneTouchLogRetrieval_t.CopyAllIdle;
            for (int i = 0; i < 6; i++)
            {
                if (!m_zoneHeld[i] && !m_zoneCommFault[i])
                    m_reading[i] += Math.Max(-5, Math.Min(5, m_setPoint[i] - m_reading[i]));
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
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_plateCondition_e, (byte)(Tested(3) ? m_plate : EZPDatastore.PlateCondition_t.PlateUnknown));
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_papertapeState_e, (byte)(Tested(5) ? Fault("paper", (int)(m_paperTicks > 0 ? m_paperAction : EZPDatastore.PaperState_t.PaperDeviceOK)) : 0));
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_cameraState_e, (byte)(Tested(1) ? Fault("camera", (int)EZPDatastore.CameraState_t.CameraOK) : 0));
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_cameraImageState_e, (byte)EZPDatastore.CameraImageState_t.CameraImageOk);
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_cameraFocusState_e, (byte)EZPDatastore.CameraFocusState_t.CameraFocusOk);
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_cameraOffsetCalState_e, (byte)EZPDatastore.CameraOffsetCalState_t.CameraOffsetCalOk);
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_cutterState_e, (byte)Fault("cutter", (int)(!m_cutterOn ? EZPDatastore.CutterState_t.CutterNoPower
                : m_cutterTicks > 0 ? EZPDatastore.CutterState_t.CutterInuse : EZPDatastore.CutterState_t.CutterOK)));
            t.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_vacuumState_e, (byte)Fault("vacuum", (int)(m_vacuumOn ? EZPDatastore.VacuumState_t.VacuumStateOK : EZPDatastore.VacuumState_t.VacuumStateNotWorking)));
            frames.Add(Frame(EZPDatastore.SubType.CmdDataServerStatus, t));

            t = new TlvObject();
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.StartJobEnable_e, (byte)(idle && m_jobState == EZPDatastore.JobState_t.JobReady ? 1 : 0));
            bool complete = s == EZPDatastore.SystemState_t.JobPaused_st && m_jobState == EZPDatastore.JobState_t.JobFinished;
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.ClearJobEnable_e, (byte)((idle && m_jobState != EZPDatastore.JobState_t.JobNone) || complete ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.EnterStandbyEnable_e, (byte)(idle ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.WakeSystemEnable_e, (byte)(s == EZPDatastore.SystemState_t.Standby_st ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.PauseJobEnable_e, (byte)(s == EZPDatastore.SystemState_t.JobRunning_st || s == EZPDatastore.SystemState_t.JobWaiting_st ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.ResumeJobEnable_e, (byte)(s == EZPDatastore.SystemState_t.JobPaused_st && !complete ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.TerminateJobEnable_e, (byte)(Printing(s) ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.FinishJobEnable_e, (byte)(s == EZPDatastore.SystemState_t.JobPaused_st ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.CoverOpenEnable_e, (byte)(idle || s == EZPDatastore.SystemState_t.JobPaused_st ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvCommandEnables_t.CutbackEnable_e, (byte)(s == EZPDatastore.SystemState_t.JobPaused_st ? 1 : 0));
            // the maintenance commands (printheads, tanks, table, camera, paper, tests, ...) while idle
            foreach (EZPDatastore.tlvCommandEnables_t e in Enum.GetValues(typeof(EZPDatastore.tlvCommandEnables_t)))
                if (t.findTlv((byte)e, 0) < 0)
                    t.setByte((byte)e, (byte)(idle ? 1 : 0));
            frames.Add(Frame(EZPDatastore.SubType.CmdDataCommandEnables, t));

            t = new TlvObject();
            t.setInt32((byte)EZPDatastore.tlvMachineSpecs_t.printerSN_e, 1001);
            // the boards' and the driver's identity, as the machine's memory holds them
            t.setInt32((byte)EZPDatastore.tlvMachineSpecs_t.operatingHours_e, 1200 + m_jets[0].Hours);
            // ctrlBdSN, ctrlBdRev, ctrlBdMfgYear, backplaneSN, backplaneMfgYear, heatersMicroRev, controlSWDateYear,
            // driverSWDateYear, machineMfgYear (tags 2..10)
            ushort[] words = { 5001, 3, 2025, 4001, 2025, 0x105, 2026, 2026, 2025 };
            for (int i = 0; i < words.Length; i++)
                t.setUInt16((byte)((byte)EZPDatastore.tlvMachineSpecs_t.ctrlBdSN_e + i), words[i]);
            // machine made 7/1; control software dated 11/30; driver 2.1.0.7 dated 3/1; control board made 6/18;
            // backplane rev 2 made 6/10; PLD rev C (tags 12, 13 and 18..31)
            byte[] bytes = { 7, 1, 11, 30, 2, 1, 0, 7, 3, 1, 6, 18, 2, 6, 10, (byte)'C' };
            for (int i = 0; i < bytes.Length; i++)
                t.setByte((byte)((byte)EZPDatastore.tlvMachineSpecs_t.machineMfgMonth_e + (i < 2 ? i : i + 4)), bytes[i]);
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
            Embed(t, (byte)EZPDatastore.tlvJobStatus_t.jobStartTime_e, m_jobStart);
            // the time the last layer was done, which the GUI reads from this tag
            Embed(t, (byte)EZPDatastore.tlvJobStatus_t.jobCompleteTime_e, m_lastLayer);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataJobStatus, t));

            t = new TlvObject();
            t.setByte((byte)EZPDatastore.tlvLEDStatus_t.power_e, (byte)EZPDatastore.LEDState_t.LED_On);
            t.setByte((byte)EZPDatastore.tlvLEDStatus_t.busy_e, (byte)(Printing(s) ? EZPDatastore.LEDState_t.LED_On : EZPDatastore.LEDState_t.LED_Off));
            t.setByte((byte)EZPDatastore.tlvLEDStatus_t.caution_e, (byte)(m_cover != EZPDatastore.CoverOpenState_t.COS_CoverIsClosed ? EZPDatastore.LEDState_t.LED_Blink : EZPDatastore.LEDState_t.LED_Off));
            t.setByte((byte)EZPDatastore.tlvLEDStatus_t.intervention_e, (byte)(s == EZPDatastore.SystemState_t.JobPaused_st ? EZPDatastore.LEDState_t.LED_On : EZPDatastore.LEDState_t.LED_Off));
            frames.Add(Frame(EZPDatastore.SubType.CmdDataLEDStatus, t));

            t = new TlvObject();
            t.setInt32((byte)EZPDatastore.tlvConnectionStatus_t.status_e, Tested(0) ? m_connections : 0);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataConnectionStatus, t));

            t = new TlvObject();
            t.setFloat((byte)EZPDatastore.tlvTableStatus_t.CurrentTablePosition_e, m_tablePosition);
            t.setFloat((byte)EZPDatastore.tlvTableStatus_t.TopOfFoamPosition_inch_e, TopOfFoam);
            t.setByte((byte)EZPDatastore.tlvTableStatus_t.TableStatus_e, (byte)(Tested(4) ? Fault("table", (int)m_table) : (int)EZPDatastore.TableStatus_t.tableMovingUp));
            frames.Add(Frame(EZPDatastore.SubType.CmdDataTable, t));

            t = new TlvObject();
            t.setByte((byte)EZPDatastore.tlvPlateStatus_t.plateCondition_e, (byte)(Tested(3) ? m_plate : EZPDatastore.PlateCondition_t.PlateUnknown));
            t.setByte((byte)EZPDatastore.tlvPlateStatus_t.plateAction_e, (byte)(m_trimTicks > 0 ? EZPDatastore.PlateActions_t.PlateActionTrimming : EZPDatastore.PlateActions_t.PlateActionNone));
            t.setFloat((byte)EZPDatastore.tlvPlateStatus_t.foamHeightRemaining_inch_e, m_foamRemaining);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataPlateStatus, t));

            t = new TlvObject();
            t.setByte((byte)EZPDatastore.tlvMDSDevice_t.whichJetVol_e, (byte)m_mdsVolume);
            t.setByte((byte)EZPDatastore.tlvMDSDevice_t.state_e, (byte)(Tested(6) ? Fault("mds", (int)m_mds) : 0));
            t.setByte((byte)EZPDatastore.tlvMDSDevice_t.calSequenceNumber_e, (byte)m_mdsStep);
            t.setInt32((byte)EZPDatastore.tlvMDSDevice_t.HWcounts_e, m_mdsCounts);
            t.setInt32((byte)EZPDatastore.tlvMDSDevice_t.cardLowLimit_mg_e, CardLow);
            t.setInt32((byte)EZPDatastore.tlvMDSDevice_t.cardHighLimit_mg_e, CardHigh);
            t.setInt32((byte)EZPDatastore.tlvMDSDevice_t.cardTartget_mg_e, CardTarget);
            t.setInt32((byte)EZPDatastore.tlvMDSDevice_t.cardMeasured_mg_e, m_mdsMeasured);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataMDSStatus, t));

            t = new TlvObject();
            for (int i = 0; i < 2; i++)
            {
                t.setByte((byte)((byte)EZPDatastore.tlvTankDevices_t.buildTankLevel_e + i), (byte)(!Tested(2) ? EZPDatastore.MaterialLevel_t.LevelUnknown : m_tankFault[i] ? EZPDatastore.MaterialLevel_t.LevelFault : Level(m_tankPercent[i])));
                t.setByte((byte)((byte)EZPDatastore.tlvTankDevices_t.buildTankPercent_e + i), (byte)m_tankPercent[i]);
                TlvObject material = new TlvObject();
                Embed(material, (byte)EZPDatastore.tlvMaterialBarcodeInfo_t.MaterialBarcodeInfoTimestamp_e, m_materialAdded[i]);
                material.setByte((byte)EZPDatastore.tlvMaterialBarcodeInfo_t.MaterialBarcodeInfoBrand_e, (byte)m_materialBrand[i]);
                material.setString((byte)EZPDatastore.tlvMaterialBarcodeInfo_t.MaterialBarcodeInfoBarCode_e, m_materialCode[i]);
                Embed(t, (byte)((byte)EZPDatastore.tlvTankDevices_t.materialBarcodeBuild_e + i), material);
            }
            t.setByte((byte)EZPDatastore.tlvTankDevices_t.buildNagForMaterialBarcode_e, (byte)(m_nag[0] ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvTankDevices_t.supportNagForMaterialBarcode_e, (byte)(m_nag[1] ? 1 : 0));
            t.setByte((byte)EZPDatastore.tlvTankDevices_t.materialBarcodesSupported_e, 1);
            frames.Add(Frame(EZPDatastore.SubType.CmdDataTankDevices, t));
            while (m_scanResults.Count > 0)
                frames.Add(m_scanResults.Dequeue());

            for (int i = 0; i < 2; i++)
            {
                Jet jet = m_jets[i];
                t = new TlvObject();
                t.setByte((byte)EZPDatastore.tlvJetStatus_t.whichJet_e, (byte)i);
                t.setByte((byte)EZPDatastore.tlvJetStatus_t.jetState_e, (byte)(Tested(7) ? jet.State : EZPDatastore.JetState_t.JetUnknown));
                t.setByte((byte)EZPDatastore.tlvJetStatus_t.jetTest_e, (byte)(jet.LowVolCheck < 0 ? EZPDatastore.JetTest_t.JetTestUnknown : jet.LowVolCheck == 1 ? EZPDatastore.JetTest_t.JetTestOK : EZPDatastore.JetTest_t.JetTestFail));
                t.setByte((byte)EZPDatastore.tlvJetStatus_t.jetRecover_e, (byte)jet.Recover);
                t.setByte((byte)EZPDatastore.tlvJetStatus_t.jetCondition_e, (byte)EZPDatastore.JetCondition_t.JetConditionOK);
                frames.Add(Frame(EZPDatastore.SubType.CmdDataJetStatus, t));

                t = new TlvObject();
                t.setByte((byte)EZPDatastore.tlvJetMemory_t.jetMemoryJet_e, (byte)i);
                t.setString((byte)EZPDatastore.tlvJetMemory_t.serialNumber_e, jet.Serial);
                t.setInt32((byte)EZPDatastore.tlvJetMemory_t.numberOfHours_e, jet.Hours);
                t.setByte((byte)EZPDatastore.tlvJetMemory_t.compatibleJet_e, 1);
                t.setByte((byte)EZPDatastore.tlvJetMemory_t.checksumValid_e, 1);
                t.setInt32((byte)EZPDatastore.tlvJetMemory_t.factoryNormalHoldVoltage_e, Jet.Factory[0]);
                t.setInt32((byte)EZPDatastore.tlvJetMemory_t.factoryNormalFireVoltage_e, Jet.Factory[1]);
                t.setInt32((byte)EZPDatastore.tlvJetMemory_t.factoryResonanceHoldVoltage_e, Jet.Factory[2]);
                t.setInt32((byte)EZPDatastore.tlvJetMemory_t.factoryResonanceFireVoltage_e, Jet.Factory[3]);
                t.setInt32((byte)EZPDatastore.tlvJetMemory_t.lastNormalHoldVoltage_e, jet.LastCal[0]);
                t.setInt32((byte)EZPDatastore.tlvJetMemory_t.lastNormalFireVoltage_e, jet.LastCal[1]);
                t.setInt32((byte)EZPDatastore.tlvJetMemory_t.lastResonanceHoldVoltage_e, jet.LastCal[2]);
                t.setInt32((byte)EZPDatastore.tlvJetMemory_t.lastResonanceFireVoltage_e, jet.LastCal[3]);
                frames.Add(Frame(EZPDatastore.SubType.CmdDataJetMemory, t));

                t = new TlvObject();
                t.setInt32((byte)EZPDatastore.tlvJetCal_t.JetCalJet_e, i);
                t.setInt32((byte)EZPDatastore.tlvJetCal_t.LowVolumeHoldVoltage_e, jet.Volts[0]);
                t.setInt32((byte)EZPDatastore.tlvJetCal_t.LowVolumeFireVoltage_e, jet.Volts[1]);
                t.setInt32((byte)EZPDatastore.tlvJetCal_t.HighVolumeHoldVoltage_e, jet.Volts[2]);
                t.setInt32((byte)EZPDatastore.tlvJetCal_t.HighVolumeFireVoltage_e, jet.Volts[3]);
                t.setFloat((byte)EZPDatastore.tlvJetCal_t.CurrentOffsetX_e, jet.OffsetX);
                t.setFloat((byte)EZPDatastore.tlvJetCal_t.CurrentOffsetY_e, jet.OffsetY);
                t.setInt32((byte)EZPDatastore.tlvJetCal_t.HighVolCalState_e, (int)jet.CalState);
                t.setInt32((byte)EZPDatastore.tlvJetCal_t.LowVolCalState_e, (int)jet.CalState);
                frames.Add(Frame(EZPDatastore.SubType.CmdDataJetCal, t));

                t = new TlvObject();
                t.setInt32((byte)EZPDatastore.tlvJetUsage_t.JetUsageJet_e, i);
                t.setInt32((byte)EZPDatastore.tlvJetUsage_t.ProgrammedHoldVoltage_e, jet.Volts[0]);
                t.setInt32((byte)EZPDatastore.tlvJetUsage_t.ProgrammedFireVoltage_e, jet.Volts[1]);
                t.setInt32((byte)EZPDatastore.tlvJetUsage_t.LastLowVolJetCheckResult_e, jet.LowVolCheck);
                t.setInt32((byte)EZPDatastore.tlvJetUsage_t.LastHighVolJetCheckResult_e, jet.HighVolCheck);
                frames.Add(Frame(EZPDatastore.SubType.CmdDataJetUsage, t));

                t = new TlvObject();
                t.setInt32((byte)EZPDatastore.tlvMultiJetCheck_t.MultiJetCheckJet_e, i);
                t.setInt32((byte)EZPDatastore.tlvMultiJetCheck_t.JetCheckCount_e, jet.Checks);
                t.setInt32((byte)EZPDatastore.tlvMultiJetCheck_t.JetCheckPasses_e, jet.Passes);
                t.setByte((byte)EZPDatastore.tlvMultiJetCheck_t.MultiJetCheckActive_e, (byte)(jet.State == EZPDatastore.JetState_t.JetMultiTest ? 1 : 0));
                frames.Add(Frame(EZPDatastore.SubType.CmdDataMultiJetCheck, t));
            }

            for (int i = 0; i < 6; i++)
            {
                t = new TlvObject();
                t.setByte((byte)EZPDatastore.tlvThermalDevice_t.whichDevice_e, (byte)i);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.setPt_degC_e, m_setPoint[i]);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.reading_degC_e, m_reading[i]);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.calOffset_degC_e, m_offset[i]);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.toleranceUL_degC_e, m_setPoint[i] + 5);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.toleranceLL_degC_e, m_setPoint[i] - 5);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.rangeUL_degC_e, RangeUL);
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.rangeLL_degC_e, RangeLL);
                t.setByte((byte)EZPDatastore.tlvThermalDevice_t.commFault_e, (byte)(m_zoneCommFault[i] ? 1 : 0));
                t.setInt32((byte)EZPDatastore.tlvThermalDevice_t.setptDefault_degC_e, SetPointDefault[i]);
                t.setByte((byte)EZPDatastore.tlvThermalDevice_t.stabilizing_e, (byte)(!m_zoneHeld[i] && m_reading[i] != m_setPoint[i] ? 1 : 0));
                frames.Add(Frame(EZPDatastore.SubType.CmdDataThermalDevice, t));
            }
            return frames;
        }
    }
}
