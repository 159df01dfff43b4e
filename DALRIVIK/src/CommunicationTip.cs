/*
 * Shows a status window for a communication run: a translated "communicating" message, a progress
 * bar with a percent label, and a final success or error message. At most one task delegate can be
 * subscribed through the Task event. DoTask runs it on a background thread, and DoTasks or closing
 * the form aborts that thread. The usual order is to subscribe Task, call Come to show the window,
 * then call DoTask. Progress and results are pushed through init, SetUpdateProBar and
 * SetResultInfo, and ColseUI closes the window from any thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommonClassGrp;
using CommonLanguage;
using CommonDB;
using CydeTec;

namespace DALRIVIK
{
    public partial class CommunicationTip : System.Windows.Forms.Form
    {
        #region 定义变量
        private SynchronizationContext _synccountext; //同步上下文
        /// <summary>
        /// Worker thread for the subscribed task. Each DoTask call replaces it, and DoTasks or
        /// FormClosing aborts it.
        /// </summary>
        private Thread thTask = null;//任务线程
        public delegate void CloseUIdelagare();
        public delegate void SetTipDelegate(string text, int VaFlag);
        public delegate void SetUpdateProBarDelegate(int value, bool isMaxValue);
        /// <summary>
        /// Holds at most one handler, because the Task add accessor clears it before adding.
        /// </summary>
        private GlobalClass.FormStateEventDelegate task = null;//任务事件
        #endregion

        #region 构造
        public CommunicationTip()
        {
            InitializeComponent();
            // Set after InitializeComponent so that it replaces the font applied from resources;
            // the size is given in pixels, not points.
            this.Font = new Font("Arial", 11.75F, FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            // Read here because the constructor runs on the thread that creates the window, which
            // is normally the UI thread.
            _synccountext = SynchronizationContext.Current;//获取UI线程同步上下文
        }
        #region 事件
        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="val">步长</param>
        public void init(int val, bool isMax)
        {
            // Invoking the delegate directly runs SetUpdateProBar on the calling thread, so
            // callers must already be on the UI thread.
            SetUpdateProBarDelegate ud = new SetUpdateProBarDelegate(SetUpdateProBar);
            ud.Invoke(val , isMax );
        }


        /// <summary>
        /// 通讯提示窗口加载
        /// </summary>
      
        private void CommunicationTip_Load(object sender, EventArgs e)
        {
            label1.Text = (TransCtr.ReturnString("Communicating,please wait...", "通信中，请等待..."));
            label1.Font = new Font("Arial", 15F, FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label2.Text =  "0%" ;
            label2.Font = new Font("Arial", 14.75F, FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        }

        public void SetUpdateProBar(int val, bool isMax)
        {
            if (!isMax)
            {
                // Adds val as a step, capped at Maximum. For example, Value 95 plus val 10 with
                // Maximum 100 gives 100.
                if ((updateProBar.Value + val) > updateProBar.Maximum)
                {
                    updateProBar.Value = updateProBar.Maximum;
                }
                else
                {
                    updateProBar.Value = updateProBar.Value + val;
                }
            }
            else
            {
                // With isMax, the bar jumps to 100 unless val exceeds 100, which resets it to 0.
                // For example, val 101 gives 0 and val 100 gives 100.
                if (val > 100)
                {
                    updateProBar.Value = 0;
                }
                else
                {
                    updateProBar.Value = 100;
                }
            }
            // Shows the raw Value with a percent sign, so the label reads as a percentage only
            // while Maximum is 100.
            label2.Text = updateProBar.Value.ToString() + "%";

            // Lets pending messages run so that the bar and label repaint while the caller keeps
            // the UI thread busy.
            Application.DoEvents();
        }


        public void SetResultInfo(string text, int VaFlag)
        {
            // An empty text means success. VaFlag 0 selects the programming message and any other
            // value selects the reading message. Any other text, including null, is shown in red
            // as an error.
            if (text == "")
            {
                label1.ForeColor = Color.Green;
                if (VaFlag == 0)
                {
                    label1.Text = TransCtr.Translate("Programming was successful!");
                }
                else
                {
                    label1.Text = TransCtr.Translate("Successful Data Reading!");
                }

            }
            else
            {
                label1.ForeColor = Color.Red;
                label1.Text = text;
            }

        }


        #endregion
      
        #endregion

        /// <summary>
        /// 显示并激活窗口
        /// </summary>
        public void Come()
        {
            Show();
            // TopMost keeps the tip above other windows, and DoEvents lets it paint before the
            // caller continues.
            TopMost = true;
            Activate();
            Application.DoEvents();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        public void ColseUI()
        {
            // Calls from a worker thread are re-run on the UI thread through Invoke, which waits
            // for Close to finish.
            if (this.InvokeRequired)
            {
                CloseUIdelagare CloseUIs = new CloseUIdelagare(ColseUI);
                this.Invoke(CloseUIs, new object[] { });
                return;
            }
            Close();
        }

        /// <summary>
        /// 任务事件
        /// </summary>
        public event GlobalClass.FormStateEventDelegate Task
        {
            add
            {
                // Clearing first means a new subscriber replaces the previous one instead of being
                // added beside it.
                task = null;
                task += value;
            }
            remove
            {
                task -= value;
            }
        }
        /// <summary>
        /// 清除事件
        /// </summary>
        public void ClearEvents()
        {
            task = null;
        }

        /// <summary>
        /// 执行事件任务
        /// </summary>
        public void DoTask()
        {
            if (task != null)
            {
                try
                {
                    // Any exception from aborting is ignored, including the one raised when no
                    // thread has started yet.
                    thTask.Abort();
                }
                catch
                {
                }

                // A background thread does not keep the process alive once the foreground threads
                // end.
                thTask = new Thread(new ThreadStart(task.Invoke));
                thTask.IsBackground = true;
                thTask.Start();
            }
        }

        public void DoTasks()
        {
            if (task != null)
            {
                try
                {
                    // Stops the running task without starting a new one.
                    thTask.Abort();
                }
                catch
                {
                }
            }

        }
        private void CommunicationTip_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {


                // Closing the tip stops the task thread so that it cannot keep working after the
                // window is gone.
                if (thTask != null)
                {
                    thTask.Abort();
                }
            }
            catch
            {
            }
        }

    }
}
