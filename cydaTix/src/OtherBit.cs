/*
 * A named bit expression, defined only when both name and expression are non-empty.
 */
namespace cydaTix
{
    public class OtherBit
    {
        public string Name;
        public string Expression;
        public bool IsDefined { get { return !(string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(Expression)); } }
    }
}
