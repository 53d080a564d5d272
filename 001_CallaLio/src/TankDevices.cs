/*
 * Keeps the GUI's copy of the state of two material tanks, build and support, each held in a
 * nested descriptor with its level, depth, and the barcode record of the material last added. The
 * two SetValuesDataStore overloads turn monitor datastore records into the local enums and depth
 * values. Each update, and each simulation step, increments a shared packet counter. Screens keep
 * their own copy of that counter and poll GetDirtyData to decide when to repaint. In simulation
 * mode, SetSimMode(true) must be called first to seed values; the Inc/Dec methods then step levels
 * and throw if simulation mode is off.
 */
namespace CallaLio
{
    /// <summary>
    ///  Material Levels
    ///  Class instance represents the collection of all known tank devices
    /// </summary>
    public class TankDevices
    {
        /// <summary>
        /// Full tank height used to turn a percentage into a depth: mils = percent * 1200 / 100, so
        /// 50% gives 600 mils. It is also reported by GetTankHeightFull_mils.
        /// </summary>
        const int c_FullTankHeight_mils = 1200;

        /// <summary>
        /// The order LevelEmpty(1) through LevelFull(5) matters: the simulation Inc/Dec methods
        /// move a level by one step with ++ and --. LevelFault, UserIntervention and
        /// LevelSystemBusy sort above LevelFull. The datastore mappings below never produce
        /// UserIntervention or LevelSystemBusy.
        /// </summary>
        public enum MaterialLevel_t
        {
            LevelUnknown = 0,
            LevelEmpty,
            LevelVeryLow,
            LevelLow,
            LevelOK,
            LevelFull,
            LevelFault,
            UserIntervention,
            LevelSystemBusy,
        }

        /// <summary>
        /// The build tank is only ever given BrandGenericBuild, Brand3ZModel or Brand3ZDenta, and
        /// the support tank only BrandGenericSupport, Brand3ZSelect or Brand3ZSupport. Any other
        /// value maps to BrandUnknown.
        /// </summary>
        public enum MaterialBrand_t
        {
            BrandUnknown = 0,
            BrandGenericBuild,
            BrandGenericSupport,
            Brand3ZModel,
            Brand3ZSupport,
            Brand3ZSelect,
            Brand3ZDenta,
        }


        /// <summary>
        /// This is a value type stored as a field of the descriptor. The outer class can therefore
        /// assign its fields in place, for example BuildTank.m_materialAdded.Barcode, without
        /// copying the struct back.
        /// </summary>
        public struct MaterialAdded_s
        {
            internal string Barcode;
            internal System.DateTime Date;
            internal MaterialBrand_t Brand;
            internal bool NagForMaterialBarcode;
        }

        /// <summary>
        /// Per-tank state. Its fields are internal so the outer class writes them directly during
        /// updates. The only public setter is for the level, which the simulation steps use.
        /// </summary>
        public class TankDeviceDescriptor
        {
            public TankDeviceDescriptor
                (
                string name,
                MaterialKind_t kind,
                MaterialLevel_t level
                )
            {
                m_tankDeviceName = name;

                m_materialKind = kind;

                m_materialLevel = level;
                // The rest of the struct keeps its defaults until a TankDevices record arrives.
                // Barcode stays null, Brand stays BrandUnknown, and Date stays the default
                // DateTime, which GetMaterialAddedDate formats as "1/1/1".
                m_materialAdded.NagForMaterialBarcode = false;
            }
            public string GetName()
            {
                return m_tankDeviceName;
            }

            public MaterialKind_t GetMaterialKind()
            {
                return m_materialKind;
            }


            //-------------------- Material Levels ------------------------------
            public MaterialLevel_t GetMaterialLevel()
            {
                return m_materialLevel;
            }
            public void SetMaterialLevel(MaterialLevel_t level)
            {
                m_materialLevel = level;
            }

            //-------------------- Material Barcode and Date -----------------------
            public string GetMaterialAddedBarcode()
            {
                return m_materialAdded.Barcode;
            }

            /// <summary>
            /// Builds month/day/year without zero padding and drops the time of day. For example, a
            /// Date with Month 3 and Day 5 gives "3/5/" followed by the four-digit year.
            /// </summary>
            public string GetMaterialAddedDate()
            {
                return string.Format("{0}/{1}/{2}", m_materialAdded.Date.Month, m_materialAdded.Date.Day, m_materialAdded.Date.Year);
            }

            public string GetMaterialAddedBrandStr()
            {
                switch (m_materialAdded.Brand)
                {
                    case MaterialBrand_t.BrandGenericBuild:
                        return "Build";
                    case MaterialBrand_t.BrandGenericSupport:
                        return "Support";
                    case MaterialBrand_t.Brand3ZModel:
                        return "3Z™Model";
                    case MaterialBrand_t.Brand3ZSupport:
                        return "3Z™Support";
                    case MaterialBrand_t.Brand3ZSelect:
                        return "3Z™Select";
                    case MaterialBrand_t.Brand3ZDenta:
                        return "3Z™Denta";
                    default:
                        return "unknown";
                }
            }

            //-------------------- Material Depth -----------------------
            public int GetMaterialDepth_percent()
            {

                // Returns the percentage exactly as received from the monitor, with no clamping.
                // It is zero until the first update, and simulation mode never sets it.
                return m_materialDepth_pct;
            }

            //-------------------- Material Depth in mils -----------------------
            public int GetMaterialDepth_mils()
            {

                // Set from the percentage on each monitor update, or set directly in simulation
                // mode. In simulation mode it can therefore disagree with
                // GetMaterialDepth_percent.
                return m_materialDepth_mils;
            }

            public int GetTankHeightFull_mils()
            {
                return c_FullTankHeight_mils;
            }

            // used with Tank page
            public override string ToString()
            {
                // LevelUnknown, UserIntervention and LevelSystemBusy all fall to the default and
                // show as "Unknown".
                switch (m_materialLevel)
                {
                    case MaterialLevel_t.LevelEmpty:
                        return "Empty";
                    case MaterialLevel_t.LevelVeryLow:
                        return "VeryLow";
                    case MaterialLevel_t.LevelLow:
                        return "Low";
                    case MaterialLevel_t.LevelOK:
                        return "OK";
                    case MaterialLevel_t.LevelFull:
                        return "Full";
                    case MaterialLevel_t.LevelFault:
                        return "Faulted";
                    default:
                        return "Unknown";
                }
            }

            // For SIM mode only.
            public void SetMaterialDepth_mils_sim(int depth_mils)
            {
                // Changes only the depth. The level, percentage and packet counter are left as
                // they are, so no repaint is signalled by this call.
                m_materialDepth_mils = depth_mils;
            }

            internal string m_tankDeviceName;
            internal MaterialKind_t m_materialKind;
            internal MaterialLevel_t m_materialLevel;
            internal int m_materialDepth_mils;
            internal int m_materialDepth_pct;

            internal MaterialAdded_s m_materialAdded;
        }


        /// <summary>
        /// Both tanks start at LevelUnknown, so GetTanksNotReady returns true until the first
        /// datastore update or until SetSimMode(true).
        /// </summary>
        public TankDeviceDescriptor BuildTank = new TankDeviceDescriptor("Build Tank", MaterialKind_t.BuildMaterial, MaterialLevel_t.LevelUnknown);
        public TankDeviceDescriptor SupportTank = new TankDeviceDescriptor("Support Tank", MaterialKind_t.SupportMaterial, MaterialLevel_t.LevelUnknown);
        //-------------------- Material Levels -----------------------
        public MaterialLevel_t GetMaterialLevel(MaterialKind_t kind)
        {
            // Any kind other than BuildMaterial returns the support tank's level.
            if (kind == MaterialKind_t.BuildMaterial)
            {
                return BuildTank.GetMaterialLevel();
            }
            return SupportTank.GetMaterialLevel();
        }


        //-------------------- composite value -----------------------
        public bool GetTanksNotReady()
        {
            // True if either tank is empty, unknown or faulted, including before any data has
            // arrived. Low, very low, UserIntervention and LevelSystemBusy do not count as not
            // ready.
            return (
                    (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty) ||
                    (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelUnknown) ||
                    (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelFault) ||
                    (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty) ||
                    (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelUnknown) ||
                    (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelFault)
                   );
        }


        public bool GetTankLevelLow()
        {
            // True if either tank is Low or VeryLow. An empty tank does not count here;
            // GetTankLevelEmpty reports that.
            return (
                    (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelLow) ||
                    (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelVeryLow) ||
                    (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelLow) ||
                    (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelVeryLow)
                   );
        }
        public bool GetTankLevelEmpty()
        {
            return  (
                    (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty) ||
                    (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty)
                    );
        }

        public bool GetTankFaultActive()
        {
            return  (
                    (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelFault) ||
                    (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelFault)
                    );
        }

        public bool GetMaterialBarcodesSupported()
        {
            // Stays false until a TankDevices record is received. The ServerStatus overload never
            // changes it.
            return materialBarcodesSupported;
        }

        bool materialBarcodesSupported = false;

        bool m_simMode = false;

        /// <summary>
        /// Holds the last exception thrown while building a material-added date, so it can be
        /// inspected. Nothing else reads it.
        /// </summary>
        System.Exception m_debugException = null;  // Debug only

        /// <summary>
        /// Change counter shared by all readers of this object. Because GetDirtyData tests only for
        /// equality, the uint wrapping around after its maximum still counts as a change.
        /// </summary>
        uint m_dataPacketCount = 0;

        public void ForceDirtyData()
        {
            // Lets a caller force every poller to see a change and repaint even though no tank
            // data changed.
            m_dataPacketCount++;
        }

        /// <summary>
        /// When the GUI is using data from the SystemData datastore, this is how we know that something
        /// has changed and we should repaint the screen.
        /// </summary>
        public bool GetDirtyData(ref uint count)
        {
            // The caller owns `count`, so several screens can each track their own last-seen
            // value. For example, if a caller holds 0 and two updates have happened, the counter
            // is 2: the method returns true and sets the caller's copy to 2. The next call returns
            // false until another update. A caller starting at 0 before any update gets false.
            if (count == m_dataPacketCount)
                return false;

            count = m_dataPacketCount;

            return true;
        }

        /// <summary>
        /// This is called when the GUI gets a complete ServerStatus from the monitor
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            // This path updates only levels and depths. Barcode, brand, date, nag flag and
            // materialBarcodesSupported keep whatever the last TankDevices record set. The raw
            // value is cast to the datastore enum, and any value not listed, including
            // out-of-range integers, becomes LevelUnknown.
            switch ((EZPDatastore.MaterialLevel_t)data.m_buildTankLevel)
            {
                case EZPDatastore.MaterialLevel_t.LevelEmpty:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelEmpty;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelVeryLow:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelVeryLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelLow:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelOK:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelOK;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFull:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelFull;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFault:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelFault;
                    break;
                default:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelUnknown;
                    break;
            }

            // Same mapping as the build tank, applied to the support tank's level.
            switch ((EZPDatastore.MaterialLevel_t)data.m_supportTankLevel)
            {
                case EZPDatastore.MaterialLevel_t.LevelEmpty:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelEmpty;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelVeryLow:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelVeryLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelLow:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelOK:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelOK;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFull:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelFull;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFault:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelFault;
                    break;
                default:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelUnknown;
                    break;
            }


            //--------------------------------------------------------------------
            BuildTank.m_materialDepth_mils = data.m_buildTankPercent * c_FullTankHeight_mils / 100;
            SupportTank.m_materialDepth_mils = data.m_supportTankPercent * c_FullTankHeight_mils / 100;
            BuildTank.m_materialDepth_pct = data.m_buildTankPercent;
            SupportTank.m_materialDepth_pct = data.m_supportTankPercent;
            //--------------------------------------------------------------------
            m_dataPacketCount++;
        }

        /// <summary>
        /// This is called when the GUI gets a complete TankDevices from the monitor
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.TankDevices data)
        {
            // Same level mapping as the ServerStatus overload. This overload also carries the
            // barcode records below.
            switch ((EZPDatastore.MaterialLevel_t)data.buildTankLevel)
            {
                case EZPDatastore.MaterialLevel_t.LevelEmpty:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelEmpty;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelVeryLow:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelVeryLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelLow:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelOK:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelOK;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFull:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelFull;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFault:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelFault;
                    break;
                default:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelUnknown;
                    break;
            }

            switch ((EZPDatastore.MaterialLevel_t)data.supportTankLevel)
            {
                case EZPDatastore.MaterialLevel_t.LevelEmpty:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelEmpty;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelVeryLow:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelVeryLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelLow:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelOK:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelOK;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFull:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelFull;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFault:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelFault;
                    break;
                default:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelUnknown;
                    break;
            }


            //--------------------------------------------------------------------
            BuildTank.m_materialDepth_mils = data.buildTankPercent * c_FullTankHeight_mils / 100;
            SupportTank.m_materialDepth_mils = data.supportTankPercent * c_FullTankHeight_mils / 100;
            BuildTank.m_materialDepth_pct = data.buildTankPercent;
            SupportTank.m_materialDepth_pct = data.supportTankPercent;

            //--------------------------------------------------------------------
            BuildTank.m_materialAdded.Barcode = (data.materialBarcodeBuild.barCode == "00000" ? "" : data.materialBarcodeBuild.barCode);
            SupportTank.m_materialAdded.Barcode = (data.materialBarcodeSupport.barCode == "00000" ? "" : data.materialBarcodeSupport.barCode);
            // Any nonzero value from the datastore turns the nag flag on.
            BuildTank.m_materialAdded.NagForMaterialBarcode = (data.buildNagForMaterialBarcode != 0);
            SupportTank.m_materialAdded.NagForMaterialBarcode = (data.supportNagForMaterialBarcode != 0);
            materialBarcodesSupported = data.materialBarcodesSupported;
            // The DateTime constructor throws ArgumentOutOfRangeException for invalid parts such
            // as month 0 or day 32. Both dates are built inside one try block. If the support date
            // fails, the build date already assigned is also overwritten by the fallback in the
            // catch.
            try
            {
                BuildTank.m_materialAdded.Date = new System.DateTime
                    (
                        (int)(data.materialBarcodeBuild.timestamp.year),
                        (int)(data.materialBarcodeBuild.timestamp.month),
                        (int)(data.materialBarcodeBuild.timestamp.day),
                        (int)(data.materialBarcodeBuild.timestamp.hour),
                        (int)(data.materialBarcodeBuild.timestamp.minute),
                        (int)(data.materialBarcodeBuild.timestamp.second)
                    );

                SupportTank.m_materialAdded.Date = new System.DateTime
                    (
                        (int)(data.materialBarcodeSupport.timestamp.year),
                        (int)(data.materialBarcodeSupport.timestamp.month),
                        (int)(data.materialBarcodeSupport.timestamp.day),
                        (int)(data.materialBarcodeSupport.timestamp.hour),
                        (int)(data.materialBarcodeSupport.timestamp.minute),
                        (int)(data.materialBarcodeSupport.timestamp.second)
                    );
            }
            catch (System.Exception ex) // Debug only
            {
                m_debugException = ex;
                // Both tanks get the same fixed fallback date whenever either timestamp is
                // invalid.
                BuildTank.m_materialAdded.Date = new System.DateTime(2010, 1, 1, 0, 0, 0);
                SupportTank.m_materialAdded.Date = new System.DateTime(2010, 1, 1, 0, 0, 0);
            }

            // Only the three build-side brands are recognised for the build tank. A support-side
            // brand reported for the build tank becomes BrandUnknown.
            switch (data.materialBarcodeBuild.brand)
            {
                case EZPDatastore.MaterialBrand_t.MaterialGenericBuild:
                    BuildTank.m_materialAdded.Brand = MaterialBrand_t.BrandGenericBuild;
                    break;
                case EZPDatastore.MaterialBrand_t.Material3ZModel:
                    BuildTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZModel;
                    break;
                case EZPDatastore.MaterialBrand_t.Material3ZDenta:
                    BuildTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZDenta;
                    break;
                default:
                    BuildTank.m_materialAdded.Brand = MaterialBrand_t.BrandUnknown;
                    break;
            }

            // Only the three support-side brands are recognised for the support tank. Anything
            // else becomes BrandUnknown.
            switch (data.materialBarcodeSupport.brand)
            {
                case EZPDatastore.MaterialBrand_t.MaterialGenericSupport:
                    SupportTank.m_materialAdded.Brand = MaterialBrand_t.BrandGenericSupport;
                    break;
                case EZPDatastore.MaterialBrand_t.Material3ZSelect:
                    SupportTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZSelect;
                    break;
                case EZPDatastore.MaterialBrand_t.Material3ZSupport:
                    SupportTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZSupport;
                    break;
                default:
                    SupportTank.m_materialAdded.Brand = MaterialBrand_t.BrandUnknown;
                    break;
            }
            //--------------------------------------------------------------------
            m_dataPacketCount++;
        }

        //-------------------- For Simulation mode only -------------------
        //
        public void SetSimMode(bool mode)
        {
            // Turning simulation on seeds both tanks. Turning it off only clears the flag, leaving
            // the seeded values in place, and does not increment the counter.
            m_simMode = mode;
            if (m_simMode)
            {
                BuildTank.m_materialLevel = MaterialLevel_t.LevelOK;
                // 1200 / 3 gives 400 mils, a third of the full tank height. The support tank is
                // seeded at 1100 of 1200 mils. Neither seed sets the percentage.
                BuildTank.m_materialDepth_mils = 1200 / 3;
                BuildTank.m_materialAdded.Barcode = "Bld-012";
                BuildTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZModel;

                SupportTank.m_materialLevel = MaterialLevel_t.LevelOK;
                SupportTank.m_materialDepth_mils = 1100;
                SupportTank.m_materialAdded.Barcode = "Spt-012";
                SupportTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZSelect;
                m_dataPacketCount++;
            }
        }


        /// <summary>
        /// Steps the chosen tank's level down by one enum value. For example, LevelOK(4) becomes
        /// LevelLow(3). Nothing changes at LevelEmpty or LevelUnknown, and the method then returns
        /// false. The counter is incremented whenever simulation mode is on, even if nothing
        /// changed or the kind matched no case. Outside simulation mode it throws System.Exception.
        /// </summary>
        public bool MaterialLevelDec_sim(MaterialKind_t kind)
        {
            bool result = false;
            if (m_simMode)
            {
                switch (kind)
                {
                    case MaterialKind_t.BuildMaterial:
                        MaterialLevel_t buildLevel = BuildTank.GetMaterialLevel();
                        // LevelUnknown(0) is not above LevelEmpty(1), so an unknown level is left
                        // unchanged.
                        if (buildLevel > MaterialLevel_t.LevelEmpty)
                        {
                            BuildTank.SetMaterialLevel(--buildLevel);
                            result = true;
                        }
                        break;
                    case MaterialKind_t.SupportMaterial:
                        MaterialLevel_t suppLevel = SupportTank.GetMaterialLevel();
                        if (suppLevel > MaterialLevel_t.LevelEmpty)
                        {
                            SupportTank.SetMaterialLevel(--suppLevel);
                            result = true;
                        }
                        break;
                }
                m_dataPacketCount++;
                return result;
            }
            throw new System.Exception("Simulation call, but not in simulation mode.");
        }

        /// <summary>
        /// Steps the chosen tank's level up by one enum value until LevelFull. For example,
        /// LevelUnknown(0) becomes LevelEmpty(1). Levels at or above LevelFull, such as LevelFault,
        /// stay as they are and the method returns false. The counter and exception rules match
        /// MaterialLevelDec_sim.
        /// </summary>
        public bool MaterialLevelInc_sim(MaterialKind_t kind)
        {
            bool result = false;
            if (m_simMode)
            {
                switch (kind)
                {
                    case MaterialKind_t.BuildMaterial:
                        MaterialLevel_t buildLevel = BuildTank.GetMaterialLevel();
                        if (buildLevel < MaterialLevel_t.LevelFull)
                        {
                            BuildTank.SetMaterialLevel(++buildLevel);
                            result = true;
                        }
                        break;
                    case MaterialKind_t.SupportMaterial:
                        MaterialLevel_t suppLevel = SupportTank.GetMaterialLevel();
                        if (suppLevel < MaterialLevel_t.LevelFull)
                        {
                            SupportTank.SetMaterialLevel(++suppLevel);
                            result = true;
                        }
                        break;
                }
                m_dataPacketCount++;
                return result;
            }
            throw new System.Exception("Simulation call, but not in simulation mode.");
        }
    }
}
