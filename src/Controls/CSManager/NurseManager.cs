/*
 * Builds Oracle SQL text for inpatient lists and runs it: patients in a ward or department,
 * consultation patients, transferred patients and nursing consultation rows, each filtered by
 * fields of a DTO and sorted by a grouping mode. Every public method appends clauses to a
 * StringBuilder, runs the query through OracleDataAccess.ExecuteDataSet and maps the rows with
 * DataSetUtil.DataSetToList into an ArrayList of DTOs. String values are embedded as quoted
 * literals by the two private helpers at the end. Callers reach the methods through the shared
 * instance from getIns; no call order is required.
 */
using System.Text;
using System;
using System.Data;
using System.Collections;
using System.Data.OracleClient;
using Medical.Common.Util;
using Medical.Common.Data;
using com.obvivio.his.model;
using com.obvivio.his.model.mobilepc.ext;
using com.obvivio.his.model.dto;

namespace Medical.Common.Controls.CSManager
{
    public  class NurseManager
    {
        /// <summary>
        /// Shared instance, created on the first getIns call and returned unchanged on every later
        /// call.
        /// </summary>
        private static NurseManager manager;
        public static NurseManager getIns()
        {
            if (manager == null)
                manager = new NurseManager();
            return manager;
        }
        /// <summary>
        /// 获取医生在科病人列表
        /// 
        /// </summary>
        /// <returns></returns>
        public ArrayList GetZybrlbList(Vw_bq_zybrlb_ydhlDTO vw_bq_zybrlb_ydhlDTO)
        {
            // A null DTO yields null rather than an empty list, so callers must check for both.
            if (vw_bq_zybrlb_ydhlDTO == null) return null;
            
            StringBuilder P_STRSQL = new StringBuilder();
            // The "1 = 1" predicate lets every optional filter below begin with " and" whether or
            // not an earlier filter was added.
            P_STRSQL.Append("SELECT * FROM VW_BQ_ZYBRLB_ZYDZBL where 1 = 1 ");

            // For the numeric filters a value of 0 means "no filter"; only non-zero values add a
            // condition.
            if (vw_bq_zybrlb_ydhlDTO.Sxys00 != 0)
            {
                P_STRSQL.Append(" and sxys00 = ").Append(vw_bq_zybrlb_ydhlDTO.Sxys00);
            }
            if (vw_bq_zybrlb_ydhlDTO.Yszids != null&&vw_bq_zybrlb_ydhlDTO.Yszids!="")
            {
                // Yszids is a comma-separated list; ToSqlInList requotes each item, so "12, '15'"
                // becomes '12','15' inside the IN list.
                P_STRSQL.Append(" and yszid0 in (").Append(ToSqlInList(vw_bq_zybrlb_ydhlDTO.Yszids)).Append(")");
            }
            if (vw_bq_zybrlb_ydhlDTO.Ssksbh != 0)
            {
                P_STRSQL.Append(" and dqks00 =").Append(vw_bq_zybrlb_ydhlDTO.Ssksbh);
            }
            if (vw_bq_zybrlb_ydhlDTO.Dqbq00 != 0)
            {
                P_STRSQL.Append(" and  dqbq00 = ").Append(vw_bq_zybrlb_ydhlDTO.Dqbq00);
            }
            if(vw_bq_zybrlb_ydhlDTO.Zyid00!=0)
            {
                P_STRSQL.Append(" and  ZYID00 = ").Append(vw_bq_zybrlb_ydhlDTO.Zyid00);
            }
            if (vw_bq_zybrlb_ydhlDTO.Zyh000 != null && vw_bq_zybrlb_ydhlDTO.Zyh000!="")
            {
                // Embedded single quotes are doubled so the value stays one string literal.
                P_STRSQL.Append(" and  ZYH000 = '").Append(vw_bq_zybrlb_ydhlDTO.Zyh000.Replace("'", "''")).Append("'");
            }
            // The date range applies only when both bounds are set; with one or neither bound the
            // query instead keeps patients whose BRZT00 starts with '2'.
            if (vw_bq_zybrlb_ydhlDTO.CydjrqFrom != null && vw_bq_zybrlb_ydhlDTO.CydjrqTo != null)
            {
                P_STRSQL.Append(" and cydjrq >= ").Append(ToSqlLiteral(vw_bq_zybrlb_ydhlDTO.CydjrqFrom)).Append(" and cydjrq <=").Append(ToSqlLiteral(vw_bq_zybrlb_ydhlDTO.CydjrqTo));
            }
            else
            {
                P_STRSQL.Append(" and substr(BRZT00,0,1)='2'");
            }
            // This condition is always added, so rows with a non-positive ZYID00 never appear.
            P_STRSQL.Append(" and zyid00>0");
            // GroupType selects the sort. Each order ends with the bed number: numeric beds sort
            // by value and non-numeric ones map to 0 and then sort by text, so beds "10", "9" and
            // "A1" come out as A1, 9, 10. Values outside 0–4 add no ORDER BY.
            if (vw_bq_zybrlb_ydhlDTO.GroupType == 0)
            {
                P_STRSQL.Append(" order by DQBQ00,DQKS00,YSZMC0,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0), RYCWH0 ");
            }
            else if (vw_bq_zybrlb_ydhlDTO.GroupType == 1)
            {
                P_STRSQL.Append(" order by DQBQ00,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0), RYCWH0");
            }
            else if (vw_bq_zybrlb_ydhlDTO.GroupType == 2)
            {
                P_STRSQL.Append(" order by DQBQ00,FJH000,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0), RYCWH0");
            }
            else if (vw_bq_zybrlb_ydhlDTO.GroupType == 3)
            {
                P_STRSQL.Append(" order by DQBQ00,ZRHLZ0,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0), RYCWH0");
            }
            else if (vw_bq_zybrlb_ydhlDTO.GroupType == 4)
            {
                P_STRSQL.Append(" order by DQBQ00,DQKS00,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0), RYCWH0");
            }

            DataSet ds = OracleDataAccess.ExecuteDataSet(P_STRSQL.ToString());
            // Rows are mapped onto Vw_bq_zybrlb_ydhlDTO, so the selected column names must match
            // its properties.
            ArrayList list = DataSetUtil.DataSetToList<Vw_bq_zybrlb_ydhlDTO>(ds);
            return list;
        }

        /// <summary>
        /// 获取医生会诊病人列表
        /// </summary>
        /// <returns></returns>
        public ArrayList GetHzbrlbList(Vw_bq_zybrlb_ydhlDTO vw_bq_zybrlb_ydhlDTO)
        {
            if (vw_bq_zybrlb_ydhlDTO == null) return null;
            // The department number and doctor id are turned into text here so they can be placed
            // inside the INSTR search patterns below.
            string ksh000 = Convert.ToString(vw_bq_zybrlb_ydhlDTO.Dqks00).Trim();
            //医生
            string yszid0 = Convert.ToString(vw_bq_zybrlb_ydhlDTO.Sxys00).Trim();
            
            StringBuilder P_STRSQL = new StringBuilder();

            P_STRSQL.Append(" select a.szys00,a.zzys00,a.zrys00,a.sxys00,a.zyid00,a.brid00,a.mrn000,a.zyh000,a.xm0000,a.xb0000,a.csrq00,a.brzt00,a.rycwh0,a.ryrq00,a.rysj00,a.ybmc00,a.cydjrq,a.brnl00,a.rytsms,");
            P_STRSQL.Append(" a.ssmc00,a.ssts00,a.hljb00,a.zdmc00,");
            // Each scalar subquery looks up one name, and rownum=1 keeps it to a single row when
            // several match.
            P_STRSQL.Append(" (select zwxm00 from bm_ygbm00 where ygbh00=a.szys00 and rownum=1)szysxm,");
            P_STRSQL.Append(" (select zwxm00 from bm_ygbm00 where ygbh00=a.zzys00 and rownum=1)zzysxm,");
            P_STRSQL.Append(" (select zwxm00 from bm_ygbm00 where ygbh00=a.zrys00 and rownum=1)zrysxm,");
            P_STRSQL.Append(" (select zwxm00 from bm_ygbm00 where ygbh00=a.sxys00 and rownum=1)sxysxm,");
            P_STRSQL.Append(" a.dqbq00,a.yszmc0,a.yszid0,a.ssksbh,a.ssksmc,");
            // The alias renames dqksbh to dqks00 so the mapping fills the Dqks00 property.
            P_STRSQL.Append(" a.dqksbh dqks00,");
            P_STRSQL.Append(" (select bmmc00 from bm_bmbm00 where bmbh00=a.dqbq00 and rownum=1)dqbqmc,");
            P_STRSQL.Append(" (select bmmc00 from bm_bmbm00 where bmbh00=a.dqksbh and rownum=1)dqksmc,");
            P_STRSQL.Append(" (select zrhlz0 from zy_brxxb0 where zyid00=a.zyid00 and rownum=1) zrhlz0");
            P_STRSQL.Append(" From VW_ZS_HZBR00_DZBL a ");
            P_STRSQL.Append(" WHERE 1=1");
            if (vw_bq_zybrlb_ydhlDTO.CydjrqFrom != null && vw_bq_zybrlb_ydhlDTO.CydjrqTo != null)
            {
                P_STRSQL.Append(" and a.cydjrq >= ").Append(ToSqlLiteral(vw_bq_zybrlb_ydhlDTO.CydjrqFrom)).Append(" and a.cydjrq <=").Append(ToSqlLiteral(vw_bq_zybrlb_ydhlDTO.CydjrqTo));
            }
            else
            {
                P_STRSQL.Append(" and substr(a.BRZT00,0,1)='2'");
            }
            
            // HZKS00 and HZYS00 are searched for the id wrapped in semicolons, so department 12
            // matches ";5;12;" but not ";112;". An entry matches only with a semicolon on both
            // sides. A row is kept when either the department or the doctor matches.
            P_STRSQL.Append(" and (INSTR(HZKS00,';").Append(ksh000).Append(";')>0 or INSTR(HZYS00,';").Append(yszid0).Append(";')>0)  order by a.SSKSMC,a.YSZID0, a.RYCWH0");

            DataSet ds = OracleDataAccess.ExecuteDataSet(P_STRSQL.ToString());
            ArrayList list = DataSetUtil.DataSetToList<Vw_bq_zybrlb_ydhlDTO>(ds);
            return list;
        }
        /// <summary>
        /// 转科病人列表
        /// </summary>
        /// <returns></returns>
        public ArrayList GetZkbrlbList(Vw_bq_zybrlb_ydhlDTO vw_bq_zybrlb_ydhlDTO)
        {
            if (vw_bq_zybrlb_ydhlDTO == null) return null;
            // Dqks00 supplies the department number used in the EXISTS filter below.
            string ksh000 = Convert.ToString(vw_bq_zybrlb_ydhlDTO.Dqks00).Trim();
            
            StringBuilder P_STRSQL = new StringBuilder();

            P_STRSQL.Append(" select a.szys00,a.zzys00,a.zrys00,a.sxys00,a.zyid00,a.brid00,a.mrn000,a.zyh000,a.xm0000,a.xb0000,a.csrq00,a.brzt00,a.rycwh0,a.ryrq00,a.rysj00,a.ybmc00,a.cydjrq,a.brnl00,a.rytsms,");
            P_STRSQL.Append(" a.ssmc00,a.ssts00,a.hljb00,a.zdmc00,");
            P_STRSQL.Append(" (select zwxm00 from bm_ygbm00 where ygbh00=a.szys00 and rownum=1)szysxm,a.zzysxm,a.zrysxm,a.sxysxm,a.dqbq00,");
            P_STRSQL.Append(" b.yszmc0,b.yszid0,b.ssksbh,b.ssksmc,");
            P_STRSQL.Append(" a.dqksbh dqks00,");
            P_STRSQL.Append(" (select bmmc00 from bm_bmbm00 where bmbh00=a.dqbq00 and rownum=1)dqbqmc,");
            P_STRSQL.Append(" (select bmmc00 from bm_bmbm00 where bmbh00=a.dqksbh and rownum=1)dqksmc,");
            P_STRSQL.Append(" zrhlz0");
            // The doctor group columns come from zs_ysz000, reached through the patient's yszid0
            // in zy_brxxb0.
            P_STRSQL.Append(" FROM vw_zs_wgdbl0 a,zs_ysz000 b,zy_brxxb0 c");
            P_STRSQL.Append(" WHERE a.zyid00=c.zyid00 and c.yszid0=b.yszid0");
            P_STRSQL.Append(" and a.blzt00 = '2' ");
            // Keeps patients who have a bq_brldxx row whose ksh000 equals the given department
            // while their dqksbh differs from it.
            P_STRSQL.Append(" AND exists(SELECT zyid00 FROM bq_brldxx  WHERE zyid00=a.zyid00 and dqksbh <> ksh000  AND ksh000 =").Append(ksh000).Append(") ");
            if (vw_bq_zybrlb_ydhlDTO.CydjrqFrom != null && vw_bq_zybrlb_ydhlDTO.CydjrqTo != null)
            {
                P_STRSQL.Append(" and a.cydjrq >= ").Append(ToSqlLiteral(vw_bq_zybrlb_ydhlDTO.CydjrqFrom)).Append(" and a.cydjrq <=").Append(ToSqlLiteral(vw_bq_zybrlb_ydhlDTO.CydjrqTo));
            }
            else
            {
                // The system parameter XT_HISXTDBB, defaulting to "5.0", decides how an unset
                // discharge date is stored: NULL for "5.0", otherwise the literal '20991231'.
                if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                    P_STRSQL.Append(" AND (a.cydjrq IS NULL)   ");
                else
                    P_STRSQL.Append(" AND (a.cydjrq = '20991231')   ");
            }
            
            // The result is sorted by the group's department name, then group id, then bed number
            // as text.
            P_STRSQL.Append(" order by B.SSKSMC,b.YSZID0, a.RYCWH0");

            DataSet ds = OracleDataAccess.ExecuteDataSet(P_STRSQL.ToString());
            ArrayList list = DataSetUtil.DataSetToList<Vw_bq_zybrlb_ydhlDTO>(ds);
            return list;
        }

        /// <summary>
        /// 获取护理会诊列表
        /// </summary>
        /// <param name="bean"></param>
        /// <returns></returns>
        public ArrayList GetZsbrhz00(Zs_brhz00ExtDTO bean)
        {
            if (bean == null)
            {
                return null;
            }
            StringBuilder P_STRSQL = new StringBuilder();
            // Bqh000 is appended unquoted, as a number.
            P_STRSQL.Append("select * from vw_zs_hzbrfy_zydzbl where ksh000=").Append(bean.Bqh000);
            // Grouptype picks the sort as in GetZybrlbList, with HZKS00 as the second key. These
            // orders end at the numeric bed value with no text tie-break, and values outside 0–4
            // leave the rows unsorted.
            if (bean.Grouptype == 0)
                P_STRSQL.Append(" order by DQBQ00,HZKS00,YSZMC0,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0)");
            else if (bean.Grouptype == 1)
                P_STRSQL.Append(" order by DQBQ00,HZKS00,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0)");
            else if (bean.Grouptype == 2)
                P_STRSQL.Append(" order by DQBQ00,HZKS00,FJH000,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0)");
            else if (bean.Grouptype == 3)
                P_STRSQL.Append(" order by DQBQ00,HZKS00,ZRHLZ0,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0)");
            else if (bean.Grouptype == 4)
                P_STRSQL.Append(" order by DQBQ00,HZKS00,DQKS00,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),0)");


            DataSet ds = OracleDataAccess.ExecuteDataSet(P_STRSQL.ToString());

            ArrayList list = DataSetUtil.DataSetToList<Zs_brhz00ExtDTO>(ds);

            return list;
        }
        /// <summary>
        /// 转科病人
        /// </summary>
        /// <param name="bean"></param>
        /// <returns></returns>
        public ArrayList GetZkbrList(Zs_brhz00ExtDTO bean)
        {
            StringBuilder P_STRSQL = new StringBuilder();
            // Reads the patient record in A and the movement record in B, joined on zyid00 in the
            // clause below.
            P_STRSQL.Append(" SELECT A.RYCWH0,A.ZYH000,A.XM0000,A.XB0000,A.ZYID00,A.DQKS00,(SELECT BMMC00 FROM BM_BMBM00 WHERE BMBH00=A.DQKS00) DQKSMC,A.DQBQ00,");
            P_STRSQL.Append(" NVL(A.ZRHLZ0,'其他组')ZRHLZ0,A.YSZID0,(SELECT YSZMC0 FROM ZS_YSZ000 WHERE YSZID0=A.YSZID0) YSZMC0,");
            // NVL fills in fallback labels for a missing nurse group or room, so those patients
            // still form a group. HZKS00 is B.KSH000 turned into text.
            P_STRSQL.Append(" NVL((SELECT FJH000 FROM BM_CWK000 WHERE CH0000=A.RYCWH0 and bqh000=A.DQBQ00),'其他房间') FJH000,TO_CHAR(B.KSH000) HZKS00,");
            P_STRSQL.Append(" (SELECT BMMC00 FROM BM_BMBM00 WHERE BMBH00=B.KSH000) HZKSMC,a.sxys00,a.sxysxm"); 
            P_STRSQL.Append(" FROM ZY_BRXXB0 A,bq_brldxx b ");
            // Patients whose current department is still Bqh000 are left out.
            P_STRSQL.Append(" WHERE DQKS00 <>  ").Append(bean.Bqh000);
            P_STRSQL.Append(" and SUBSTR(BRZT00,1,1)='2'"); 
            // As in GetZkbrlbList, an unset discharge date is NULL when XT_HISXTDBB reads "5.0",
            // otherwise the literal '20991231'.
            if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                P_STRSQL.Append("  and CYDJRQ IS NULL and  b.zyid00=a.zyid00");
            else
                P_STRSQL.Append("  and CYDJRQ='20991231' and  b.zyid00=a.zyid00");
            // Only movement rows in the '转出' state, from department Bqh000 and with jsrq00 filled
            // in, qualify.
            P_STRSQL.Append("  and b.jszt00='转出'"); 
            P_STRSQL.Append(" and b.ksh000 = ").Append(bean.Bqh000);
            P_STRSQL.Append(" and  b.jsrq00 is not null");
            // Every row shares the same HZKS00 because b.ksh000 is fixed to Bqh000, so the second
            // key decides the grouping.
            if (bean.Grouptype == 0)
                P_STRSQL.Append(" order by HZKS00,YSZMC0,decode(sf_xt_isnumber(A.RYCWH0),'1',to_number(A.RYCWH0),0)");
            else if (bean.Grouptype == 1)
                P_STRSQL.Append(" order by HZKS00,decode(sf_xt_isnumber(A.RYCWH0),'1',to_number(A.RYCWH0),0)");
            else if (bean.Grouptype == 2)
                P_STRSQL.Append(" order by HZKS00,FJH000,decode(sf_xt_isnumber(A.RYCWH0),'1',to_number(A.RYCWH0),0)");
            else if (bean.Grouptype == 3)
                P_STRSQL.Append(" order by HZKS00,ZRHLZ0,decode(sf_xt_isnumber(A.RYCWH0),'1',to_number(A.RYCWH0),0)");
            else if (bean.Grouptype == 4)
                P_STRSQL.Append(" order by HZKS00,A.DQKS00,decode(sf_xt_isnumber(A.RYCWH0),'1',to_number(A.RYCWH0),0)");
         
            DataSet ds = OracleDataAccess.ExecuteDataSet(P_STRSQL.ToString());
            ArrayList list = DataSetUtil.DataSetToList<Zs_brhz00ExtDTO>(ds);
            return list;
        }

        /// <summary>
        /// Wraps any value in single quotes and doubles the quotes inside, so O'Neil becomes
        /// 'O''Neil'.
        /// </summary>
        private static string ToSqlLiteral(object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Splits on commas, trims each item, removes one pair of surrounding quotes and requotes
        /// the item. "1, '2',,3" gives '1','2','','3', with the empty item kept as ''.
        /// </summary>
        private static string ToSqlInList(string values)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string item in values.Split(','))
            {
                string v = item.Trim();
                // The length check keeps a lone "'" from being stripped to a negative-length
                // substring; it is quoted as ''''.
                if (v.Length >= 2 && v.StartsWith("'") && v.EndsWith("'"))
                    v = v.Substring(1, v.Length - 2);
                if (sb.Length > 0) sb.Append(",");
                sb.Append(ToSqlLiteral(v));
            }
            return sb.ToString();
        }
    }
}
