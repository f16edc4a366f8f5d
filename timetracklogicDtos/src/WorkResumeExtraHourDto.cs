/*
 * Holds one extra-hours stretch inside a work resume: its start, end and amount, validation notes,
 * compensation, fundament and an approval flag.
 */
using System;

namespace time.track.logic.Dtos
{
    public class WorkResumeExtraHourDto
    {
        /// <summary>
        /// Each new instance gets its own Guid, while IdWorkResume stays Guid.Empty until it is
        /// linked to a resume.
        /// </summary>
        public Guid IdWorkResumeExtraHours { get; set; } = Guid.NewGuid();
        public Guid IdWorkResume { get; set; } = Guid.Empty;
        public DateTime ExtraStart { get; set; } = DateTime.MinValue;
        public DateTime ExtraEnd { get; set; } = DateTime.MinValue;
        public DateTime ExtraHours { get; set; } = DateTime.MinValue;
        public string ValidationObs { get; set; } = "";
        public string Compensation { get; set; } = "";
        public string Fundament { get; set; } = "";
        public bool ExtraHoursApproved { get; set; } = false;
        public DateTime CreatedAt { get; set; } = DateTime.MinValue;
        public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
        public DateTime DeletedAt { get; set; } = DateTime.MinValue;
    }
}
