/*
 * Keeps the printer's identity and software details for display: machine kind, software versions
 * and build dates, and serial numbers, revisions and manufacture dates of the printer and its
 * boards. The constructor seeds defaults and reads the GUI's own version from a freshly built
 * EZPDatastore. SetValuesDataStore then overlays each incoming packet, keeping the previous value
 * wherever a field fails its check or cannot form a Version or DateTime. The getters format these
 * fields as strings for screens. Two separate counters let callers detect changes:
 * m_dataPacketCount for the specs themselves and m_systemPacketCount for system-wide data.
 * SetSimMode replaces everything with fixed sample values.
 */
using System;

namespace CallaLio
{
    public class MachineSpecs
    {
        #region "internally-used objects and variables"
        
        /// <summary>
        /// Shared by all instances; in this class it only records packet fields that could not be
        /// turned into a date or a version.
        /// </summary>
        protected static readonly Logger Log = Logger.GetLogger();
        private MachineKind_t                           m_machineKind;
        // control and process software versions (comes from generic packet protocol)
        private System.Version                          m_GUIversion;
        private System.DateTime                         m_GUIbuildDate;
        private System.Version                          m_controlSWVersion;
        private System.DateTime                         m_controlbuildDate;
        private System.Version                          m_driverSWVersion;
        private System.DateTime                         m_driverbuildDate;
        private Int32                                   m_GuiSubCommandSetVersion;
        // printer related information   
        private Int32                                   m_printerSN;
        private Int32                                   m_operatingHours;
        private System.DateTime                         m_printerMfgDate;
        // control board information
        private Int32                                   m_ctrlBdSN;
        private Int32                                   m_ctrlBdRev;
        private System.DateTime                         m_ctrlBdMfgDate;
        // backplane information
        private Int32                                   m_backplaneSN;
        private Int32                                   m_backplaneRev;
        private System.DateTime                         m_backplaneMfgDate;
        // auxiliary microcontroller information
        private Int32                                   m_heatersMicroRev;
        private Int32                                   m_PLDRev;    
        // dirty-data monitoring/packet count
        private UInt32                                  m_systemPacketCount;
        /// <summary>
        /// Bumped after every specs packet and by ForceDirtyData, and read by GetDirtyData.
        /// </summary>
        private UInt32                                  m_dataPacketCount;
        // simulation mode
        private bool                                    m_simMode;

        #endregion
        #region "creation related methods"

        // CTOR
        public MachineSpecs()
        {
            // default to EZPGUI  
            EZPDatastore eZPDatastore = new EZPDatastore(false);
  
            m_printerMfgDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // The datastore is created only to read the GUI version and sub-command set version,
            // and it is not kept after the constructor returns.
            m_GUIversion = new System.Version(eZPDatastore.m_version.major, eZPDatastore.m_version.minor, eZPDatastore.m_version.build, eZPDatastore.m_version.revision);
            m_GuiSubCommandSetVersion = eZPDatastore.m_subCommandSetVersion;
            m_GUIbuildDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);

            m_controlSWVersion = new System.Version(0, 0, 0, 0);
            m_controlbuildDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);

            m_driverSWVersion = new System.Version(0, 0, 0, 0);
            m_driverbuildDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);

            m_GUIbuildDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);

            m_ctrlBdMfgDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);

            m_backplaneMfgDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
        }
        #endregion
        #region "public methods"

        public MachineKind_t GetMachineKind()
        {
            return m_machineKind;
        }

        public String GetMachineKindString()
        {
            String machineKind;

            // Several labels join the series prefix and a model name with the registered sign
            // U+00AE; UnknownUnit and any value without a case return "unknown".
            switch (m_machineKind)
            {
                case MachineKind_t.JewelryUnit:
                    machineKind = "Jewelry";
                    break;
                case MachineKind_t.DentalUnit:
                    machineKind = "Dental";
                    break;
                case MachineKind_t._3ZProUnit:
                    machineKind = "3Z"+ "\u00AE" +"Pro";   // 3Z®Pro
                    break;
                case MachineKind_t._3ZStudioUnit:
                    machineKind = "3Z" + "\u00AE" + "Studio";   // 3Z®Studio
                    break;
                case MachineKind_t._3ZLabUnit:
                    machineKind = "3Z" + "\u00AE" + "Lab";   // 3Z®Lab
                    break;
                case MachineKind_t._3ZSprayUnit:
                    machineKind = "Contact 600";
                    break;
                case MachineKind_t._3ZMaxUnit:
                    machineKind = "3Z" + "\u00AE" + "Max";   // 3Z®Max
                    break;
                case MachineKind_t._3ZMax2Unit:
                    machineKind = "3Z Max2";
                    break;
                default:
                    machineKind = "unknown";
                    break;
            }

            return machineKind;
        }

        public bool GetMachineIsDentalIcon()
        {
            bool isDentalIcon = false;

            switch (m_machineKind)
            {
                case MachineKind_t.DentalUnit:
                    isDentalIcon = false;
                break;

                case MachineKind_t._3ZLabUnit:
                    isDentalIcon = false;
                    break;

                default:
                    isDentalIcon = false;
                    break;
            }

            return isDentalIcon;
        }

        public Int32 GetSubCommandSetVersionNumber()
        {
            return m_GuiSubCommandSetVersion;
        }

        public Version GetControlVersionNumber()
        {
            return m_controlSWVersion;
        }

        public String GetGUIVersionNumberStr()
        {
            return String.Format("{0:00}.{1:00}.{2:00}.{3:00}", m_GUIversion.Major, m_GUIversion.Minor, m_GUIversion.Build, m_GUIversion.Revision); ;
        }

        public String GetGUIBuildDateStr()
        {
            // Month/day/year with no zero padding, e.g. month 3 and day 7 give "3/7/" followed by
            // the year.
            return String.Format("{0}/{1}/{2}", m_GUIbuildDate.Month, m_GUIbuildDate.Day, m_GUIbuildDate.Year);
        }

        public String GetControlVersionNumberStr()
        {
            return String.Format("{0:00}.{1:00}.{2:00}.{3:00}", m_controlSWVersion.Major, m_controlSWVersion.Minor, m_controlSWVersion.Build, m_controlSWVersion.Revision);
        }

        public String GetControlBuildDateStr()
        {
            return String.Format("{0}/{1}/{2}", m_controlbuildDate.Month, m_controlbuildDate.Day, m_controlbuildDate.Year);
        }

        public String GetDriverVersionNumberStr()
        {
            return String.Format("{0:00}.{1:00}.{2:00}.{3:00}", m_driverSWVersion.Major, m_driverSWVersion.Minor, m_driverSWVersion.Build, m_driverSWVersion.Revision);
        }

        public String GetDriverBuildDateStr()
        {
            return String.Format("{0}/{1}/{2}", m_driverbuildDate.Month, m_driverbuildDate.Day, m_driverbuildDate.Year);
        }

        public Int32 GetPrinterSN()
        {
            return m_printerSN;
        }

        public String GetPrinterMfgDateStr()
        {
            return String.Format("{0}/{1}/{2}", m_printerMfgDate.Month, m_printerMfgDate.Day, m_printerMfgDate.Year);
        }

        public Int32 GetOperatingHours()
        {
            return m_operatingHours;
        }

        public Int32 GetControlBdSN()
        {
            return m_ctrlBdSN;
        }

        public Int32 GetControlBdRev()
        {
            return m_ctrlBdRev;
        }

        public String GetControlBdMfgDateStr()
        {
            return String.Format("{0}/{1}/{2}", m_ctrlBdMfgDate.Month, m_ctrlBdMfgDate.Day, m_ctrlBdMfgDate.Year);
        }

        public Int32 GetBackplaneSN()
        {
            return m_backplaneSN;
        }

        public Int32 GetBackplaneRev()
        {
            return m_backplaneRev;
        }

        public String GetBackplaneMfgDateStr()
        {
            return String.Format("{0}/{1}/{2}", m_backplaneMfgDate.Month, m_backplaneMfgDate.Day, m_backplaneMfgDate.Year);
        }

        public String GetHeatersRev()
        {
            // Splits the value into its high and low bytes, e.g. 0x0102 gives "1.2"; the byte
            // casts drop any bits above the low 16.
            Byte twobyte1 = (byte)(m_heatersMicroRev >> 8);
            Byte twobyte2 = (byte)(m_heatersMicroRev & 0x00FF);
            return String.Format("{0}.{1}", twobyte1.ToString(), twobyte2.ToString());
        }

        public Char GetPLDrev()
        {
            // The field is set only from positive values, so zero means none received and shows as
            // a dash; otherwise the number is read as a character code, e.g. 65 gives 'A'.
            if (m_PLDRev <= 0)
            {
                return '-';
            }
            else
            {
                return (Char)m_PLDRev;
            }
        }

        public void SetGUIBuildDate(DateTime buildDate)
        {
            // Overrides the default build date set in the constructor; the specs counter is not
            // bumped.
            m_GUIbuildDate = buildDate;
        }

        /// <summary>
        /// Callers bump this for system-wide changes, kept apart from the specs counter so the two
        /// can be polled on their own.
        /// </summary>
        public void IncSystemDirtyData()
        {
            m_systemPacketCount++;
        }

        public bool GetSystemDirtyData(ref UInt32 count)
        {
            // In sim mode this returns true on every call so simulated screens keep redrawing,
            // while the caller's count is still synced.
            if (count != m_systemPacketCount || m_simMode) // at least one parameter has been changed
            {
                count = m_systemPacketCount;
                return true;
            }
            else // no change since last check
            {
                return false;
            }
        }

        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        /// <summary>
        /// Same ref-count check as GetSystemDirtyData, but on the specs counter and without the
        /// sim-mode override.
        /// </summary>
        public bool GetDirtyData(ref UInt32 count)
        {
            if (count != m_dataPacketCount) // at least one parameter has been changed
            {
                count = m_dataPacketCount;
                return true;
            }
            else // no change since last check
            {
                return false;
            }
        }

        /// <summary>
        /// Each field is guarded on its own, so a packet with some zero or bad fields still updates
        /// the rest. The date and version blocks each have their own try, so one bad date cannot
        /// stop the others. The specs counter is bumped at the end whether or not any field
        /// changed.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.MachineSpecs data)
        {
            // let's not process data unless we're sure it's valid
            if (data.printerSN > 0)
            {
                // Only a positive value replaces the stored one, so a packet sending zero keeps
                // the last good serial number; hours, board serial, revisions and microcontroller
                // values below follow the same rule.
                this.m_printerSN = (int)data.printerSN;
            }
            if (data.operatingHours > 0)
            {
                this.m_operatingHours = (int)data.operatingHours;
            }
            // The raw value is cast to the datastore enum first, and any value without a case
            // here, including one outside that enum, becomes UnknownUnit.
            switch ((EZPDatastore.MachineKind_t)data.machineKind)
            {
                case EZPDatastore.MachineKind_t.Model3ZPro:
                    m_machineKind = MachineKind_t._3ZProUnit;
                    break;
                case EZPDatastore.MachineKind_t.Model3ZStudio:
                    m_machineKind = MachineKind_t._3ZStudioUnit;
                    break;
                case EZPDatastore.MachineKind_t.Model3ZLab:
                    m_machineKind = MachineKind_t._3ZLabUnit;
                    break;
                case EZPDatastore.MachineKind_t.Model3ZSpray:
                    m_machineKind = MachineKind_t._3ZSprayUnit;
                    break;
                case EZPDatastore.MachineKind_t.Model3ZMax:
                    m_machineKind = MachineKind_t._3ZMaxUnit;
                    break;
                case EZPDatastore.MachineKind_t.Model3ZMax2:
                    m_machineKind = MachineKind_t._3ZMax2Unit;
                    break;
                default:
                    m_machineKind = MachineKind_t.UnknownUnit;
                    break;
            }
            // All three parts must be positive; a combination DateTime rejects, e.g. month 13 or
            // day 31 in a 30-day month, throws, is logged and leaves the previous date.
            try
            {
                // check for valid dates
                if (data.machineMfgYear > 0 && 
                    data.machineMfgMonth > 0 &&
                    data.machineMfgDay > 0)
                {
                    m_printerMfgDate = new DateTime((int)data.machineMfgYear,
                                                    (int)data.machineMfgMonth,
                                                    (int)data.machineMfgDay);
                }
            }
            catch (Exception e)
            {
                Log.Error("manufacture date exception: " + data.machineMfgYear.ToString() + " " + 
                                                           data.machineMfgMonth.ToString() + " " + 
                                                           data.machineMfgDay.ToString() + " " + 
                                                           e.Message);
            }
            // Built when any component is positive; if another component is negative the Version
            // constructor throws, which is logged and keeps the previous version.
            try
            {
                // check for valid version numbers
                if (data.controlSWVersionMajor > 0 ||
                    data.controlSWVersionMinor > 0 ||
                    data.controlSWVersionBuild > 0 ||
                    data.controlSWVersionRevision > 0)
                {
                    m_controlSWVersion = new System.Version((int)data.controlSWVersionMajor,
                                                            (int)data.controlSWVersionMinor,
                                                            (int)data.controlSWVersionBuild,
                                                            (int)data.controlSWVersionRevision);
                }
            }
            catch (Exception e)
            {
                Log.Error("control-software version exception: " + data.controlSWVersionMajor.ToString() + " " +
                                                                   data.controlSWVersionMinor.ToString() + " " +
                                                                   data.controlSWVersionBuild.ToString() + " " +
                                                                   data.controlSWVersionRevision.ToString() + " " +
                                                                   e.ToString());
            }
            // Attempted when any part is positive, so a packet with a year but month zero reaches
            // the DateTime constructor, throws and is logged, keeping the previous build date.
            try
            {
                // check for valid dates
                if (data.controlSWDateYear > 0 ||
                    data.controlSWDateMonth > 0 ||
                    data.controlSWDateDay > 0)
                {
                    m_controlbuildDate = new DateTime((int)data.controlSWDateYear, 
                                                      (int)data.controlSWDateMonth, 
                                                      (int)data.controlSWDateDay);
                }
            }
            catch (Exception e)
            {
                Log.Error("control-software date exception: " + data.controlSWDateYear.ToString() + " " +
                                                                   data.controlSWDateMonth.ToString() + " " +
                                                                   data.controlSWDateDay.ToString() + " " +
                                                                   e.Message);
            }
            try
            {
                // check for valid version numbers
                if (data.driverSWVersionMajor > 0 ||
                    data.driverSWVersionMinor > 0 ||
                    data.driverSWVersionBuild > 0 ||
                    data.driverSWVersionRevision > 0)
                {
                    // Same any-positive rule and logging as the control-software version above.
                    m_driverSWVersion = new System.Version((int)data.driverSWVersionMajor,
                                                           (int)data.driverSWVersionMinor,
                                                           (int)data.driverSWVersionBuild,
                                                           (int)data.driverSWVersionRevision);
                }
            }
            catch (Exception e)
            {
                Log.Error("driver-software version exception: " + data.driverSWVersionMajor.ToString() + " " +
                                                                  data.driverSWVersionMinor.ToString() + " " +
                                                                  data.driverSWVersionBuild.ToString() + " " +
                                                                  data.driverSWVersionRevision.ToString() + " " +
                                                                  e.Message);
            }
            try
            {
                // check for valid dates
                if (data.driverSWDateYear > 0 ||
                    data.driverSWDateMonth > 0 ||
                    data.driverSWDateDay > 0)
                {
                    // Same any-positive rule as the control-software date, so a partly filled date
                    // throws and is logged.
                    m_driverbuildDate = new DateTime((int)data.driverSWDateYear,
                                                     (int)data.driverSWDateMonth,
                                                     (int)data.driverSWDateDay);
                }
            }
            catch (Exception e)
            {
                Log.Error("driver-software date exception: " + data.driverSWDateYear.ToString() + " " +
                                                                  data.driverSWDateMonth.ToString() + " " +
                                                                  data.driverSWDateDay.ToString() + " " +
                                                                  e.Message);
            }
            // control board information
            if (data.ctrlBdSN > 0)
            {
                this.m_ctrlBdSN = (int)data.ctrlBdSN;
            }
            if (data.ctrlBdRev > 0)
            {
                this.m_ctrlBdRev = (int)data.ctrlBdRev;
            }
            // Here month must be 1 to 12 and day 1 to 31 and year zero or more; year 0 or a day
            // past the end of the month still throws and is logged.
            try
            {
                // check for valid dates
                if (data.ctrlBdMfgYear >= 0 &&
                    data.ctrlBdMfgMonth >= 1 && data.ctrlBdMfgMonth <= 12 &&
                    data.ctrlBdMfgDay >= 1 && data.ctrlBdMfgDay <= 31)
                {
                    m_ctrlBdMfgDate = new DateTime((int)data.ctrlBdMfgYear,
                                                   (int)data.ctrlBdMfgMonth,
                                                   (int)data.ctrlBdMfgDay);
                }
            }
            catch (Exception e)
            {
                Log.Error("control-board date exception: " + data.ctrlBdMfgYear.ToString() + " " +
                                                             data.ctrlBdMfgMonth.ToString() + " " +
                                                             data.ctrlBdMfgDay.ToString() + " " +
                                                             e.Message);
            }
            // backplane information
            try
            {
                // check for valid dates
                if (data.backplaneMfgYear >= 0 &&
                    data.backplaneMfgMonth >= 1 && data.backplaneMfgMonth <= 12 &&
                    data.backplaneMfgDay >= 1 && data.backplaneMfgDay <= 31)
                {
                    // Same range check and logging as the control-board date.
                    m_backplaneMfgDate = new DateTime((int)data.backplaneMfgYear,
                                                      (int)data.backplaneMfgMonth,
                                                      (int)data.backplaneMfgDay);
                }
            }
            catch (Exception e)
            {
                Log.Error("backplane date exception: " + data.backplaneMfgYear.ToString() + " " +
                                                          data.backplaneMfgMonth.ToString() + " " +
                                                          data.backplaneMfgDay.ToString() + " " +
                                                          e.Message);
            }
            // microcontroller information
            if (data.heatersMicroRev > 0)
            {
                this.m_heatersMicroRev = (int)data.heatersMicroRev;
            }
            if (data.PLDRev > 0)
            {
                this.m_PLDRev = (int)data.PLDRev;
            }
            // these are optional
            if (data.backplaneRev > 0)
            {
                // Backplane revision and serial follow the positive-only rule, so a packet without
                // them keeps the earlier values.
                this.m_backplaneRev = (int)data.backplaneRev;
            }
            if (data.backplaneSN > 0)
            {
                this.m_backplaneSN = (int)data.backplaneSN;
            }
            // give a hint as to whether the data has been properly processed
            m_dataPacketCount++;
        }

        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            // Replaces the identity fields with fixed sample values; turning sim mode off restores
            // nothing, and operating hours are left as they were.
            if (m_simMode)
            {
                m_machineKind = MachineKind_t.JewelryUnit;

                m_GUIversion = new System.Version("0.01.02.03");
                m_controlSWVersion = new System.Version("0.01.02.03");
                m_driverSWVersion = new System.Version("0.04.05.06");

                m_printerSN = 1234;
                m_printerMfgDate = new DateTime(2011, 8, 29);

                m_ctrlBdSN = 2345;
                m_ctrlBdRev = 23;
                m_ctrlBdMfgDate = new DateTime(2011, 8, 29);

                m_backplaneSN = 5678;
                m_backplaneRev = 34;
                m_backplaneMfgDate = new DateTime(2011, 8, 29);

                m_heatersMicroRev = 72;
                m_PLDRev = 80;

                // Bumping the specs counter makes the sample values show at the next GetDirtyData
                // poll.
                ForceDirtyData();
            }
        }

        #endregion

    }
}
