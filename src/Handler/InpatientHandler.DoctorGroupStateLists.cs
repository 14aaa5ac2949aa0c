/*
 * Lists inpatients of one doctor group by building Oracle SQL text over the view VW_ZS_WGDBL0
 * joined to bm_bmbm00, running it through OracleDataAccess and mapping each result row to an
 * InpatientEntity. Both list methods compose the query in the same order: base SELECT, state
 * filter, ward restriction, per-user filter, then ORDER BY. The first method also gets its filter
 * and sort variants from SystemUtil.GetSystemParameter, and it adds tag and extra data to each
 * row. The second method limits rows to patients whose records the user created. Date text is
 * passed through QuoteSqlText before it is spliced into a literal, and any exception is logged and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{

	/// <summary>
	/// 住院业务逻辑类。
	/// </summary>
	public partial class InpatientHandler
	{
		#region 获得 医生组下的患者列表        GetInpatientListByDoctorGroup()

		/// <summary>
		/// 获得 医生组下的患者列表。
		/// </summary>
		/// <param name="doctorGroupId">医生组编码。</param>
		/// <param name="HospitalState">病人状态。</param>
		/// <returns>患者列表。</returns>
		public List<InpatientEntity> GetInpatientListByDoctorGroup(int doctorGroupId, int HospitalState, string strStartTime, string strEndTime,int userId)
		{
            // The query is one string built by concatenation, so the base SELECT must come first
            // and the ORDER BY clause must be appended last.
            string sbSQL = string.Empty;

			DataSet inpatientsDataSet = null;
			List<InpatientEntity> inpatientEntities = new List<InpatientEntity>();
            List<int> bzList = new List<int>();

			// Any failure while building the SQL, running it or mapping a row goes to the catch
			// below, so the caller never receives a partial list.
			try
			{
			
				//// 取得当前 医生组下的 所有病人。

                sbSQL = string.Format(@"select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC 
                                        from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and YSZBH0={0}", doctorGroupId);

				// 过滤出院病人。
                if (HospitalState == 1)
                {
                    // 出院登记日期为空
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB","5.0") == "5.0")
                        sbSQL += " and ( CYDJRQ is null) ";
                    else
                 		sbSQL += " and (CYDJRQ ='20991231') ";
                      
                     
                     
                }
                else if (HospitalState == 2)
                {//SJCYRQ实际病人离院日期	是否离院
                    // State 2 filters on a date range. When ZS_SFSYSJYRQCX is "Y" the range is on
                    // SJCYRQ. When it is any other value, including the default "N", the range is
                    // on CYDJRQ. Any HospitalState other than 1 or 2 adds no state filter.
                    if (SystemUtil.GetSystemParameter("ZS_SFSYSJYRQCX", "N") == "Y")
                    {
                        // Both bounds are inclusive text comparisons, so strStartTime and
                        // strEndTime must use the same text format as the column. A null bound
                        // comes back from QuoteSqlText as null and concatenates as an empty
                        // literal.
                        sbSQL += " and   SJCYRQ>='" + QuoteSqlText(strStartTime) + "' and   SJCYRQ<='" + QuoteSqlText(strEndTime) + "'";
                    }
                    else
                    {
                        sbSQL += " and   CYDJRQ>='" + QuoteSqlText(strStartTime) + "' and   CYDJRQ<='" + QuoteSqlText(strEndTime) + "'";
                    }
                }         

				// 增加当前部门的、病区、授权。
                if (SystemUtil.CurrentDeptRight.Bmxz00 == "9" )
				{
                    // Only when the current department right has Bmxz00 equal to "9" are rows
                    // limited to DQBQ00 equal to that department's DeptId. Otherwise no ward
                    // restriction is added.
                    sbSQL += " and DQBQ00=" +  SystemUtil.CurrentDeptRight.DeptId.ToString() ;				
				}

				// A userId of zero or less skips per-user filtering, so every patient of the group
				// that passes the earlier filters is listed.
				if (userId > 0)
				{
                    string sCondition = "";
                    // GetPatCondition fills sCondition by ref. On true, rows are limited to those
                    // where the user is in sxys00, zzys00 or zrys00, and sCondition is ignored. On
                    // false, sCondition is appended verbatim, so it has to be empty or start with
                    // its own " and".
                    if (GetPatCondition(userId, ref sCondition))
                    {
                        sbSQL += " and ( sxys00=" + userId.ToString()
                            + " or zzys00=" + userId.ToString()
                            + " or zrys00=" + userId.ToString()
                            + ")";
                    }
                    else 
                    {
                        sbSQL += sCondition;

                    }

				}

				//按病人床位号，出院登记日期排序
				if (SystemUtil.GetSystemParameter("ZS_BRLBSFACWHZFLXPX") == "Y")
				{
					// ZS_BRLBSFACWHZFLXPX equal to "Y" takes priority over both branches below and
					// always sorts by bed text then CYDJRQ.
					sbSQL += " order by RYCWH0,CYDJRQ";
				}
				else
				{
					// With XT_HISXTDBB equal to "9.0", beds sort numerically first. With any other
					// value, including the default "5.0", they sort by plain text.
					if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "9.0")
					{
						//床位号是数字则用数字排序
						if (SystemUtil.GetSystemParameter("ZS_SFSYSJYRQCX", "N") == "Y")
						{
							// decode gives RYCWH0 its numeric value when sf_xt_isnumber returns
							// '1', and 9999 otherwise. Example: beds "2", "10" and "A3" get keys
							// 2, 10 and 9999, so they come out as 2, 10, A3. Ties then fall back
							// to the bed text and the date column.
							sbSQL += " order by decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),9999),RYCWH0,SJCYRQ";
						}
						else
							sbSQL += " order by decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),9999),RYCWH0,CYDJRQ";
					}
					else
					{
						// Plain text ordering puts "10" before "2". The second key follows the
						// same ZS_SFSYSJYRQCX switch as the state-2 date filter, so sorting and
						// filtering use one column.
						if (SystemUtil.GetSystemParameter("ZS_SFSYSJYRQCX", "N") == "Y")
							sbSQL += " order by RYCWH0,SJCYRQ";
						else
							sbSQL += " order by RYCWH0,CYDJRQ";
					}
				}

				//科教项目
				DataTable kyxmTable = GetScientificResearch();
				// kyxmTable above is loaded once per call and reused by every row's GetKYZT0000
				// lookup. Only Tables[0] of the result is read.
				inpatientsDataSet = OracleDataAccess.ExecuteDataSet(sbSQL.ToString());
                DataTable dptKCJLMySelf = null;
                DataTable dptZYFYJSMySelf = null;
                DataTable dptBBXX = null;
                // The flag from JzfpBz is read once here and passed unchanged to SetInptientFPXX
                // for every row.
                string strJzfpbz = JzfpBz();
				// Rows are added in query order, so the returned list keeps the ORDER BY chosen
				// above.
				foreach (DataRow inpatientDataRow in inpatientsDataSet.Tables[0].Rows)
				{
					InpatientEntity inpatientEntity = new InpatientEntity();
					// Convert.ToInt32 throws on DBNull, so a null in BRID00, ZYID00, DQKSBH,
					// YSZBH0, DQBQ00, RZKS00 or BRRYCS fails the whole call. The same holds for
					// Convert.ToInt64 on WPHDJ0 further down. Convert.ToString turns DBNull into
					// an empty string, and every column indexed here must exist in the view or the
					// indexer throws.
					inpatientEntity.Id = Convert.ToInt32(inpatientDataRow["BRID00"]);
					inpatientEntity.InHospitalId = Convert.ToInt32(inpatientDataRow["ZYID00"]);
					inpatientEntity.CaseId = Convert.ToString(inpatientDataRow["MRN000"]).Trim();
					inpatientEntity.InHospitalNumber = Convert.ToString(inpatientDataRow["ZYH000"]).Trim();
					inpatientEntity.Name = Convert.ToString(inpatientDataRow["XM0000"]).Trim();
					inpatientEntity.Gender = Convert.ToString(inpatientDataRow["XB0000"]).Trim();
					inpatientEntity.Birthday = Convert.ToString(inpatientDataRow["CSRQ00"]).Trim();
					inpatientEntity.InHospitalState = Convert.ToString(inpatientDataRow["BRZT00"]).Trim();
                    inpatientEntity.InCircs = Convert.ToString(inpatientDataRow["RYSQK0"]);
					inpatientEntity.MedicalRecordState = Convert.ToString(inpatientDataRow["BLZT00"]).Trim();
					inpatientEntity.CurrentDeptId = Convert.ToInt32(inpatientDataRow["DQKSBH"]);
					inpatientEntity.DoctorGroupId = Convert.ToInt32(inpatientDataRow["YSZBH0"]);
					inpatientEntity.DoctorGroupName = Convert.ToString(inpatientDataRow["YSZMC0"]).Trim();
					inpatientEntity.MRBackReason = Convert.ToString(inpatientDataRow["THYY00"]);
					inpatientEntity.MRSubmitDate = Convert.ToString(inpatientDataRow["GDRQ00"]);
					inpatientEntity.MRSubmitTime = Convert.ToString(inpatientDataRow["GDSJ00"]);
					inpatientEntity.CurrentSickAreaId = Convert.ToInt32(inpatientDataRow["DQBQ00"]);
					inpatientEntity.BedNumber = Convert.ToString(inpatientDataRow["RYCWH0"]);
					inpatientEntity.InDate = Convert.ToString(inpatientDataRow["RYRQ00"]);
                    inpatientEntity.Blryrq= Convert.ToString(inpatientDataRow["Blryrq"]);
					inpatientEntity.OutDate = Convert.ToString(inpatientDataRow["CYDJRQ"]);
					inpatientEntity.InTime = Convert.ToString(inpatientDataRow["RYSJ00"]);
					inpatientEntity.InDiagNoses = Convert.ToString(inpatientDataRow["RYZDMC"]);
					inpatientEntity.InDeptId = Convert.ToInt32(inpatientDataRow["RZKS00"]);
					inpatientEntity.InDeptName = Convert.ToString(inpatientDataRow["BMMC00"]);
                    inpatientEntity.CurrentDeptName = Convert.ToString(inpatientDataRow["DQKSMC"]);
					inpatientEntity.MedicareTypeName = Convert.ToString(inpatientDataRow["YBMC00"]);
                    inpatientEntity.Brnl00 = Convert.ToString(inpatientDataRow["BRNL00"]);
                    inpatientEntity.Rytsms = Convert.ToString(inpatientDataRow["RYTSMS"]);
                    inpatientEntity.Hljb00 = Convert.ToString(inpatientDataRow["HLJB00"]);
                    inpatientEntity.Hljbjc = Convert.ToString(inpatientDataRow["HLJBJC"]);
                    inpatientEntity.Zdmc00 = Convert.ToString(inpatientDataRow["ZDMC00"]);
                    inpatientEntity.XYCBZD = Convert.ToString(inpatientDataRow["XYCBZD"]);
                    inpatientEntity.ZYCBZD  = Convert.ToString(inpatientDataRow["ZYCBZD"]);                    
                    inpatientEntity.Ssmc00 = Convert.ToString(inpatientDataRow["SSMC00"]);
                    inpatientEntity.JSRQSJ = Convert.ToString(inpatientDataRow["JSRQSJ"]);
                    inpatientEntity.CredentialsNumber = Convert.ToString(inpatientDataRow["BRZJBH"]);
                    inpatientEntity.Phone = Convert.ToString(inpatientDataRow["BRDH00"]);
					inpatientEntity.InHospitalCount = Convert.ToInt32(inpatientDataRow["BRRYCS"]);
					inpatientEntity.CurrentSickAreaName = Convert.ToString(inpatientDataRow["DQBQMC"]);
                    inpatientEntity.DBZBM0 = Convert.ToString(inpatientDataRow["DBZBM0"]);
                    inpatientEntity.DBZMC0 = Convert.ToString(inpatientDataRow["DBZMC0"]);
					inpatientEntity.ZRZYBZ = Convert.ToString(inpatientDataRow["ZRZYBZ"]);

                    inpatientEntity.SJRYRQ = Convert.ToString(inpatientDataRow["SJRYRQ"]);
                        inpatientEntity.SJRYSJ = Convert.ToString(inpatientDataRow["SJRYSJ"]);
                        if (inpatientDataRow.Table.Columns.Contains("BRDH00"))
                        inpatientEntity.Phone = Convert.ToString(inpatientDataRow["BRDH00"]);

					//增加经治医生

					if (inpatientDataRow["SXYS00"] == DBNull.Value)
					{
						// The three doctor-number columns and the three doctor-name columns each
						// map DBNull to "". The entity therefore holds empty text rather than null
						// for them.
						inpatientEntity.Sxysbh = "";
					}
					else
					{
						inpatientEntity.Sxysbh = Convert.ToString(inpatientDataRow["SXYS00"]);
					}
					if (inpatientDataRow["ZZYS00"] == DBNull.Value)
					{
						inpatientEntity.Zzysbh = "";
					}
					else
					{
						inpatientEntity.Zzysbh = Convert.ToString(inpatientDataRow["ZZYS00"]);
					}
					if (inpatientDataRow["ZRYS00"] == DBNull.Value)
					{
						inpatientEntity.Zrysbh = "";
					}
					else
					{
						inpatientEntity.Zrysbh = Convert.ToString(inpatientDataRow["ZRYS00"]);
					}

					if (inpatientDataRow["SXYSXM"] == DBNull.Value)
					{
						inpatientEntity.Sxys00 = "";
					}
					else
					{
						inpatientEntity.Sxys00 = Convert.ToString(inpatientDataRow["SXYSXM"]);
					}
					if (inpatientDataRow["ZZYSXM"] == DBNull.Value)
					{
						inpatientEntity.Zzys00 = "";
					}
					else
					{
						inpatientEntity.Zzys00 = Convert.ToString(inpatientDataRow["ZZYSXM"]);
					}

					if (inpatientDataRow["ZRYSXM"] == DBNull.Value)
					{
						inpatientEntity.Zrys00 = "";
					}
					else
					{
						inpatientEntity.Zrys00 = Convert.ToString(inpatientDataRow["ZRYSXM"]);
					}

					if (inpatientDataRow["SSTS00"] == DBNull.Value)
					{
						inpatientEntity.Sstsms = "";
					}
					else
					{
						// The day offset becomes text by its sign. 0 gives "手术当天", 3 gives
						// "术后第3天", and -2 gives "术前2天", because 0 - result turns the negative
						// count positive.
						var result = Convert.ToInt32(inpatientDataRow["SSTS00"]);
						if (result == 0)
						{
                            inpatientEntity.Sstsms = "手术当天";
						}
						else if (result > 0)
						{
							inpatientEntity.Sstsms = "术后第" + Convert.ToString(result) + "天";
						}
						else if (Convert.ToInt32(inpatientDataRow["SSTS00"]) < 0)
						{
							inpatientEntity.Sstsms = "术前" + Convert.ToString(0 - result) + "天";
						}
						
					}

					//科研
					inpatientEntity.KYJE00 = Convert.ToString(inpatientDataRow["KYJE00"]);
					//病人过敏
					inpatientEntity.BRGMJL = Convert.ToString(inpatientDataRow["BRGMJL"]);
					 
					// A null SZYS00 yields AcceptDoctorId 0 instead of a conversion exception.
					if (inpatientDataRow["SZYS00"] == DBNull.Value)
					{
						inpatientEntity.AcceptDoctorId = 0;
					}
					else
					{
						inpatientEntity.AcceptDoctorId = Convert.ToInt32(inpatientDataRow["SZYS00"]);
					}

					// SZYSXM comes from the scalar subquery on bm_ygbm00 in the SELECT. It is null
					// when no employee row matches szys00, and the entity then gets "".
					if (inpatientDataRow["SZYSXM"] == DBNull.Value)
					{
						inpatientEntity.AcceptDoctorName = "";
					}
					else
					{
						inpatientEntity.AcceptDoctorName = Convert.ToString(inpatientDataRow["SZYSXM"]);
					}
                    inpatientEntity.Sfljbr = Convert.ToString(inpatientDataRow["SFLJBR"]);
					//是否临床路径
					if (inpatientDataRow["DQLJID"] != DBNull.Value && Convert.ToString(inpatientDataRow["DQLJID"]) != "0")
					{
						// BlnClinicalPath is true only when DQLJID is non-null and its text is not
						// "0". So 15 gives true, while 0 or null give false.
						inpatientEntity.BlnClinicalPath = true;
					}
					else
					{
						inpatientEntity.BlnClinicalPath = false;
					}

                    //精准分片  
                    inpatientEntity.SFJZFP = Convert.ToString(inpatientDataRow["SFJZFP"]);
					//医联体转入
                    inpatientEntity.SFYLJZ = inpatientDataRow["SFYLJZ"].ToString();
                    //医联体转出
                    inpatientEntity.SFZZBR = inpatientDataRow["SFZZBR"].ToString();
                    // DataRow values read with ToString give "" for DBNull, the same as
                    // Convert.ToString above.
                    inpatientEntity.SFSZQR = inpatientDataRow["SFSZQR"].ToString();
                    //VTE风险 ERAS路径
                    inpatientEntity.VTEFX0 = inpatientDataRow["VTEFX0"].ToString();
                    inpatientEntity.ERAS00 = inpatientDataRow["ERAS00"].ToString();
                    #region 病患包被


                    // Each tag is appended with a leading comma, and TrimStart removes the first
                    // one. Example: SFLJBR "1", empty DBZBM0 and a research match build ",CP,科研",
                    // which is stored as "CP,科研". No tags stores "".
                    string sbao = string.Empty;
                    if (inpatientEntity.Sfljbr == "1")

                    {
                        sbao += ",CP";
                    }
                    // DBZBM0 was read with Convert.ToString, so a null column is "" here and adds
                    // no tag.
                    if (inpatientEntity.DBZBM0 != "")
                    {
                        sbao += ",单";
                    }
                    // GetKYZT0000 looks up the admission by InHospitalId in the preloaded
                    // kyxmTable, and any non-empty answer adds the research tag.
                    if (GetKYZT0000(inpatientEntity.InHospitalId, kyxmTable) != "")
                    {
                        sbao += ",科研";
                    }
                    
                    inpatientEntity.HZBS00 = sbao.TrimStart(',');
                    // Called once per row, after HZBS00 is assigned, with the flag read before the
                    // loop.
                    SetInptientFPXX(inpatientEntity,strJzfpbz);
                    

                    #endregion
                    //护理部定级
                    inpatientEntity.WPHDJ0 = Convert.ToInt64(inpatientDataRow["WPHDJ0"]);
                    // The entity is added only after every field above has converted, including
                    // WPHDJ0.
                    inpatientEntities.Add(inpatientEntity);
                     

				}
			}
			catch (Exception ex)
			{
				// The error is logged with an empty message and then rethrown, so no list is
				// returned on failure.
				SystemUtil.LogError(ex,"");
							throw ex;
			}

			// With no matching rows the result is an empty list rather than null.
			return inpatientEntities;   
		}
		#endregion         

		#region 获得选择医生下 医生组的患者列表        GetInpatientListByNotInDoctorGroup()

		/// <summary>
		/// 获得选择医生下 医生组的患者列表。
		/// </summary>
		/// <param name="doctorGroupId">医生组编码。</param>
		/// <param name="HospitalState">病人状态。</param>
		/// <returns>患者列表。</returns>
		public List<InpatientEntity> GetInpatientListByNotInDoctorGroup(int doctorGroupId, int HospitalState, string strStartTime, string strEndTime, int userId)
		{
			// Each state branch below writes the full base SELECT with the group filter inlined.
			// Later clauses only append, so exactly one branch must run first.
			StringBuilder sbSQL;
			DataSet inpatientsDataSet = null;
			List<InpatientEntity> inpatientEntities = new List<InpatientEntity>();
            List<int> bzList = new List<int>();

			// As in the first method, any failure is logged and rethrown from the catch below.
			try
			{
				//// 取得当前 医生组下的 所有病人。
				sbSQL = new StringBuilder();
				// State 1 follows the same XT_HISXTDBB rule as the first method. "5.0", which is
				// also the default, adds "CYDJRQ is null", and any other value adds an equality
				// test on CYDJRQ against a fixed literal.
				if (HospitalState == 1)
				{     
                    // 出院登记日期为空
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB","5.0") == "5.0")
                        sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  " +
                             " from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and YSZBH0=").Append(doctorGroupId).Append(" and (CYDJRQ is null) ");
                  else
                        sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  " +
                            " from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and YSZBH0=").Append(doctorGroupId).Append(" and (CYDJRQ ='20991231') ");

                        
                 
                                         
				}
				else if(HospitalState == 2)
				{
					 	// State 2 here always ranges over CYDJRQ, with inclusive bounds.
					 	// ZS_SFSYSJYRQCX is not read in this method.
					 	sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  " +
					    	" from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and YSZBH0=").Append(doctorGroupId)
					    	 .Append(" and   CYDJRQ>='").Append(QuoteSqlText(strStartTime)).Append("' and   CYDJRQ<='").Append(QuoteSqlText(strEndTime) +"'");
				}
				else
				{
					// Any other state keeps only the group filter.
					sbSQL.Append("select (select c.zwxm00 from bm_ygbm00 c where c.ygbh00=a.szys00)szysxm,a.*,b.bmmc00 DQKSMC  " +
						" from VW_ZS_WGDBL0 a,bm_bmbm00 b where a.DQKSBH = b.bmbh00 and YSZBH0=").Append(doctorGroupId);
				} 
				// 增加当前部门的、病区、授权。
                if (SystemUtil.CurrentDeptRight.Bmxz00 == "9")
				{
                    // This is the same ward restriction as in the first method.
                    sbSQL.Append(" and DQBQ00=" + SystemUtil.CurrentDeptRight.DeptId.ToString() );		
				}

				// 只查询本人书写过病历的患者
                if (userId > 0)
				{
					// Counts the rows in zs_yszmx0 for this group and user whose yszt00 is not 3,
					// to decide whether the user belongs to the group. Both ids are written as
					// quoted literals.
					string strSql= "select count(1) from zs_yszmx0 where yszid0 = '" + doctorGroupId
						+ "' and ysbh00 = '" + userId + "' and yszt00 <>3";

                    // Whenever userId is positive, rows are limited to admissions that have a
                    // ZS_BLWS00 record created by this user (CJYSBH) with wszt00 not '3'.
                    sbSQL.Append(" and A.ZYID00 IN (SELECT DISTINCT(ZYID00) FROM ZS_BLWS00 D WHERE D.CJYSBH = '" + userId.ToString() + "' and wszt00 <>'3') ");
                    // count(1) returns exactly one row, so Rows[0][0] holds the count. When it is
                    // above zero, patients where the user is any of the three doctors are
                    // excluded. The "is null" parts keep rows whose column is null, because a <>
                    // test against null is never true in SQL. Example: with user 12, a row with
                    // sxys00 12 is dropped, while a row with sxys00 null, zzys00 7 and zrys00 null
                    // is kept.
                    if (Int32.Parse(OracleDataAccess.ExecuteDataSet(strSql).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        sbSQL.Append(" and (A.sxys00 <> " + userId.ToString()
							+ " or A.sxys00 is null) and (A.zzys00 <>" + userId.ToString()
							+ " or A.ZZYS00 is null) and (A.zrys00 <> " + userId.ToString()
							+ " or A.ZRYS00 is null)");
                    }  

				}

				//按病人床位号，出院登记日期排序
				//床位号是数字则用数字排序
				if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "9.0")
				{
					// This uses the same numeric bed ordering as the first method, but the second
					// key is always CYDJRQ and ZS_BRLBSFACWHZFLXPX is not consulted.
					sbSQL.Append(" order by decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),9999),RYCWH0,CYDJRQ");
				
				}
				else
				{
					sbSQL.Append(" order by RYCWH0,CYDJRQ");
				}
				// Only Tables[0] of the result is mapped.
				inpatientsDataSet = OracleDataAccess.ExecuteDataSet(sbSQL.ToString());

				// The mapping follows the first method but reads fewer columns. RYSQK0, JSRQSJ,
				// BRRYCS, DQBQMC, SFJZFP, SFYLJZ, SFZZBR, SFSZQR, VTEFX0, ERAS00 and WPHDJ0 are
				// not read, and neither HZBS00 tagging nor SetInptientFPXX runs. Those entity
				// members keep whatever InpatientEntity starts with.
				foreach (DataRow inpatientDataRow in inpatientsDataSet.Tables[0].Rows)
				{
					InpatientEntity inpatientEntity = new InpatientEntity();
					// A null in BRID00, ZYID00, DQKSBH, YSZBH0, DQBQ00 or RZKS00 makes
					// Convert.ToInt32 throw and fails the whole call.
					inpatientEntity.Id = Convert.ToInt32(inpatientDataRow["BRID00"]);
					inpatientEntity.InHospitalId = Convert.ToInt32(inpatientDataRow["ZYID00"]);
					inpatientEntity.CaseId = Convert.ToString(inpatientDataRow["MRN000"]).Trim();
					inpatientEntity.InHospitalNumber = Convert.ToString(inpatientDataRow["ZYH000"]).Trim();
					inpatientEntity.Name = Convert.ToString(inpatientDataRow["XM0000"]).Trim();
					inpatientEntity.Gender = Convert.ToString(inpatientDataRow["XB0000"]).Trim();
					inpatientEntity.Birthday = Convert.ToString(inpatientDataRow["CSRQ00"]).Trim();
					inpatientEntity.InHospitalState = Convert.ToString(inpatientDataRow["BRZT00"]).Trim();
					inpatientEntity.MedicalRecordState = Convert.ToString(inpatientDataRow["BLZT00"]).Trim();
					inpatientEntity.CurrentDeptId = Convert.ToInt32(inpatientDataRow["DQKSBH"]);
					inpatientEntity.DoctorGroupId = Convert.ToInt32(inpatientDataRow["YSZBH0"]);
					inpatientEntity.DoctorGroupName = Convert.ToString(inpatientDataRow["YSZMC0"]).Trim();
					inpatientEntity.MRBackReason = Convert.ToString(inpatientDataRow["THYY00"]);
					inpatientEntity.MRSubmitDate = Convert.ToString(inpatientDataRow["GDRQ00"]);
					inpatientEntity.MRSubmitTime = Convert.ToString(inpatientDataRow["GDSJ00"]);
					inpatientEntity.CurrentSickAreaId = Convert.ToInt32(inpatientDataRow["DQBQ00"]);
					inpatientEntity.BedNumber = Convert.ToString(inpatientDataRow["RYCWH0"]);
					inpatientEntity.InDate = Convert.ToString(inpatientDataRow["RYRQ00"]);
                    inpatientEntity.Blryrq = Convert.ToString(inpatientDataRow["Blryrq"]);
					inpatientEntity.OutDate = Convert.ToString(inpatientDataRow["CYDJRQ"]);
					inpatientEntity.InTime = Convert.ToString(inpatientDataRow["RYSJ00"]);
					inpatientEntity.InDiagNoses = Convert.ToString(inpatientDataRow["RYZDMC"]);
					inpatientEntity.InDeptId = Convert.ToInt32(inpatientDataRow["RZKS00"]);
					inpatientEntity.InDeptName = Convert.ToString(inpatientDataRow["BMMC00"]);
                    inpatientEntity.CurrentDeptName = Convert.ToString(inpatientDataRow["DQKSMC"]);
					inpatientEntity.MedicareTypeName = Convert.ToString(inpatientDataRow["YBMC00"]);
                    inpatientEntity.Brnl00 = Convert.ToString(inpatientDataRow["BRNL00"]);
                    inpatientEntity.Rytsms = Convert.ToString(inpatientDataRow["RYTSMS"]);
                    inpatientEntity.Hljb00 = Convert.ToString(inpatientDataRow["HLJB00"]);
                    inpatientEntity.Hljbjc = Convert.ToString(inpatientDataRow["HLJBJC"]);
                    inpatientEntity.Zdmc00 = Convert.ToString(inpatientDataRow["ZDMC00"]);
                    inpatientEntity.XYCBZD = Convert.ToString(inpatientDataRow["XYCBZD"]);
                    inpatientEntity.ZYCBZD = Convert.ToString(inpatientDataRow["ZYCBZD"]);
                    inpatientEntity.Ssmc00 = Convert.ToString(inpatientDataRow["SSMC00"]);
                    inpatientEntity.CredentialsNumber = Convert.ToString(inpatientDataRow["BRZJBH"]);
                    inpatientEntity.Phone = Convert.ToString(inpatientDataRow["BRDH00"]);
                    inpatientEntity.SJRYRQ = Convert.ToString(inpatientDataRow["SJRYRQ"]);
                    inpatientEntity.SJRYSJ = Convert.ToString(inpatientDataRow["SJRYSJ"]);
                    inpatientEntity.DBZBM0 = Convert.ToString(inpatientDataRow["DBZBM0"]);
                    inpatientEntity.DBZMC0 = Convert.ToString(inpatientDataRow["DBZMC0"]);
					inpatientEntity.ZRZYBZ = Convert.ToString(inpatientDataRow["ZRZYBZ"]);

					//增加经治医生 
					if (inpatientDataRow["SXYS00"] == DBNull.Value)
					{
						// As in the first method, each doctor number and name maps DBNull to "".
						inpatientEntity.Sxysbh = "";
					}
					else
					{
						inpatientEntity.Sxysbh = Convert.ToString(inpatientDataRow["SXYS00"]);
					}
					if (inpatientDataRow["ZZYS00"] == DBNull.Value)
					{
						inpatientEntity.Zzysbh = "";
					}
					else
					{
						inpatientEntity.Zzysbh = Convert.ToString(inpatientDataRow["ZZYS00"]);
					}
					if (inpatientDataRow["ZRYS00"] == DBNull.Value)
					{
						inpatientEntity.Zrysbh = "";
					}
					else
					{
						inpatientEntity.Zrysbh = Convert.ToString(inpatientDataRow["ZRYS00"]);
					}

					if (inpatientDataRow["SXYSXM"] == DBNull.Value)
					{
						inpatientEntity.Sxys00 = "";
					}
					else
					{
						inpatientEntity.Sxys00 = Convert.ToString(inpatientDataRow["SXYSXM"]);
					}
					if (inpatientDataRow["ZZYSXM"] == DBNull.Value)
					{
						inpatientEntity.Zzys00 = "";
					}
					else
					{
						inpatientEntity.Zzys00 = Convert.ToString(inpatientDataRow["ZZYSXM"]);
					}

					if (inpatientDataRow["ZRYSXM"] == DBNull.Value)
					{
						inpatientEntity.Zrys00 = "";
					}
					else
					{
						inpatientEntity.Zrys00 = Convert.ToString(inpatientDataRow["ZRYSXM"]);
					}

					if (inpatientDataRow["SSTS00"] == DBNull.Value)
					{
						inpatientEntity.Sstsms = "";
					}
					else
					{
						// This is the same sign rule as in the first method: 0 gives "手术当天",
						// positive n gives "术后第n天", and negative n gives "术前" followed by its
						// absolute value.
						var result = Convert.ToInt32(inpatientDataRow["SSTS00"]);
						if (result == 0)
						{
                            inpatientEntity.Sstsms = "手术当天";
						}
						else if (result > 0)
						{
							inpatientEntity.Sstsms = "术后第" + Convert.ToString(result) + "天";
						}
						else if (Convert.ToInt32(inpatientDataRow["SSTS00"]) < 0)
						{
							inpatientEntity.Sstsms = "术前" + Convert.ToString(0 - result) + "天";
						}
						
					}

					//科研
					inpatientEntity.KYJE00 = Convert.ToString(inpatientDataRow["KYJE00"]);
					//病人过敏
					inpatientEntity.BRGMJL = Convert.ToString(inpatientDataRow["BRGMJL"]);
					 
					if (inpatientDataRow["SZYS00"] == DBNull.Value)
					{
						// A null SZYS00 yields 0 rather than an exception.
						inpatientEntity.AcceptDoctorId = 0;
					}
					else
					{
						inpatientEntity.AcceptDoctorId = Convert.ToInt32(inpatientDataRow["SZYS00"]);
					}

					if (inpatientDataRow["SZYSXM"] == DBNull.Value)
					{
						inpatientEntity.AcceptDoctorName = "";
					}
					else
					{
						inpatientEntity.AcceptDoctorName = Convert.ToString(inpatientDataRow["SZYSXM"]);
					}
                    inpatientEntity.Sfljbr = Convert.ToString(inpatientDataRow["SFLJBR"]);
					//是否临床路径
					if (inpatientDataRow["DQLJID"] != DBNull.Value && Convert.ToString(inpatientDataRow["DQLJID"]) != "0")
					{
						// This is true only for a non-null DQLJID whose text is not "0".
						inpatientEntity.BlnClinicalPath = true;
					}
					else
					{
						inpatientEntity.BlnClinicalPath = false;
					}
					 
                    // Rows are added in the query's ORDER BY order.
                    inpatientEntities.Add(inpatientEntity);
				}

			 	 
			}
			catch (Exception ex)
			{
				// The error is logged with an empty message and rethrown to the caller.
				SystemUtil.LogError(ex,"");
							throw ex;
			}

			// The result is an empty list, not null, when nothing matches.
			return inpatientEntities;
		}
		#endregion

		/// <summary>
		/// 转义SQL字符串中的单引号。
		/// </summary>
		private static string QuoteSqlText(string value)
		{
			// Doubles every single quote so the text stays inside one SQL literal. For example,
			// a'b becomes a''b. Null is returned as null, and string concatenation then writes it
			// as empty text.
			return value == null ? null : value.Replace("'", "''");
		}
    }
}
