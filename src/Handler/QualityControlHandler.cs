/*
 * Reads and writes Oracle tables through the static OracleDataAccess helper, and maps each result
 * row by column name into ZS_ZKYZ00Entity objects or NameValueEntity lists. Rules in ZS_ZKYZ00
 * form a tree through SJID00, and items in ZS_ZKXGYZ are compared by name against an inpatient's
 * bq_yjyz00 rows to tell which items are still missing. The class also saves a screen capture as a
 * bitmap, and it runs a loading dialog on its own thread. Only the constructor that takes a Form
 * prepares that thread. StartWritOpenTipThread and CloseLoadingHandle must then alternate, because
 * each close replaces the used thread with a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Medical.Entity.DoctorAdvice;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Common.Handler;
using Roovent.CaptureScreen;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 质控管理业务类
    /// </summary>
    public class QualityControlHandler
    {
        /// <summary>
        /// Kept so that CloseLoading can build a new Thread from the same Showload entry point,
        /// because a Thread object can be started only once.
        /// </summary>
        ThreadStart startThreadPub;

        /// <summary>
        /// This is the thread that runs Showload. It stays null when the parameterless constructor
        /// is used, and that makes both loading-dialog methods do nothing.
        /// </summary>
        Thread threadPub;
        /// <summary>
        /// 防止加载图形和程序阻塞
        /// </summary>
        FrmLoading frmLoadingPub;

        /// <summary>
        /// This is read only by Showload, which uses it to size and place the loading dialog. When
        /// it is null, Showload uses fixed dimensions instead.
        /// </summary>
        Form mainForm = null;

        /// <summary>
        /// No thread is prepared here, so StartWritOpenTipThread and CloseLoadingHandle both return
        /// without doing anything for instances built this way.
        /// </summary>
        public QualityControlHandler()
        {
        }

        public QualityControlHandler(Form frm)
        {
            mainForm = frm;
            // Prepares the first unstarted loading thread so that StartWritOpenTipThread can be
            // called right away.
            InitWritOpenTipSetting();
        }

        #region 质控内容维护

        /// <summary>
        /// 添加质控规则
        /// </summary>
        /// <param name="entity">规则信息</param>
        public void AddZS_ZKYZ00(ZS_ZKYZ00Entity entity)
        {
            // A rule counts as a duplicate only when DM0000, LB0000, ZKLX00 and SJID00 all match.
            // MC0000 is not part of this key, so two rules that differ only in name are rejected.
            string sql = "select ID0000 from ZS_ZKYZ00 where DM0000=:DM0000 and LB0000=:LB0000 and ZKLX00=:ZKLX00 and SJID00=:SJID00";
            DbParameter[] paras = new DbParameter[]{
                new OracleParameter(":DM0000",entity.DM0000),
                new OracleParameter(":LB0000",entity.LB0000),
                new OracleParameter(":ZKLX00",entity.ZKLX00),
                new OracleParameter(":SJID00",entity.SJID00)
            };
            DataSet ds = OracleDataAccess.ExecuteDataSet(sql, paras);
            // The message of this exception is the user-facing text. Nothing is inserted when a
            // match is found.
            if (ds.Tables[0].Rows.Count > 0)
            {
                throw new Exception("已存在该项目，不能重复添加！");
            }
            // ID0000 comes from the sequence SQ_ZS_ZKYZ00_ID0000, so entity.ID0000 is ignored. The
            // new ID is not written back to the entity.
            sql = "insert into ZS_ZKYZ00(ID0000,DM0000,MC0000,LB0000,ZKLX00,SJID00,BJFH00,PCMC00,PCSM00) " +
            "values(SQ_ZS_ZKYZ00_ID0000.NEXTVAL,:DM0000,:MC0000,:LB0000,:ZKLX00,:SJID00,:BJFH00,:PCMC00,:PCSM00)";

            // Null values are replaced with empty strings before binding. This changes the
            // caller's entity in place.
            if (entity.PCMC00 == null) entity.PCMC00 = "";
            if (entity.PCSM00 == null) entity.PCSM00 = "";
            paras = new DbParameter[]{
                new OracleParameter(":DM0000",entity.DM0000),
                new OracleParameter(":MC0000",entity.MC0000),
                new OracleParameter(":LB0000",entity.LB0000),                
                new OracleParameter(":ZKLX00",entity.ZKLX00),
                new OracleParameter(":SJID00",entity.SJID00),
                new OracleParameter(":BJFH00",entity.BJFH00),
                new OracleParameter(":PCMC00",entity.PCMC00),
                new OracleParameter(":PCSM00",entity.PCSM00)
            };
            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }

        /// <summary>
        /// 根据ID删除质控规则
        /// 一并删除子节点
        /// </summary>
        /// <param name="id"></param>
        public void DeleteZS_ZKYZ00(int id)
        {
            // One statement removes the row and every row whose SJID00 equals this id, so only
            // direct children are matched. A grandchild whose parent was one of those children
            // stays in the table.
            string sql = "delete from ZS_ZKYZ00 where ID0000=:ID0000 or SJID00=:ID0000";
            DbParameter[] paras = new DbParameter[] { new OracleParameter(":ID0000", id) };
            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }

        public void UpdateZS_ZKYZ00(ZS_ZKYZ00Entity entity)
        {
            // Only five columns are rewritten. BJFH00, PCMC00 and PCSM00 keep their stored values,
            // and unlike AddZS_ZKYZ00 no duplicate check runs before the update.
            string sql = "update ZS_ZKYZ00 set DM0000=:DM0000,MC0000=:MC0000,LB0000=:LB0000,ZKLX00=:ZKLX00,SJID00=:SJID00 where ID0000=:ID0000";
            DbParameter[] paras = new DbParameter[]{
                new OracleParameter(":ID0000",entity.ID0000),
                new OracleParameter(":DM0000",entity.DM0000),
                new OracleParameter(":MC0000",entity.MC0000),
                new OracleParameter(":LB0000",entity.LB0000),                
                new OracleParameter(":ZKLX00",entity.ZKLX00),
                new OracleParameter(":SJID00",entity.SJID00)                
            };
            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }

        /// <summary>
        /// Returns null when no row has this ID0000.
        /// </summary>
        public ZS_ZKYZ00Entity GetZS_ZKYZ00(int id)
        {
            string sql = "select * from ZS_ZKYZ00 where ID0000=:ID0000";
            DbParameter[] paras = new DbParameter[] { new OracleParameter(":ID0000", id) };
            return GetZS_ZKYZ00BySql(sql, paras);
            
        }

        public IList<Medical.Entity.Common.ZS_ZKYZ00Entity> GetZS_ZKYZ00List()
        {
            // Returns rules from every level of the tree in one flat list. A caller must use
            // SJID00 to rebuild the hierarchy.
            string sql = "select * from ZS_ZKYZ00 order by ID0000";
            return GetZS_ZKYZ00ListBySql(sql);
        }

        /// <summary>
        /// 根据父节点id及质控类型获取质控内容
        /// </summary>
        /// <param name="sjid00">父节点id</param>
        /// <param name="zklx00">质控类型</param>
        /// <returns></returns>
        public IList<Medical.Entity.Common.ZS_ZKYZ00Entity> GetZS_ZKYZ00List(int sjid00, string zklx00)
        {
            // Selects the direct children of one parent node that also have the given type,
            // ordered by ID.
            string sql = "select * from ZS_ZKYZ00 where sjid00=:sjid00 and zklx00=:zklx00 order by ID0000";
            OracleParameter[] paras = new OracleParameter[] { 
                new OracleParameter(":sjid00", sjid00),
                new OracleParameter(":zklx00", zklx00)
            };
            return GetZS_ZKYZ00ListBySql(sql,paras);
        }

        /// <summary>
        /// Only the first row is mapped, and the result is null when the query returns nothing.
        /// Convert.ToString turns a database null into an empty string. Convert.ToInt32 throws on a
        /// null ID0000 or SJID00, and that exception is logged and rethrown.
        /// </summary>
        private  ZS_ZKYZ00Entity GetZS_ZKYZ00BySql(string sql, DbParameter[] paras)
        {
            
            DataSet ds = null;
            ZS_ZKYZ00Entity entity = null;
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql,paras);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity = new ZS_ZKYZ00Entity();
                    entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                    entity.DM0000 = Convert.ToString(dr["DM0000"]);
                    entity.MC0000 = Convert.ToString(dr["MC0000"]);
                    entity.LB0000 = Convert.ToString(dr["LB0000"]);
                    entity.ZKLX00 = Convert.ToString(dr["ZKLX00"]);
                    entity.SJID00 = Convert.ToInt32(dr["SJID00"]);
   
                    entity.BJFH00 = Convert.ToString(dr["BJFH00"]);
                    entity.PCMC00 = Convert.ToString(dr["PCMC00"]);
                    entity.PCSM00 = Convert.ToString(dr["PCSM00"]);
                }
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }
            return entity;
        }

        /// <summary>
        /// Maps one entity per row of an unparameterized query. The list is empty, never null, when
        /// no rows match.
        /// </summary>
        private IList<Medical.Entity.Common.ZS_ZKYZ00Entity> GetZS_ZKYZ00ListBySql(string sql)
        {
            DataSet ds = null;
            List<ZS_ZKYZ00Entity> entities = new List<ZS_ZKYZ00Entity>();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                ZS_ZKYZ00Entity entity = null;
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    entity = new ZS_ZKYZ00Entity();
                    entity.ID0000 = Convert.ToInt32(dr1["ID0000"]);
                    entity.DM0000 = Convert.ToString(dr1["DM0000"]);
                    entity.MC0000 = Convert.ToString(dr1["MC0000"]);
                    entity.LB0000 = Convert.ToString(dr1["LB0000"]);
                    entity.ZKLX00 = Convert.ToString(dr1["ZKLX00"]);
                    entity.SJID00 = Convert.ToInt32(dr1["SJID00"]);

                    entity.BJFH00 = Convert.ToString(dr1["BJFH00"]);
                    entity.PCMC00 = Convert.ToString(dr1["PCMC00"]);
                    entity.PCSM00 = Convert.ToString(dr1["PCSM00"]);
                    entities.Add(entity);
                }
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }
            return entities;
        }

        /// <summary>
        /// Parameterized twin of the overload above, with the same mapping and the same
        /// log-and-rethrow handling.
        /// </summary>
        private IList<Medical.Entity.Common.ZS_ZKYZ00Entity> GetZS_ZKYZ00ListBySql(string sql,DbParameter[] paras)
        {
            DataSet ds = null;
            List<ZS_ZKYZ00Entity> entities = new List<ZS_ZKYZ00Entity>();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    ZS_ZKYZ00Entity entity = new ZS_ZKYZ00Entity();
                    entity.ID0000 = Convert.ToInt32(dr1["ID0000"]);
                    entity.DM0000 = Convert.ToString(dr1["DM0000"]);
                    entity.MC0000 = Convert.ToString(dr1["MC0000"]);
                    entity.LB0000 = Convert.ToString(dr1["LB0000"]);
                    entity.ZKLX00 = Convert.ToString(dr1["ZKLX00"]);
                    entity.SJID00 = Convert.ToInt32(dr1["SJID00"]);

                    entity.BJFH00 = Convert.ToString(dr1["BJFH00"]);
                    entity.PCMC00 = Convert.ToString(dr1["PCMC00"]);
                    entity.PCSM00 = Convert.ToString(dr1["PCSM00"]);
                    entities.Add(entity);
                }
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }
            return entities;
        }

        /// <summary>
        /// 添加一条质控项目
        /// </summary>
        /// <param name="entity"></param>
        public void AddZS_ZKXGYZ(ZS_ZKYZ00Entity entity)
        {
            // Items in ZS_ZKXGYZ are treated as duplicates by MC0000, LB0000 and ZKLX00. DM0000 is
            // not part of this key, which is the reverse of the rule check, where MC0000 is left
            // out.
            string sql = "select ID0000 from ZS_ZKXGYZ where MC0000=:MC0000 and LB0000=:LB0000 and ZKLX00=:ZKLX00";
            DbParameter[] paras = new DbParameter[]{
                new OracleParameter(":MC0000",entity.MC0000),
                new OracleParameter(":LB0000",entity.LB0000),
                new OracleParameter(":ZKLX00",entity.ZKLX00)
            };
            DataSet ds = OracleDataAccess.ExecuteDataSet(sql, paras);
            if (ds.Tables[0].Rows.Count > 0)
            {
                throw new Exception("已存在该项目，不能重复添加！");
            }
            // This insert draws from the same sequence as ZS_ZKYZ00, so the two tables share one
            // ID counter and their IDs do not overlap.
            sql = "insert into ZS_ZKXGYZ(ID0000,DM0000,MC0000,LB0000,ZKLX00) " +
            "values(SQ_ZS_ZKYZ00_ID0000.NEXTVAL,:DM0000,:MC0000,:LB0000,:ZKLX00)";
            paras = new DbParameter[]{
                new OracleParameter(":DM0000",entity.DM0000),
                new OracleParameter(":MC0000",entity.MC0000),
                new OracleParameter(":LB0000",entity.LB0000),                
                new OracleParameter(":ZKLX00",entity.ZKLX00)
            };
            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }

        /// <summary>
        /// 根据id删除质控项目
        /// </summary>
        /// <param name="id"></param>
        public void DeleteZS_ZKXGYZ(int id)
        {
            // Items have no parent link, so only the single matching row is removed.
            string sql = "delete from ZS_ZKXGYZ where ID0000=:ID0000";
            DbParameter[] paras = new DbParameter[] { new OracleParameter(":ID0000", id) };
            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }

        /// <summary>
        /// 获取质控项目列表
        /// </summary>
        /// <returns></returns>
        public IList<Medical.Entity.Common.ZS_ZKYZ00Entity> GetZS_ZKXGYZList()
        {
            // Has no try/catch, unlike the helper-based overload, so query errors reach the caller
            // without being logged. Only five columns are mapped; SJID00 and the other fields keep
            // their defaults.
            List<ZS_ZKYZ00Entity> entities = new List<ZS_ZKYZ00Entity>();
            string sql = "select * from ZS_ZKXGYZ order by ID0000";
            DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ZS_ZKYZ00Entity entity = new ZS_ZKYZ00Entity();
                entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                entity.DM0000 = Convert.ToString(dr["DM0000"]);
                entity.MC0000 = Convert.ToString(dr["MC0000"]);
                entity.LB0000 = Convert.ToString(dr["LB0000"]);
                entity.ZKLX00 = Convert.ToString(dr["ZKLX00"]);
                entities.Add(entity);
            }
            return entities;
        }

        public IList<Medical.Entity.Common.ZS_ZKYZ00Entity> GetZS_ZKXGYZList(string zklx00)
        {
            // Filters items by type and delegates to GetZS_ZKXGYZListBySql, which logs errors
            // before rethrowing them.
            string sql = "select * from ZS_ZKXGYZ where zklx00=:zklx00 order by ID0000";
            OracleParameter[] paras = new OracleParameter[] { 
                new OracleParameter(":zklx00", zklx00)
            };
            return GetZS_ZKXGYZListBySql(sql, paras);
        }

        private IList<Medical.Entity.Common.ZS_ZKYZ00Entity> GetZS_ZKXGYZListBySql(string sql, DbParameter[] paras)
        {
            DataSet ds = null;
            List<ZS_ZKYZ00Entity> entities = new List<ZS_ZKYZ00Entity>();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    ZS_ZKYZ00Entity entity = new ZS_ZKYZ00Entity();
                    entity.ID0000 = Convert.ToInt32(dr1["ID0000"]);
                    entity.DM0000 = Convert.ToString(dr1["DM0000"]);
                    entity.MC0000 = Convert.ToString(dr1["MC0000"]);
                    entity.LB0000 = Convert.ToString(dr1["LB0000"]);
                    entity.ZKLX00 = Convert.ToString(dr1["ZKLX00"]);
                    entities.Add(entity);
                }
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }
            return entities;
        }

        #endregion


        /// <summary>
        /// 对医嘱的缺陷进行质控
        /// </summary>
        /// <param name="inhospitalIdList"></param>
        public void EvaluateAdviceFlaw(List<int> inhospitalIdList)
        {
            // A null list is ignored. Each id is evaluated in turn, and the per-inpatient result
            // is discarded.
            if (inhospitalIdList != null)
            {
                foreach (int inhospitalId in inhospitalIdList)
                {
                    EvaluateAdviceFlawByInpatient(inhospitalId);
                }
            }
        }

        private List<MedicalRecordFlawEntity> EvaluateAdviceFlawByInpatient(int inhospitalId)
        {
            return null;
        }

        /// <summary>
        /// 添加或更新质控历史记录
        /// </summary>
        /// <param name="inhospitalId"></param>
        /// <param name="doctorId"></param>
        /// <param name="doctorName"></param>
        public void AddOrUpdateQCHistroy(int inhospitalId, int doctorId, string doctorName)
        {
            // Works as an upsert keyed by ZYID00: a select decides whether to insert a new row or
            // update the existing one.
            string sql = "select * from ZS_ZKLS00 where ZYID00=" + inhospitalId;
            DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
            if (ds.Tables[0].Rows.Count == 0)
            {
                // Date and time are stored as text in the formats YYYYMMDD and HH24:MI:SS, both
                // taken from the database server's SYSDATE rather than the client clock.
                sql = "insert into ZS_ZKLS00(ZYID00,YSBH00,YSXM00,CZRQ00,CZSJ00) values(:ZYID00,:YSBH00,:YSXM00,TO_CHAR(SYSDATE,'YYYYMMDD'),TO_CHAR(SYSDATE,'HH24:MI:SS'))";
                DbParameter[] paras = new DbParameter[] {
                  new OracleParameter(":ZYID00", inhospitalId),
                  new OracleParameter(":YSBH00", doctorId),
                  new OracleParameter(":YSXM00", doctorName)
                };
                OracleDataAccess.ExecuteNoneQuery(sql,paras);
            }
            else
            {
                // Updates every row with this ZYID00, so if duplicates exist, all of them receive
                // the same doctor and timestamp.
                sql = "update ZS_ZKLS00 set YSBH00=:YSBH00,YSXM00=:YSXM00,CZRQ00=TO_CHAR(SYSDATE,'YYYYMMDD'),CZSJ00=TO_CHAR(SYSDATE,'HH24:MI:SS') where ZYID00=:ZYID00";
                DbParameter[] paras = new DbParameter[] {
                  new OracleParameter(":ZYID00", inhospitalId),
                  new OracleParameter(":YSBH00", doctorId),
                  new OracleParameter(":YSXM00", doctorName)
                };
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
        }

        public void DeleteQCHistroy(int inhospitalId)
        {
            // Removes all history rows for this inpatient.
            string sql = "delete from ZS_ZKLS00 where ZYID00=" + inhospitalId;
            OracleDataAccess.ExecuteNoneQuery(sql);
        }

        /// <summary>
        /// 病历查阅截图
        /// </summary>
        /// <param name="inpatient"></param>
        /// <param name="writName"></param>
        public void CaptureScreen(InpatientEntity inpatient, string writName)
        {
            // Nothing below runs unless Capture returns true, and the captured image is read from
            // CapturedPic after that.
            CaptureControl cc = new CaptureControl();
            if (cc.Capture())
            {
                //截图获取截图保存的路径
                string picPath = OtherTool.ReadValueFromIniFile("QC", "picpath", Application.StartupPath + "\\QualityMonitor.ini");
                // A missing or empty ini value falls back to a QCPic folder under the
                // application's startup path.
                if (picPath == null || picPath == "") picPath = Application.StartupPath + "\\QCPic";
                // The folder is created before the dialog opens, so the proposed path points to a
                // folder that exists.
                if (!System.IO.Directory.Exists(picPath))
                {
                    System.IO.Directory.CreateDirectory(picPath);
                }
                //最终的保存路径
                string fileName = inpatient.CurrentDeptName + "_" + inpatient.BedNumber + "_" + inpatient.Name + "_" +
                    writName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bmp";
                // The proposed file name is department_bed_name_writName_timestamp.bmp, with the
                // timestamp to the second. Two captures for the same patient and document within
                // one second would propose the same name.
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "图形文件(*.bmp)|*.bmp";
                dialog.FileName = picPath + "\\" + fileName;                
                // When the dialog is cancelled, the capture is discarded and the ini file is left
                // unchanged.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fullPath = dialog.FileName;                    
                    // The folder of the chosen path becomes the default folder next time.
                    string savePath = System.IO.Path.GetDirectoryName(fullPath);//获取到用户自主选择的路径 另作保存
                    // The image is always written in BMP format, even if the user types a
                    // different extension.
                    cc.CapturedPic.Save(fullPath, ImageFormat.Bmp);

                    OtherTool.WriteValueIntoIniFile("QC", "picpath", savePath, Application.StartupPath + "\\QualityMonitor.ini");

  
                }                
            }
        }

        #region 病历预览无法启动后的处理方案 启动进度条
        /// <summary>
        /// Passed to Invoke so that CloseLoading runs on the worker thread that created and owns
        /// the dialog.
        /// </summary>
        private delegate void CloseFrm();
        /// <summary>
        /// Builds an unstarted thread only; nothing is shown until StartWritOpenTipThread is
        /// called.
        /// </summary>
        private void InitWritOpenTipSetting()
        {
            startThreadPub = new ThreadStart(Showload);
            threadPub = new Thread(startThreadPub);
        }
        /// <summary>
        /// 启动
        /// </summary>
        public void StartWritOpenTipThread()
        {
            if (threadPub != null)
            {
                // The previous, already-closed dialog is cleared before starting. This makes
                // CloseLoadingHandle wait for the new dialog's handle instead of acting on the old
                // one.
                frmLoadingPub = null;
                // Thread.Start throws ThreadStateException on a thread that was already started. A
                // second start works only after CloseLoading has replaced threadPub.
                threadPub.Start();
            }
        }
        /// <summary>
        /// 处理进度条信息
        /// </summary>
        private void Showload()
        {
            // The dialog is created on the worker thread, so that thread owns its handle and runs
            // its message loop.
            frmLoadingPub = new FrmLoading();
  
            if(mainForm!=null)//通过质控界面加载病历预览产生调用的话 父窗口是质控控制界面
            {
                // Size and location are both a third of the main form's size; the main form's own
                // position is not used. For example, a 1200x900 main form gives a 400x300 dialog
                // at (400, 300).
                frmLoadingPub.Width = mainForm.Width / 3;
                frmLoadingPub.Height = mainForm.Height / 3;
                frmLoadingPub.Location = new Point(mainForm.Width /3, mainForm.Height / 3);
            }
            else//通过其他方式加载病历预览产生调用的话
            {
                // Without a main form, the dialog is fixed at 90x90 and placed at (450, 450).
                frmLoadingPub.Width = 90;
                frmLoadingPub.Height = 90;
                frmLoadingPub.Location = new Point(90*5, 90*5); 
            }
            // ShowDialog blocks this worker thread until CloseLoading closes the form, and the
            // thread ends after that.
            frmLoadingPub.ShowDialog();        
        }

        /// <summary>
        /// Invoke调用
        /// </summary>
        public void CloseLoadingHandle()
        {
            // Invoke needs a window handle. While the loading thread is still running, this call
            // waits until the dialog's handle exists.
            while (threadPub != null && threadPub.IsAlive && (frmLoadingPub == null || frmLoadingPub.IsHandleCreated == false))
                Thread.Sleep(10);
            // If the thread ended without creating a handle, or never ran, nothing is closed and
            // threadPub is not replaced.
            if (frmLoadingPub != null && frmLoadingPub.IsHandleCreated == true)//控件已绘制的话 
            {
                CloseFrm invoke = new CloseFrm(CloseLoading);
                // Invoke blocks the calling thread until CloseLoading has run on the dialog's
                // thread.
                frmLoadingPub.Invoke(invoke);

            }
        }

        /// <summary>
        /// Runs on the dialog's thread. Closing the form ends ShowDialog in Showload, and a fresh
        /// thread is prepared so that the next StartWritOpenTipThread can call Start.
        /// </summary>
        private void CloseLoading()
        {
            if (frmLoadingPub != null)
            {
                frmLoadingPub.Close();
                threadPub = new Thread(startThreadPub);
            }
        }
        #endregion

        /// <summary>
        /// 检查患者是否已经被检查过，此方法专用于医嘱质控操作
        /// </summary>
        /// <returns></returns>
        public bool HasCheckedBefore(int inhospitalId, string type)
        {
            // Returns true only when every item name of the given type in ZS_ZKXGYZ appears as a
            // ZLXMJC value among this inpatient's bq_yjyz00 rows with YZZT00='3'. With no items of
            // that type, the loops never run and the result is true.
            try
            {
                bool flag = true;
                string sql = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00,TQRQ00,TQSJ00 from bq_yjyz00 where zyid00=" + 
                inhospitalId + " and YZZT00='3' order by QYRQ00";
                string sql2 = "select MC0000 from ZS_ZKXGYZ where zklx00=:zklx00 order by ID0000";
                // A null type is bound as DBNull, and "zklx00 = NULL" matches no rows in SQL, so a
                // null type yields true.
                DbParameter[] paras2 = new DbParameter[] { new OracleParameter(":zklx00", (object)type ?? DBNull.Value) };

                DataTable table= OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                DataTable table1 = OracleDataAccess.ExecuteDataSet(sql2, paras2).Tables[0];
                // The comparison is an exact, case-sensitive string match. The outer loop stops at
                // the first item that has no matching row.
                foreach (DataRow dr1 in table1.Rows)
                {
                    bool have = false;
                    foreach (DataRow dr2 in table.Rows)
                    {
                        if (Convert.ToString(dr2["ZLXMJC"]) == Convert.ToString(dr1["MC0000"]))
                        {
                            have = true;
                            break;
                        }
                    }
                    if (!have)
                    {
                        flag = false;
                        break;
                    }                
                }
                return flag;
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }
        }

        /// <summary>
        /// Uses the same matching as HasCheckedBefore but counts rows with any YZZT00 other than
        /// '4'. It returns the missing names instead of a flag. For example, if items A and B are
        /// missing, the result is "【A】\r\n【B】". The result is an empty string when nothing is
        /// missing.
        /// </summary>
        public string HasCheckedBefore2(int inhospitalId, string type)
        {
            try
            {
                string s = "";
                string sql = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00,TQRQ00,TQSJ00 from bq_yjyz00 where zyid00=" +
                inhospitalId + " and YZZT00<>'4' order by QYRQ00";
                string sql2 = "select MC0000 from ZS_ZKXGYZ where zklx00=:zklx00 order by ID0000";
                DbParameter[] paras2 = new DbParameter[] { new OracleParameter(":zklx00", (object)type ?? DBNull.Value) };

                DataTable table = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                DataTable table1 = OracleDataAccess.ExecuteDataSet(sql2, paras2).Tables[0];
                foreach (DataRow dr1 in table1.Rows)
                {
                    bool have = false;
                    foreach (DataRow dr2 in table.Rows)
                    {
                        if (Convert.ToString(dr2["ZLXMJC"]) == Convert.ToString(dr1["MC0000"]))
                        {
                            have = true;
                            break;
                        }
                    }
                    if (!have)
                    {
                        if (s == "")
                            s = "【" + Convert.ToString(dr1["MC0000"]) + "】";
                        else
                            s = s + "\r\n【" + Convert.ToString(dr1["MC0000"]) + "】";
                    }
                }
                return s;
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }
        }

        /// <summary>
        /// 质控内科窗口考虑知识库的性质收集的内科信息与通用的有不同 但采用的方式不会影响其他模块的统计 
        /// 其他模块依然采用单独独立、但与内科分类类似的方式 但将这两让分类关联了起来 但不影响他们的独立性
        /// </summary>
        public List<NameValueEntity> GetDeptData()
        {
            // Keeps departments with FLAG00='1', BMXZ00 of '0' or '9', and at least one ZS_YSZ000
            // row. The ZS_YSZ000 subquery needs the table alias a that is passed below.
            string where = "where FLAG00='1' and (BMXZ00='0' or BMXZ00='9') and exists(select SSKSBH from ZS_YSZ000 where SSKSBH=a.BMBH00)";
            // 判断系统参数,是否启用 该  系统参数   
            if (Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_ZLKZSFJSFYKS", "N") == "N")
                where += " and YYID00='" + Medical.Common.Util.SystemUtil.HospitalInfo.Id + "'";
            where += " order by BH0000";
            List<NameValueEntity> deptNameValue = CommonHandler.GetBasicDataByNameValue("BM_BMBM00 a", "", "BMMC00", "BMBH00", where);
            return deptNameValue;
        }
        

        /// <summary>
        /// 获取全部科室
        /// </summary>
        /// <returns></returns>
        public List<NameValueEntity> GetAllksByYYID(string yyid00)
        {
            DataSet ds = new DataSet();
            try
            {
                // Keeps BMXZ00='0' departments whose CZBZ00 is not '2' and that have a ZS_YSZ000
                // row. yyid00 has its quotes doubled, and null becomes an empty string. When the
                // parameter is not "N", yyid00 is ignored.
                string where = string.Empty;
                if (Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_ZLKZSFJSFYKS", "N") == "N")
                    where = "where czbz00<>'2' and bmxz00='0' and flag00='1' and yyid00='"+(yyid00 ?? "").Replace("'", "''") +"' and exists(select SSKSBH from ZS_YSZ000 where SSKSBH=a.BMBH00) order by BH0000";
                else 
                    where = "where czbz00<>'2' and bmxz00='0' and flag00='1'  and exists(select SSKSBH from ZS_YSZ000 where SSKSBH=a.BMBH00) order by BH0000";
                List<NameValueEntity> deptNameValue = CommonHandler.GetBasicDataByNameValue("BM_BMBM00 a", "", "BMMC00", "BMBH00", where);
                return deptNameValue;
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }
        }

        public List<NameValueEntity> GetAllksByYYID2(string yyid00)
        {
            DataSet ds = new DataSet();
            try
            {
                // Keeps BMXZ00='1' departments whose CZBZ00 is not '2'. Unlike GetAllksByYYID, no
                // ZS_YSZ000 row is required. The same parameter decides whether yyid00 is used as
                // a filter.
                string where = string.Empty;
                if (Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_ZLKZSFJSFYKS", "N") == "N")
                    where = "where bmxz00='1' and flag00='1' and CZBZ00 <> '2'  and yyid00='" + (yyid00 ?? "").Replace("'", "''") + "'  order by BH0000";
                else
                    where = "where bmxz00='1' and flag00='1' and CZBZ00 <> '2'    order by BH0000";
                List<NameValueEntity> deptNameValue = CommonHandler.GetBasicDataByNameValue("BM_BMBM00 a", "", "BMMC00", "BMBH00", where);
                return deptNameValue;
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }
        }

        public List<NameValueEntity> GetAllks()
        {
            DataSet ds = new DataSet();
            try
            {
                // Lists BMXZ00='9' rows with FLAG00='1', with no hospital filter and no check of
                // the system parameter.
                string where = " where bmxz00='9' and flag00='1'  " + " order by BH0000";
                List<NameValueEntity> deptNameValue = CommonHandler.GetBasicDataByNameValue("BM_BMBM00 a", "", "BMMC00", "BMBH00", where);
                return deptNameValue;
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }
        }

        /// <summary>
        /// 增加性别 BMZKBH  BMZKMC
        /// </summary>
        /// <returns></returns>
        public List<NameValueEntity> GetXB()
        {
            DataSet ds = new DataSet();
            try
            {
                // Reads ZS_BMZKZD rows with SFYX00='1'. Each entry takes its name from BMZKMC and
                // its value from BMZKBH, ordered by BMZKBH.
                string where = " where a.SFYX00 = '1'  order by BMZKBH";
                List<NameValueEntity> deptNameValue = CommonHandler.GetBasicDataByNameValue("ZS_BMZKZD a", "", "BMZKMC", "BMZKBH", where);
                return deptNameValue;
            }
            catch (Exception exp)
            {
                SystemUtil.LogError(exp, "");
                throw exp;
            }

        }

        /// <summary>
        /// The field is public static and not readonly, so an assignment anywhere changes the color
        /// for every user of the class.
        /// </summary>
        public static Color ColorInpatient = Color.Violet;

    }

}
