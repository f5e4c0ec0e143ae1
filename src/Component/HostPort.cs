using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvdaRen.ElsaRenSDK.CameraArea.Component
{
    /// <summary>
    /// 服务地址设置组件
    /// </summary>
    [Description("服务地址设置组件")]
    public partial class HostPort : UserControl
    {
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        public delegate void BtnClickHandle(object sender, EventArgs e);

        /// <summary>
        /// 确认按钮点击
        /// </summary>
        [Description("确认按钮点击")]
        public event BtnClickHandle ConfirmBtnClick;

        /// <summary>
        /// 取消按钮点击
        /// </summary>
        [Description("取消按钮点击")]
        public event BtnClickHandle CancelBtnClick;

        /// <summary>
        /// 服务主机名
        /// </summary>
        [Description("服务主机名")]
        public string Host
        {
            get => HostTextBox.Text;
            set => HostTextBox.Text = value;
        }

        /// <summary>
        /// 服务端口号
        /// </summary>
        [Description("服务端口号")]
        public string Port
        {
            get => PortTextBox.Text;
            set => PortTextBox.Text = value;
        }

        public HostPort()
        {
            InitializeComponent();
        }

        private void ConfirmBtn_Click(object sender, EventArgs e)
        {
            ConfirmBtnClick?.Invoke(this, e);
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            CancelBtnClick?.Invoke(this, e);
        }
    }
}
