/*
 * Links an employee to a device and records enrolment flags and audit timestamps. Each new
 * instance gets its own IdUsersInDevice, while IdDevice and IdEmployee stay Guid.Empty until set.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class UserInDeviceDto
    {
        public Guid IdUsersInDevice
        {
            get;
            set;
        } = Guid.NewGuid();

        public Guid IdDevice
        {
            get;
            set;
        } = Guid.Empty;

        public Guid IdEmployee
        {
            get;
            set;
        } = Guid.Empty;

        public int DoorsInBio
        {
            get;
            set;
        }

        public int Privilege
        {
            get;
            set;
        }

        /// <summary>
        /// The Has fields and Enable are ints rather than bools and default to 0; this class does
        /// not limit them to 0 and 1.
        /// </summary>
        public int HasPassword
        {
            get;
            set;
        }

        public int HasCard
        {
            get;
            set;
        }

        public int HasFingerPrint
        {
            get;
            set;
        }

        public int HasFace
        {
            get;
            set;
        }

        public int HasPalm
        {
            get;
            set;
        }

        public int Enable
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedAt, UpdatedAt and DeletedAt all start at DateTime.MinValue, so an unset DeletedAt
        /// cannot be told apart from one explicitly set to that value.
        /// </summary>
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

        public int Number
        {
            get;
            set;
        }
    }
}
