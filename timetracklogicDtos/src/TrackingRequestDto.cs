/*
 * Tracks a request of a text type about a general item: who it is for, who made it and when, then
 * who approved or rejected it and who deleted it, each with its own date.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TrackingRequestDto
	{
		public Guid IdTrackingRequest { get; set; } = Guid.NewGuid();
		public string TypeOfTracking { get; set; } = "";
		public Guid IdGeneral { get; set; } = Guid.Empty;
		public Guid IdEmployeeRequest { get; set; } = Guid.Empty;
		public Guid IdEmployeeWhoMadeTheRequest { get; set; } = Guid.Empty;
		public DateTime DateRequest { get; set; } = DateTime.MinValue;
		public string ApprovedRejected { get; set; } = "";
		/// <summary>
		/// The approver and deleter ids are strings that start empty, unlike the Guid ids of the
		/// request, so they are compared as text.
		/// </summary>
		public string IdEmployeeApprovedRejected { get; set; } = "";
		public DateTime DateApprovedRejected { get; set; } = DateTime.MinValue;
		public string Deleted { get; set; } = "";
		public string IdEmployeeDeleted { get; set; } = "";
		public DateTime DateDeleted { get; set; } = DateTime.MinValue;

		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
