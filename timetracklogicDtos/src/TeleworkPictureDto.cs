/*
 * Stores an image tied to an employee and a movement, at a date and of a type starting at 0,
 * keeping the file name and raw bytes.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TeleworkPictureDto
	{
		public Guid IdTeleworkPictures { get; set; } = Guid.NewGuid();
		public Guid IdEmployees { get; set; } = Guid.Empty;
		public Guid IdMoviments { get; set; } = Guid.Empty;
		public DateTime Date { get; set; } = DateTime.MinValue;
		public int Type { get; set; } = 0;
		public string ImageName { get; set; } = "";
		/// <summary>
		/// ImageBytes starts as an empty array, not null.
		/// </summary>
		public byte[] ImageBytes { get; set; } = new byte[0];

		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
