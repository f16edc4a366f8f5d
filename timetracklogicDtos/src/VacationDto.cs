/*
 * Describes one vacation period for an employee, with Oids.idEmployee as the default owner, both
 * dates at SharedUtils.GetMinimunDate() and every approval flag set to true.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class VacationDto
    {
        public Guid IdVacations
        {
            get;
            set;
        } = Guid.NewGuid();

        public Guid IdEmployees
        {
            get;
            set;
        } = Oids.idEmployee;

        public DateTime StartDate
        {
            get;
            set;
        } = SharedUtils.GetMinimunDate();

        public DateTime EndDate
        {
            get;
            set;
        } = SharedUtils.GetMinimunDate();

        public string Observations
        {
            get;
            set;
        } = string.Empty;

        public bool Approved
        {
            get;
            set;
        } = true;

        /// <summary>
        /// NumberDays is a double, so it allows fractional days, and it starts at 0; nothing here
        /// computes it from StartDate and EndDate or checks their order.
        /// </summary>
        public double NumberDays
        {
            get;
            set;
        }

        /// <summary>
        /// TypeVacation defaults to Guid.Empty while IdVacationsType defaults to
        /// Oids.idVacationsDay, so the two type fields disagree on a fresh instance.
        /// </summary>
        public Guid TypeVacation
        {
            get;
            set;
        } = Guid.Empty;

        public bool Old
        {
            get;
            set;
        }

        public Guid IdVacationsImport
        {
            get;
            set;
        } = Guid.Empty;

        public Guid IdVacationsType
        {
            get;
            set;
        } = Oids.idVacationsDay;

        public bool ApprovedByAdmin
        {
            get;
            set;
        } = true;

        public bool ApprovedBySuperior
        {
            get;
            set;
        } = true;
    }
}
