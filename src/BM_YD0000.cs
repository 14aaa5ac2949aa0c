/*
 * Runs fixed, parameterless Oracle queries over the drug tables and hands back the first table of
 * each result set, with no state shared between calls. The stock query joins bm_yd0000, yf_ypkcxx,
 * bm_bmbm00 and BM_YPSCCJ and derives quantity, price and yes/no columns in SQL, while the other
 * two read BM_YPBM00 with BM_YD0000 and the view VW_XM_YDEDIT_ZYDZBL, ordered by drug code.
 */
using System.Text;
using Medical.Common.Data;
using System.Data;

namespace Medical.Common
{
    public class BM_YD0000
    {
        public DataTable GetDrugs()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("select");
            sbSql.AppendLine("d.ypnm00,");
            sbSql.AppendLine("BMBH00,");
            sbSql.AppendLine("LBBH00,");
            sbSql.AppendLine("YLBH00,");
            sbSql.AppendLine("JXBH00,");
            sbSql.AppendLine("b.bmmc00 yfbmmc,");
            sbSql.AppendLine("d.ypmc00,");
            sbSql.AppendLine("d.ypgg00,");
            sbSql.AppendLine("a.SCCJZW,");
            // Each stock figure from yf_ypkcxx is divided by d.z2j000 and rounded to 4 places,
            // e.g. sjkcsl 25 with z2j000 10 gives kcsl00 2.5.
            sbSql.AppendLine("round(k.sjkcsl/d.z2j000,4) kcsl00,");
            sbSql.AppendLine("round(k.ykkcsl/d.z2j000,4) ykkcsl,");
            sbSql.AppendLine("round(k.kcxx00/d.z2j000,4) kcxx00,");
            sbSql.AppendLine("zyfydw,");
            sbSql.AppendLine("--decode(sign(to_number(k.pdxh00)),1,'使用','停用')sybz00");
            // SYBZ00 is '停用' whenever ZTBZ00||SFZTPD contains a '1' (e.g. '0' and '1' give '01',
            // instr 2, sign 1); otherwise it is '使用' only when pdxh00 as a number is positive.
            sbSql.AppendLine("decode(sign(instr(k.ZTBZ00||k.SFZTPD,'1')),1,'停用',decode(sign(to_number(k.pdxh00)),1,'使用','停用')) SYBZ00,");
            // This and the next three flags map 0 to '否' and any other value, null included, to
            // '是'.
            sbSql.AppendLine("decode(dpdj00,0,'否','是') sfdpyp,");
            sbSql.AppendLine("decode(k.gzdj00,0,'否','是') sfgzyp,");
            sbSql.AppendLine("decode(sjdj00,0,'否','是') sfsjyp,");
            sbSql.AppendLine("decode(mzdj00,0,'否','是') sfmzyp,");
            // Price is lsj000 divided by k2j000 times z2j000, rounded to 2 places: 12 / 6 * 3
            // gives 6.00.
            sbSql.AppendLine("round(lsj000/k2j000*z2j000 ,2)lsj000");
            sbSql.AppendLine("from bm_yd0000 d,yf_ypkcxx k,bm_bmbm00 b,BM_YPSCCJ a");
            // The (+) keeps drugs without a matching BM_YPSCCJ row, with SCCJZW null; the other
            // joins are inner, so a drug without a stock row in yf_ypkcxx is left out and one with
            // several stock rows appears once per row.
            sbSql.AppendLine("where d.ypnm00=k.ypnm00 and k.yfbmbh=b.bmbh00 and d.SCCJBH=a.SCCJBH(+)");
            sbSql.AppendLine(" order by YPMC00 ");

            return OracleDataAccess.ExecuteDataSet(sbSql.ToString()).Tables[0];
        }

        public DataTable GetDrugsOtherName()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("select");
            sbSql.AppendLine("D.YPBM00,");        //药品编码
            sbSql.AppendLine("D.YPMC00,");        //药品名称
            sbSql.AppendLine("D.PYSM00,");        //药品拼音
            sbSql.AppendLine("D.WBSM00,");        //药品五笔
            sbSql.AppendLine("D.YPGG00,");        //药品规格
            sbSql.AppendLine("B.BMMC00,");        //药房名称
            // Aliases keep the B columns apart from D's same-named PYSM00 and WBSM00.
            sbSql.AppendLine("B.PYSM00 as BMPYSM,");        //药房拼音
            sbSql.AppendLine("B.WBSM00 as BMWBSM");         //药房五笔
            sbSql.AppendLine("FROM BM_YPBM00 B,BM_YD0000 D");
            sbSql.AppendLine("WHERE B.YPNM00=D.YPNM00");
            sbSql.AppendLine(" ORDER BY D.YPBM00 ");

            return OracleDataAccess.ExecuteDataSet(sbSql.ToString()).Tables[0];
        }

        public DataTable GetDrugsExplain()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("select");
            sbSql.AppendLine("YPNM00,");                //YPNM00	药品内码
            sbSql.AppendLine("LBBH00,");                //LBBH00	药品类别
            sbSql.AppendLine("YLBH00,");                //YLBH00	药理分类
            sbSql.AppendLine("JXBH00,");                //JXBH00	药品剂型
            sbSql.AppendLine("YFID00,");                //YFID00	药品用法
            sbSql.AppendLine("PCID00,");                //PCID00	药品频次
            sbSql.AppendLine("YPBM00,");                //YPBM00	药品编码
            sbSql.AppendLine("YPMC00,");                //YPMC00	药品名称
            sbSql.AppendLine("YPGG00,");                //YPGG00	药品规格
            sbSql.AppendLine("CYL000,");                //CYL000	药品剂量
            sbSql.AppendLine("ZDXL00,");                //ZDXL00	最小量
            sbSql.AppendLine("JLDW00,");                //JLDW00	剂量单位
            sbSql.AppendLine("(PCMC00||BZ0000) AS PCMC00,");                //PCMC00	频次名称
            sbSql.AppendLine("ZQS000,");                //ZQS000	周期（复用型为天数）
            // A ZQDW00 of '*' comes back blank; other units pass through.
            sbSql.AppendLine("DECODE(ZQDW00,'*','',ZQDW00) AS ZQDW00,");                //ZQDW00	周期单位
            sbSql.AppendLine("YPYFMC,");                //YPYFMC	药品用法
            sbSql.AppendLine("NDJCTS,");                //NDJCTS	皮试是否需要停止自备药物的天数
            sbSql.AppendLine("YPSYSM,");                //YPSYSM	药品用法拼音
            sbSql.AppendLine("SM0000");                 //SM0000	药品备注
            sbSql.AppendLine("FROM VW_XM_YDEDIT_ZYDZBL");
            sbSql.AppendLine(" ORDER BY YPBM00 ");

            return OracleDataAccess.ExecuteDataSet(sbSql.ToString()).Tables[0];
        }
    }
}
