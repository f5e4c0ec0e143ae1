/*
 * User control that shows one of two images as its zoomed background. NormalIcon shows at rest,
 * and ActivateIcon shows while the pointer is over the control or a button is held on it. Each
 * layout pass also resets the background to NormalIcon, so NormalIcon is visible from the first
 * layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaRen.ElsaRenSDK.CameraArea.Component
{
    /// <summary>
    /// 自定义ICON组件
    /// </summary>
    [Description("自定义ICON组件")]
    public partial class Icon : UserControl
    {
        /// <summary>
        /// 正常时的ICON
        ///</summary>
        [Description("正常时的ICON")]
        public Image NormalIcon { get; set; }

        /// <summary>
        /// 激活时的ICON
        ///</summary>
        [Description("激活时的ICON")]
        public Image ActivateIcon { get; set; }

        /// <summary>
        /// 构造
        ///</summary>
        public Icon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 布局时重制BackgroundImage
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Runs on every layout pass, so a relayout while the pointer is inside switches back
            // to NormalIcon until the next enter or press.
            BackgroundImage = NormalIcon;
            base.OnLayout(e);
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            BackgroundImage = ActivateIcon;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            BackgroundImage = NormalIcon;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            BackgroundImage = ActivateIcon;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing the button restores NormalIcon even with the pointer still inside;
            // ActivateIcon returns only on the next enter or press.
            BackgroundImage = NormalIcon;
            base.OnMouseUp(e);
        }
    }
}
