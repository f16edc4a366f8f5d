/*
 * Joins a user to an IdScalesServices value: each instance draws its own Id, IdUsers and
 * IdScalesServices start as Guid.Empty, and the three timestamps start at DateTime.MinValue until
 * assigned.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class UserScaleDto
    {   public Guid Id
        {
            get;
            set;
        } = Guid.NewGuid();
        
        public Guid IdUsers
        {
            get;
            set;
        } = Guid.Empty;

        public Guid IdScalesServices
        {
            get;
            set;
        } = Guid.Empty;

        public DateTime CreatedAt
        {
            get;
            set;
        } = DateTime.MinValue;

        public DateTime UpdatedAt
        {
            get;
            set;
        } = DateTime.MinValue;

        public DateTime DeletedAt
        {
            get;
            set;
        } = DateTime.MinValue;
    }
}
