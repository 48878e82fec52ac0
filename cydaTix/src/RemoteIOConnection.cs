/*
 * RemoteIOConnection describes one remote I/O link: its endpoint settings plus per-bit input and
 * output mappings. The mapping lists are sized by the data sizes in bytes, eight mappings per
 * byte, and are resized whenever a size is set. IOMappings and AllVars build new lists on each
 * read from the current sizes and mappings. RemoteIOMapping links each bit back to its connection
 * and to a mapped variable name.
 */
using System;
using System.Collections.Generic;

namespace cydaTix
{
    public class RemoteIOConnection
    {
        public string Name;
        public Boolean HeartbeatEnable;
        public string IPAddress;
        public string Port;
        public string Protocol;
        public string ReadRemoteSource;
        int readDataSize;
        /// <summary>
        /// Setting the size resizes InputMappings to value × 8 entries. Existing entries are kept
        /// by position, missing ones are appended, and surplus ones are dropped: going from 2 to 1
        /// keeps the first 8 of 16. A value of zero or less empties the list. The setter always
        /// rebuilds the list, even when the size is unchanged.
        /// </summary>
        public int ReadDataSize
        {
            get { return readDataSize; }
            set
            {
                readDataSize = value;
                int requiredMappingsCount = readDataSize * 8;
                int existingMappingsCount = InputMappings.Count;

                List<RemoteIOMapping> mappingsToKeep = new List<RemoteIOMapping>();
                for (int iter = 0; iter < requiredMappingsCount; iter++)
                {
                    if (iter < existingMappingsCount)
                    {
                        mappingsToKeep.Add(InputMappings[iter]);
                    }
                    else
                    {
                        // Bit equals the entry's index in the list, and the new mapping starts
                        // unmapped.
                        mappingsToKeep.Add(new RemoteIOMapping() { ParentRemoteIOClient = this, Bit = iter, MappedVarName = UserProgram.UnmappedIOName });
                    }
                }

                // The list is refilled in place rather than replaced, so any holder of the same
                // List object sees the new contents.
                InputMappings.Clear();
                InputMappings.AddRange(mappingsToKeep);
            }
        }

        public string WriteRemoteDestination;
        int writeDataSize;
        /// <summary>
        /// Works the same way on OutputMappings: value × 8 entries, kept by position, padded with
        /// unmapped bits or trimmed.
        /// </summary>
        public int WriteDataSize
        {
            get { return writeDataSize; }
            set
            {
                writeDataSize = value;

                int requiredMappingsCount = writeDataSize * 8;
                int existingMappingsCount = OutputMappings.Count;

                List<RemoteIOMapping> mappingsToKeep = new List<RemoteIOMapping>();
                for (int iter = 0; iter < requiredMappingsCount; iter++)
                {
                    if (iter < existingMappingsCount)
                    {
                        mappingsToKeep.Add(OutputMappings[iter]);
                    }
                    else
                    {
                        mappingsToKeep.Add(new RemoteIOMapping() { ParentRemoteIOClient = this, Bit = iter, MappedVarName = UserProgram.UnmappedIOName });
                    }
                }

                OutputMappings.Clear();
                OutputMappings.AddRange(mappingsToKeep);
            }
        }

        public List<RemoteIOMapping> InputMappings = new List<RemoteIOMapping>();
        public List<RemoteIOMapping> OutputMappings = new List<RemoteIOMapping>();

        /// <summary>
        /// A new list with all inputs first, then all outputs.
        /// </summary>
        public List<RemoteIOMapping> IOMappings
        {
            get
            {
                List<RemoteIOMapping> ret = new List<RemoteIOMapping> { };
                ret.AddRange(InputMappings);
                ret.AddRange(OutputMappings);
                return ret;
            }
        }

        public List<VarInfo> AllVars
        {
            get
            {
                List<VarInfo> ret = new List<VarInfo>();
                ret.Add(new VarInfo() { Name = "EnableHeartbeat", Type = VarType.BOOL, Description = "" });
                for (int iter = 0; iter < ReadDataSize; iter++)
                {
                    ret.Add(new VarInfo() { Name = "I[" + iter.ToString() + "]", Type = VarType.BOOL, Description = "" });
                }
                for (int iter = 0; iter < WriteDataSize; iter++)
                {
                    ret.Add(new VarInfo() { Name = "O[" + iter.ToString() + "]", Type = VarType.BOOL, Description = "" });
                }
                return ret;
            }
        }
    }

    /// <summary>
    /// Starts mapped to UserProgram.UnmappedIOName until a name is assigned.
    /// </summary>
    public class RemoteIOMapping
    {
        public RemoteIOConnection ParentRemoteIOClient;
        public int Bit;
        public string MappedVarName = UserProgram.UnmappedIOName;
    }
}
