/*
 * Looks up entries in the BM_ZLZD00 dictionary, joined to bm_zlxmlb on lbbh00, and maps each
 * result row into a DiagnosisDictionaryEntity with every column read as a string except the
 * integer ZLXMID. getDiagnosisDictionary runs a fixed query by code prefix and maps rows itself.
 * GetList and GetLastNodeList build filtered SQL by tree level, parent code and, for the second,
 * name and validity, then hand it to GetListBySql for the same mapping. Any text put inside a SQL
 * literal first goes through EscapeSql. Failures are logged and rethrown, so callers get either a
 * complete list or an exception.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Medical.Common.Handler
{
    public class DiagnosisDictionaryHandler
    {
        /// <summary>
        /// 返回诊断list
        /// </summary>
        /// <param name="DiagItemNumber">诊断编码</param>
        /// <returns></returns>
        public List<DiagnosisDictionaryEntity> getDiagnosisDictionary(string DiagItemNumber)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds;
            List<DiagnosisDictionaryEntity> modelList = new List<DiagnosisDictionaryEntity>();
            try
            {
                strSql = new StringBuilder();
                // The join keeps only items whose lbbh00 has a matching category row, and the code
                // filter is a prefix match that is finished after the escaped value is appended.
                strSql.Append("Select zlxmid,zlxmbh,lbbz00,zlxmjc,fbzxbz,gdxmbz,a.JGDW00,ckz000,dw0000,a.wbsm00,a.pysm00,a.lbbh00,xxms00,a.bz0000,a.SFYXSQ,a.qyrq00,a.tzrq00,ZXKS00,DLBQZX,DLKSZX,BQSFBZ,BQDYBZ,BBID00,ZYZBID,JKBH01,ZHXMBZ,SSDJBH,CM3000,JYTZBH,BH0000,lbmc00,b.LBMC00,a.ZYSQID from BM_ZLZD00 a,bm_zlxmlb b where a.lbbh00=b.lbbh00 and zlxmbh like '");
                // Quotes are doubled so the value stays inside the literal, while % and _ in it
                // still act as LIKE wildcards. A null code yields like '%', which matches every
                // non-null code.
                strSql.Append(EscapeSql(DiagItemNumber));
                // Items with Zlxmid below 100 are always left out, and rows come back sorted by
                // code.
                strSql.Append("%' and Zlxmid>=100 order by zlxmbh");
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                // An empty result gives an empty list rather than null.
                foreach (DataRow Dr in ds.Tables[0].Rows)
                {
                    DiagnosisDictionaryEntity Model = new DiagnosisDictionaryEntity();
                    // ZLXMID is the only converted field. A DBNull becomes an empty string, and
                    // Convert.ToInt32 then throws FormatException, which the catch below logs and
                    // rethrows.
                    Model.DiagnosesId = Convert.ToInt32(Dr["ZLXMID"].ToString());
                    Model.DiagnoItemNumber = Dr["ZLXMBH"].ToString();
                    Model.CategoryMarking = Dr["LBBZ00"].ToString();
                    Model.Pefermance = Dr["FBZXBZ"].ToString();
                    Model.ItemName = Dr["ZLXMJC"].ToString();
                    Model.IsIncludeFixSubitem = Dr["GDXMBZ"].ToString();
                    Model.ResultUnit = Dr["JGDW00"].ToString();
                    Model.RefrenceValue = Dr["CKZ000"].ToString();
                    Model.Unit = Dr["dw0000"].ToString();
                    Model.FiveCodes = Dr["WBSM00"].ToString();
                    Model.PronounceCode = Dr["PYSM00"].ToString();
                    Model.CategoryDiagnosis = Dr["LBMC00"].ToString();
                    Model.DetailedDescribe = Dr["XXMS00"].ToString();
                    Model.Remark = Dr["BZ0000"].ToString();
                    Model.IsApplication = Dr["SFYXSQ"].ToString();
                    Model.UsingDate = Dr["QYRQ00"].ToString();
                    Model.StopDate = Dr["TZRQ00"].ToString();
                    Model.CarryRoom = Dr["ZXKS00"].ToString();
                    Model.DiseaseAreaCarry = Dr["DLBQZX"].ToString();
                    Model.LoginRoomCarry = Dr["DLKSZX"].ToString();
                    Model.DiseaseAreaChargeSyms = Dr["BQSFBZ"].ToString();
                    Model.DiseaseAreaPrintSyms = Dr["BQDYBZ"].ToString();
                    Model.SpecimenNumber = Dr["BBID00"].ToString();
                    Model.ProfessionId = Dr["ZYZBID"].ToString();
                    Model.ConnectNumber = Dr["JKBH01"].ToString();
                    Model.CombineItemMarking = Dr["ZHXMBZ"].ToString();
                    Model.OperationGradeNumber = Dr["SSDJBH"].ToString();
                    Model.OperationCM3Code = Dr["CM3000"].ToString();
                    Model.ExamItemMark = Dr["JYTZBH"].ToString();
                    Model.DiagnItemInNum = Dr["BH0000"].ToString();
                    Model.ZYSQID = Dr["ZYSQID"].ToString();
                    modelList.Add(Model);
                }
            }
            catch (Exception ex)
            {
                // Logging before rethrowing records the failure while still stopping the caller;
                // the partly filled list is discarded.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return modelList;
        }

        /// <summary>
        /// 根据sql返回诊断list
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private List<DiagnosisDictionaryEntity> GetListBySql(string sql)
        {
            DataSet ds;
            List<DiagnosisDictionaryEntity> modelList = new List<DiagnosisDictionaryEntity>();
            try
            {
                // The SQL runs exactly as given, so callers must escape every literal themselves.
                // The result must contain every column read below, or the row indexer throws and
                // the error is logged and rethrown.
                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow Dr in ds.Tables[0].Rows)
                {
                    DiagnosisDictionaryEntity Model = new DiagnosisDictionaryEntity();
                    Model.DiagnosesId = Convert.ToInt32(Dr["ZLXMID"].ToString());
                    Model.DiagnoItemNumber = Dr["ZLXMBH"].ToString();
                    Model.CategoryMarking = Dr["LBBZ00"].ToString();
                    Model.Pefermance = Dr["FBZXBZ"].ToString();
                    Model.ItemName = Dr["ZLXMJC"].ToString();
                    Model.IsIncludeFixSubitem = Dr["GDXMBZ"].ToString();
                    Model.ResultUnit = Dr["JGDW00"].ToString();
                    Model.RefrenceValue = Dr["CKZ000"].ToString();
                    Model.Unit = Dr["dw0000"].ToString();
                    Model.FiveCodes = Dr["WBSM00"].ToString();
                    Model.PronounceCode = Dr["PYSM00"].ToString();
                    Model.CategoryDiagnosis = Dr["LBMC00"].ToString();
                    Model.DetailedDescribe = Dr["XXMS00"].ToString();
                    Model.Remark = Dr["BZ0000"].ToString();
                    Model.IsApplication = Dr["SFYXSQ"].ToString();
                    Model.UsingDate = Dr["QYRQ00"].ToString();
                    Model.StopDate = Dr["TZRQ00"].ToString();
                    Model.CarryRoom = Dr["ZXKS00"].ToString();
                    Model.DiseaseAreaCarry = Dr["DLBQZX"].ToString();
                    Model.LoginRoomCarry = Dr["DLKSZX"].ToString();
                    Model.DiseaseAreaChargeSyms = Dr["BQSFBZ"].ToString();
                    Model.DiseaseAreaPrintSyms = Dr["BQDYBZ"].ToString();
                    Model.SpecimenNumber = Dr["BBID00"].ToString();
                    Model.ProfessionId = Dr["ZYZBID"].ToString();
                    Model.ConnectNumber = Dr["JKBH01"].ToString();
                    Model.CombineItemMarking = Dr["ZHXMBZ"].ToString();
                    Model.OperationGradeNumber = Dr["SSDJBH"].ToString();
                    Model.OperationCM3Code = Dr["CM3000"].ToString();
                    Model.ExamItemMark = Dr["JYTZBH"].ToString();
                    Model.DiagnItemInNum = Dr["BH0000"].ToString();
                    Model.ZYSQID = Dr["ZYSQID"].ToString();
                    modelList.Add(Model);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return modelList;
        }

        /// <summary>
        /// 根据节点级数返回对应级数的所有节点
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public List<DiagnosisDictionaryEntity> GetList(int level, string fatherNumber)
        {
            // Codes grow by three characters per tree level after a one-character root, so level 1
            // means length 1 and level 3 means length 7. Any other level sets len to 0, which
            // drops the length filter and returns all levels.
            int len = 0;
            switch (level)
            {
                case 1:
                    len = 1;
                    break;
                case 2:
                    len = 4;
                    break;
                case 3:
                    len = 7;
                    break;
                case 4:
                    len = 10;
                    break;
                default:
                    len = 0;
                    break;
            }
            String sql = "select * from BM_ZLZD00 a ,bm_zlxmlb b where a.lbbh00=b.lbbh00  ";
            if (len != 0)
            {
                // For example, level 2 adds "and length(zlxmbh)= 4", keeping only second-level
                // codes.
                sql = sql + " and length(zlxmbh)= " + len;
            }
            // Only an empty string skips the parent filter. A null passes this check and EscapeSql
            // returns null, so the clause becomes like '%' and matches any non-null code.
            if (fatherNumber != "")
            {
                sql = sql + " and zlxmbh like '" + EscapeSql(fatherNumber) + "%'";
            }
            sql += " order by zlxmbh";
            // Shares the row mapping with GetLastNodeList through GetListBySql.
            return GetListBySql(sql);
        }

        /// <summary>
        /// 根据节点级数返回对应级数的所有节点
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public List<DiagnosisDictionaryEntity> GetLastNodeList(int level, string fatherNumber, string zlxmjc)
        {
            int len = 0;
            switch (level)
            {
                case 1:
                    len = 1;
                    break;
                case 2:
                    len = 4;
                    break;
                case 3:
                    len = 7;
                    break;
                case 4:
                    len = 10;
                    break;
                default:
                    len = 0;
                    break;
            }
            // Unlike GetList, only rows with SFYXSQ exactly 'Y' are returned.
            String sql = "select * from BM_ZLZD00 a ,bm_zlxmlb b where a.lbbh00=b.lbbh00 and a.SFYXSQ = 'Y' ";
            // TZRQ00 is compared as text with today's date formatted as YYYYMMDD. Rows with no
            // stop date are kept, and a stop date equal to today is excluded because the test is
            // strictly greater.
            sql += " and (TZRQ00 IS NULL OR TZRQ00>TO_CHAR(SYSDATE,'YYYYMMDD'))";
            if (len != 0)
            {
                sql = sql + " and length(zlxmbh)= " + len;
            }
            if (fatherNumber != "")
            {
                sql = sql + " and zlxmbh like '" + EscapeSql(fatherNumber) + "%'";
            }
            if (!string.IsNullOrEmpty(zlxmjc))
            {
                // A contains match on zlxmjc. It is skipped for both null and empty, whereas
                // fatherNumber is skipped only for empty.
                sql = sql + "  and zlxmjc like '%" + EscapeSql(zlxmjc) + "%'";
            }
            sql += " order by zlxmbh";
            return GetListBySql(sql);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // For example, O'Brien becomes O''Brien, which Oracle reads back as the original text
            // inside a quoted literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
