/*
 * Holds three public string settings and gives them value equality. Two instances are equal when
 * they have the same exact runtime type and all three strings match under string ==, with null
 * matching null. GetHashCode mixes the same three fields, so equal instances hash alike.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class SystemSettings
    {
        public string VideoStandard;
        public string DaylightRegion;
        public string AudioLevel;

        public override bool Equals(object obj)
        {
            // The exact type check keeps a subclass instance from equalling a base instance with
            // identical strings.
            if (obj == null || GetType() != obj.GetType())
                return false;

            SystemSettings other = obj as SystemSettings;
            if (other == null)
                return false;

            return (VideoStandard == other.VideoStandard &&
                DaylightRegion == other.DaylightRegion &&
                AudioLevel == other.AudioLevel);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash is ((17 * 31 + h1) * 31 + h2) * 31 + h3, where a null field adds 0;
                // unchecked lets overflow wrap.
                int hash = 17;
                hash = hash * 31 + (VideoStandard == null ? 0 : VideoStandard.GetHashCode());
                hash = hash * 31 + (DaylightRegion == null ? 0 : DaylightRegion.GetHashCode());
                hash = hash * 31 + (AudioLevel == null ? 0 : AudioLevel.GetHashCode());
                return hash;
            }
        }
    }
}
