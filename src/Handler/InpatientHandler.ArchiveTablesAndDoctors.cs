/*
 * Loads inpatient lists from Oracle views and tables, maps some of them into InpatientEntity
 * lists, and writes the doctor assignment columns of ZY_BRXXB0 and rows of ZS_BRJGYS. Queries are
 * built up in StringBuilder pieces, with user text and id lists passed as named OracleParameter
 * values, mostly through BindInList; names written into SQL text go through EscapeLiteral. Filters
 * depend on shared state read from SystemUtil: the logged-in user, the current department and
 * system parameters looked up by key. ChangePatientDoctor picks one of the three ChangeInpatient
 * methods from the doctor type. Most methods log failures with SystemUtil.LogError and then
 * rethrow.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OracleClient;
using System.Collections.Generic;

using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    public partial class InpatientHandler
    {
        #region 获取初始病人列表数据(移到审核管理中)

        /// <summary>
        /// Returns the ward patient list for a doctor group, or null when groupIds is empty or no
        /// row matches. groupIds is either one of the two fixed words tested below or a
        /// comma-separated list of group ids. inpatientCollectionState 1 and 2 add filters, and any
        /// other value applies none.
        /// </summary>
        public DataTable GetInpatientDataTableByGdDoctorGroup(string groupIds, string selecttext, string txtValue, int inpatientCollectionState, string strStartTime, string strEndTime)
        {
            // BindInList and the named filters below all add to this one list, which is passed
            // with the final SQL, so every placeholder in the text needs a matching entry here.
            List<OracleParameter> parms = new List<OracleParameter>();
            try
            {
                var sql = new StringBuilder();
                if (string.IsNullOrEmpty(groupIds))
                {
                    return null;
                }
                // "全科" applies no group filter. "本医生" joins bm_bmbm00 and keeps rows where the
                // logged-in user id equals ZZYS00, SXYS00 or ZRYS00. Any other value is split into
                // bound parameters, so "3, '5'" gives "YSZBH0 in(:YSZBH0,:YSZBH1)" bound to "3"
                // and "5".
                if (groupIds == "全科")
                {
                    sql.Append("select  t.*,rownum rn from VW_ZS_WGDBL0 t where 1=1");
                }
                else
                {
                    if(groupIds=="本医生")
                    {
                        sql.Append("select  t.*,rownum rn from VW_ZS_WGDBL0 t ,bm_bmbm00 b  where  t.DQKSBH = b.bmbh00  and ( ZZYS00='" + SystemUtil.LoginUser.UserId + "' or SXYS00='" + SystemUtil.LoginUser.UserId + "' or ZRYS00='" + SystemUtil.LoginUser.UserId + "')");
                    }
                    else
                        sql.Append("select  t.*,rownum rn from VW_ZS_WGDBL0 t where YSZBH0 in").Append("(" + BindInList(groupIds, "YSZBH", parms) + ")");
                }
                if (inpatientCollectionState == 1)//在院病人
                {
                    // The test for patients still in hospital depends on the XT_HISXTDBB system
                    // parameter. When it is "5.0", or unset so the "5.0" default applies, CYDJRQ
                    // must be null. Otherwise CYDJRQ must equal the fixed string '20991231'.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sql.Append(" AND ( CYDJRQ IS NULL ) ");
                    else
                        sql.Append(" AND ( CYDJRQ ='20991231' ) ");
                }
                else if (inpatientCollectionState == 2) //出院病人
                {
                    // Both bounds are inclusive. A null bound is bound as an empty string, not as
                    // DBNull.
                    sql.Append(" AND   CYDJRQ>=:STARTTIME AND   CYDJRQ<=:ENDTIME");
                    parms.Add(new OracleParameter(":STARTTIME", strStartTime ?? string.Empty));
                    parms.Add(new OracleParameter(":ENDTIME", strEndTime ?? string.Empty));
                }
                else
                {
                    //全部病人
                }
                sql.Append("");
                // The search applies only when both selecttext and txtValue are non-empty. 住院号 and
                // 病案号 match txtValue as a prefix, and the other three cases match it anywhere in
                // the column. An unknown selecttext adds no filter.
                if (!string.IsNullOrEmpty(selecttext) && !string.IsNullOrEmpty(txtValue))
                {
                    switch (selecttext)
                    {
                        case "住院号":
                            sql.Append(" and ZYH000 like :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                        case "病案号":
                            sql.Append(" and MRN000 like :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                        case "姓名":
                            sql.Append(" and XM0000 like '%' || :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                        case "床号":
                            sql.Append(" and RYCWH0 like '%' || :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                        case "经治医生":
                            sql.Append(" and SXYSXM like '%' || :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                    }
                }
                sql.Append(" order by RYCWH0,RYCWH0");
                // The outer select narrows the result to a fixed list of eleven columns.
                // GetInpatientDataTableByGdDoctorGroupWithConsultation relies on the same shape,
                // because it unions this query with the consultation query.
                StringBuilder strSql = new StringBuilder(@" select ZYID00,ZYH000,XM0000,RYCWH0,MRN000,BMMC00,YSZMC0,RYRQ00,YSZBH0,CYDJRQ,SXYSXM  from (select * from (select c.* from (" + sql + ") c) a )b where b.rn>0 ");

                DataSet infoList = OracleDataAccess.ExecuteDataSet(strSql.ToString(), parms.ToArray());

                // A query that matches no rows returns null instead of an empty table, so callers
                // must test for null.
                if (infoList != null && infoList.Tables[0].Rows.Count > 0)
                {
                    return infoList.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message and then thrown again to the caller.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Adds consultation patients to the ward list built by
        /// GetInpatientDataTableByGdDoctorGroup. The consultation query is always built and run
        /// first. When groupIds is empty, only its rows are returned. Otherwise its SQL is appended
        /// with "union all" to the ward query, and the combined query runs as a single statement.
        /// </summary>
        public DataTable GetInpatientDataTableByGdDoctorGroupWithConsultation(string groupIds, string selecttext, string txtValue, int inpatientCollectionState, string strStartTime, string strEndTime)
        {
            // Consultation rows match the current department or the logged-in user. HZKS00 and
            // HZYS00 hold either a single id or a list wrapped in semicolons. For department 12,
            // ";5;12;" and "12" both match through INSTR or equality, while "112" matches neither
            // test.
            StringBuilder inpatientSql = new StringBuilder(@"select a.*,rownum rn  FROM VW_ZS_HZBR00_DZBL a WHERE ((INSTR(HZKS00,';" + SystemUtil.CurrentDeptRight.DeptId.ToString() + ";')>0 or HZKS00='" + SystemUtil.CurrentDeptRight.DeptId.ToString()
                                                               + "') or (INSTR(HZYS00,';" + SystemUtil.LoginUser.UserId.ToString() + ";')>0 or HZYS00='" + SystemUtil.LoginUser.UserId.ToString() + "'))");


            List<OracleParameter> parms = new List<OracleParameter>();
            DataSet ds = null;
            try
            {
                var sql = new StringBuilder();
                // When ZS_ZXSBYSHZBR is "Y", the department test is dropped and only consultations
                // naming the logged-in user in HZYS00 are kept.
                if (SystemUtil.GetSystemParameter("ZS_ZXSBYSHZBR", "N") == "Y")
                {
                    inpatientSql = new StringBuilder(@"select a.*,rownum rn  FROM VW_ZS_HZBR00_DZBL a WHERE (INSTR(HZYS00,';" + SystemUtil.LoginUser.UserId.ToString() + ";')>0 or HZYS00='" + SystemUtil.LoginUser.UserId.ToString() + "')");
                }

                // When ZS_SFSYHZSQSH is "Y", only rows with HZJSBZ '1' are kept. Otherwise every
                // row whose HZJSBZ is not '2' passes.
                if (SystemUtil.GetSystemParameter("ZS_SFSYHZSQSH", "N") == "Y")
                {
                    inpatientSql.Append(" and a.HZJSBZ = '1' ");
                }
                else
                {
                    inpatientSql.Append(" and a.HZJSBZ<>'2' "); //审核计数不为2的病人,审核计数是查房量的意思
                }

                // When ZS_HZBRLBBQBL is "Y", consultations are limited to rows with LX0000 '1'.
                if (SystemUtil.GetSystemParameter("ZS_HZBRLBBQBL", "N") == "Y")
                {
                    inpatientSql.Append(" and a.LX0000='1' ");
                }

                // Any value other than "N" is parsed as a day count. A value of " 7 " trims to 7,
                // so a consultation requested 7 days ago passes and one requested 8 days ago does
                // not. A non-numeric value throws FormatException, which the catch below logs and
                // rethrows.
                if (SystemUtil.GetSystemParameter("ZS_HZSQCGJTBXS", "N") != "N")
                {
                    var days = Convert.ToInt32(SystemUtil.GetSystemParameter("ZS_HZSQCGJTBXS", "N").Trim());
                    var rq = DateTime.Now.ToString("yyyyMMdd");
                    inpatientSql.Append(" and (to_date('" + rq + "','yyyyMMdd')-to_date(a.HZSQRQ,'yyyyMMdd'))<= " + days);
                }

                // In the consultation half, state 1 filters on BRZT00 starting with '2' instead of
                // on CYDJRQ. Here :STARTTIME and :ENDTIME are bound once, and the ward half reuses
                // the same names without adding them again.
                if (inpatientCollectionState == 1)
                    inpatientSql.Append("  and a.BRZT00 like '2%'");
                else if (inpatientCollectionState == 2)
                {
                    inpatientSql.Append(" and  CYDJRQ>=:STARTTIME and CYDJRQ<=:ENDTIME");
                    parms.Add(new OracleParameter(":STARTTIME", strStartTime ?? string.Empty));
                    parms.Add(new OracleParameter(":ENDTIME", strEndTime ?? string.Empty));
                }

                // This search fills the same parms list that the union later uses. For 住院号, 病案号,
                // 姓名 and 床号, it is the only place :TXTVALUE gets bound.
                if (!string.IsNullOrEmpty(selecttext) && !string.IsNullOrEmpty(txtValue))
                {
                    switch (selecttext)
                    {
                        case "住院号":
                            inpatientSql.Append(" and ZYH000 like :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                        case "病案号":
                            inpatientSql.Append(" and MRN000 like :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                        case "姓名":
                            inpatientSql.Append(" and XM0000 like '%' || :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                        case "床号":
                            inpatientSql.Append(" and RYCWH0 like '%' || :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                        case "经治医生":
                            // The consultation view has no doctor-name column to match. "1=2"
                            // removes every consultation row for this search, so :TXTVALUE stays
                            // unbound until the ward half adds it.
                            inpatientSql.Append(" and 1=2 ");
                            break;
                    }
                }

                inpatientSql.Append("  order by a.SSKSMC,a.YSZID0, a.RYCWH0");
                // The empty literal stands in for SXYSXM, so this select has the same eleven
                // columns as the ward select it is unioned with.
                StringBuilder ybInpatientSql = new StringBuilder(@" select ZYID00,ZYH000,XM0000,RYCWH0,MRN000,BMMC00,YSZMC0,RYRQ00,YSZBH0,CYDJRQ,'' SXYSXM  from (select * from (select c.* from (" + inpatientSql.ToString() + ") c) a )b where b.rn>0 ");

                // This query uses the parameters gathered so far, which are the dates and, in the
                // cases above, :TXTVALUE. When groupIds is non-empty the table is not returned,
                // but its SQL text is reused in the union.
                DataTable hzInpatientTable = OracleDataAccess.ExecuteDataSet(ybInpatientSql.ToString(), parms.ToArray()).Tables[0];


                // With no group, the result is the consultation rows alone, or null when there are
                // none.
                if (string.IsNullOrEmpty(groupIds))
                {
                    if (hzInpatientTable != null && hzInpatientTable.Rows.Count > 0)
                    {
                        return hzInpatientTable;
                    }

                    return null;
                }
                // The group and in-hospital filters match GetInpatientDataTableByGdDoctorGroup.
                // Any YSZBH parameters that BindInList adds join the same list as the consultation
                // parameters.
                if (groupIds == "全科")
                {
                    sql.Append("select  t.*,rownum rn from VW_ZS_WGDBL0 t where 1=1");
                }
                else
                {
                    if (groupIds == "本医生")
                    {
                        sql.Append("select  t.*,rownum rn from VW_ZS_WGDBL0 t ,bm_bmbm00 b  where  t.DQKSBH = b.bmbh00  and ( ZZYS00='" + SystemUtil.LoginUser.UserId + "' or SXYS00='" + SystemUtil.LoginUser.UserId + "' or ZRYS00='" + SystemUtil.LoginUser.UserId + "')");
                    }
                    else
                        sql.Append("select  t.*,rownum rn from VW_ZS_WGDBL0 t where YSZBH0 in").Append("(" + BindInList(groupIds, "YSZBH", parms) + ")");
                }
                if (inpatientCollectionState == 1)//在院病人
                {
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sql.Append(" AND ( CYDJRQ IS NULL ) ");
                    else
                        sql.Append(" AND ( CYDJRQ ='20991231' ) ");
                }
                else if (inpatientCollectionState == 2) //出院病人
                {
                    // No parameters are added here, because the consultation half already bound
                    // :STARTTIME and :ENDTIME to the same values.
                    sql.Append(" AND   CYDJRQ>=:STARTTIME AND   CYDJRQ<=:ENDTIME");
                }
                else
                {
                    //全部病人
                }
                sql.Append("");
                if (!string.IsNullOrEmpty(selecttext) && !string.IsNullOrEmpty(txtValue))
                {
                    // The search above has already bound :TXTVALUE for every choice but 经治医生.
                    switch (selecttext)
                    {
                        case "住院号":
                            sql.Append(" and ZYH000 like :TXTVALUE || '%'");
                            break;
                        case "病案号":
                            sql.Append(" and MRN000 like :TXTVALUE || '%'");
                            break;
                        case "姓名":
                            sql.Append(" and XM0000 like '%' || :TXTVALUE || '%'");
                            break;
                        case "床号":
                            sql.Append(" and RYCWH0 like '%' || :TXTVALUE || '%'");
                            break;
                        // For this search the consultation half bound nothing, so :TXTVALUE is
                        // added here. In every case it ends up in the list exactly once.
                        case "经治医生":
                            sql.Append(" and SXYSXM like '%' || :TXTVALUE || '%'");
                            parms.Add(new OracleParameter(":TXTVALUE", txtValue));
                            break;
                    }
                }
                sql.Append(" order by RYCWH0,RYCWH0");
                // The ward half goes first in the union. As a result, ward patients come before
                // consultation patients in the combined table.
                string ybAndHznhSql = @" select ZYID00,ZYH000,XM0000,RYCWH0,MRN000,BMMC00,YSZMC0,RYRQ00,YSZBH0,CYDJRQ,SXYSXM  from (select * from (select c.* from (" + sql + ") c) a )b where b.rn>0 ";

                //取联合型的数据
                string doUnionSql = ybAndHznhSql + " union all  " + ybInpatientSql;

                // The union runs once with the combined parameter list. Both halves keep their own
                // ORDER BY inside nested subqueries, and the union itself has no ORDER BY.
                ds = OracleDataAccess.ExecuteDataSet(doUnionSql, parms.ToArray());


            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // An empty union result gives null, the same as the single-list method.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                return null;
            }

        }
        #endregion

        #region 转诊记录

        /// <summary>
        /// Lists every ZY_BRXXB0 row for patient id brid, newest RYRQ00 first, with the department
        /// name looked up from bm_bmbm00 by dqks00. brid is an int, so it is written into the SQL
        /// text directly. A patient with no rows gives an empty list, not null.
        /// </summary>
        public List<InpatientEntity> GetZYJLListByBRID(int brid)
        {
            DataSet infoList = null;
            List<InpatientEntity> results = new List<InpatientEntity>();
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select BRID00,ZYID00,MRN000,ZYH000,XM0000,XB0000,CSRQ00,BRZT00,RYRQ00,(select bmmc00 from bm_bmbm00 where  bmbh00=dqks00) bmmc00 from ZY_BRXXB0 where brid00="
                        + brid.ToString());
                strSql.Append(" order by RYRQ00 desc ");

                infoList = OracleDataAccess.ExecuteDataSet(strSql.ToString());

                // Convert.ToString turns a DBNull value into an empty string, so the Trim calls
                // cannot fail on null columns. Convert.ToInt32 throws InvalidCastException on a
                // null BRID00 or ZYID00, which the catch logs and rethrows. InDate and InDeptName
                // are not trimmed.
                foreach (DataRow row in infoList.Tables[0].Rows)
                {
                    InpatientEntity entity = new InpatientEntity();
                    entity.Id = Convert.ToInt32(row["BRID00"]);
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    entity.CaseId = Convert.ToString(row["MRN000"]).Trim();
                    entity.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    entity.Name = Convert.ToString(row["XM0000"]).Trim();
                    entity.Gender = Convert.ToString(row["XB0000"]).Trim();
                    entity.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                    entity.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    entity.InDate = Convert.ToString(row["RYRQ00"]);
                    entity.InDeptName = Convert.ToString(row["bmmc00"]);
                    results.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return results;
        }

        /// <summary>
        /// Same mapping as the int overload, but it selects by a list of ZYID00 values. The list is
        /// joined with commas and split again in BindInList. The list "101","102" becomes "in (
        /// :ZYID0,:ZYID1 )", and an element that contains a comma becomes two parameters. An empty
        /// list binds a single empty-string parameter.
        /// </summary>
        public List<InpatientEntity> GetZYJLListByBRID(List<string> zyid)
        {
            DataSet infoList = null;
            List<InpatientEntity> results = new List<InpatientEntity>();
            try
            {
                StringBuilder strSql = new StringBuilder();
                List<OracleParameter> parms = new List<OracleParameter>();
                strSql.Append("select BRID00,ZYID00,MRN000,ZYH000,XM0000,XB0000,CSRQ00,BRZT00,RYRQ00,(select bmmc00 from bm_bmbm00 where  bmbh00=dqks00) bmmc00 from ZY_BRXXB0 where zyid00 in ( "
                      + BindInList(string.Join(",", zyid.ToArray()), "ZYID", parms) + " )");
                strSql.Append(" order by ryrq00 desc ");

                infoList = OracleDataAccess.ExecuteDataSet(strSql.ToString(), parms.ToArray());

                foreach (DataRow row in infoList.Tables[0].Rows)
                {
                    InpatientEntity entity = new InpatientEntity();
                    entity.Id = Convert.ToInt32(row["BRID00"]);
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    entity.CaseId = Convert.ToString(row["MRN000"]).Trim();
                    entity.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    entity.Name = Convert.ToString(row["XM0000"]).Trim();
                    entity.Gender = Convert.ToString(row["XB0000"]).Trim();
                    entity.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                    entity.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    entity.InDate = Convert.ToString(row["RYRQ00"]);
                    entity.InDeptName = Convert.ToString(row["bmmc00"]);
                    results.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return results;
        }
        #endregion

        #region 病人查找功能

        /// <summary>
        /// Maps every row of one view into entities sorted by RYCWH0. When outHospital is true the
        /// view is VW_ZS_ALLBL0, otherwise VW_ZS_WGDBL0. No user or department filter is applied
        /// here.
        /// </summary>
        public List<InpatientEntity> GetList(bool outHospital)
        {

            DataSet infoList = null;
            List<InpatientEntity> results = new List<InpatientEntity>();
            List<int> lstDeptIds = new List<int>();
            try
            {
                StringBuilder strSql = new StringBuilder();
                if (outHospital)
                {
                    strSql.Append("select * from VW_ZS_ALLBL0 ")
                        .Append(" order by RYCWH0,RYCWH0");
                }
                else
                {
                    strSql.Append("select * from VW_ZS_WGDBL0 ")
                        .Append(" order by RYCWH0,RYCWH0");
                }

                infoList = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                // DQKSBH, YSZBH0 and RZKS00 go through Convert.ToInt32, so a null in any of them
                // throws and the whole call fails, not just that row. String columns fall back to
                // empty strings.
                foreach (DataRow row in infoList.Tables[0].Rows)
                {
                    InpatientEntity entity = new InpatientEntity();
                    entity.Id = Convert.ToInt32(row["BRID00"]);
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    entity.CaseId = Convert.ToString(row["MRN000"]).Trim();
                    entity.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    entity.Name = Convert.ToString(row["XM0000"]).Trim();
                    entity.Gender = Convert.ToString(row["XB0000"]).Trim();
                    entity.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                    entity.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    entity.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                    entity.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    entity.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    entity.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                    entity.MRBackReason = Convert.ToString(row["THYY00"]);
                    entity.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                    entity.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                    entity.BedNumber = Convert.ToString(row["RYCWH0"]);
                    entity.InDate = Convert.ToString(row["RYRQ00"]);
                    entity.InTime = Convert.ToString(row["rysj00"]);
                    entity.InDiagNoses = Convert.ToString(row["RYZDMC"]); //入院诊断名称可能多个
                    entity.InDeptId = Convert.ToInt32(row["RZKS00"]);
                    entity.InDeptName = Convert.ToString(row["bmmc00"]);
                    entity.MedicareTypeName = Convert.ToString(row["ybmc00"]);
                    results.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return results;
        }


        #endregion

        #region 保存病人经治医生信息（转经治医生功能）

        /// <summary>
        /// Returns false, with no database change, when either argument is null. Otherwise it
        /// returns true, and any failure in the ChangeInpatient calls propagates to the caller.
        /// When flag00 is "0", the doctor is assigned. Any other flag00 value removes the doctor
        /// from whichever of the three roles they hold on this patient.
        /// </summary>
        public bool ChangePatientDoctor(InpatientEntity inpatient, UserEntity doctor, string flag00)
        {
            if (inpatient == null)
            {
                return false;
            }
            if (doctor == null)
            {
                return false;
            }

            int doctorId = 0;
            string doctorMc;

            int doctorlb = 0;
            // An empty TypeId counts as type 0. A non-numeric TypeId makes Convert.ToInt32 throw
            // FormatException, which is not caught in this method.
            if (doctor.DoctorType.TypeId == "")
            {
                doctorlb = 0;
            }
            else
            {
                doctorlb = Convert.ToInt32(doctor.DoctorType.TypeId);
            }
            if (flag00 == "0")
            {
                doctorId = doctor.UserId;
                doctorMc = doctor.UserName;
                // The doctor type picks the column. Type "2" (below 3) writes SXYS00, type "3"
                // writes ZZYS00, and type "4" or higher writes ZRYS00.
                if (doctorlb < 3)
                {

                    ChangeInpatientSxys(inpatient.InHospitalId, doctorId, doctorMc);

                }
                else if (doctorlb == 3)
                {
                    ChangeInpatientZzys(inpatient.InHospitalId, doctorId, doctorMc);
                }
                else
                {
                    ChangeInpatientZrys(inpatient.InHospitalId, doctorId, doctorMc);
                }
            }
            else
            {
                // Removal passes doctor id 0. ChangeInpatientSxys throws on a zero id, so when the
                // doctor matches Sxysbh, the exception leaves this method before the Zzys and Zrys
                // checks run. The Zzys and Zrys methods set their columns to null.
                doctorId = 0;
                doctorMc = "";
                // Each role is compared as text, so inpatient.Sxysbh must hold exactly the digits
                // of doctor.UserId with no padding to match.
                if (inpatient.Sxysbh == doctor.UserId.ToString())
                {
                    ChangeInpatientSxys(inpatient.InHospitalId, doctorId, doctorMc);
                }

                if (inpatient.Zzysbh == doctor.UserId.ToString())
                {
                    ChangeInpatientZzys(inpatient.InHospitalId, doctorId, doctorMc);
                }

                if (inpatient.Zrysbh == doctor.UserId.ToString())
                {
                    ChangeInpatientZrys(inpatient.InHospitalId, doctorId, doctorMc);
                }
            }
            return true;
        }


        /// <summary>
        /// Sets jgys00 on the patient's ZY_BRXXB0 row. A null doctor writes '', which Oracle stores
        /// as NULL, so passing null clears the column. A null inpatient throws inside the try and
        /// is logged and rethrown.
        /// </summary>
        public bool UpdateJGYS00(InpatientEntity inpatient,UserEntity doctor)
        {

            try
            {
                string doctorId = string.Empty;
                if (doctor != null)
                {
                    doctorId = doctor.UserId.ToString();
                }
                StringBuilder sql = new StringBuilder();
                sql.Append(string.Format("update ZY_BRXXB0 set jgys00='{0}' where zyid00={1} ",doctorId,inpatient.InHospitalId));
                OracleDataAccess.ExecuteNoneQuery(sql.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Inserts one (zyid00, jgys00) pair with no existence check here. IsHaveBrJGYS reports
        /// whether the pair is already present.
        /// </summary>
        public bool AddBrJGYS(InpatientEntity inpatient, UserEntity doctor)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(string.Format(" insert into ZS_BRJGYS(zyid00,jgys00) values({0},{1})", inpatient.InHospitalId,doctor.UserId));
                OracleDataAccess.ExecuteNoneQuery(sql.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Deletes every ZS_BRJGYS row for this patient and doctor pair. Deleting a pair that does
        /// not exist is not an error and still returns true.
        /// </summary>
        public bool DelBrJGYS(InpatientEntity inpatient, UserEntity doctor)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(string.Format(" delete from ZS_BRJGYS  where zyid00={0} and jgys00={1} ", inpatient.InHospitalId, doctor.UserId));
                OracleDataAccess.ExecuteNoneQuery(sql.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Counts the ZS_BRJGYS rows for the pair and returns true when there is at least one. The
        /// count query always returns one row, so Rows[0] is present even when nothing matches.
        /// </summary>
        public bool IsHaveBrJGYS(InpatientEntity inpatient, UserEntity doctor)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(string.Format(" select count(zyid00) from ZS_BRJGYS where jgys00='{0}' and zyid00={1}", doctor.UserId, inpatient.InHospitalId));
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql.ToString()).Tables[0];
                return int.Parse(dt.Rows[0][0].ToString()) > 0;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 修改病人的住院医生
        /// </summary>
        public void ChangeInpatientSxys(int inHospitalId, int doctorId, string doctorMc)
        {
            try
            {
                // A zero inHospitalId is refused, and the thrown exception goes through the same
                // log-and-rethrow path as database errors.
                if (inHospitalId == 0)
                {
                    throw new Exception("选择病人有误");
                }
                else
                {
                    StringBuilder sql = new StringBuilder();
                    // Unlike ChangeInpatientZzys and ChangeInpatientZrys, a zero doctorId here is
                    // refused instead of clearing the column. SXYS00 can only be replaced, never
                    // emptied.
                    if (doctorId == 0)
                    {
                        throw new Exception("对不起，病人的住院医生不能为空，如要移除，请通知护士修改病人的住院医生!");
                    }
                    else
                    {
                        // EscapeLiteral doubles single quotes, so a name "a'b" is written as
                        // 'a''b'. A null name is written as an empty string.
                        sql.Append("update ZY_BRXXB0 set SXYS00=" + doctorId.ToString() + ", SXYSXM='" + EscapeLiteral(doctorMc) + "' where zyid00=").Append(inHospitalId);
                    }

                    OracleDataAccess.ExecuteNoneQuery(sql.ToString());
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 修改病人的主治医生
        /// </summary>
        public void ChangeInpatientZzys(int inHospitalId, int doctorId, string doctorMc)
        {
            try
            {
                if (inHospitalId == 0)
                {
                    throw new Exception("选择病人有误");
                }
                else
                {
                    StringBuilder sql = new StringBuilder();
                    if (doctorId == 0)
                    {
                        // A zero doctorId sets both the id and the name column to null. Any other
                        // id overwrites both.
                        sql.Append("update ZY_BRXXB0 set ZZYS00 = null, ZZYSXM = null where zyid00=").Append(inHospitalId);
                    }
                    else
                    {
                        sql.Append("update ZY_BRXXB0 set ZZYS00=" + doctorId.ToString() + ", ZZYSXM='" + EscapeLiteral(doctorMc) + "' where zyid00=").Append(inHospitalId);
                    }

                    OracleDataAccess.ExecuteNoneQuery(sql.ToString());
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 修改病人的主任医生
        /// </summary>
        public void ChangeInpatientZrys(int inHospitalId, int doctorId, string doctorMc)
        {
            try
            {
                if (inHospitalId == 0)
                {
                    throw new Exception("选择病人有误");
                }
                else
                {
                    StringBuilder sql = new StringBuilder();
                    if (doctorId == 0)
                    {
                        // As in ChangeInpatientZzys, doctor id 0 clears both ZRYS00 and ZRYSXM.
                        sql.Append("update ZY_BRXXB0 set ZRYS00 = null, ZRYSXM = null where zyid00=").Append(inHospitalId);
                    }
                    else
                    {
                        sql.Append("update ZY_BRXXB0 set ZRYS00=" + doctorId.ToString() + ", ZRYSXM='" + EscapeLiteral(doctorMc) + "' where zyid00=").Append(inHospitalId);
                    }

                    OracleDataAccess.ExecuteNoneQuery(sql.ToString());
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        #endregion

        #region 路径阶段变化不能整除，判断是否有方法解决

        /// <summary>
        /// Returns distinct bed, name and CJRQ00 rows for in-hospital patients on a path (DQLJID
        /// above 0) where the logged-in user is the ZZYS00, ZRYS00 or SXYS00 doctor. The date test
        /// keeps rows whose CJRQ00 is today or earlier: today gives 0 and passes, tomorrow gives 1
        /// and is dropped. Unlike the list methods above, it returns the table even when it is
        /// empty.
        /// </summary>
        public DataTable GetMaturityPathInpatient()
        {
            string strSql = "select distinct CH0000,XM0000,(select CJRQ00 from VW_ZS_LJ_BRCJRQ_ZYDZBL where ZYID00=a.ZYID00) as CJRQ00 from ( select RYCWH0 as CH0000,";
            strSql += " XM0000,(select CJRQ00 from VW_ZS_LJ_BRCJRQ_ZYDZBL where ZYID00=a.ZYID00) as CJRQ00,ZZYS00,ZRYS00,SXYS00,DQLJID,BRZT00,ZYID00,DQKSBH from  VW_ZS_WGDBL0 a where DQLJID>0) a ";
            strSql += " where BRZT00 like '2%' and (ZZYS00=" + SystemUtil.LoginUser.UserId + " or ZRYS00=" + SystemUtil.LoginUser.UserId + "  or SXYS00=" + SystemUtil.LoginUser.UserId + ") and nvl(DQLJID,0)>0 ";
            strSql += "  and to_date(CJRQ00,'YYYYMMDD')-trunc(sysdate)<1  order by CJRQ00";//完成日期与当前系统日期相比较，小于1则表示已完成
            DataSet infoList = OracleDataAccess.ExecuteDataSet(strSql);
            return infoList.Tables[0];
        }

        #endregion

        /// <summary>
        /// Splits values on commas and adds one parameter per piece, named prefix plus its index,
        /// after trimming spaces and then single quotes. "3, '5'" with prefix "YSZBH" adds
        /// :YSZBH0="3" and :YSZBH1="5" and returns ":YSZBH0,:YSZBH1". An empty string still yields
        /// one parameter, bound to an empty string.
        /// </summary>
        private static string BindInList(string values, string prefix, List<OracleParameter> parms)
        {
            List<string> names = new List<string>();
            foreach (string value in values.Split(','))
            {
                string name = ":" + prefix + names.Count;
                names.Add(name);
                parms.Add(new OracleParameter(name, value.Trim().Trim('\'')));
            }
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// Doubles each single quote so that a value placed between quotes in SQL text stays one
        /// literal, and maps null to an empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }


    }
}
