/*
 * One output, given by its board name, its own name and a numeric id.
 */
namespace PanelUpgradeWizard.Data
{
      public class OutputInfo
      {
	        public string IOBoardName { get; set; }

            public string OutputName { get; set; }

            public uint OutputId { get; set; }
      }
}
