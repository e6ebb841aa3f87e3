using System.Collections.Generic;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace General
{
    namespace type
    {
        /// <summary>
        /// One entry of a constant list: ID, a value, an auxiliary string and a bilingual text.
        /// </summary>
        public struct ITEM
        {
            public int ID;
            public double fValue;
            public string Aux;
            public string sText;

            public ITEM(int nID, string sText, double fValue = 0, string sAux = "")
            {
                ID = nID;
                this.sText = sText;
                this.fValue = fValue;
                Aux = sAux;
            }

            public override string ToString()
            {
                return Local.Text(sText);
            }
        }
    }

    public static class Const
    {
        //通道缺省颜色 (Win32)
        public static readonly int[] G_ColorDefault =
        {
            ColorTranslator.ToWin32(Color.Yellow), ColorTranslator.ToWin32(Color.Lime), ColorTranslator.ToWin32(Color.Cyan),
            ColorTranslator.ToWin32(Color.Magenta), ColorTranslator.ToWin32(Color.Orange), ColorTranslator.ToWin32(Color.DeepSkyBlue),
            ColorTranslator.ToWin32(Color.HotPink), ColorTranslator.ToWin32(Color.White),
        };
    }

    /// <summary>
    /// Fills ribbon combo boxes. Each fill selects one entry, which raises the combo's handler.
    /// </summary>
    public static class Ctrl
    {
        /// <summary>
        /// Fills the combo from list index nStart on and selects the entry whose ID is nSelID, or
        /// the first entry when none matches.
        /// </summary>
        public static void CBIAddItem(ComboBoxItem cbi, type.ITEM[] list, int nSelID, int nStart = 0)
        {
            AddItems(cbi, list, nStart, item => item.ID == nSelID, 0);
        }

        /// <summary>
        /// As above, matching the entry's Aux or its text with sSel. A negative start is 0.
        /// </summary>
        public static void CBIAddItem(ComboBoxItem cbi, type.ITEM[] list, string sSel, int nStart = 0)
        {
            AddItems(cbi, list, nStart, item => item.Aux == sSel || Local.Text(item.sText) == sSel, 0);
        }

        /// <summary>
        /// A list of the machine's or the meter's names (ports, types): with no match nothing is
        /// selected, so a saved name that is missing now is not replaced.
        /// </summary>
        public static void CBIAddItem(ComboBoxItem cbi, List<string> list, string sSel)
        {
            type.ITEM[] items = new type.ITEM[list.Count];
            for (int i = 0; i < list.Count; i++) items[i] = new type.ITEM(i, list[i]);
            AddItems(cbi, items, 0, item => item.sText == sSel, -1);
        }

        /// <summary>
        /// Lower and upper limit pair: the upper list starts one entry after the chosen lower one.
        /// </summary>
        public static void CBIAddPair(type.ITEM[] list, ComboBoxItem cbiLower, int nLower, ComboBoxItem cbiUpper, int nUpper)
        {
            CBIAddItem(cbiLower, list, nLower);
            CBIAddItem(cbiUpper, list, nUpper, cbiLower.SelectedIndex + 1);
        }

        static void AddItems(ComboBoxItem cbi, type.ITEM[] list, int nStart, System.Predicate<type.ITEM> IsSelected, int nSel)
        {
            cbi.Items.Clear();
            for (int i = System.Math.Max(nStart, 0); i < list.Length; i++)
            {
                if (IsSelected(list[i])) nSel = cbi.Items.Count;
                cbi.Items.Add(new ComboItem() { Text = Local.Text(list[i].sText), Value = list[i] });
            }
            if (nSel < cbi.Items.Count) cbi.SelectedIndex = nSel;
        }
    }
}
