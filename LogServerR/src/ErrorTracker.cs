/*
 * Receives each logged line and each config reload from LogServer; as shown, both methods do
 * nothing and return true.
 */
namespace LogServerR
{
    internal class ErrorTracker
    {
        public ErrorTracker()
        {
        }

        ~ErrorTracker()
        {
        }

        public bool LoadConfig()
        {
            return true;
        }
        
        public bool TrackError(string text)
        {
            return true;
        }
    }
}
