/*
 * Exposes row and column counts for a tool strip in the designer's Layout category, passing each
 * to the strip's table layout settings and doing nothing under any other layout. Setting one count
 * also chooses the direction in which the table grows.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls
{
    internal class CustomToolStrip : ToolStrip
    {
        public CustomToolStrip()
        {
        }

        [Category("Layout")]
        [Description("Set the number of rows when using table layout")]
        public int RowCount
        {
            get
            {
                // The cast gives null whenever the layout settings are not table settings, so the
                // count then reads as 0.
                var layoutSettings = LayoutSettings as TableLayoutSettings;
                if (layoutSettings != null)
                {
                    return layoutSettings.RowCount;
                }

                return 0;
            }

            set
            {
                // Zero or negative values are dropped silently, as is any value while a non-table
                // layout is active.
                if (value > 0)
                {
                    var layoutSettings = LayoutSettings as TableLayoutSettings;
                    if (layoutSettings != null)
                    {
                        // A fixed row count makes the table grow by adding columns. If both counts
                        // are set, whichever is set last decides GrowStyle.
                        layoutSettings.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
                        layoutSettings.RowCount = value;
                    }
                }
            }
        }

        [Category("Layout")]
        [Description("Set the number of columns when using table layout")]
        public int ColumnCount
        {
            get
            {
                var layoutSettings = LayoutSettings as TableLayoutSettings;
                if (layoutSettings != null)
                {
                    return layoutSettings.ColumnCount;
                }

                return 0;
            }

            set
            {
                if (value > 0)
                {
                    var layoutSettings = LayoutSettings as TableLayoutSettings;
                    if (layoutSettings != null)
                    {
                        // Mirror of RowCount: a fixed column count makes the table grow by adding
                        // rows.
                        layoutSettings.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
                        layoutSettings.ColumnCount = value;
                    }
                }
            }
        }
    }
}
