namespace CommonUtilities.Data
{
    /// <summary>
    /// Progress of a running job as reported to a view: the counts so far and whether it has ended.
    /// </summary>
    public class Progress
    {
        public Progress(bool complete)
        {
            Complete = complete;
        }

        public bool Complete { get; set; }

        public bool Canceled { get; set; }

        public int GeneralFailures { get; set; }

        public int RecordFailures { get; set; }

        public int TotalFailures
        {
            get { return RecordFailures + GeneralFailures; }
        }

        public int TotalInserts { get; set; }

        public int TotalMetrics { get; set; }

        public int TotalSuccesses { get; set; }
    }
}
