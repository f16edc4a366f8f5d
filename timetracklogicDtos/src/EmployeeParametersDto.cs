/*
 * Holds per-employee rule switches and limits for movements, approvals and the hours package as
 * settable properties. Every bool starts false and every int starts at 0, whether or not an
 * initializer says so. The string properties (GmtTime and the HourPackageDayToUse group) start
 * null, and the two DateTime properties start at DateTime.MinValue. The class holds no logic;
 * consumers only read the values.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class EmployeeParametersDto
    {
        /// <summary>
        /// MandatoryToMake2Movements and MandatoryToMake4Movements, like OneMoveADay, TwoMovesADay
        /// and FourMovesADay, are independent flags, and nothing here stops several of them being
        /// true at once.
        /// </summary>
        public bool MandatoryToMake2Movements
        {
            get;
            set;
        } = false;

        public bool MandatoryToMake4Movements
        {
            get;
            set;
        } = false;

        /// <summary>
        /// ExtraHourNightShift and ExtraHourNightShiftEnd are full DateTimes with no ordering
        /// check, so an end earlier than the start is accepted.
        /// </summary>
        public DateTime ExtraHourNightShift
        {
            get;
            set;
        }

        public DateTime ExtraHourNightShiftEnd
        {
            get;
            set;
        }

        /// <summary>
        /// These three flags are bools here, while EmployeeDto carries DifferentParameters and
        /// DifferentPackageHoursConfigurations as ints.
        /// </summary>
        public bool DifferentTypeExtraHours
        {
            get;
            set;
        }

        public bool DifferentParameters
        {
            get;
            set;
        }

        public bool DifferentPackageHoursConfigurations
        {
            get;
            set;
        }

        public int MinExtraHoursToExport
        {
            get;
            set;
        }

        public bool AllowMobileMovement
        {
            get;
            set;
        }

        public bool AllowPortalMovement
        {
            get;
            set;
        }

        public bool AllowTeleworkMovement
        {
            get;
            set;
        }

        public bool AllowDrag
        {
            get;
            set;
        }

        public bool NotAllowRemoveSendPosition
        {
            get;
            set;
        } = false;

        public bool NeedToSendDetails
        {
            get;
            set;
        } = false;

        /// <summary>
        /// GmtTime is an unparsed string and null by default, so readers have to handle null before
        /// parsing any offset from it.
        /// </summary>
        public string GmtTime
        {
            get;
            set;
        }

        public bool RequiredApprovalMovementsOutsideSchedule
        {
            get;
            set;
        } = false;

        public bool RejectedMovementsOutsideScheduleCreateMovementOnSchedule
        {
            get;
            set;
        } = false;

        public bool AllowOfflineMovements
        {
            get;
            set;
        } = false;

        public bool SendDriveStatus
        {
            get;
            set;
        } = false;

        public bool MandatoryChooseTask
        {
            get;
            set;
        } = false;

        public bool OneMoveADay
        {
            get;
            set;
        } = false;

        public bool TwoMovesADay
        {
            get;
            set;
        } = false;

        public bool FourMovesADay
        {
            get;
            set;
        } = false;

        /// <summary>
        /// HoursPackage is a bool that defaults to false, unlike the int HoursPackage on
        /// EmployeeDto, which defaults to 1.
        /// </summary>
        public bool HoursPackage
        {
            get;
            set;
        } = false;

        public bool HoursPackageAutomaticallyApproved
        {
            get;
            set;
        } = false;

        public bool HoursPackageNegativeValues
        {
            get;
            set;
        } = false;

        /// <summary>
        /// HourPackageDayToUse and HourPackageDayToUseNegative are strings with no initializer, so
        /// they are null rather than empty until set.
        /// </summary>
        public string HourPackageDayToUse { get; set; }

        public string HourPackageDayToUseNegative { get; set; }

        public bool HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork { get; set; } = false;

        public bool HourPackageUseAutomaticallyAbsences { get; set; } = false;

        public bool HourPackageUseAutomaticallyDelays { get; set; } = false;

        public bool HourPackagePermitDiscountFullDayOfAbsence { get; set; } = false;

        /// <summary>
        /// The minute limits are plain ints that default to 0. This class neither says whether 0
        /// means no limit or a limit of zero, nor checks that a minimum stays below a maximum.
        /// </summary>
        public int HourPackageMaxDayMinutes { get; set; } = 0;

        public int HourPackageMaxMonthMinutes { get; set; } = 0;

        public int HourPackageMaxMonthPass { get; set; } = 0;

        public int HourPackageMinDayMinutes { get; set; } = 0;

        public bool HourPackageFullDayHoliday { get; set; } = false;

        public bool HourPackageNotCountNightWork { get; set; } = false;

        public int HourPackageFirstToExtraHours { get; set; } = 0;

        public int HourPackageFirstToPackageHours { get; set; } = 0;

        public int HoursPackagePercent { get; set; } = 0;

        public int HourPackageMaxQuarterPass { get; set; }

        public int HourPackageMaxDayMinutesNegative { get; set; } = 0;

        public int HourPackageMaxMonthMinutesNegative { get; set; } = 0;

        public int HourPackageNumberOfMinutesToAccumulateForEachExtraHours { get; set; } = 0;

        public string HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours { get; set; }

        public bool HourPackageOnlyUnroundedTimeOfExtraHoursCounts { get; set; } = false;

        /// <summary>
        /// The percentage fields are whole-number ints, so fractional percentages cannot be stored,
        /// and no range is enforced on them.
        /// </summary>
        public int HourPackageFirstHourPercentage { get; set; } = 0;

        public int HourPackageSecondHourPercentage { get; set; } = 0;

        public int HourPackageThirdHourPercentage { get; set; } = 0;

        public int HourPackageSaturdayPercentage { get; set; } = 0;

        public int HourPackageSundayPercentage { get; set; } = 0;

        public int HourPackageHolidayPercentage { get; set; } = 0;

        public bool HourPackageNeedEmployeeJustification { get; set; } = false;

        public int HourPackageHolidayFixedValue { get; set; } = 0;

        public int HourPackageHolidayMinTimeToUseFixedValue { get; set; } = 0;

        public bool PackageHourDay { get; set; } = false;
    }
}
