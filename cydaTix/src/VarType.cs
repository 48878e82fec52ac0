/*
 * Variable value types, of which BOOL is the only member.
 */
namespace cydaTix
{
    public enum VarType
    {
        BOOL
    }
}
