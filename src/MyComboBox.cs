using System.Windows.Forms;

namespace PingGu
{
    /// <summary>
    /// The drop-down of every form. The designers set DrawMode to OwnerDrawVariable, so it
    /// measures and draws its items' text itself.
    /// </summary>
    public class MyComboBox : ComboBox
    {
        /// <summary>The selected item's Value, or "" when nothing is selected.</summary>
        public string GetValue()
        {
            ListItem item = SelectedItem as ListItem;
            return item == null ? "" : item.Value;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = Font.Height + 2;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
