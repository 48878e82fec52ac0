/*
 * Checks the model classes on their own, without any drive: the names a motion derives from its
 * name and type string, parsing of type strings, how remote and local I/O mappings follow size and
 * direction changes, when variables count as defined or spare, and the defaults of a new options
 * preset.
 */
using System;
using System.Linq;
using cydaTix;
using Xunit;

namespace SD3BackupRestoreTool.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void MotionNamesFollowNameAndMotionType()
        {
            // The type string's four slash-separated parts are two motion names followed by two
            // position names.
            var motion = new Motion() { Name = "Clamp", MotionType = new MotionType("Open/Close/IsOpen/IsClosed") };

            // Position variables join the motion name, the third or fourth part and .Pxs, e.g.
            // Clamp and IsOpen give Clamp.IsOpen.Pxs.
            Assert.Equal("Clamp.IsOpen.Pxs", motion.P1PxsVarName);
            Assert.Equal("Clamp.IsClosed.Pxs", motion.P2PxsVarName);
            Assert.Contains("ClampOpenPB", motion.AllVars);
            Assert.Contains("ClampClosePB", motion.AllVars);
            Assert.Contains("Clamp_OpenMotionTime", motion.AllVars);

            // Renaming changes every name in AllVars, so the names follow the current Name rather
            // than the one they were first built from.
            motion.Name = "Lift";
            Assert.Contains("Lift.Open.FltTimer.Pre", motion.AllVars);
            Assert.DoesNotContain(motion.AllVars, n => n.StartsWith("Clamp"));
            // The enabled variable is kept out of AllVars, and every mappable bool is also among
            // BoolVars.
            Assert.DoesNotContain(motion.MotionEnabledVarName, motion.AllVars);
            Assert.All(motion.MappableBoolVars, n => Assert.Contains(n, motion.BoolVars));
        }

        [Fact]
        public void MotionTypeStringParsesBack()
        {
            Assert.Equal("Work/Home/AtWorkPos/AtHomePos", new MotionType().TypeString);
            // Parts past the fourth are dropped, while fewer than four parts throw
            // IndexOutOfRangeException.
            Assert.Equal("A/B/AtA/AtB", new MotionType("A/B/AtA/AtB/extra").TypeString);
            Assert.Throws<IndexOutOfRangeException>(() => new MotionType("A/B/AtA"));
        }

        [Fact]
        public void RemoteIOResizeKeepsMappingsByPosition()
        {
            var connection = new RemoteIOConnection();
            // Sizes count bytes of eight bits: one byte gives eight input mappings, two give
            // sixteen.
            connection.ReadDataSize = 1;
            connection.InputMappings[3].MappedVarName = "Start";

            connection.ReadDataSize = 2;
            Assert.Equal(16, connection.InputMappings.Count);
            // Growing keeps existing mappings by index; new ones take their index as Bit, the
            // unmapped name and the connection as parent.
            Assert.Equal("Start", connection.InputMappings[3].MappedVarName);
            Assert.Equal(15, connection.InputMappings[15].Bit);
            Assert.Equal(UserProgram.UnmappedIOName, connection.InputMappings[15].MappedVarName);
            Assert.Same(connection, connection.InputMappings[15].ParentRemoteIOClient);

            connection.WriteDataSize = 1;
            connection.ReadDataSize = 1;
            // Shrinking drops the upper mappings but keeps the one at index 3.
            Assert.Equal(8, connection.InputMappings.Count);
            Assert.Equal("Start", connection.InputMappings[3].MappedVarName);
            // IOMappings lists inputs then outputs, so with one byte each the first output sits at
            // index 8 of 16.
            Assert.Equal(16, connection.IOMappings.Count);
            Assert.Same(connection.OutputMappings[0], connection.IOMappings[8]);
            // AllVars names the heartbeat enable, then one input and one output variable, not one
            // per bit.
            Assert.Equal(new[] { "EnableHeartbeat", "I[0]", "O[0]" }, connection.AllVars.Select(v => v.Name));
        }

        [Fact]
        public void LocalIODirectionSetsMappedName()
        {
            var mapping = new LocalIOMapping() { MappedVarName = "Custom" };

            // Out replaces any mapped name with the constant-zero name; In and Spare both switch
            // to the bit bucket name.
            mapping.Direction = IODirection.Out;
            Assert.Equal(UserProgram.predef0.Name, mapping.MappedVarName);
            mapping.Direction = IODirection.In;
            Assert.Equal(UserProgram.predefBitbucket.Name, mapping.MappedVarName);
            mapping.MappedVarName = "Custom";
            mapping.Direction = IODirection.Spare;
            Assert.Equal(UserProgram.predefBitbucket.Name, mapping.MappedVarName);
            Assert.Equal(IODirection.Spare, mapping.Direction);
        }

        [Fact]
        public void IsDefinedAndSpareRules()
        {
            // An other bit needs both a name and an expression.
            Assert.False(new OtherBit() { Name = "Bit" }.IsDefined);
            Assert.False(new OtherBit() { Expression = "1" }.IsDefined);
            Assert.True(new OtherBit() { Name = "Bit", Expression = "1" }.IsDefined);

            Assert.False(new RetainedVar() { Name = "Count" }.IsDefined);
            // A retained variable needs a name and a number, and zero counts as a number.
            Assert.True(new RetainedVar() { Name = "Count", Number = 0 }.IsDefined);
            Assert.False(new RetainedVar() { Number = 0 }.IsDefined);

            Assert.False(new VolatileVar().IsDefined);
            Assert.True(new VolatileVar() { Name = "Flag" }.IsDefined);

            // A variable without a name is a spare.
            Assert.True(new VarInfo().Spare);
            Assert.False(new VarInfo() { Name = "Flag" }.Spare);
        }

        [Fact]
        public void OptionsPresetEnablesNothing()
        {
            var preset = new OptionsPreset("Standard");

            Assert.Equal("Standard", preset.Name);
            // Every public bool field of a new preset is false.
            Assert.DoesNotContain(typeof(OptionsPreset).GetFields().Where(f => f.FieldType == typeof(bool)), f => (bool)f.GetValue(preset));
        }
    }
}
