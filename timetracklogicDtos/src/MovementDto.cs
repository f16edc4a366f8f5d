/*
 * Represents one recorded movement for an employee, with its time, source device, classification,
 * approval state, location and export markers. Property initializers build a complete default on
 * construction: a fresh IdMoviments, fixed Guids for type, device, user, door and direction, and
 * DateAdd read from the clock.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class MovementDto
    {
        public Guid IdMoviments
        {
            get;
            set;
        } = Guid.NewGuid();

        public Guid IdEmployee
        {
            get;
            set;
        } = Oids.idEmployee;

        /// <summary>
        /// Date starts at SharedUtils.GetMinimunDate(), while Day, Month and Year are separate ints
        /// that start at 0. Nothing here derives them from Date, so code that sets Date also has to
        /// set them to keep them in step.
        /// </summary>
        public DateTime Date
        {
            get;
            set;
        } = SharedUtils.GetMinimunDate();

        public int Day
        {
            get;
            set;
        }

        public int Month
        {
            get;
            set;
        }

        public int Year
        {
            get;
            set;
        }

        public Guid MovimentType
        {
            get;
            set;
        } = Guid.Parse("47dbbf47-5a16-4c7b-85eb-f85f88e83cce");

        public Guid Device
        {
            get;
            set;
        } = Guid.Parse("1b427d1e-48e0-43b4-b960-30020af78eaa");

        public string Photo
        {
            get;
            set;
        } = string.Empty;

        public string Justification
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// IdUser is nullable but starts non-null with a fixed Guid, and only an explicit null
        /// assignment clears it; IdZones, idTaskManagement and IdUserJust, by contrast, start null.
        /// </summary>
        public Guid? IdUser
        {
            get;
            set;
        } = Guid.Parse("4a4ba34f-3395-4544-843c-db227dd9c1fb");

        public bool Ignored
        {
            get;
            set;
        }

        public string WorkCode
        {
            get;
            set;
        } = "0";

        public int AprovmentLevel
        {
            get;
            set;
        } = 1;

        public string JustificationObs
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// DateAdd takes DateTime.Now, the local clock at construction, so it holds the time the
        /// object was created, with Kind set to Local.
        /// </summary>
        public DateTime DateAdd
        {
            get;
            set;
        } = DateTime.Now;

        public int? InsertType
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Latitude and Longitude start at 0 rather than null, so an unset position reads as
        /// coordinates 0,0 unless null is assigned.
        /// </summary>
        public double? Latitude
        {
            get;
            set;
        } = 0;

        public double? Longitude
        {
            get;
            set;
        } = 0;

        public bool ManuallyClassified
        {
            get;
            set;
        }

        public int? AutomaticInOut
        {
            get;
            set;
        } = 0;

        public Guid? IdZones
        {
            get;
            set;
        }

        public Guid? idTaskManagement
        {
            get;
            set;
        }

        public Guid? IdUserJust
        {
            get;
            set;
        }

        /// <summary>
        /// Approved, ApprovedBySuperior, IsTimeMoviment and IsAccessMoviment start true, so a fresh
        /// movement counts as approved and as both kinds until changed.
        /// </summary>
        public bool? Approved
        {
            get;
            set;
        } = true;

        public string InfoString
        {
            get;
            set;
        } = string.Empty;

        public Guid? IdDoor
        {
            get;
            set;
        } = Guid.Parse("f1bf845e-6b3b-4dfc-a383-1c2ed984b8fb");

        public Guid? IdMovimentsDirection
        {
            get;
            set;
        } = Guid.Parse("6140760b-0c4b-46d3-9cf9-4b00e8ffb793");

        /// <summary>
        /// DoorID and EventType default to -1 while IdDoor defaults to a fixed Guid, and nothing
        /// here checks that the numeric and Guid door values refer to the same door.
        /// </summary>
        public int? DoorID
        {
            get;
            set;
        } = -1;

        public bool? IsTimeMoviment
        {
            get;
            set;
        } = true;

        public bool? IsAccessMoviment
        {
            get;
            set;
        } = true;

        public bool? ApprovedBySuperior
        {
            get;
            set;
        } = true;

        public int? EventType
        {
            get;
            set;
        } = -1;

        public string DescriptionA
        {
            get;
            set;
        } = string.Empty;

        public string DescriptionB
        {
            get;
            set;
        } = string.Empty;

        public string DescriptionC
        {
            get;
            set;
        } = string.Empty;

        public string DescriptionD
        {
            get;
            set;
        } = string.Empty;

        public string DescriptionE
        {
            get;
            set;
        } = string.Empty;

        public bool? IgnoreToBreakTime
        {
            get;
            set;
        } = false;

        public string StreetName
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// SentToEticadata, DriveMovement and Exported start false, but they are nullable, so
        /// readers have to treat null separately from false.
        /// </summary>
        public bool? SentToEticadata
        {
            get;
            set;
        } = false;

        public bool? DriveMovement
        {
            get;
            set;
        } = false;

        public bool? Exported
        {
            get;
            set;
        } = false;
    }
}
