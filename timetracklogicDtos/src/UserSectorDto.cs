/*
 * Joins a user to a sector: each instance draws its own IdUsersSectors, IdUsers and IdSectors
 * start as Guid.Empty, and the three timestamps start at DateTime.MinValue until assigned.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class UserSectorDto
    {
        public Guid IdUsersSectors
        {
            get;
            set;
        } = Guid.NewGuid();

        public Guid IdUsers
        {
            get;
            set;
        } = Guid.Empty;

        public Guid IdSectors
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
