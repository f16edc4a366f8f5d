-- Esquema PostgreSQL da camada de dados: só as tabelas e colunas que as consultas leem ou escrevem.

CREATE TABLE Users (
	IdUsers uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text,
	Email text,
	Username text,
	UsernameAD text,
	Password text,
	Active bool NOT NULL DEFAULT true,
	Phone text,
	IdEmployees uuid,
	AutomaticApproval bool NOT NULL DEFAULT false,
	ChangePasswordNextLogin bool NOT NULL DEFAULT false,
	AdminApproval int NOT NULL DEFAULT 0,
	Need2FA bool NOT NULL DEFAULT false,
	AllReasonsAvailable bool NOT NULL DEFAULT false,
	AllScalesAvailable bool NOT NULL DEFAULT false,
	AllSectorsAvailable bool NOT NULL DEFAULT false,
	AllowCloseTasks bool NOT NULL DEFAULT false,
	ShowAllTasks bool NOT NULL DEFAULT false,
	ShowAllSectorOnSectorsAddMovements bool NOT NULL DEFAULT false,
	NotAppearOnSectorsAddMovements bool NOT NULL DEFAULT false
);

CREATE TABLE Roles (
	IdRoles uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text
);

CREATE TABLE UsersRoles (
	IdUserRole uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdUser uuid,
	IdRole uuid
);

CREATE TABLE Functions (
	IdFunctions uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text,
	Description text
);

CREATE TABLE RolesFunctions (
	IdRolesFunctions uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdRoles uuid,
	IdFunctions uuid
);

CREATE TABLE Departments (
	IdDepartment uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdFather uuid,
	Name text,
	Description text,
	Code text,
	MaxEmployeesInVacations int NOT NULL DEFAULT 0,
	Css text
);

CREATE TABLE Employees (
	IdEmployees uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text,
	Number int NOT NULL DEFAULT 0,
	IdDepartment uuid,
	CompanyEmail text,
	JoinDate timestamp,
	Enable bool NOT NULL DEFAULT true
);

CREATE TABLE Schedules (
	IdSchedules uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text,
	Description text,
	EntryTime timestamp,
	ExitTime timestamp,
	Enable bool NOT NULL DEFAULT true
);

CREATE TABLE Moviments (
	IdMoviments uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployee uuid,
	Date timestamp NOT NULL,
	Day int,
	Month int,
	Year int,
	MovimentType uuid,
	Device uuid,
	Photo text,
	Justification text,
	IdUser uuid,
	Ignored bool NOT NULL DEFAULT false,
	WorkCode text,
	AprovmentLevel int NOT NULL DEFAULT 1,
	JustificationObs text,
	DateAdd timestamp NOT NULL DEFAULT now(),
	InsertType int,
	Latitude double precision,
	Longitude double precision,
	ManuallyClassified bool NOT NULL DEFAULT false,
	AutomaticInOut int,
	IdZones uuid,
	idTaskManagement uuid,
	IdUserJust uuid,
	Approved bool,
	InfoString text,
	IdDoor uuid,
	IdMovimentsDirection uuid,
	DoorID int,
	IsTimeMoviment bool,
	IsAccessMoviment bool,
	ApprovedBySuperior bool,
	EventType int,
	DescriptionA text,
	DescriptionB text,
	DescriptionC text,
	DescriptionD text,
	DescriptionE text,
	IgnoreToBreakTime bool,
	StreetName text,
	SentToEticadata bool NOT NULL DEFAULT false,
	DriveMovement bool NOT NULL DEFAULT false,
	Exported bool NOT NULL DEFAULT false
);

CREATE TABLE DocumentsType (
	IdDocumentsType uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text NOT NULL
);

-- Tabelas partilhadas por vários grupos (tarefas, setores, motivos)

CREATE TABLE TaskManagement (
	IdTaskManagement uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	Code text,
	Name text,
	Active int NOT NULL DEFAULT 1,
	NameDevice text,
	IgnoreToSgm bool NOT NULL DEFAULT false,
	CreatedAt timestamp NOT NULL DEFAULT now()
);

CREATE TABLE Sectors (
	IdSectors uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text,
	CodeEticadata text,
	Number int NOT NULL DEFAULT 0,
	Active bool NOT NULL DEFAULT true,
	LastSector bool NOT NULL DEFAULT false
);

CREATE TABLE TaskManagementSectors (
	IdTaskManagementSectors uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdTaskManagement uuid,
	IdSectors uuid,
	OrderSectors int NOT NULL DEFAULT 0
);

CREATE TABLE UsersSectors (
	IdUsersSectors uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdUsers uuid,
	IdSectors uuid
);

CREATE TABLE Reasons (
	IdReasons uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text,
	Description text,
	Code text,
	Abbreviation text
);

-- Reservas da cantina e exportação para o PHC

CREATE TABLE CanteenMenu (
	IdCanteenMenu uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text
);

CREATE TABLE CanteenPlatesType (
	IdCanteenPlatesType uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text
);

CREATE TABLE CanteenPlates (
	IdCanteenPlates uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdCanteenPlatesType uuid,
	Name text
);

CREATE TABLE CanteenMenuPlates (
	IdCanteenMenuPlates uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdCanteenMenu uuid,
	IdCanteenPlates uuid,
	Date timestamp
);

CREATE TABLE CanteenMenuReservations (
	IdCanteenMenuReservations uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	IdCanteenMenuPlates uuid,
	DateReservation timestamp NOT NULL,
	Processed bool NOT NULL DEFAULT false,
	SentToPhc bool NOT NULL DEFAULT false
);

-- Utilizadores, escalas, zonas de acesso, emails, pedidos de material, pacotes de horas, exceções, reasons

CREATE TABLE ScalesServices (
	IdScalesServices uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text
);

CREATE TABLE UsersScales (
	Id uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdUsers uuid,
	IdScalesServices uuid,
	CreatedAt timestamp NOT NULL DEFAULT now(),
	UpdatedAt timestamp,
	DeletedAt timestamp
);

CREATE TABLE AccessZones (
	IdAccessZones uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text
);

CREATE TABLE AccessZonesDevices (
	IdAccessZonesDevices uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdAccessZones uuid,
	IdDevices uuid
);

CREATE TABLE CountPeopleRegister (
	IdCountPeopleRegister uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdDevices uuid,
	Date timestamp NOT NULL,
	NumberOfPeople int NOT NULL DEFAULT 0
);

CREATE TABLE EmailsSent (
	IdEmailsSent uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	Email text,
	Subject text,
	Date timestamp NOT NULL
);

CREATE TABLE MaterialRequestOptions (
	IdMaterialRequestOptions uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text NOT NULL,
	Enable bool NOT NULL DEFAULT true
);

CREATE TABLE HoursPackageReasonsConfigurations (
	IdHoursPackageReasonsConfigurations uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text NOT NULL,
	NumberMinutes int NOT NULL DEFAULT 0
);

CREATE TABLE ExceptionTypes (
	IdExceptionTypes uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text
);

-- Provas de vida

CREATE TABLE EmployeesProofOfLife (
	Id uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	DateProofOfLife timestamp,
	DateNextProofOfLife timestamp,
	DateRealProofOfLife timestamp,
	Notes text,
	Valid bool NOT NULL DEFAULT true
);

-- Documentos, centros de custo, ajudas de custo, listas, parâmetros, ausências e férias, limpezas

CREATE TABLE EmployeesDocumentsType (
	IdEmployeesDocumentsType uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	IdDocumentsType uuid
);

CREATE TABLE CostCenter (
	IdCostCenter uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text
);

CREATE TABLE EmployeesCostCenter (
	IdEmployeesCostCenter uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	IdCostCenter uuid
);

CREATE TABLE EmployeesCostCenterAllocation (
	IdEmployeesCostCenterAllocation uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	IdCostCenter uuid,
	StartDate timestamp NOT NULL,
	EndDate timestamp NOT NULL,
	Percentage int NOT NULL DEFAULT 0,
	ManualChange bool NOT NULL DEFAULT false,
	Approved bool NOT NULL DEFAULT false
);

CREATE TABLE ContingentValuesTravelBreak (
	IdContingentValuesTravelBreak uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	StartDate timestamp NOT NULL,
	EndDate timestamp NOT NULL,
	Value double precision NOT NULL DEFAULT 0
);

CREATE TABLE EmployeesDependencies (
	IdEmployeesDependencies uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployeesFather uuid,
	IdEmployeesChild uuid
);

CREATE TABLE EmployeesParameters (
	IdEmployeesParameters uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid NOT NULL,
	ParameterName text NOT NULL,
	Value text,
	UNIQUE (IdEmployees, ParameterName)
);

CREATE TABLE Absences (
	IdAbsences uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	IdReasons uuid,
	StartDate timestamp NOT NULL,
	EndDate timestamp NOT NULL,
	Approved bool NOT NULL DEFAULT false
);

CREATE TABLE Vacations (
	IdVacations uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	StartDate timestamp NOT NULL,
	EndDate timestamp NOT NULL,
	Observations text,
	Approved bool NOT NULL DEFAULT false,
	NumberDays double precision NOT NULL DEFAULT 0,
	TypeVacation uuid,
	Old bool NOT NULL DEFAULT false,
	IdVacationsImport uuid,
	IdVacationsType uuid,
	ApprovedByAdmin bool NOT NULL DEFAULT false,
	ApprovedBySuperior bool NOT NULL DEFAULT false
);

CREATE TABLE SystemFaults (
	IdSystemFaults uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	Date timestamp NOT NULL
);

CREATE TABLE Exceptions (
	IdExceptions uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployees uuid,
	Date timestamp NOT NULL
);

-- Dias de trabalho, refeições, dias bloqueados, horários, alterações de horário

CREATE TABLE WorkResume (
	IdWorkResume uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployee uuid,
	Date timestamp NOT NULL,
	Meal int NOT NULL DEFAULT 0,
	Closed bool NOT NULL DEFAULT false,
	ClosedToEmployees bool NOT NULL DEFAULT false,
	EfectiveWorkHoursManual bool NOT NULL DEFAULT false,
	EfectiveWorkHoursManualValue timestamp,
	Observations text,
	DriveHour bool NOT NULL DEFAULT false,
	ValidatedForExport bool NOT NULL DEFAULT false
);

-- Horário mensal do funcionário: Days[n] é o IdSchedules do dia n do mês
CREATE TABLE MonthSchedules (
	IdMonthSchedules uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployee uuid,
	Year int NOT NULL,
	Month int NOT NULL,
	Days uuid[]
);

CREATE TABLE EmployeesServiceScale (
	IdEmployeesServiceScale uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployee uuid,
	IdScalesServices uuid,
	Date timestamp NOT NULL
);

CREATE TABLE SchedulesChanges (
	IdScheduleChange uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Date timestamp NOT NULL,
	Day int,
	Month int,
	Year int,
	IdEmployee uuid,
	IdScheduleAfter uuid,
	IdScheduleBefore uuid,
	Comments text,
	Status int NOT NULL DEFAULT 1
);

CREATE TABLE SchedulesChangesRequest (
	Id uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdEmployeesRequest uuid,
	IdEmployeesTarget1 uuid,
	IdEmployeesTarget2 uuid,
	IdSchedulesEmployee1 uuid,
	IdSchedulesEmployee2 uuid,
	Date timestamp NOT NULL,
	Status int NOT NULL DEFAULT 0,
	StatusSuperior int NOT NULL DEFAULT 0,
	CreatedAt timestamp NOT NULL DEFAULT now(),
	UpdatedAt timestamp,
	DeletedAt timestamp
);

-- Tarefas e registos de trabalho

CREATE TABLE Machines (
	IdMachines uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Name text
);

CREATE TABLE TaskManagementEmployeesOrMachinesMovements (
	IdTaskManagementEmployeesOrMachinesMovements uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdTaskManagement uuid,
	IdEmployees uuid,
	IdMachines uuid,
	IdSectors uuid,
	IdEmployeesThatStarted uuid,
	IdEmployeesThatFinished uuid,
	StartDate timestamp NOT NULL,
	EndDate timestamp,
	Done bool NOT NULL DEFAULT false,
	Approved bool NOT NULL DEFAULT true,
	NormalHours timestamp,
	ExtraHours timestamp,
	BreakHours timestamp,
	OnBreak bool NOT NULL DEFAULT false,
	DriveHours timestamp,
	Observations text
);

-- Exportação e consultas de movimentos, avisos, alertas

CREATE TABLE Warnings (
	IdWarning uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	Title text,
	Description text,
	PublishDate timestamp NOT NULL DEFAULT now(),
	EntryDate timestamp NOT NULL DEFAULT now(),
	IdEmployee uuid
);

CREATE TABLE WarningsEmployees (
	IdWarningsEmployees uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdWarning uuid,
	IdEmployees uuid,
	Readed bool NOT NULL DEFAULT false,
	DateReaded timestamp
);

CREATE TABLE WarningsDocuments (
	IdWarningsDocuments uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdWarnings uuid,
	DocumentName text
);

CREATE TABLE WarningsDocumentsEmployees (
	Id uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdWarningsDocuments uuid,
	IdEmployees uuid,
	Download bool NOT NULL DEFAULT false,
	DateDownload timestamp,
	Readed bool NOT NULL DEFAULT false,
	DateReaded timestamp,
	CreatedAt timestamp NOT NULL DEFAULT now()
);

CREATE TABLE AlertsEmail (
	IdAlertsEmail uuid PRIMARY KEY DEFAULT gen_random_uuid(),
	IdAlerts uuid,
	Email text
);
