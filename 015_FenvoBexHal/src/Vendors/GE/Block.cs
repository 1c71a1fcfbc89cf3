/*
 * Holds one numbered block of 16 data bytes with a validity flag. The copy constructor gives the
 * new block its own copy of the bytes. Equality and hashing look only at those sixteen data bytes.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    using System;

    public class Block
    {
        private int _blockNumber = 0;
        private byte[] _blockData = new byte[16];
        private bool _isValidBlock = true;

        public int BlockNumber
        {
            get
            {
                return _blockNumber;
            }
            set
            {
                _blockNumber = value;
            }
        }

        public byte[] BlockData
        {
            get
            {
                return _blockData;
            }
            set
            {
                _blockData = value;
            }
        }

        public bool IsValidBlock
        {
            get
            {
                return _isValidBlock;
            }
            set
            {
                _isValidBlock = value;
            }
        }

        public Block()
        {

        }

        /// <summary>
        /// Copies the source's 16 bytes into this block's own array instead of sharing the source
        /// array, so later edits to either block's bytes leave the other unchanged.
        /// </summary>
        public Block(Block copyBlock)
        {
            _blockNumber = copyBlock.BlockNumber;
            Array.Copy(copyBlock.BlockData, _blockData, _blockData.Length);
            _isValidBlock = copyBlock.IsValidBlock;
        }

        /// <summary>
        /// Folds the 16 data bytes in order, starting from 17: the first step gives 17*31 + byte 0.
        /// Unchecked lets the product wrap instead of throwing. Block number and validity are left
        /// out, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            for (int i = 0; i < 16; i++)
            {
                hash = unchecked(hash * 31 + _blockData[i]);
            }

            return hash;
        }

        /// <summary>
        /// Blocks with the same 16 data bytes count as equal even if their BlockNumber or
        /// IsValidBlock differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            Block compareBlock = (Block)obj;
            for (int i = 0; i < 16; i++)
            {
                if (this._blockData[i] != compareBlock.BlockData[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
