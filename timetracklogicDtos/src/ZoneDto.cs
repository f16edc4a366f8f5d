/*
 * Holds one employee zone: a name, a daily time window, a radius and coordinates stored as
 * strings, and an active flag.
 */
using System;

namespace time.track.logic.Dtos
{
    public class ZoneDto
    {
        public Guid IdZones { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public string Name { get; set; } = "";
        /// <summary>
        /// StartHour has only a time, so DateTime.Parse gives it the current date, and a new zone
        /// spans 00:00:00 to 23:59:59 of that day.
        /// </summary>
        public DateTime StartHour { get; set; } = DateTime.Parse("00:00:00");
        public DateTime EndHour { get; set; } = DateTime.Parse("23:59:59");
        public string Radius { get; set; } = "";
        public string Coordinates { get; set; } = "";
        /// <summary>
        /// A new zone starts active.
        /// </summary>
        public bool Active { get; set; } = true;
        public DateTime CreatedAt { get; set; } = DateTime.MinValue;
        public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
        public DateTime DeletedAt { get; set; } = DateTime.MinValue;
    }
}
