/*
 * Motion builds the dotted tag names for a two-position motion from its Name and the four position
 * names in its MotionType. Beside each name property sits a string field that holds that setting's
 * value. Nothing is cached: every property rebuilds its string or list on each read, so changing
 * Name or MotionType changes every later result. BoolVars is the full list of flag names,
 * MappableBoolVars is a subset of it, and AllVars adds non-flag names to BoolVars. The other
 * classes in the file are small holders for text, snippets, library code, variable info and call
 * positions.
 */
using System;
using System.Collections.Generic;

namespace cydaTix
{
    public class Motion
    {
        public string Name = string.Empty;

        /// <summary>
        /// Supplies P1Name, P2Name, AtP1Name and AtP2Name. Replacing this object renames every
        /// derived tag on the next read.
        /// </summary>
        public MotionType MotionType = new MotionType();
        public string P1Name { get { return MotionType.P1Name; } }
        public string P2Name { get { return MotionType.P2Name; } }
        public string AtP1Name { get { return MotionType.AtP1Name; } }
        public string AtP2Name { get { return MotionType.AtP2Name; } }
        /// <summary>
        /// Returns BoolVars (43 names) plus 7 more, giving 50 in all. The extra names use other
        /// separators: with Name "Clamp" and the default type they include
        /// "Clamp_RodLockDwellTime", "Clamp_WorkMotionTime" and "ClampWorkPB", with no dot.
        /// </summary>
        public List<string> AllVars
        {
            get 
            {
                // A new list is built on each read, so adding to the returned list does not change
                // the motion.
                List<string> ret = new List<string>();
                ret.AddRange(BoolVars);
                ret.Add(P1FltTimerPreVarName);
                ret.Add(P2FltTimerPreVarName);
                ret.Add(Name + "_RodLockDwellTime");
                ret.Add(Name + "_" + P1Name + "MotionTime");
                ret.Add(Name + "_" + P2Name + "MotionTime");
                ret.Add(Name + P1Name + "PB");
                ret.Add(Name + P2Name + "PB");
                return ret;
            }
        }


        /// <summary>
        /// Gives 15 names per position, then 3 Binary names, 3 Atd names per position, and 4 dwell
        /// and rod-lock names, for 43 in all.
        /// </summary>
        public List<string> BoolVars
        {
            get
            {
                List<string> ret = new List<string>();

                ret.Add(P1ClrVarName);
                ret.Add(P1AutoStartVarName);
                ret.Add(P1ManualPBVarName);
                // Pxs is built from AtP1Name, not P1Name; with defaults this gives
                // "Clamp.AtWorkPos.Pxs".
                ret.Add(P1PxsVarName);
                ret.Add(P1MotionFltVarName);
                ret.Add(P1VlvFltVarName);

                // With Name "Clamp" and the default type this gives "Clamp.Work.Flt". The P2 block
                // repeats the pattern with "Home".
                ret.Add(Name + "." + P1Name + ".Flt");
                ret.Add(Name + "." + P1Name + ".FltTimer.Dn");
                ret.Add(Name + "." + P1Name + ".Comp");
                ret.Add(Name + "." + P1Name + ".Out");
                ret.Add(Name + "." + P1Name + ".SealRst");
                ret.Add(Name + "." + P1Name + ".MtnEnabled");
                ret.Add(Name + "." + P1Name + ".Seal");
                ret.Add(Name + "." + P1Name + ".Mem");
                ret.Add(Name + "." + P1Name + ".FaultEnable");


                ret.Add(P2ClrVarName);
                ret.Add(P2AutoStartVarName);
                ret.Add(P2ManualPBVarName);
                ret.Add(P2PxsVarName);
                ret.Add(P2MotionFltVarName);
                ret.Add(P2VlvFltVarName);

                ret.Add(Name + "." + P2Name + ".Flt");
                ret.Add(Name + "." + P2Name + ".FltTimer.Dn");
                ret.Add(Name + "." + P2Name + ".Comp");
                ret.Add(Name + "." + P2Name + ".Out");
                ret.Add(Name + "." + P2Name + ".SealRst");
                ret.Add(Name + "." + P2Name + ".MtnEnabled");
                ret.Add(Name + "." + P2Name + ".Seal");
                ret.Add(Name + "." + P2Name + ".Mem");
                ret.Add(Name + "." + P2Name + ".FaultEnable");

                ret.Add(BinaryCh1VarName);
                ret.Add(BinaryCh2VarName);
                ret.Add(Name + ".Binary.Out");

                ret.Add(P1AtdCh1VarName);
                ret.Add(P1AtdCh2VarName);
                // "Atd" is joined to the position name without a dot, giving "Clamp.WorkAtd.Out".
                ret.Add(Name + "." + P1Name + "Atd.Out");

                ret.Add(P2AtdCh1VarName);
                ret.Add(P2AtdCh2VarName);
                ret.Add(Name + "." + P2Name + "Atd.Out");

                ret.Add(Name + "." + P1Name + "Dwell.Finished");
                ret.Add(Name + "." + P2Name + "Dwell.Finished");
                ret.Add(Name + ".RodLock.Finished");
                ret.Add(Name + ".DisengageRodLock");

                return ret;
            }
        }

        /// <summary>
        /// Returns 14 names, each of which also appears in BoolVars. It leaves out the AutoStart,
        /// fault, timer, dwell and rod-lock-finished names.
        /// </summary>
        public List<string> MappableBoolVars
        {
            get
            {
                List<string> ret = new List<string>();

                ret.Add(Name + ".Binary.Out");
                ret.Add(Name + "." + P1Name + "Atd.Out");
                ret.Add(Name + "." + P2Name + "Atd.Out");

                ret.Add(P1ClrVarName);
                ret.Add(P1ManualPBVarName);
                ret.Add(P1PxsVarName);
                ret.Add(Name + "." + P1Name + ".Comp");
                ret.Add(Name + "." + P1Name + ".Out");

                ret.Add(P2ClrVarName);
                ret.Add(P2ManualPBVarName);
                ret.Add(P2PxsVarName);
                ret.Add(Name + "." + P2Name + ".Comp");
                ret.Add(Name + "." + P2Name + ".Out");

                ret.Add(Name + ".DisengageRodLock");

                return ret;
            }
        }

        /// <summary>
        /// This name has no position part, so it differs from the per-position ".MtnEnabled" names
        /// in BoolVars, and none of the lists contain it.
        /// </summary>
        public string MotionEnabledVarName { get { return Name + ".MtnEnabled"; } }

        public string P1ClrVarName { get { return Name + "." + P1Name + ".Clr"; } }
        public string P1AutoStartVarName { get { return Name + "." + P1Name + ".AutoStart"; } }
        public string P1ManualPBVarName { get { return Name + "." + P1Name + ".ManualPB"; } }
        public string P1PxsVarName { get { return Name + "." + AtP1Name + ".Pxs"; } }
        public string P1FaultEnableVarName { get { return Name + "." + P1Name + ".FaultEnable"; } }
        /// <summary>
        /// The FltTimer.Pre names appear in AllVars but not in BoolVars or MappableBoolVars.
        /// </summary>
        public string P1FltTimerPreVarName { get { return Name + "." + P1Name + ".FltTimer.Pre"; } }
        public string P1MotionFltVarName { get { return Name + "." + P1Name + ".MotionFlt"; } }
        public string P1VlvFltVarName { get { return Name + "." + P1Name + ".VlvFlt"; } }

        public string P2ClrVarName { get { return Name + "." + P2Name + ".Clr"; } }
        public string P2AutoStartVarName { get { return Name + "." + P2Name + ".AutoStart"; } }
        public string P2ManualPBVarName { get { return Name + "." + P2Name + ".ManualPB"; } }
        public string P2PxsVarName { get { return Name + "." + AtP2Name + ".Pxs"; } }
        public string P2FaultEnableVarName { get { return Name + "." + P2Name + ".FaultEnable"; } }
        public string P2FltTimerPreVarName { get { return Name + "." + P2Name + ".FltTimer.Pre"; } }
        public string P2MotionFltVarName { get { return Name + "." + P2Name + ".MotionFlt"; } }
        public string P2VlvFltVarName { get { return Name + "." + P2Name + ".VlvFlt"; } }

        public string BinaryCh1VarName { get { return Name + ".Binary.Ch1"; } }
        public string BinaryCh2VarName { get { return Name + ".Binary.Ch2"; } }

        public string P1AtdCh1VarName { get { return Name + "." + P1Name + "Atd.Ch1"; } }
        public string P1AtdCh2VarName { get { return Name + "." + P1Name + "Atd.Ch2"; } }

        public string P2AtdCh1VarName { get { return Name + "." + P2Name + "Atd.Ch1"; } }
        public string P2AtdCh2VarName { get { return Name + "." + P2Name + "Atd.Ch2"; } }

        /// <summary>
        /// Values for the names above are kept as strings. Most default to "0", the fault-timer
        /// presets to "5000", and the MotionFlt and VlvFlt values to empty.
        /// </summary>
        public string MotionEnabled = "0";
        public string P1Clr = "0";
        public string P1AutoStart = "0";
        public string P1ManualPB = "0";
        public string P1Pxs = "0";
        public string P1FaultEnable = "0";
        public string P1FltTimerPre = "5000";
        public string P1MotionFlt = string.Empty;
        public string P1VlvFlt = string.Empty;
        public string P2Clr = "0";
        public string P2AutoStart = "0";
        public string P2ManualPB = "0";
        public string P2Pxs = "0";
        public string P2FaultEnable = "0";
        public string P2FltTimerPre = "5000";
        public string P2MotionFlt = string.Empty;
        public string P2VlvFlt = string.Empty;
        public string BinaryCh1 = "0";
        public string BinaryCh2 = "0";
        public string P1AtdCh1 = "0";
        public string P1AtdCh2 = "0";
        public string P2AtdCh1 = "0";
        public string P2AtdCh2 = "0"; 
    }

    public class MotionType
    {
        public string P1Name = "Work";
        public string P2Name = "Home";
        public string AtP1Name = "AtWorkPos";
        public string AtP2Name = "AtHomePos";

        public MotionType () { }
        /// <summary>
        /// Splits on '/' and takes the first four parts in order, so "Open/Close/AtOpen/AtClosed"
        /// sets all four names. Extra parts are ignored. Fewer than four parts throws
        /// IndexOutOfRangeException, and a null string throws NullReferenceException.
        /// </summary>
        public MotionType(string typestring)
        {
            string[] typestring_split = typestring.Split('/');
            P1Name = typestring_split[0];
            P2Name = typestring_split[1];
            AtP1Name = typestring_split[2];
            AtP2Name = typestring_split[3];
        }

        public string TypeString
        {
            get
            {
                // Uses the same order as the parsing constructor, so the result parses back to
                // equal names as long as no name contains '/'.
                return $"{P1Name}/{P2Name}/{AtP1Name}/{AtP2Name}";
            }
        }
    }

    public class Code
    {
        public string Text;
    }

    public class TextListItem
    {
        public int Number;
        public string Text;
    }

    public class WriteUserFunctionCall
    {
        /// <summary>
        /// Index defaults to -1, and the positions and line number default to 0.
        /// </summary>
        public int Index = -1;
        public string Condition = string.Empty;
        public string InlineComment = string.Empty;

        public int StartPosition = 0;
        public int EndPosition = 0;
        public int LineNumber = 0;
    }

    public class VarInfo
    {
        public string Name;
        public string Description;
        public VarType Type;

        /// <summary>
        /// True when Name is null or empty, whatever the type or description.
        /// </summary>
        public bool Spare { get { return string.IsNullOrEmpty(Name); } }
    }

    public class SnippetDefinition
    {
        public string Name;
        public string ToolTipText;
        public string Snippet;

        public SnippetDefinition(string name, string toolTipText, string snippet)
        {
            Name = name;
            ToolTipText = toolTipText;
            Snippet = snippet;
        }
    }

    public class CodeLibraryDefinition
    {
        public string Name;
        public string Code;

        public CodeLibraryDefinition(string name, string code)
        {
            Name = name;
            Code = code;
        }
    }
}
