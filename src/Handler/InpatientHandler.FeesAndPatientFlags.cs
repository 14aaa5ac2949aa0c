/*
 * Reads inpatient lists and per-admission flags from Oracle views and tables, and calls two fee
 * stored procedures for an admission. The three InpatientEntity list methods build one SELECT text
 * from their arguments, the current department and system parameters such as XT_HISXTDBB. They run
 * it through OracleDataAccess.ExecuteDataSet, map each row of the first table to an
 * InpatientEntity, and log and rethrow any failure. isRJSSBZ, isYRZBZ0, GetScientificResearch and
 * GetKYZT0000 instead catch errors and return false, "" or null. GetScientificResearch loads a
 * table once that GetKYZT0000 then filters per admission, and the fee methods fill a positional
 * parameter array, run the procedure and read its outputs back by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Medical.Common.Data;
using System.Data.OracleClient;
using Medical.Common.Util;
using Medical.Entity.Common;
using System.Data.Common;
using com.obvivio.his.model.emr.dto;
using com.obvivio.emr.model.emr.ext;


namespace Medical.Common.Handler
{
    /// <summary>
    /// 类名称: InpatientHandler
    /// 类描述: 住院病人操作管理Handler
    /// </summary>
    public partial class InpatientHandler
    {
        /// <summary>
        /// 查询住院病历列表信息By医师组
        /// </summary>
        /// <param name="doctorGroupId">医师组主键</param>
        /// <param name="HospitalState">标准：1:在院病历，2:出院病历</param>
        /// <returns></returns>
        public List<InpatientEntity> GetInpatientListForBqdl(int doctorGroupId, int HospitalState, string strStartTime, string strEndTime, int userId,int sfbhkc)
        {

            StringBuilder sbSql;
            DataSet ds = null;
            // The list starts empty and is only added to, so a query with no rows returns an empty
            // list rather than null.
            List<InpatientEntity> inpatientList = new List<InpatientEntity>();
            List<OracleParameter> paramList = new List<OracleParameter>();

            // Any exception in building, querying or mapping is logged through SystemUtil.LogError
            // and rethrown, so the caller gets the exception and never a partly filled list.
            try
            {
                sbSql = new StringBuilder();

                // Each branch starts the same select from VW_BQ_ZYBRLB_DZBL and leaves an open
                // WHERE condition, so every later filter can begin with " and". Oracle treats a
                // substr start position of 0 as 1, so substr(brzt00,0,1)='2' keeps rows whose
                // BRZT00 starts with '2'.
                if (HospitalState == 1)
                {
                    // Under parameter value "5.0", a patient still in hospital has a null CYDJRQ.
                    // Under other values the same state is stored as the literal '20991231', so
                    // each branch must test the marker its mode uses.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sbSql.Append("select *  from VW_BQ_ZYBRLB_DZBL where  " +
                            " (CYDJRQ is null) and substr(brzt00,0,1)='2'"
                            );
                    else
                        sbSql.Append("select *  from VW_BQ_ZYBRLB_DZBL where  " +
                            " (CYDJRQ ='20991231') and substr(brzt00,0,1)='2'"
                            );
                }
                else if (HospitalState == 2)
                {
                    // Discharged records are bounded by the discharge registration date on both
                    // ends. The strings are compared as stored, so both dates must use the same
                    // format as CYDJRQ.
                    sbSql.Append("select *  from VW_BQ_ZYBRLB_DZBL where  CYDJRQ>=:StartTime and   CYDJRQ<=:EndTime");
                    // A null date binds as DBNull. The comparison then matches nothing, so passing
                    // null returns an empty list rather than all records.
                    paramList.Add(new OracleParameter(":StartTime", (object)strStartTime ?? DBNull.Value));
                    paramList.Add(new OracleParameter(":EndTime", (object)strEndTime ?? DBNull.Value));
                }
                else
                {
                    // Any HospitalState other than 1 or 2 applies no admission filter. The
                    // trailing conditions still need a WHERE clause to append to, which is why
                    // "1=1" is there.
                    sbSql.Append("select *  from VW_BQ_ZYBRLB_DZBL where 1=1");
                }
                // Departments of type "9" only see patients on their own ward. Other department
                // types see every ward.
                if (SystemUtil.CurrentDeptRight.Bmxz00 == "9")
                {
                    // The ward id is written into the SQL text as a number taken from the
                    // session's current department right, so CurrentDeptRight must be set before
                    // this method runs.
                    sbSql.Append(" and DQBQ00=" + SystemUtil.CurrentDeptRight.DeptId.ToString());
                }
                if (userId > 0)
                {
                    // userId restricts the list to patients where this user is any one of the
                    // three doctor roles. A value of 0 or less lists all patients.
                    sbSql.Append(" and (sxys00=" + userId.ToString() + " or zzys00=" + userId.ToString() + " or zrys00=" + userId.ToString() + ")");
                }
                // sfbhkc 0 keeps only rows that have an admission, and 2 keeps only rows without
                // one whose cwzt00 is '0'. Any other value applies neither filter.
                if (sfbhkc == 0)
                {
                    // A null ZYID00 fails the comparison, so rows with a null admission are
                    // dropped along with rows where it is 0.
                    sbSql.Append(" and  ZYID00 > 0");
                }
                else if (sfbhkc == 2)
                {
                    // The parentheses keep the OR local, so both the null and the zero case still
                    // have to pass the cwzt00 test and every earlier filter.
                    sbSql.Append(" and (ZYID00 is null or zyid00 = 0) and cwzt00='0' ");
                }

                // Under "9.0", rows for which sf_xt_isnumber returns '1' sort by the numeric value
                // of RYCWH0, and all other rows get the key 9999. Those rows fall after smaller
                // numbers and are ordered among themselves by the RYCWH0 text. For example, beds
                // '2' and '10' sort as 2 then 10 if both count as numeric.
                if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "9.0")
                {
                    sbSql.Append(" order by decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),9999),RYCWH0,CYDJRQ");
                }
                else
                {
                    // Other versions sort RYCWH0 as text, so '10' comes before '2'. CYDJRQ breaks
                    // ties between equal bed numbers.
                    sbSql.Append(" order by RYCWH0,CYDJRQ");
                }

                // Parameters are bound only in the HospitalState 2 branch. In the other branches
                // the array is empty.
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString(), paramList.ToArray());

                InpatientEntity inpatient;

                // Rows are mapped in query order, one InpatientEntity per row, so the returned
                // list keeps the bed ordering chosen above.
                foreach (DataRow reader in ds.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();
                    // Nullable numeric columns from the view default to 0 instead of throwing.
                    // CurrentSickAreaId below has no such guard, so a null DQBQ00 throws.
                    if (reader["BRID00"] == System.DBNull.Value)
                        inpatient.Id = 0;
                    else
                        inpatient.Id = Convert.ToInt32(reader["BRID00"]);

                    if (reader["ZYID00"] == System.DBNull.Value)
                        inpatient.InHospitalId = 0;
                    else
                        inpatient.InHospitalId = Convert.ToInt32(reader["ZYID00"]);

                    // Convert.ToString turns DBNull into an empty string, so Trim is safe on these
                    // text columns.
                    inpatient.CaseId = Convert.ToString(reader["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(reader["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(reader["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(reader["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(reader["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(reader["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = Convert.ToString(reader["BLZT00"]).Trim();
                    if (reader["DQKSBH"] == System.DBNull.Value)
                        inpatient.CurrentDeptId = 0;
                    else
                        inpatient.CurrentDeptId = Convert.ToInt32(reader["DQKSBH"]);

                    if (reader["YSZBH0"] == System.DBNull.Value)
                        inpatient.DoctorGroupId = 0;
                    else
                        inpatient.DoctorGroupId = Convert.ToInt32(reader["YSZBH0"]);

                    inpatient.DoctorGroupName = Convert.ToString(reader["YSZMC0"]).Trim();
                    // THYY00, GDRQ00 and GDSJ00 are copied without Trim, unlike the identity
                    // fields above, and a null in any of them becomes an empty string.
                    inpatient.MRBackReason = Convert.ToString(reader["THYY00"]);
                    inpatient.MRSubmitDate = Convert.ToString(reader["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(reader["GDSJ00"]);
                    inpatient.CurrentSickAreaId = Convert.ToInt32(reader["DQBQ00"]);
                    inpatient.BedNumber = Convert.ToString(reader["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(reader["RYRQ00"]);
                    inpatient.Blryrq = Convert.ToString(reader["Blryrq"]);//病历入院日期
                    // OutDate keeps the stored CYDJRQ, so for a patient still in hospital it holds
                    // an empty string or '20991231', depending on which marker the version uses.
                    inpatient.OutDate = Convert.ToString(reader["CYDJRQ"]);
                    inpatient.InTime = Convert.ToString(reader["RYSJ00"]);
                    inpatient.InDiagNoses = Convert.ToString(reader["RYZDMC"]);
                    if (reader["RZKS00"] == System.DBNull.Value)
                        inpatient.InDeptId = 0;
                    else
                        inpatient.InDeptId = Convert.ToInt32(reader["RZKS00"]);

                    inpatient.InDeptName = Convert.ToString(reader["BMMC00"]);
                    inpatient.CurrentDeptName = Convert.ToString(reader["DQKSMC"]);
                    inpatient.MedicareTypeName = Convert.ToString(reader["YBMC00"]);

                    inpatient.Brnl00 = Convert.ToString(reader["BRNL00"]);
                    inpatient.Rytsms = Convert.ToString(reader["RYTSMS"]);

                    inpatient.Hljb00 = Convert.ToString(reader["HLJB00"]);

                    inpatient.Hljbjc = Convert.ToString(reader["HLJBJC"]);

                    inpatient.Zdmc00 = Convert.ToString(reader["ZDMC00"]);

                    inpatient.Ssmc00 = Convert.ToString(reader["SSMC00"]);

                    inpatient.CredentialsNumber =Convert.ToString(reader["BRZJBH"]);  

                    inpatient.Phone = Convert.ToString(reader["BRDH00"]);
                    // RYSQK0 goes through ToString first. DBNull gives an empty string either way.
                    inpatient.InCircs = reader["RYSQK0"].ToString().Trim();
                    // The three doctor ids are kept as strings in the *bh fields. Each null check
                    // yields "", the same value Convert.ToString would give for DBNull, so an id
                    // is never left null.
                    if (reader["SXYS00"] == System.DBNull.Value)
                    {
                        inpatient.Sxysbh = "";
                    }
                    else
                    {
                        inpatient.Sxysbh = Convert.ToString(reader["SXYS00"]);
                    }

                    if (reader["ZZYS00"] == System.DBNull.Value)
                    {
                        inpatient.Zzysbh = "";
                    }
                    else
                    {
                        inpatient.Zzysbh = Convert.ToString(reader["ZZYS00"]);

                    }
                    if (reader["ZRYS00"] == System.DBNull.Value)
                    {
                        inpatient.Zrysbh = "";
                    }
                    else
                    {
                        inpatient.Zrysbh = Convert.ToString(reader["ZRYS00"]);

                    }

                    // SXYSXM, ZZYSXM and ZRYSXM are the doctor name columns. They go to Sxys00,
                    // Zzys00 and Zrys00, while the matching ids above went to Sxysbh, Zzysbh and
                    // Zrysbh.
                    if (reader["SXYSXM"] == System.DBNull.Value)
                    {
                        inpatient.Sxys00 = "";
                    }
                    else
                    {
                        inpatient.Sxys00 = Convert.ToString(reader["SXYSXM"]);

                    }
                    if (reader["ZZYSXM"] == System.DBNull.Value)
                    {
                        inpatient.Zzys00 = "";
                    }
                    else
                    {
                        inpatient.Zzys00 = Convert.ToString(reader["ZZYSXM"]);

                    }
                    if (reader["ZRYSXM"] == System.DBNull.Value)
                    {
                        inpatient.Zrys00 = "";
                    }
                    else
                    {
                        inpatient.Zrys00 = Convert.ToString(reader["ZRYSXM"]);
                    }
                    // A null surgery day count leaves the description empty.
                    if (reader["SSTS00"] == System.DBNull.Value)
                    {
                        inpatient.Sstsms = "";
                    }
                    else
                    {
                        // SSTS00 is signed. Zero means the surgery day, a positive value counts
                        // days after it and a negative one days before it. For example, -3 gives
                        // "术前3天" and 2 gives "术后第2天".
                        int sstsms = Convert.ToInt32(reader["SSTS00"]);
                        if (sstsms == 0)
                        {
                            inpatient.Sstsms = "手术当天";
                        }
                        else if (sstsms > 0)
                        {
                            inpatient.Sstsms = "术后第" + Convert.ToString(sstsms) + "天";
                        }
                        else if (Convert.ToInt32(reader["SSTS00"]) < 0)
                        {
                            inpatient.Sstsms = "术前" + Convert.ToString(-(sstsms)) + "天";
                        }
                    }

                    inpatient.KYJE00 = Convert.ToString(reader["KYJE00"]);
                    inpatient.BRGMJL = Convert.ToString(reader["BRGMJL"]);
                    // SZYS00 and SZYSXM are checked on their own, so AcceptDoctorId can be set
                    // while AcceptDoctorName is empty, or the other way round. A null id becomes 0
                    // and a null name becomes "".
                    if (reader["SZYS00"] == DBNull.Value)
                    {
                        inpatient.AcceptDoctorId = 0;
                    }
                    else
                    {
                        inpatient.AcceptDoctorId = Convert.ToInt32(reader["SZYS00"]);
                    }
                    if (reader["SZYSXM"] == DBNull.Value)
                    {
                        inpatient.AcceptDoctorName = "";
                    }
                    else
                    {
                        inpatient.AcceptDoctorName = Convert.ToString(reader["SZYSXM"]);
                    }
                    inpatient.Sfljbr = Convert.ToString(reader["SFLJBR"]);

                    //是否在用临床路径
                    if (reader["DQLJID"] != System.DBNull.Value && Convert.ToString(reader["DQLJID"]) != "0")
                    {
                        // DQLJID counts as an active path only when it is not null and its text is
                        // not "0". For example null and "0" both give false, while "15" gives
                        // true.
                        inpatient.BlnClinicalPath = true;
                    }
                    else
                    {
                        inpatient.BlnClinicalPath = false;
                    }

                    inpatientList.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return inpatientList;
        }

        /// <summary>
        /// 查询住院护理病人列表信息By医师组
        /// </summary>
        /// <param name="doctorGroupId">医师组主键</param>
        /// <returns></returns>
        public List<InpatientEntity> GetInpatientNursingRecordByDoctorGroup(int doctorGroupId, bool IsOutHospital, string outHospitalStartDate, string outHospitalEndDate)
        {
            StringBuilder sbSql;
            DataSet ds = null;
            List<InpatientEntity> inpatientList = new List<InpatientEntity>();
            List<OracleParameter> paramList = new List<OracleParameter>();

            try
            {
                // WHERE is already part of the base text, so each branch below must start with a
                // condition. Both branches start with the YSZBH0 test.
                sbSql = new StringBuilder("select * from VW_ZS_BRHLXX where");
                // IsOutHospital true selects patients of the doctor group by a CYDJRQ range. False
                // selects the group's patients who are still in hospital, using the version's
                // marker.
                if (IsOutHospital)
                {
                    // doctorGroupId is written into the text as a number. The two date bounds are
                    // bound as parameters, and a null bound becomes DBNull, which matches no rows.
                    sbSql.Append(" YSZBH0=").Append(doctorGroupId).Append("and  cydjrq>=:StartDate and cydjrq<=:EndDate");
                    paramList.Add(new OracleParameter(":StartDate", (object)outHospitalStartDate ?? DBNull.Value));
                    paramList.Add(new OracleParameter(":EndDate", (object)outHospitalEndDate ?? DBNull.Value));
                }
                else
                {
                    // The same version switch as above picks the null or '20991231' marker for
                    // patients still in hospital.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sbSql.Append(" YSZBH0=").Append(doctorGroupId).Append(" and  (cydjrq is  null) ");
                    else
                        sbSql.Append(" YSZBH0=").Append(doctorGroupId).Append(" and  (cydjrq='20991231') ");
                }
                // This list sorts bed numbers only as text. It has no version-dependent numeric
                // sort like the ward list above.
                sbSql.Append(" order by RYCWH0");
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString(), paramList.ToArray());

                InpatientEntity inpatient;

                foreach (DataRow reader in ds.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();
                    // Unlike the ward list, these numeric columns have no null guard. A null
                    // BRID00, ZYID00, DQKSBH, YSZBH0 or RZKS00 throws, and the whole call fails
                    // after logging.
                    inpatient.Id = Convert.ToInt32(reader["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(reader["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(reader["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(reader["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(reader["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(reader["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(reader["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(reader["BRZT00"]).Trim();
                    inpatient.CurrentDeptId = Convert.ToInt32(reader["DQKSBH"]);
                    inpatient.DoctorGroupId = Convert.ToInt32(reader["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(reader["YSZMC0"]).Trim();
                    inpatient.BedNumber = Convert.ToString(reader["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(reader["RYRQ00"]);
                    // The lower-case name still finds CYDJRQ, because DataRow column lookup by
                    // name falls back to a case-insensitive match.
                    inpatient.OutDate = Convert.ToString(reader["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(reader["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(reader["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(reader["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(reader["ybmc00"]);
                    // PDFS00 must be numeric and not null, or the conversion throws.
                    inpatient.NursingRecordScore = Convert.ToDecimal(reader["PDFS00"]);
                    inpatient.NursingRecordLevel = Convert.ToString(reader["PDDJ00"]);

                    inpatientList.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return inpatientList;
        }

        /// <summary>
        /// 根据传入的对象，查询该对象的住院信息
        /// </summary>
        /// <param name="dto">非空</param>
        /// <returns></returns>
        public ArrayList GetZy_brxxb0List(Zy_brxxb0ExtDTO dto)
        {
            //参数列表
            List<OracleParameter> paramList = new List<OracleParameter>();

            // "1=1" lets the optional admission condition begin with " and". This method has no
            // try/catch, so database errors reach the caller without being logged.
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("select * from ZY_BRXXB0 where 1=1");
            // The filter is added only when an admission id is given, so the same query serves
            // both cases.
            if (dto.Zyid00 != null) {
                sbSQL.Append(" and Zyid00 = :Zyid00");
                paramList.Add(new OracleParameter(":Zyid00",dto.Zyid00));
            }

            // When Zyid00 is null, no condition is added and every ZY_BRXXB0 row is returned.
            DataSet ds = OracleDataAccess.ExecuteDataSet(sbSQL.ToString(), paramList.ToArray());
            // The DataSet is converted by DataSetUtil.DataSetToList with Zy_brxxb0ExtDTO as the
            // element type, and the result is returned as an untyped ArrayList.
            ArrayList listRe = DataSetUtil.DataSetToList<Zy_brxxb0ExtDTO>(ds);
            return listRe;
        }

        #region 收费

        /// <summary>
        /// 单病种收费
        /// </summary>
        /// <param name="Popflag">从哪个流水开始</param>
        /// <param name="strMes">提示信息</param>
        /// <returns></returns>
        public int PaySingleDisease(string Popflag, int InHospitalId, string Pffbzbm, out string strMes)
        {
            int ret = 0;
            try
            {
                // Input slots 0 to 5 carry Popflag, the admission id, Pffbzbm (up to 100
                // characters), the operator, the department and the commit flag, in that order.
                DbParameter[] paramsArray ={
                                                                    new OracleParameter("Popflag",OracleType.Char),
                                                                    new OracleParameter("Pzyid00",OracleType.Number),
                                                                    new OracleParameter("Pffbzbm",OracleType.NVarChar,100),
                                                                    new OracleParameter("Pczy000",OracleType.Number),
                                                                    new OracleParameter("Pczyks0", OracleType.Number),
                                                                    new OracleParameter("Pcommit",OracleType.Char),
                                                                    new OracleParameter("Pzxcgbz",OracleType.Number),
                                                                    new OracleParameter("Ptsxx00", OracleType.NVarChar,50),
                                                                    new OracleParameter("Pxxxx00", OracleType.NVarChar,200),
                                                                   };


                // Slots 6 to 8 are outputs that the procedure fills. Their order must match the
                // array built above.
                paramsArray[6].Direction = ParameterDirection.Output;
                paramsArray[7].Direction = ParameterDirection.Output;
                paramsArray[8].Direction = ParameterDirection.Output;

                paramsArray[0].Value = Popflag;
                paramsArray[1].Value = InHospitalId;
                paramsArray[2].Value = Pffbzbm;
                // The operator and department come from the session, so SystemUtil.LoginUser and
                // CurrentDeptRight must be set before the call.
                paramsArray[3].Value = SystemUtil.LoginUser.UserId;
                paramsArray[4].Value = SystemUtil.CurrentDeptRight.DeptId;
                // "Y" is sent in Pcommit, the procedure's commit flag.
                paramsArray[5].Value = "Y";

                // The outputs are read back from the same parameter objects after this call
                // returns, so the array must not be rebuilt between the call and the reads below.
                OracleDataAccess.ExecuteNoneQueryByProcedure("SP_ZY_FFDBZ0_ADDUPD", paramsArray);

                // The result code is parsed by BasicDataHandler.ConvertToInt.
                ret = BasicDataHandler.ConvertToInt(paramsArray[6].Value.ToString());
                strMes = paramsArray[7].Value.ToString();
                string strmess = paramsArray[8].Value.ToString();
                

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // ret is returned as the procedure reported it in Pzxcgbz. This method does not treat
            // any value as success or failure, so the caller has to check it.
            return ret;

        }

        /// <summary>
        /// 特殊账户费用处理
        /// </summary>
        /// <param name="Pzhlx00">账户类型</param>
        /// <param name="strMes">提示信息</param>
        /// <returns></returns>
        public int PaySingleRefundOfFeesForWPH(int Pzhlx00, int InHospitalId, out string strMes)
        {
            int ret = 0;
            try
            {
                // Input slots 0 to 8 carry the admission id, Pzhlx00, Pywksrq, Pywjsrq, Pyjdjh0,
                // the operator, the department, Pinxml0 and the commit flag, in that order.
                DbParameter[] paramsArray ={
                                                                    new OracleParameter("Pzyid00",OracleType.Number),
                                                                    new OracleParameter("Pzhlx00",OracleType.Number),
                                                                    new OracleParameter("Pywksrq",OracleType.NVarChar),
                                                                    new OracleParameter("Pywjsrq", OracleType.NVarChar),
                                                                    new OracleParameter("Pyjdjh0",OracleType.NVarChar),
                                                                    new OracleParameter("Pczy000",OracleType.Number),
                                                                    new OracleParameter("Pczyks0",OracleType.Number),
                                                                    new OracleParameter("Pinxml0",OracleType.NVarChar),
                                                                    new OracleParameter("Pcommit",OracleType.Char), 
                                                                    new OracleParameter("Pzxcgbz",OracleType.Number),
                                                                    new OracleParameter("Ptsxx00",OracleType.NVarChar,50),
                                                                    new OracleParameter("Pxxxx00",OracleType.NVarChar,200),
                                                                    new OracleParameter("Poutxml",OracleType.NVarChar,500),
                                                                   };
                // Slots 9 to 12 are outputs. The indices used below depend on the order of the
                // array.
                paramsArray[9].Direction = ParameterDirection.Output;
                paramsArray[10].Direction = ParameterDirection.Output;
                paramsArray[11].Direction = ParameterDirection.Output;
                paramsArray[12].Direction = ParameterDirection.Output;

                paramsArray[0].Value = InHospitalId;
                paramsArray[1].Value = Pzhlx00;
                // Pywksrq, Pywjsrq, Pyjdjh0 and Pinxml0 are always sent as DBNull. The procedure
                // therefore gets only the admission, account type, operator, department and commit
                // flag as real values.
                paramsArray[2].Value = DBNull.Value;
                paramsArray[3].Value = DBNull.Value;
                paramsArray[4].Value = DBNull.Value;
                // The operator and department are read from the session, as in PaySingleDisease,
                // so both must be set before this runs.
                paramsArray[5].Value = SystemUtil.LoginUser.UserId;
                paramsArray[6].Value = SystemUtil.CurrentDeptRight.DeptId;
                paramsArray[7].Value = DBNull.Value;
                paramsArray[8].Value = "Y";

                OracleDataAccess.ExecuteNoneQueryByProcedure("SP_ZY_WPHBRFYZHCL", paramsArray);

                // string.Concat turns a null output into an empty string before conversion.
                ret = BasicDataHandler.ConvertToInt(string.Concat(paramsArray[9].Value));
                strMes = paramsArray[10].Value.ToString();
                string strmess = paramsArray[11].Value.ToString();
            
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return ret;

        }
        #endregion

        #region 查询日间手术标志
        /// <summary>
        /// 病人是否日间手术
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public bool isRJSSBZ(string inHospitalId)
        {
            // Every path except one ends in false: the switch off, no row, a version other than
            // "9.0", a value other than "1", or any exception. True comes only from a stored "1"
            // under "9.0".
            bool isRJSSBZ = false;
            try
            {
                // The feature switch is checked first so that no query runs while it is off.
                if (SystemUtil.GetSystemParameter("ZS_SFQYZRZCRJSS", "N") == "N")
                {
                    return isRJSSBZ;
                }
                List<OracleParameter> ls = new List<OracleParameter>();
                string sql1 = "select RJSSBZ from zy_Brxxb0 where zyid00=:ZYID00";
                // A null inHospitalId binds as DBNull, which matches no row, so the method returns
                // false.
                ls.Add(new OracleParameter(":ZYID00", (object)inHospitalId ?? DBNull.Value));
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql1, ls.ToArray()).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Even with the switch on and a row found, the flag is used only under version
                    // "9.0". Other versions return false whatever RJSSBZ holds.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "9.0")
                    {
                        // RJSSBZ is compared as text, so a null column gives "" and counts as
                        // false.
                        if (dt.Rows[0]["RJSSBZ"].ToString() == "1")
                            isRJSSBZ = true;
                    }
                }
            }
            catch
            {
                isRJSSBZ = false;
            }
            return isRJSSBZ;
        }
        #endregion

        #region 查询剩余易损人员预防感染复核标志
        /// <summary>
        /// 病人是否剩余易损人员预防感染复核
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public bool isYRZBZ0(string inHospitalId)
        {
            // Unlike isRJSSBZ, this method has no feature switch and no version check. Only a
            // stored "1" yields true, and any error yields false.
            bool isYRZBZ0 = false;
            try
            {
                List<OracleParameter> ls = new List<OracleParameter>();
                string sql1 = "select YRZBZ0 from ZY_BRXXB0 where zyid00=:ZYID00";
                ls.Add(new OracleParameter(":ZYID00", inHospitalId));
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql1, ls.ToArray()).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Only the first returned row is checked, and a null YRZBZ0 becomes "", which
                    // gives false.
                    if (dt.Rows[0]["YRZBZ0"].ToString() == "1")
                        isYRZBZ0 = true;
                }
            }
            catch
            {
                isYRZBZ0 = false;
            }
            return isYRZBZ0;
        }
        #endregion

        #region 查询精准扶贫科室
        /// <summary>
        /// Returns null when YS_DKTSBRTS does not start with Y or y. Otherwise it returns the
        /// poverty-relief records of patients still in department ksbh00, matched by ID number.
        /// </summary>
        public DataTable returnTable_FP(int ksbh00) 
        {
            //是否开启精准扶贫判断功能
            string jzfpbz = JzfpBz();

            // Substring(0, 1) needs a non-empty parameter value. The default "N" satisfies this.
            if (SystemUtil.GetSystemParameter("YS_DKTSBRTS", "N").Substring(0, 1).ToUpper() == "Y")
            {
                // jzfpbz chooses the column list. "2" leaves out brfplb, and any other value adds
                // it, including the "" that JzfpBz returns when its switch is off or no dictionary
                // row exists.
                StringBuilder sbSql = new StringBuilder();
                if (jzfpbz == "2")
                {
                    // Rows join BM_MZJZBR to BM_BRXXB0 by ID number, then to ZY_BRXXB0 by patient
                    // id. FPBS00 is the BH0000 of the first valid '精准扶贫标志' entry whose MC0000
                    // equals mzly00. Oracle treats '' as null, so nvl(...,'') yields null when
                    // nothing matches.
                    sbSql.Append("select a.brxm00,a.brxb00, brsfzh, a.brdh00,a.czrq00,yxbz00,mzly00,fply00,szqx00, drrq00,nvl((select BH0000 from bm_tyzd00 where zdmc00='精准扶贫标志' and MC0000=a.mzly00 and yxbz00='1' and rownum=1),'') FPBS00 from BM_MZJZBR a,BM_BRXXB0 b,zy_brxxb0 c ");
                    // Null and '20991231' both count as still in hospital here, so this covers
                    // either version's marker.
                    sbSql.Append(" where a.brsfzh=b.brzjbh and b.brid00=c.brid00 and nvl(CYDJRQ,'20991231')='20991231' and  c.dqks00='" + ksbh00 + "'");
                }
                else
                {
                    sbSql.Append("select a.brxm00,a.brxb00, brsfzh, a.brdh00,a.czrq00,yxbz00,mzly00,fply00,szqx00, drrq00,brfplb,nvl((select BH0000 from bm_tyzd00 where zdmc00='精准扶贫标志' and MC0000=a.mzly00  and yxbz00='1' and rownum=1),'') FPBS00 from BM_MZJZBR a,BM_BRXXB0 b,zy_brxxb0 c ");
                    // The WHERE clause is the same as in the "2" branch, so the two queries differ
                    // only in the brfplb column.
                    sbSql.Append(" where a.brsfzh=b.brzjbh and b.brid00=c.brid00 and nvl(CYDJRQ,'20991231')='20991231' and  c.dqks00='" + ksbh00 + "'");
                }
                // No parameters are bound. The department id is quoted into the text and compared
                // with dqks00 as a string.
                return OracleDataAccess.ExecuteDataSet(sbSql.ToString()).Tables[0];
            }
            else
                return null;
        }

        /// <summary>
        /// 精准扶贫科室判断功能是否开启
        /// </summary>
        /// <returns></returns>
        public string JzfpBz() 
        {
            // Only an exact "Y" turns this on, so "y" counts as off, unlike the case-insensitive
            // YS_DKTSBRTS test. The method returns "" when the switch is off or no valid
            // dictionary row exists.
            if (SystemUtil.GetSystemParameter("ZS_SFKQJZFPPD", "N") == "Y") 
            {
                string sql = "select MC0000 from BM_TYZD00 where ZDMC00='住院电子病历精准扶贫标志判断依据' and YXBZ00='1'";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (dt != null && dt.Rows.Count>0) 
                {
                    // When several valid rows exist, only the first one returned is used.
                    return dt.Rows[0][0].ToString();
                }
            }
            return "";
        }
        #endregion

        #region 查询医师科研管理项目状态
        /// <summary>
        /// 查询医师科研管理项目状态
        /// </summary>
        public DataTable GetScientificResearch()
        {
            // Returns null when ZS_KYGLDZ is "N" or when the query fails. Any other switch value
            // runs the query, and the table may then be empty.
            DataTable dt = null;
            try
            {
                if (SystemUtil.GetSystemParameter("ZS_KYGLDZ", "N") == "N")
                {
                    return dt;
                }
                // Terminated projects ('tz') are excluded, and the status codes are turned into
                // display text. ZYGHID is aliased as ZYID00 so that GetKYZT0000 can filter on it.
                string sql = "select decode(ZT0000,'zz','在组','cz','出组','tz','终止','qt','其他') ZT0000,XMBH00,ZYGHID ZYID00 from YS_ZDBZKY where ZT0000<>'tz' and rzksbh=" + SystemUtil.CurrentDeptRight.DeptId.ToString() + "  and MZZYBZ='1' ";
                // Rows are limited to the current session department and MZZYBZ '1'. The
                // department id is written into the SQL text.
                dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            }
            catch 
            {
                return null;
            }
            return dt;

        }

        /// <summary>
        /// Returns "project number,status" for the admission, or just the status if there is no
        /// project number. It returns "" when dt is null, no row matches, or an error occurs. Only
        /// the first matching row is used.
        /// </summary>
        public string GetKYZT0000(int zyid00,DataTable dt)
        {
            string zt = "";
            try
            {
                if (dt != null)
                {
                    // DataTable.Select uses the alias ZYID00 that GetScientificResearch gives to
                    // ZYGHID.
                    DataRow[] dtcopy = dt.Select("ZYID00=" + zyid00.ToString());
                    if (dtcopy != null && dtcopy.Length > 0)
                    {
                        string zt0000 = dtcopy[0]["ZT0000"].ToString();
                        string xmbh00 = dtcopy[0]["XMBH00"].ToString();
                        // With XMBH00 'K1' and ZT0000 '在组' the result is "K1,在组". With an empty or
                        // null XMBH00 it is just "在组".
                        if (!string.IsNullOrEmpty(xmbh00))
                        {
                            zt = dtcopy[0]["XMBH00"].ToString() + "," + zt0000;
                        }
                        else
                        {
                            zt = zt0000;
                        }
                    }
                }
            }
            catch 
            {
                return "";
            }
            return zt;

        }
        #endregion


        #region 根据病人ID查询历史信息
        /// <summary>
        /// 根据病人ID查询其他住院记录
        /// </summary>
        /// <param name="brid00">病人主键</param>
        /// <param name="thisInhospitalId">当前住院主键（排除）</param>
        /// <returns></returns>
        public List<InpatientEntity> GetInpatientListByInpatientId(int brid00, int thisInhospitalId)
        {

            StringBuilder sbSql;
            DataSet ds = null;
            List<InpatientEntity> inpatientList = new List<InpatientEntity>();

            try
            {
                sbSql = new StringBuilder();

                // ZYID00 is compared with a quoted value, which relies on Oracle converting the
                // text implicitly.
                sbSql.Append("select * from VW_ZS_ALLBL0 where BRID00=").Append(brid00).Append("and   ZYID00<>'"+thisInhospitalId+"' order by RYRQ00 desc");

                // No parameters are bound, because both ids are written into the text. Rows come
                // back newest first by RYRQ00 in its stored form.
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());

                InpatientEntity inpatient;

                // As in the nursing list, the numeric columns have no null guard. A null BRID00,
                // ZYID00, DQKS00, YSZBH0 or RZKS00 throws, and the exception is logged and
                // rethrown.
                foreach (DataRow reader in ds.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();

                    inpatient.Id = Convert.ToInt32(reader["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(reader["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(reader["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(reader["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(reader["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(reader["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(reader["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(reader["BRZT00"]).Trim();
                    // CurrentDeptName reads BMMC00, the same column that InDeptName reads below
                    // through the lower-case name, so both hold the same text.
                    inpatient.CurrentDeptName = Convert.ToString(reader["BMMC00"]).Trim();
                    inpatient.MedicalRecordState = Convert.ToString(reader["BLZT00"]).Trim();
                    // In this view the current department id comes from DQKS00, whereas the ward
                    // list reads DQKSBH.
                    inpatient.CurrentDeptId = Convert.ToInt32(reader["DQKS00"]);
                    inpatient.DoctorGroupId = Convert.ToInt32(reader["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(reader["YSZMC0"]).Trim();
                    inpatient.MRBackReason = Convert.ToString(reader["THYY00"]);
                    inpatient.MRSubmitDate = Convert.ToString(reader["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(reader["GDSJ00"]);

                    inpatient.BedNumber = Convert.ToString(reader["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(reader["RYRQ00"]);
                    inpatient.OutDate = Convert.ToString(reader["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(reader["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(reader["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(reader["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(reader["ybmc00"]);

                    inpatientList.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // The current admission is excluded, so a patient with only one admission gets an
            // empty list.
            return inpatientList;
        }
        #endregion
    }
}
