/*
 * Defined once it has a non-empty name and a Number of zero or more.
 */
namespace cydaTix
{
    public class RetainedVar
    {
        public string Name;
        public string Description;
        public bool IsDefined { get { return !string.IsNullOrEmpty(Name) && Number >= 0; } }
        public int Number = -1;
    }
}
