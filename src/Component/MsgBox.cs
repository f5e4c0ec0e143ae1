using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaRen.ElsaRenSDK.CameraArea.Component
{
    /// <summary>
    /// 用于展示提示消息
    ///</summary>
    public partial class MsgBox : Label
    {
        public MsgBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清除文本功能
        /// </summary>
        private delegate void ClearText();

        /// <summary>
        /// 定时器
        /// </summary>
        private System.Timers.Timer timer;

        /// <summary>
        /// 创建新的定时器
        /// </summary>
        /// <param name="ms"></param>
        private void NewTimer(long ms)
        {
            // A time of zero or less creates no timer, so the message stays visible until the next
            // call replaces it.
            if (ms > 0)
            {
                // 设置定时器
                timer = new System.Timers.Timer(ms);
                // Elapsed runs on a thread-pool thread, so hiding and clearing the label is
                // marshalled to the UI thread with Invoke.
                timer.Elapsed += (object s, System.Timers.ElapsedEventArgs e) =>
                {
                    // Invoke throws if the handle is not created or the control is disposed; the
                    // error goes to the console instead of escaping the timer thread.
                    try
                    {
                        this.Invoke(new ClearText(() =>
                        {
                            // A newer message has replaced this timer; its text stays.
                            if (s != timer)
                            {
                                return;
                            }
                            Visible = false;
                            Text = "";
                        }));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                };
                // One-shot: the message is hidden once and the timer does not fire again.
                timer.AutoReset = false;
                timer.Enabled = true;
                timer.Start();
            }
        }

        /// <summary>
        /// 创建新的消息
        /// </summary>
        ///<param name="msg"></param>
        ///<param name="ms"></param>
        private void NewMessage(string msg, long ms, System.Drawing.Color color)
        {
            //清楚之前的定时器
            timer?.Stop();

            // The previous timer was stopped above, and a callback of it that is already waiting
            // finds a newer timer, so its earlier deadline cannot blank this newer text.
            Text = msg;
            ForeColor = color;
            Visible = true;

            // Each call starts a fresh timer; with the default 2000 ms the text disappears after
            // two seconds.
            NewTimer(ms);
        }

        /// <summary>
        /// 成功提示
        ///</summary>
        ///<param name="msg"></param>
        ///<param name="ms"></param>
        public void Success(string msg, long ms = 2000)
        {
            // Success, Warning, Error and Notice differ only in text color.
            NewMessage(msg, ms, System.Drawing.Color.FromArgb(50, 205, 50));
        }

        /// <summary>
        /// 警告提示
        /// </summary>
        ///<param name="msg"></param>
        ///<param name="ms"></param>
        public void Warning(string msg, long ms = 2000)
        {
            NewMessage(msg, ms, System.Drawing.Color.FromArgb(255, 140, 0));
        }

        /// <summary>
        /// 错误提示
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="ms"></param>
        public void Error(string msg, long ms = 2000)
        {
            NewMessage(msg, ms, System.Drawing.Color.FromArgb(255, 99, 71));
        }

        /// <summary>
        /// 普通提示
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="ms"></param>
        public void Notice(string msg, long ms = 2000)
        {
            NewMessage(msg, ms, System.Drawing.Color.FromArgb(169, 169, 169));
        }
    }
}
