/*
 * Loads inpatient lists from the VW_ZS_WGDBL0 view joined to the department table bm_bmbm00. It
 * can select either one department with an optional doctor, or a set of doctor groups narrowed by
 * ward and doctor. Each public method adds stay-state, discharge-date and doctor filters to a base
 * select, runs the SQL once through OracleDataAccess and maps every returned row into an
 * InpatientEntity. Before its row loop each method reads the research table and the JzfpBz value
 * once, then uses them for every row when setting the research tag and calling SetInptientFPXX.
 * ToNumberList rebuilds the comma-separated doctor-group list that the second method puts inside
 * its IN clause. Any exception is logged through SystemUtil.LogError and rethrown, so callers get
 * either the full list or an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Medical.Entity.Common;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    /// <summary>
    /// InpatientHandler类是病人和患者数据访问类
    /// </summary>
    public partial class InpatientHandler
    {
        /// <summary>
        /// 根据科室Id，住院状态、出院日起、截止日期、医师姓名查询得到住院病人列表
        /// </summary>
        /// <param name="depID">科室Id</param>
        /// <param name="userID">医师Id，0到时查全部人</param>
        /// <param name="HospitalState">
        /// 住院状态：在院，还是出院，还是全部
        /// </param>
        /// <param name="strStartTime">出院日起，开始日期</param>
        /// <param name="strEndTime">出院日起，截止日期</param>
        /// <returns>住院病人列表</returns>
        public List<InpatientEntity> GetInpatientListByDep(int depID, int userID, int HospitalState, string strStartTime, string strEndTime)
        {
            // The list is filled row by row and returned only after every row has been mapped; a
            // query with no rows gives an empty list, never null.
            List<InpatientEntity> InpatientList = new List<InpatientEntity>();

            //构造SQL语句
            try
            {
                // In the base query, a.* brings every view column, the scalar subquery adds as
                // szysxm the name of the employee whose ygbh00 equals szys00, and b.bmmc00 is
                // renamed DQKSMC. The join on DQKSBH = bmbh00 keeps only patients whose current
                // department exists in bm_bmbm00. Every filter below is appended with " and ...",
                // so this WHERE clause must stay in place.
                string strSQL = @"select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC 
                                        from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00";

                // HospitalState 1 selects patients still in hospital and 2 selects patients
                // discharged within the date range. Any other value returns all patients of the
                // department whatever their discharge date.
                if ((HospitalState == 1))
                {
                    // How an open stay is stored depends on the XT_HISXTDBB system parameter,
                    // which defaults to "5.0". Under "5.0" the discharge date CYDJRQ is null;
                    // under any other value it holds the text '20991231'.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        strSQL = strSQL + " and DQKSBH=" + depID + " AND (CYDJRQ IS NULL)";
                    else
                        strSQL = strSQL + " and DQKSBH=" + depID + " AND (CYDJRQ ='20991231')";
                }
                else if ((HospitalState == 2))
                {
                    // Both bounds are inlined as quoted text, with single quotes doubled and null
                    // treated as an empty string, and both ends are inclusive. CYDJRQ is compared
                    // as text against them, so the bounds must use the same format as the stored
                    // column.
                    strSQL = strSQL + " and DQKSBH=" + depID + " AND   CYDJRQ>='" + (strStartTime ?? "").Replace("'", "''") + "' AND CYDJRQ<='" + (strEndTime ?? "").Replace("'", "''") + "'";
                }
                else
                {
                    // The department filter is always applied: depID is an int and is written
                    // straight into the SQL, so 0 yields DQKSBH=0 rather than dropping the filter.
                    strSQL = strSQL + " and DQKSBH=" + depID;
                }

                // A userID of 0 adds no doctor filter. Any other value keeps a patient if that
                // doctor fills any of the four roles SZYS00, SXYS00, ZZYS00 or ZRYS00.
                if (userID != 0)
                {
                    strSQL = strSQL + " AND (SZYS00 =" + userID + " OR SXYS00=" + userID +
                                    " OR ZZYS00=" + userID + " OR ZRYS00=" + userID + ")";
                }

                // Rows come back grouped by doctor group YSZBH0, then by discharge date, then by
                // bed number, and the returned list keeps that order.
                strSQL = strSQL + " ORDER BY YSZBH0,CYDJRQ,RYCWH0";

                //获得数据
                DataTable dsSR = this.GetScientificResearch();

                // The JzfpBz value is likewise read once and handed to SetInptientFPXX for every
                // entity.
                string sJzfpBz = this.JzfpBz();

                // Only the first table of the returned DataSet is read.
                DataSet  dstemp = OracleDataAccess.ExecuteDataSet(strSQL);

                foreach (DataRow row in dstemp.Tables[0].Rows)
                { 
                    // Convert.ToString turns DBNull into an empty string, but Convert.ToInt32
                    // throws on DBNull. Integer columns such as BRID00, ZYID00, DQKSBH, YSZBH0,
                    // DQBQ00, RZKS00 and BRRYCS must therefore be non-null in every row. A column
                    // missing from the result also throws.
                    InpatientEntity entity = new InpatientEntity();

                    entity.Id = Convert.ToInt32(row["BRID00"]);//病人ID_序号
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);//住院号ID
                    entity.CaseId = Convert.ToString(row["MRN000"]).Trim();//病历号
                    entity.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();//住院号
                    entity.Name = Convert.ToString(row["XM0000"]).Trim();//姓名
                    entity.Gender = Convert.ToString(row["XB0000"]).Trim();//性别
                    entity.Birthday = Convert.ToString(row["CSRQ00"]).Trim();//出生日期
                    entity.InHospitalState = Convert.ToString(row["BRZT00"]).Trim(); //病人状态
                    entity.InCircs = Convert.ToString(row["RYSQK0"]);//住院诊断
                    entity.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();//病历状态
                    entity.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);//当前科室编号
                    // BMMC00 comes from the view's own columns, because the joined department name
                    // is aliased DQKSMC. This value is replaced a few assignments below by DQKSMC.
                    entity.CurrentDeptName = Convert.ToString(row["BMMC00"]);
                    entity.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);//科室组编号
                    entity.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();//科室组名称
                    entity.MRBackReason = Convert.ToString(row["THYY00"]); //退回原因
                    entity.MRSubmitDate = Convert.ToString(row["GDRQ00"]); //归档日期
                    entity.MRSubmitTime = Convert.ToString(row["GDSJ00"]);//归档时间
                    entity.CurrentSickAreaId = Convert.ToInt32(row["DQBQ00"]);//当前病区编号
                    entity.BedNumber = Convert.ToString(row["RYCWH0"]);//床位号
                    entity.InDate = Convert.ToString(row["RYRQ00"]);//入院日期
                    entity.Blryrq = Convert.ToString(row["Blryrq"]);
                    entity.OutDate = Convert.ToString(row["CYDJRQ"]);//出院日期
                    entity.InTime = Convert.ToString(row["RYSJ00"]);//入院时间
                    entity.InDiagNoses = Convert.ToString(row["RYZDMC"]);//住院诊断名称
                    entity.InDeptId = Convert.ToInt32(row["RZKS00"]);//入住科室
                    entity.InDeptName = Convert.ToString(row["BMMC00"]);//入住科室
                    entity.CurrentDeptName = Convert.ToString(row["DQKSMC"]);//当前科室名称
                    entity.MedicareTypeName = Convert.ToString(row["YBMC00"]);//医保病种
                    entity.Brnl00 = Convert.ToString(row["BRNL00"]);//年龄
                    entity.Rytsms = Convert.ToString(row["RYTSMS"]);//入院天数描述
                    entity.Hljb00 = Convert.ToString(row["HLJB00"]);//护理等级
                    entity.Hljbjc = Convert.ToString(row["HLJBJC"]);//护理等级简称
                    entity.Zdmc00 = Convert.ToString(row["ZDMC00"]);//诊断短语名称
                    entity.XYCBZD = Convert.ToString(row["XYCBZD"]);//西医出院主要诊断
                    entity.ZYCBZD = Convert.ToString(row["ZYCBZD"]);//中医 出院主要诊断
                    entity.Ssmc00 = Convert.ToString(row["SSMC00"]);//手术名称
                    entity.JSRQSJ = Convert.ToString(row["JSRQSJ"]);//结算日期 时间
                    entity.CredentialsNumber = Convert.ToString(row["BRZJBH"]); //病人证件编号
                    entity.Phone = Convert.ToString(row["BRDH00"]);//病人电话
                    entity.InHospitalCount = Convert.ToInt32(row["BRRYCS"]);//入院次数
                    entity.CurrentSickAreaName = Convert.ToString(row["DQBQMC"]);//当前病区名称
                    entity.DBZBM0 = Convert.ToString(row["DBZBM0"]);//DBZBM0 代办助编码
                    entity.DBZMC0 = Convert.ToString(row["DBZMC0"]); //代办助名称，非护理代办
                    entity.ZRZYBZ = Convert.ToString(row["ZRZYBZ"]); //责任组员，护理代办
                    // This method reads both SJRYRQ and SJRYSJ; the doctor-group method reads only
                    // SJRYRQ.
                    entity.SJRYRQ = Convert.ToString(row["SJRYRQ"]);
                    entity.SJRYSJ = Convert.ToString(row["SJRYSJ"]);

                    if (row.Table.Columns.Contains("BRDH00"))
                        entity.Phone = Convert.ToString(row["BRDH00"]);

                    // For each of the three doctor roles SXYS00, ZZYS00 and ZRYS00, the ID goes
                    // into both the ...00 and the ...bh property, with "" for null. The name
                    // checks below then overwrite the ...00 properties. Afterwards Sxysbh, Zzysbh
                    // and Zrysbh hold IDs, while Sxys00, Zzys00 and Zrys00 hold names or "".
                    if (row["SXYS00"] == DBNull.Value)
                    {
                        entity.Sxys00 = "";
                        entity.Sxysbh = "";
                    }
                    else
                    {
                        entity.Sxys00 = Convert.ToString(row["SXYS00"]);
                        entity.Sxysbh = Convert.ToString(row["SXYS00"]);
                        // DutyDoctorName is set only when SXYS00 is non-null; otherwise it keeps
                        // whatever value InpatientEntity starts with.
                        entity.DutyDoctorName = Convert.ToString(row["SXYSXM"]);
                    }
                    if (row["ZZYS00"] == DBNull.Value)
                    {
                        entity.Zzys00 = "";
                        entity.Zzysbh = "";
                    }
                    else
                    {
                        entity.Zzys00 = Convert.ToString(row["ZZYS00"]);
                        entity.Zzysbh = Convert.ToString(row["ZZYS00"]);
                    }
                    if (row["ZRYS00"] == DBNull.Value)
                    {
                        entity.Zrys00 = "";
                        entity.Zrysbh = "";
                    }
                    else
                    {
                        entity.Zrys00 = Convert.ToString(row["ZRYS00"]);
                        entity.Zrysbh = Convert.ToString(row["ZRYS00"]);
                    }

                    // The name columns SXYSXM, ZZYSXM and ZRYSXM decide the final text of Sxys00,
                    // Zzys00 and Zrys00, independent of whether the matching ID column was null.
                    if (row["SXYSXM"] == DBNull.Value)
                    {
                        entity.Sxys00 = "";
                    }
                    else
                    {
                        entity.Sxys00 = Convert.ToString(row["SXYSXM"]);
                    }
                    if (row["ZZYSXM"] == DBNull.Value)
                    {
                        entity.Zzys00 = "";
                    }
                    else
                    {
                        entity.Zzys00 = Convert.ToString(row["ZZYSXM"]);
                    }
                    if (row["ZRYSXM"] == DBNull.Value)
                    {
                        entity.Zrys00 = "";
                    }
                    else
                    {
                        entity.Zrys00 = Convert.ToString(row["ZRYSXM"]);
                    }

                    // SSTS00 is a signed day offset relative to surgery. 0 gives "手术当天", 3 gives
                    // "术后第3天", and -2 gives "术前2天" by negating the value. A null offset gives an
                    // empty description.
                    if (row["SSTS00"] == DBNull.Value)
                    {
                        entity.Sstsms = "";
                    }
                    else
                    {
                        int Ssts = Convert.ToInt32(row["SSTS00"]);
                        if (Ssts == 0)
                        { entity.Sstsms = "手术当天"; }
                        else if (Ssts > 0)
                        {
                            entity.Sstsms = "术后第" + Convert.ToString(Ssts) + "天";
                        }
                        else if (Convert.ToInt32(row["SSTS00"]) < 0)
                        {
                            entity.Sstsms = "术前" + Convert.ToString(-Ssts) + "天";
                        }
                    }
                    entity.KYJE00 = Convert.ToString(row["KYJE00"]);//科研金额
                    entity.BRGMJL = Convert.ToString(row["BRGMJL"]);//病人过敏记录

                    // A null SZYS00 maps to doctor ID 0, so 0 also means that no doctor was found.
                    if (row["SZYS00"] == DBNull.Value)
                        entity.AcceptDoctorId = 0;
                    else
                        entity.AcceptDoctorId = Convert.ToInt32(row["SZYS00"]);

                    // SZYSXM reads the szysxm column produced by the subquery; DataRow column
                    // lookup matches names without regard to case when no exact match exists.
                    if (row["SZYSXM"] == DBNull.Value)
                        entity.AcceptDoctorName = "";
                    else
                        entity.AcceptDoctorName = Convert.ToString(row["SZYSXM"]);

                    entity.Sfljbr = Convert.ToString(row["SFLJBR"]);

                    // A null DQLJID (DBNull) or "0" means the patient is not on a clinical path.
                    if (row["DQLJID"] != DBNull.Value && Convert.ToString(row["DQLJID"]) != "0")
                    {
                        entity.BlnClinicalPath = true;
                    }
                    else
                    {
                        entity.BlnClinicalPath = false;
                    }

                    // These flag columns are copied as text, so a null value becomes "".
                    entity.SFJZFP = Convert.ToString(row["SFJZFP"]);

                    entity.SFYLJZ = row["SFYLJZ"].ToString();

                    entity.SFZZBR = row["SFZZBR"].ToString();

                    entity.SFSZQR = row["SFSZQR"].ToString();

                    entity.VTEFX0 = row["VTEFX0"].ToString();

                    entity.ERAS00 = row["ERAS00"].ToString();

                    // HZBS00 is a comma-joined tag list. Each tag is prefixed with a comma and the
                    // leading comma is trimmed at the end. CP is added when Sfljbr is "1", 单 when
                    // DBZBM0 is non-empty, and 科研 when GetKYZT0000 returns a non-empty value from
                    // dsSR. For example, CP plus 科研 gives ",CP,科研" and then "CP,科研"; no tags gives
                    // "".
                    string HZBs = string.Empty;
                    if (entity.Sfljbr == "1")
                    {
                        HZBs += ",CP";
                    }
                    if (entity.DBZBM0 != "")
                    {
                        HZBs += ",单";
                    }
                    if (GetKYZT0000(entity.InHospitalId, dsSR) != "")
                    {
                        HZBs += ",科研";
                    }

                    entity.HZBS00 = HZBs.TrimStart(',');

                    // SetInptientFPXX receives the finished entity together with the once-read
                    // sJzfpBz, so it runs after every other field has been set.
                    SetInptientFPXX(entity, sJzfpBz);

                    // Entities are added in the order of the query's ORDER BY.
                    InpatientList.Add(entity);
                
                }

                
            }
            catch (System.Exception ex)
            {
                // The exception is logged with an empty message and then rethrown. A failure on
                // any row therefore discards the partial list.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return InpatientList;
        }

        /// <summary>
        /// 根据医师用户Id，住院状态、出院日起、截止日期、医师姓名查询得到住院病人列表
        /// </summary>
        /// <param name="DoctorUserId">医师Id，等于0为全部医师</param>
        /// <param name="HospitalState">
        /// 住院状态：在院，还是出院，还是全部
        /// </param>
        /// <param name="strStartTime">出院日起，开始日期</param>
        /// <param name="strEndTime">出院日起，截止日期</param>
        /// <returns>住院病人列表</returns>
        public List<InpatientEntity> GetInpatientListByDoctorUserId(string YSZBHList,int HospitalState, string strStartTime, string strEndTime, int DoctorUserId)
        {
            DataSet ds = null;
            List<InpatientEntity> InpatientList = new List<InpatientEntity>();
            // Inside the try, ToNumberList rebuilds YSZBHList as plain integers before it is
            // placed inside IN(...). A non-numeric entry throws there, before any SQL runs, and is
            // logged like any other failure.
            try
            {
                //构造SQL语句
                string sYszbhList = ToNumberList(YSZBHList);
                StringBuilder _strSQL = new StringBuilder();
                // The HospitalState cases match the department list, but each branch writes the
                // full select itself. It filters by doctor group YSZBH0 in the normalized list
                // instead of by department.
                if ((HospitalState == 1))
                {
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        _strSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and YSZBH0 in(" + sYszbhList + ") and ( CYDJRQ is null) ");
                    else
                        _strSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and YSZBH0 in(" + sYszbhList + ") and (CYDJRQ ='20991231') ");
                }
                else if ((HospitalState == 2))
                {
                    _strSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and YSZBH0 in(" + sYszbhList + ") and   CYDJRQ>='" + (strStartTime ?? "").Replace("'", "''") + "' and   CYDJRQ<='" + (strEndTime ?? "").Replace("'", "''") + "'");
                }
                else
                {
                    _strSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and YSZBH0 in(" + sYszbhList + ")");
                }

                // When the current department's Bmxz00 is "9", rows are further limited to the
                // ward DQBQ00 equal to that department's DeptId.
                if (SystemUtil.CurrentDeptRight.Bmxz00 == "9")//判断当前科室是否是护理
                {
                    _strSQL.Append(" and DQBQ00=" + SystemUtil.CurrentDeptRight.DeptId.ToString());
                }
                //判断登录的是否是医生用户 
                if (DoctorUserId > 0)
                {
                    // A DoctorUserId greater than 0 adds a doctor filter; 0 or a negative value
                    // adds none. When the field querytype equals "4", patients are selected by
                    // admission IDs linked to this doctor through jgys00 in zs_brjgys. Otherwise
                    // the same four-role match as in the department list is used.
                    if (querytype == "4")//抗生素滥用
                    {
                        _strSQL.Append(" and  zyid00 in (select zyid00 from zs_brjgys where  jgys00=" + DoctorUserId.ToString() + ")");
                    }
                    else
                        _strSQL.Append(" and (szys00 =" + DoctorUserId.ToString() + " or sxys00=" + DoctorUserId.ToString() + " or zzys00=" + DoctorUserId.ToString() +
                                           " or zrys00=" + DoctorUserId.ToString() + ")");
                }


                // If the parameter ZS_BRLBSFACWHZFLXPX is "Y", rows sort by bed text and then
                // discharge date, whatever the XT_HISXTDBB value.
                if (SystemUtil.GetSystemParameter("ZS_BRLBSFACWHZFLXPX") == "Y")
                {
                    _strSQL.Append(" order by RYCWH0,CYDJRQ");
                }
                else
                {
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "9.0")
                    {
                        // Beds for which sf_xt_isnumber returns '1' sort by their numeric value,
                        // and all other beds take 9999. Ties then break on bed text and discharge
                        // date. For example, numeric beds "2" and "10" sort 2 before 10, whereas
                        // plain text order puts "10" first.
                        _strSQL.Append(" order by decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),9999),RYCWH0,CYDJRQ");
                    }
                    else
                    {
                        _strSQL.Append(" order by RYCWH0,CYDJRQ");
                    }
                }

                // As in the department list, the research table and the JzfpBz value are read once
                // before the row loop.
                DataTable dsSR = this.GetScientificResearch();

                string sJzfpBz = this.JzfpBz();

                ds = OracleDataAccess.ExecuteDataSet(_strSQL.ToString());

                foreach (DataRow row in ds.Tables[0].Rows)
                { 
                    InpatientEntity entity = new InpatientEntity();

                    // The mapping follows the department list but reads fewer columns. XYCBZD,
                    // ZYCBZD, JSRQSJ, SFZZBR, SFSZQR and SJRYSJ are not read, and the doctor-role
                    // IDs go only to the ...bh properties.
                    entity.Id = Convert.ToInt32(row["BRID00"]);//病人ID_序号
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);//住院号ID
                    entity.CaseId = Convert.ToString(row["MRN000"]).Trim();//病历号
                    entity.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();//住院号
                    entity.Name = Convert.ToString(row["XM0000"]).Trim();//姓名
                    entity.Gender = Convert.ToString(row["XB0000"]).Trim();//性别
                    entity.Birthday = Convert.ToString(row["CSRQ00"]).Trim();//出生日期
                    entity.InHospitalState = Convert.ToString(row["BRZT00"]).Trim(); //病人状态
                    entity.InCircs = Convert.ToString(row["RYSQK0"]);//住院诊断
                    entity.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();//病历状态
                    entity.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);//当前科室编号
                    entity.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);//科室组编号
                    entity.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();//科室组名称
                    entity.MRBackReason = Convert.ToString(row["THYY00"]); //退回原因
                    entity.MRSubmitDate = Convert.ToString(row["GDRQ00"]); //归档日期
                    entity.MRSubmitTime = Convert.ToString(row["GDSJ00"]);//归档时间
                    entity.CurrentSickAreaId = Convert.ToInt32(row["DQBQ00"]);//当前病区编号
                    entity.BedNumber = Convert.ToString(row["RYCWH0"]);//床位号
                    entity.InDate = Convert.ToString(row["RYRQ00"]);//入院日期
                    entity.Blryrq = Convert.ToString(row["Blryrq"]);
                    entity.OutDate = Convert.ToString(row["CYDJRQ"]);//出院日期
                    entity.InTime = Convert.ToString(row["RYSJ00"]);//入院时间
                    entity.InDiagNoses = Convert.ToString(row["RYZDMC"]);//住院诊断名称
                    entity.InDeptId = Convert.ToInt32(row["RZKS00"]);//入住科室
                    entity.InDeptName = Convert.ToString(row["BMMC00"]);//入住科室
                    entity.CurrentDeptName = Convert.ToString(row["DQKSMC"]);//当前科室名称
                    entity.MedicareTypeName = Convert.ToString(row["YBMC00"]);//医保病种
                    entity.Brnl00 = Convert.ToString(row["BRNL00"]);//年龄
                    entity.Rytsms = Convert.ToString(row["RYTSMS"]);//入院天数描述
                    entity.Hljb00 = Convert.ToString(row["HLJB00"]);//护理等级
                    entity.Hljbjc = Convert.ToString(row["HLJBJC"]);//护理等级简称
                    entity.Zdmc00 = Convert.ToString(row["ZDMC00"]);//诊断短语名称
                    entity.Ssmc00 = Convert.ToString(row["SSMC00"]);//手术名称
                    entity.CredentialsNumber = Convert.ToString(row["BRZJBH"]); //病人证件编号
                    entity.Phone = Convert.ToString(row["BRDH00"]);//病人电话
                    entity.InHospitalCount = Convert.ToInt32(row["BRRYCS"]);//入院次数
                    entity.CurrentSickAreaName = Convert.ToString(row["DQBQMC"]);//当前病区名称
                    entity.DBZBM0 = Convert.ToString(row["DBZBM0"]);//DBZBM0 代办助编码
                    entity.DBZMC0 = Convert.ToString(row["DBZMC0"]); //代办助名称，非护理代办
                    entity.ZRZYBZ = Convert.ToString(row["ZRZYBZ"]); //责任组员，护理代办

                    // Here the ID columns fill only Sxysbh, Zzysbh and Zrysbh; the ...00
                    // properties get their names from the SXYSXM, ZZYSXM and ZRYSXM checks that
                    // follow.
                    if (row["SXYS00"] == DBNull.Value)
                    {
                        entity.Sxysbh = "";
                    }
                    else
                    {
                        entity.Sxysbh = Convert.ToString(row["SXYS00"]);
                    }
                    if (row["ZZYS00"] == DBNull.Value)
                    {
                        entity.Zzysbh = "";
                    }
                    else
                    {
                        entity.Zzysbh = Convert.ToString(row["ZZYS00"]);
                    }
                    if (row["ZRYS00"] == DBNull.Value)
                    {
                        entity.Zrysbh = "";
                    }
                    else
                    {
                        entity.Zrysbh = Convert.ToString(row["ZRYS00"]);
                    }

                    if (row["SXYSXM"] == DBNull.Value)
                    {
                        entity.Sxys00 = "";
                    }
                    else
                    {
                        entity.Sxys00 = Convert.ToString(row["SXYSXM"]);
                    }
                    if (row["ZZYSXM"] == DBNull.Value)
                    {
                        entity.Zzys00 = "";
                    }
                    else
                    {
                        entity.Zzys00 = Convert.ToString(row["ZZYSXM"]);
                    }
                    if (row["ZRYSXM"] == DBNull.Value)
                    {
                        entity.Zrys00 = "";
                    }
                    else
                    {
                        entity.Zrys00 = Convert.ToString(row["ZRYSXM"]);
                    }

                    if (row["SSTS00"] == DBNull.Value)
                    {
                        entity.Sstsms = "";
                    }
                    else
                    {
                        int Ssts = Convert.ToInt32(row["SSTS00"]);
                        if (Ssts == 0)
                        { entity.Sstsms = "手术当天"; }
                        else if (Ssts > 0)
                        {
                            entity.Sstsms = "术后第" + Convert.ToString(Ssts) + "天";
                        }
                        else if (Convert.ToInt32(row["SSTS00"]) < 0)
                        {
                            entity.Sstsms = "术前" + Convert.ToString(-Ssts) + "天";
                        }
                    }

                    entity.KYJE00 = Convert.ToString(row["KYJE00"]);//科研金额
                    entity.BRGMJL = Convert.ToString(row["BRGMJL"]);//病人过敏记录

                    if (row["SZYS00"] == DBNull.Value)
                        entity.AcceptDoctorId = 0;
                    else
                        entity.AcceptDoctorId = Convert.ToInt32(row["SZYS00"]);


                    if (row["SZYSXM"] == DBNull.Value)
                        entity.AcceptDoctorName = "";
                    else
                        entity.AcceptDoctorName = Convert.ToString(row["SZYSXM"]);

                    entity.Sfljbr = Convert.ToString(row["SFLJBR"]);

                    // This uses the same clinical-path rule as the department list, based on
                    // DQLJID.
                    if (row["DQLJID"] != DBNull.Value && Convert.ToString(row["DQLJID"]) != "0")
                    {
                        entity.BlnClinicalPath = true;
                    }
                    else
                    {
                        entity.BlnClinicalPath = false;
                    }

                    entity.SFJZFP = Convert.ToString(row["SFJZFP"]);

                    entity.SFYLJZ = row["SFYLJZ"].ToString();

                    entity.VTEFX0 = row["VTEFX0"].ToString();

                    entity.ERAS00 = row["ERAS00"].ToString();

                    // The HZBS00 tags are built exactly as in the department list, in the order
                    // CP, 单, 科研.
                    string HZBs = string.Empty;
                    if (entity.Sfljbr == "1")
                    {
                        HZBs += ",CP";
                    }
                    if (entity.DBZBM0 != "")
                    {
                        HZBs += ",单";
                    }
                    if (GetKYZT0000(entity.InHospitalId, dsSR) != "")
                    {
                        HZBs += ",科研";
                    }

                    entity.HZBS00 = HZBs.TrimStart(',');

                    SetInptientFPXX(entity, sJzfpBz);

                    // WPHDJ0 is read as a 64-bit integer and, like the other integer columns, must
                    // not be null. Only this method reads it.
                    entity.WPHDJ0 = Convert.ToInt64(row["WPHDJ0"]);
                    entity.SJRYRQ = Convert.ToString(row["SJRYRQ"]);
                    InpatientList.Add(entity);
                
                   
                }
            }
            catch (System.Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return InpatientList;
        }

        /// <summary>
        /// 将逗号分隔的编号列表整理为数字列表
        /// </summary>
        private static string ToNumberList(string list)
        {
            // Each comma-separated item is trimmed of spaces and single quotes, and empty items
            // are skipped. The remaining items are parsed as 64-bit integers and printed again
            // with the invariant culture, so " '12', 007,,-3" becomes "12,7,-3". Null or blank
            // input yields "".
            List<string> items = new List<string>();
            foreach (string item in (list ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Entries made only of spaces or quotes survive the split but become empty after
                // trimming, and the next check drops them.
                string s = item.Trim().Trim('\'').Trim();
                if (s.Length == 0)
                    continue;
                // A non-numeric item throws FormatException and one outside the 64-bit range
                // throws OverflowException, both from long.Parse. A leading sign is allowed, so
                // "+5" becomes "5".
                items.Add(long.Parse(s, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return string.Join(",", items.ToArray());
        }
    }
}
