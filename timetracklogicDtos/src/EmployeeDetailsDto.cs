/*
 * Bundles an employee with related records (department, user, role, parameters, schedules and
 * functions) and with the tree lists, filter dates and display strings that travel with them. It
 * holds no logic, and every member is a plain settable property.
 */
namespace time.track.logic.Dtos
{
    using System.Collections.Generic;
    using System.Data;

    public class EmployeeDetailsDto
    {
        public EmployeeDto Employee
        {
            get;
            set;
        }

        public DepartmentDto Department
        {
            get;
            set;
        }

        /// <summary>
        /// Both DataTable properties start as new empty tables, so their Rows and Columns can be
        /// read without a null check; every other reference property, the lists included, is null
        /// until it is set.
        /// </summary>
        public DataTable EmployeeTable
        {
            get;
            set;
        } = new DataTable();

        public UserDto User
        {
            get;
            set;
        }

        public EmployeeParametersDto EmployeeParameters
        {
            get;
            set;
        }

        public ParametersDto Parameters
        {
            get;
            set;
        }

        public RoleDto Role
        {
            get;
            set;
        }

        public List<ScheduleDto> ScheduleList
        {
            get;
            set;
        }

        public List<FunctionDto> FunctionList
        {
            get;
            set;
        }

        public string HeaderName
        {
            get;
            set;
        }

        public string HomeUrl
        {
            get;
            set;
        }

        public string CompanyCSS
        {
            get;
            set;
        }

        /// <summary>
        /// StartDateFilters and EndDateFilters start at DateTime.MinValue, and nothing here checks
        /// that the start comes before the end.
        /// </summary>
        public System.DateTime StartDateFilters
        {
            get;
            set;
        }

        public System.DateTime EndDateFilters
        {
            get;
            set;
        }

        public List<DepartmentDto> DepartmentList
        {
            get;
            set;
        }

        public DataTable DtUserDepartment
        {
            get;
            set;
        } = new DataTable();

        /// <summary>
        /// Each List&lt;TreeDto&gt; property is a separate reference with no shared instance, so
        /// assigning one fills none of the others, and enumerating one that was never set throws a
        /// NullReferenceException.
        /// </summary>
        public List<TreeDto> ListTreeDepartments
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeDepartmentsEmployees
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeCostCenter
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeCostCenterTasks
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeCanteenPlatesType
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeEmployeesSectorsAddMovements
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeEmployeesSelected
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeDepartmentsEmployeesAll
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeDepartmentsEmployeesOfTheDepartment
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeSectorsMovements
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeCanteenPlates
        {
            get;
            set;
        }

        public List<TreeDto> ListTreeCustomEmployeesSelected
        {
            get;
            set;
        }

        /// <summary>
        /// TreeDepartmentFocused and TreeEmployeeSelected are single TreeDto references kept apart
        /// from the lists and null by default; nothing here checks that they belong to any list.
        /// </summary>
        public TreeDto TreeDepartmentFocused
        {
            get;
            set;
        }

        public TreeDto TreeEmployeeSelected
        {
            get;
            set;
        }
    }
}
