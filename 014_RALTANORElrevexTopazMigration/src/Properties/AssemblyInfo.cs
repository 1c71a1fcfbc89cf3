using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RALTANORElrevexTopazMigration.Tests")]
