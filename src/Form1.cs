/*
 * Drives a configuration window for a camera's recognition area through an ElsaRenSdkHttp client
 * held in sdkApi. On load, a worker thread fetches the camera list and the area once, then keeps
 * polling preview frames. Each loader makes its HTTP call on the calling thread; when asyncCall is
 * true, it applies the result to the controls inside Invoke on the UI thread. cameraMap and the
 * dropdown items share the same "Id.Name" keys, and selectedCamera lets a reselection of the open
 * camera skip the open call. Saving sends the four dragged points back, and the settings panel
 * swaps in a client for another host and port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EvdaRen.ElsaRenSDK.CameraArea.API;
using EvdaRen.ElsaRenSDK.CameraArea.API.Model;
using EvdaRen.ElsaRenSDK.CameraArea.Component;
using EvdaRen.ElsaRenSDK.CameraArea.Util;

namespace EvdaRen.ElsaRenSDK.CameraArea
{
    public partial class Form1 : Form { 
        /// <summary>
        /// Replaced whole when the settings panel is confirmed. Every loader reads this field at
        /// call time, so later calls, including the preview worker's next poll, go to the new host
        /// and port.
        /// </summary>
        private ElsaRenSdkHttp sdkApi;

        /// <summary>
        /// 缓存相机信息集合
        /// </summary>
        private readonly Dictionary<string, CameraInfoModel> cameraMap = new Dictionary<string, CameraInfoModel>();

        /// <summary>
        /// 缓存相机信息
        /// </summary>
        private CameraInfoModel selectedCamera = new CameraInfoModel();

        /// <summary>
        /// 实时预览线程
        /// </summary>
        private Thread loadCameraImageThread;

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and its child controls bottom to top with
        /// double buffering, which keeps the constantly redrawn preview from flickering.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Form1()
        {
            // HostPortBox is only created here, so this must run before the panel is filled in at
            // the end.
            InitializeComponent();

            // Candidate ports passed to the process lookup; only the first entry it returns is
            // used.
            var ports = new int[] { 3001, 4001,5001,5002 };

            var infPorts = ProcessUtil.GetProcessNamePorts("elsarensdk", ports);

            // The second process name is tried only when the first lookup gives null or an empty
            // array.
            if (infPorts == null || infPorts.Length == 0)
            {
                infPorts = ProcessUtil.GetProcessNamePorts("yutoo_ai_x86", ports);
            }

            // These are the defaults when discovery finds nothing: the loopback host with port
            // 8787. If the lookup returned {5001, 3001}, port becomes "5001".
            var host = "127.0.0.1";
            var port = "8787";

            if (infPorts != null && infPorts.Length != 0)
            {
                port = string.Format("{0}", infPorts[0]);
            }

            this.sdkApi = new ElsaRenSdkHttp(host, port);
            // The settings panel starts with the same values, so confirming it unchanged rebuilds
            // an equivalent client.
            this.HostPortBox.Host = host; this.HostPortBox.Port = port;
        }
        /// <summary>
        /// Used when command-line arguments are given. A missing -h or -p leaves that value null,
        /// because TryGetValue sets its out argument to the default on a miss, and the client is
        /// then built with that null.
        /// </summary>
        public Form1(Dictionary<string, string> commandMap)
        {
            String host;
            String port;
            commandMap.TryGetValue("-h", out host);
            commandMap.TryGetValue("-p", out port);
            this.sdkApi = new ElsaRenSdkHttp(host, port);
            // The client needs no controls, so it is built first, but HostPortBox exists only
            // after this call, so the panel is filled afterwards.
            InitializeComponent();
            this.HostPortBox.Host = host; this.HostPortBox.Port = port;
        }

        /// <summary>
        /// 加载相机图像
        /// </summary>
        /// <param name="asyncCall">线程异步调用</param>
        private void LoadCameraImage(Boolean asyncCall=false)
        {
            // The HTTP request runs on the calling thread in both modes; only the control updates
            // move to the UI thread when asyncCall is true.
            CameraImageModel reply = sdkApi.GetCameraImage();
            if (asyncCall)
            {
                // Invoke blocks the worker until the UI thread has run the delegate, so at most
                // one frame is pending. An exception inside, such as bad base64 or bytes that are
                // not an image, is rethrown on the worker to TimerExecute's handlers.
                this.Invoke(new LoadFunc(() =>
                {
                    // Any code but SUCCESS is a failure; the preview is cleared so a stale
                    // frame is not shown.
                    if (reply.Code != ElsaRenSdkHttp.SUCCESS)
                    {
                        if (this.CameraImageBox != null)
                        {
                            this.CameraImageBox.Image = null;
                        }
                        if (this.MessageBox != null)
                        {
                            this.MessageBox.Error(reply.Msg, 2000);
                        }
                        return;
                    }
                    // ImgData is base64 image bytes. The stream is not disposed because GDI+ needs
                    // it to stay open for as long as the Image is in use; the frame it replaces is
                    // disposed, so that frames do not pile up.
                    Image imgSrc = Image.FromStream(new MemoryStream(Convert.FromBase64String(reply.ImgData)));
                    if (this.CameraImageBox != null)
                    {
                        Image replaced = this.CameraImageBox.Image;
                        this.CameraImageBox.Image = imgSrc;
                        replaced?.Dispose();
                    }
                }));
                return;
            }
            // This is the synchronous path: the same steps as the delegate above, run directly, so
            // the caller must already be on the UI thread.
            if (reply.Code != ElsaRenSdkHttp.SUCCESS)
            {
                if (this.CameraImageBox != null)
                {
                    this.CameraImageBox.Image = null;
                }
                if (this.MessageBox != null)
                {
                    this.MessageBox.Error(reply.Msg, 2000);
                }
                return;
            }
            Image imgSrc = Image.FromStream(new MemoryStream(Convert.FromBase64String(reply.ImgData)));
            if (this.CameraImageBox != null)
            {
                Image replaced = this.CameraImageBox.Image;
                this.CameraImageBox.Image = imgSrc;
                replaced?.Dispose();
            }
        }
        /// <summary>
        /// 加载识别区域
        /// </summary>
        /// <param name="asyncCall">是否异步调用</param>
        private void LoadCameraArea(Boolean asyncCall=false) {
            // Same split as LoadCameraImage: the request runs on the calling thread, and the
            // control updates run on the UI thread when asyncCall is true.
            CameraAreaModel reply = sdkApi.GetCameraArea();
            if (asyncCall)
            {
                this.Invoke(new LoadFunc(() =>
                {
                    if (reply.Code != ElsaRenSdkHttp.SUCCESS)
                    {
                        // On failure the label is cleared, but the points already in
                        // CameraImageBox stay, and those are what Save would send.
                        this.CameraInfoLabel.Text = "";
                        this.MessageBox.Error(reply.Msg, 2000);
                        return;
                    }
                    this.CameraInfoLabel.Text = "相机信息：" + reply.Cameradescription;
                    // The full frame size from the reply replaces the 1920x1080 that the designer
                    // sets.
                    this.CameraImageBox.ImageSize = new Size((int)reply.TotalWidth, (int)reply.TotalHeight);
                    CameraAreaInfoModel cameraArea = reply.CameraAreaInfo;
                    // Corners go in clockwise from left-top. SaveBtn_Click reads them back by
                    // index in this order, so the two must change together. If the model fields
                    // carry fractions, the (int) casts drop them.
                    var points = new Point[] {
                    new Point((int)cameraArea.LeftTopX,(int)cameraArea.LeftTopY),//左上
                    new Point((int)cameraArea.RightTopX,(int)cameraArea.RightTopY),//右上
                    new Point((int)cameraArea.RightBottomX,(int)cameraArea.RightBottomY),//右下
                    new Point((int)cameraArea.LeftBottomX,(int)cameraArea.LeftBottomY)//左下
                };

                    //设置移动点坐标
                    this.CameraImageBox.MovePoints = points;
                }));
            return;
            }
            if (reply.Code != ElsaRenSdkHttp.SUCCESS)
            {
                this.CameraInfoLabel.Text = "";
                this.MessageBox.Error(reply.Msg, 2000);
                return;
            }
            // Same success steps as the delegate above, for callers already on the UI thread, such
            // as the settings confirm.
            this.CameraInfoLabel.Text = "相机信息：" + reply.Cameradescription;
            this.CameraImageBox.ImageSize = new Size((int)reply.TotalWidth, (int)reply.TotalHeight);
            CameraAreaInfoModel cameraArea = reply.CameraAreaInfo;
            var points = new Point[] {
                new Point((int)cameraArea.LeftTopX,(int)cameraArea.LeftTopY),//左上
                new Point((int)cameraArea.RightTopX,(int)cameraArea.RightTopY),//右上
                new Point((int)cameraArea.RightBottomX,(int)cameraArea.RightBottomY),//右下
                new Point((int)cameraArea.LeftBottomX,(int)cameraArea.LeftBottomY)//左下
            };

            //设置移动点坐标
            this.CameraImageBox.MovePoints = points; 
        }

        /// <summary>
        /// 加载相机列表
        /// </summary>
        /// <param name="asyncCall">是否异步调用</param>
        private void LoadCameraList(Boolean asyncCall=false) {
            // The dropdown and cameraMap are rebuilt from scratch on every success, keyed by
            // "Id.Name"; for Id 3 and Name Gate the key is "3.Gate". Dictionary.Add throws if two
            // cameras give the same key.
            CameraListModel reply = sdkApi.GetCameraList();
            if (asyncCall)
            {
                this.Invoke(new LoadFunc(() =>
                {
                    if (reply.Code != ElsaRenSdkHttp.SUCCESS)
                    {
                        this.MessageBox.Error(reply.Msg, 2000);
                        return;
                    }
                    this.MessageBox.Success(reply.Msg, 2000);
                    // The map and the items are cleared together, so every dropdown entry can be
                    // resolved in OpenCamera.
                    this.cameraMap.Clear();
                    this.CameraSelectBox.Items.Clear();
                    foreach (CameraInfoModel cameraInfo in reply.CameraInfoList)
                    {
                        String camera = string.Format("{0}.{1}", cameraInfo.Id, cameraInfo.Name);
                        this.CameraSelectBox.Items.Add(camera);
                        this.cameraMap.Add(camera, cameraInfo);
                    }


                    // selectedCamera is set before SelectedItem because setting SelectedItem can
                    // raise SelectedValueChanged, which calls OpenCamera. With selectedCamera
                    // already updated, a matching LocationInfo makes OpenCamera return without
                    // reopening.
                    if (reply.SelectedCamera != null)
                    {
                        string cameraName = string.Format("{0}.{1}", reply.SelectedCamera.Id, reply.SelectedCamera.Name);
                        this.selectedCamera = reply.SelectedCamera;
                        this.CameraSelectBox.SelectedItem = cameraName;
                    }
                    else
                    {
                        // With no selected camera, a blank model is kept, so OpenCamera's
                        // LocationInfo comparison still has an object to read.
                        this.selectedCamera = new CameraInfoModel();
                    }
                }));
                return;
            }
            // Synchronous path, used from the dropdown and the settings panel, which both run on
            // the UI thread.
            if (reply.Code != ElsaRenSdkHttp.SUCCESS)
            {
                this.MessageBox.Error(reply.Msg, 2000);
                return;
            }
            this.MessageBox.Success(reply.Msg, 2000);
            this.cameraMap.Clear();
            this.CameraSelectBox.Items.Clear();
            foreach (CameraInfoModel cameraInfo in reply.CameraInfoList)
            {
                String camera = string.Format("{0}.{1}", cameraInfo.Id, cameraInfo.Name);
                this.CameraSelectBox.Items.Add(camera);
                this.cameraMap.Add(camera, cameraInfo);
            }


            if (reply.SelectedCamera != null)
            {
                string cameraName = string.Format("{0}.{1}", reply.SelectedCamera.Id, reply.SelectedCamera.Name);
                this.selectedCamera = reply.SelectedCamera;
                this.CameraSelectBox.SelectedItem = cameraName;
            }
            else
            {
                this.selectedCamera = new CameraInfoModel();
            }
        }

        /// <summary>
        /// 打开相机
        /// </summary>
        /// <param name="asyncCall">是否异步</param>
        private void OpenCamera(Boolean asyncCall=false)
        {
            // Resolves the dropdown text back to its model through cameraMap, then asks the SDK to
            // open that camera by Id.
            if (asyncCall)
            {
                this.Invoke(new LoadFunc(() =>
                {
                    var cameraKey=(string)CameraSelectBox.SelectedItem;
                    CameraInfoModel cameraInfo;
                    // Only keys added by LoadCameraList are found; any other selection is reported
                    // and nothing is opened.
                    if (!this.cameraMap.TryGetValue(cameraKey, out cameraInfo))
                    {
                        MessageBox.Error("未查询到相机对应的ID",2000);
                        return;
                    }
                    // Equality is on LocationInfo, not Id, so an entry with the same location
                    // counts as already open.
                    if (cameraInfo.LocationInfo == this.selectedCamera.LocationInfo)
                    {
                        // 如果已经选中了,忽略后续操作
                        return;
                    }
                    // selectedCamera is updated before the request, whatever the request's
                    // outcome.
                    this.selectedCamera = cameraInfo;
                    BaseModel reply = sdkApi.OpenCamera(cameraInfo.Id);
                    if (reply.Code != ElsaRenSdkHttp.SUCCESS)
                    {
                        MessageBox.Error(reply.Msg, 2000);
                        return;
                    }
                    MessageBox.Success(reply.Msg, 2000);
                }));
            }
            else
            {
                // Synchronous path, the one the selection handler uses.
                var cameraKey = (string)CameraSelectBox.SelectedItem;
                CameraInfoModel cameraInfo;
                if (!this.cameraMap.TryGetValue(cameraKey, out cameraInfo))
                {
                    MessageBox.Error("未查询到相机对应的ID", 2000);
                    return;
                }
                if (cameraInfo.LocationInfo == this.selectedCamera.LocationInfo)
                {
                    // 如果已经选中了,忽略后续操作
                    return;
                }
                this.selectedCamera = cameraInfo;
                BaseModel reply = sdkApi.OpenCamera(cameraInfo.Id);
                if (reply.Code != ElsaRenSdkHttp.SUCCESS)
                {
                    MessageBox.Error(reply.Msg, 2000);
                    return;
                }
                MessageBox.Success(reply.Msg, 2000);
            }
            // In the synchronous path this runs only when no early return was taken, that is,
            // after a successful open. It refreshes the label, frame size and points for the new
            // camera.
            this.LoadCameraArea(asyncCall);
        }

        /// <summary>
        /// Worker thread body: loads the list and the area once, then polls the preview about every
        /// 40 ms plus request time. A frame that fails, such as one with bad image data, is logged
        /// and the next one is polled; the abort at close, or a failure once the window's handle is
        /// gone, ends the loop and is only logged.
        /// </summary>
        private void TimerExecute()
        {
            // A failure in the first two loads, including a lost window, lands in the outer catch
            // and ends the thread before any preview polling.
            try{ 
                // 加载相机数据
                this.LoadCameraList(true);
                this.LoadCameraArea(true);
                // The loop checks its own thread, so IsAlive is always true here; the loop ends
                // only through Abort or a failure without the window.
                while (loadCameraImageThread.IsAlive)
                {
                    try
                    {
                        LoadCameraImage(true);
                    }
                    catch (Exception e) when (!(e is ThreadAbortException) && IsHandleCreated)
                    {
                        Console.WriteLine(e);
                    }
                    // With the 40 ms pause and, for example, a 60 ms request, frames refresh about
                    // 10 times a second; with an instant request the ceiling is 25.
                    Thread.Sleep(40);
                }
            }catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
        /// <summary>
        /// Load runs after the window handle exists, which the worker's Invoke calls need.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            CameraInfoLabel.Text = ""; 
            MessageBox.Text = "";
            // A new Thread is foreground by default, so it would keep the process alive after the
            // window closes; FormClosing ends it.
            loadCameraImageThread = new Thread(TimerExecute);
            loadCameraImageThread.Start();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort raises ThreadAbortException in the worker; the inner filter lets it pass, and
            // the outer catch only logs it.
            this.loadCameraImageThread.Abort();
        }

        /// <summary>
        /// Also raised when LoadCameraList sets SelectedItem, so the open and its already-selected
        /// guard also run on list refreshes.
        /// </summary>
        private void CameraSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs synchronously, because this handler is already on the UI thread.
            OpenCamera();
            
            // Focus moves to NoneBtn, which has no text and no click handler, so the dropdown no
            // longer holds the focus.
            NoneBtn.Focus();
        }

        private void CameraSelectBox_DropDown(object sender, EventArgs e)
        {
            // The list is reloaded each time it opens, so newly reported cameras appear; the
            // reload may raise SelectedValueChanged through SelectedItem.
            this.LoadCameraList();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            // Same focus move as after a selection.
            NoneBtn.Focus();
            // Four points are expected in the order left-top, right-top, right-bottom,
            // left-bottom; with fewer, as before any area has loaded, nothing is saved.
            var points= this.CameraImageBox.MovePoints;
            if (points.Length < 4)
            {
                MessageBox.Error("未获取到识别区域", 2000);
                return;
            }
            // Logs the points as P1 to P4, for example "P1 X=120 Y=80", before sending them.
            Console.WriteLine("坐标信息：");
            for (int i = 0; i < points.Length; i++)
            {
                Console.WriteLine("P{0} X={1} Y={2}", i + 1, points[i].X, points[i].Y);
            }
            // Indices follow the order LoadCameraArea fills: 0 left-top, 1 right-top, 2
            // right-bottom, 3 left-bottom. Any points past the fourth are ignored.
            var reply = this.sdkApi.SetCameraArea(new CameraAreaInfoModel
            {
                LeftTopX = points[0].X,
                LeftTopY = points[0].Y,
                RightTopX = points[1].X,
                RightTopY = points[1].Y,
                RightBottomX = points[2].X,
                RightBottomY = points[2].Y,
                LeftBottomX = points[3].X,
                LeftBottomY = points[3].Y
            });
            if (reply.Code != ElsaRenSdkHttp.SUCCESS)
            {
                MessageBox.Error(reply.Msg, 2000);
                return;
            }
            MessageBox.Success(reply.Msg, 2000);
        }

        private void SettingIconBox_Click(object sender, EventArgs e)
        {
            // SettingView fills Panel2 over the preview, so showing it hides the image until
            // cancel, confirm or another click.
            this.SettingView.Visible = !this.SettingView.Visible;
        }

        private void HostPortBox_CancelBtnClick(object sender, EventArgs e)
        {
            this.SettingView.Visible = false;
        }

        private void HostPortBox_ConfirmBtnClick(object sender, EventArgs e)
        {
            this.SettingView.Visible = false;
            // A new client replaces the old one, and the list and area are reloaded on the UI
            // thread from the new host. The preview worker switches over on its next poll.
            this.sdkApi = new ElsaRenSdkHttp(HostPortBox.Host, HostPortBox.Port);
            this.LoadCameraList();
            this.LoadCameraArea();
        }
    }
}
