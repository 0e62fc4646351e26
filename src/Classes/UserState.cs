/*
 * Holds one progress snapshot: a notification text, the current stage and file name, the MemImage
 * being worked on and a completion percentage, each exposed through a plain get/set property with
 * no checks.
 */
namespace MIA.Classes
{
    class UserState
    {
        string notificationText;
        string currentStage;
        string currentFile;
        MemImage mim;
        double percentComplete;
        /// <summary>
        /// The value is stored as given, without clamping, so its range and whether it means 0–1 or
        /// 0–100 rest with the caller.
        /// </summary>
        public double PercentComplete
        {
            get
            {
                return percentComplete;
            }
            set
            {
                percentComplete = value;
            }
        }
        public string NotificationText
        {
            get
            {
                return notificationText;
            }
            set
            {
                notificationText = value;
            }
        }
        public string CurrentFile
        {
            get
            {
                return currentFile;
            }
            set
            {
                currentFile = value;
            }
        }
        public string CurrentStage
        {
            get
            {
                return currentStage;
            }
            set
            {
                currentStage = value;
            }
        }
        public MemImage MemoryImage
        {
            get
            {
                return mim;
            }
            set
            {
                mim = value;
            }
        }
    }
}
