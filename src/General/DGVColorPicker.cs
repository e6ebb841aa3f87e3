using System.Windows.Forms;

namespace General.DGVColorPicker
{
    /// <summary>
    /// A grid column whose cells hold a Win32 colour.
    /// </summary>
    public class DataGridViewColourPickerColumn : DataGridViewColumn
    {
        public DataGridViewColourPickerColumn() : base(new DataGridViewColourPickerCell())
        {
        }
    }

    public class DataGridViewColourPickerCell : DataGridViewTextBoxCell
    {
        public override System.Type ValueType
        {
            get { return typeof(int); }
        }
    }
}
