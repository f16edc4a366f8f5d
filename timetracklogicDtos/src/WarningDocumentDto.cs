/*
 * Holds one document attached to a warning, with its file name, raw bytes and timestamps.
 */
using System;

namespace time.track.logic.Dtos
{
    public class WarningDocumentDto
    {
        public Guid IdWarningsDocuments { get; set; } = Guid.NewGuid();
        public Guid IdWarnings { get; set; } = Guid.Empty;
        public string DocumentName { get; set; } = "";
        /// <summary>
        /// Starts as an empty array rather than null, so a new instance has a Length of zero.
        /// </summary>
        public byte[] DocumentBytes { get; set; } = new byte[0];
        public DateTime CreatedAt { get; set; } = DateTime.MinValue;
        public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
        public DateTime DeletedAt { get; set; } = DateTime.MinValue;
    }
}
