/*
 * Holds the usage text that Main prints instead of running when help is asked for, when a required
 * option is missing, or when a date fails to parse.
 */
using System.Linq;

namespace TimeAndAttendanceExample
{
    class Help
    {
        /// <summary>
        /// The string is verbatim, so the doubled quotes print as single quotes around the example
        /// dates. The dates are actually read by DateTime.Parse in Program, so the stated format is
        /// what the text advertises rather than the only form accepted. Each example file is read
        /// one entry per line, and reader names must match the panel's reader names exactly.
        /// </summary>
        public static string Description =
@"NAME
  TimeAndAttendanceExample.exe - simple time and attendance example application.
            
DEFINITION
  TimeAndAttendanceExample.exe -path=PATH -username=USER -password=PASS
            -credentials=CFILE -entryReaders=ENRFILE -exitReaders=EXRFILE
            -from=DATEFROM -to=DATETO

PARAMETERS
  -path=PATH
            API connection path (e.g. https://IPADDRESS).

  -username=USERNAME
            User name for logging into the panel.

  -password=PASSWORD
            Password for logging into the panel.

  -credentials=CFILE
            Path to file containing list (line by line) of card numbers.

  -entryReaders=ENRFILE
            Path to file containing list (line by line) of entry readers.

  -exitReaders=EXRFILE
            Path to file containing list (line by line) of exit readers.

  -from=DATEFROM
            Start counting from DATEFROM. Format: YYYY-MM-DD HH:MM:SS

  -to=DATETO
            End counting at DATETO. Format: YYYY-MM-DD HH:MM:SS

EXAMPLES
  TimeAndAttendanceExample.exe -path=https://10.0.0.1/api -username=admin
            -password=demo -credentials=credentials.txt -entryReaders=entry.txt
            -exitReaders=exit.txt -from=""2014-01-01 00:00:00""
            -to=""2014-01-31 23:59:59""

  Where:
    - credentials.txt contains, for example:
      2178213
      21312345
      3232

    - entry.txt contains, for example:
      Reader 8888-1-1
      Reader 8888-2-1

    - exit.txt contains, for example:
      Reader 8888-2-1
      Reader 8888-2-2

SEE ALSO
  TruPortal Interactive API Reference.";
    }

}
