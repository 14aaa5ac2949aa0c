/*
 * Reads predefined-item definitions from table BM_YDYSJ0 and turns them into values for documents.
 * Each definition row holds an ID, a name, a stored SQL text, a remark and a type. The lookup
 * methods either map those five columns onto PredefineSetting objects or return them as raw
 * DataTables. GetPredefineValue and GetPredefineValueNew first load one definition by ID, then run
 * its stored SQL with the caller's search ID bound in. GetPredefineAll builds a name/value list
 * for one inpatient and one user from a fixed series of queries, plus, when a system parameter
 * turns it on, the stored definitions of types 0, 1 and 2. All database work goes through the
 * static OracleDataAccess helper, and the class keeps no instance state between calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.OracleClient;
using Medical.Entity.Resident;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Common
{
    /// <summary>
    /// 与预定义相关的所有处理
    /// </summary>
    public class PredefineSettingHandler
    {

        /// <summary>
        /// 得到所有可用的预定义列表
        /// </summary>
        /// <returns></returns>
        public List<PredefineSetting> GetAllPredefineSetting()
        {
            // Sorting on LX0000 returns the definitions grouped by type, and the list keeps that
            // order.
            string strSqlGetAllPreDefine = "select ID0000, MC0000, SQL000,BZ0000,LX0000 from BM_YDYSJ0 ORDER BY LX0000 ASC";
            List<PredefineSetting> alPredefine = new List<PredefineSetting>();
            PredefineSetting setting = null;
            try
            {
                // The reader is cast to OracleDataReader so the Oracle-typed getters below can be
                // used. Column ordinals follow the select list: 0 is ID0000, 1 is MC0000, 2 is
                // SQL000, 3 is BZ0000 and 4 is LX0000.
                OracleDataReader oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(strSqlGetAllPreDefine));
                while (oraReader.Read())
                {
                    // A new object is created on every row, so each list entry is a separate
                    // instance even though the variable is reused.
                    setting = new PredefineSetting();

                    // ID0000 is read as an Oracle number and turned into text, so Id holds the
                    // number's string form.
                    setting.Id = oraReader.GetOracleNumber(0).ToString();
                    setting.Name = oraReader.GetOracleString(1).ToString();
                    setting.SqlString = oraReader.GetOracleString(2).ToString();
                    setting.Remark = oraReader.GetOracleString(3).ToString();
                    setting.PType = oraReader.GetOracleString(4).ToString();
                    // Rows are added in reader order, so the list keeps the LX0000 ascending
                    // order. If the table is empty, the method returns an empty list rather than
                    // null.
                    alPredefine.Add(setting);
                }
                // The reader is closed only after every row has been read.
                oraReader.Close();
            }
            catch (Exception ex)
            {
                // Any failure from the query or the reads reaches the caller. Nothing is logged
                // here.
                throw ex;
            }
            return alPredefine;
        }

        /// <summary>
        /// Runs the same query as GetAllPredefineSetting but returns the rows untouched. The table
        /// keeps the database column names ID0000, MC0000, SQL000, BZ0000 and LX0000, not the
        /// PredefineSetting property names.
        /// </summary>
        public DataTable GetAllPredefineDataSet()
        {
            string strSqlGetAllPreDefine = "select ID0000, MC0000, SQL000,BZ0000,LX0000 from BM_YDYSJ0 ORDER BY LX0000 ASC";           
            DataSet ds = new DataSet();
            try
            {
                // The empty DataSet created above is replaced by the one that ExecuteDataSet
                // returns.
                ds = OracleDataAccess.ExecuteDataSet(strSqlGetAllPreDefine); 

            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The single select produces one result set, which comes back as the first table. It
            // may have zero rows.
            return ds.Tables[0];
         }
        /// <summary>
        /// 根据传入的数据项返回数据项类型
        /// </summary>
        /// <param name="predefineId">传入的数据项名称</param>
        /// <returns>数据项类型</returns>
        public string GetPredefineTypeByID(string predefineId)
        {
            // Only the type column LX0000 is read for the one definition whose ID0000 matches.
            string strSqlGetAllPreDefine = "select LX0000 from BM_YDYSJ0 where ID0000 = :ID0000";

            // An empty ID returns an empty string without a database call. A null ID does not
            // match this test and goes on to the query.
            if (predefineId == "")
                return "";
            string pValue = "";
            try
            {
                DbParameter[] dbParameters = new DbParameter[1];
                // The parameter name has no colon and binds to the :ID0000 placeholder in the
                // statement.
                dbParameters[0] = new OracleParameter("ID0000", predefineId);

                OracleDataReader oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(strSqlGetAllPreDefine, dbParameters));
                // If several rows match, the last one read wins. If none match, pValue stays
                // empty, so an unknown ID looks the same as an empty one.
                while (oraReader.Read())
                {
                    pValue = oraReader.GetOracleString(0).ToString();
                }
                oraReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // An empty string means either no ID was given or no definition was found.
            return pValue;
        }

        /// <summary>
        /// 获得预定义SQL根据项目名称
        /// </summary>
        /// <param name="predefineName">项目名称</param>
        /// <returns>返回Sql串</returns>
        public PredefineSetting GetPredefineByName(string predefineName)
        {
            // Looks the definition up by its name MC0000 instead of by ID, and returns all five
            // columns.
            string sql = "SELECT ID0000, MC0000, SQL000,BZ0000,LX0000 FROM BM_YDYSJ0 WHERE MC0000=:MC0000";
            PredefineSetting setting = null;
            try
            {
                DbParameter[] dbParameters = new DbParameter[1];
                // Unlike the other lookups, this parameter name includes the colon prefix. It
                // supplies the single :MC0000 placeholder.
                dbParameters[0] = new OracleParameter(":MC0000", predefineName);

                OracleDataReader oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(sql, dbParameters));
                // If names repeat, the last matching row overwrites the earlier ones. With no
                // match, setting stays null.
                while (oraReader.Read())
                {
                    setting = new PredefineSetting();
                    setting.Id = oraReader.GetOracleNumber(0).ToString();
                    setting.Name = oraReader.GetOracleString(1).ToString();
                    setting.SqlString = oraReader.GetOracleString(2).ToString();
                    setting.Remark = oraReader.GetOracleString(3).ToString();
                    setting.PType = oraReader.GetOracleString(4).ToString();
                }
                oraReader.Close();

            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The result is null when no row has this name, so callers must check it before use.
            return setting;

        }

        /// <summary>
        /// 依照ID获得预定义SQL
        /// </summary>
        /// <param name="id">预定义ID</param>
        /// <returns></returns>
        public static PredefineSetting GetPredefineById(int id)
        {
            // Same column mapping as GetPredefineByName, keyed on ID0000. This method is static,
            // so it can be called without a PredefineSetting Handler instance.
            string sql = "SELECT ID0000, MC0000, SQL000,BZ0000,LX0000 FROM BM_YDYSJ0 WHERE ID0000=:ID0000";
            PredefineSetting setting = null;
            try
            {
                DbParameter[] dbParameters = new DbParameter[1];
                // The int id is bound directly to the numeric ID0000 placeholder.
                dbParameters[0] = new OracleParameter("ID0000", id);

                OracleDataReader oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(sql, dbParameters));
                while (oraReader.Read())
                {
                    setting = new PredefineSetting();
                    setting.Id = oraReader.GetOracleNumber(0).ToString();
                    setting.Name = oraReader.GetOracleString(1).ToString();
                    setting.SqlString = oraReader.GetOracleString(2).ToString();
                    setting.Remark = oraReader.GetOracleString(3).ToString();
                    setting.PType = oraReader.GetOracleString(4).ToString();
                }
                oraReader.Close();

            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The result is null when no definition has this ID.
            return setting;

        }

        /// <summary>
        /// 根据传入的数据项和住院号返回数据项值
        /// </summary>
        /// <param name="predefineId">传入的数据项名称</param>
        /// <param name="searchId">输入的ID</param>
        /// <returns>数据项值</returns>
        public string GetPredefineValue(string predefineId, string searchId)
        {
            // pValue starts empty, so a stored query that returns no rows yields an empty string.
            string pValue = "";
            string strSqlGetAllPreDefine = "select ID0000, MC0000, SQL000,BZ0000,LX0000 from BM_YDYSJ0 where ID0000 = :ID0000";

            // An empty ID returns an empty string before either query runs.
            if (predefineId == "")
                return "";
            PredefineSetting preDefinevalue = null;
            OracleDataReader oraReader;
            try
            {
                DbParameter[] dbParameters = new DbParameter[1];
                dbParameters[0] = new OracleParameter("ID0000", predefineId);

                // First phase: load the definition row, whose SQL000 text is the query to run in
                // the second phase.
                oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(strSqlGetAllPreDefine, dbParameters));
                while (oraReader.Read())
                {
                    preDefinevalue = new PredefineSetting();

                    preDefinevalue.Id = oraReader.GetOracleNumber(0).ToString();
                    preDefinevalue.Name = oraReader.GetOracleString(1).ToString();
                    preDefinevalue.SqlString = oraReader.GetOracleString(2).ToString();
                    // BZ0000 is the only column checked for DBNull here. A null remark becomes an
                    // empty string.
                    if (oraReader.IsDBNull(3))
                    {
                        preDefinevalue.Remark = "";
                    }
                    else
                    {
                        preDefinevalue.Remark = oraReader.GetOracleString(3).ToString();
                    }
                    preDefinevalue.PType = oraReader.GetOracleString(4).ToString();

                }
                oraReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // A missing definition returns the fixed marker text, not an empty string. Callers can
            // therefore tell "no such item" apart from "item found but its query gave nothing".
            if (preDefinevalue == null)
                return "未定义";
            string strSqlGetPreDefineValue = preDefinevalue.SqlString;
            DbParameter[] valueParameters = null;
            // The position of the first colon decides whether the stored SQL takes a bind value. A
            // result of 0 or -1 means no placeholder is handled, and the SQL runs as stored.
            int index = strSqlGetPreDefineValue.IndexOf(':');
            if (index > 0)
            {
                // If the upper-cased SQL contains :ZYID00, the text is kept whole and searchId is
                // bound to ZYID00. Clauses after the placeholder survive in this case.
                if (strSqlGetPreDefineValue.ToUpper().IndexOf(":ZYID00") > 0)
                {
                    valueParameters = new DbParameter[] { new OracleParameter("ZYID00", searchId) };
                }
                else
                {
                    // Any other placeholder is replaced by cutting the text at the first colon and
                    // appending :SEARCHID. For example, "select XM0000 from T where ZYH000=:ABC"
                    // becomes "select XM0000 from T where ZYH000=:SEARCHID". Anything written
                    // after the original placeholder is dropped, so such SQL must end with its
                    // only placeholder.
                    strSqlGetPreDefineValue = strSqlGetPreDefineValue.Remove(index);
                    strSqlGetPreDefineValue = strSqlGetPreDefineValue + ":SEARCHID";
                    valueParameters = new DbParameter[] { new OracleParameter("SEARCHID", searchId) };
                }
            }
            try
            {
                // Without a placeholder, the stored SQL runs with no parameters.
                if (valueParameters == null)
                {
                    oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(strSqlGetPreDefineValue));
                }
                else
                {
                    oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(strSqlGetPreDefineValue, valueParameters));
                }
                // Second phase: only column 0 is read. When several rows come back, the last row's
                // value is kept.
                while (oraReader.Read())
                {
                    if (oraReader.IsDBNull(0))
                    {
                        pValue = "";
                    }
                    else
                    {
                        // GetOracleValue gives the provider's typed value, and ToString turns any
                        // column type into text.
                        pValue = oraReader.GetOracleValue(0).ToString();
                    }
                }
                oraReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
            // Surrounding whitespace is trimmed from the final value.
            return pValue.Trim();
        }


        /// <summary>
        /// Returns every definition of one LX0000 type as a raw table. Unlike the full listing, no
        /// ORDER BY is applied.
        /// </summary>
        public DataTable GetPredefineByLX(string type)
        {
            string strSqlGetAllPreDefine = "select ID0000, MC0000, SQL000,BZ0000,LX0000 from BM_YDYSJ0 WHERE LX0000=:LX0000";

            DataSet ds = new DataSet();
            try
            {
                // The single named parameter fills the :LX0000 placeholder.
                OracleParameter[] parms = { new OracleParameter("LX0000", type) };
                ds = OracleDataAccess.ExecuteDataSet(strSqlGetAllPreDefine, parms);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ds.Tables[0];
        }


        /// <summary>
        /// 根据复杂预定义项目名称,执行检索,得到预定义数据
        /// </summary>
        /// <param name="pzmc00">预定义名称</param>
        /// <returns></returns>
        public DataTable GetFzSrFByPZMC00(string pzmc00)
        {
            // Each row pairs one field name ZDMC00 from BM_FZSRF1 with the table name BMC000 and
            // the condition TJYU00 from the matching BM_FZSRF0 header. Only fields with ZDLX00 '0'
            // are kept, in XSXH00 display order.
            string sql = "select A.ZDMC00,B.BMC000,B.TJYU00 from BM_FZSRF1 A,BM_FZSRF0 B where A.PZID00=B.PZID00 and B.PZMC00 = :PZMC00 and A.ZDLX00 = '0'  order by A.XSXH00";
            OracleParameter[] parms = { new OracleParameter("PZMC00", pzmc00) };

            // This lookup has no try/catch, so database errors reach the caller directly.
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql, parms).Tables[0];

            // When no fields are configured for this name, an empty table with no columns is
            // returned and no second query runs.
            if (dt.Rows.Count <= 0)
            {
                return new DataTable();
            }

            //拼写检索语句
            string strName = "select ";
            // Field names are trimmed and joined with commas in display order. For example, fields
            // A and B give "select A,B,".
            foreach (DataRow dr in dt.Rows)
            {
                strName += dr["ZDMC00"].ToString().Trim() + ",";
            }
            // Dropping the last character removes the trailing comma, so "select A,B," becomes
            // "select A,B". The loop above adds at least one name, so there is always a comma to
            // drop.
            strName = strName.Substring(0, strName.Length - 1);

            //拼写检索From段
            strName = strName + " from " + dt.Rows[0]["BMC000"].ToString();

            //拼写检索Where段
            strName = strName + " where " + dt.Rows[0]["TJYU00"].ToString();
            // The table name and condition come from the first row and are inserted as literal
            // text. TJYU00 must therefore hold a complete condition. With table T and condition
            // X=1, the statement run is "select A,B from T where X=1".
            return OracleDataAccess.ExecuteDataSet(strName).Tables[0];
        }


        public DataTable GetFzSrF()
        {
            // Lists the header rows of the composite definitions in XSXH00 order, without their
            // field details.
            string strSqlGetAllPreDefine = "select PZID00,PZMC00,PZBZ00 from BM_FZSRF0 order by XSXH00";

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(strSqlGetAllPreDefine);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ds.Tables[0];
        }

        /// <summary>
        /// 获得常用自定义值
        /// </summary>
        /// <returns></returns>
        public List<NameValueEntity> GetPredefineAll(string hospitalID, string userID, string sBlxz00, int brid)
        {
            // Entries are added section by section in the order below. Only the last section
            // checks for duplicate names, so the fixed sections can repeat a name, for example one
            // vital sign per reading.
            List<NameValueEntity> enList = new List<NameValueEntity>();
            try
            {
                #region 病人信息
                // The view is read once for the admission ID. Only part of the selected columns is
                // copied into the list below.
                string sql0 = @"SELECT ZYID00,BRSZSF,BRSZS0,XM0000,XB0000,NL0000,ZYH000,RYCWH0, BRZJBH,RYSJ00,CYSJ00,CSD000,
                BRJTDZ,TYDWMC,BRMZ00,BRHYZK,BRZY00,BMMC00,BRBQ00,MRN000,BRDH00,RYZD00,XX0000,GHH000, CYRQN0,CYRQY0,
                CYRQR0,CYSJSF,RYRQN0,RYRQY0,RYRQR0,RYSJSF,ZYDS00,CSSF00,CSXS00,GZDW00,JTDZ00, ZY0000,BRNLD0,HLYZ00,LZYSYZ,
                KSYPMC,KSYPGG,KSYPYF,KSYPSL,BLSSSJ,KSYPTS,YBKH00,CSRQ00,RYNL00
                FROM VW_ZS_BRYDY0 WHERE ZYID00=:ZYID00";
                // This parameter array for :ZYID00 is reused by the height/weight, history-time,
                // surgery and vital-sign queries.
                OracleParameter[] parms = { new OracleParameter("ZYID00", hospitalID) };
                DataSet ds0 = OracleDataAccess.ExecuteDataSet(sql0, parms);
                // If the patient row is missing, none of the patient entries are added. They are
                // not added as empty values.
                if (ds0.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds0.Tables[0].Rows[0];
                    // Values are passed as the raw column objects, not converted to text, so their
                    // type depends on the view's columns.
                    enList.Add(new NameValueEntity("省", row["CSSF00"]));
                    enList.Add(new NameValueEntity("县（市）", row["CSXS00"]));
                    enList.Add(new NameValueEntity("病人姓名", row["XM0000"]));
                    enList.Add(new NameValueEntity("病人性别", row["XB0000"]));
                    enList.Add(new NameValueEntity("病人年龄", row["NL0000"]));
                    enList.Add(new NameValueEntity("病人住院号", row["ZYH000"]));
                    enList.Add(new NameValueEntity("病人床号", row["RYCWH0"]));
                    enList.Add(new NameValueEntity("病人出生地", row["CSD000"]));
                    enList.Add(new NameValueEntity("病人常住地址", row["JTDZ00"]));
                    enList.Add(new NameValueEntity("病人单位", row["GZDW00"]));
                    enList.Add(new NameValueEntity("病人民族", row["BRMZ00"]));
                    enList.Add(new NameValueEntity("病人婚况", row["BRHYZK"]));
                    enList.Add(new NameValueEntity("病人职业", row["ZY0000"]));
                    enList.Add(new NameValueEntity("病人科别", row["BMMC00"]));
                    enList.Add(new NameValueEntity("病人病区", row["BRBQ00"]));
                    enList.Add(new NameValueEntity("病人出院时间", row["CYSJ00"]));
                    enList.Add(new NameValueEntity("病人病案号", row["MRN000"]));
                    enList.Add(new NameValueEntity("病人联系电话", row["BRDH00"]));
                    enList.Add(new NameValueEntity("病人目前诊断", row["RYZD00"]));
                    enList.Add(new NameValueEntity("病人血型", row["XX0000"]));
                    enList.Add(new NameValueEntity("病人门诊号", row["GHH000"]));
                    enList.Add(new NameValueEntity("出院登记日期(年)", row["CYRQN0"]));
                    enList.Add(new NameValueEntity("出院登记日期(月)", row["CYRQY0"]));
                    enList.Add(new NameValueEntity("出院登记日期(日)", row["CYRQR0"]));
                    enList.Add(new NameValueEntity("出院登记日期(时分)", row["CYSJSF"]));
                    enList.Add(new NameValueEntity("住院天数", row["ZYDS00"]));
                    enList.Add(new NameValueEntity("病人证件编号", row["BRZJBH"]));
                    enList.Add(new NameValueEntity("病人年龄段", row["BRNLD0"]));
                    enList.Add(new NameValueEntity("护理医嘱", row["HLYZ00"]));
                    enList.Add(new NameValueEntity("流质饮食医嘱", row["LZYSYZ"]));
                    enList.Add(new NameValueEntity("三类抗生素药品名称", row["KSYPMC"]));
                    enList.Add(new NameValueEntity("三类抗生素药品规格", row["KSYPGG"]));
                    enList.Add(new NameValueEntity("三类抗生素药品用法", row["KSYPYF"]));
                    enList.Add(new NameValueEntity("三类抗生素药品数量", row["KSYPSL"]));
                    enList.Add(new NameValueEntity("病人手术日期", row["BLSSSJ"]));
                    enList.Add(new NameValueEntity("三类抗生素药品天数", row["KSYPTS"]));
                    enList.Add(new NameValueEntity("医保卡号", row["YBKH00"]));
                    enList.Add(new NameValueEntity("病人出生日期", row["CSRQ00"]));
                    enList.Add(new NameValueEntity("病人入院年龄", row["RYNL00"]));
                }
                #endregion

                #region 体重身高
                // Readings are requested in ascending entry date and time order. The label filter
                // limits them to height and weight.
                DataTable dt1 = OracleDataAccess.ExecuteDataSet("select b.tzlbmc, a.tznr00 from bq_brtzxx a ,bq_tzlb00 b where a.tzlbid=b.tzlbid and  zyid00=:ZYID00 and b.tzlbmc in('身高','体重') order by lrrq00,lrsj00", parms).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    // DataTable.Select filters the loaded rows by label, and the first match for
                    // each label is used. If a label has no reading, its entry is left out.
                    DataRow[] rows1 = dt1.Select("tzlbmc='身高'");
                    DataRow[] rows2 = dt1.Select("tzlbmc='体重'");
                    if (rows1.Length > 0)
                        enList.Add(new NameValueEntity("身高", rows1[0]["tznr00"]));
                    if (rows2.Length > 0)
                        enList.Add(new NameValueEntity("体重", rows2[0]["tznr00"]));
                }
                #endregion

                #region 医师信息
                // Both joins repeat the YGBH00 condition, and the one named parameter supplies
                // both. The inner join means a user with no department row gets no doctor entries.
                // The left join keeps the row with a null YSLBMC when the user has no category
                // match.
                string sql1 = @"SELECT YSLBMC,BMMC00,ZWXM00  
                                 FROM BM_YGBM00 A 
                                INNER JOIN BM_BMBM00 C ON A.BMBH00=C.BMBH00 AND YGBH00=:YGBH00
                                LEFT JOIN BM_YSLB00 B ON A.YSLB00=B.YSLB00 AND YGBH00=:YGBH00";
                OracleParameter[] parms1 = { new OracleParameter("YGBH00", userID) };
                DataSet ds1 = OracleDataAccess.ExecuteDataSet(sql1, parms1);
                if (ds1.Tables[0].Rows.Count > 0)
                {
                    DataRow row1 = ds1.Tables[0].Rows[0];
                    // The xt_xtcs00 row named ZS_BLSXSQM controls which name the doctor-name entry
                    // shows. VALUE0 switches it on and FLAG00 picks the format.
                    string signsql = "select VALUE0,FLAG00 from xt_xtcs00 where name00='ZS_BLSXSQM'";
                    DataTable signdt = OracleDataAccess.ExecuteDataSet(signsql).Tables[0];
                    // If that parameter row is missing, the user's own name is used.
                    if (signdt == null || signdt.Rows.Count == 0)
                    {
                        enList.Add(new NameValueEntity("医师姓名", row1["ZWXM00"]));
                    }
                    else
                    {
                        // This case applies when the login user type is "1" or "2", VALUE0 trimmed
                        // and upper-cased is "Y", and FLAG00 is "2". The value is then the own
                        // name, a slash, and SubDoctorName, so names A and B give "A/B". A DBNull
                        // VALUE0 passes the null test, but its text is empty, so it falls through
                        // to the plain name.
                        if ((SystemUtil.loginUserType == "1" || SystemUtil.loginUserType == "2") && signdt.Rows[0]["VALUE0"] != null && signdt.Rows[0]["VALUE0"].ToString().Trim().ToUpper() == "Y" && signdt.Rows[0]["FLAG00"] != null && signdt.Rows[0]["FLAG00"].ToString() == "2")
                        {
                            enList.Add(new NameValueEntity("医师姓名", row1["ZWXM00"] + "/" + SystemUtil.SubDoctorName));
                        }
                        //设置显示代签名医师，只显示代签名
                        else if ((SystemUtil.loginUserType == "1" || SystemUtil.loginUserType == "2") && signdt.Rows[0]["VALUE0"] != null && signdt.Rows[0]["VALUE0"].ToString().Trim().ToUpper() == "Y" && signdt.Rows[0]["FLAG00"] != null && signdt.Rows[0]["FLAG00"].ToString() == "1")
                        {
                            // This case has the same conditions except FLAG00 is "1". Only
                            // SubDoctorName is shown.
                            enList.Add(new NameValueEntity("医师姓名", SystemUtil.SubDoctorName));
                        }
                        else
                        {
                            enList.Add(new NameValueEntity("医师姓名", row1["ZWXM00"]));
                        }
                    }
                    // The department and title entries follow the name whenever the user row
                    // exists, whichever name format was chosen.
                    enList.Add(new NameValueEntity("医师科室", row1["BMMC00"]));
                    enList.Add(new NameValueEntity("医师职称", row1["YSLBMC"]));
                }
                #region 上级医师
                // Lists everyone in the user's department whose category code is one of the listed
                // values. Each entry is their name joined to the category name. The user can
                // appear too if their own code is listed. An unknown user yields no rows.
                DataSet ds2 = OracleDataAccess.ExecuteDataSet(@"select t.zwxm00 || a.yslbmc from BM_YGBM00 t, BM_YSLB00 a,BM_YGBM00 b where t.yslb00 = a.yslb00 and t.yslb00 in ('3', '4', '5', '7', '8', '9') and t.bmbh00 = b.bmbh00 and b.ygbh00 = :YGBH00", parms1);
                if (ds2.Tables[0].Rows.Count > 0)
                {
                    string names = "";
                    // Names are joined with '&'. Rows P and Q give "P&Q&", and the last character
                    // is then cut to give "P&Q".
                    foreach (DataRow dr in ds2.Tables[0].Rows)
                    {
                        names += dr[0].ToString() + "&";
                    }
                    enList.Add(new NameValueEntity("上级医师", names.Substring(0, names.Length - 1)));
                }
                #endregion
                #endregion

                #region 系统时间
                // The date parts come from SYSDATE, so they reflect the database server's clock,
                // not the client's. Year is four digits, month and day are two digits, and the
                // time is 24-hour "HH:MI".
                string sdttime = "SELECT TO_CHAR(SYSDATE,'YYYY') DQRQN0,TO_CHAR(SYSDATE,'MM') DQRQY0,TO_CHAR(SYSDATE,'DD') DQRQR0,TO_CHAR(SYSDATE,'HH24:MI') DQRQS0 FROM DUAL";
                DataSet ds23 = OracleDataAccess.ExecuteDataSet(sdttime);
                if (ds23.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds23.Tables[0].Rows[0];
                    enList.Add(new NameValueEntity("当前日期(年)", row["DQRQN0"]));
                    enList.Add(new NameValueEntity("当前日期(月)", row["DQRQY0"]));
                    enList.Add(new NameValueEntity("当前日期(日)", row["DQRQR0"]));
                    enList.Add(new NameValueEntity("当前日期(时分)", row["DQRQS0"]));
                }
                #endregion

                #region 入院时间
                // The admission text drops leading zeros in month, day, hour and minute through
                // decode. A month "05" becomes "5" and "12" stays "12". The hour and minute come
                // from RYSJ00 characters 1-2 and 4-5, so "08:05" becomes 8时5分. The separate year,
                // month and day columns keep their zeros. The death time SWRQ00/SWSJ00 is built
                // the same way, and rows whose ryrq00 equals the literal in the filter are
                // excluded.
                string rysj = @"SELECT SUBSTRB(RYRQ00,1,4)||'年'||decode(substr(RYRQ00,5,1),'0',substr(RYRQ00,6,1),substr(RYRQ00,5,2))||'月'
                ||decode(substr(RYRQ00,7,1),'0',substr(RYRQ00,8,1),substr(RYRQ00,7,2))||'日'
                ||decode(substr(RYSJ00,1,1),'0',substr(RYSJ00,2,1),substr(RYSJ00,1,2))||'时'
                ||decode(substr(RYSJ00,4,1),'0',substr(RYSJ00,5,1),substr(RYSJ00,4,2))||'分' RYRQ00,
                SUBSTRB(RYRQ00,1,4) RYRQN0,SUBSTRB(RYRQ00,5,2) RYRQY0,SUBSTRB(RYRQ00,7,2) RYRQR0,substrb(RYSJ00,1,5) RYSJSF      ,
                SUBSTRB(SWRQ00,1,4)||'年'||decode(SUBSTRB(SWRQ00,5,1),'0',SUBSTRB(SWRQ00,6,1),SUBSTRB(SWRQ00,5,2))||'月'||decode(SUBSTRB(SWRQ00,7,1),'0',SUBSTRB(SWRQ00,8,1),SUBSTRB(SWRQ00,7,2))||'日'||decode(SUBSTRB(SWSJ00,1,1),'0',SUBSTRB(SWSJ00,2,1),SUBSTRB(SWSJ00,1,2))||'时'||decode(SUBSTRB(SWSJ00,4,1),'0',SUBSTRB(SWSJ00,5,1),SUBSTRB(SWSJ00,4,2))||'分' swrqsj               
                FROM ZS_BLXX01 WHERE ZYID00=:ZYID00 and ryrq00<>'20991231'";
                // This second :ZYID00 array is reused by the solar-term, discharge-medication and
                // diagnosis queries.
                OracleParameter[] para20 = { new OracleParameter("ZYID00", hospitalID) };
                DataSet ds20 = OracleDataAccess.ExecuteDataSet(rysj, para20);

                if (ds20.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds20.Tables[0].Rows[0];
                    enList.Add(new NameValueEntity("病人入院时间", row["RYRQ00"]));
                    enList.Add(new NameValueEntity("病人入院时间(年)", row["RYRQN0"]));
                    enList.Add(new NameValueEntity("病人入院时间(月)", row["RYRQY0"]));
                    enList.Add(new NameValueEntity("病人入院时间(日)", row["RYRQR0"]));
                    enList.Add(new NameValueEntity("病人入院时间(时分)", row["RYSJSF"]));
                    // The column is read as SWRQSJ although the alias is written in lower case.
                    // Oracle upper-cases unquoted aliases, and DataRow name lookup also ignores
                    // case.
                    enList.Add(new NameValueEntity("病人死亡时间", row["SWRQSJ"]));

                }

                #endregion
                #region 医院名
                string sql = "select YYQC00 from XT_YYXX00";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);

                // Only the first row of XT_YYXX00 is used for the hospital name.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    enList.Add(new NameValueEntity("病人医院名称", row["YYQC00"]));
                }

                #endregion

                #region 24节气
                // An admission record, or any kind starting with the nursing-document code, gets
                // the solar-term entry. A discharge record instead gets the discharge-medication
                // entries. A null sBlxz00 fails the first comparison, throws at StartsWith, and
                // goes to the outer handler.
                if (sBlxz00 == MedicalRecordItemCode.入院记录 || sBlxz00.StartsWith(MedicalRecordItemCode.护理文书))
                {
                    // Finds the solar term whose KSRQ00 to JSRQ00 range contains the patient's
                    // admission date RYRQ00 in ZY_BRXXB0.
                    string sqljq = @"select b.JQMC00 from ZY_BRXXB0 a, ZS_JQSJ00 b where b.KSRQ00 <= a.RYRQ00 and b.JSRQ00>= a.RYRQ00 and  a.ZYID00=:ZYID00";

                    DataSet dsjq = OracleDataAccess.ExecuteDataSet(sqljq, para20);

                    if (dsjq.Tables[0].Rows.Count > 0)
                    {
                        DataRow row = dsjq.Tables[0].Rows[0];
                        enList.Add(new NameValueEntity("24节气", row["JQMC00"]));
                    }

                }
                //事假病历出院带药
                else if (sBlxz00 == MedicalRecordItemCode.出院记录)
                {
                    // The text comes from the stored function SF_ZS_GETCYJLCYDY under the alias
                    // aa.
                    string sqlcydy1 = @"select SF_ZS_GETCYJLCYDY(zyid00) aa from zy_brxxb0 where ZYID00=:ZYID00 ";
                    DataSet dscydy = OracleDataAccess.ExecuteDataSet(sqlcydy1, para20);
                    if (dscydy.Tables[0].Rows.Count > 0)
                    {
                        DataRow row = dscydy.Tables[0].Rows[0];
                        enList.Add(new NameValueEntity("出院带药", row["aa"]));
                    }
                    //带药天数
                    string sqlcydyts = "select max(a.zqs000) CYDYTS from bq_ypyz00 a,bq_ypyzmx b where a.yzid00=b.yzid00 and b.yzcllb ='出院带药' and a.ZYID00=:ZYID00";
                    DataSet dscydyts = OracleDataAccess.ExecuteDataSet(sqlcydyts, para20);
                    if (dscydyts.Tables[0].Rows.Count > 0)
                    {
                        DataRow row = dscydyts.Tables[0].Rows[0];
                        enList.Add(new NameValueEntity("出院带药天数", row["CYDYTS"]));
                    }

                    // GetSystemParameter defaults to "N", so the exam-number entries appear only
                    // when ZS_CYXJZDCSJCDH is set to "Y".
                    if (SystemUtil.GetSystemParameter("ZS_CYXJZDCSJCDH", "N") == "Y")
                    {
                        //影像检查号
                        string sqlcydyts1 = @"select nvl(max(trim(decode(b.jclbid,(select jclbid from BM_JCLB00 d where JCLBMC  like '%磁共振'  and d.jclbid=b.jclbid and rownum <= 1  ),c.pat_local_id,''))),'-') MRJCH0,
  nvl(max(trim(decode(b.jclbid,(select jclbid from BM_JCLB00 d where JCLBMC like '%放射' and d.jclbid=b.jclbid  and rownum <= 1 ),c.pat_local_id,''))),'-') FSJCH0,
  nvl(max(trim(decode(b.jclbid,(select jclbid from BM_JCLB00 d where JCLBMC like '%CT'  and d.jclbid=b.jclbid  and rownum <= 1),c.pat_local_id,''))),'-') CTJCH0,
  nvl(max(trim(decode(b.jclbid,(select jclbid from BM_JCLB00 d where JCLBMC like '%超声' and d.jclbid=b.jclbid and rownum <= 1),c.pat_local_id,''))),'-') CSJCH0,
  nvl(max(trim(decode(b.jclbid,(select jclbid from BM_JCLB00 d where JCLBMC like '%病理'  and d.jclbid=b.jclbid and rownum <= 1),c.pat_local_id,''))),'-') BLJCH0
                                         from yj_yw0000 a,bm_zlzd00 b,VW_EXAMS c where a.zlxmid = b.zlxmid and a.zyghid = :ZYID00
                                        and to_char(a.yjdjh0)=c.apply_no and (c.exam_status='60' or c.exam_status='70')  and a.mzzybz='1' ";
                        // For each of five category-name suffixes, decode keeps pat_local_id only
                        // for rows whose jclbid belongs to that category. MAX then picks one
                        // value, and nvl turns "none" into '-'. Only exams with status '60' or
                        // '70' and mzzybz '1' count. The query is an aggregate, so it always
                        // returns one row.
                        DataSet dscydyts1 = OracleDataAccess.ExecuteDataSet(sqlcydyts1, para20);
                        if (dscydyts1.Tables[0].Rows.Count > 0)
                        {
                            DataRow row = dscydyts1.Tables[0].Rows[0];
                            enList.Add(new NameValueEntity("MR检查号", row["MRJCH0"]));
                            enList.Add(new NameValueEntity("放射检查号", row["FSJCH0"]));
                            enList.Add(new NameValueEntity("CT检查号", row["CTJCH0"]));
                            enList.Add(new NameValueEntity("超声检查号", row["CSJCH0"]));
                            enList.Add(new NameValueEntity("病理检查号", row["BLJCH0"]));
                        }
                    }
                }
                #endregion

                #region 病史采集时间
                // Adding 5/1440 of a day moves the admission time forward by five minutes, so an
                // admission at 08:30 gives 08时35分. Unlike the admission text, this output keeps
                // leading zeros, because plain substrb is used without decode.
                DataSet ds01 = OracleDataAccess.ExecuteDataSet(@"select substrb(ryrqsj, 1, 4) || '年' || substrb(ryrqsj, 5, 2) || '月' || substrb(ryrqsj, 7, 2) || '日' || substrb(ryrqsj, 9, 2) || '时'|| substrb(ryrqsj, 11, 2) ||'分' rysj00 from   (select t.* ,to_char(to_date(t.ryrq00||' '|| t.rysj00,'YYYY-MM-DD HH24 MI SS')+5/1440,'YYYYMMDDHH24MISS') ryrqsj  from ZS_BLXX01 t) a  where ZYID00 = :ZYID00", parms);
                if (ds01.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds01.Tables[0].Rows[0];
                    enList.Add(new NameValueEntity("病史采集时间", row[0].ToString()));
                }
                #endregion

                #region 疾病诊断

                // Each set becomes one entry, with every diagnosis name followed by a newline, so
                // the value ends in "\n". Code '4' feeds the first entry, and codes 'e' and 'f'
                // feed the second.
                DataSet ds02 = OracleDataAccess.ExecuteDataSet(@"select zdmc00 from BQ_BRZDXX  where zyid00=:ZYID00  and zdlb00='4'", para20);
                DataSet ds03 = OracleDataAccess.ExecuteDataSet(@"select zdmc00 from BQ_BRZDXX  where zyid00=:ZYID00 and zdlb00 in ('e','f')", para20);
                if (ds02.Tables[0].Rows.Count > 0)
                {
                    string zd = "";
                    foreach (DataRow row in ds02.Tables[0].Rows)
                    {
                        zd = zd + row["zdmc00"].ToString() + "\n";
                    }
                    enList.Add(new NameValueEntity("出院西医补充诊断", zd));
                }
                if (ds03.Tables[0].Rows.Count > 0)
                {
                    string zd = "";
                    foreach (DataRow row in ds03.Tables[0].Rows)
                    {
                        zd = zd + row["zdmc00"].ToString() + "\n";
                    }
                    enList.Add(new NameValueEntity("出院中医补充诊断", zd));
                }
                #endregion

                #region 手术信息
                // Only surgeries with status '2' or '4' are read, newest SSQSRQ first. Only the
                // first row, the latest, is used.
                string strOperSql = @" select * from VW_SS_YW0000_DZBL a  where  a.zyghid=:ZYID00 and a.SSZT00 in('2','4') order by ssqsrq desc";
                DataSet dsOper = OracleDataAccess.ExecuteDataSet(strOperSql, parms);
                if (dsOper.Tables[0].Rows.Count > 0)
                {
                    // Any failure inside this block ends the surgery section silently, such as a
                    // missing column or a time that does not match the format. Entries added
                    // before the failure remain in the list.
                    try
                    {
                        var drOper = dsOper.Tables[0].Rows[0];
                        enList.Add(new NameValueEntity("手术名称", drOper["SSSSMC"].ToString()));
                        enList.Add(new NameValueEntity("术中诊断", drOper["SHZD00"].ToString()));
                        enList.Add(new NameValueEntity("手术人员", drOper["SSYSXM"].ToString() + ";" + drOper["SSZSXM"].ToString()));
                        enList.Add(new NameValueEntity("麻醉人员", drOper["MZYSXM"].ToString()));
                        enList.Add(new NameValueEntity("麻醉方法", drOper["MZMC00"].ToString()));
                        // The start time is parsed only when SSQSRQ is neither empty nor the fixed
                        // literal. The end time is checked only inside this branch.
                        if (drOper["SSQSRQ"].ToString() != "" && drOper["SSQSRQ"].ToString() != "20991231")
                        {
                            string ostarttime = drOper["SSQSRQ"].ToString() + " " + drOper["SSQSSJ"].ToString();
                            // The date and time are joined with a space and parsed exactly as
                            // "yyyyMMdd HH:mm:ss", with extra whitespace allowed. The result is
                            // rewritten as "yyyy-MM-dd HH:mm:ss".
                            DateTime starttime1 = DateTime.ParseExact(ostarttime, "yyyyMMdd HH:mm:ss", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                            enList.Add(new NameValueEntity("手术开始时间", starttime1.ToString("yyyy-MM-dd HH:mm:ss")));
                            if (drOper["SSJSRQ"].ToString() != "" && drOper["SSJSRQ"].ToString() != "20991231")
                            {
                                string oendtime = drOper["SSJSRQ"].ToString() + " " + drOper["SSJSSJ"].ToString();
                                DateTime endtime1 = DateTime.ParseExact(oendtime, "yyyyMMdd HH:mm:ss", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                                enList.Add(new NameValueEntity("手术结束时间", endtime1.ToString("yyyy-MM-dd HH:mm:ss")));
                            }
                        }
                        // The pre-surgery diagnosis entry is added after the time entries, so a
                        // failed time parse also leaves it out.
                        enList.Add(new NameValueEntity("麻醉术前诊断", drOper["FZDMC0"].ToString()));
                    }
                    catch { }
                }
                #endregion

                #region 病人生命体征_体温、脉搏、呼吸、血压
                // Sorting on the joined date and time text puts the newest readings first. Only
                // rows with hldlb0 '0' and the four listed labels come back.
                string lifeSql = @" select tzlbmc,TZNR00  from bq_brtzxx a, bq_tzlb00 b where a.tzlbid = b.tzlbid  and hldlb0 = '0'   and zyid00 = :ZYID00  and tzlbmc in ('体温','脉搏','呼吸','血压') order by lrrq00 || lrsj00 desc";
                DataSet dsLife = OracleDataAccess.ExecuteDataSet(lifeSql, parms);
                if (dsLife.Tables[0].Rows.Count > 0)
                {
                    // Every reading adds its own entry, so a patient with three temperature
                    // readings gets three temperature entries, newest first.
                    foreach (DataRow dr in dsLife.Tables[0].Rows)
                    {
                        // Convert.ToString turns a DBNull label into an empty string, which lands
                        // in the default branch and is ignored.
                        switch (Convert.ToString(dr["tzlbmc"]))
                        {
                            case "体温":
                                enList.Add(new NameValueEntity("病人体温", dr["TZNR00"].ToString()));
                                break;
                            case "呼吸":
                                enList.Add(new NameValueEntity("病人呼吸", dr["TZNR00"].ToString()));
                                break;
                            case "脉搏":
                                enList.Add(new NameValueEntity("病人脉搏", dr["TZNR00"].ToString()));
                                break;
                            case "血压":
                                enList.Add(new NameValueEntity("病人血压", dr["TZNR00"].ToString()));
                                break;
                            default:
                                break;
                        }
                    }
                }
                #endregion

                #region 患者联系电话
                // The phone number comes from the patient master BM_BRXXB0, reached through BRID00
                // of the admission row.
                string sqlBrlxdhSql = @"select BRLXDH from BM_BRXXB0 b,ZY_BRXXB0 z where b.brid00=z.brid00 and z.zyid00=:ZYID00";
                OracleParameter[] parmsBrlxdh = { new OracleParameter("ZYID00", hospitalID) };
                DataSet dsBrlxdh = OracleDataAccess.ExecuteDataSet(sqlBrlxdhSql, parmsBrlxdh);
                if (dsBrlxdh.Tables[0].Rows.Count > 0)
                {
                    DataRow row = dsBrlxdh.Tables[0].Rows[0];
                    enList.Add(new NameValueEntity("患者联系电话", row["BRLXDH"]));
                }
                #endregion

                #region 危急值
                // All nl0000 values for the admission are joined with no separator, in the order
                // the view returns them.
                string sqlWjzSql = @"select * from vw_zs_yclwjz_zydzbl where zyghid=:ZYID00";
                OracleParameter[] parmsWjz = { new OracleParameter("ZYID00", hospitalID) };
                DataSet dsWjz = OracleDataAccess.ExecuteDataSet(sqlWjzSql, parmsWjz);
                if (dsWjz.Tables[0].Rows.Count > 0)
                {
                    string wjzValue = String.Empty;
                    foreach (DataRow row in dsWjz.Tables[0].Rows)
                    {
                        wjzValue+=row["nl0000"].ToString();
                    }
                    enList.Add(new NameValueEntity("危急值内容", wjzValue));
                }
                #endregion

                #region 皮试药物信息
                string piSsqlWjzSql = @"select YPMC00 from vw_zs_brpsxx_zydzbl where zyid00=:ZYID00";
                OracleParameter[] parpiWjz = { new OracleParameter("ZYID00", hospitalID) };
                DataSet dspiWjz = OracleDataAccess.ExecuteDataSet(piSsqlWjzSql, parpiWjz);
                if (dspiWjz.Tables[0].Rows.Count > 0)
                {
                    string pizValue = String.Empty;
                    foreach (DataRow row in dspiWjz.Tables[0].Rows)
                    {
                        // Drug names are joined with ';'. The trailing separator is removed below,
                        // so two drugs X and Y give "X;Y".
                        pizValue += row["YPMC00"].ToString() + ";";
                    }
                    if (pizValue.Length > 0)
                    {
                        pizValue=pizValue.Substring(0, pizValue.Length - 1);
                    }
                    enList.Add(new NameValueEntity("皮试药物信息", pizValue));
                }
                #endregion

                #region 无参数预定义
                // Stored definitions are added only when ZS_SFQYYDYSJYWH is set to "Y". The
                // default is "N".
                if (SystemUtil.GetSystemParameter("ZS_SFQYYDYSJYWH", "N") == "Y")
                {
                    // Only definitions of types 0, 1 and 2 are loaded, and they are run in the
                    // order the table returns them.
                    DataTable dtydy = OracleDataAccess.ExecuteDataSet("select ID0000,MC0000,LX0000,SQL000,BZ0000 from BM_YDYSJ0 where lx0000 in('0','1','2') ").Tables[0];
                    // New parameter arrays are built for this loop. They cover the three
                    // placeholders a stored query may use: admission ID, patient ID and user ID.
                    parms = new OracleParameter[] { new OracleParameter("ZYID00", hospitalID) };
                    parms1 = new OracleParameter[] { new OracleParameter("YGBH00", userID) };
                    OracleParameter[] parms2 = new OracleParameter[] { new OracleParameter("BRID00", brid) };
                    foreach (DataRow row in dtydy.Rows)
                    {
                        try
                        {
                            string sqlY = row["SQL000"].ToString();
                            DataTable dtndysj = null;
                            // The placeholder is chosen by the first match in this order: ZYID00,
                            // then BRID00, then YGBH00, ignoring case. A query with more than one
                            // of them gets only the first one's parameter.
                            if (sqlY.IndexOf(":ZYID00", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                dtndysj = OracleDataAccess.ExecuteDataSet(sqlY, parms).Tables[0];
                            }
                            else if (sqlY.IndexOf(":BRID00", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                dtndysj = OracleDataAccess.ExecuteDataSet(sqlY, parms2).Tables[0];
                            }
                            else if (sqlY.IndexOf(":YGBH00", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                dtndysj = OracleDataAccess.ExecuteDataSet(sqlY, parms1).Tables[0];
                            }
                            else if (row["LX0000"].ToString() == "0"){
                                dtndysj = OracleDataAccess.ExecuteDataSet(sqlY).Tables[0];
                            }

                            if (dtndysj != null && dtndysj.Rows.Count > 0)
                            {
                                // A definition is added only if no entry with its name exists yet.
                                // The fixed sections above therefore take precedence, and among
                                // definitions with the same name the first one loaded wins. The
                                // value is the first column of the first row.
                                if (enList.FindAll(m => m.Name == row["MC0000"].ToString()).Count < 1)
                                {
                                    NameValueEntity nvy = new NameValueEntity(row["MC0000"].ToString(), dtndysj.Rows[0][0]);
                                    enList.Add(nvy);
                                }
                            }
                        }
                        catch (Exception ey)
                        {
                            // A failure in one definition is logged with its message, and the loop
                            // moves on to the next definition.
                            Medical.Common.Data.LogHelper.Info(ey.Message);
                        }
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                // The error is logged with an empty context string and then rethrown. The caller
                // receives no partial list.
                Util.SystemUtil.LogError(e,"");
                throw e;
            }

            return enList;
        }


        /// <summary>
        /// Looks up the solar-term name for a date string given by the caller. It returns an empty
        /// string when no KSRQ00 to JSRQ00 range contains that date.
        /// </summary>
        public string Get24Cliem(string intoDate)
        {
            string jqResult = "";
            try
            {
                string sqljq = "SELECT JQMC00 FROM ZS_JQSJ00 WHERE KSRQ00<=:INTODATE AND  JSRQ00>=:INTODATE";
                // :INTODATE appears twice in the statement, and this one named parameter supplies
                // both.
                OracleParameter[] parms = { new OracleParameter("INTODATE", intoDate) };
                DataSet dsjq = OracleDataAccess.ExecuteDataSet(sqljq, parms);

                if (dsjq.Tables[0].Rows.Count > 0)
                {
                    // If ranges overlap, only the first returned row's name is used.
                    jqResult = dsjq.Tables[0].Rows[0]["JQMC00"].ToString();

                }

            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex, "");
                throw ex;

            }
            return jqResult;

        }
        #region 修改预定义增加如果所查看患者号不是当前活动的患者id也可以以预定义出时间
        /// <summary>
        /// 根据传入的数据项和住院号返回数据项值
        /// </summary>
        /// <param name="predefineId">传入的数据项名称</param>
        /// <param name="searchId">输入的ID</param>
        /// <returns>数据项值</returns>
        public string GetPredefineValueNew(string predefineId, string searchId)
        {
            // Follows GetPredefineValue, with two differences: any placeholder is rewritten to
            // :SEARCHID with no ZYID00 exception, and every non-null row is kept instead of only
            // the last.
            string pValue = "";
            string strSqlGetAllPreDefine = "select ID0000, MC0000, SQL000,BZ0000,LX0000 from BM_YDYSJ0 where ID0000 = :ID0000";

            if (predefineId == "")
                return "";
            PredefineSetting preDefinevalue = null;
            OracleDataReader oraReader;
            try
            {
                DbParameter[] dbParameters = new DbParameter[1];
                dbParameters[0] = new OracleParameter("ID0000", predefineId);

                oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(strSqlGetAllPreDefine, dbParameters));
                while (oraReader.Read())
                {
                    preDefinevalue = new PredefineSetting();

                    preDefinevalue.Id = oraReader.GetOracleNumber(0).ToString();
                    preDefinevalue.Name = oraReader.GetOracleString(1).ToString();
                    preDefinevalue.SqlString = oraReader.GetOracleString(2).ToString();
                    if (oraReader.IsDBNull(3))
                    {
                        preDefinevalue.Remark = "";
                    }
                    else
                    {
                        preDefinevalue.Remark = oraReader.GetOracleString(3).ToString();
                    }
                    preDefinevalue.PType = oraReader.GetOracleString(4).ToString();

                }
                oraReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // A missing definition returns the same marker text as GetPredefineValue.
            if (preDefinevalue == null)
                return "未定义";
            string strSqlGetPreDefineValue = preDefinevalue.SqlString;
            DbParameter[] valueParameters = null;
            int index = strSqlGetPreDefineValue.IndexOf(':');
            if (index > 0)
            {
                // Cutting at the first colon and appending :SEARCHID drops all text after the
                // original placeholder. For example, "select X from T where A=:B" becomes "select
                // X from T where A=:SEARCHID".
                strSqlGetPreDefineValue = strSqlGetPreDefineValue.Remove(index);
                strSqlGetPreDefineValue = strSqlGetPreDefineValue + ":SEARCHID";
                valueParameters = new DbParameter[] { new OracleParameter("SEARCHID", searchId) };
            }
            try
            {
                if (valueParameters == null)
                {
                    oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(strSqlGetPreDefineValue));
                }
                else
                {
                    oraReader = (OracleDataReader)(OracleDataAccess.ExecuteReader(strSqlGetPreDefineValue, valueParameters));
                }
                while (oraReader.Read())
                {
                    if (oraReader.IsDBNull(0))
                    {
                        // pValue is never null at this point, so a DBNull row leaves the joined
                        // text unchanged.
                        pValue = pValue ?? "";
                    }
                    else
                    {
                        // Each non-null value is followed by '&'. Rows "A", null and "B" give
                        // "A&B&".
                        pValue = pValue + oraReader.GetOracleValue(0).ToString() + "&";
                    }
                }
                oraReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            // The last character is dropped to remove the trailing "&". When no row or only null
            // rows are read, pValue is empty and so is the result.
            return pValue.Length == 0 ? "" : pValue.Trim().Substring(0, pValue.Trim().Length - 1);
        }
        #endregion
    }
}
