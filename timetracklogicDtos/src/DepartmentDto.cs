/*
 * Describes a department with defaults that leave no nulls on a new instance: a fresh key,
 * Guid.Empty as IdFather and empty strings.
 */
namespace time.track.logic.Dtos
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class DepartmentDto
    {
        /// <summary>
        /// Guid.NewGuid runs on each construction, so every instance starts with its own key; [Key]
        /// marks it as the primary key for frameworks that read DataAnnotations.
        /// </summary>
        [Key]
        public Guid IdDepartment
        {
            get;
            set;
        } = Guid.NewGuid();

        public Guid IdFather
        {
            get;
            set;
        } = Guid.Empty;

        public string Name
        {
            get;
            set;
        } = string.Empty;

        public string Description
        {
            get;
            set;
        } = string.Empty;

        public string Code
        {
            get;
            set;
        } = string.Empty;

        public int MaxEmployeesInVacations
        {
            get;
            set;
        }

        public string Css
        {
            get;
            set;
        } = string.Empty;
    }
}
