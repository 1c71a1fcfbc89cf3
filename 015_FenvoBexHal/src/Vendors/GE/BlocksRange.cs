/*
 * Holds a pair of start and stop block numbers, set together by the constructor.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class BlocksRange
    {
        public int StartBlock;
        public int StopBlock;


        public BlocksRange(int startBlock, int stopBlock)
        {
            StartBlock = startBlock;
            StopBlock = stopBlock;
        }

    }
}
