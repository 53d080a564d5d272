/*
 * Holds the printer job status as last reported by the server, and serves it to a display through
 * getters and derived status text. The SetValuesDataStore overloads copy in job status, jet
 * calibration results and chamber temperature, and most updates bump a shared packet counter. A
 * watcher keeps its own copy of that counter and polls GetDirtyData to learn when to refresh. The
 * status text, caution and fault checks are all worked out from the job state plus the
 * extra-cooling flag. In simulation mode the *_sim methods drive the same fields, and each one
 * throws unless SetSimMode(true) was called first.
 */
using System;

namespace CallaLio {

   /**
    * Various Job status messages from the Server.  This is partial
    * data as the Server will send more data than this message handler 
    * really needs.
    */
   public class JobModel {
      /// <summary>
      /// Job states shown to the operator. Server states are mapped to these one case at a time in
      /// SetValuesDataStore, so the numeric values here need not match the server's.
      /// </summary>
      public enum JobModelState_t {
         JobUnknown = 0,
         JobNone,
         JobModelLoading,
         JobModelLoaded,
         JobModelChecking,
         JobIntegrityFailed,
         JobReady,
         JobRunning,
         JobComplete,
      };

      /** trace/debug support */
      private Logger Log;

      /** private members */
      private string m_jobName="";
      /// <summary>
      /// Starts as JobUnknown (0) until the first job status message or a simulation call sets it.
      /// </summary>
      private JobModelState_t m_jobState;
      private uint m_jobNumberOfLayersTotal;
      private uint m_jobNumberOfLayersPrinted;
      private int m_jobTimeElapsed_sec;
      private int m_jobTimeRemaining_sec;
      private int m_jobTimeTotal_sec;
      /// <summary>
      /// These three start at construction time and are kept if a later message carries a date that
      /// cannot be built.
      /// </summary>
      private DateTime m_jobTimeStart=DateTime.Now;
      private DateTime m_jobTimelastLayer=DateTime.Now;
      private DateTime m_jobTimeFinish=DateTime.Now;
      /// <summary>
      /// Set only from chamber temperature readings. It changes the ready and running text and the
      /// caution result.
      /// </summary>
      private bool m_extraCoolingRequired;
      private int m_BuildIterationsHighVol;
      private int m_BuildIterationsLowVol;
      private int m_SupportIterationsHighVol;
      private int m_SupportIterationsLowVol;
      private int m_buildJetCheckPreFailures;
      private int m_buildJetCheckPostFailures;
      private int m_buildJetCheckStoppages;
      private int m_supportJetCheckPreFailures;
      private int m_supportJetCheckPostFailures;
      private int m_supportJetCheckStoppages;
      
      public int GetBuildIterationsHighVol() { return m_BuildIterationsHighVol; }
      public int GetBuildIterationsLowVol() { return m_BuildIterationsLowVol; }
      public int GetSupportIterationsHighVol() { return m_SupportIterationsHighVol; }
      public int GetSupportIterationsLowVol() { return m_SupportIterationsLowVol; }
      public int GetBuildJetCheckPreFailures() { return m_buildJetCheckPreFailures; }
      public int GetBuildJetCheckPostFailures() { return m_buildJetCheckPostFailures; }
      public int GetBuildJetCheckStoppages() { return m_buildJetCheckStoppages; }
      public int GetSupportJetCheckPreFailures() { return m_supportJetCheckPreFailures; }
      public int GetSupportJetCheckPostFailures() { return m_supportJetCheckPostFailures; }
      public int GetSupportJetCheckStoppages() { return m_supportJetCheckStoppages; }
      /// <summary>
      /// Change counter shared by every update path. Watchers compare their own copy against it
      /// through GetDirtyData.
      /// </summary>
      private uint  m_dataPacketCount = 0;    // watcher can poll this to get updates

      /** simulation support */
      private bool m_simMode = false;
      /// <summary>
      /// Counts 100 ms ticks in simulation. Only SetJobName_sim resets it, so a new simulated job
      /// should set its name before ticks begin.
      /// </summary>
      private int m_jobProgressCounts_100mSec_sim;   //used in Sim mode to track duration

      public JobModel (Logger log) {
         Log = log;
      }

     
      /** normal mode API */
      public string GetJobName() { return m_jobName; }  // for current job
      public uint GetJobNumberOfLayersTotal() { return m_jobNumberOfLayersTotal; }
      public uint GetJobNumberOfLayersPrinted() { return m_jobNumberOfLayersPrinted; }

      public bool GetJobReadyToStart() {
         return (m_jobState == JobModelState_t.JobReady);
      }
      /// <summary>
      /// Maps the current state to operator text, long when verbose and short otherwise. For
      /// JobReady and JobRunning without extra cooling, both forms give the same sentence.
      /// </summary>
      public string GetJobReadyText(bool verbose) {
         string readyToStartText = "";

         switch (m_jobState) {

            case JobModelState_t.JobUnknown: {
               readyToStartText = (verbose) ?
                  "Sorry, Job model status currently unknown." :
                  "Job model state unknown.";
               break;
            }

            case JobModelState_t.JobNone: {
               readyToStartText = (verbose) ?
                  "No model file exists.  Load a model file." :
                  "No model file exists.";
               break;
            }
            
            case JobModelState_t.JobModelLoading: {
               readyToStartText = (verbose) ?
                  "Model file loading in progress, please wait..." :
                  "Model load in progress.";
               break;
            }
            case JobModelState_t.JobModelLoaded: {
               readyToStartText = (verbose) ?
                  "Model file loaded.  Awaiting model file integrity check." :
                  "Model load complete.";
               break;
            }

            case JobModelState_t.JobModelChecking: {
               readyToStartText = (verbose) ?
                  "Model file integrity check in progress, please wait..." :
                  "Integrity check in progress.";
               break;
            }

            case JobModelState_t.JobIntegrityFailed: {
               readyToStartText = (verbose) ?
                  "Model file failed integrity check; file deleted.  Try slicing and loading the model file again." :
                  "Integrity check failed.";
               break;
            }

            case JobModelState_t.JobReady: {
               if (m_extraCoolingRequired) {
                  readyToStartText = (verbose) ?
                  "Job is ready for printing, high chamber temperature, extra cooling time will be added to the job." :
                  "Ready to print with extra cooling.";
               } else {
                  readyToStartText = "Job is ready for printing.";
               }
               break;
            }

            case JobModelState_t.JobRunning: {
               if (m_extraCoolingRequired) {
                  readyToStartText = (verbose) ?
                  "Job in progress, high chamber temperature, extra cooling time added to the job." :
                  "Job in progress, extra cooling required.";
               } else {
                  readyToStartText = "Job currently in progress.";
               }
               break;
            }

            case JobModelState_t.JobComplete: {
               readyToStartText = (verbose) ?
                  "Job printing complete, model can be removed, or cutback and resumed.":
                  "Job has completed.";
               break;
            }

            default: {
               readyToStartText = (verbose) ?
                  "Not sure why model is not ready, sorry.  Try re-slicing and reloading the model file." :
                  "Job not ready";
               break;
            }
         }

         return readyToStartText;
      }

      public JobModelState_t GetJobState() {
         return m_jobState;
      }
      /// <summary>
      /// True for Loading, Loaded, Checking, Complete and Unknown. It is also true for Ready or
      /// Running, but only while extra cooling is required. It is false for None, IntegrityFailed,
      /// and Ready or Running without extra cooling.
      /// </summary>
      public bool GetJobCautionActive(){
         bool jobInCaution = false;
      
         if ((m_jobState == JobModelState_t.JobReady && m_extraCoolingRequired)  ||

             (m_jobState == JobModelState_t.JobRunning && m_extraCoolingRequired) ||

             // other things that cause a job to not get to "ready to go" are not really
             // a nuisance factor, but more so the status of things
             (m_jobState == JobModelState_t.JobModelLoading) ||
             (m_jobState == JobModelState_t.JobModelLoaded) ||
             (m_jobState == JobModelState_t.JobModelChecking) ||
             (m_jobState == JobModelState_t.JobComplete) ||
             (m_jobState == JobModelState_t.JobUnknown) ||

             // there is no job, but that is not exactly why the Start button is probably
             // grayed out; the Load button is probably enabled and user should load a job
             false)
         {
            jobInCaution = true;
         }

         return jobInCaution;
      }

      /// <summary>
      /// Only JobIntegrityFailed counts as a fault, so a job is never in caution and in fault at
      /// the same time.
      /// </summary>
      public bool GetJobFaultActive() {
         bool jobInFault = false;

         if (m_jobState == JobModelState_t.JobIntegrityFailed) {
            jobInFault = true;
         }

         return jobInFault;
      }
      
      public DateTime GetJobStartTime() { return m_jobTimeStart; }
      /// <summary>
      /// Works the finish time out again on every call and stores it. With 600 s remaining it
      /// returns now plus 10 minutes. With 0 or fewer seconds remaining it returns the last layer
      /// completion time.
      /// </summary>
      public DateTime GetJobFinishTime() {
         try {

            // there should be a finish job status message, but this might occur if we missed that?
            if (m_jobTimeRemaining_sec > 0) {
               m_jobTimeFinish = DateTime.Now.AddSeconds(m_jobTimeRemaining_sec);
            }
            else
            {
               m_jobTimeFinish = m_jobTimelastLayer;
            }
            
         } catch (Exception e) {
               // AddSeconds throws if the result falls outside the DateTime range. In that case
               // the previously stored finish time is returned.
               Log.Error(String.Format("JobStatus, bad job completion time, {0}.",e.ToString()));
         }

        return m_jobTimeFinish; 
      } 
      public int GetJobTotalTime_sec() { return m_jobTimeTotal_sec; }
      public int GetJobElapsedTime_sec() { return m_jobTimeElapsed_sec; }
      public bool GetExtraCoolingRequired() { return m_extraCoolingRequired; }

      /** tell watcher to wake up */
      public void ForceDirtyData() {
         m_dataPacketCount++;
      }

      /// <summary>
      /// The caller passes in the count it last saw. For example, with a caller count of 3 and an
      /// internal count of 5, it returns true and sets the caller's count to 5, and later calls
      /// return false until the next update.
      /// </summary>
      public bool GetDirtyData(ref uint count) {
         if (count == m_dataPacketCount) return false;
         count = m_dataPacketCount;
         return true;
      }

      /** handler interface support */
      public void ForceUpdate() {
         // Same effect as ForceDirtyData: both only increment the shared counter.
         m_dataPacketCount++;   // handlers can force a refresh
      }
      /// <summary>
      /// Copies one job status message into the model, then increments the change counter once,
      /// after all fields are written.
      /// </summary>
      public void SetValuesDataStore(EZPDatastore.JobStatus data) {

         m_jobName = data.m_jobName;

         // server already has states; just cast versus converting
         switch ((EZPDatastore.JobState_t)data.m_jobState) {
            case EZPDatastore.JobState_t.JobUnknown: {
               m_jobState = JobModelState_t.JobUnknown;
                  break;
            }
            case EZPDatastore.JobState_t.JobNone: {
               m_jobState = JobModelState_t.JobNone;
                  break;
            }
            case EZPDatastore.JobState_t.JobModelLoading: {
               m_jobState = JobModelState_t.JobModelLoading;
                  break;
            }
            case EZPDatastore.JobState_t.JobModelLoaded: {
               m_jobState = JobModelState_t.JobModelLoaded;
                  break;
            }
            case EZPDatastore.JobState_t.JobModelChecking: {
               m_jobState = JobModelState_t.JobModelChecking;
                  break;
            }
            case EZPDatastore.JobState_t.JobIntegrityFailed: {
               m_jobState = JobModelState_t.JobIntegrityFailed;
                  break;
            }
            case EZPDatastore.JobState_t.JobReady: {
               m_jobState = JobModelState_t.JobReady;
                  break;
            }
            case EZPDatastore.JobState_t.JobRunning: {
               m_jobState = JobModelState_t.JobRunning;
                  break;
            }
            case EZPDatastore.JobState_t.JobFinished: {
               m_jobState = JobModelState_t.JobComplete;
                  break;
            }
            default: {
               m_jobState = JobModelState_t.JobUnknown;
                  break;
            }
         }
         
         m_jobNumberOfLayersTotal = (uint)data.numberOfLayersTotal;
         m_jobNumberOfLayersPrinted = (uint)data.numberOfLayersPrinted;
         m_buildJetCheckPreFailures = data.m_buildJetCheckPreFailures;
         m_buildJetCheckPostFailures = data.m_buildJetCheckPostFailures;
         m_buildJetCheckStoppages = data.m_buildJetCheckStoppages;
         m_supportJetCheckPreFailures = data.m_supportJetCheckPreFailures;
         m_supportJetCheckPostFailures = data.m_supportJetCheckPostFailures;
         m_supportJetCheckStoppages = data.m_supportJetCheckStoppages;
         m_jobTimeElapsed_sec = data.m_jobTimeElapsed_sec;
         m_jobTimeRemaining_sec = data.m_jobTimeRemaining_sec;
         // The total is derived, not sent. For example, 1200 s elapsed plus 600 s remaining gives
         // 1800 s.
         m_jobTimeTotal_sec = m_jobTimeElapsed_sec + m_jobTimeRemaining_sec;

         // careful, this copy may crash if input in bad...

         try {
            // The DateTime constructor throws on out-of-range parts, such as month 0 or day 31 in
            // a 30-day month. The catch then keeps the previous start time, and the remaining
            // fields still get updated.
            m_jobTimeStart = new DateTime((int)data.m_jobStartTime.year,
                                          (int)data.m_jobStartTime.month,
                                          (int)data.m_jobStartTime.day,
                                          (int)data.m_jobStartTime.hour,
                                          (int)data.m_jobStartTime.minute,
                                          (int)data.m_jobStartTime.second);
         } catch (Exception e) {
            Log.Error(String.Format("JobStatus, bad job start time, {0}",e.ToString()));
         }

         try {
            // Same guard for the last layer time, which GetJobFinishTime falls back to once no
            // time remains.
            m_jobTimelastLayer = new DateTime((int)data.m_jobLastLayerCompleteTime.year,
                                             (int)data.m_jobLastLayerCompleteTime.month,
                                             (int)data.m_jobLastLayerCompleteTime.day,
                                             (int)data.m_jobLastLayerCompleteTime.hour,
                                             (int)data.m_jobLastLayerCompleteTime.minute,
                                             (int)data.m_jobLastLayerCompleteTime.second);
         } catch (Exception e) {
            Log.Error(String.Format("JobStatus, bad layer complete time, {0}.",e.ToString()));
         }

         // operator needs to see updates
         m_dataPacketCount++;
      }
     
      /// <summary>
      /// Stores high- and low-volume iteration counts for the jet named in the message. Any other
      /// jet value changes no fields, but the counter is still incremented.
      /// </summary>
      public void SetValuesDataStore(EZPDatastore.CalJob data) 
      {
        switch ((EZPDatastore.JetDevices)data.WhichJet) {
          case EZPDatastore.JetDevices.JD_BuildJet:
            m_BuildIterationsHighVol = data.IterationsHighVol;
            m_BuildIterationsLowVol  = data.IterationsLowVol;
            break;
          case EZPDatastore.JetDevices.JD_SupportJet:
            m_SupportIterationsHighVol = data.IterationsHighVol;
            m_SupportIterationsLowVol  = data.IterationsLowVol;
            break;
        }

        // operator needs to see updates
        m_dataPacketCount++;
      }
     
     /// <summary>
     /// Only chamber readings matter here. Extra cooling is required when the reading is strictly
     /// above the upper tolerance: 45 against 40 sets it, and 40 against 40 clears it. The change
     /// counter is not incremented, so watchers see the new flag only on the next update that bumps
     /// it.
     /// </summary>
     public void SetValuesDataStore(EZPDatastore.ThermalDevice data) {

         EZPDatastore.ThermalDevices whichDevice = (EZPDatastore.ThermalDevices)data.whichDevice;
         
         if (whichDevice ==  EZPDatastore.ThermalDevices.Chamber)
         {
            m_extraCoolingRequired = (data.reading_degC > data.toleranceUL_degC);
         }
      }

      public void SetValuesDataStore(EZPDatastore.ServerStatus data) {
      }

      /**
       * simulation mode API support
       */
      public void SetSimMode(bool mode) {
         m_simMode = mode;
         if (m_simMode) {
            SetJobState_sim(JobModelState_t.JobNone);
            m_jobNumberOfLayersTotal = 500;
            m_jobNumberOfLayersPrinted = 450;
         }
      }
      public int GetJobProgressCounts_100mSec_sim() {
         return m_jobProgressCounts_100mSec_sim;
      }
      /// <summary>
      /// Each call is one 100 ms tick, and elapsed seconds use integer division: 25 ticks give 2 s.
      /// Remaining is total minus elapsed, with the total taken from InitiateJobStart_sim.
      /// </summary>
      public void IncJobProgressCounts_100mSec_sim() {
         if (m_simMode) {
            m_jobProgressCounts_100mSec_sim++;
            m_jobTimeElapsed_sec = m_jobProgressCounts_100mSec_sim / 10; // 100ms to Sec
            m_jobTimeRemaining_sec = m_jobTimeTotal_sec - m_jobTimeElapsed_sec;
            m_dataPacketCount++;
         } else {
            throw new Exception("Simulation call, but not in simulation mode.");
         }
      }
      public void SetJobName_sim(string jobName) {
         if (m_simMode) {
            if (jobName == null) {
               // A null name falls back to a fixed demo job path.
               m_jobName = @"C:\CustomerJob\DemoJob";
            } else {
               m_jobName = jobName;
            }
            m_jobProgressCounts_100mSec_sim = 0;
         } else {
            throw new Exception("Simulation call, but not in simulation mode.");
         }
      }
      public void SetJobState_sim(JobModelState_t jobState) {
         if (m_simMode) {
            m_jobState = jobState;
            m_dataPacketCount++;
         } else {
            throw new Exception("Simulation call, but not in simulation mode.");
         }
      }
      /// <summary>
      /// Sets up a simulated run, for example 300 s total and 300 s remaining with the start time
      /// set to now. It does not change the job state or the tick counter.
      /// </summary>
      public void InitiateJobStart_sim(int jobDuration_sec) {
         if (m_simMode) {
            m_jobTimeElapsed_sec = 0;
            m_jobTimeRemaining_sec = jobDuration_sec;
            m_jobTimeTotal_sec = jobDuration_sec;
            m_jobTimeStart = DateTime.Now;
            m_dataPacketCount++;
         } else {
            throw new Exception("Simulation call, but not in simulation mode.");
         }
      }
      /// <summary>
      /// Elapsed is worked back from the remaining time: a total of 300 s with 120 s remaining
      /// gives 180 s elapsed. At 0 remaining it stamps the finish time with the current time.
      /// </summary>
      public void UpdateJobProgress_sim(int remainingTime_sec) {
         if (m_simMode) {
            m_jobTimeElapsed_sec = m_jobTimeTotal_sec - remainingTime_sec;
            m_jobTimeRemaining_sec = remainingTime_sec;
            if (remainingTime_sec == 0) {
               // remains constant from this point on
               m_jobTimeFinish = DateTime.Now;
            }
            m_dataPacketCount++;
         } else {
            throw new Exception("Simulation call, but not in simulation mode.");
         }
      }
   }
}
