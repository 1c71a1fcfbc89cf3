/*
 * Persists the last used backup directory and bin path to the file at the static
 * PermanentDataPath. The file is written with BinaryWriter as two length-prefixed strings and read
 * back with BinaryReader. Both property setters rewrite the whole file whenever the value changes,
 * so PermanentDataPath must be set before any instance is built or changed. Deserialize never
 * returns null: a missing, unreadable or oddly sized file gives an instance with empty strings.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace PanelUpgradeWizard.Data
{
	[Serializable]
	public class PermanentInfo : ISerializable
	{
		private string _lastBackupDirectory;
		private string _lastNGPBinPath;
		private static PermanentInfo _this;

		public string LastBackupDirectory
		{
			get { return _lastBackupDirectory; }
			set
			{
				if (value != _lastBackupDirectory)
				{
					_lastBackupDirectory = value;
					Serialize(this);
				}
			}
		}

		public string LastNGPBinPath
		{
			get { return _lastNGPBinPath; }
			set
			{
				if (value != _lastNGPBinPath)
				{
					_lastNGPBinPath = value;
					Serialize(this);
				}
			}
		}

		public static string PermanentDataPath { get; set; }

		public PermanentInfo()
		{
			// The fields start null, so these assignments count as changes and each one calls
			// Serialize, which means constructing an instance writes the file.
			LastBackupDirectory               = "";
			LastNGPBinPath                    = "";
			_this = this;
        }

		/// <summary>
		/// Serialization-framework path that restores both values by key; GetObjectData stores them
		/// under the same keys.
		/// </summary>
		public PermanentInfo(SerializationInfo info, StreamingContext ctxt)
		{
			//Get the values from info and assign them to the appropriate properties
			LastBackupDirectory = (string)info.GetValue("LastBackupDirectory", typeof(string));
			LastNGPBinPath = (string)info.GetValue("LastNGPBinPath", typeof(string));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("LastBackupDirectory", LastBackupDirectory);
			info.AddValue("LastNGPBinPath", LastNGPBinPath);
		}

		public static PermanentInfo Deserialize()
		{
			PermanentInfo permanentData = null;
			if (File.Exists(PermanentDataPath))
			{
				try
				{
					string lastBackupDirectory;
					string lastNGPBinPath;
					bool   valid;
					using (Stream stream = File.Open(PermanentDataPath, FileMode.Open))
					using (var reader = new BinaryReader(stream))
					{
						lastBackupDirectory = reader.ReadString();
						lastNGPBinPath      = reader.ReadString();
						// A file is accepted only if it holds exactly the two strings with no
						// trailing bytes.
						valid               = stream.Position == stream.Length;
					}
					if (valid)
					{
						permanentData                     = new PermanentInfo();
						permanentData.LastBackupDirectory = lastBackupDirectory;
						permanentData.LastNGPBinPath      = lastNGPBinPath;
					}
				}
				catch
				{
				}
			}
			// Reached with null when the file is absent, a read throws, or the length check fails.
			if (permanentData == null)
			{
				permanentData = new PermanentInfo();
			}
			return permanentData;
		}

      public static bool Serialize(PermanentInfo permanentData)
		{
			bool serialized = true;
			try
			{
				using (Stream stream = File.Open(PermanentDataPath, FileMode.Create))
				using (var writer = new BinaryWriter(stream))
				{
					System.Console.WriteLine("Writing Employee Information");
					// Null is written as an empty string so the reader always finds two strings.
					writer.Write(permanentData.LastBackupDirectory ?? "");
					writer.Write(permanentData.LastNGPBinPath ?? "");
				}
			}
			catch
			{
				// Write errors are reported only through the return value, which the setters
				// ignore.
				serialized = false;
			}

			return serialized;

		}
	}
}
