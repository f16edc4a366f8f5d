/*
 * Links one zone to one task management entry, with timestamps.
 */
using System;

namespace time.track.logic.Dtos
{
    public class ZoneTaskManagementDto
    {
        /// <summary>
        /// Only the link id is new; both ids it joins start as Guid.Empty.
        /// </summary>
        public Guid IdZonesTaskManagement { get; set; } = Guid.NewGuid();
        public Guid IdZones { get; set; } = Guid.Empty;
        public Guid IdTaskManagement { get; set; } = Guid.Empty;
        public DateTime CreatedAt { get; set; } = DateTime.MinValue;
        public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
        public DateTime DeletedAt { get; set; } = DateTime.MinValue;
    }
}
