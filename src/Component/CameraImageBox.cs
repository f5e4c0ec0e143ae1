using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvdaRen.ElsaRenSDK.CameraArea.Component
{
    /// <summary>
    /// 相机图像及识别区域控件
    /// </summary>
    [Description("相机图像及识别区域控件")]
    public class CameraImageBox : ImageDrawBox
    {
        /// <summary>
        /// 图像坐标的标记点，拖动时更新
        /// </summary>
        private Point[] points = new Point[0];

        /// <summary>
        /// 标记点控件，与 points 一一对应
        /// </summary>
        private MovePoint[] movePoints = new MovePoint[0];

        /// <summary>
        /// 拖动开始时鼠标在标记点内的位置
        /// </summary>
        private Point dragStart;

        private Size imageSize = new Size(1920, 1080);

        /// <summary>
        /// 图像的实际尺寸（相机分辨率）
        /// </summary>
        [Description("图像的实际尺寸（相机分辨率）")]
        public Size ImageSize
        {
            get => imageSize;
            set
            {
                imageSize = value;
                PlaceMovePoints();
            }
        }

        /// <summary>
        /// 标记点的大小
        /// </summary>
        [Description("标记点的大小")]
        public uint MovePointSize { get; set; } = 50;

        /// <summary>
        /// 标记点的图像坐标，按顺序连成闭合的区域
        /// </summary>
        [Description("标记点的图像坐标，按顺序连成闭合的区域")]
        public Point[] MovePoints
        {
            get => (Point[])points.Clone();
            set
            {
                foreach (MovePoint movePoint in movePoints)
                {
                    Controls.Remove(movePoint);
                    movePoint.Dispose();
                }
                points = (Point[])value.Clone();
                movePoints = points.Select(p =>
                {
                    var movePoint = new MovePoint { Size = new Size((int)MovePointSize, (int)MovePointSize) };
                    movePoint.MouseDown += MovePoint_MouseDown;
                    movePoint.MouseMove += MovePoint_MouseMove;
                    return movePoint;
                }).ToArray();
                Controls.AddRange(movePoints);
                PlaceMovePoints();
            }
        }

        public CameraImageBox()
        {
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        /// <summary>
        /// 图像坐标转为控件坐标
        /// </summary>
        private Point ToControl(Point imagePoint)
        {
            return new Point(
                (int)Math.Round((double)imagePoint.X * Width / imageSize.Width),
                (int)Math.Round((double)imagePoint.Y * Height / imageSize.Height));
        }

        /// <summary>
        /// 控件坐标转为图像坐标
        /// </summary>
        private Point ToImage(Point controlPoint)
        {
            return new Point(
                (int)Math.Round((double)controlPoint.X * imageSize.Width / Width),
                (int)Math.Round((double)controlPoint.Y * imageSize.Height / Height));
        }

        /// <summary>
        /// 按图像坐标摆放标记点
        /// </summary>
        private void PlaceMovePoints()
        {
            for (int i = 0; i < movePoints.Length; i++)
            {
                movePoints[i].CenterLocation = ToControl(points[i]);
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceMovePoints();
        }

        private void MovePoint_MouseDown(object sender, MouseEventArgs e)
        {
            dragStart = e.Location;
        }

        private void MovePoint_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            var movePoint = (MovePoint)sender;
            var center = movePoint.CenterLocation;
            // 标记点中心限制在控件内
            center.X = Math.Max(0, Math.Min(Width, center.X + e.X - dragStart.X));
            center.Y = Math.Max(0, Math.Min(Height, center.Y + e.Y - dragStart.Y));
            movePoint.CenterLocation = center;
            points[Array.IndexOf(movePoints, movePoint)] = ToImage(center);
            Invalidate();
        }

        /// <summary>
        /// 在图像上绘制标记点连成的区域
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (movePoints.Length > 1)
            {
                using (var pen = new Pen(Color.FromArgb(55, 127, 252), 2))
                {
                    pe.Graphics.DrawPolygon(pen, movePoints.Select(p => p.CenterLocation).ToArray());
                }
            }
        }
    }
}
