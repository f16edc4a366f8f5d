/*
 * Holds a named work information entry with a description and its own fresh id.
 */
using System;

namespace time.track.logic.Dtos
{
    public class WorkInformationDto
    {
        public Guid IdWorkInformation { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }
}
