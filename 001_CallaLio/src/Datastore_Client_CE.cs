using System;
using System.Runtime.InteropServices;

namespace CallaLio
{
    //************************************************************
    // Define PaperDevice object used to describe EZP status associated with paper tape system
    // 
    // NOTE:  This is stripped down version of the data structures defined within the EZPServer
    //        PrintServer/EZPDatastore.h header file.   The data is consolidated and presented to
    //        the unit in a more client friendly format.
    //************************************************************
    public class PaperDevice
    {
        //************************************************************
        // Define these options as we need them
        //************************************************************
        public enum PaperState_t
        {
            /// <summary>
            /// Zero is Unknown, so a newly constructed PaperDevice reports Unknown until a server
            /// report, SetPaperState or SetSimMode(true).
            /// </summary>
            PaperDeviceUnknown = 0,		// Unknown
            PaperDeviceEmpty = 1,		// Empty
            PaperDeviceLow = 2,		// Low
            PaperDeviceOK = 3,		// Ok
            PaperDeviceFull = 4,		// Full
            PaperInUse = 5,		        // Is resumed
            PaperInTest = 6,		// Tesing/exercise
            PaperDeviceFault = 7,		// Problem
            PaperSensorFault = 8,		// Failure - recovery needed - contact service
            PaperDeviceJammed = 9		// Jammed - clear jam & clear error
        }


        //==============================================================
        // Public class methods.
        //==============================================================
        //**************************************************************
        // Normal class constructor.
        //**************************************************************
        public PaperDevice(string name)
        {
            // Save name; reset other member values
            m_name = name;
        }   // End, normal constructor.


        //**************************************************************
        // API to get current paper state.
        //
        // Out:     Current paper state.
        //**************************************************************
        public PaperState_t GetPaperState()
        {
            return (m_paperState);

        }   // End, GetPaperState method.


        //**************************************************************
        // API to update current paper state.
        //
        // In:  New paper state.
        //
        // NOTE:  No one should be updating the readiness of paper,
        //        but we'll leave this operation available -just in case-
        //        it may be useful.
        //**************************************************************
        public void SetPaperState(PaperState_t state)
        {
            // Update devices status.
            m_paperState = state;

            // Tell app there is 'dirty data' to update on display.
            m_dataPacketCount++;

        }   // End, SetPaperState.
        
        
        //**************************************************************
        // API to return true/false PaperState:
        //           PaperInUse or PaperInTest
        //
        // Out:     TRUE - is acceptable;
        //          FALSE - NOT in an accepatble state.
        //**************************************************************
        public bool GetPaperInUse()
        {
            // InTest counts as in use. Neither in-use state is ready to start or resume, and
            // neither is faulted.
            return ((m_paperState == PaperState_t.PaperInUse) ||
                    (m_paperState == PaperState_t.PaperInTest));

        }   // End, GetPaperInUse.


        //**************************************************************
        // API to return true/false PaperState is Faulted true PaperState:
        //           PaperDeviceEmpty, PaperDeviceJammed, PaperDeviceFault or PaperSensorFault
        //
        // Out:     TRUE - is faulted;
        //          FALSE - NOT faulted.
        //**************************************************************
        public bool GetPaperFaultActive()
        {
            // Assume not faulted
            bool isFaulted = false;

            // Our paper state determines
            if ((m_paperState == PaperState_t.PaperDeviceEmpty) ||
                (m_paperState == PaperState_t.PaperDeviceJammed) ||
                (m_paperState == PaperState_t.PaperDeviceFault) ||
                (m_paperState == PaperState_t.PaperSensorFault))
            {
                // Empty is a fault, while Low is not and still counts as ready to start and
                // resume.
                isFaulted = true;
            }

            // Return 'fault' status
            return (isFaulted);

        }   // End, GetPaperFaultActive.


        //
        //**************************************************************
        // API to determine if printer ready to receive job data.
        //
        // Out:     Boolean status indicates ready-for-job.
        //**************************************************************
        public bool GetPaperReadyToStartJob()
        {
            // Our paper state determines
            bool isReady = ((m_paperState == PaperState_t.PaperDeviceFull) ||
                            (m_paperState == PaperState_t.PaperDeviceOK)   ||
                            (m_paperState == PaperState_t.PaperDeviceLow));

            // Return our 'ready' status.
            return (isReady);

        }   // End, GetPaperReadyToStartJob.


        //
        //**************************************************************
        // API to determine if printer ready to resume a job.
        //
        // Out:     Boolean status indicates ready-for-job.
        //**************************************************************
        public bool GetPaperReadyToResumeJob()
        {
            // Our paper state determines
            bool isReady =  ((m_paperState == PaperState_t.PaperDeviceFull) ||
                             (m_paperState == PaperState_t.PaperDeviceOK)   ||
                             (m_paperState == PaperState_t.PaperDeviceLow));

            // Return our 'ready' status.
            return (isReady);

        }   // End, GetPaperReadyToResumeJob.

        
        //
        //**************************************************************
        // API to get status of paper (for display)
        //
        // In:      Verbose - T=Verbose; F=terse messages.
        //
        // Out:     String object, text description of state.
        //**************************************************************
        public string GetPaperText(bool verbose)
        {
            // Define text string
            string paperStateText = "";


            // Setup the text string
            switch (m_paperState)
            {
                case (PaperState_t.PaperDeviceUnknown):
                {
                    paperStateText = "Paper status unknown.";
                    break;
                }
                case (PaperState_t.PaperDeviceEmpty):
                {
                    paperStateText = "Paper exhausted, insert a new roll.";
                    break;
                }
                case (PaperState_t.PaperDeviceLow):
                {
                    paperStateText = "Paper running low, insert a new roll.";
                    break;
                }
                case (PaperState_t.PaperDeviceOK):
                // OK and Full share one message and are both ready states.
                case (PaperState_t.PaperDeviceFull):
                {
                    paperStateText = "Paper mechanism OK.";
                    break;
                }
                case (PaperState_t.PaperInUse):
                {
                    paperStateText = "Paper mechanism in use.";
                    break;
                }
                case (PaperState_t.PaperInTest):
                {
                    paperStateText = "Paper test in progress.";
                    break;
                }
                case (PaperState_t.PaperDeviceFault):
                // Device and sensor faults share one message; only GetPaperState tells them apart.
                case (PaperState_t.PaperSensorFault):
                {
                    paperStateText = "Paper mechanism failure.";
                    break;
                }
                case (PaperState_t.PaperDeviceJammed):
                {
                    paperStateText = "Paper jammed, check paper path.";
                    break;
                }

                // Out-of-range values get the same text as PaperDeviceUnknown.
                default:
                {
                    paperStateText = "Paper status unknown.";
                    break;
                }
            }

            // Return the paper state text.
            return (paperStateText);

        }   // End, GetPaperText.


        //
        //**************************************************************
        // API to Check return 'Dirty' status; if dirty, update
        // 'count' so subsequent call will find 'not dirty'.
        //
        // In:      UINT32.
        //
        // Out:     'true' if dirty; 'false' if 'not dirty'.
        //**************************************************************
        public bool GetDirtyData(ref uint count)
        {
            // If the two counters match, then no new data available.
            if (count == m_dataPacketCount)
            {
                // Each caller keeps its own count, so several views can poll the same object
                // independently. If the caller holds 5 and the object is at 7, the call returns
                // true and sets the caller to 7. A second call returns false until the next
                // change.
                return (false);
            }

            // Update count to match class member data packet count.
            count = m_dataPacketCount;

            // Return the 'dirty' state (true)
            return (true);

        }   // End, GetDirtyData.


        //
        //**************************************************************
        // API to force 'Dirty' status; 'Dirty' - update all data
        //**************************************************************
        public void ForceDirtyData()
        {
            // One increment is enough, because any mismatch with a caller's count reads as dirty.
            // The next poll by every caller returns true even if no data changed.
            m_dataPacketCount++;

        }   // End, ForceDirtyData.


        //
        //**************************************************************
        // API to update the paper with new status from the datastore client
        //**************************************************************
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            // define our mapping between EZP PaperState and local Eclipse model
            switch ((uint)data.m_papertapeState)
            {
            // Server values are mapped case by case rather than cast, so the local enum numbering
            // need not match the server's. A new server state must be added here.
            case ((uint)EZPDatastore.PaperState_t.PaperDeviceUnknown):
                {
                    m_paperState = PaperState_t.PaperDeviceUnknown;
                    break;
                }

            case ((uint)EZPDatastore.PaperState_t.PaperDeviceEmpty):
                {
                    m_paperState = PaperState_t.PaperDeviceEmpty;
                    break;
                }

            case ((uint)EZPDatastore.PaperState_t.PaperDeviceLow):
                {
                    m_paperState = PaperState_t.PaperDeviceLow;
                    break;
                }

            case ((uint)EZPDatastore.PaperState_t.PaperDeviceOK):
                {
                    m_paperState = PaperState_t.PaperDeviceOK;
                    break;
                }

            case ((uint)EZPDatastore.PaperState_t.PaperDeviceFull):
                {
                    m_paperState = PaperState_t.PaperDeviceFull;
                    break;
                }

            case ((uint)EZPDatastore.PaperState_t.PaperDeviceJammed):
                {
                    m_paperState = PaperState_t.PaperDeviceJammed;
                    break;
                }

            // The server's PaperDeviceFaulted maps to the local PaperDeviceFault.
            case ((uint)EZPDatastore.PaperState_t.PaperDeviceFaulted):
                {
                    m_paperState = PaperState_t.PaperDeviceFault;
                    break;
                }

            case ((uint)EZPDatastore.PaperState_t.PaperSensorFault):
                {
                    m_paperState = PaperState_t.PaperSensorFault;
                    break;
                }

            case ((uint)EZPDatastore.PaperState_t.PaperDeviceInUse):
                {
                    m_paperState = PaperState_t.PaperInUse;
                    break;
                }

            case ((uint)EZPDatastore.PaperState_t.PaperDeviceInTest):
                {
                    m_paperState = PaperState_t.PaperInTest;
                    break;
                }

            // Any value not listed reads as PaperDeviceUnknown, which is neither ready nor
            // faulted. Unlike PlateDevice, the counter below is bumped on every report, changed or
            // not.
            default:
                m_paperState = PaperState_t.PaperDeviceUnknown;
                break;

            }   // End, switch on datastore paperState


            // Tell app there is 'dirty data' to update on display.
            m_dataPacketCount++;

        }   // End, SetValuesDataStore


        //
        //**************************************************************
        // API to put PaperDevice into Simulation Mode.
        //**************************************************************
        public void SetSimMode(bool mode)
        {
            // Turning simulation off only clears the flag. The paper state stays where it was
            // until the next server report or SetPaperState.
            m_simMode = mode;
            // Entering simulation forces PaperDeviceOK, which is accepted by both ready checks.
            if(m_simMode)
            {
                //-------------------------------------------------------
                // Set EZ-Printer To Good Condition.
                //-------------------------------------------------------
                m_paperState = PaperState_t.PaperDeviceOK;

                // Tell app there is 'dirty data' to update on display.
                m_dataPacketCount++;
            }
            
        }   // End, SetSimMode.


        //**************************************************************
        // Private class member data.
        //**************************************************************
        private string m_name;
        /// <summary>
        /// Starts as PaperDeviceUnknown. The ready checks accept only Low, OK and Full, so a new
        /// object is neither ready nor faulted.
        /// </summary>
        private PaperState_t m_paperState;
        /// <summary>
        /// Starts at 0, so a caller whose count also starts at 0 sees no dirty data until the first
        /// change or ForceDirtyData.
        /// </summary>
        private UInt32 m_dataPacketCount;
        private bool m_simMode;

    }

    
    //************************************************************
    // Define PlateDevice object used to describe EZP status associated with print plate.
    // 
    // NOTE:  This is stripped down version of the data structures defined within the EZPServer
    //        PrintServer/EZPDatastore.h header file.   The data is consolidated and presented to
    //        the unit in a more client friendly format.
    //************************************************************
	public class PlateDevice
	{
        //************************************************************
        // Define these options as we need them
        //************************************************************
        public enum PlateState_t
        {
            PlateUnknown = 0,		// Unknown - system starting up; no data yet.
            PlateScanning = 1,		// Scannig i.e. plate is detected and is being scanned.
            PlateMissing = 2,		// Missing i.e. no plate is found currently
            PlateUnrecognized = 3,  // Barcode is not a 3ZB plate.
            PlateRejected = 4,		// Plate has been rejected by user.
            PlateNew = 5,		    // New i.e. plate  is brand new out of box.
            PlateInUse = 6,		    // Plate is "claimed" by host, but is yet to processes anymore jobs.
            PlateCutting = 7,		// Prep for next job.
            PlateTrimming = 8,		// Prep for next job.
            PlateClean = 9,		    // Clean
            PlateDirty = 10,		// Dirty   - start job cycle(heated platen; move object through cycles)
            PlateJobFinished = 11,	// Job Finished - ready for take off.
            /// <summary>
            /// SetValuesDataStore never stores this. GetPlateState derives it from m_foamIsLow
            /// while idle, or SetPlateState_sim sets it.
            /// </summary>
            PlateLowFoam = 12,		// Empty foam in the plate

            //********************************************************
            // Values derived by our local code -as needed-
            //********************************************************
            PlateOutOfFoam = 13,	// Derived - empty foam AND system is & was idle, and we dropped plate to clean
            /// <summary>
            /// Unlike PlateOutOfFoam, this and the next value are set directly from server
            /// conditions in SetValuesDataStore.
            /// </summary>
            PlateBarcodeFailure = 14,
            PlateChangeDuringJob = 15,
        }
		
		//==============================================================
		// Public class methods.
		//==============================================================
		
		//
		//**************************************************************
		// Constructor
		//**************************************************************
		public PlateDevice( string name, PlateState_t state )
		{
			// Save variables for this device object.
			m_name = name;
			// Barcode, foam flags, idle flag and counter start at zero or false. Because the idle
			// flag is false, GetPlateState returns this state unchanged until a report arrives.
			m_plateState = state;			
		}
		
		//
		//**************************************************************
		// API to get 3ZB-Plate state
		//
		// Output:  State enum
		//**************************************************************
		public PlateState_t GetPlateState()
		{
            // The stored state is never rewritten here. Foam only changes what is reported, and
            // only while the system is idle and the stored state is PlateClean. A stored Clean
            // plate with 0.01 inch left reads PlateLowFoam while idle and PlateClean while busy.
            PlateState_t outState = m_plateState;

            // If the system is currently idle, and state "PlateClean", then
            // we need to check the "low" and "out" flags and potentially
            // updat the presented state.
            if(m_systemStateIdle && (m_plateState == PlateState_t.PlateClean))
            {
                // Out is tested before low because any height that sets out also sets low.
                // Swapping the two tests would hide PlateOutOfFoam behind PlateLowFoam.
                if(m_foamIsOut)
                {
                    outState = PlateState_t.PlateOutOfFoam;
                }
                else if(m_foamIsLow)
                {
                    outState = PlateState_t.PlateLowFoam;
                }
                else
                {
                    outState = PlateState_t.PlateClean;
                }
            }

            // Prep, ready, fault, caution and text checks all read this derived value rather than
            // m_plateState. Idleness and foam height can change their answers without any change
            // to the stored state.
            return (outState);

        }   // End, GetPlateState
    

		//
		//**************************************************************
		// API to get 3ZB-Plate barcode - if there is one available
		//
		// Output:  Barcode number.
		//**************************************************************
		public int GetBarcode()
		{
            return (m_barcode);

		}   // End, GetBarcode.
    
    
		//
		//**************************************************************
		// API to get 3ZB-Plate state - is in a state of prep.
		//
		// Output:  Boolean; true - is prepping; false - NOT prepping.
		//**************************************************************
		public bool GetPlatePrepActive()
		{
            // Get current state...
            PlateState_t curState = GetPlateState();

            // Check for "is prepping"
            if( (curState == PlateState_t.PlateCutting)  ||
                (curState == PlateState_t.PlateScanning) ||
                (curState == PlateState_t.PlateTrimming)    )
            {
                // Scanning counts as prep along with cutting and trimming.
                return (true);
            }
            else
            {
                return (false);
            }

        }   // End, GetPlatePrepActive.
    

        //
        //**************************************************************
        // API to determine if printer ready to receive job data.
        //
        // Out:     Boolean status indicates ready-for-job.
        //**************************************************************
        public bool GetPlateReadyToStartJob()
        {
            // Get the current state...
            PlateState_t curState = GetPlateState();

            // Check for ready...
            bool isReady = ((curState == PlateState_t.PlateClean)    ||
                            (curState == PlateState_t.PlateLowFoam)     );

            // Return our 'ready' status.
            return (isReady);

        }   // End, GetPlateReadyToStartJob.
    

        //
        //**************************************************************
        // API to determine if printer ready to resume a job.
        //
        // Out:     Boolean status indicates ready-for-job.
        //**************************************************************
        public bool GetPlateReadyToResumeJob()
        {
            // Get the current state...
            PlateState_t curState = GetPlateState();

            // Check for ready...
            bool isReady = ((curState == PlateState_t.PlateInUse)    ||
                            (curState == PlateState_t.PlateClean)     );

            // Return our 'ready' status.
            return (isReady);

        }   // End, GetPlateReadyToResumeJob.
    

		//
		//**************************************************************
		// API to get foam low (nearly out) flag.
		//
		// Output:  Boolean; true - is low; false - NOT low.
		//**************************************************************
		public bool GetFoamIsLow()
		{
            // Return our current 'low foam' flag.
            return m_foamIsLow;
            
        }   // End, GetFoamIsLow.


		//
		//**************************************************************
		// API to get foam out flag.
		//
		// Output:  Boolean; true - is out; false - NOT out.
		//**************************************************************
		public bool GetFoamIsOut()
		{
            // Return our current 'foam out' flag.
            return m_foamIsOut;
            
        }   // End, GetFoamIsOut.


		//
		//**************************************************************
		// API to get 3ZB-Plate fault state
		//
		// Output:  Boolean; true - is faulted; false - NOT faulted.
		//**************************************************************
		public bool GetPlateFaultActive()
		{
            // Our return value
            bool plateFaultActive;

            // Get current state…
            PlateState_t curState = GetPlateState();

            // Every enum value is listed explicitly. A new state must be added here, in
            // GetPlateCautionActive and in GetPlateText, or it falls to the default.
            switch( curState )
            {
                //********************************************************
                // Ignore the following states - continue is not faulted.
                //********************************************************
                case (PlateState_t.PlateUnknown):	    // Unknown - system starting up; no data yet.
                // Scanning, cutting and trimming are not faults; GetPlatePrepActive reports them
                // as prep.
                case (PlateState_t.PlateScanning):		// Scannig i.e. plate is detected and is being scanned.
                case (PlateState_t.PlateMissing):		// Missing i.e. no plate is found currently
                case (PlateState_t.PlateUnrecognized):  // unrecognized barcode
                case (PlateState_t.PlateRejected):		// Plate has been rejected by user.
                case (PlateState_t.PlateNew):		    // New i.e. plate  is brand new out of box.
                case (PlateState_t.PlateInUse):		    // Plate is "claimed" by host, but is yet to processes anymore jobs.
                case (PlateState_t.PlateCutting):		// Prep for next job.
                case (PlateState_t.PlateTrimming):		// Prep for next job.
                case (PlateState_t.PlateClean):		    // Clean
                case (PlateState_t.PlateDirty):		    // Dirty   - start job cycle(heated platen; move object through cycles)
                case (PlateState_t.PlateJobFinished):	// End job cycle & dorp bed to load/unload position.
                case (PlateState_t.PlateLowFoam):		// Empty foam in the plate

                {
                    plateFaultActive = false;
                    break;
                }

                //********************************************************
                // Show OK until idle; then show fault...
                //********************************************************
                case (PlateState_t.PlateOutOfFoam):   // Used - system cycled - foam is out
                {
                    // Reached either when GetPlateState derived PlateOutOfFoam while idle or when
                    // SetPlateState_sim stored it directly. The idle test keeps a busy system from
                    // showing a fault.
                    if (m_systemStateIdle == false)
                    {
                        plateFaultActive = false;
                        break;
                    }
                    else
                    {
                        // Out of foam while idle is the only foam case that faults. Low foam only
                        // raises caution.
                        plateFaultActive = true;
                        break;
                    }
                }

                //********************************************************
                // Show faulted here...
                //********************************************************
                case (PlateState_t.PlateBarcodeFailure):        // Used: unable to read plate barcode
                case (PlateState_t.PlateChangeDuringJob):       // Used: plate change during job time.
                {
                    plateFaultActive = true;
                    break;
                }

                // Values outside the enum, possible through an int cast, count as not faulted.
                default:
                {
                    plateFaultActive = false;
                    break;
                }

            }   // End switch on state type.

            // Return our fault state.
            return (plateFaultActive);

		}	// End, GetPlateFaultActive.
		
		
		//
		//**************************************************************
		// API to get 3ZB-Plate caution state
		//
		// Output:  Boolean; true - is caution indicated; false - NOT cautioned.
		//**************************************************************
		public bool GetPlateCautionActive()
		{
            // Our return value
            bool plateCautionActive;

            // Get current state…
            PlateState_t curState = GetPlateState();

            switch( curState )
            {
                //********************************************************
                // Ignore the following states - continue is not cautioned.
                //********************************************************
                case (PlateState_t.PlateUnknown):	    // Unknown - system starting up; no data yet.
                case (PlateState_t.PlateScanning):		// Scannig i.e. plate is detected and is being scanned.
                case (PlateState_t.PlateMissing):		// Missing i.e. no plate is found currently
                case (PlateState_t.PlateUnrecognized):  // unrecognized barcode
                case (PlateState_t.PlateRejected):		// Plate has been rejected by user.
                case (PlateState_t.PlateNew):		    // New i.e. plate  is brand new out of box.
                case (PlateState_t.PlateInUse):		    // Plate is "claimed" by host, but is yet to processes anymore jobs.
                case (PlateState_t.PlateCutting):		// Prep for next job.
                case (PlateState_t.PlateTrimming):		// Prep for next job.
                case (PlateState_t.PlateClean):		    // Clean
                case (PlateState_t.PlateDirty):		    // Dirty   - start job cycle(heated platen; move object through cycles)
                case (PlateState_t.PlateJobFinished):	// End job cycle & dorp bed to load/unload position.
               
                {
                    plateCautionActive = false;
                    break;
                }

                //********************************************************
                // Show OK until idle; then show caution...
                //********************************************************
                case (PlateState_t.PlateOutOfFoam):   // Used - system cycled - foam is out
                case (PlateState_t.PlateLowFoam):   // Used - system cycled - foam is low
                {
                    // Idle-gated like the fault check. An idle plate that is out of foam is both
                    // faulted and cautioned, while a low one is only cautioned.
                    if (m_systemStateIdle == false)
                    {
                        plateCautionActive = false;
                        break;
                    }
                    else
                    {
                        plateCautionActive = true;
                        break;
                    }
                }

                //********************************************************
                // Show caution here...
                //********************************************************
                case (PlateState_t.PlateBarcodeFailure):        // Barcode read failue
                case (PlateState_t.PlateChangeDuringJob):       // Used: plate change during job time.
                {
                    plateCautionActive = true;
                    break;
                }

                // Values outside the enum count as not cautioned.
                default:
                {
                    plateCautionActive = false;
                    break;
                }

            }   // End switch on state type.

            // Return our caution state.
            return (plateCautionActive);

		}	// End, GetPlateCautionActive.
		
		

		//
		//**************************************************************
		// API to get 3ZB-Plate state in text form.
		//
		// In:      Boolean; true - verbose message desired
		//                   false - terse message desired.
		//
		// Out:     String; text description of current Plate state...
		//**************************************************************
		public string GetPlateText(bool verbose, bool jobInProgress)
		{
            // Get current Plate state.
            PlateState_t curState = GetPlateState();

            // Text string to be returned.
            string TextToReturn = "";


            switch (curState)
            {
				case (PlateState_t.PlateScanning):
				{
                    TextToReturn = verbose ? "Scanning to identify 3ZBase-plate status..." : "Scanning 3ZBase-plate...";

                    break;

				}
				case (PlateState_t.PlateMissing):
				{
                    TextToReturn = verbose ? "No 3ZBase-plate.  Please insert an 3ZBase-plate." : "No 3ZBase-plate.";

                    break;
				}
				case (PlateState_t.PlateUnrecognized):
				{
                    TextToReturn = verbose ? "Cross-used plate detected. If used, a trim-cut will be performed." : "Cross-used plate detected.";

                    break;
				}
				case (PlateState_t.PlateRejected):
				{
                    TextToReturn = verbose ? "3ZBase-plate rejected by user.  Please remove/replace plate." : "3ZBase-plate rejected.";

                    break;
				}
				case (PlateState_t.PlateNew):
				{
                    TextToReturn = verbose ? "New 3ZBase-plate found, plate processing will be needed, please wait..." : "New 3ZBase-plate found.";

                    break;
				}
				case (PlateState_t.PlateInUse):
				{
				    // jobInProgress affects only this case. Every other message depends on the
				    // state and verbose alone.
				    if(jobInProgress)
				    {
                        TextToReturn = "Job in progress, plate in use...";
				    }
				    else
				    {
                        TextToReturn = verbose ? "Job complete, please remove 3ZBase-plate..." : "Job complete, remove plate.";
				    }
				    break;
				}
				// The cutting, trimming, clean, job-finished and barcode-failure texts are the
				// same whether verbose or not.
				case (PlateState_t.PlateCutting):
				{
                    TextToReturn = "Performing surface cut, please wait...";

                    break;
				}
				case (PlateState_t.PlateTrimming):
				{
                    TextToReturn = "Performing trim-cut, please wait...";

                    break;
				}
				
				// Shown only for PlateClean as derived. While idle, a clean plate with low or no
				// foam gets the foam messages below instead.
				case (PlateState_t.PlateClean):
				{
                    TextToReturn = "3ZBase-plate ready for use.";

                    break;
				}
				
				case (PlateState_t.PlateDirty):
				{
                    TextToReturn = verbose ? "3ZBase-plate not ready for start of job, please wait..." : "3ZBase-plate dirty, please wait.";

				    break;
				}

				case (PlateState_t.PlateJobFinished):
				{
                    TextToReturn = "Job is finished.  Remove build-plate.";
				    break;
				}
				case (PlateState_t.PlateLowFoam):
				{
                    TextToReturn = verbose ? "Usable 3ZBase foam running low, a new 3ZBase-plate needed soon." : "3ZBase foam running low.";
				    break;
				}
				case (PlateState_t.PlateOutOfFoam):
				{
                    TextToReturn = verbose ? "Out of usable 3ZBase foam, insert a new 3ZBase-plate." : "Out of 3ZBase foam.";
				    break;
				}
				case (PlateState_t.PlateBarcodeFailure):
				{
                    TextToReturn = "Unable to read plate barcode.";

                    break;
				}
				case (PlateState_t.PlateChangeDuringJob):
				{
                    TextToReturn = verbose ? "Change in plate detected (barcode) while job in progress!" : "Plate change detected during job!";

				    break;
				}
				case (PlateState_t.PlateUnknown):
				{
                    TextToReturn = verbose ? "Sorry, 3ZBase-plate status currently unknown." : "Plate status unknown.";

				    break;
                }

				// Out-of-range values get the same text as PlateUnknown.
				default:
				{
                    TextToReturn = verbose ? "Sorry, 3ZBase-plate status currently unknown." : "Plate status unknown.";

				    break;
                }

            }	// End, Determine Text content.

            // Return the plate state text.
            return (TextToReturn);

        }   // End, GetPlateText.


        //
        //**************************************************************
        // API to force 'Dirty' status; 'Dirty' - update all data
        //**************************************************************
        public void ForceDirtyData()
        {
            m_dataPacketCount++;

        }   // End, ForceDirtyData.


        //
        //**************************************************************
        // API to Check return 'Dirty' status; if dirty, update
        // 'count' so subsequent call will find 'not dirty'.
        //
        // In:      UINT32.
        //
        // Out:     'true' if dirty; 'false' if 'not dirty'.
        //**************************************************************
        public bool GetDirtyData(ref uint count)
        {
            // If the two counters match, then no new data available.
            if (count == m_dataPacketCount)
            {
                // Same per-caller scheme as PaperDevice. A caller starting at 0 sees nothing until
                // the first change.
                return (false);
            }

            // Update count to match class member data packet count.
            count = m_dataPacketCount;

            // Return the 'dirty' state (true)
            return (true);

        }   // End, GetDirtyData.

        //
        //**************************************************************
        // API to update the serverStatus from the datastore client
        //**************************************************************
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            // Get current sytem state (3 - idle)
            m_systemStateIdle = (data.m_systemState == 3);
        }

        // 
        //**************************************************************
        // API to update the plateStatus from the datastore client
        //**************************************************************
        public void SetValuesDataStore(EZPDatastore.PlateStatus data)
        {
            // Get current data set spread…
            bool oldFoamLow =           m_foamIsLow;
            // Snapshot taken before this report, compared at the end to decide whether the counter
            // moves.
            bool oldFoamOut =           m_foamIsOut;
            int  oldPlateBarcode   =    m_barcode;
            PlateState_t oldPlateState =    GetPlateState();

            // Update our storage with enum values from data store
            m_debugDataPlateAction = data.plateAction;
            m_debugDataPlateCondition = data.plateCondition;
            m_debugDataPlateLevel = data.plateLevel;

            // Update local storage from data store data block.
            m_barcode = data.plateBarcodeNumber;

            // Update local control flags.
            m_foamIsLow = (data.foamHeightRemaining_inch < 0.025f);
            // Both flags come from the same reading with strict less-than. 0.030 inch sets
            // neither, 0.020 sets low only, 0.004 sets both, and exactly 0.025 is not low. Out
            // therefore always implies low, and NaN sets neither.
            m_foamIsOut = (data.foamHeightRemaining_inch < 0.005f);

            // Setup specific condition here…
            switch (data.plateAction)
            {
                // A running plate action takes precedence over the reported condition. While
                // scanning, cutting or trimming, plateCondition and plateLevel do not affect the
                // state.
                case (EZPDatastore.PlateActions_t.PlateActionScanning):
				{
                    m_plateState = PlateState_t.PlateScanning;
                    break;
				}
                case (EZPDatastore.PlateActions_t.PlateActionCutting):
				{
                    m_plateState = PlateState_t.PlateCutting;
                    break;
                }
                case (EZPDatastore.PlateActions_t.PlateActionTrimming):
				{
                    m_plateState = PlateState_t.PlateTrimming;
                    break;
				}
                case (EZPDatastore.PlateActions_t.PlateActionNone):
				// Any action value not listed is treated like PlateActionNone and goes on to the
				// condition mapping.
				default:
				{
                    switch (data.plateCondition)
                    {
                        case (EZPDatastore.PlateCondition_t.PlateUnknown):
                        // Unlisted conditions are handled like PlateUnknown. A level of
                        // PlateLevelNew still yields PlateNew, so a new plate shows as new even
                        // before its condition is known.
                        default:
                        {
                            if(data.plateLevel == EZPDatastore.PlateLevel_t.PlateLevelNew)
                            {
                                m_plateState = PlateState_t.PlateNew;
                            }
                            else
                            {
                                m_plateState = PlateState_t.PlateUnknown;
                            }
                            break;
                        }
                        case (EZPDatastore.PlateCondition_t.PlateMissing):
				        {
                            m_plateState = PlateState_t.PlateMissing;
                            break;
				        }
                        case (EZPDatastore.PlateCondition_t.PlateUnrecognized):
				        {
                            m_plateState = PlateState_t.PlateUnrecognized;
                            break;
				        }
                        case (EZPDatastore.PlateCondition_t.PlateRejected):
				        {
                            m_plateState = PlateState_t.PlateRejected;
                            break;
				        }
                        case (EZPDatastore.PlateCondition_t.PlateInUse):
				        {
                            m_plateState = PlateState_t.PlateInUse;
                            break;
				        }
                        case (EZPDatastore.PlateCondition_t.PlateClean):
				        {
                            // A clean plate at level New is shown as PlateNew rather than
                            // PlateClean, so it does not count as ready to start.
                            if(data.plateLevel == EZPDatastore.PlateLevel_t.PlateLevelNew)
                            {
                                m_plateState = PlateState_t.PlateNew;
                            }
                            else
                            {
                                m_plateState = PlateState_t.PlateClean;
                            }
                            break;
				        }
                        case (EZPDatastore.PlateCondition_t.PlateDirty):
				        {
                            m_plateState = PlateState_t.PlateDirty;
                            break;
				        }
                        case (EZPDatastore.PlateCondition_t.PlateJobFinish):
				        {
                            m_plateState = PlateState_t.PlateJobFinished;
                            break;
				        }
                        
                        // New entried from the Client.
                        case (EZPDatastore.PlateCondition_t.PlateBarcodeFail):
				        {
                            // These two are taken straight from server conditions. Both raise
                            // fault and caution whether or not the system is idle.
                            m_plateState = PlateState_t.PlateBarcodeFailure;
                            break;
				        }
                        case (EZPDatastore.PlateCondition_t.PlateChangeDetected):
				        {
                            m_plateState = PlateState_t.PlateChangeDuringJob;
                            break;
				        }
                    }

                    break;
                }
            }   // End, switch on datastore platAction

            // If anything has changed, tell the application that there new data available
            // by updating the packet count…
            if( (oldPlateBarcode != m_barcode)      ||          // Check for new barcode
                (oldPlateState   != m_plateState)   ||          // Check for state change
                (oldFoamLow      != m_foamIsLow)    ||          // Check for change to "low"
                (oldFoamOut      != m_foamIsOut)         )       // Check for change to "out"
            {
                // Bumped only when barcode, stored state or a foam flag changed, so repeated
                // identical reports do not trigger a redraw. The debug copies are not part of this
                // test.
                m_dataPacketCount++;
            }

        }   // End, SetValuesDataStore
        
        
        //
        //**************************************************************
        // API to put PlateDevice into Simulation Mode.
        //**************************************************************
        public void SetSimMode(bool mode)
        {
            // Turning simulation off only clears the flag and leaves the simulated state and
            // barcode in place.
            m_simMode = mode;
            // Entering simulation starts from PlateMissing with a fixed barcode. Unlike
            // SetPlateState_sim, this does not bump the counter, so the display picks it up only
            // on a later change or ForceDirtyData.
            if(m_simMode)
            {
                //-------------------------------------------------------
                // Set EZ-Printer plate to its initial simulated condition.
                //-------------------------------------------------------
                m_plateState = PlateState_t.PlateMissing;
                m_barcode = (int)123456789;
            }
        }   // End, SetSimMode.


        //
        //**************************************************************
        // API Provided to simulate new print plate condition/status
        //
        // In:      Plate state - enum
        //**************************************************************
        public void SetPlateState_sim(PlateState_t newPlateState)
        {
            //==========================================================
            // Allow simulation commands only when in Sim Mode…
            //==========================================================
            if(m_simMode)
            {
                // Any enum value is accepted, including PlateOutOfFoam and PlateLowFoam, which the
                // server mapping never stores. GetPlateState then returns them as they are.
                m_plateState = newPlateState;

                // Tell app there is 'dirty data' to update on display.
                m_dataPacketCount++;
            }
            else
            {
                // Outside simulation the state is left untouched and a plain System.Exception is
                // thrown, so callers must be in simulation mode first.
                throw new System.Exception("Simulation call, but not in simulation mode.");
            }
        }   // End, SetPlateState_sim.


        //
        //**************************************************************
        // API Provided to (read) simulate user inserted new plate into
        // printer.
        //
        // In:      Plate state.
        //**************************************************************
        public void SetPlateUserInsert_sim( PlateState_t insertPlateState )
        {
            //==========================================================
            // Allow simulation commands only when in Sim Mode…
            //==========================================================
            if(m_simMode)
            {
                // Only stored here; it is read back through GetPlateUserInsert_sim and does not
                // change m_plateState.
                m_plateStateInsert_sim = insertPlateState;
            }
            else
            {
                throw new System.Exception("Simulation call, but not in simulation mode.");
            }

        }   // End, SetPlateUserInsert_sim.
        

        //
        //**************************************************************
        // API to (read) simulate user inserted new plate into
        // printer.
        //
        // Out:     Plate state.
        //**************************************************************
        public PlateState_t GetPlateUserInsert_sim()
        {
            return (m_plateStateInsert_sim);
        }   // End, GetPlateUserInsert_sim

        //==============================================================
        // Private class data members.
        //==============================================================
        private string                  m_name;                     // Name/tag assigned
        /// <summary>
        /// Raw mapped state. Read it through GetPlateState, which may replace PlateClean with a
        /// foam state.
        /// </summary>
        private PlateState_t            m_plateState;               // The current plate condition
        /// <summary>
        /// Defaults to PlateMissing, which is what GetPlateUserInsert_sim returns until one is set.
        /// </summary>
        private PlateState_t            m_plateStateInsert_sim = PlateState_t.PlateMissing;     // Simulate: What to put in on a user insert.
        /// <summary>
        /// Set from ServerStatus, where an m_systemState of 3 counts as idle. That update does not
        /// bump m_dataPacketCount, although it can change GetPlateState and the fault, caution and
        /// ready answers.
        /// </summary>
        private bool    m_systemStateIdle;                          // Capture state of systemState.systemState for access
        private bool    m_foamIsLow;                                // The system/EZ-P says the foam is 'running low'
        private bool    m_foamIsOut;                                // The system/EZ-P says the foam is (very) 'nearly out'.
        private int     m_barcode;				                    // Plate barcode (if detected).
        /// <summary>
        /// Raw server values copied on each plate report; the state mapping reads data directly,
        /// not these copies.
        /// </summary>
        private EZPDatastore.PlateActions_t m_debugDataPlateAction;
        private EZPDatastore.PlateCondition_t m_debugDataPlateCondition;
        private EZPDatastore.PlateLevel_t m_debugDataPlateLevel;
        /// <summary>
        /// Unsigned and unchecked, so it wraps from 4294967295 to 0. GetDirtyData tests only
        /// equality, so a wrap is harmless unless exactly 2^32 changes pass between two polls.
        /// </summary>
        private uint                    m_dataPacketCount;          // Packet counter; updated on change so app can read/update on display…
        private bool                    m_simMode;                  // Are we in simulation mode…?
	}   // End, PlateDevice class

}   // End, namespace.
