/*
 * Stores a code issued to a user: each instance gets its own IdUsersVerificationCode, IdUsers
 * starts as Guid.Empty, Code as an empty string and the timestamps at DateTime.MinValue. Nothing
 * here checks expiry or format.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class UserVerificationCodeDto
    {
        public Guid IdUsersVerificationCode
        {
            get;
            set;
        } = Guid.NewGuid();

        public Guid IdUsers
        {
            get;
            set;
        } = Guid.Empty;

        public string Code
        {
            get;
            set;
        } = string.Empty;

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
