/*
 * Links one department to one warning, and all three ids start as fresh random Guids.
 */
using System;

namespace time.track.logic.Dtos
{
    public class WarningDepartmentDto
    {
        public Guid IdWarningDepartment { get; set; } = Guid.NewGuid();
        public Guid IdDepartment { get; set; } = Guid.NewGuid();
        public Guid IdWarning { get; set; } = Guid.NewGuid();
    }
}
