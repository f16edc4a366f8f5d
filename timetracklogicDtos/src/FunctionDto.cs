/*
 * Holds a function's Guid, name and description; when unset, the Guid is Guid.Empty and both
 * strings are null.
 */
namespace time.track.logic.Dtos
{
    using System;

    public class FunctionDto
    {
        public Guid IdFunctions
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }
    }
}
