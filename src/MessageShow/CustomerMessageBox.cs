/*
 * Shows WinForms message boxes and echoes each message to the shared status control
 * SystemUtil.MessageStatu. It can also append the message to Message.xml beside the executable and
 * then start a timer that clears the status control after the configured delay. All the plain
 * overloads end in the seven-argument Show, which rereads MessageConfig.ini through ReadConfig on
 * every call; that refreshes the static settings and builds a fresh BackgroundWorker, whose
 * bw_DoWork sleeps and whose bw_RunWorkerCompleted hides the status control again. SaveXml chooses
 * between creating the log, appending to it, or deleting an expired log and starting over, and
 * XmltoDataset reads the log back. The exception and custom-button overloads skip all of this and
 * only show a modal form.
 */
using System.IO;
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using Medical.Common.Util;
using System.Text.RegularExpressions;
namespace Medical.Common.MessageShow
{
    public class CustomerMessageBox
    {
        /// <summary>
        /// Days a Message.xml may live, counted from its creation time, before SaveXml deletes it;
        /// it stays 10 until ReadConfig loads Keepday.
        /// </summary>
        private static int keepday = 10;
        /// <summary>
        /// Milliseconds bw_DoWork sleeps before the status control is cleared; it stays 5000 until
        /// ReadConfig loads Showtime.
        /// </summary>
        private static int showtime = 5000;
        private static int PanelShowtime = 6000;//设定消息停留的时间
        /// <summary>
        /// Built only by ReadConfig when the ini file exists; while it is null, Show starts no
        /// timer and the status text stays visible.
        /// </summary>
        private static BackgroundWorker bw;
        /// <summary>
        /// 工作线程
        /// </summary>
        private static System.Threading.Thread workThread = null;
        /// <summary>
        /// 是否关闭所有弹出提示窗口
        /// </summary>
        private static bool flag = false;
        /// <summary>
        ///弹出消息框-无
        /// </summary>
        /// <param name="text"></param>
        /// <param name="showbox">是否弹出消息框</param>
        public static DialogResult Show(string text, bool showbox)
        {
            // Passes an empty caption; like the other short overloads it ends in the
            // seven-argument Show, filling in the remaining defaults.
            return Show(text, "", showbox);
        }
        /// <summary>
        /// 弹出消息框-无按钮
        /// </summary>
        /// <param name="text"></param>
        /// <param name="capiton"></param>
        /// <param name="showbox">是否弹出消息框</param>
        public static DialogResult Show(string text, string capiton, bool showbox)
        {
            return Show(text, capiton, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showbox, false);
        }

        /// <summary>
        /// 弹出消息框-无按钮
        /// </summary>
        /// <param name="text"></param>
        /// <param name="capiton"></param>
        /// <param name="showbox">是否弹出消息框</param>
        /// <param name="Issave">是否保存到XML</param>
        public static DialogResult Show(string text, string capiton,bool showbox,bool Issave)
        {
            return Show(text, capiton, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, showbox,Issave);
        }
        /// <summary>
        /// 弹出消息框-1按钮
        /// </summary>
        /// <param name="text"></param>
        /// <param name="capiton"></param>
        /// <param name="button"></param>
        /// <param name="showbox"></param>
        public static DialogResult Show(string text, string capiton, MessageBoxButtons button,bool showbox)
        {
            return Show(text, capiton, button, MessageBoxIcon.None, MessageBoxDefaultButton.Button1,showbox, false);
        }

        /// <summary>
        /// 弹出消息框-1按钮-图标
        /// </summary>
        /// <param name="text"></param>
        /// <param name="capiton"></param>
        /// <param name="button"></param>
        /// <param name="showbox"></param>
        public static DialogResult Show(string text, string capiton, MessageBoxButtons button,MessageBoxIcon icon,bool showbox)
        {
            return Show(text, capiton, button, icon, MessageBoxDefaultButton.Button1, showbox, false);
        }
        /// <summary>
        /// 弹出消息框-1按钮-图标
        /// </summary>
        /// <param name="text"></param>
        /// <param name="capiton"></param>
        /// <param name="button"></param>
        /// <param name="showbox"></param>
        public static DialogResult Show(string text, string capiton, MessageBoxButtons button, MessageBoxIcon icon, bool showbox,bool Isave)
        {
            return Show(text, capiton, button, icon, MessageBoxDefaultButton.Button1, showbox,Isave);
        }
        /// <summary>
        /// 弹出消息框-1按钮-图标-按钮
        /// </summary>
        /// <param name="text"></param>
        /// <param name="capiton"></param>
        /// <param name="button"></param>
        /// <param name="showbox">是否弹出消息框</param>
        /// <param name="Issave">是否保存到XML</param>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool ShowBox, bool Issave)
        {
            // Reading on every call means edits to MessageConfig.ini apply without a restart, and
            // a bad Keepday value throws here before any box is shown.
            ReadConfig(ref keepday,ref showtime,ref PanelShowtime);
            DialogResult result=System.Windows.Forms.DialogResult.None;
            // Example: "a\nb" becomes "a\r\nb", while "a\r\nb" and "a\rb" pass unchanged because
            // the lookbehind rejects a \n that follows \r.
            string pattern = @"(?<!\r)\n"; //只有\r不掉，只有\n变成\r\n，\r\n不变
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase|RegexOptions.Compiled);
            if (reg.IsMatch(text))
            {
                text = reg.Replace(text, "\r\n");
            }
            // Raising the height reveals the status control; bw_RunWorkerCompleted later sets it
            // back to 0.
            SystemUtil.MessageStatu.Height = 25;
            SystemUtil.MessageStatu.Text = "提示消息：" + text;
            if (ShowBox == true)
            {
                // Blocks until the user closes the box; with ShowBox false the result stays
                // DialogResult.None.
                result= MessageBox.Show( text, caption, buttons, icon, defaultButton);
            }
            
            if (Issave == true)
            {
                // Runs after the box closes, so when a box is shown the log entry is written only
                // once the user has answered.
                SaveXml(text, caption);
            }

            // Any exception from stopping the old worker or starting the new one is discarded, so
            // the status timer cannot make Show fail.
            try
            {
                // A sleeping worker from an earlier call has stored its thread in workThread;
                // BackgroundWorker uses pool threads, which are background threads, so that
                // earlier countdown is aborted before the new one starts.
                if (workThread != null)
                {
                    if (workThread.IsBackground == true)
                    {
                        workThread.Abort();
                    }
                }
                if (bw != null)
                {
                    bw.RunWorkerAsync();
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// 创建XML并保存
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        private static void CreateandWriteXml(string text,string caption)
        {
            // Writes a new file holding a single Message element under the Messages root; Writexml
            // later finds that root by name.
            XmlTextWriter myXmlTextWriter = new XmlTextWriter(Application.StartupPath + "//Message.xml",System.Text.Encoding.UTF8);

            //写XmlTextWriter实例的方法	
            //写XML描述
            myXmlTextWriter.WriteStartDocument();
            myXmlTextWriter.WriteStartElement("Messages");
            myXmlTextWriter.WriteStartElement("Message");
            // Each entry gets a fresh GUID as its Id and the local time formatted in the current
            // culture.
            myXmlTextWriter.WriteAttributeString("Id", System.Guid.NewGuid().ToString());
            myXmlTextWriter.WriteAttributeString("Caption", caption);
            myXmlTextWriter.WriteAttributeString("Text", text);
            myXmlTextWriter.WriteAttributeString("Messagetime", DateTime.Now.ToString());
            myXmlTextWriter.WriteEndElement();
            myXmlTextWriter.WriteEndElement();
            myXmlTextWriter.WriteEndDocument();
            //写入XML文件
            myXmlTextWriter.Close();
        }
        private static void Writexml(string text, string caption)
        {
            string xmlFile = System.Windows.Forms.Application.StartupPath + "//Message.xml";
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            // Clearing XmlResolver before loading stops any external resources from being fetched
            // during parsing.
            xDoc.Load(xmlFile);


            // Adds the entry under the Messages root, then saves the whole document back over the
            // file.
            XmlNode xNode = xDoc.SelectSingleNode("Messages");
            XmlElement xElem1 = xDoc.CreateElement("Message");

            xElem1.SetAttribute("Id", System.Guid.NewGuid().ToString());
            xElem1.SetAttribute("Caption", caption);
            xElem1.SetAttribute("Text", text);
            xElem1.SetAttribute("Messagetime", DateTime.Now.ToString());
            xNode.AppendChild(xElem1);
            xDoc.Save(xmlFile);
        }
        private static void SaveXml(string text, string caption)
        {
            string filepath = System.Windows.Forms.Application.StartupPath + "//Message.xml";
            if (File.Exists(filepath))//判断文件是否存在
            {
                DateTime dtCreation = File.GetCreationTime(filepath);//取得文件建立日期

                // Example: with keepday 10, a file created 11 days ago gives Days 11 > 10, so it
                // is deleted, and the recursive call finds no file and creates a new one. At 10
                // days 23 hours Days is still 10, so the entry is appended instead.
                if ((DateTime.Now - dtCreation).Days > keepday)
                {
                    File.Delete(filepath);
                    SaveXml( text,  caption);
                }
                else
                {
                    //添加节点
                    Writexml(text, caption);
                }
            }
            else //XML文件不存在，创建
            {
                CreateandWriteXml(text, caption);
            }
        }

        /// <summary>
        /// 将消息Xml转为内存
        /// </summary>
        /// <returns></returns>
        public static DataSet XmltoDataset()
        {
            // Returns null rather than an empty DataSet when no log exists, so callers must check
            // for null.
            DataSet ds = new DataSet();
            string filepath = System.Windows.Forms.Application.StartupPath + "//Message.xml";
            if (!File.Exists(filepath))
            {
                return null;
            }

            // ReadXml infers the schema, turning each Message element into a row whose columns are
            // its attributes.
            ds.ReadXml(filepath);
            return ds;
        }
        /// <summary>
        /// 初始化配置参数
        /// </summary>
        /// <param name="keepday"></param>
        /// <param name="showtime"></param>
        /// <param name="Panelshowtime"></param>
        private static void ReadConfig(ref int keepday,ref int showtime,ref int PanelShowtime)
        {
            // Without the ini file, all three settings and bw keep their current values.
            string filepath = System.Windows.Forms.Application.StartupPath + "\\MessageConfig.ini";
            if (OtherTool.ExistFile(filepath))
            {
                string strkeepday=OtherTool.ReadValueFromIniFile("Config", "Keepday", filepath);
                string strshowtime = OtherTool.ReadValueFromIniFile("Config", "Showtime", filepath);
                string strPanelshowtime = OtherTool.ReadValueFromIniFile("Config", "PanelShowtime", filepath);
                if(strkeepday == null || strkeepday == "")
                {
                    throw new System.Exception("配置信息读取错误！");
                } 
                // Only Keepday is checked for emptiness; Showtime and PanelShowtime go straight to
                // int.Parse, which throws on any value that is not a whole number.
                keepday =int.Parse(strkeepday);
                 showtime =int.Parse(strshowtime);
                 PanelShowtime = int.Parse(strPanelshowtime);
                 // A new worker with fresh handlers is built on every read, so the RunWorkerAsync
                 // in Show starts an idle worker rather than a busy one.
                 bw = new BackgroundWorker();
                 bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                 bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
               
            }
        }

        /// <summary>
        /// 后台操作-延时方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Storing the current thread lets the next Show abort this sleep.
            workThread = Thread.CurrentThread;
            // showtime holds the configured Showtime in milliseconds; PanelShowtime is read but has no
            // effect in this class.
            try
            {
                Thread.Sleep(showtime);
            }
            finally
            {
                // Clears workThread only if it still points at this thread, so a newer worker that
                // has already stored its own thread is not erased.
                Interlocked.CompareExchange(ref workThread, null, Thread.CurrentThread);
            }
        }

        /// <summary>
        /// 延时结束后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that called RunWorkerAsync when that
            // thread has a synchronization context, as a UI thread does, so the control is updated
            // from that thread.
            SystemUtil.MessageStatu .Text = "";
            SystemUtil.MessageStatu.Height = 0;
        }
      

        /// <summary>
        /// 弹出异常消息框-1按钮
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="ex"></param>
        /// <param name="remark"></param>
        public static DialogResult Show(string text, string caption, Exception ex, string remark)
        {
            DialogResult result = System.Windows.Forms.DialogResult.None;
            // These overloads skip the status control, the ini read and the XML log; they only
            // return what the modal MessageBoxLog form reports.
            MessageBoxLog msg = new MessageBoxLog(text, caption, ex, remark);
            result=msg.ShowDialog();
            return result;
        }
        /// <summary>
        ///  弹出异常消息框-2按钮
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="ex"></param>
        /// <param name="remark"></param>
        public static DialogResult Show(string text, string caption, Exception ex, string remark,string model)
        {
            DialogResult result = System.Windows.Forms.DialogResult.None;
            MessageBoxLog msg = new MessageBoxLog(text, caption, ex, remark,model);
            result = msg.ShowDialog();
            return result;
        }
        /// <summary>
        /// 弹出异常消息框-2按钮-图片
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="ex"></param>
        /// <param name="remark"></param>
        public static DialogResult Show(string text, string caption, Exception ex, string remark,MessageBoxIconX icon)
        {
            DialogResult result = System.Windows.Forms.DialogResult.None;
            MessageBoxLog msg = new MessageBoxLog(text, caption, ex, remark,icon);
            result = msg.ShowDialog();
            return result;
        }
        /// <summary>
        /// 弹出异常消息框
        /// </summary>
        /// <param name="text"></param>
        /// <param name="title"></param>
        /// <param name="icon"></param>
        /// <param name="btnYesName"></param>
        /// <param name="btnNoName"></param>
        /// <param name="btnCanalName"></param>
        public static DialogResult Show(string text, string title, MessageBoxIconX icon, string btnYesName, string btnNoName, string btnCanalName)
        {
            DialogResult result = System.Windows.Forms.DialogResult.None;
            // Shows the MessageBoxEx form modally with the given title, icon and button names, and
            // returns its result.
            MessageBoxEx msg = new MessageBoxEx(text, title, icon, btnYesName, btnNoName, btnCanalName);
            result = msg.ShowDialog();
            return result;
        }
    }
}
