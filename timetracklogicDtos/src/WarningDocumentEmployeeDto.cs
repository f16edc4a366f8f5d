/*
 * Records, for one employee and one warning document, whether and when that document was
 * downloaded and read.
 */
using System;

namespace time.track.logic.Dtos
{
    public class WarningDocumentEmployeeDto
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdWarningsDocuments { get; set; } = Guid.Empty;
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public bool Download { get; set; }
        /// <summary>
        /// DateDownload and DateReaded stay at DateTime.MinValue until they are set, separately
        /// from their Download and Readed flags.
        /// </summary>
        public DateTime DateDownload { get; set; } = DateTime.MinValue;
        public bool Readed { get; set; }
        public DateTime DateReaded { get; set; } = DateTime.MinValue;
        public DateTime CreatedAt { get; set; } = DateTime.MinValue;
        public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
        public DateTime DeletedAt { get; set; } = DateTime.MinValue;
    }
}
