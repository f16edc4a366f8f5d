/*
 * Holds one employee's full profile as settable properties whose initializers give every new
 * instance a complete default record: fixed Guids for lookups, Oids.idEmployee for employee
 * references, empty strings for text and several switches turned on. The Guid.Parse, SharedUtils
 * and DateTime.Parse calls in the initializers run again on each construction. Many dates and
 * numeric-looking values are kept as strings and are neither parsed nor validated here.
 */
namespace time.track.logic.Dtos
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class EmployeeDto
    {
        /// <summary>
        /// [Key] marks IdEmployees as the primary key for DataAnnotations-aware frameworks. Unlike
        /// DepartmentDto, it does not draw a new Guid but starts as Oids.idEmployee, so two fresh
        /// instances carry the same key value.
        /// </summary>
        [Key]
        public Guid IdEmployees
        {
            get;
            set;
        } = Oids.idEmployee;

        public string Name
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Number, Deficiency and the other int fields that have no initializer start at 0.
        /// </summary>
        public int Number
        {
            get;
            set;
        }

        public int Deficiency
        {
            get;
            set;
        }

        /// <summary>
        /// DateBirth, like JoinDate, IdentityTicketDate and the other date-named strings, is free
        /// text that defaults to empty; this class enforces no format on it.
        /// </summary>
        public string DateBirth
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Defaults to a fixed department Guid rather than Guid.Empty, so an employee that was
        /// never assigned a department still points at that one value.
        /// </summary>
        public Guid IdDepartment
        {
            get;
            set;
        } = Guid.Parse("623e6c22-5f51-469d-851e-818b95d5bf33");

        public Guid IdProfile
        {
            get;
            set;
        } = Guid.Parse("88ef540a-3a00-4187-9cd8-89bd5877e692");

        public string FiscalNumber
        {
            get;
            set;
        } = string.Empty;

        public string IdentityTicket
        {
            get;
            set;
        } = string.Empty;

        public string IdentityTicketDate
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// IdentityTicketCity, City and WorkCity share one default Guid literal, and
        /// PassportCountry and Country share another, so location fields that were never set agree
        /// with each other.
        /// </summary>
        public Guid IdentityTicketCity
        {
            get;
            set;
        } = Guid.Parse("34e64f4f-07a3-4723-a660-27a1eef32f0d");

        public string PassportNumber
        {
            get;
            set;
        } = string.Empty;

        public Guid PassportCountry
        {
            get;
            set;
        } = Guid.Parse("45eebe60-f844-40e1-92d5-c1cc1527b450");

        public string JoinDate
        {
            get;
            set;
        } = string.Empty;

        public Guid Nationality
        {
            get;
            set;
        } = Guid.Parse("56a231af-85fe-4511-aca6-8a823a0ee22a");

        public string Address
        {
            get;
            set;
        } = string.Empty;

        public string PostalCode
        {
            get;
            set;
        } = string.Empty;

        public string CompanyMobilePhone
        {
            get;
            set;
        } = string.Empty;

        public Guid City
        {
            get;
            set;
        } = Guid.Parse("34e64f4f-07a3-4723-a660-27a1eef32f0d");

        public Guid Country
        {
            get;
            set;
        } = Guid.Parse("45eebe60-f844-40e1-92d5-c1cc1527b450");

        public string PersonalHousePhone
        {
            get;
            set;
        } = string.Empty;

        public string PersonalMobilePhone
        {
            get;
            set;
        } = string.Empty;

        public string PersonalEmail
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Gender and MaritalStatus are ints that start at 0, and this class does not define what
        /// each number means.
        /// </summary>
        public int Gender
        {
            get;
            set;
        }

        public string CompanyPhone
        {
            get;
            set;
        } = string.Empty;

        public string CompanyEmail
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Password is a plain string that defaults to empty, and this class applies no hashing or
        /// checks to it.
        /// </summary>
        public string Password
        {
            get;
            set;
        } = string.Empty;

        public string Photo
        {
            get;
            set;
        } = string.Empty;

        public string EmergencyName1
        {
            get;
            set;
        } = string.Empty;

        public string EmergencyPhone1
        {
            get;
            set;
        } = string.Empty;

        public string EmergencyName2
        {
            get;
            set;
        } = string.Empty;

        public string EmergencyPhone2
        {
            get;
            set;
        } = string.Empty;

        public string BloodType
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Enable, HasAccess, Quadro, AllowAllDocumentsType and FixedCostCenter default to true, so
        /// a fresh instance starts with those switches on.
        /// </summary>
        public bool Enable
        {
            get;
            set;
        } = true;

        public bool Deleted
        {
            get;
            set;
        }

        public bool OldEmployee
        {
            get;
            set;
        }

        public string Notes
        {
            get;
            set;
        } = string.Empty;

        public string SocialSecurity
        {
            get;
            set;
        } = string.Empty;

        public Guid IdAcademicDegree
        {
            get;
            set;
        } = Guid.Parse("b556dbb3-1c92-41e6-a8b6-3b2ae5a4bc5c");

        /// <summary>
        /// WorkType is free text that defaults to "Full-Time"; no set of allowed values is checked
        /// here.
        /// </summary>
        public string WorkType
        {
            get;
            set;
        } = "Full-Time";

        public string DeviceName
        {
            get;
            set;
        } = string.Empty;

        public int DevicePrivilege
        {
            get;
            set;
        }

        /// <summary>
        /// MinWeekHours and Price hold numbers as strings ("0" and "1"), so readers have to parse
        /// them and handle text that is not numeric.
        /// </summary>
        public string MinWeekHours
        {
            get;
            set;
        } = "0";

        public string RhEmployeeNumber
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Imported and Showdata are ints rather than bools, and both default to 0.
        /// </summary>
        public int Imported
        {
            get;
            set;
        }

        /// <summary>
        /// Initials defaults to a single space rather than an empty string, so a test against
        /// string.Empty is false on a new instance.
        /// </summary>
        public string Initials
        {
            get;
            set;
        } = " ";

        public int Showdata
        {
            get;
            set;
        }

        public Guid IdScalesServices
        {
            get;
            set;
        } = Guid.Parse("34ecb278-a5de-463c-b623-f35231f15a07");

        /// <summary>
        /// IdEmployeePreferences and IdSuperior start with the same Oids.idEmployee value as
        /// IdEmployees, so on a fresh instance they compare equal to the employee's own key.
        /// </summary>
        public Guid IdEmployeePreferences
        {
            get;
            set;
        } = Oids.idEmployee;

        public Guid IdSuperior
        {
            get;
            set;
        } = Oids.idEmployee;

        public string ActiveDirName
        {
            get;
            set;
        } = string.Empty;

        public int MaritalStatus
        {
            get;
            set;
        }

        /// <summary>
        /// RecicleDate starts at whatever SharedUtils.GetMinimunDate returns, evaluated once for
        /// each construction.
        /// </summary>
        public DateTime RecicleDate
        {
            get;
            set;
        } = SharedUtils.GetMinimunDate();

        public int VigilantNumber
        {
            get;
            set;
        }

        public bool Quadro
        {
            get;
            set;
        } = true;

        public int TypeID1
        {
            get;
            set;
        }

        public int TypeID2
        {
            get;
            set;
        }

        public Guid WorkCity
        {
            get;
            set;
        } = Guid.Parse("34e64f4f-07a3-4723-a660-27a1eef32f0d");

        /// <summary>
        /// HoursPackage is an int that defaults to 1 here, while EmployeeParametersDto has a bool
        /// HoursPackage that defaults to false, so mapping between the two needs an explicit
        /// conversion.
        /// </summary>
        public int HoursPackage
        {
            get;
            set;
        } = 1;

        /// <summary>
        /// Nib defaults to a grouped string of zero digits, while Nib2, Nib3 and Nib4 default to
        /// empty.
        /// </summary>
        public string Nib
        {
            get;
            set;
        } = "0000 0000 0000 0000 0000 0";

        /// <summary>
        /// DependenceNumber has no initializer, so unlike most strings in this class it is null on
        /// a new instance.
        /// </summary>
        public string DependenceNumber
        {
            get;
            set;
        }

        public int RemoveLunchHour
        {
            get;
            set;
        }

        public string DescGrupoProfissional
        {
            get;
            set;
        } = string.Empty;

        public int YearVacationDays
        {
            get;
            set;
        }

        public Guid IdGrupoProfissional
        {
            get;
            set;
        }

        public bool HasAccess
        {
            get;
            set;
        } = true;

        public string Price
        {
            get;
            set;
        } = "1";

        public string Nib2
        {
            get;
            set;
        } = string.Empty;

        public string Nib3
        {
            get;
            set;
        } = string.Empty;

        public string Nib4
        {
            get;
            set;
        } = string.Empty;

        public string PublicFunctionJoinDate
        {
            get;
            set;
        } = string.Empty;

        public string ProfessionalSituation
        {
            get;
            set;
        } = string.Empty;

        public string NumberProfessionalSituation
        {
            get;
            set;
        } = string.Empty;

        public string PaymentDate
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Auxiliar is a string that defaults to the text "-1" rather than a number, so comparisons
        /// have to be made against that string.
        /// </summary>
        public string Auxiliar
        {
            get;
            set;
        } = "-1";

        public string DeviceNumber
        {
            get;
            set;
        } = string.Empty;

        public int RemoveLunchHourWithoutMoviments
        {
            get;
            set;
        }

        /// <summary>
        /// AllowAllZones and AllowAllTasks are ints that default to 1, whereas similar switches
        /// such as AllowAllDocumentsType are bools.
        /// </summary>
        public int AllowAllZones
        {
            get;
            set;
        } = 1;

        public int AllowAllTasks
        {
            get;
            set;
        } = 1;

        public string CompanyNumber
        {
            get;
            set;
        } = string.Empty;

        public bool IgnoreHolidays
        {
            get;
            set;
        }

        public bool IgnoreExtraHours
        {
            get;
            set;
        }

        /// <summary>
        /// IdCostCenter defaults to a fixed Guid literal that differs from the IdDepartment
        /// default.
        /// </summary>
        public Guid IdCostCenter
        {
            get;
            set;
        } = Guid.Parse("623e6c22-5f51-469d-851e-818b95d5bf32");

        public int TaskManagementDifferentValue
        {
            get;
            set;
        }

        public int TaskManagementIndexType
        {
            get;
            set;
        }

        /// <summary>
        /// TaskManagementIndexValue is a float, so fractional values are stored only to single
        /// precision.
        /// </summary>
        public float TaskManagementIndexValue
        {
            get;
            set;
        }

        public int TypeOfApproval
        {
            get;
            set;
        }

        public int LunchAllowed
        {
            get;
            set;
        }

        public int LunchEntryAllowed
        {
            get;
            set;
        }

        public string PharmaceuticalAssociationRegistrationNumber
        {
            get;
            set;
        } = string.Empty;

        public string PharmaceuticalAssociationProfessionalCard
        {
            get;
            set;
        } = string.Empty;

        public string InsuranceType
        {
            get;
            set;
        } = string.Empty;

        public string InsuranceCompany
        {
            get;
            set;
        } = string.Empty;

        public string InsurancePolicy
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// InsuranceStartDate and InsuranceEndDate are strings, so this class does not check their
        /// order.
        /// </summary>
        public string InsuranceStartDate
        {
            get;
            set;
        } = string.Empty;

        public string InsuranceEndDate
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// DifferentPackageHoursConfigurations and DifferentParameters are ints here but bools in
        /// EmployeeParametersDto, while DifferentTypeExtraHours is a bool in both.
        /// </summary>
        public int DifferentPackageHoursConfigurations
        {
            get;
            set;
        }

        public int DifferentParameters
        {
            get;
            set;
        }

        public bool DifferentTypeExtraHours
        {
            get;
            set;
        }

        public string CompanyName
        {
            get;
            set;
        } = string.Empty;

        public string ExitDate
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// A1 defaults to a value parsed from a constant string on every construction, unlike
        /// RecicleDate, which takes SharedUtils.GetMinimunDate.
        /// </summary>
        public System.DateTime A1
        {
            get;
            set;
        } = DateTime.Parse("2100-01-01");

        public bool Dislocated
        {
            get;
            set;
        }

        public bool IsPensioner
        {
            get;
            set;
        }

        public bool IsDeceased
        {
            get;
            set;
        }

        /// <summary>
        /// Measure through ProfessionDescription come in pairs of code and description strings, all
        /// empty by default, and nothing keeps a code consistent with its description.
        /// </summary>
        public string Measure
        {
            get;
            set;
        } = string.Empty;

        public string MeasureDescription
        {
            get;
            set;
        } = string.Empty;

        public string HumanResourcesArea
        {
            get;
            set;
        } = string.Empty;

        public string HumanResourcesAreaDescription
        {
            get;
            set;
        } = string.Empty;

        public string HumanResourcesSubarea
        {
            get;
            set;
        } = string.Empty;

        public string HumanResourcesSubareaDescription
        {
            get;
            set;
        } = string.Empty;

        public string EmployeeGroup
        {
            get;
            set;
        } = string.Empty;

        public string EmployeeGroupDescription
        {
            get;
            set;
        } = string.Empty;

        public string EmployeeSubgroup
        {
            get;
            set;
        } = string.Empty;

        public string EmployeeSubgroupDescription
        {
            get;
            set;
        } = string.Empty;

        public string ProcessingArea
        {
            get;
            set;
        } = string.Empty;

        public string ProcessingAreaDescription
        {
            get;
            set;
        } = string.Empty;

        public string Position
        {
            get;
            set;
        } = string.Empty;

        public string PositionDescription
        {
            get;
            set;
        } = string.Empty;

        public string Profession
        {
            get;
            set;
        } = string.Empty;

        public string ProfessionDescription
        {
            get;
            set;
        } = string.Empty;

        public bool AllowAllDocumentsType
        {
            get;
            set;
        } = true;

        public bool FixedCostCenter
        {
            get;
            set;
        } = true;
    }
}
