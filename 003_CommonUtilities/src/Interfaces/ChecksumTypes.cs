/*
 * Names the checksum kinds numbered 0 to 3, ending with MAX_CHECKSUM_TYPE.
 */
namespace CommonUtilities.Interfaces
{
    public enum ChecksumTypes
    {
        NO_CHECKSUM = 0,
        CRC_CHECKSUM,
        MD5_CHECKSUM,
        MAX_CHECKSUM_TYPE
    }
}
