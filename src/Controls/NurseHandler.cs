/*
 * Supplies ward-nurse screens with patient and department data from two sources. Patient lists
 * come from a remote service call chosen by a query code and filled from a DTO. Department and
 * allergy data come from direct Oracle SQL. getIns hands out one shared instance, and the class
 * keeps no other state. Every data method logs any exception through SystemUtil.LogError and
 * rethrows it, so callers still see the failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Entity.Common;
using Com.Obvivio.PubSystem.Common.Sevicetransfer;
using System.Data;
namespace Medical.Common.Controls
{
    /// <summary>
    /// 病区护士界面逻辑处理类
    /// </summary>
    public class NurseHandler
    {
        /// <summary>
        /// Shared instance, created on the first getIns call and returned by every later one.
        /// </summary>
        private static NurseHandler manager;

        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <returns></returns>
        public static NurseHandler getIns()
        {
            if (manager == null)
            {
                manager = new NurseHandler();
            }

            return manager;
        }        

        /// <summary>
        /// 获得住院病人列表
        /// </summary>
        /// <param name="vw_bq_zybrlb_ydhlDTO">传入参数</param>
        /// <returns>住院病人列表</returns>
        public System.Collections.ArrayList GetZybrlbList(com.obvivio.his.model.dto.Vw_bq_zybrlb_ydhlDTO vw_bq_zybrlb_ydhlDTO)
        {
            try
            {
                System.Collections.ArrayList obj = new System.Collections.ArrayList();

                // HS_BACK_PATIENT_0001 picks which service query runs and the DTO carries its
                // parameters. A null result leaves the empty list in place. A non-null result is
                // cast to ArrayList, and the cast throws if it is any other type.
                object outobj = GetOutPutDataFromService.GetSelectObject("HS_BACK_PATIENT_0001", vw_bq_zybrlb_ydhlDTO);
                if (outobj != null)
                {
                    obj = (System.Collections.ArrayList)outobj;
                }
                return obj;
            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获得婴儿病人列表
        /// </summary>
        /// <param name="vw_bq_zybrlb_ydhlDTO">传入参数</param>
        /// <returns>住院病人列表</returns>
        public System.Collections.ArrayList GetHzbrlbList(com.obvivio.his.model.dto.Vw_bq_zybrlb_ydhlDTO vw_bq_zybrlb_ydhlDTO)
        {
            try
            {
                ArrayList list = new ArrayList();


                return list;
            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获得该科科病人列表
        /// </summary>
        /// <param name="vw_bq_zybrlb_ydhlDTO">传入参数</param>
        /// <returns>住院病人列表</returns>
        public System.Collections.ArrayList GetZkbrlbList(com.obvivio.his.model.dto.Vw_bq_zybrlb_ydhlDTO vw_bq_zybrlb_ydhlDTO)
        {
            try
            {
                ArrayList list = new ArrayList();
               

                return list;
            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病区科室列表
        /// </summary>
        /// <param name="bqId">病区ID</param>
        /// <returns>病区科室列表</returns>        
        public System.Data.DataTable GetDeptList(int bqId)
        {
            string sql = "";
            System.Data.DataSet ds = null;
            try
            {
                // The join maps each ward-department row of ward bqId to its department name. Only
                // departments whose FLAG00 is '1' are kept.
                sql = "select B.BMMC00,A.KSH000,A.BQH000 from BM_BQKS00 a,BM_BMBM00 b  where a.Bqh000=" + bqId.ToString() + " and b.bmbh00=a.ksh000 and B.FLAG00='1'";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                // No matching rows gives null rather than an empty table, so callers must test for
                // null before reading rows.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取某病人过敏史
        /// </summary>
        /// <param name="brids">病人ID</param>
        /// <returns>过敏史</returns>
        public System.Data.DataTable GetAllergyAndBalance(string brids)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // Each row holds patient id, name, the value of SF_BQ_KYJE00(0, id) and one
                // allergy entry name chosen by rownum=1. The allergy entry is null when the
                // patient has none recorded.
                string sql = "select b.BRID00,b.xm0000, SF_BQ_KYJE00(0,brid00)  KYJE00,(SELECT ypmc00  FROM YJ_BRGMJL t where t.brid00(+)=b.brid00  and rownum=1) BRGMJL from VW_ZS_WGDBL0 b ";
                // brids is a comma-separated id list, and null counts as empty. Example: "'101',
                // 102," splits into "'101'" and " 102", with the trailing empty piece dropped.
                // Trimming spaces and then quotes gives 101 and 102, bound as :BRID0 and :BRID1.
                string[] ids = (brids ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> names = new List<string>();
                List<DbParameter> paras = new List<DbParameter>();
                for (int i = 0; i < ids.Length; i++)
                {
                    string name = ":BRID" + i.ToString();
                    names.Add(name);
                    paras.Add(new OracleParameter(name, ids[i].Trim().Trim('\'')));
                }
                // With no ids the clause becomes "in ()", which Oracle rejects; that error is then
                // logged and rethrown.
                sql += " where BRID00 in (" + string.Join(",", names) + ")";
                dt = OracleDataAccess.ExecuteDataSet(sql, paras.ToArray()).Tables[0];
            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 获取住院病人
        /// </summary>
        /// <param name="dto">查询参数</param>
        /// <returns>住院病人</returns>
        public ArrayList GetZsbrhz00(com.obvivio.his.model.mobilepc.ext.Zs_brhz00ExtDTO dto)
        {
            try
            {
                // HS_BACK_PATIENT_0002 picks the service query. A null result becomes an empty
                // list, so callers can iterate without a null check.
                object outobj = GetOutPutDataFromService.GetSelectObject("HS_BACK_PATIENT_0002", dto);
                if (outobj != null)
                {
                    return (ArrayList)outobj;
                }
                else
                {
                    return new ArrayList();
                }
            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取转科病人
        /// </summary>
        /// <param name="dto">查询参数</param>
        /// <returns>住院病人</returns>
        public ArrayList GetZkbrList(com.obvivio.his.model.mobilepc.ext.Zs_brhz00ExtDTO dto)
        {
            try
            {
                // Follows the same pattern as GetZsbrhz00, with query code HS_BACK_PATIENT_0003
                // and the same DTO type.
                object outobj = GetOutPutDataFromService.GetSelectObject("HS_BACK_PATIENT_0003", dto);
                if (outobj != null)
                {
                    return (ArrayList)outobj;
                }
                else
                {
                    return new ArrayList();
                }
            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
