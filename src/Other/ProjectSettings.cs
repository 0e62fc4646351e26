namespace MIA.Other
{
    /// <summary>
    /// The current project's source and destination folders, starting from the saved settings.
    /// </summary>
    public class ProjectSettings
    {
        private string source = AppSettings.Default.LastSource;
        private string destination = AppSettings.Default.LastDestination;

        public string Source
        {
            get { return this.source; }
            set { this.source = value; }
        }

        public string Destination
        {
            get { return this.destination; }
            set { this.destination = value; }
        }
    }
}
