/*
 * Provides one shared instance, built on first use of the class, whose BasePath the test clients
 * use. The constructor starts from a built-in default, then takes the BasePath entry from
 * environment.cfg in the working directory, or writes that file with the default if it is absent.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.IO;

namespace RestUnitTests
{
    class Environment
    {
        public string BasePath { get; private set; }

        private static readonly string environmentFile = "environment.cfg";
        private static readonly Environment instance = new Environment();

        private Environment()
        {
            this.BasePath = "http://10.112.5.4/api";

            if (File.Exists(environmentFile))
                this.LoadFromFile();
            else
                this.SaveToFile();
        }

        public static Environment Instance
        {
            get { return instance; }
        }

        private void LoadFromFile()
        {
            var lines = File.ReadAllLines(environmentFile);
            // A line without '=' makes a[1] throw, a repeated key makes ToDictionary throw, and
            // text after a second '=' is dropped.
            var data = lines.Select(l => l.Split('=')).ToDictionary(a => a[0], a => a[1]);
            this.BasePath = data["BasePath"];

        }

        private void SaveToFile()
        {
            var lines = new string[] { "BasePath=" + this.BasePath };
            File.WriteAllLines(environmentFile, lines);
        }

    }
}
