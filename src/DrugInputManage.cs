/*
 * A single shared instance builds the drug-selection queries used when entering drug orders. An
 * integer pageIndex selects a drug-category filter on LBBH00 codes in several methods, and each
 * method maps the indexes in its own way. Queries go through SqliteQueryMgr, which can use a local
 * SQLite copy or the Oracle service, or directly through OracleDataAccess. searchYpmx builds its
 * query from a view choice, an optional insurance column, pharmacy and category filters, an
 * ownership join, antibiotic-level and dosage-form filters and an ordering, all driven by system
 * parameters. It also calls PantientIsTdfb to decide whether restricted drugs are hidden.
 */
using System;
using Medical.Common.Data;
using System.Data;
using Medical.Entity.Common;
using Medical.Common.sqlite;
using Medical.Common.Util;
using System.Text;
using System.Windows.Forms;

namespace Medical.Common
{
    /// <summary>
    /// 药品录入数据管理类
    /// </summary>
    public class DrugInputManage
    {
        /// <summary>
        /// This instance is created on the first getInstance call and reused afterwards, so the
        /// public inp field is shared by every caller.
        /// </summary>
        private static DrugInputManage manage;
        /// <summary>
        /// 当前住院实体
        /// </summary>
        public InpatientEntity inp;

        /// <summary>
        /// 构造函数
        /// </summary>
        private DrugInputManage() { }
        /// <summary>
        /// 获取对象实例
        /// </summary>
        public static DrugInputManage getInstance()
        {
            if (manage == null)
            {
                manage = new DrugInputManage();
            }
            return manage;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubling each quote lets the value sit inside a '...' literal, so O'Neil becomes
            // O''Neil. Null stays null, and null concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据页面索引获取药品类别数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet getBm_yplb00ByPageIndex(int pageIndex)
        {
            // The result holds two tables, named BM_YPLB00 (categories) and BM_YPYL00
            // (sub-categories), both filtered by the same LBBH00 condition.
            DataSet ds = new DataSet();

            DataTable dt1 = null;
            DataTable dt2 = null;
            string talbe1name = "BM_YPLB00";
            string talbe2name = "BM_YPYL00";

            StringBuilder sbd1 = new StringBuilder();
            StringBuilder sbd2 = new StringBuilder();

            #region 取出药品类别和小类 的数据

            string wherecondition = "";
            //住院出院带药类别
            sbd1.Append("SELECT * FROM ").Append(talbe1name).Append(" WHERE ");
            sbd2.Append("SELECT * FROM ").Append(talbe2name).Append(" WHERE ");
            // Mapping: indexes 0, 1 and any other value give codes '0' or '1'; indexes 2 to 4 give
            // '2'; 5 gives '0'; 6 gives '1'. The OR condition needs no parentheses because it is
            // the only condition after WHERE.
            switch (pageIndex)
            {
                //西药，中成药，
                case 0:
                    {
                        //西药，中成药
                        wherecondition = " LBBH00='0' OR LBBH00='1'";
                        break;
                    }
                case 1:
                    {
                        //西药，中成药
                        wherecondition = " LBBH00='0' OR LBBH00='1'";
                        break;
                    }
                //门诊皮试药
                case 2:
                case 3:
                case 4:
                    {
                        //中药饮片
                        wherecondition = " LBBH00='2' ";
                        break;
                    }
                case 5:
                    {
                        //西药
                        wherecondition = " LBBH00='0' ";
                        break;
                    }
                case 6:
                    {
                        //中成药
                        wherecondition = " LBBH00='1' ";
                        break;
                    }
                default:
                    {
                        //西药，中成药
                        wherecondition = " LBBH00='0' OR LBBH00='1'";
                        break;
                    }
            }
            sbd1.Append(wherecondition);
            sbd1.Append(" ORDER BY LBBH00 ");
            sbd2.Append(wherecondition);
            sbd2.Append(" ORDER BY LBBH00,YLBH00 ");

            // SQLite is tried only when both localdb and sqliteflag are set. Any exception there
            // re-queries both tables through the Oracle service, including dt1 if it had already
            // succeeded.
            if (!SystemUtil.localdb)
            {
                dt1 = SqliteQueryMgr.getInstance().queryDataServiceOracle(sbd1.ToString());
                dt2 = SqliteQueryMgr.getInstance().queryDataServiceOracle(sbd2.ToString());
            }
            else
            {
                if (!SystemUtil.sqliteflag)
                {
                    dt1 = SqliteQueryMgr.getInstance().queryDataServiceOracle(sbd1.ToString());
                    dt2 = SqliteQueryMgr.getInstance().queryDataServiceOracle(sbd2.ToString());
                }
                else
                {
                    try
                    {
                        dt1 = SqliteQueryMgr.getInstance().queryDataSqlite(sbd1.ToString());
                        dt2 = SqliteQueryMgr.getInstance().queryDataSqlite(sbd2.ToString());
                    }
                    catch (Exception)
                    {
                        dt1 = SqliteQueryMgr.getInstance().queryDataServiceOracle(sbd1.ToString());
                        dt2 = SqliteQueryMgr.getInstance().queryDataServiceOracle(sbd2.ToString());
                    }
                }
            }
            // Both queries are expected to return a table. The names are set so callers can look
            // the tables up by name in ds.Tables.
            dt1.TableName = talbe1name;
            dt2.TableName = talbe2name;
            ds.Tables.Add(dt1);
            ds.Tables.Add(dt2);
            #endregion
            return ds;
        }

        /// <summary>
        /// 根据页面索引取出药品类别
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="flbbh0"></param>
        /// <returns></returns>
        public DataTable GetYplbTable(int pageIndex, String flbbh0)
        {
            // Unlike getBm_yplb00ByPageIndex, indexes 0 and 1 here also include code '2', and
            // index 5 includes both '0' and '1'.
            String sql = "select * from VW_BM_YPFLTREEVIEW where FLBBH0='" + EscapeSqlValue(flbbh0) + "'";
            switch (pageIndex)
            {
                //西药，中成药，中药饮片
                case 0:
                case 1:
                    {
                        //西药，中成药，中药饮片
                        sql += " and (LBBH00='0' OR LBBH00='1' OR LBBH00='2')";
                        break;
                    }
                //门诊皮试药
                case 2:
                case 3:
                case 4:
                    {
                        //中药饮片
                        sql += " and LBBH00='2' ";
                        break;
                    }
                //儿童药品性质,中药饮片在别处指令处理
                case 5:
                    {
                        //西药，中成药
                        sql += " and (LBBH00='0' OR LBBH00='1')";
                        break;
                    }
                //儿童药品性质
                case 6:
                    {
                        //中成药
                        sql += " and LBBH00='1' ";
                        break;
                    }
                default:
                    {
                        //西药，中成药
                        sql += " and (LBBH00='0' OR LBBH00='1')";
                        break;
                    }
            }
            sql += " order by YPFLBH";
            return SqliteQueryMgr.getInstance().queryDataService(sql, 0);
        }

        /// <summary>
        /// 根据不同的情况查找药品
        /// </summary>
        /// <param name="searchIndex"></param>
        /// <param name="YFBMBH">药房编码条件</param>
        /// <param name="textSql">查询条件</param>
        /// <param name="pageIndex">页面索引</param>
        /// <param name="yfbmbhWhere">药房编码条件(in)</param>
        /// <param name="kss000">true：科室措施药；false：非科室措施药</param>
        /// <returns></returns>
        public DataTable searchYpmx(string searchIndex, string YFBMBH, string textSql, int pageIndex,
            string yfbmbhWhere, bool? kss000, int zyid,int zybzcz,string jxbh00)
        {
            // Null, empty and "0" all become "0", which adds no ownership join. "1" joins
            // department drugs and "2" joins doctor drugs.
            if (searchIndex == null || searchIndex.Equals("") || searchIndex.Equals("0"))
            {
                searchIndex = "0";
            }
            StringBuilder sbd = new StringBuilder();
            DataTable dt = null;
            // The alias A is part of the name because later fragments refer to A.* and a.ypnm00.
            // The returned table's TableName therefore includes the alias and any joined table.
            string tableName = "VW_ZS_YPSRF0 A";
            if (kss000 == true)
            {
                //科室措施药
                tableName = "vw_zs_ypsrf0_zydzbl A";
            }

            //电脑门诊开药
            if (pageIndex == 1)
            {
                // pageIndex 1 uses its own view unless ZS_XSDMYZXK is Y. checkYpkcxx makes the
                // same choice, so the two must stay in step.
                tableName = "VW_YS_DMYPSR_MZDZBL A";
                if (SystemUtil.GetSystemParameter("ZS_XSDMYZXK", "N").ToUpper() == "Y")
                {
                    tableName = "VW_ZS_YPSRF0 A";
                }
            }

            if (searchIndex.Equals("1") || searchIndex.Equals("2")) //科室|医生用药
            {
                // This makes a join with B; the condition that links B to A is added later in the
                // searchIndex branch.
                tableName += ",YS_CYYMX0 B ";

            }
            //20150915电子病历HIS版统一
            if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "9.0")
            {
                // With XT_HISXTDBB equal to "9.0", only A's columns are returned. Any other value
                // looks up the patient's insurance fields for zyid.
                sbd.Append(" SELECT A.*  FROM ").Append(tableName).Append(" WHERE ");
            }
            else
            {
                //增加药品COLOUR
                DataTable temp = OracleDataAccess.ExecuteDataSet("select ybzxlb,ybbrlb from zy_brxxb0 where zyid00=" + zyid + "").Tables[0];
                if (temp != null && temp.Rows.Count > 0)
                {
                    // YPSX00 is '4+7' when the drug has attribute SXBH00='02' and null otherwise.
                    // COLOUR comes from the first insurance mapping row that matches the patient's
                    // YBZXLB and YBBRLB, with its value chosen by ZFBL00 and BZ0000.
                    sbd.Append(" SELECT A.*,(select decode(count(1),0,null,'4+7') from BM_YDTSSX where YPNM00=A.YPNM00 and SXBH00='02') YPSX00,(select decode(C.YBZXLB,'0','0',decode(C.ZFBL00,1,'$0000FF',(decode(c.bz0000,'','','16711935')))) from VW_BM_YBSFDY_ZYDZBL C where c.SFYP00='Y' and c.YBZXLB <> '0' and c.YXBZ00='1' and c.sfxmid=a.YPNM00 and c.ybzxlb='" + temp.Rows[0]["YBZXLB"].ToString() + "' and c.YBBRLB='" + temp.Rows[0]["YBBRLB"].ToString() + "' and rownum=1) COLOUR   FROM ").Append(tableName).Append(" WHERE ");
                }
                else
                {
                    // Without an insurance row for the patient, the query falls back to A's
                    // columns only, without the YPSX00 and COLOUR columns.
                    sbd.Append(" SELECT A.*  FROM ").Append(tableName).Append(" WHERE ");
                }
            }
            //查询药房
            sbd.Append("(" + yfbmbhWhere + ")");

            // textSql must not be null. It is appended after AND as a ready-made condition.
            if (!textSql.Equals(""))
                sbd.Append(" AND ").Append(textSql);

            // Category mapping: 0 and 5 give codes '0', '1' and '3'; 1 gives no code filter; 2 to
            // 4 give '2' with a YPCZFL value; 6 gives '1' or '3'; any other value gives '0' or
            // '3'.
            switch (pageIndex) //药品类别
            {
                case 0: //西药，中成药，中药制剂
                    sbd.Append(" AND (LBBH00='0' OR  LBBH00= '1' OR LBBH00='3') ");
                    break;
                //电脑门诊开药
                case 1:
                    if (SystemUtil.GetSystemParameter("ZS_XSDMYZXK", "N").ToUpper() == "Y")
                    {
                        // The preceding fragment ends with ")", so "and" parses without a leading
                        // space. With the parameter set to Y, this keeps drugs with any non-zero
                        // MZDJ00/DPDJ00/SJDJ00 or with attribute '07'.
                        sbd.Append("and ((A.MZDJ00<>'0' OR A.DPDJ00<>'0' OR A.SJDJ00<>'0') or a.ypnm00 in (select x.ypnm00 from BM_YDTSSX x,BM_YPSX00 y WHERE x.SXBH00=y.SXBH00 and y.sxbh00='07'))");
                    }
                    break;
                case 2: //急诊皮试药
                    // zybzcz selects the BZCZ00 filter: 1 allows 0 or 1, 2 allows 0 or 2, and 0
                    // allows only 0. Any other value, such as -1, adds no BZCZ00 filter.
                    sbd.Append(" AND  LBBH00='2' AND  ypczfl='0'");
                    //true 代表 资源药品
                    if (zybzcz == 1)
                    {
                        //没晕的
                        sbd.Append(" AND  LBBH00='2' AND  ypczfl='0' and nvl(BZCZ00,0) in ('0','1')");
                    }
                    else if (zybzcz == 2)
                    {
                        //晕的可查
                        sbd.Append(" AND  LBBH00='2' AND  ypczfl='0' and nvl(BZCZ00,0) in ('0','2')");
                    }
                    else if (zybzcz == 0)
                    {
                        sbd.Append(" AND  LBBH00='2' AND  ypczfl='0' and nvl(BZCZ00,0) = '0'");
                    }
                    break;
                case 3: // 积极皮试药
                    sbd.Append(" AND LBBH00='2'  AND YPCZFL='1' ");
                    break;
                case 4: //常规皮试药
                    sbd.Append(" AND LBBH00='2' AND YPCZFL='2'  ");
                    break;
                case 5: //西药，中成药，中药制剂
                    sbd.Append(" AND (LBBH00='0' OR  LBBH00= '1' OR LBBH00='3') ");
                    if (SystemUtil.GetSystemParameter("ZS_XSDMYZXK", "N").ToUpper() == "Y")
                    {
                        // This is the reverse of the pageIndex 1 condition: only drugs whose three
                        // fields are all '0' are kept.
                        sbd.Append(" and A.MZDJ00='0'and A.DPDJ00='0' and A.SJDJ00='0' ");
                    }
                    if (SystemUtil.GetSystemParameter("ZS_SFKQZRZYYZLC", "N") == "Y")
                    {
                        // The drug list is narrowed to drugs allowed for scheduled admission only
                        // when both the parameter is Y and isZrzyHz is set.
                        if (SystemUtil.isZrzyHz)
                        {
                            sbd.Append(" and a.ypnm00 in (select x.ypnm00 from BM_YDTSSX x,BM_YPSX00 y WHERE x.SXBH00=y.SXBH00 and y.SXMC00='择日住院允许开单药品')");
                        }
                    }
                    break;
                case 6: //中成药
                    sbd.Append(" AND (LBBH00='1' OR LBBH00='3') ");
                    break;
                default:
                    sbd.Append(" AND (LBBH00='0' OR LBBH00='3') ");
                    break;
            }
            if (searchIndex.Equals("1")) //科室用药
            {
                sbd.Append(" AND A.YPNM00=B.YPNM00 ");
                sbd.Append(" AND B.KSQXH0=").Append(SystemUtil.CurrentDeptRight.DeptId);
            }
            else if (searchIndex.Equals("2")) //医生用药
            {
                sbd.Append(" AND A.YPNM00=B.YPNM00 ");
                sbd.Append(" AND  B.YSQXH0=").Append(SystemUtil.LoginUser.UserId);
            }

            // kss000 null adds no antibiotic-level filter. false keeps kssjb0<1, and true keeps
            // kssjb0>=1 or dxsybz=1; true also switched the view earlier.
            if (kss000 == false)
            {
                sbd.Append(" and a.kssjb0<1");
            }
            else if (kss000 == true)
            {
                sbd.Append(" and (a.kssjb0>=1 or a.dxsybz=1) ");
            }

            //针对特定病人只限制用某些药品。
            if (!PantientIsTdfb(zyid))
            {
                sbd.Append(" and a.YPNM00 not in (select YPNM00 from VW_YS_TSXZYP) ");
            }

            //药品剂型筛选条件
            if (!string.IsNullOrEmpty(jxbh00))
            {
                sbd.Append(" and a.JXBH00 = '" + EscapeSqlValue(jxbh00) + "'");
            }

            // With ZS_XYCYSFGJYLBHPX set to Y, pages 0, 5 and 6 put drugs with certain YLBH00
            // prefixes first, sorted by their group code. Other pages use the pinyin order.
            if (SystemUtil.GetSystemParameter("ZS_XYCYSFGJYLBHPX", "N").ToUpper() == "Y")//同处方笺药品排序选项
            {
                switch (pageIndex)
                {
                    case 5:
                        sbd.Append("  ORDER BY decode(substr(a.ylbh00,0,3),'A0#',ylbh00||pysm00,pysm00),ypmc00");
                        break;
                    case 0:
                        sbd.Append("  ORDER BY decode(substr(a.ylbh00,0,2),'B#',ylbh00||pysm00,pysm00),ypmc00");
                        break;
                    case 6:
                        sbd.Append("  ORDER BY decode(substr(a.ylbh00,0,2),'B#',ylbh00||pysm00,pysm00),ypmc00");
                        break;
                    default:
                        sbd.Append(" ORDER BY a.PYSM00,a.YPMC00 asc,a.ykkcsl desc");
                        break;

                }
            }
            else
            {
                // Without that parameter, a negative zybzcz sorts by PYSM00 and YPMC00. Any other
                // value sorts by YPMC02, with larger YKKCSL first.
                if (zybzcz < 0)
                {
                sbd.Append(" ORDER BY a.PYSM00,a.YPMC00 asc,a.ykkcsl desc");
                }
                else
                {
                    sbd.Append(" ORDER BY a.YPMC02 asc,a.YKKCSL desc");
                }
            }
            dt = SqliteQueryMgr.getInstance().queryDataService(sbd.ToString(), 100);
            // The service result is expected to be non-null here.
            dt.TableName = tableName;
            return dt;
        }

        /// <summary>
        /// 根据医保中心判断病人特定药品
        /// </summary>
        /// <param name="zyid"></param>
        /// <returns></returns>
        private bool PantientIsTdfb(int zyid)
        {
            // YS_TSYPYBZX holds comma-separated "fee-code-insurance-centre" pairs. For each item
            // "a-b", a is placed unquoted as FBBH00 and b is quoted as YBZXLB, and the first pair
            // that matches the patient returns true. Items that do not split into exactly two
            // parts show a message and are skipped. A missing parameter row shows a message and
            // only the SFBJ00 check remains. Any exception shows a message and returns false,
            // which keeps the restriction in place.
            try
            {
              string sql =  "select VALUE0 from xt_xtcs00 where NAME00 = 'YS_TSYPYBZX'";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string value = dt.Rows[0][0].ToString().Trim();
                    string[] split = value.Split(',');
                    foreach (var item in split)
                    {
                        string[] split1 = item.Split('-');
                        if (split1.Length == 2)
                        {
                            sql = @" select * from ZY_BRXXB0 
                         where ZYID00=" + zyid + " AND YBLB00 in (select YBLB00 from IC_YBBRLB where FBBH00=" + split1[0] + " and YBZXLB='" + split1[1] + "') and YBZXLB='" + split1[1] + "'";

                            dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                return true;
                            }
                        }
                        else
                        {
                           MessageBox.Show("参数【YS_TSYPYBZX】维护错误！" + item);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("参数【YS_TSYPYBZX】未维护！");
                }
                //新增一个用药病人医保中心不在限制用药范围的
                string sql0 = "select SFBJ00 from bm_brxxb0 a,zy_brxxb0 b where a.brid00=b.brid00 and  b.zyid00=" + zyid + " and  SFBJ00='1'";
                DataTable dt0 = OracleDataAccess.ExecuteDataSet(sql0).Tables[0];
                // A patient whose SFBJ00 is '1' is also allowed the restricted drugs, whatever the
                // insurance-centre pairs say.
                if (dt0 != null && dt0.Rows.Count>0)return true;
                return false;

            }
            catch (Exception ex)
            {
                MessageShow.CustomerMessageBox.Show(ex.Message, "药品选择", ex, "PantientIsTdfb");
                return false;
            }
        }

        /// <summary>
        /// 根据药品范围编码集合和药品内码获取库存数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="yfbmbh"></param>
        /// <param name="ypnm00"></param>
        /// <returns></returns>
        public DataTable checkYpkcxx(int pageIndex, string yfbmbh, string ypnm00)
        {
            // Null or empty pharmacy codes or drug code return null before any query runs.
            if (yfbmbh == null || ypnm00 == null || ypnm00.Equals("") || yfbmbh.Equals(""))
            {
                return null;
            }
            string tableName = "VW_ZS_YPKCXX_DZBL";
            if (pageIndex == 1)
            {
                tableName = "VW_YS_DMYPKCXX_MZDZBL";
                if (SystemUtil.GetSystemParameter("ZS_XSDMYZXK", "N").ToUpper() == "Y")
                {
                    tableName = "VW_ZS_YPKCXX_DZBL";
                }
            }
            StringBuilder sbd = new StringBuilder();
            sbd.Append("select *from ").Append(tableName);
            // yfbmbh is inserted unquoted inside IN(...), so it must already be a comma-separated
            // list. ypnm00 is escaped and quoted.
            sbd.Append(" where YFBMBH in(").Append(yfbmbh).Append(")");
            sbd.Append(" and YPNM00='").Append(EscapeSqlValue(ypnm00)).Append("'");

            DataTable dt = null;
            dt = OracleDataAccess.ExecuteDataSet(sbd.ToString()).Tables[0];
            return dt;
        }

        /// <summary>
        /// 将科室特殊申请中的药品信息导入药品申请表中一份
        /// </summary>
        public void AddKsssq()
        {
        }

        /// <summary>
        /// 根据药品内码获取医保收费对应数据
        /// </summary>
        /// <param name="ypnm00"></param>
        /// <returns></returns>
        public DataTable getYbsfdyDataTableByYpnm00(object ypnm00, Entity.DoctorAdvice.VW_ZS_WTJBR0 patient)
        {
            
            if (ypnm00 == null) return null;
            // YBXMBZ takes BZ0000 from the first matching insurance item (rownum = 1). ypnm00 is
            // turned into text with ToString before it is escaped.
            StringBuilder sbSql = new StringBuilder(@"SELECT a.*,(select c.BZ0000 from BM_YBSFXM c,BM_YBSFDY d where d.SFYP00='Y' and c.XMBH00 =d.YBXMBH and c.YBZXLB = d.YBZXLB and d.YBZXLB = a.YBZXLB and d.SFXMID=a.SFXMID and rownum = 1) YBXMBZ FROM VW_ZS_YBSFDY_DZBL a WHERE SFYP00='Y' and YXBZ00='1' and SFXMID='" + EscapeSqlValue(ypnm00.ToString()) + "'");
            // With no patient, every active insurance mapping row for the drug is returned. With a
            // patient, YBBRLB and YBZXLB are compared as quoted text and FBBH00 is compared
            // unquoted.
            if (patient != null)
            {
                sbSql.Append(" AND YBBRLB='").Append(patient.YBBRLB).Append("'");
                sbSql.Append(" AND YBZXLB='").Append(patient.YBZXLB).Append("'");
                sbSql.Append(" AND FBBH00=").Append(patient.FBBH00);
            }
            DataTable dt = SqliteQueryMgr.getInstance().queryDataService(sbSql.ToString(), 0, true);
            return dt;
        }
    }
}
