/*
 * Builds and runs read-only lookups over treatment items, their categories, charge-item mappings
 * and insurance mappings. Each Oracle method puts its SQL together in a StringBuilder. Each filter
 * it adds appends a :name placeholder and, in the same block, adds the matching OracleParameter.
 * The method then runs the text through OracleDataAccess.ExecuteDataSet and returns the first
 * table, one row, or one decoded value. The class has no fields, so calls share no state and can
 * come in any order, though some queries depend on SystemUtil's XT_HISXTDBB parameter and the
 * current department id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Medical.Common.Util;
using Medical.Common.Data;
using System.Data.OracleClient;
using System.Data;
using Medical.Common;
using Medical.Entity.DoctorAdvice;
using Medical.Entity;
using Medical.Common.sqlite;
using System.Dynamic;

namespace Medical.Common
{
    /// <summary>
    /// 与项目关联的基础静态数据管理类
    /// </summary>
    public class ObservationMannager
    {
        /// <summary>
        /// Unlike the other methods, this one queries through SqliteQueryMgr and writes every value
        /// into the SQL text itself rather than binding it. The result is narrowed to non-drug rows
        /// (SFYP00='N') with YXBZ00='1'.
        /// </summary>
        public DataTable getYbsfdyDataTableByZlxmid(object zlxmid, VW_ZS_WTJBR0 patient)
        {
            // A null id gives null rather than an empty table, so callers must check before
            // reading Rows.
            if (zlxmid == null) return null;
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM vw_zs_ybsfdy_dzbl WHERE SFYP00='N' and YXBZ00='1' and SFXMID=");
            // The id is appended through ToString, so an id of 1025 produces "SFXMID=1025" with no
            // quotes.
            sql.Append(zlxmid.ToString());
            if (patient != null)
            {
                // A null category becomes '' and is still compared, so it does not drop the
                // filter. Doubling quotes keeps a value such as O'B inside the literal as O''B.
                sql.Append(" AND  YBBRLB='").Append((patient.YBBRLB ?? "").Replace("'", "''")).Append("'");
                sql.Append(" AND YBZXLB='").Append((patient.YBZXLB ?? "").Replace("'", "''")).Append("'");
                // FBBH00 is appended in its text form without quotes.
                sql.Append(" AND FBBH00=").Append(patient.FBBH00);
            }
            DataTable dt = SqliteQueryMgr.getInstance().queryDataService(sql.ToString(), 0, true);
            return dt;
        }

        /// <summary>
        /// 获取诊疗项目分类表中的，放置到录入页面中左侧项目面板中.fzsrf三个字母的意思为附诊诊疗库录入
        /// </summary>
        /// <param name="zlxmjc">查询条件--项目简称</param>
        /// <param name="lbbh00">查询条件--类别编号</param>
        /// <param name="lbbh00s">查询条件--多个类别编号</param>
        public DataTable GetZlxmflforfzsrf(string zlxmjc, int? lbbh00, string lbbh00s)
        {
            StringBuilder strsql = new StringBuilder();
            List<OracleParameter> plist = new List<OracleParameter>();
            //只有第二级的才放置诊疗项目类别中
            strsql.Append(" select * from BM_ZLZD00  where lbbz00 = 0 and length(zlxmbh) = 4 ");
            if (!string.IsNullOrEmpty(zlxmjc))
            {
                // The value is bound as given and no % is added, so a caller wanting a prefix or
                // contains match must include the wildcards.
                strsql.Append(" and zlxmjc like :zlxmjc ");
                plist.Add(new OracleParameter(":zlxmjc", zlxmjc));
            }
            if (lbbh00 != null)
            {
                strsql.Append(" and lbbh00 = :lbbh00 ");
                plist.Add(new OracleParameter(":lbbh00", lbbh00));
            }
            // A comma list becomes one bind parameter per entry. Surrounding spaces and single
            // quotes are stripped and empty entries are skipped. For example, "'A', B,," yields
            // "in (:lbbh00s0,:lbbh00s1)" bound to A and B.
            if (!string.IsNullOrEmpty(lbbh00s))
            {
                List<string> lbbhNames = new List<string>();
                foreach (string item in lbbh00s.Split(','))
                {
                    string value = item.Trim().Trim('\'').Trim();
                    if (value.Length == 0) continue;
                    // The placeholder index comes from the number of names kept so far, so skipped
                    // empty entries leave no gaps in the numbering.
                    string name = ":lbbh00s" + lbbhNames.Count;
                    lbbhNames.Add(name);
                    plist.Add(new OracleParameter(name, value));
                }
                strsql.Append(" and lbbh00 in (" + string.Join(",", lbbhNames) + ")");
            }
            strsql.Append(" order by zlxmid asc ");
            DataTable dt = OracleDataAccess.ExecuteDataSet(strsql.ToString(), plist.ToArray()).Tables[0];
            return dt;
        }
        /// <summary>
        /// 获取诊疗项目分类树（诊疗库维护界面）
        /// </summary>
        /// <param name="chkyty"></param>
        /// <param name="zlxmbh"></param>
        /// <param name="lbbz00">0：诊疗类别。1：药品类别</param>
        public DataTable GetZhenliaoxmfl(int chkyty, string zlxmbh, string lbbz00)
        {
            StringBuilder strsql = new StringBuilder();
            List<OracleParameter> plist = new List<OracleParameter>();
            // When chkyty is 1, stopped items are included. Any other value keeps only rows whose
            // stop date TZRQ00 is empty or not before today, compared as YYYYMMDD text.
            if (chkyty == 1)
            {
                strsql.Append(" Select zlxmbh,zlxmjc,zlxmid from BM_ZLZD00  where 1 =1 ");
            }
            else
            {
                strsql.Append(" Select zlxmbh,zlxmjc,zlxmid from BM_ZLZD00 where (TZRQ00 is null or TZRQ00>=to_char(sysdate,'YYYYMMDD')) ");
            }
            if (!string.IsNullOrEmpty(lbbz00))
            {
                strsql.Append(" and lbbz00 = :lbbz00");
                plist.Add(new OracleParameter(":lbbz00", lbbz00));
            }
            // The query fetches the direct children of a code, meaning codes that start with it
            // and are exactly three characters longer. For example, "1" binds "1%" with length 4,
            // and "1001" binds "1001%" with length 7.
            if (!string.IsNullOrEmpty(zlxmbh))
            {
                strsql.Append(" and zlxmbh like :zlxmbh and length(zlxmbh) = :zlxmbhLength ");
                plist.Add(new OracleParameter(":zlxmbh", zlxmbh + "%"));
                plist.Add(new OracleParameter(":zlxmbhLength", zlxmbh.Length + 3));
            }
            else
            {
                //只有第一级的均放置诊疗项目类别中
                strsql.Append(" and length(zlxmbh) = 1 ");
            }
            strsql.Append(" order by zlxmbh ");
            DataTable dt = OracleDataAccess.ExecuteDataSet(strsql.ToString(), plist.ToArray()).Tables[0];
            return dt;
        }

        /// <summary>
        /// 根据诊疗项目获取对应收费项目的列表(登记收费界面)
        /// </summary>
        /// <param name="zlxmid">诊疗项目主键</param>
        /// <param name="ybbrlb">医保病人类别</param>
        /// <param name="ybzxlb">医保中心类别</param>
        public DataTable GetZlxmdysfxm(int? zlxmid, string ybbrlb, string ybzxlb, int? fbbh00)
        {
            StringBuilder strsql = new StringBuilder();
            List<OracleParameter> plist = new List<OracleParameter>();
            // When this system parameter equals "9.0", the queries switch to the _DJBZ views and
            // add a price-grade filter.
            string XT_HISXTDBB = SystemUtil.GetSystemParameter("XT_HISXTDBB");

            // The fbbh00 = 1 branch treats every linked charge item as fully self-paid. It
            // hard-codes the ratio text '100%', patient class '0' and insurance class '7' instead
            // of reading any insurance mapping.
            if (fbbh00 == 1)
            {
                strsql.Append(" select  b.XMMC00 xmmc00, ");
                strsql.Append(" '100%' zfbl00str, ");
                strsql.Append(" a.sfcs00 sfcs00, ");
                strsql.Append(" b.gg0000, ");
                strsql.Append(" (select XMMC00 from BM_FPXM00 where FPXMID=b.ZYFPID) FPXMMC,");
                if (XT_HISXTDBB == "9.0")
                {
                    strsql.Append(" b.SFJE00 xmje00,b.GJBM00,'' bz0000,'0' ybbrlb,'7' yblb00,'自付' yblbmc,b.BKEH83 GJBZBM, b.GJBZMC from xt_zlsfgx a, VW_BM_YYSFXM_DJBZ b where a.sfxmid = b.SFXMID and mzzybz<>'0'");

                    // The department id is written into the SQL text, and the database function
                    // sf_xt_getsfdjbybmbh turns it into the price grade that the view rows must
                    // match.
                    strsql.Append(" and b.sfbzdj = sf_xt_getsfdjbybmbh(" + SystemUtil.CurrentDeptRight.DeptId + ")");

                }
                else
                {
                    strsql.Append(" b.SFJE00 xmje00,b.GJBM00,'' bz0000,'0' ybbrlb,'7' yblb00,'自付' yblbmc,b.BKEH83 GJBZBM, b.GJBZMC from xt_zlsfgx a, VW_BM_YYSFXM b where a.sfxmid = b.SFXMID ");

                }

                strsql.Append(" and a.zlxmid = :zlxmid ");
                plist.Add(new OracleParameter(":zlxmid", zlxmid));

            }
            else if (null != fbbh00 && fbbh00 != 1)
            {
                // For any other branch number, the self-pay text comes from c.zyzfbl. For example,
                // 0.2 becomes '20%', and a null ratio becomes '100%'. Code, spec and national
                // coding columns are read with scalar subqueries on BM_YYSFXM.
                strsql.Append(" select d.xmmc00,decode(c.zyzfbl,null,'100%', to_char(c.zyzfbl*100)||'%') zfbl00str,b.sfcs00 sfcs00,c.xmje00,(select GJBM00 from BM_YYSFXM where SFXMID=B.SFXMID) GJBM00,d.bz0000,d.ybbrlb,d.yblb00, e.yblbmc yblbmc,c.ybxmbh,(select gg0000 from BM_YYSFXM where SFXMID=B.SFXMID) gg0000 ");
                strsql.Append(" , (select GJBZMC from BM_YYSFXM where SFXMID=B.SFXMID) GJBZMC,(select BKEH83 from BM_YYSFXM where SFXMID=B.SFXMID) BKEH83");
                strsql.Append(",(select XMMC00 from BM_YBFPXM where FBBH00=d.FBBH00 and YBZXLB=c.YBZXLB and BH0000=d.ZYFPXM ) FPXMMC");
                if (XT_HISXTDBB == "9.0")
                {

                    strsql.Append(" from VW_YS_YXSQZL a,xt_zlsfgx b,VW_BM_YBSFDY_DJBZ c ,bm_ybsfxm d,bm_yblb00 e ");
                }
                else
                {
                    strsql.Append(" from VW_YS_YXSQZL a,xt_zlsfgx b,VW_BM_YBSFDY c ,bm_ybsfxm d,bm_yblb00 e ");
                }

                // The (+) outer joins keep charge mappings that have no matching insurance item or
                // category row; those columns then come back null. The branch filter on d is
                // written as part of the outer join, so a mismatch does not remove the row.
                strsql.Append(" where a.zlxmid = b.zlxmid and  c.sfxmid = b.sfxmid AND c.ybxmbh = d.xmbh00(+) and d.yblb00 = e.yblb00(+)  and c.ybzxlb = d.ybzxlb(+) and c.sfyp00 = 'N' and d.fbbh00(+) = :fbbh00");
                strsql.Append(" and a.zlxmid = :zlxmid ");
                // Empty center or patient categories add no filter, so mappings for all of them
                // are returned.
                if (!string.IsNullOrEmpty(ybzxlb))
                {
                    strsql.Append(" and c.ybzxlb = :ybzxlb ");
                    plist.Add(new OracleParameter(":ybzxlb", ybzxlb));
                }
                if (!string.IsNullOrEmpty(ybbrlb))
                {
                    strsql.Append(" and c.ybbrlb = :ybbrlb ");
                    plist.Add(new OracleParameter(":ybbrlb", ybbrlb));
                }

                if (XT_HISXTDBB == "9.0")
                {
                    strsql.Append(" and c.sfbzdj = sf_xt_getsfdjbybmbh(" + SystemUtil.CurrentDeptRight.DeptId + ")");
                }
                // These two bindings are added after the optional ones even though their
                // placeholders appear earlier in the text.
                plist.Add(new OracleParameter(":zlxmid", zlxmid));
                plist.Add(new OracleParameter(":fbbh00", fbbh00));

            }

            DataTable dt = OracleDataAccess.ExecuteDataSet(strsql.ToString(), plist.ToArray()).Tables[0];
            return dt;
        }

        /// <summary>
        /// Maps a patient category name to its insurance center category, patient category and
        /// branch number. It returns the first row, or null when the name is unknown. Without an
        /// ORDER BY, which row is first among duplicates is not fixed.
        /// </summary>
        public DataRow GetZfbrdyyb(string brlbmc)
        {
            string sql = "select ybzxlb,ybbrlb,fbbh00 from bm_ybbrlb where brlbmc=:brlbmc";
            List<OracleParameter> plist = new List<OracleParameter>();
            plist.Add(new OracleParameter(":brlbmc", brlbmc));
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql, plist.ToArray()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }


        /// <summary>
        /// 获取医保附诊诊疗项目,该界面是放置在医保附诊诊疗库录入界面左侧项目面板中.fzsrf的意思为附诊诊疗库录入
        /// </summary>
        /// <param name="zlxmbh">查询条件--项目编号</param>
        /// <param name="pysm00">查询条件--拼音码</param>
        /// <param name="wbsm00">查询条件--五笔码</param>
        /// <param name="zlxmjc">查询条件--项目简称</param>
        /// <param name="zyzbid">查询条件--中药诊标识</param>
        /// <param name="lbbh00">查询条件--类别编号</param>
        /// <param name="ybzxlb">医保中心类型</param>
        /// <param name="ybbrlb">医保病人类别</param>
        /// <param name="fbbh00">分部编号</param>
        public DataTable GetYbFzsrfxm(string zlxmbh, string pysm00, string wbsm00, string zlxmjc, int? zyzbid, int? lbbh00, string ybzxlb, string ybbrlb, string fbbh00, string cybz00, string cybh00)
        {
            StringBuilder strsql = new StringBuilder();
            List<OracleParameter> plist = new List<OracleParameter>();
            if (!string.IsNullOrEmpty(cybh00))
            {
                strsql.Append(" select A.* from BM_YBFYYZ A,XT_CYZLXM B where A.ZLXMID=B.ZLXMID ");
                strsql.Append(" AND B.BH0000=:cybh00 ");
                plist.Add(new OracleParameter(":cybh00", cybh00));
                strsql.Append(" AND B.ZHXMBZ = '0' ");
                // A cybz00 of "1" keeps rows with YSCYBZ = '1', "2" keeps rows with YSCYBZ = '0',
                // and any other value applies no YSCYBZ filter.
                if ("1".Equals(cybz00))
                {
                    strsql.Append(" AND B.YSCYBZ = '1' ");
                }
                else if ("2".Equals(cybz00))
                {
                    strsql.Append(" AND B.YSCYBZ = '0' ");
                }
            }
            else
            {
                strsql.Append(" select * from VW_YS_YBFYYZ A where 1=1 ");
            }
            if (!string.IsNullOrEmpty(zlxmbh))
            {
                // Both sides are upper-cased so the match ignores case. As elsewhere, wildcards
                // must come from the caller.
                strsql.Append(" and UPPER(A.zlxmbh) like :zlxmbh");
                plist.Add(new OracleParameter(":zlxmbh", zlxmbh.ToUpper()));
            }
            if (!string.IsNullOrEmpty(pysm00))
            {
                strsql.Append(" and UPPER(A.pysm00) like :pysm00");
                plist.Add(new OracleParameter(":pysm00", pysm00.ToUpper()));
            }
            if (!string.IsNullOrEmpty(wbsm00))
            {
                strsql.Append(" and UPPER(A.wbsm00) like :wbsm00");
                plist.Add(new OracleParameter(":wbsm00", wbsm00.ToUpper()));
            }
            if (!string.IsNullOrEmpty(zlxmjc))
            {
                strsql.Append(" and UPPER(A.zlxmjc) like :zlxmjc");
                plist.Add(new OracleParameter(":zlxmjc", zlxmjc.ToUpper()));
            }
            if (zyzbid != null)
            {
                strsql.Append(" and A.zyzbid = :zyzbid");
                plist.Add(new OracleParameter(":zyzbid", zyzbid));
            }
            if (lbbh00 != null)
            {
                strsql.Append(" and A.lbbh00 = :lbbh00");
                plist.Add(new OracleParameter(":lbbh00", lbbh00));
            }
			
			// The insurance filter applies only when all three values are present. A row then
			// qualifies if it matches the patient's center, patient category and branch, or if
			// SFSFXM is 'N' whatever its mapping. The outer parentheses keep this OR from escaping
			// the earlier AND conditions.
			if(!string.IsNullOrEmpty(ybzxlb) && !string.IsNullOrEmpty(ybbrlb) && fbbh00!=null)
			{
				strsql.Append(" and ( (A.ybzxlb = :ybzxlb ");
				plist.Add(new OracleParameter(":ybzxlb",ybzxlb));
				strsql.Append(" and A.ybbrlb = :ybbrlb ");
				plist.Add(new OracleParameter(":ybbrlb",ybbrlb));
				strsql.Append(" and A.fbbh00 = :fbbh00 ) ");
				plist.Add(new OracleParameter(":fbbh00",fbbh00));
				strsql.Append(" or (A.SFSFXM='N')) ");
			}

            DataTable dt = OracleDataAccess.ExecuteDataSet(strsql.ToString(), plist.ToArray()).Tables[0];
            return dt;
        }


        /// <summary>
        /// 获取附诊项目,该界面是诊疗库录入界面左侧项目面板中.fzsrf的意思为附诊诊疗库录入
        /// </summary>
        /// <param name="zlxmbh">查询条件--项目编号</param>
        /// <param name="pysm00">查询条件--拼音码</param>
        /// <param name="wbsm00">查询条件--五笔码</param>
        /// <param name="zlxmjc">查询条件--项目简称</param>
        /// <param name="zyzbid">查询条件--中药诊标识</param>
        /// <param name="lbbh00">查询条件--类别编号</param>
        public DataTable GetFzsrfxm(string zlxmbh, string pysm00, string wbsm00, string zlxmjc, int? zyzbid, int? lbbh00, string cybz00, string cybh00)
        {
            StringBuilder strsql = new StringBuilder();
            List<OracleParameter> plist = new List<OracleParameter>();
            if (!string.IsNullOrEmpty(cybh00))
            {

                strsql.Append(" select A.* from BM_YBFYYZ A,XT_CYZLXM B where A.ZLXMID=B.ZLXMID ");
                strsql.Append(" AND B.BH0000=:cybh00 ");
                plist.Add(new OracleParameter(":cybh00", cybh00));
                strsql.Append(" AND B.ZHXMBZ = '0' ");
                if ("1".Equals(cybz00))
                {
                    strsql.Append(" AND B.YSCYBZ = '1' ");
                }
                else if ("2".Equals(cybz00))
                {
                    strsql.Append(" AND B.YSCYBZ = '0' ");
                }
            }
            else
            {
                strsql.Append(" select * from Vw_ys_fbfyyz where 1=1 ");
            }
            if (!string.IsNullOrEmpty(zlxmbh))
            {
                strsql.Append(" and UPPER(zlxmbh) like :zlxmbh");
                plist.Add(new OracleParameter(":zlxmbh", zlxmbh.ToUpper()));
            }
            if (!string.IsNullOrEmpty(pysm00))
            {
                strsql.Append(" and UPPER(pysm00) like :pysm00");
                plist.Add(new OracleParameter(":pysm00", pysm00.ToUpper()));
            }
            if (!string.IsNullOrEmpty(wbsm00))
            {
                strsql.Append(" and UPPER(wbsm00) like :wbsm00");
                plist.Add(new OracleParameter(":wbsm00", wbsm00.ToUpper()));
            }
            if (!string.IsNullOrEmpty(zlxmjc))
            {
                strsql.Append(" and UPPER(zlxmjc) like :zlxmjc");
                plist.Add(new OracleParameter(":zlxmjc", zlxmjc.ToUpper()));
            }
            if (zyzbid != null)
            {
                strsql.Append(" and zyzbid = :zyzbid");
                plist.Add(new OracleParameter(":zyzbid", zyzbid));
            }
            if (lbbh00 != null)
            {
                strsql.Append(" and lbbh00 = :lbbh00");
                plist.Add(new OracleParameter(":lbbh00", lbbh00));
            }
            DataTable dt = OracleDataAccess.ExecuteDataSet(strsql.ToString(), plist.ToArray()).Tables[0];
            return dt;
        }

        /// <summary>
        /// 获取诊疗项目关联的中药处方说明
        /// </summary>
        /// <param name="zlxmid"></param>
        /// <returns></returns>
        public string GetZhcxsm(long zlxmid)
        {
            string strText = "";
            List<OracleParameter> plist = new List<OracleParameter>();
            StringBuilder strsql = new StringBuilder();
            strsql.Append("select XMZHSM from VW_BQ_ZLZD00 where 1=1");
            strsql.Append(" and zlxmid = :zlxmid");
            plist.Add(new OracleParameter(":zlxmid", zlxmid));
            DataTable dt = OracleDataAccess.ExecuteDataSet(strsql.ToString(), plist.ToArray()).Tables[0];
            if (dt.Rows.Count > 0)
                strText = dt.Rows[0]["XMZHSM"].ToString();
            return strText;
        }

        /// <summary>
        /// Reads the stored XMXGXX bytes of the item's first row, or returns "" when no row exists.
        /// </summary>
        public string GetXmxgxx(long zlxmid)
        {
            string strText = "";
            List<OracleParameter> plist = new List<OracleParameter>();
            StringBuilder strsql = new StringBuilder();
            strsql.Append("select XMXGXX from BM_ZLTSXX where 1=1");
            strsql.Append(" and zlxmid = :zlxmid");
            plist.Add(new OracleParameter(":zlxmid", zlxmid));
            DataTable dt = OracleDataAccess.ExecuteDataSet(strsql.ToString(), plist.ToArray()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // The column value is cast straight to byte[], so it must hold non-null binary
                // data.
                byte[] buff = (byte[])dt.Rows[0]["XMXGXX"];
                // The text is decoded with the host's Encoding.Default, so the same bytes can read
                // differently when that default differs between machines.
                strText = System.Text.Encoding.Default.GetString(buff);
            }
            return strText;
        }
    }
}
