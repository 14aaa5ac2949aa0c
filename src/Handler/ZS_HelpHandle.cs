/*
 * Gathers version and environment details into a ZS_BBEntity. Four Oracle queries fill one
 * DataSet, each under its own named table. The first row of each table is copied into the entity,
 * or an empty string when the table has no rows. Hospital identity comes from SystemUtil when it
 * is available, and the release time is read from the running executable. Any exception is shown
 * in a warning box and null is returned, so callers must check for null.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Medical.Common.Data;
using Medical.Common.Util;

using Medical.Entity.Common;
using System.Windows.Forms;
using System.IO;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 处理常用到的脚本函数
    /// </summary>
    public class ZS_HelpHandle
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public ZS_HelpHandle() { }


        /// <summary>
        /// Never throws: on any failure it shows the error message and returns null.
        /// </summary>
        public ZS_BBEntity GetBBEntityByNull()
        {
            try
            {
                // The table names passed to each ExecuteDataSet call below must match the names
                // used in the lookups further down.
                DataSet ds = new DataSet();

                // The same module code filters both XT_YYXT00 queries. It is inserted between
                // single quotes to form the IN list.
                string moduleCode = Entity.Common.MedicalSystemCode.SYS_RESIDENT;

                string strSql = "select XTBB00 from xt_yyxt00  where XTDM00 in('" + moduleCode + "')";
                OracleDataAccess.ExecuteDataSet(strSql, ds, "ProgramVersion");

                strSql = "select DBBB00  from ZS_DZBLBB";
                OracleDataAccess.ExecuteDataSet(strSql, ds, "DataBaseVersion");

                // Column order matters: instance_name is index 0 and host_name is index 1, and the
                // assignments below read them by those positions.
                strSql = "select instance_name ,host_name , startup_time from v$instance";
                OracleDataAccess.ExecuteDataSet(strSql, ds, "instanceAndhost");

                strSql = "select XTMC00 from XT_YYXT00 where xtdm00 in ('" + moduleCode + "')";
                OracleDataAccess.ExecuteDataSet(strSql, ds, "xtmc00");


                ZS_BBEntity bb = new ZS_BBEntity();


                // Only the first row is used; any extra rows are ignored.
                if (ds.Tables["ProgramVersion"].Rows.Count > 0)
                {
                    bb.ProgramVersion = ds.Tables["ProgramVersion"].Rows[0][0].ToString();
                }
                else
                {
                    bb.ProgramVersion = "";
                }

                if (ds.Tables["DataBaseVersion"].Rows.Count > 0)
                {
                    bb.DatabaseVersion = ds.Tables["DataBaseVersion"].Rows[0][0].ToString();
                }
                else
                {
                    bb.DatabaseVersion = "";
                }

                if (ds.Tables["xtmc00"].Rows.Count > 0)
                {
                    bb.ProgramName = ds.Tables["xtmc00"].Rows[0][0].ToString();
                }
                else
                {
                    bb.ProgramName = "";
                }

                if (ds.Tables["instanceAndhost"].Rows.Count > 0)
                {
                    bb.ServerName = ds.Tables["instanceAndhost"].Rows[0][1].ToString();
                    bb.DataBaseInstance = ds.Tables["instanceAndhost"].Rows[0][0].ToString();

                }
                else
                {
                    bb.ServerName = "";
                    bb.DataBaseInstance = "";
                }

                // When HospitalInfo is null, YYID00 and YYName keep whatever defaults the entity
                // has.
                if (SystemUtil.HospitalInfo != null)
                {
                    bb.YYID00 = SystemUtil.HospitalInfo.Id;
                    bb.YYName = SystemUtil.HospitalInfo.FullName;
                }

                // The release time is the executable's file modification time, formatted by
                // DateTime.ToString in the current culture.
                bb.ReleaseTime = File.GetLastWriteTime(Application.ExecutablePath).ToString();

                return bb;
            }
            catch (Exception ex)
            {

                // The message box is modal, so the calling thread waits until the user dismisses
                // it.
                MessageBox.Show(ex.Message, "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }
    }
}
