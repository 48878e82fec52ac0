/*
 * Holds one local I/O point's number, its direction and the name of the variable it maps to.
 * Setting Direction also resets MappedVarName to a default name chosen by the new direction.
 */
namespace cydaTix
{
    public class LocalIOMapping
    {
        public int Number;
        IODirection internalDirection;
        public string MappedVarName;
        public IODirection Direction
        {
            set
            {
                internalDirection = value;
                // A direction that matches none of these cases leaves MappedVarName as it was.
                switch (value)
                {
                    case IODirection.In:
                    case IODirection.Spare:
                        MappedVarName = UserProgram.predefBitbucket.Name;
                        break;
                    case IODirection.Out:
                        MappedVarName = UserProgram.predef0.Name;
                        break;
                }
            }
            get
            {
                return internalDirection;
            }
        }
    }

}
