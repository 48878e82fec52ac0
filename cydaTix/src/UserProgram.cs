namespace cydaTix
{
    public class UserProgram
    {
        /// <summary>
        /// Predefined variables: inputs and spares are written to the bit bucket, and outputs read
        /// the constant-zero variable.
        /// </summary>
        public static VolatileVar predefBitbucket = new VolatileVar() { Name = "Bitbucket", Type = VarType.BOOL, Description = "Discards the value written to it" };
        public static VolatileVar predef0 = new VolatileVar() { Name = "0", Type = VarType.BOOL, Description = "Constant zero" };

        /// <summary>
        /// Mapped name of a remote I/O bit that is not tied to a variable.
        /// </summary>
        public const string UnmappedIOName = "Unmapped";
    }
}
