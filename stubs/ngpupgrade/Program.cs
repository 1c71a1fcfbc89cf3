// Stand-in of ngpupgrade.exe, the panel's firmware upgrade console tool.
//   ngpupgrade -p <ip> -r                      prints the panel's firmware, partition versions and licence state
//   ngpupgrade -d <NGP.bin>                    prints the image's firmware version and partition table
//   ngpupgrade -p <ip> [-s] [-g] [-i] [-m n] -f <NGP.bin> [-j n] [-l <licence>]
//                                              flashes the system (-s), goEntry (-g) and IO board (-i) partitions
// The image is a libsp14bin container: one item per partition, field 2 (path) = partition name,
// field 1 (signature) = CRC-32 of the data, data = "version=N\n" + content; the items named "fwversion"
// and "goentryfwversion" hold the firmware and goEntry firmware version texts. The panel's state (what
// was flashed) is kept in ngpupgrade-<ip>.state beside this program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using libsp14bin;

namespace NgpUpgrade
{
    class Program
    {
        const uint SIG_DATA = 1;
        const uint SIG_PATH = 2;
        const string FW = "FW VERSION";
        const string LICENSE = "License present";

        // Image partition name -> name the panel reports it under, in the order the panel reports them.
        static readonly string[][] Partitions =
        {
            new[] { "bootloader", "bootloader", "s" }, new[] { "kernel", "linuxkernel", "s" },
            new[] { "rootfs", "rootfilesystem", "s" }, new[] { "application", "application", "s" },
            new[] { "goentry", "goentry", "g" }, new[] { "io board", "ioboard", "i" },
            new[] { "emergency rootfs", "emergency filesystem", "s" }, new[] { "goentry aux", "goentry aux", "g" },
            new[] { "bootstrap", "bootstrap", "s" }
        };

        static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("-");
                options[args[i]] = hasValue ? args[++i] : "";
            }
            try
            {
                if (options.ContainsKey("-d"))
                    return Dump(options["-d"]);
                if (!options.ContainsKey("-p") || options["-p"] == "")
                {
                    Console.Error.WriteLine("Error: no panel address (-p)");
                    return 1;
                }
                if (options.ContainsKey("-r"))
                    return Report(options["-p"]);
                if (options.ContainsKey("-f"))
                    return Flash(options);
                Console.Error.WriteLine("Error: nothing to do");
                return 1;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error: " + e.Message);
                return 3;
            }
        }

        static int Report(string ip)
        {
            Dictionary<string, string> state = LoadState(ip);
            Console.WriteLine("Panel current " + FW + " = " + state[FW]);
            foreach (string[] p in Partitions.Where(p => p[1] != "bootstrap"))
                Console.WriteLine(p[1] + " version = " + state[p[1]]);
            Console.WriteLine(LICENSE + " = " + state[LICENSE]);
            return 0;
        }

        static int Dump(string path)
        {
            Container image;
            try
            {
                image = new Container(path);
            }
            catch (Exception)
            {
                Console.WriteLine("ERROR: file is not valid");
                return 2;
            }
            Console.WriteLine("Image " + FW + " = " + FirmwareVersion(image));
            Item goEntry = image.Items.FirstOrDefault(i => Name(i) == "goentryfwversion");
            if (goEntry != null)
                Console.WriteLine("goEntry " + FW + " = " + Encoding.UTF8.GetString(goEntry.Data));
            uint offset = 0;
            foreach (Item item in image.Items.Where(item => !Name(item).EndsWith("fwversion")))
            {
                uint crc = Crc32(item.Data);
                string status = item.Data.Length == 0 ? "skip"
                    : BitConverter.ToUInt32(item.Fields[SIG_DATA], 0) == crc ? "OK" : "CRC error";
                Console.WriteLine(string.Format("Partition: {0}, Size: 0x{1:X8}, Version: {2}, CRC: 0x{3:X8}, Offset: 0x{4:X8} {5}",
                    Name(item), item.Data.Length, Version(item), crc, offset, status));
                offset += (uint)item.Data.Length;
            }
            return 0;
        }

        static int Flash(Dictionary<string, string> options)
        {
            string ip = options["-p"];
            Container image = new Container(options["-f"]);
            Dictionary<string, string> state = LoadState(ip);
            Console.WriteLine("Connecting to " + ip);
            foreach (Item item in image.Items)
            {
                string[] partition = Partitions.FirstOrDefault(p => p[0] == Name(item));
                if (partition == null || !options.ContainsKey("-" + partition[2]) || item.Data.Length == 0)
                    continue;
                if (BitConverter.ToUInt32(item.Fields[SIG_DATA], 0) != Crc32(item.Data))
                {
                    Console.WriteLine("Error: " + partition[0] + " CRC does not match, nothing flashed");
                    return 4;
                }
                Console.WriteLine("Flashing " + partition[0] + " version " + Version(item) + " ... done");
                state[partition[1]] = Version(item);
            }
            if (options.ContainsKey("-s"))
                state[FW] = FirmwareVersion(image);
            if (options.ContainsKey("-l"))
            {
                // A licence stand-in always refuses: the panel's licence state stays as it was.
                Console.WriteLine("License " + Path.GetFileName(options["-l"]) + " not applied");
            }
            SaveState(ip, state);
            Console.WriteLine("Upgrade complete, the panel reboots");
            return 0;
        }

        static string Name(Item item)
        {
            return Encoding.UTF8.GetString(item.Fields[SIG_PATH]);
        }

        static string Version(Item item)
        {
            string head = Encoding.UTF8.GetString(item.Data, 0, Math.Min(item.Data.Length, 32));
            return head.StartsWith("version=") ? head.Substring(8).Split('\n')[0] : "0";
        }

        static string FirmwareVersion(Container image)
        {
            Item item = image.Items.FirstOrDefault(i => Name(i) == "fwversion");
            return item == null ? "0.0.0" : Encoding.UTF8.GetString(item.Data);
        }

        static string StatePath(string ip)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ngpupgrade-" + ip + ".state");
        }

        // A panel never flashed by this tool: firmware 1.5.0, every partition at version 1, no licence.
        static Dictionary<string, string> LoadState(string ip)
        {
            Dictionary<string, string> state = new Dictionary<string, string> { { FW, "1.5.0" }, { LICENSE, "false" } };
            foreach (string[] p in Partitions)
                state[p[1]] = "1";
            if (File.Exists(StatePath(ip)))
                foreach (string line in File.ReadAllLines(StatePath(ip)))
                    state[line.Split('=')[0]] = line.Substring(line.IndexOf('=') + 1);
            return state;
        }

        static void SaveState(string ip, Dictionary<string, string> state)
        {
            File.WriteAllLines(StatePath(ip), state.Select(s => s.Key + "=" + s.Value));
        }

        static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }
}
