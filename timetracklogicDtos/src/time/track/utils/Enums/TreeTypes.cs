/*
 * Lists the kinds of tree that can be built and the kinds of node that such a tree can hold.
 */
namespace time.track.utils.Enums
{
    public enum TreeType
    {
        Departments,
        DepartmentsEmployees,
        CostCenters,
        CostCentersTasks,
        WarningsEmployees,
        SectorsMovements,
        CanteenPlatesType,
        CanteenPlates,
        SectorsAddMovements,
        DepartmentsEmployeesAll,
        DepartmentsEmployeesOfTheDepartment
    }

    /// <summary>
    /// Values are numbered from 0 in the order declared, so All is 0, the default of TreeDto.Type.
    /// </summary>
    public enum TreeChildType
    {
        All,
        Department,
        Employee,
        CostCenter,
        Task,
        Sector,
        CanteenPlateType,
        CanteenPlate
    }
}
