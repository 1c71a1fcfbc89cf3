// Stand-in of libsp14bin.Container, the reader of the panel's signed firmware container (NGP.bin).
// The stand-in's own file layout (little-endian): "SP14", item count, then per item: field count,
// per field (key, length, bytes), data length, data. Save writes the same layout (for test files).
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace libsp14bin
{
    public class Container
    {
        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("SP14");

        public List<Item> Items { get; private set; }

        public Container()
        {
            Items = new List<Item>();
        }

        /// <summary>Reads the container file; throws InvalidDataException if it is not one.</summary>
        public Container(string path) : this()
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                byte[] magic = reader.ReadBytes(Magic.Length);
                if (Encoding.ASCII.GetString(magic) != "SP14")
                    throw new InvalidDataException("Not a signed firmware container: " + path);
                uint itemCount = reader.ReadUInt32();
                for (uint i = 0; i < itemCount; i++)
                {
                    Item item = new Item();
                    uint fieldCount = reader.ReadUInt32();
                    for (uint f = 0; f < fieldCount; f++)
                    {
                        uint key = reader.ReadUInt32();
                        item.Fields[key] = ReadBlock(reader);
                    }
                    item.Data = ReadBlock(reader);
                    Items.Add(item);
                }
            }
        }

        public void Save(string path)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Magic);
                writer.Write((uint)Items.Count);
                foreach (Item item in Items)
                {
                    writer.Write((uint)item.Fields.Count);
                    foreach (KeyValuePair<uint, byte[]> field in item.Fields)
                    {
                        writer.Write(field.Key);
                        writer.Write((uint)field.Value.Length);
                        writer.Write(field.Value);
                    }
                    writer.Write((uint)item.Data.Length);
                    writer.Write(item.Data);
                }
            }
        }

        private static byte[] ReadBlock(BinaryReader reader)
        {
            int length = (int)reader.ReadUInt32();
            byte[] block = reader.ReadBytes(length);
            if (block.Length != length)
                throw new InvalidDataException("Truncated firmware container");
            return block;
        }
    }
}
