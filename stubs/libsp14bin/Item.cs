// Stand-in of libsp14bin.Item: one signed item of the firmware container, its signature fields
// (key = signature tag: 0 type, 1 signature data, 2 path) and its data.
using System.Collections.Generic;

namespace libsp14bin
{
    public class Item
    {
        public Dictionary<uint, byte[]> Fields { get; private set; }

        public byte[] Data { get; set; }

        public Item()
        {
            Fields = new Dictionary<uint, byte[]>();
            Data = new byte[0];
        }
    }
}
