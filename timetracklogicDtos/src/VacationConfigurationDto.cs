/*
 * Holds one vacation rule: a first and last year, a number of days to add, and two month-based
 * flags.
 */
using System;

namespace time.track.logic.Dtos
{
    public class VacationConfigurationDto
    {
        public Guid IdVacationsConfiguration { get; set; } = Guid.NewGuid();
        /// <summary>
        /// The three timestamps start at DateTime.MinValue because a non-nullable DateTime cannot
        /// be left empty.
        /// </summary>
        public DateTime CreatedAt { get; set; } = DateTime.MinValue;
        public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
        public DateTime DeletedAt { get; set; } = DateTime.MinValue;
        public int FirstYear { get; set; }
        public int LastYear { get; set; }
        public int NumberDaysToAdd { get; set; }
        public bool TwoDayForEachMonthOfWork { get; set; }
        public bool OneDayForEachMonthOfWork { get; set; }
    }
}
