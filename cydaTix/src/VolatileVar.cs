/*
 * A named, typed variable, defined whenever its name is non-empty.
 */
using System;

namespace cydaTix
{
    public class VolatileVar
    {
        public string Name;
        public VarType Type;
        public string Description;
        public bool IsDefined { get { return !string.IsNullOrEmpty(Name); } }

    }
}
