/*
 * Holds one employee's vacation tally for a year: total, used and older days as floats, plus a
 * code and notes.
 */
using System;

namespace time.track.logic.Dtos
{
    public class VacationResumeDto
    {
        public Guid IdVacationResume { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Guid.NewGuid();
        public string Code { get; set; } = string.Empty;
        public string Notes { get; set; } = string.Empty;
        public int Year { get; set; }
        public float Total { get; set; }
        public float Used { get; set; }
        public float Older { get; set; }
        /// <summary>
        /// OlderApproved is the only flag here that starts true; every other flag starts false.
        /// </summary>
        public bool OlderApproved { get; set; } = true;
        public bool OlderFixed { get; set; }
        public bool ManualyClassified { get; set; }
    }
}
