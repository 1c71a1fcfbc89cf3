/*
 * Defines a grid column whose cells are number up-down cells, copied from one template cell passed
 * to the base constructor.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public class DataGridViewNumberUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumberUpDownColumn()
            : base(new DataGridViewNumbericUpDownCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set { base.CellTemplate = value; }
        }
    }
}
