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

-- [J5 J6] Reservas da cantina e exportação para o PHC

-- [J7 J10-J16] Utilizadores, escalas, zonas de acesso, emails, pedidos de material, pacotes de horas, exceções, reasons

-- [J17 J18] Provas de vida

-- [J9 J19-J25] Documentos, centros de custo, ajudas de custo, listas, parâmetros, ausências e férias, limpezas

-- [J26-J31] Dias de trabalho, refeições, dias bloqueados, horários, alterações de horário

-- [J32-J34] Tarefas e registos de trabalho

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

-- [J35-J39] Exportação e consultas de movimentos, avisos, alertas
