/*
 * Declares an enum with three members, In, Out and Spare.
 */
namespace cydaTix
{
    public enum IODirection
    {
        In,
        Out,
        Spare
    }
}
