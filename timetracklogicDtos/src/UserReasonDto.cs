/*
 * Joins a user to a reason: each instance draws its own IdUsersReasons, both foreign Guids start
 * as Guid.Empty, and CreatedAt, UpdatedAt and DeletedAt start at DateTime.MinValue until assigned.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class UserReasonDto
    {
        public Guid IdUsersReasons
        {
            get;
            set;
        } = Guid.NewGuid();

        public Guid IdUsers
        {
            get;
            set;
        } = Guid.Empty;

        public Guid IdReasons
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
