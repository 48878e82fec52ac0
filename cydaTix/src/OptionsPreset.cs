/*
 * Names a preset of eight option flags. Every flag starts false, and the constructor sets only the
 * name.
 */
using System;

namespace cydaTix
{
    public class OptionsPreset
    {
        public string Name;
        public Boolean LiftBelowFloat = false;
        public Boolean EnableActiveDamping = false;
        public Boolean EnableLiftTrigger = false;
        public Boolean EnablePolynomialWeightCorrection = false;
        public Boolean FloatLoadCellAlwaysConnected = false;
        public Boolean LiftLoadCellAlwaysConnected = false;
        public Boolean AnalogPendantAlwaysConnected = false;
        public Boolean EnableSecondFloatLoadCell = false;

        public OptionsPreset(string name)
        {
            Name = name;
        }
    }
}
