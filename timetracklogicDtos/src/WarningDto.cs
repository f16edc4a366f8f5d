/*
 * Holds one warning: its title, description, publish and entry dates, and the employee id.
 */
using System;

namespace time.track.logic.Dtos
{
    public class WarningDto
    {
        public Guid IdWarning { get; set; } = Guid.NewGuid();
        public string Title { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public DateTime PublishDate { get; set; } = DateTime.MinValue;
        public DateTime EntryDate { get; set; } = DateTime.MinValue;
        /// <summary>
        /// IdEmployee starts as a new random Guid, not Guid.Empty, so a fresh warning has no empty
        /// employee link.
        /// </summary>
        public Guid IdEmployee { get; set; } = Guid.NewGuid();
    }
}
