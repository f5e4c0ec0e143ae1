/*
 * Picture box that paints only during WM_PAINT and with double buffering, which cuts flicker on
 * redraw.
 */
using System.Windows.Forms;

namespace EvdaRen.ElsaRenSDK.CameraArea.Component
{
    public partial class ImageDrawBox : PictureBox
    {
        public ImageDrawBox()
        {
            DoubleBuffered = true;
            //设置控件样式
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            //设置控件双缓冲
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the style flags set just above to the control.
            UpdateStyles();
            InitializeComponent();
        }

        /// <summary>
        /// 重绘
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
        }
    }
}
