/*
 * Holds one geofence shape of a zone, with its type, radius and coordinates as strings.
 */
using System;

namespace time.track.logic.Dtos
{
    public class ZoneGeofenceDto
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Id and IdPolygons each start as a new Guid, but IdZones starts empty.
        /// </summary>
        public Guid IdPolygons { get; set; } = Guid.NewGuid();
        public Guid IdZones { get; set; } = Guid.Empty;
        public string Type { get; set; } = "";
        public string Radius { get; set; } = "";
        public string Coordinates { get; set; } = "";
        public DateTime CreatedAt { get; set; } = DateTime.MinValue;
        public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
        public DateTime DeletedAt { get; set; } = DateTime.MinValue;
    }
}
