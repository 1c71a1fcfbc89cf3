/*
 * Lists six supervision options numbered 0 to 5, in 1K and 4K7 groups.
 */
namespace CommonUtilities.PanelConfig
{
	public enum TPSupervision{
		e_Dual1K,
		e_SingleSer1K,
		e_SinglePar1K,
		e_Dual4K7,
		e_SingleSer4K7,
		e_SinglePar4K7 };
}
