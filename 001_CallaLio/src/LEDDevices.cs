/*
 * Holds the state of four front-panel LEDs (Power, Busy, Caution, Intervention) as reported by the
 * server. A watcher polls a change counter to know when to redraw. Each status message overwrites
 * all four states at once and bumps the counter.
 */
namespace CallaLio {
   /**
    * LED devices status class
    */
   public class LEDDevices {

      public enum LEDState_t {
         LED_Off = 0,
         LED_Blink,
         LED_On,
      };

      /// <summary>
      /// Name and state of one LED. Its fields are internal, so the enclosing class can set them
      /// directly.
      /// </summary>
      public class LEDDeviceDescriptor {
         internal string m_LEDname;
         internal LEDState_t m_LEDstate;

         public LEDDeviceDescriptor(string name) {
            m_LEDname = name;
            m_LEDstate = LEDState_t.LED_Off;
         }

         public string GetLEDName() {
            return m_LEDname;
         }

         public void SetLEDName(string name) {
            m_LEDname = name;
         }

         public LEDState_t GetLEDState() {
            return m_LEDstate;
         }

         public void SetLEDState(LEDState_t state) {
            m_LEDstate = state;
         }
      }
      /**
       * Simulation mode variables
       */
      private bool m_simMode = false;

      /**
       * private members
       */
      private string m_LEDdevicesName;

      /** list of LEDs */
      public LEDDevices.LEDDeviceDescriptor PowerLED = new LEDDevices.LEDDeviceDescriptor("Power");
      public LEDDevices.LEDDeviceDescriptor BusyLED = new LEDDevices.LEDDeviceDescriptor("Busy");
      public LEDDevices.LEDDeviceDescriptor CautionLED = new LEDDevices.LEDDeviceDescriptor("Caution");
      public LEDDevices.LEDDeviceDescriptor InterventionLED = new LEDDevices.LEDDeviceDescriptor("Intervention");

      private uint m_dataPacketCount = 0;    // watcher can poll this to get updates

      /// <summary>
      /// Intervention starts blinking and the others start off, until the first status message
      /// replaces all four.
      /// </summary>
      public LEDDevices(string name) {
         m_LEDdevicesName = name;
         InterventionLED.m_LEDstate = LEDState_t.LED_Blink;
      }

      /** tell watcher to wake up */
      public void ForceDirtyData() {
         m_dataPacketCount++;
      }

      /// <summary>
      /// Same polling rule as in the job model: it returns true and syncs the caller's count only
      /// when the count differs.
      /// </summary>
      public bool GetDirtyData(ref uint count) {
         if (count == m_dataPacketCount) return false;
         count = m_dataPacketCount;
         return true;
      }

      /** handler interface support */
      public void SetValuesDataStore(EZPDatastore.LEDStatus data) {
         // Raw server values are cast straight to LEDState_t (0 off, 1 blink, 2 on). The cast does
         // no range check, so any other number is stored as it arrives.
         PowerLED.SetLEDState((LEDDevices.LEDState_t)data.m_power);
         BusyLED.SetLEDState((LEDDevices.LEDState_t)data.m_busy);
         CautionLED.SetLEDState((LEDDevices.LEDState_t)data.m_caution);
         InterventionLED.SetLEDState((LEDDevices.LEDState_t)data.m_intervention);

         m_dataPacketCount++;    // notify watchers of update
      }

      /**
       * simulation mode API support
       */
      public void SetSimMode(bool mode) {
         m_simMode = mode;
      }
   }
}
