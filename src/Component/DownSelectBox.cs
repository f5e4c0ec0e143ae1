using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaRen.ElsaRenSDK.CameraArea.Component
{
    /// <summary>
    /// 自定义下拉选择框
    /// </summary>
    [Description("自定义下拉选择框")]
    public class DownSelectBox : ComboBox
    {
        /// <summary>
        /// 选中项的背景颜色
        /// </summary>
        [Description("选中项的背景颜色")]
        public Color LightBackColor { get; set; }

        /// <summary>
        /// 每一项的高度为 ItemHeight
        /// </summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = ItemHeight;
            base.OnMeasureItem(e);
        }

        /// <summary>
        /// 绘制每一项，选中项使用 LightBackColor 作为背景
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (var brush = new SolidBrush(selected ? LightBackColor : BackColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds,
                    selected ? Color.White : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            base.OnDrawItem(e);
        }
    }
}
