/*
 * Builds three fixed lookup tables of code and text pairs, each filled once by the constructor: a
 * 33-entry volume table, a two-entry video standard table and a two-entry daylight region table.
 * Every entry is an MV3Parameters holding the code as Value and the paired string as DisplayText.
 * The properties return the live lists, so anything a caller adds, removes or edits is seen by
 * every other user of the same instance.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Value used in storage device for changing the V3 system parameters
    /// </summary>
    public class LegacyMv3SystemParameter
    {
        /// <summary>
        /// Backing list for Volume; the getter hands out this same instance rather than a copy.
        /// </summary>
        private List<MV3Parameters> _mv3Volume = new List<MV3Parameters>();
        public List<MV3Parameters> Volume
        {
            get { return _mv3Volume; }
        }

        private List<MV3Parameters> _mv3VideoStandard = new List<MV3Parameters>();
        public List<MV3Parameters> VideoStandard
        {
            get { return _mv3VideoStandard; }
        }

        private List<MV3Parameters> _mv3DaylightRegion = new List<MV3Parameters>();
        public List<MV3Parameters> DaylightRegion
        {
            get { return _mv3DaylightRegion; }
        }

        /// <summary>
        /// Each Init method appends to its list, so calling one a second time would duplicate that
        /// table's entries.
        /// </summary>
        public LegacyMv3SystemParameter()
        {
            InitMV3Volume();
            InitVideoStandard();
            InitDaylightRegion();
        }

        /// <summary>
        /// Codes run A to Z and then a to g, and entry i displays -128 + 8 * i in steps of 8. For
        /// example, index 16 ("Q") gives 0 and index 26 ("a") gives +80. Non-negative values above
        /// zero carry an explicit "+" sign, and the table ends at "g", +128.
        /// </summary>
        private void InitMV3Volume()
        {
            _mv3Volume.Add(new MV3Parameters("A",  "-128"));
            _mv3Volume.Add(new MV3Parameters("B",  "-120"));
            _mv3Volume.Add(new MV3Parameters("C",  "-112"));
            _mv3Volume.Add(new MV3Parameters("D", "-104"));
            _mv3Volume.Add(new MV3Parameters("E",  "-96"));
            _mv3Volume.Add(new MV3Parameters("F",  "-88"));
            _mv3Volume.Add(new MV3Parameters("G",  "-80"));
            _mv3Volume.Add(new MV3Parameters("H",  "-72"));
            _mv3Volume.Add(new MV3Parameters("I",  "-64"));
            _mv3Volume.Add(new MV3Parameters("J",  "-56"));
            _mv3Volume.Add(new MV3Parameters("K",  "-48"));
            _mv3Volume.Add(new MV3Parameters("L",  "-40"));
            _mv3Volume.Add(new MV3Parameters("M",  "-32"));
            _mv3Volume.Add(new MV3Parameters("N",  "-24"));
            _mv3Volume.Add(new MV3Parameters("O",  "-16"));
            _mv3Volume.Add(new MV3Parameters("P", "-8"));
            _mv3Volume.Add(new MV3Parameters("Q", "0"));
            _mv3Volume.Add(new MV3Parameters("R", "+8"));
            _mv3Volume.Add(new MV3Parameters("S",  "+16"));
            _mv3Volume.Add(new MV3Parameters("T",  "+24"));
            _mv3Volume.Add(new MV3Parameters("U",  "+32"));
            _mv3Volume.Add(new MV3Parameters("V",  "+40"));
            _mv3Volume.Add(new MV3Parameters("W",  "+48"));
            _mv3Volume.Add(new MV3Parameters("X",  "+56"));
            _mv3Volume.Add(new MV3Parameters("Y",  "+64"));
            _mv3Volume.Add(new MV3Parameters("Z",  "+72"));
            _mv3Volume.Add(new MV3Parameters("a",  "+80"));
            _mv3Volume.Add(new MV3Parameters("b",  "+88"));
            _mv3Volume.Add(new MV3Parameters("c",  "+96"));
            _mv3Volume.Add(new MV3Parameters("d", "+104"));
            _mv3Volume.Add(new MV3Parameters("e", "+112"));
            _mv3Volume.Add(new MV3Parameters("f", "+120"));
            _mv3Volume.Add(new MV3Parameters("g", "+128"));
        }

        /// <summary>
        /// List order puts "P" first, then "N".
        /// </summary>
        private void InitVideoStandard()
        {
            _mv3VideoStandard.Add(new MV3Parameters("P", "PAL"));
            _mv3VideoStandard.Add(new MV3Parameters("N", "NTSC"));
        }

        private void InitDaylightRegion()
        {
            _mv3DaylightRegion.Add(new MV3Parameters("A", "USA"));
            _mv3DaylightRegion.Add(new MV3Parameters("M", "US2"));
        }

        /// <summary>
        /// Pairs a code with its display string; both stay settable after construction.
        /// </summary>
        public class MV3Parameters
        {
            private string _value;
            private string _displayText;
            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }
            public string DisplayText
            {
                get { return _displayText; }
                set { _displayText = value; }
            }

            /// <summary>
            /// The first argument becomes Value and the second becomes DisplayText.
            /// </summary>
            public MV3Parameters(string value, string display)
            {
                _value = value;
                _displayText = display;
            }
        }

    }
}
