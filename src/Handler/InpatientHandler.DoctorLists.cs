/*
 * Builds and runs Oracle queries that list inpatients for a ward, department or doctor, and turns
 * each result row into an InpatientEntity. Both overloads follow the same path. They choose a base
 * SELECT over VW_ZS_WGDBL0 by hospital state and the XT_HISXTDBB system parameter, append ward,
 * department and doctor filters and a bed-number ordering, then run the text through
 * OracleDataAccess.ExecuteDataSet. The research table from GetScientificResearch is loaded once
 * per call and consulted for every row through GetKYZT0000. Any exception is logged through
 * SystemUtil.LogError and rethrown, so callers get either a complete list or an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;


namespace Medical.Common.Handler
{
	// 住院病人操作对象
	public partial class InpatientHandler
	{
        // 根据住院医师班次和住院医师信息查询相应的病人信息,医师根据住院床位号升序排序
        // HospitalState 住院状态
        // strStartTime 起始时间
        // strEndTime 结束时间
        // DoctorUserId 住院医师Id
        public List<InpatientEntity> GetInpatientListByDoctorUserId(int HospitalState, string strStartTime, string strEndTime, int DoctorUserId)
        {
            StringBuilder sbSQL = null;
            DataSet dsTemp = null;
            List<InpatientEntity> inpList = new List<InpatientEntity>();
            try
            {
                sbSQL = new StringBuilder();
                // HospitalState picks the date filter: 1 keeps patients not yet discharged, 2
                // keeps patients whose CYDJRQ falls between the two strings, and any other value
                // adds no date filter at all. Every branch selects the same columns, including
                // SZYSXM from the bm_ygbm00 subquery and the current department name renamed
                // DQKSMC, which the row mapping below reads by name.
                if (HospitalState == 1)//在院
                {
                    // Under XT_HISXTDBB "5.0" a not-discharged patient is one whose CYDJRQ is
                    // null; under any other value the query matches the literal CYDJRQ '20991231'
                    // instead, so the setting must agree with how the view fills that column.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00  and ( CYDJRQ is null) ");
                    else
                        sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00  and (CYDJRQ ='20991231') ");
                }
                else if (HospitalState == 2)
                {
                    // The range compares CYDJRQ as text, so it only works as a range when both
                    // bounds use the same fixed-width digit format as the column. Single quotes
                    // are doubled so a quote in the input stays inside the literal. A null bound
                    // becomes '', which Oracle treats as NULL, so the comparison is never true and
                    // no rows come back.
                    sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00  and   CYDJRQ>='").Append((strStartTime ?? "").Replace("'", "''")).Append("' and   CYDJRQ<='")
                       .Append((strEndTime ?? "").Replace("'", "''") + "'");
                       
                }
                else
                {
                    // The inner join with bm_bmbm00 on DQKSBH means a patient whose current
                    // department has no matching bm_bmbm00 row never appears, whatever branch is
                    // taken.
                    sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 ");
                }

                // 及当前所属科室
                if (SystemUtil.CurrentDeptRight.Bmxz00 == "9")
                {
                    // When the logged-in department's Bmxz00 is "9" the list is limited to that
                    // ward: DQBQ00 must equal the department's DeptId.
                    sbSQL.Append(" and DQBQ00=" + SystemUtil.CurrentDeptRight.DeptId.ToString());
                }
                // A DoctorUserId of 0 or less adds no doctor filter, so the list covers everyone
                // the earlier filters allow.
                if (DoctorUserId > 0)
                {
                    
                    // querytype is not a parameter of this overload; it resolves to the
                    // InpatientHandler member of that name, so its value at call time decides the
                    // filter. With "4" the doctor is matched through jgys00 in zs_brjgys;
                    // otherwise the doctor must appear in any of sxys00, zzys00 or zrys00.
                    if (querytype == "4")
                    {
                       sbSQL.Append(" and  zyid00 in (select zyid00 from zs_brjgys where  jgys00=" + DoctorUserId.ToString() + ")");
                        
                    }
                    else
                        sbSQL.Append(" and (sxys00=" + DoctorUserId.ToString() + " or zzys00=" + DoctorUserId.ToString() + " or zrys00=" + DoctorUserId.ToString() + ")");
                }

                 // Under XT_HISXTDBB "9.0", beds for which sf_xt_isnumber returns '1' sort by
                 // numeric value, and all other bed values get the key 9999 and fall after them,
                 // with ties ordered by RYCWH0 text and then CYDJRQ. Example: beds "10", "2" and
                 // "A1" come out as 2, 10, A1, while the plain text ordering below gives "10",
                 // "2", "A1".
                 if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "9.0")
                 {
                     sbSQL.Append(" order by decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),9999),RYCWH0,CYDJRQ");
                 }
                 else
                 {
                     sbSQL.Append(" order by RYCWH0,CYDJRQ");
                 }
                 // The research table is loaded once before the loop and reused for every row
                 // rather than queried per patient.
                 DataTable kyzt = GetScientificResearch();

                // Only Tables[0] of the returned DataSet is read; a query with no matching rows
                // gives an empty list, not null.
                dsTemp = OracleDataAccess.ExecuteDataSet(sbSQL.ToString());
                inpList = new List<InpatientEntity>();
                // Every column read below must exist in the result or the DataRow indexer throws,
                // ending the whole call through the catch block. Convert.ToInt32 on DBNull also
                // throws, so BRID00, ZYID00, DQKSBH, YSZBH0, DQBQ00, RZKS00 and BRRYCS must be
                // non-null in every row. Convert.ToString turns DBNull into an empty string, so
                // the string columns tolerate nulls.
                foreach (DataRow row in dsTemp.Tables[0].Rows)
                {
                    InpatientEntity model = new InpatientEntity();
                    model.Id = Convert.ToInt32(row["BRID00"]);
                    model.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    model.CaseId = Convert.ToString(row["MRN000"]).Trim();// 门诊号
                    model.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();//住院号
                    model.Name = Convert.ToString(row["XM0000"]).Trim();//姓名
                    model.Gender = Convert.ToString(row["XB0000"]).Trim();//性别
                    model.Birthday = Convert.ToString(row["CSRQ00"]).Trim();//出生日期
                    // 1 表示在院 0 表示出院 2 表示预出院
                    model.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    // 1 表示已归档 0 表示在科 2 表示在病案室
                    model.InCircs = Convert.ToString(row["RYSQK0"]);
                    //病案室意见
                    model.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                    // 当前科室
                    model.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    // 医师组编号
                    model.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    // 医师组名称
                    model.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                    // 病案退回原因
                    model.MRBackReason = Convert.ToString(row["THYY00"]);
                    // 病案归档日期
                    model.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                    // 病案归档时间
                    model.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                    // 当前病区
                    model.CurrentSickAreaId = Convert.ToInt32(row["DQBQ00"]);
                    // 床位号
                    model.BedNumber = Convert.ToString(row["RYCWH0"]);
                    // 入院日期
                    model.InDate = Convert.ToString(row["RYRQ00"]);
                    //获取病理入院日期
                    model.Blryrq = Convert.ToString(row["Blryrq"]);
                    // 出院日期
                    model.OutDate = Convert.ToString(row["CYDJRQ"]);
                    // 入院时间
                    model.InTime = Convert.ToString(row["RYSJ00"]);
                    // 入院诊断
                    model.InDiagNoses = Convert.ToString(row["RYZDMC"]);
                    // 入院科室
                    model.InDeptId = Convert.ToInt32(row["RZKS00"]);
                    // BMMC00 comes from the view's own columns in a.*, because the joined
                    // bm_bmbm00 name is renamed DQKSMC, so InDeptName and CurrentDeptName are read
                    // from different sources.
                    model.InDeptName = Convert.ToString(row["BMMC00"]);
                    // 当前科室
                    model.CurrentDeptName = Convert.ToString(row["DQKSMC"]);
                    // 医保种类
                    model.MedicareTypeName = Convert.ToString(row["YBMC00"]);
                    // 年龄
                    model.Brnl00 = Convert.ToString(row["BRNL00"]);
                    // 入院天数
                    model.Rytsms = Convert.ToString(row["RYTSMS"]);
                    // 护理等级
                    model.Hljb00 = Convert.ToString(row["HLJB00"]);
                    // 护理等级简称
                    model.Hljbjc = Convert.ToString(row["HLJBJC"]);
                    // 诊断名称
                    model.Zdmc00 = Convert.ToString(row["ZDMC00"]);
                    // 手术名称
                    model.Ssmc00 = Convert.ToString(row["SSMC00"]);
                    // 身份证号码
                    model.CredentialsNumber = Convert.ToString(row["BRZJBH"]);
                    // 病人电话号码
                    model.Phone = Convert.ToString(row["BRDH00"]);
                    // 病人入院次数
                    model.InHospitalCount = Convert.ToInt32(row["BRRYCS"]);
                    // 当前病区
                    model.CurrentSickAreaName = Convert.ToString(row["DQBQMC"]);
                  

                    // 单病种编码
                    model.DBZBM0 = Convert.ToString(row["DBZBM0"]);
                    // 单病种名称
                    model.DBZMC0 = Convert.ToString(row["DBZMC0"]);
                    // 转入医师病区编码
                    model.ZRZYBZ = Convert.ToString(row["ZRZYBZ"]);
                    // 上级医师编码
                    if (row["SXYS00"] == DBNull.Value)
                    {
                        // Each doctor code and name below is stored as an empty string when its
                        // column is null, never as null.
                        model.Sxysbh = "";
                    }
                    else
                    {
                        model.Sxysbh = Convert.ToString(row["SXYS00"]);
                    }
                    // 主治医师编码
                    if (row["ZZYS00"] == DBNull.Value)
                    {
                        model.Zzysbh = "";
                    }
                    else
                    {
                        model.Zzysbh = Convert.ToString(row["ZZYS00"]);
                    }
                    // 住院医师编码
                    if (row["ZRYS00"] == DBNull.Value)
                    {
                        model.Zrysbh = "";
                    }
                    else
                    {
                        model.Zrysbh = Convert.ToString(row["ZRYS00"]);
                    }
                    // 上级医师姓名
                    if (row["SXYSXM"] == DBNull.Value)
                    {
                        model.Sxys00 = "";
                    }
                    else
                    {
                        model.Sxys00 = Convert.ToString(row["SXYSXM"]);
                    }
                    // 主治医师姓名
                    if (row["ZZYSXM"] == DBNull.Value)
                    {
                        model.Zzys00 = "";
                    }
                    else
                    {
                        model.Zzys00 = Convert.ToString(row["ZZYSXM"]);
                    }
                    // 住院医师姓名
                    if (row["ZRYSXM"] == DBNull.Value)
                    {
                        model.Zrys00 = "";
                    }
                    else
                    {
                        model.Zrys00 = Convert.ToString(row["ZRYSXM"]);
                    }
                    // SSTS00 becomes a display text by its sign: 0 gives 手术当天, 3 gives 术后第3天, and
                    // -2 gives 术前2天, the minus sign being removed by negating. A null value leaves
                    // Sstsms empty.
                    if (row["SSTS00"] == DBNull.Value)
                    {
                        model.Sstsms = "";
                    }
                    else
                    {
                        int ssts = Convert.ToInt32(row["SSTS00"]);
                        if (ssts == 0)
                        {
                            model.Sstsms = "手术当天";
                        }
                        else if (ssts > 0)
                        {
                            model.Sstsms = "术后第"+Convert.ToString(ssts)+"天";
                        }
                        else if (Convert.ToInt32(row["SSTS00"])<0)
                        {
                            model.Sstsms = "术前" + Convert.ToString(-ssts) + "天";
                        }
                    }
                    //科研
                    model.KYJE00 = Convert.ToString(row["KYJE00"]);
                    //过敏状态
                    model.BRGMJL = Convert.ToString(row["BRGMJL"]);


                    //是否已经接诊
                    if (row["SZYS00"] == DBNull.Value)
                    {
                        // A null SZYS00 is mapped to 0, so 0 in AcceptDoctorId marks a row with no
                        // SZYS00; the name falls back to an empty string in the same way.
                        model.AcceptDoctorId = 0;
                    }
                    else
                    {
                        model.AcceptDoctorId = Convert.ToInt32(row["SZYS00"]);
                    }
                    if (row["SZYSXM"] == DBNull.Value)
                    {
                        model.AcceptDoctorName = "";
                    }
                    else
                    {
                        model.AcceptDoctorName = Convert.ToString(row["SZYSXM"]);
                    }

                    // Sfljbr feeds the CP marker below. BlnClinicalPath is true only when DQLJID
                    // is non-null and its text is not "0", so an id of 0 counts the same as no
                    // path.
                    model.Sfljbr = Convert.ToString(row["SFLJBR"]);
                    //是否有路径
                    if (row["DQLJID"] != DBNull.Value && Convert.ToString(row["DQLJID"]) != "0")
                        model.BlnClinicalPath = true;
                    else model.BlnClinicalPath = false;

                    model.SFJZFP = Convert.ToString(row["SFJZFP"]);
                    // DataRow values of DBNull give an empty string from ToString(), the same as
                    // Convert.ToString, so these columns also tolerate nulls.
                    model.SFYLJZ = row["SFYLJZ"].ToString();
                    model.VTEFX0 = row["VTEFX0"].ToString();
                    model.ERAS00 = row["ERAS00"].ToString();
                    // HZBS00 collects short markers, each prefixed with a comma, and the leading
                    // comma is trimmed at the end. Example: Sfljbr "1", a non-empty DBZBM0 and no
                    // research entry give ",CP,单", stored as "CP,单"; with no markers the result is
                    // "". A null DBZBM0 was turned into "" above, so it adds no 单 marker.
                    string hzbs = string.Empty;
                    if (model.Sfljbr == "1")
                    {
                        hzbs += ",CP";
                    }
                    if (model.DBZBM0 != "")
                    {
                        hzbs += ",单";
                    }
                    // GetKYZT0000 looks up this admission's ZYID00 in the research table loaded
                    // before the loop; any non-empty result adds the 科研 marker.
                    if (GetKYZT0000(model.InHospitalId, kyzt) != "")
                    {
                        hzbs += ",科研";
                    }
                    model.HZBS00 = hzbs.TrimStart(',');

                    inpList.Add(model);
                }//end foreach
            }
            catch (Exception er)
            {
                // The error is logged with an empty message and rethrown, so no partly built list
                // reaches the caller.
                SystemUtil.LogError(er, "");
                throw er;
            }
            return inpList;


        }//end GetInpatientListByDoctorUserId


        /// <summary>
        /// Same listing as the overload above, but the doctor filter and department scope are
        /// driven by the querytype and dqksbh arguments. It also adds a configurable ordering
        /// switch and two more fields, WPHDJ0 and SJRYRQ, on each entity.
        /// </summary>
        public List<InpatientEntity> GetInpatientListByDoctorUserId(int HospitalState, string strStartTime, string strEndTime, int DoctorUserId, string querytype, string dqksbh)
        {
            StringBuilder sbSQL = null;
            DataSet dsTemp = null;
            List<InpatientEntity> inpList = new List<InpatientEntity>();
            try
            {
                sbSQL = new StringBuilder();
                // The base SELECT and the date filter chosen by HospitalState and XT_HISXTDBB are
                // the same as in the first overload.
                if (HospitalState == 1)//在院
                {
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00  and ( CYDJRQ is null) ");
                    else
                        sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00  and (CYDJRQ ='20991231') ");
                }
                else if (HospitalState == 2)
                {
                    sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00  and   CYDJRQ>='").Append((strStartTime ?? "").Replace("'", "''")).Append("' and   CYDJRQ<='")
                       .Append((strEndTime ?? "").Replace("'", "''") + "'");
                }
                else
                {
                    sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 ");
                }

                // 及当前所属科室
                if (SystemUtil.CurrentDeptRight.Bmxz00 == "9")
                {
                    sbSQL.Append(" and DQBQ00=" + SystemUtil.CurrentDeptRight.DeptId.ToString());
                }
                else if (querytype == "5")
                {
                    // querytype "5" limits the list to the department dqksbh, compared as quoted
                    // text with quotes doubled. Because it sits in the else branch, it is skipped
                    // whenever the ward filter above applies. A null dqksbh becomes '', which
                    // Oracle treats as NULL, so no rows match.
                    sbSQL.Append(" and dqksbh='" + (dqksbh ?? "").Replace("'", "''") + "'");
                }
                if (DoctorUserId > 0)
                {
                    
                    // querytype "4" matches the doctor through jgys00 in zs_brjgys, as in the
                    // first overload, and skips GetPatCondition.
                    if (querytype == "4")
                    {                   
                       sbSQL.Append(" and  zyid00 in (select zyid00 from zs_brjgys where  jgys00=" + DoctorUserId.ToString() + ")");
                        
                    }
                    else
                    {
                        string strPatcon = "";
                        // GetPatCondition decides the doctor filter. When it returns true, the
                        // doctor must appear in sxys00, zzys00 or zrys00. When it returns false,
                        // whatever it wrote to strPatcon is appended unchanged, so that text must
                        // begin with its own connector, such as " and", since nothing is added
                        // before it. The unbraced Append on the next line is the whole body of the
                        // if.
                        if (GetPatCondition(DoctorUserId, ref strPatcon) == true)
                        sbSQL.Append(" and (sxys00=" + DoctorUserId.ToString() + " or zzys00=" + DoctorUserId.ToString() + " or zrys00=" + DoctorUserId.ToString() + ")");
                        else sbSQL.Append(strPatcon);
                    }
                    
                }

                // ZS_BRLBSFACWHZFLXPX "Y" forces the plain text order by bed number even when
                // XT_HISXTDBB is "9.0"; any other value falls through to the version check used in
                // the first overload.
                if (SystemUtil.GetSystemParameter("ZS_BRLBSFACWHZFLXPX") == "Y")
                {
                    sbSQL.Append(" order by RYCWH0,CYDJRQ");
                }
                else if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "9.0")
                {
                    sbSQL.Append(" order by decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),9999),RYCWH0,CYDJRQ");
                }
                else
                {
                    sbSQL.Append(" order by RYCWH0,CYDJRQ");
                }

                // As above, the research table is loaded once per call and read for every row
                // through GetKYZT0000.
                DataTable kyzt =GetScientificResearch();

                dsTemp = OracleDataAccess.ExecuteDataSet(sbSQL.ToString());
                inpList = new List<InpatientEntity>();
                // The mapping matches the first overload column for column, so the same non-null
                // integer columns are required here, plus WPHDJ0 and SJRYRQ at the end.
                foreach (DataRow row in dsTemp.Tables[0].Rows)
                {
                    InpatientEntity model = new InpatientEntity();
                    model.Id = Convert.ToInt32(row["BRID00"]);
                    model.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    model.CaseId = Convert.ToString(row["MRN000"]).Trim();// 门诊号
                    model.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();//住院号
                    model.Name = Convert.ToString(row["XM0000"]).Trim();//姓名
                    model.Gender = Convert.ToString(row["XB0000"]).Trim();//性别
                    model.Birthday = Convert.ToString(row["CSRQ00"]).Trim();//出生日期
                    // 1 表示在院 0 表示出院 2 表示预出院
                    model.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    // 1 表示已归档 0 表示在科 2 表示在病案室
                    model.InCircs = Convert.ToString(row["RYSQK0"]);
                    //病案室意见
                    model.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                    // 当前科室
                    model.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    // 医师组编号
                    model.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    // 医师组名称
                    model.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                    // 病案退回原因
                    model.MRBackReason = Convert.ToString(row["THYY00"]);
                    // 病案归档日期
                    model.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                    // 病案归档时间
                    model.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                    // 当前病区
                    model.CurrentSickAreaId = Convert.ToInt32(row["DQBQ00"]);
                    // 床位号
                    model.BedNumber = Convert.ToString(row["RYCWH0"]);
                    // 入院日期
                    model.InDate = Convert.ToString(row["RYRQ00"]);
                    //获取病理入院日期
                    model.Blryrq = Convert.ToString(row["Blryrq"]);
                    // 出院日期
                    model.OutDate = Convert.ToString(row["CYDJRQ"]);
                    // 入院时间
                    model.InTime = Convert.ToString(row["RYSJ00"]);
                    // 入院诊断
                    model.InDiagNoses = Convert.ToString(row["RYZDMC"]);
                    // 入院科室
                    model.InDeptId = Convert.ToInt32(row["RZKS00"]);
                    model.InDeptName = Convert.ToString(row["BMMC00"]);
                    // 当前科室
                    model.CurrentDeptName = Convert.ToString(row["DQKSMC"]);
                    // 医保种类
                    model.MedicareTypeName = Convert.ToString(row["YBMC00"]);
                    // 年龄
                    model.Brnl00 = Convert.ToString(row["BRNL00"]);
                    // 入院天数
                    model.Rytsms = Convert.ToString(row["RYTSMS"]);
                    // 护理等级
                    model.Hljb00 = Convert.ToString(row["HLJB00"]);
                    // 护理等级简称
                    model.Hljbjc = Convert.ToString(row["HLJBJC"]);
                    // 诊断名称
                    model.Zdmc00 = Convert.ToString(row["ZDMC00"]);
                    // 手术名称
                    model.Ssmc00 = Convert.ToString(row["SSMC00"]);
                    // 身份证号码
                    model.CredentialsNumber = Convert.ToString(row["BRZJBH"]);
                    // 病人电话号码
                    model.Phone = Convert.ToString(row["BRDH00"]);
                    // 病人入院次数
                    model.InHospitalCount = Convert.ToInt32(row["BRRYCS"]);
                    // 当前病区
                    model.CurrentSickAreaName = Convert.ToString(row["DQBQMC"]);


                    // 单病种编码
                    model.DBZBM0 = Convert.ToString(row["DBZBM0"]);
                    // 单病种名称
                    model.DBZMC0 = Convert.ToString(row["DBZMC0"]);
                    // 转入医师病区编码
                    model.ZRZYBZ = Convert.ToString(row["ZRZYBZ"]);
                    // 上级医师编码
                    if (row["SXYS00"] == DBNull.Value)
                    {
                        model.Sxysbh = "";
                    }
                    else
                    {
                        model.Sxysbh = Convert.ToString(row["SXYS00"]);
                    }
                    // 主治医师编码
                    if (row["ZZYS00"] == DBNull.Value)
                    {
                        model.Zzysbh = "";
                    }
                    else
                    {
                        model.Zzysbh = Convert.ToString(row["ZZYS00"]);
                    }
                    // 住院医师编码
                    if (row["ZRYS00"] == DBNull.Value)
                    {
                        model.Zrysbh = "";
                    }
                    else
                    {
                        model.Zrysbh = Convert.ToString(row["ZRYS00"]);
                    }
                    // 上级医师姓名
                    if (row["SXYSXM"] == DBNull.Value)
                    {
                        model.Sxys00 = "";
                    }
                    else
                    {
                        model.Sxys00 = Convert.ToString(row["SXYSXM"]);
                    }
                    // 主治医师姓名
                    if (row["ZZYSXM"] == DBNull.Value)
                    {
                        model.Zzys00 = "";
                    }
                    else
                    {
                        model.Zzys00 = Convert.ToString(row["ZZYSXM"]);
                    }
                    // 住院医师姓名
                    if (row["ZRYSXM"] == DBNull.Value)
                    {
                        model.Zrys00 = "";
                    }
                    else
                    {
                        model.Zrys00 = Convert.ToString(row["ZRYSXM"]);
                    }
                    if (row["SSTS00"] == DBNull.Value)
                    {
                        model.Sstsms = "";
                    }
                    else
                    {
                        // Same display rule as above: zero, positive and negative SSTS00 values
                        // give the day-of-surgery, after-surgery and before-surgery texts.
                        int ssts = Convert.ToInt32(row["SSTS00"]);
                        if (ssts == 0)
                        {
                            model.Sstsms = "手术当天";
                        }
                        else if (ssts > 0)
                        {
                            model.Sstsms = "术后第" + Convert.ToString(ssts) + "天";
                        }
                        else if (Convert.ToInt32(row["SSTS00"]) < 0)
                        {
                            model.Sstsms = "术前" + Convert.ToString(-ssts) + "天";
                        }
                    }
                    //科研
                    model.KYJE00 = Convert.ToString(row["KYJE00"]);
                    //过敏状态
                    model.BRGMJL = Convert.ToString(row["BRGMJL"]);
                    //是否已经接诊
                    if (row["SZYS00"] == DBNull.Value)
                    {
                        model.AcceptDoctorId = 0;
                    }
                    else
                    {
                        model.AcceptDoctorId = Convert.ToInt32(row["SZYS00"]);
                    }
                    if (row["SZYSXM"] == DBNull.Value)
                    {
                        model.AcceptDoctorName = "";
                    }
                    else
                    {
                        model.AcceptDoctorName = Convert.ToString(row["SZYSXM"]);
                    }

                    model.Sfljbr = Convert.ToString(row["SFLJBR"]);
                    //是否有路径
                    if (row["DQLJID"] != DBNull.Value && Convert.ToString(row["DQLJID"]) != "0")
                        model.BlnClinicalPath = true;
                    else model.BlnClinicalPath = false;
                    // SFJZFP, SFYLJZ, VTEFX0 and ERAS00 are copied as text and give empty strings
                    // for nulls.
                    model.SFJZFP = Convert.ToString(row["SFJZFP"]);

                    model.SFYLJZ = row["SFYLJZ"].ToString();
                    model.VTEFX0 = row["VTEFX0"].ToString();
                    model.ERAS00 = row["ERAS00"].ToString();
                    string hzbs = string.Empty;
                    if (model.Sfljbr == "1")
                    {
                        hzbs += ",CP";
                    }
                    if (model.DBZBM0 != "")
                    {
                        hzbs += ",单";
                    }
                    if (GetKYZT0000(model.InHospitalId, kyzt) != "")
                    {
                        hzbs += ",科研";
                    }
                    // Markers are built exactly as in the first overload, so the same inputs give
                    // the same HZBS00 text.
                    model.HZBS00 = hzbs.TrimStart(',');

                    // WPHDJ0 is read with Convert.ToInt64, so a null value throws and aborts the
                    // whole list; SJRYRQ tolerates null as an empty string.
                    model.WPHDJ0 = Convert.ToInt64(row["WPHDJ0"]);
                    model.SJRYRQ = Convert.ToString(row["SJRYRQ"]);
                    inpList.Add(model);
                }//end foreach
            }
            catch (Exception er)
            {
                SystemUtil.LogError(er, "");
                // As above, the error is logged and rethrown, so the caller receives the exception
                // instead of a partial list.
                throw er;
            }
            return inpList;
        }
	}
}
