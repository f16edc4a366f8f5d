/*
 * Carries one break's timing as plain settable properties with no initializers, so a new instance
 * has a null IdBreaks, DateTime.MinValue in every DateTime, TimeSpan.Zero in both TimeSpans and
 * false in both flags.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class BreakDto
    {
        public string IdBreaks
        {
            get;
            set;
        }

        /// <summary>
        /// Duration is a DateTime while TsDuration is a TimeSpan, and nothing in this class keeps
        /// the two in step.
        /// </summary>
        public DateTime Duration
        {
            get;
            set;
        }

        public TimeSpan TsDuration
        {
            get;
            set;
        }

        public TimeSpan TsInterval
        {
            get;
            set;
        }

        public DateTime EntryHour
        {
            get;
            set;
        }

        public DateTime ExitHour
        {
            get;
            set;
        }

        public DateTime StartEntryHour
        {
            get;
            set;
        }

        public DateTime StopEntryHour
        {
            get;
            set;
        }

        public DateTime StartExitHour
        {
            get;
            set;
        }

        public DateTime StopExitHour
        {
            get;
            set;
        }

        public bool CountToRemoveLunchHour
        {
            get;
            set;
        }

        public bool ProccessTimeAndMovs
        {
            get;
            set;
        }
    }
}
