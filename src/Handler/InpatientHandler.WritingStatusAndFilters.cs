/*
 * Reads patient rows from the VW_ZS_WGDBL0 view through OracleDataAccess and copies each row's
 * columns onto InpatientEntity objects. It returns either a list filtered by department, doctor
 * and discharge state, or a single record looked up by ZYID00. The single-record path also builds
 * a comma-joined HZBS00 tag string and then calls SetInptientFPXX, which matches the patient
 * against the shared SystemUtil.tableJZFP table to set the JZFP fields. GetPatCondition is
 * separate from the queries here: it turns a system parameter into an OR-joined SQL fragment that
 * callers append to their own WHERE clause.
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

    public partial class InpatientHandler
    {
        public string querytype = string.Empty;
        /// <summary>
        /// 查询病历书写情况表返回的实体集
        /// </summary>
        /// <param name="deptid"></param>
        /// <param name="ysbh00"></param>
        /// <param name="HospitalState">3:查询全部</param>
        /// <param name="strStartTime"></param>
        /// <param name="strEndTime"></param>
        /// <returns></returns>
        public List<InpatientEntity> GetInpatientEntityForBLSQ(int deptid, int ysbh00, int HospitalState, string strStartTime, string strEndTime)
        {
            StringBuilder strSql;
            DataSet ds = null;
            InpatientEntity patientEntity = null;
            List<InpatientEntity> patientlist = new List<InpatientEntity>();
            try
            {
                strSql = new StringBuilder();
                // Stays empty when the department lookup finds no row, so the later filter becomes
                // like '%' and matches any non-null BH0000.
                string bh = "";
                // Reads the department's BH0000 code by BMBH00. Only the first row is used, and
                // the reader is disposed before the main query runs.
                using (var ks=OracleDataAccess.ExecuteReader("select BH0000 from BM_BMBM00 where BMBH00=:DeptId",new System.Data.OracleClient.OracleParameter("DeptId",deptid)))
                {
                    if(ks.Read())
                    {
                        bh=ks.GetString(0);
                    }
                }
                // HospitalState 1 keeps undischarged rows and 2 keeps rows discharged within the
                // date range. Any other value, including the 3 named in the summary, applies no
                // discharge filter.
                if (HospitalState == 1)//"正在住院"
                {
                    // The XT_HISXTDBB parameter (default "5.0") chooses how an undischarged row is
                    // recognised. With "5.0" it is a null CYDJRQ; with any other value it is a
                    // CYDJRQ equal to the fixed literal in the else branch.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB","5.0")=="5.0")
                    {
                        // Joins the view to ZS_BLWSSQ on zyid00, then to ZS_YSZ000 through the
                        // doctor group, then to bm_bmbm00 through the group's department. It keeps
                        // rows under the bh prefix, in deptid, and requested by ysbh00. DISTINCT
                        // folds the duplicate view rows that appear when one patient has several
                        // matching ZS_BLWSSQ rows.
                        strSql.Append(@"select distinct a.*  from VW_ZS_WGDBL0 a,ZS_BLWSSQ b ,ZS_YSZ000 c,bm_bmbm00 d where a.zyid00=b.zyid00 and b.sqysz0=c.yszid0 and c.ssksbh=d.bmbh00 and d.bh0000 like '" + bh + "%'  and c.ssksbh=" + deptid + " and b.sqysbh=" + ysbh00 + " ").Append(@" AND ( a.CYDJRQ IS NULL ) ").Append(" ORDER BY a.RYCWH0,a.RYCWH0");
                    }
                    else
                    {
                        strSql.Append(@"select distinct a.*  from VW_ZS_WGDBL0 a,ZS_BLWSSQ b ,ZS_YSZ000 c,bm_bmbm00 d where a.zyid00=b.zyid00 and b.sqysz0=c.yszid0 and c.ssksbh=d.bmbh00 and d.bh0000 like '" + bh + "%'  and c.ssksbh=" + deptid + " and b.sqysbh=" + ysbh00 + " ").Append(@" AND ( a.CYDJRQ ='20991231' ) ").Append(" ORDER BY a.RYCWH0,a.RYCWH0");

                    }

                }
                else if (HospitalState == 2)//"出院病人"
                {
                    // Both bounds are inclusive string comparisons on CYDJRQ. Single quotes are
                    // doubled so they can't close the literal. A null bound appends nothing, which
                    // leaves the literal ''.
                    strSql.Append(@"select distinct a.*  from VW_ZS_WGDBL0 a,ZS_BLWSSQ b ,ZS_YSZ000 c,bm_bmbm00 d where a.zyid00=b.zyid00 and b.sqysz0=c.yszid0 and c.ssksbh=d.bmbh00 and d.bh0000 like '" + bh + "%'  and c.ssksbh=" + deptid + " and b.sqysbh=" + ysbh00 + " ")
                    .Append(" AND   a.CYDJRQ>='").Append(strStartTime == null ? null : strStartTime.Replace("'", "''"))
                 .Append("' AND   a.CYDJRQ<='").Append(strEndTime == null ? null : strEndTime.Replace("'", "''"))
                 .Append("' ORDER BY a.RYCWH0,a.RYCWH0");
                }
                else
                {
                    strSql.Append(@"select distinct a.*  from VW_ZS_WGDBL0 a,ZS_BLWSSQ b ,ZS_YSZ000 c,bm_bmbm00 d where a.zyid00=b.zyid00 and b.sqysz0=c.yszid0 and c.ssksbh=d.bmbh00 and d.bh0000 like '" + bh + "%'  and c.ssksbh=" + deptid + " and b.sqysbh=" + ysbh00 + " ")
         .Append(" ORDER BY a.RYCWH0,a.RYCWH0");
                }

                // Only the first table of the returned DataSet is read.
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());

                // No matching rows gives an empty list, never null.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // A new entity is created for each row, so no values carry over between
                        // patients.
                        patientEntity = new InpatientEntity();
                        // Convert.ToInt32 throws on DBNull, so a null BRID00, ZYID00, DQKSBH,
                        // YSZBH0 or RZKS00 aborts the whole call through the catch below. The
                        // string columns go through Convert.ToString, which turns DBNull into an
                        // empty string, so the Trim calls don't fail on nulls.
                        patientEntity.Id = Convert.ToInt32(row["BRID00"]);
                        patientEntity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                        patientEntity.CaseId = Convert.ToString(row["MRN000"]).Trim();
                        patientEntity.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                        patientEntity.Name = Convert.ToString(row["XM0000"]).Trim();
                        patientEntity.Gender = Convert.ToString(row["XB0000"]).Trim();
                        patientEntity.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                        patientEntity.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                        patientEntity.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                        patientEntity.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                        patientEntity.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                        patientEntity.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                        // These columns are copied without Trim, so any padding from the view is
                        // kept.
                        patientEntity.MRBackReason = Convert.ToString(row["THYY00"]);
                        patientEntity.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                        patientEntity.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                        patientEntity.BedNumber = Convert.ToString(row["RYCWH0"]);
                        patientEntity.InDate = Convert.ToString(row["RYRQ00"]);
                        patientEntity.OutDate = Convert.ToString(row["CYDJRQ"]);
                        patientEntity.InTime = Convert.ToString(row["RYSJ00"]);
                        patientEntity.InDiagNoses = Convert.ToString(row["RYZDMC"]);
                        patientEntity.InDeptId = Convert.ToInt32(row["RZKS00"]);
                        patientEntity.InDeptName = Convert.ToString(row["BMMC00"]);
                        patientEntity.MedicareTypeName = Convert.ToString(row["YBMC00"]);
                        patientEntity.Brnl00 = Convert.ToString(row["BRNL00"]);
                        patientEntity.Rytsms = Convert.ToString(row["RYTSMS"]);
                        patientEntity.Hljb00 = Convert.ToString(row["HLJB00"]);
                        patientEntity.Hljbjc = Convert.ToString(row["HLJBJC"]);
                        patientEntity.Zdmc00 = Convert.ToString(row["ZDMC00"]);

                        patientEntity.XYCBZD = Convert.ToString(row["XYCBZD"]);
                        patientEntity.ZYCBZD = Convert.ToString(row["ZYCBZD"]);
                        patientEntity.Ssmc00 = Convert.ToString(row["SSMC00"]);

                        patientEntity.CurrentSickAreaName = Convert.ToString(row["DQBQMC"]);
                        patientEntity.DBZBM0 = Convert.ToString(row["DBZBM0"]);
                        patientEntity.DBZMC0 = Convert.ToString(row["DBZMC0"]);
                        patientEntity.ZRZYBZ = Convert.ToString(row["ZRZYBZ"]);
                        // SSTS00 becomes a surgery-day label. 0 gives the same-day text, 3 gives
                        // the post-operative day-3 text, and -2 gives the pre-operative text with
                        // 2, because the sign is removed. A null value gives an empty string.
                        if (row["SSTS00"] == DBNull.Value)
                        {
                            patientEntity.Sstsms = "";
                        }
                        else
                        {
                            int temp = Convert.ToInt32(row["SSTS00"]);
                            if (temp == 0) { patientEntity.Sstsms = "手术当天"; }
                            else if (temp > 0) { patientEntity.Sstsms = "术后第" + Convert.ToString(temp) + "天"; }
                            else if (Convert.ToInt32(row["SSTS00"]) < 0) { patientEntity.Sstsms = "术前" + Convert.ToString(-temp) + "天"; }
                        }
                        patientEntity.Sfljbr = Convert.ToString(row["SFLJBR"]);
                        // A null DQLJID (DBNull) or "0" means the patient is not on a clinical path.
                        if (row["DQLJID"] != DBNull.Value && Convert.ToString(row["DQLJID"]) != "0")
                        {
                            patientEntity.BlnClinicalPath = true;
                        }
                        else
                        {
                            patientEntity.BlnClinicalPath = false;
                        }

                        // Every row returned by the query is added, in the view's ORDER BY RYCWH0
                        // order.
                        patientlist.Add(patientEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs with an empty message and rethrows, so the caller gets the exception and
                // never a partially filled list.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return patientlist;
        }

        /// <summary>
        /// 设置精准扶贫信息
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="strJzfpBz"></param>
        public void SetInptientFPXX(InpatientEntity patient, string strJzfpBz)
        {
            //判断是否需要标识
            if (SystemUtil.GetSystemParameter("YS_DKTSBRTS", "N").Substring(0, 1).ToUpper() == "Y")
            {
                //增加精准扶贫类型类别
                string fplx = "";
                // SystemUtil.tableJZFP is shared static data. If it is null or empty, fplx stays
                // "" and only the strJzfpBz "2" branch below can set the flag.
                if (SystemUtil.tableJZFP != null && SystemUtil.tableJZFP.Rows.Count > 0)
                {

                    // Matches on the patient's CredentialsNumber in the brsfzh column, so the
                    // caller must fill CredentialsNumber first. When several rows match, only the
                    // first is used.
                    DataRow[] drJzfp = SystemUtil.tableJZFP.Select("brsfzh='" + patient.CredentialsNumber + "'");
                    if (drJzfp != null && drJzfp.Length > 0)
                    {
                        patient.JZFPLB = drJzfp[0]["MZLY00"].ToString();
                        patient.FPXSBS = drJzfp[0]["FPBS00"].ToString();
                        // Reading a column the table doesn't have throws. A missing BRFPLB column
                        // therefore falls back to "0".
                        try
                        {
                            fplx = drJzfp[0]["BRFPLB"].ToString();
                        }
                        catch
                        {
                            fplx = "0";//储备库
                        }
                    }
                }
                // In mode "2" the flag comes from the entity's own SFJZFP, which must already be
                // set. In mode "1" it comes from the table's BRFPLB, so a matched row with BRFPLB
                // "0" gives true and "1" leaves the flag alone. JZFPBS is only ever set to true
                // here, never reset.
                if (strJzfpBz == "2" && patient.SFJZFP == "1")
                {
                    patient.JZFPBS = true;
                }
                else if (strJzfpBz == "1" && fplx == "0")
                {
                    patient.JZFPBS = true;
                }
            }
        }


        /// <summary>
        /// Returns true when no condition results and false when a fragment was produced. For
        /// example, with the parameter "|1|3|", userId 7 and an empty condition, the result is "
        /// and ( szys00 = 7 or zzys00 = 7)".
        /// </summary>
        public bool GetPatCondition(int userId,ref string condition)
        {
            // The default "N" contains no token, so by default nothing is added.
            string str = SystemUtil.GetSystemParameter("ZS_BRLBBYSHZJSTJSZ", "N");
            bool blnIsConditionNull=true;

            // Each token needs a pipe on both sides; adjacent tokens share pipes, as in "|1|2|".
            // Tokens are checked in the order 1 to 4, and each one adds a single column test for
            // userId.
            if (str.Contains("|1|"))
            {
                if (string.IsNullOrEmpty(condition))
                {
                    // Here condition is null or empty, so the concatenation yields just the new
                    // clause.
                    condition = condition + " szys00 = " + userId.ToString();
                }
                else
                {
                    condition = condition + " or szys00 = " + userId.ToString();
                }
            }
            if (str.Contains("|2|"))
            {

                if (string.IsNullOrEmpty(condition))
                {
                    condition = condition + " sxys00 = " + userId.ToString();
                }
                else
                {
                    condition = condition + " or sxys00 = " + userId.ToString();
                }
            }
            if (str.Contains("|3|"))
            {
                if (string.IsNullOrEmpty(condition))
                {
                    condition = condition + " zzys00 = " + userId.ToString();
                }
                else
                {
                    condition = condition + " or zzys00 = " + userId.ToString();
                }
            }
            if (str.Contains("|4|"))
            {

                if (string.IsNullOrEmpty(condition))
                {
                    condition = condition + " zrys00 = " + userId.ToString();
                }
                else
                {
                    condition = condition + " or zrys00 = " + userId.ToString();
                }
            }
            // A non-empty incoming condition is wrapped even when no token matched, and the method
            // then returns false. Any text already in it is OR-joined with the added clauses.
            if (!string.IsNullOrEmpty(condition))
            {
                blnIsConditionNull = false;
                condition = " and (" + condition + ")";
               
            }
            
            return blnIsConditionNull;
        }

        /// <summary>
        /// With no matching row, the method still returns a new InpatientEntity holding only
        /// default values. With several rows, each one overwrites the same entity, so the last row
        /// wins.
        /// </summary>
        public InpatientEntity GetCurrentInpatientByInHospitalId(int inHospitalId)
        {
            string strSql = string.Empty;
            DataSet ds = null;
            InpatientEntity patientEntity = new InpatientEntity();
            try
            {
                // The scalar subquery fills szysxm from bm_ygbm00 for the row's szys00. The join
                // supplies the current department's name as DQKSMC. inHospitalId is an int, so the
                // formatted text holds only digits.
                strSql = string.Format(@"select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC 
                                        from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and A.ZYID00={0}", inHospitalId);

                // Both the research table and the JzfpBz mode are fetched once before the loop and
                // reused for each row.
                DataTable kys = GetScientificResearch();
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                string strJzfpBz = JzfpBz();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // BRID00, ZYID00, DQKSBH, YSZBH0, DQBQ00, RZKS00 and BRRYCS go through
                    // Convert.ToInt32, so a DBNull in any of them throws and the call ends in the
                    // catch.
                    patientEntity.Id = Convert.ToInt32(row["BRID00"]);
                    patientEntity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    patientEntity.CaseId = Convert.ToString(row["MRN000"]).Trim();
                    patientEntity.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    patientEntity.Name = Convert.ToString(row["XM0000"]).Trim();
                    patientEntity.Gender = Convert.ToString(row["XB0000"]).Trim();
                    patientEntity.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                    patientEntity.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    patientEntity.InCircs = Convert.ToString(row["RYSQK0"]);
                    patientEntity.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                    patientEntity.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    patientEntity.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    patientEntity.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                    patientEntity.MRBackReason = Convert.ToString(row["THYY00"]);
                    patientEntity.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                    patientEntity.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                    patientEntity.CurrentSickAreaId = Convert.ToInt32(row["DQBQ00"]);
                    patientEntity.BedNumber = Convert.ToString(row["RYCWH0"]);
                    patientEntity.InDate = Convert.ToString(row["RYRQ00"]);
                    patientEntity.Blryrq = Convert.ToString(row["Blryrq"]);
                    patientEntity.OutDate = Convert.ToString(row["CYDJRQ"]);
                    patientEntity.InTime = Convert.ToString(row["RYSJ00"]);
                    patientEntity.InDiagNoses = Convert.ToString(row["RYZDMC"]);
                    patientEntity.InDeptId = Convert.ToInt32(row["RZKS00"]);
                    patientEntity.InDeptName = Convert.ToString(row["BMMC00"]);
                    patientEntity.CurrentDeptName = Convert.ToString(row["DQKSMC"]);                          //科室名称
                    patientEntity.MedicareTypeName = Convert.ToString(row["YBMC00"]);
                    patientEntity.Brnl00 = Convert.ToString(row["BRNL00"]);
                    patientEntity.Rytsms = Convert.ToString(row["RYTSMS"]);
                    patientEntity.Hljb00 = Convert.ToString(row["HLJB00"]);
                    patientEntity.Hljbjc = Convert.ToString(row["HLJBJC"]);
                    patientEntity.Zdmc00 = Convert.ToString(row["ZDMC00"]);
                    patientEntity.XYCBZD = Convert.ToString(row["XYCBZD"]);
                    patientEntity.ZYCBZD = Convert.ToString(row["ZYCBZD"]);
                    patientEntity.Ssmc00 = Convert.ToString(row["SSMC00"]);
                    patientEntity.JSRQSJ = Convert.ToString(row["JSRQSJ"]);
                    // CredentialsNumber must be set before SetInptientFPXX runs, because that
                    // method matches the JZFP table on it.
                    patientEntity.CredentialsNumber = Convert.ToString(row["BRZJBH"]);
                    patientEntity.Phone = Convert.ToString(row["BRDH00"]);
                    patientEntity.InHospitalCount = Convert.ToInt32(row["BRRYCS"]);
                    patientEntity.CurrentSickAreaName = Convert.ToString(row["DQBQMC"]);
                    patientEntity.DBZBM0 = Convert.ToString(row["DBZBM0"]);             //单病种编码
                    patientEntity.DBZMC0 = Convert.ToString(row["DBZMC0"]);             //单病种名称
                    patientEntity.ZRZYBZ = Convert.ToString(row["ZRZYBZ"]);              //自然转预保存标识
                    patientEntity.SJRYRQ = Convert.ToString(row["SJRYRQ"]);             //实际入院日期
                    patientEntity.SJRYSJ = Convert.ToString(row["SJRYSJ"]);             //实际入院时间
                    if (row.Table.Columns.Contains("BRDH00"))
                        patientEntity.Phone = Convert.ToString(row["BRDH00"]);

                    // Doctor numbers and names are kept as strings, with a null column becoming an
                    // empty string.
                    if (row["SXYS00"] == DBNull.Value)
                    {
                        patientEntity.Sxysbh = "";
                    }
                    else
                    {
                        patientEntity.Sxysbh = Convert.ToString(row["SXYS00"]);
                    }
                    if (row["ZZYS00"] == DBNull.Value)
                    {
                        patientEntity.Zzysbh = "";
                    }
                    else
                    {
                        patientEntity.Zzysbh = Convert.ToString(row["ZZYS00"]);
                    }
                    if (row["ZRYS00"] == DBNull.Value)
                    {
                        patientEntity.Zrysbh = "";
                    }
                    else
                    {
                        patientEntity.Zrysbh = Convert.ToString(row["ZRYS00"]);
                    }
                    if (row["SXYSXM"] == DBNull.Value)
                    {
                        patientEntity.Sxys00 = "";
                    }
                    else
                    {
                        patientEntity.Sxys00 = Convert.ToString(row["SXYSXM"]);
                    }
                    if (row["ZZYSXM"] == DBNull.Value)
                    {
                        patientEntity.Zzys00 = "";
                    }
                    else
                    {
                        patientEntity.Zzys00 = Convert.ToString(row["ZZYSXM"]);
                    }
                    if (row["ZRYSXM"] == DBNull.Value)
                    {
                        patientEntity.Zrys00 = "";
                    }
                    else
                    {
                        patientEntity.Zrys00 = Convert.ToString(row["ZRYSXM"]);
                    }
                    // Same SSTS00 mapping as in GetInpatientEntityForBLSQ: 0 gives the same-day
                    // label, a positive N the post-operative label, and a negative N the
                    // pre-operative label with the sign removed.
                    if (row["SSTS00"] == DBNull.Value)
                    {
                        patientEntity.Sstsms = "";
                    }
                    else
                    {
                        int temp = Convert.ToInt32(row["SSTS00"]);
                        if (temp == 0)
                        {
                            patientEntity.Sstsms = "手术当天";
                        }
                        else if (temp > 0)
                        {
                            patientEntity.Sstsms = "术后第" + Convert.ToString(temp) + "天";
                        }
                        else if (Convert.ToInt32(row["SSTS00"]) < 0)
                        {
                            patientEntity.Sstsms = "术前" + Convert.ToString(-temp) + "天";
                        }
                    }
                    //坏账金额
                    patientEntity.KYJE00 = Convert.ToString(row["KYJE00"]);//病人坏账金额
                    patientEntity.BRGMJL = Convert.ToString(row["BRGMJL"]); //病人过敏记录

                    //接诊医生，作为分配病人的唯一标识
                    if (row["SZYS00"] == DBNull.Value)
                    {
                        // A null SZYS00 is stored as 0 rather than throwing.
                        patientEntity.AcceptDoctorId = 0;
                    }
                    else
                    {
                        patientEntity.AcceptDoctorId = Convert.ToInt32(row["SZYS00"]);
                    }
                    if (row["SZYSXM"] == DBNull.Value)
                    {
                        patientEntity.AcceptDoctorName = "";
                    }
                    else
                    {
                        patientEntity.AcceptDoctorName = Convert.ToString(row["SZYSXM"]);
                    }
                    patientEntity.Sfljbr = Convert.ToString(row["SFLJBR"]);
                    if (row["DQLJID"] != DBNull.Value && Convert.ToString(row["DQLJID"]) != "0")
                    {
                        patientEntity.BlnClinicalPath = true;
                    }
                    else
                    {
                        patientEntity.BlnClinicalPath = false;
                    }
                    #region 后台增加精准扶贫判断
                    // SFJZFP must be filled before SetInptientFPXX runs, because mode "2" there
                    // reads it from this entity.
                    patientEntity.SFJZFP = Convert.ToString(row["SFJZFP"]);
                    #endregion
                    //是否医联体会诊病人
                    patientEntity.SFYLJZ = row["SFYLJZ"].ToString();
                    //是否主诊病人
                    patientEntity.SFZZBR = row["SFZZBR"].ToString();
                    //是否售中确认
                    patientEntity.SFSZQR = row["SFSZQR"].ToString();

                    patientEntity.VTEFX0 = row["VTEFX0"].ToString();
                    patientEntity.ERAS00 = row["ERAS00"].ToString();

                    // Each matching tag is added with a leading comma, and the first comma is
                    // removed afterwards. Sfljbr "1", a non-empty DBZBM0 and a research hit give
                    // "CP,单,科研"; no matches give an empty string.
                    string strHZBS00 = string.Empty;
                    if (patientEntity.Sfljbr == "1")
                    {
                        strHZBS00 += ",CP";
                    }
                    if (patientEntity.DBZBM0 != "")
                    {
                        strHZBS00 += ",单";
                    }
                    // A non-empty result from GetKYZT0000 for this ZYID00, checked against the
                    // preloaded table, adds the research tag.
                    if (GetKYZT0000(patientEntity.InHospitalId, kys) != "")
                    {
                        strHZBS00 += ",科研";
                    }
                    patientEntity.HZBS00 = strHZBS00.TrimStart(',');
                    // Runs last, after CredentialsNumber and SFJZFP are set, because it depends on
                    // both.
                    SetInptientFPXX(patientEntity, strJzfpBz);
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so callers never receive a partly filled entity.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return patientEntity;
        }
    }
}
