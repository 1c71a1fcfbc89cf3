/*
 * Numbers user text fields, with names at 0 to 2 and custom fields from 11.
 */
namespace CommonUtilities.PanelConfig
{
    public enum OGTextFieldId
    {
        firstName = 0,
        midName = 1,
        lastName = 2,
        /// <summary> base value for custom fields </summary>
        customBase = 11,
        /// <summary>
        /// Equal to customBase, so custom10 comes out as 20.
        /// </summary>
        custom1 = 11,
        custom2,
        custom3,
        custom4,
        custom5,
        custom6,
        custom7,
        custom8,
        custom9,
        custom10
    }
}
