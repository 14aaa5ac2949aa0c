/*
 * Reads medical-record item definitions from ZS_BLZCXM and record documents from ZS_BLWS00 through
 * OracleDataAccess.ExecuteDataSet, copying each DataRow column onto a MedicalRecordItemEntity or a
 * MedicalRecordWritEntity. The item lookups share the static cache
 * SystemUtil.medicalRecordItemList. When the cache is empty or null they fill it from the
 * parameterless GetMedicalRecordItemList and then answer from it, and GetMedicalRecordItem falls
 * back to its own query on a miss. The three document queries build SQL by concatenation, pass
 * string arguments through QuoteSqlLiteral, and exclude documents whose WSZT00 is '3'. Apart from
 * GetMedicalRecordItemListForSystemUtil and QuoteSqlLiteral, each method logs any exception
 * through SystemUtil.LogError and then rethrows it to the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Resident;

namespace Medical.Common.Handler
{
    public partial class MedicalRecordWritHandler
    {
        /// <summary>
        /// 获取系统使用的病历项目列表
        /// </summary>
        /// <returns>病历项目列表</returns>
        public List<MedicalRecordItemEntity> GetMedicalRecordItemListForSystemUtil()
        {
            // The result is a new list, so a caller that adds or removes entries changes only its
            // own list and never SystemUtil.medicalRecordItemList.
            List<MedicalRecordItemEntity> medicalRecordItemEntityList = new List<MedicalRecordItemEntity>();
            // Here the cache is reloaded whenever it holds no entries. The two lookups below
            // reload only when it is null, so they keep using an empty non-null list as it is.
            if (SystemUtil.medicalRecordItemList.Count <= 0)
            {
                // The loaded list is stored in the shared static field, so later calls and the
                // other lookups read it without querying again.
                SystemUtil.medicalRecordItemList = GetMedicalRecordItemList();
            }
            // The entries are copied one by one rather than returning the static list, so the
            // order of the cache is kept.
            foreach (MedicalRecordItemEntity medicalRecordItemEntity in SystemUtil.medicalRecordItemList)
            {
                medicalRecordItemEntityList.Add(medicalRecordItemEntity);
            }

            return medicalRecordItemEntityList;
        }
        /// <summary>
        /// Returns every cached item whose Code equals itemCode exactly. The result is an empty
        /// list when nothing matches, not null.
        /// </summary>
        public List<MedicalRecordItemEntity> GetMedicalRecordItemList(string itemCode)
        {
            string strSql = "";
            DataSet ds = null;
            List<MedicalRecordItemEntity> medicalRecordItemEntityList = new List<MedicalRecordItemEntity>();
            try
            {
                // A fresh handler is created only to call the parameterless loader. No state of
                // the current instance is used for it.
                MedicalRecordWritHandler medicalRecordWritHandler = new MedicalRecordWritHandler();
                List<MedicalRecordItemEntity> medicalRecordItemList = SystemUtil.medicalRecordItemList;
                // A null cache is loaded once and published to SystemUtil, so the next lookup, in
                // this class or elsewhere, finds it filled.
                if (medicalRecordItemList == null)
                {
                    medicalRecordItemList = medicalRecordWritHandler.GetMedicalRecordItemList();
                    SystemUtil.medicalRecordItemList = medicalRecordItemList;
                }

                // FindAll uses string equality, so a code that differs only in case or in padding
                // does not match. Item codes loaded from the database are trimmed before they
                // reach the cache.
                medicalRecordItemEntityList = medicalRecordItemList.FindAll(i => i.Code == itemCode);                
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty message and then rethrown, so the caller
                // still has to handle the failure.
                SystemUtil.LogError(ex, "");
                throw ex;
            }


            return medicalRecordItemEntityList;
        }
        /// <summary>
        /// 从数据库获取病历项目列表
        /// </summary>
        /// <returns>病历项目列表</returns>
        public List<MedicalRecordItemEntity> GetMedicalRecordItemList_Single(bool single)
        {
            string strSql = "";
            DataSet ds = null;
            List<MedicalRecordItemEntity> medicalRecordItemEntityList = new List<MedicalRecordItemEntity>();
            try
            {
                // The flag chooses which rows of DYXS00 to load: true takes DYXS00='1' and false
                // takes DYXS00='0'. Both queries keep only active items (XMZT00='1') whose BLXZ00
                // is exactly two characters long, sorted by that code. For example, a code of "01"
                // is kept and "0101" is dropped. This method neither reads nor fills the
                // SystemUtil cache.
                if (single)
                {
                    strSql = @"select BLXMID,BLXMMC,ZXZDDJ,ZXZGDJ,SHZDDJ,SHZGDJ,SFWY00,BLXZ00,BLGS00,XNJD00,XGSJ00,DYXS00,YBTXSJ,YZTXSJ,WSBGMC,WSRQH0,WSRQL0,WSSJH0,WSSJL0,XMFL00,MBXYSH,BCPDF0,WSXGQX from ZS_BLZCXM where XMZT00='1' and DYXS00='1' and length(BLXZ00)=2 order by BLXZ00";
                }
                else
                {
                    strSql = @"select BLXMID,BLXMMC,ZXZDDJ,ZXZGDJ,SHZDDJ,SHZGDJ,SFWY00,BLXZ00,BLGS00,XNJD00,XGSJ00,DYXS00,YBTXSJ,YZTXSJ,WSBGMC,WSRQH0,WSRQL0,WSSJH0,WSSJL0,XMFL00,MBXYSH,BCPDF0,WSXGQX from ZS_BLZCXM where XMZT00='1' and DYXS00='0' and length(BLXZ00)=2 order by BLXZ00";
                }
                
                // Each call runs a fresh query, and the result comes back as a single table at
                // index 0.
                ds = OracleDataAccess.ExecuteDataSet(strSql);
                // Convert.ToString turns a DBNull column into an empty string, so the Trim calls
                // cannot fail. Convert.ToInt32 throws on DBNull, so one null integer column in any
                // row fails the whole call through the catch below.
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    MedicalRecordItemEntity medicalRecordItemEntity = new MedicalRecordItemEntity();
                    medicalRecordItemEntity.ItemId = Convert.ToInt32(dataRow["BLXMID"]);
                    medicalRecordItemEntity.ItemName = Convert.ToString(dataRow["BLXMMC"]).Trim();
                    medicalRecordItemEntity.WriteLevel1 = Convert.ToInt32(dataRow["ZXZDDJ"]);
                    medicalRecordItemEntity.WriteLevel2 = Convert.ToInt32(dataRow["ZXZGDJ"]);
                    medicalRecordItemEntity.AuditingLevel1 = Convert.ToInt32(dataRow["SHZDDJ"]);
                    medicalRecordItemEntity.AuditingLevel2 = Convert.ToInt32(dataRow["SHZGDJ"]);
                    medicalRecordItemEntity.IsOnly = Convert.ToString(dataRow["SFWY00"]).Trim();
                    // Code is trimmed because the lookups compare it with ==, and trailing blanks
                    // from a fixed-width column would stop it from matching.
                    medicalRecordItemEntity.Code = Convert.ToString(dataRow["BLXZ00"]).Trim();
                    medicalRecordItemEntity.Format = Convert.ToString(dataRow["BLGS00"]).Trim();
                    medicalRecordItemEntity.IsVirture = Convert.ToString(dataRow["XNJD00"]).Trim();
                    medicalRecordItemEntity.ChangeTimeLimit = Convert.ToInt32(dataRow["XGSJ00"]);
                    medicalRecordItemEntity.IsSinglePage = Convert.ToString(dataRow["DYXS00"]).Trim();
                    medicalRecordItemEntity.RemindTime1 = Convert.ToInt32(dataRow["YBTXSJ"]);
                    medicalRecordItemEntity.RemindTime2 = Convert.ToInt32(dataRow["YZTXSJ"]);
                    // These text columns, and the four after the blank line, are stored without
                    // Trim, so they keep any padding the database returns.
                    medicalRecordItemEntity.WSBGMC = Convert.ToString(dataRow["WSBGMC"]);
                    medicalRecordItemEntity.WSRQH0 = Convert.ToString(dataRow["WSRQH0"]);
                    medicalRecordItemEntity.WSRQL0 = Convert.ToString(dataRow["WSRQL0"]);
                    medicalRecordItemEntity.WSSJH0 = Convert.ToString(dataRow["WSSJH0"]);
                    medicalRecordItemEntity.WSSJL0 = Convert.ToString(dataRow["WSSJL0"]);

                    medicalRecordItemEntity.XMFL00 = Convert.ToString(dataRow["XMFL00"]);
                    medicalRecordItemEntity.MBXYSH = Convert.ToString(dataRow["MBXYSH"]);
                    medicalRecordItemEntity.BCPDF0 = Convert.ToString(dataRow["BCPDF0"]);
                    medicalRecordItemEntity.WSXGQX = Convert.ToString(dataRow["WSXGQX"]);


                    medicalRecordItemEntityList.Add(medicalRecordItemEntity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return medicalRecordItemEntityList;
        }
        /// <summary>
        /// 根据项目编号获取病历项目
        /// </summary>
        /// <param name="itemCode">项目编号</param>
        /// <returns>病历项目对象</returns>
        public MedicalRecordItemEntity GetMedicalRecordItem(string itemCode)
        {
            string strSql = "";
            DataSet ds = null;
            MedicalRecordItemEntity medicalRecordItemEntity = new MedicalRecordItemEntity();
            try
            {
                // The cache handling works as in GetMedicalRecordItemList(string): a null cache is
                // loaded once and stored for every later caller.
                MedicalRecordWritHandler medicalRecordWritHandler = new MedicalRecordWritHandler();
                List<MedicalRecordItemEntity> medicalRecordItemList = SystemUtil.medicalRecordItemList;
                if (medicalRecordItemList == null)
                {
                    medicalRecordItemList = medicalRecordWritHandler.GetMedicalRecordItemList();
                    SystemUtil.medicalRecordItemList = medicalRecordItemList;
                }

                // On a hit the cached instance itself is returned, so changing the returned object
                // changes the shared entry that every later lookup gets.
                foreach (MedicalRecordItemEntity medicalRecordItemEntityTemp in medicalRecordItemList)
                {
                    if (medicalRecordItemEntityTemp.Code == itemCode)
                    {
                        return medicalRecordItemEntityTemp;
                    }
                }

                // This query runs only when the cache has no item with this code. It asks for one
                // active row whose BLXZ00 equals the code and doubles any quotes in it. A null
                // itemCode becomes an empty literal, which in Oracle is NULL and matches nothing.
                // The row found is not added to the cache, so repeated misses query again each
                // time.
                strSql = @"select BLXMID,BLXMMC,ZXZDDJ,ZXZGDJ,SHZDDJ,SHZGDJ,SFWY00,BLXZ00,BLGS00,XNJD00,XGSJ00,DYXS00,YBTXSJ,YZTXSJ,ZXSJ00,XGSJ00,SHSJ00,  WSBGMC,WSRQH0,WSRQL0,WSSJH0,WSSJL0,XMFL00,MBXYSH,FLID00,BCPDF0 from ZS_BLZCXM where BLXZ00='" + QuoteSqlLiteral(itemCode) + "' and XMZT00='1' and rownum=1 ";
                ds = OracleDataAccess.ExecuteDataSet(strSql);
                // When no row exists the method does not return null. It returns the new entity
                // built above with every property at its default, so callers have to test a field
                // such as ItemId to tell that nothing was found.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dataRow = ds.Tables[0].Rows[0];
                    medicalRecordItemEntity.ItemId = Convert.ToInt32(dataRow["BLXMID"]);
                    medicalRecordItemEntity.ItemName = Convert.ToString(dataRow["BLXMMC"]).Trim();
                    medicalRecordItemEntity.WriteLevel1 = Convert.ToInt32(dataRow["ZXZDDJ"]);
                    medicalRecordItemEntity.WriteLevel2 = Convert.ToInt32(dataRow["ZXZGDJ"]);
                    medicalRecordItemEntity.AuditingLevel1 = Convert.ToInt32(dataRow["SHZDDJ"]);
                    medicalRecordItemEntity.AuditingLevel2 = Convert.ToInt32(dataRow["SHZGDJ"]);
                    medicalRecordItemEntity.IsOnly = Convert.ToString(dataRow["SFWY00"]).Trim();
                    medicalRecordItemEntity.Code = Convert.ToString(dataRow["BLXZ00"]).Trim();
                    medicalRecordItemEntity.Format = Convert.ToString(dataRow["BLGS00"]).Trim();
                    medicalRecordItemEntity.IsVirture = Convert.ToString(dataRow["XNJD00"]).Trim();
                    medicalRecordItemEntity.ChangeTimeLimit = Convert.ToInt32(dataRow["XGSJ00"]);
                    medicalRecordItemEntity.IsSinglePage = Convert.ToString(dataRow["DYXS00"]).Trim();
                    medicalRecordItemEntity.RemindTime1 = Convert.ToInt32(dataRow["YBTXSJ"]);
                    medicalRecordItemEntity.RemindTime2 = Convert.ToInt32(dataRow["YZTXSJ"]);
                    // Unlike the rows built by GetMedicalRecordItemList_Single, this path also
                    // fills WriteTimeLimit, AuditingTimeLimit and FLID00, but it does not read
                    // WSXGQX.
                    medicalRecordItemEntity.WriteTimeLimit = Convert.ToInt32(dataRow["ZXSJ00"]);
                    medicalRecordItemEntity.ChangeTimeLimit = Convert.ToInt32(dataRow["XGSJ00"]);
                    medicalRecordItemEntity.AuditingTimeLimit = Convert.ToInt32(dataRow["SHSJ00"]);
                    medicalRecordItemEntity.WSBGMC = Convert.ToString(dataRow["WSBGMC"]);
                    medicalRecordItemEntity.WSRQH0 = Convert.ToString(dataRow["WSRQH0"]);
                    medicalRecordItemEntity.WSRQL0 = Convert.ToString(dataRow["WSRQL0"]);
                    medicalRecordItemEntity.WSSJH0 = Convert.ToString(dataRow["WSSJH0"]);
                    medicalRecordItemEntity.WSSJL0 = Convert.ToString(dataRow["WSSJL0"]);

                    medicalRecordItemEntity.XMFL00 = Convert.ToString(dataRow["XMFL00"]);
                    medicalRecordItemEntity.MBXYSH = Convert.ToString(dataRow["MBXYSH"]);
                    medicalRecordItemEntity.FLID00 = Convert.ToString(dataRow["FLID00"]);
                    medicalRecordItemEntity.BCPDF0 = Convert.ToString(dataRow["BCPDF0"]);


                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // The entity returned here is either the row found by the fallback query or the empty
            // entity created at the start of the method.
            return medicalRecordItemEntity;
        }

        /// <summary>
        /// 获取病历文档列表
        /// </summary>
        /// <param name="inHospitalId">住院ID</param>
        /// <param name="itemCode">病历项目编码</param>
        /// <returns>病历文档列表</returns>
        public List<MedicalRecordWritEntity> GetMedicalRecordWritListByItem(int inHospitalId, string itemCode)
        {
            string strSql = "";
            DataSet ds = null;
            List<MedicalRecordWritEntity> medicalRecordWritEntityList = new List<MedicalRecordWritEntity>();
            try
            {
                //科主任权限，所有人可见
                strSql = "select WSID00,ZYID00,BLXMBH,WSMC00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,GZRQ00,GZSJ00,WJMC00,ZXRDJ0 from ZS_BLWS00 where ZYID00=" + inHospitalId + " and BLXMBH like '" + QuoteSqlLiteral(itemCode) + "%' and WSZT00<>'3' order by PXRQ00,substr(PXSJ00,1,5),CJSJ00";
                // The query uses LIKE with the quoted code followed by %, so it matches by prefix:
                // "01" matches the item codes "01" and "0101". A null itemCode gives '%', which
                // matches every document of the stay. Rows are sorted by PXRQ00, then by only the
                // first five characters of PXSJ00, then by CJSJ00. Two values of PXSJ00 that
                // differ only after the fifth character therefore tie and are ordered by creation
                // time.
                ds = OracleDataAccess.ExecuteDataSet(strSql);
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    MedicalRecordWritEntity medicalRecordWritEntity = new MedicalRecordWritEntity();
                    medicalRecordWritEntity.WritId = Convert.ToInt32(dataRow["WSID00"]);
                    medicalRecordWritEntity.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                    // ItemCode is not trimmed, but WritName and the other text fields are.
                    medicalRecordWritEntity.ItemCode = Convert.ToString(dataRow["BLXMBH"]);
                    medicalRecordWritEntity.WritName = Convert.ToString(dataRow["WSMC00"]).Trim();
                    medicalRecordWritEntity.CreatorId = Convert.ToInt32(dataRow["CJYSBH"]);
                    medicalRecordWritEntity.CreatorName = Convert.ToString(dataRow["CJYSXM"]).Trim();
                    medicalRecordWritEntity.CreateDate = Convert.ToString(dataRow["CJRQ00"]).Trim();
                    medicalRecordWritEntity.CreateTime = Convert.ToString(dataRow["CJSJ00"]).Trim();
                    medicalRecordWritEntity.UpperDoctorAuditingFlag = Convert.ToString(dataRow["YGBZ00"]).Trim();
                    medicalRecordWritEntity.State = Convert.ToString(dataRow["WSZT00"]).Trim();
                    medicalRecordWritEntity.SubmitDate = Convert.ToString(dataRow["TJRQ00"]).Trim();
                    medicalRecordWritEntity.SubmitTime = Convert.ToString(dataRow["TJSJ00"]).Trim();
                    // CJYSBH, ZHZBH0, ZHZDJ0 and ZXRDJ0 are converted without a DBNull check. A
                    // null in any row makes the whole list fail with a logged and rethrown
                    // exception.
                    medicalRecordWritEntity.FinalDoctorId = Convert.ToInt32(dataRow["ZHZBH0"]);
                    medicalRecordWritEntity.FinalDoctorName = Convert.ToString(dataRow["ZHZXM0"]).Trim();
                    medicalRecordWritEntity.FinalDoctorLevel = Convert.ToInt32(dataRow["ZHZDJ0"]);
                    medicalRecordWritEntity.StampDate = Convert.ToString(dataRow["GZRQ00"]);
                    medicalRecordWritEntity.StampTime = Convert.ToString(dataRow["GZSJ00"]);
                    medicalRecordWritEntity.WriteDoctorLevel = Convert.ToInt32(dataRow["ZXRDJ0"]);
                    // WJMC00 is assigned only when the column has text. Otherwise the property
                    // keeps the default that MedicalRecordWritEntity gives it.
                    if (!String.IsNullOrEmpty(dataRow["WJMC00"].ToString()))
                    {
                        medicalRecordWritEntity.WJMC00 = dataRow["WJMC00"].ToString();
                    }
                    medicalRecordWritEntityList.Add(medicalRecordWritEntity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return medicalRecordWritEntityList;
        }
        /// <summary>
        /// 获取病历文档列表
        /// </summary>
        /// <param name="inHospitalId">住院ID</param>
        /// <returns>病历文档列表</returns>
        public List<MedicalRecordWritEntity> GetMedicalRecordWritListByDailyRecord(int inHospitalId)
        {
            string strSql = "";
            DataSet ds = null;
            List<MedicalRecordWritEntity> medicalRecordWritEntityList = new List<MedicalRecordWritEntity>();
            try
            {

                // The join keeps only documents whose item has DYXS00='0', newest first.
                // Documents in state '3' are excluded, as in the other queries.
                strSql = "select WSID00,ZYID00,BLXMBH,WSMC00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,GZRQ00,GZSJ00 from ZS_BLWS00,ZS_BLZCXM where ZS_BLWS00.BLXMBH=ZS_BLZCXM.BLXZ00 and ZYID00=" + inHospitalId + " and DYXS00='0' and ZS_BLWS00.WSZT00<>'3' order by CJRQ00 desc,CJSJ00 desc";
                // Documents are matched to items by an exact join of BLXMBH to BLXZ00, not by the
                // prefix LIKE used in GetMedicalRecordWritListByItem. There is no XMZT00 filter on
                // the item. If two ZS_BLZCXM rows share one BLXZ00 with DYXS00='0', the document
                // appears twice in the result.
                ds = OracleDataAccess.ExecuteDataSet(strSql);
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    MedicalRecordWritEntity medicalRecordWritEntity = new MedicalRecordWritEntity();
                    // This mapping reads neither WJMC00 nor ZXRDJ0, so WJMC00 and WriteDoctorLevel
                    // keep their defaults on these entities.
                    medicalRecordWritEntity.WritId = Convert.ToInt32(dataRow["WSID00"]);
                    medicalRecordWritEntity.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                    medicalRecordWritEntity.ItemCode = Convert.ToString(dataRow["BLXMBH"]);
                    medicalRecordWritEntity.WritName = Convert.ToString(dataRow["WSMC00"]).Trim();
                    medicalRecordWritEntity.CreatorId = Convert.ToInt32(dataRow["CJYSBH"]);
                    medicalRecordWritEntity.CreatorName = Convert.ToString(dataRow["CJYSXM"]).Trim();
                    medicalRecordWritEntity.CreateDate = Convert.ToString(dataRow["CJRQ00"]).Trim();
                    medicalRecordWritEntity.CreateTime = Convert.ToString(dataRow["CJSJ00"]).Trim();
                    medicalRecordWritEntity.UpperDoctorAuditingFlag = Convert.ToString(dataRow["YGBZ00"]).Trim();
                    medicalRecordWritEntity.State = Convert.ToString(dataRow["WSZT00"]).Trim();
                    medicalRecordWritEntity.SubmitDate = Convert.ToString(dataRow["TJRQ00"]).Trim();
                    medicalRecordWritEntity.SubmitTime = Convert.ToString(dataRow["TJSJ00"]).Trim();
                    medicalRecordWritEntity.FinalDoctorId = Convert.ToInt32(dataRow["ZHZBH0"]);
                    medicalRecordWritEntity.FinalDoctorName = Convert.ToString(dataRow["ZHZXM0"]).Trim();
                    medicalRecordWritEntity.FinalDoctorLevel = Convert.ToInt32(dataRow["ZHZDJ0"]);
                    medicalRecordWritEntity.StampDate = Convert.ToString(dataRow["GZRQ00"]);
                    medicalRecordWritEntity.StampTime = Convert.ToString(dataRow["GZSJ00"]);
                    medicalRecordWritEntityList.Add(medicalRecordWritEntity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return medicalRecordWritEntityList;
        }

        /// <summary>
        /// 根据ID获取病历文档
        /// </summary>
        /// <param name="entryId">病历文档ID</param>
        /// <returns>病历文档</returns>
        public MedicalRecordWritEntity GetMedicalRecordWritById(int entryId)
        {
            // entryId is an int, so it can be appended to the SQL without quoting.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            DataSet ds = null;

            MedicalRecordWritEntity medicalRecordWritEntity = new MedicalRecordWritEntity();
            try
            {
                strSql.Append("select WSID00,A.ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,");
                strSql.Append("XGZDJ0,XGRQ00,XGSJ00,XGZBH1,XGZXM1,XGZDJ1,XGRQ01,XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00, ");
                // GETCLOBVAL turns the XMLType columns XMLNR0 and CDA000 into CLOB text, so they
                // reach the DataRow as strings. The inline subquery reads QZZGDJ from any one
                // ZS_BLZCXM row whose BLXZ00 equals the item code, and gives NULL when no such row
                // exists.
                strSql.Append("SYS.XMLTYPE.GETCLOBVAL(XMLNR0) XMLNR0,SYS.XMLTYPE.GETCLOBVAL(CDA000) CDA000,DQDKYS,WJMC00,JMHSJ0,GZRQ00,GZSJ00,B.RYRQ00,a.WSHBID,a.WSQYMC,SFHBWS,D.HBWJMC,D.HBWSMC,DKIP00,PXRQ00,PXSJ00,THYY00,THRQ00,THSJ00,JSRQ00,JSSJ00,(select QZZGDJ from ZS_BLZCXM where BLXZ00=A.BLXMBH and rownum=1) QZZGDJ  FROM ZS_BLWS00 A ");
                // Because of the inner join, a document whose ZYID00 has no row in ZY_BRXXB0 is
                // not found at all, and the method then returns an empty entity.
                strSql.Append("INNER JOIN ZY_BRXXB0 B ON A.ZYID00=B.ZYID00 ");
                // The left join keeps documents that have no merge record. In that case HBWJMC and
                // HBWSMC come back as DBNull and become empty strings below.
                strSql.Append(" LEFT JOIN ZS_WSHBXX  D on A.WSHBID=D.WSHBID ");
                strSql.Append("WHERE WSZT00<>'3' AND WSID00=").Append(entryId);
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                // When no row matches, whether the id is missing, the document is in state '3' or
                // the patient row is absent, the method returns a new entity with every property
                // at its default.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dataRow = ds.Tables[0].Rows[0];
                    medicalRecordWritEntity.WritId = Convert.ToInt32(dataRow["WSID00"]);
                    medicalRecordWritEntity.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                    medicalRecordWritEntity.ItemCode = Convert.ToString(dataRow["BLXMBH"]);
                    medicalRecordWritEntity.WritName = Convert.ToString(dataRow["WSMC00"]).Trim();
                    // MBBH00, CJYSBH, ZXRDJ0, SHRDJ0, ZHZBH0 and ZHZDJ0 are converted with no
                    // DBNull check, so a null in any of them throws and is rethrown by the catch.
                    medicalRecordWritEntity.TemplateId = Convert.ToInt32(dataRow["MBBH00"]);
                    medicalRecordWritEntity.CreatorId = Convert.ToInt32(dataRow["CJYSBH"]);
                    medicalRecordWritEntity.CreatorName = Convert.ToString(dataRow["CJYSXM"]).Trim();
                    medicalRecordWritEntity.CreateDate = Convert.ToString(dataRow["CJRQ00"]).Trim();
                    medicalRecordWritEntity.CreateTime = Convert.ToString(dataRow["CJSJ00"]).Trim();
                    medicalRecordWritEntity.NeedAuditing = Convert.ToString(dataRow["SFXYSH"]).Trim();
                    medicalRecordWritEntity.UpperDoctorAuditingFlag = Convert.ToString(dataRow["YGBZ00"]).Trim();
                    medicalRecordWritEntity.State = Convert.ToString(dataRow["WSZT00"]).Trim();
                    medicalRecordWritEntity.SubmitDate = Convert.ToString(dataRow["TJRQ00"]).Trim();
                    medicalRecordWritEntity.SubmitTime = Convert.ToString(dataRow["TJSJ00"]).Trim();
                    medicalRecordWritEntity.WriteDoctorLevel = Convert.ToInt32(dataRow["ZXRDJ0"]);
                    medicalRecordWritEntity.AuditingDoctorLevel = Convert.ToInt32(dataRow["SHRDJ0"]);
                    // The second and third auditor ids and levels and the printer id are nullable.
                    // A DBNull becomes 0 so that Convert.ToInt32 does not throw, and 0 then stands
                    // for an unset value.
                    if (dataRow["XGZBH0"] == DBNull.Value)
                    {
                        medicalRecordWritEntity.Auditing2DoctorId = 0;
                    }
                    else
                    {
                        medicalRecordWritEntity.Auditing2DoctorId = Convert.ToInt32(dataRow["XGZBH0"]);
                    }
                    medicalRecordWritEntity.Auditing2DoctorName = Convert.ToString(dataRow["XGZXM0"]).Trim();
                    if (dataRow["XGZDJ0"] == DBNull.Value)
                    {
                        medicalRecordWritEntity.Auditing2DoctorLevel = 0;
                    }
                    else
                    {
                        medicalRecordWritEntity.Auditing2DoctorLevel = Convert.ToInt32(dataRow["XGZDJ0"]);
                    }

                    medicalRecordWritEntity.Auditing2Date = Convert.ToString(dataRow["XGRQ00"]).Trim();
                    medicalRecordWritEntity.Auditing2Time = Convert.ToString(dataRow["XGSJ00"]).Trim();

                    if (dataRow["XGZBH1"] == DBNull.Value)
                    {
                        medicalRecordWritEntity.Auditing3DoctorId = 0;
                    }
                    else
                    {
                        medicalRecordWritEntity.Auditing3DoctorId = Convert.ToInt32(dataRow["XGZBH1"]);
                    }
                    medicalRecordWritEntity.Auditing3DoctorName = Convert.ToString(dataRow["XGZXM1"]).Trim();
                    if (dataRow["XGZDJ1"] == DBNull.Value)
                    {
                        medicalRecordWritEntity.Auditing3DoctorLevel = 0;
                    }
                    else
                    {
                        medicalRecordWritEntity.Auditing3DoctorLevel = Convert.ToInt32(dataRow["XGZDJ1"]);
                    }
                    medicalRecordWritEntity.Auditing3Date = Convert.ToString(dataRow["XGRQ01"]).Trim();
                    medicalRecordWritEntity.Auditing3Time = Convert.ToString(dataRow["XGSJ01"]).Trim();
                    if (dataRow["DYRBH0"] == DBNull.Value)
                    {
                        medicalRecordWritEntity.PrinterId = 0;
                    }
                    else
                    {
                        medicalRecordWritEntity.PrinterId = Convert.ToInt32(dataRow["DYRBH0"]);
                    }
                    medicalRecordWritEntity.PrinterName = Convert.ToString(dataRow["DYRXM0"]).Trim();
                    medicalRecordWritEntity.PrintDate = Convert.ToString(dataRow["DYRQ00"]).Trim();
                    medicalRecordWritEntity.PrintTime = Convert.ToString(dataRow["DYSJ00"]).Trim();
                    medicalRecordWritEntity.FinalDoctorId = Convert.ToInt32(dataRow["ZHZBH0"]);
                    medicalRecordWritEntity.FinalDoctorName = Convert.ToString(dataRow["ZHZXM0"]).Trim();
                    medicalRecordWritEntity.FinalDoctorLevel = Convert.ToInt32(dataRow["ZHZDJ0"]);
                    medicalRecordWritEntity.FinalDate = Convert.ToString(dataRow["ZHRQ00"]).Trim();
                    medicalRecordWritEntity.FinalTime = Convert.ToString(dataRow["ZHSJ00"]).Trim();
                    // A missing XMLNR0 stays null rather than an empty string, so callers can tell
                    // no content apart from empty content.
                    if (dataRow["XMLNR0"] == DBNull.Value)
                    {
                        medicalRecordWritEntity.XMLNR0 = null;
                    }
                    else
                    {
                        medicalRecordWritEntity.XMLNR0 = Convert.ToString(dataRow["XMLNR0"]).Trim();
                    }
                    // A missing CDA000 is replaced by an empty root element, so code that parses
                    // CDAContent as XML always gets a well-formed document.
                    if (dataRow["CDA000"] == DBNull.Value)
                    {
                        medicalRecordWritEntity.CDAContent = "<root></root>";
                    }
                    else
                    {
                        medicalRecordWritEntity.CDAContent = Convert.ToString(dataRow["CDA000"]).Trim();
                    }
                    // DQDKYS is converted only when it has text, which avoids the DBNull
                    // exception. When the column is null the property keeps its default.
                    if (!String.IsNullOrEmpty(dataRow["DQDKYS"].ToString()))
                    {
                        medicalRecordWritEntity.DQDKYS = Convert.ToInt32(dataRow["DQDKYS"]);
                    }
                    if (!String.IsNullOrEmpty(dataRow["JMHSJ0"].ToString()))
                    {
                        medicalRecordWritEntity.JMHSJ0 = dataRow["JMHSJ0"].ToString();
                    }
                    if (!String.IsNullOrEmpty(dataRow["WJMC00"].ToString()))
                    {
                        medicalRecordWritEntity.WJMC00 = dataRow["WJMC00"].ToString();
                    }
                    
                    medicalRecordWritEntity.StampDate = Convert.ToString(dataRow["GZRQ00"]);
                    medicalRecordWritEntity.StampTime = Convert.ToString(dataRow["GZSJ00"]);
                    // This reads the same first row as dataRow, so RYRQ00 comes from the joined
                    // ZY_BRXXB0 record of this stay.
                    medicalRecordWritEntity.RYRQ00 = Convert.ToString(ds.Tables[0].Rows[0]["RYRQ00"]);
                    // These columns are read with ToString, so a DBNull, for example from the left
                    // join, becomes an empty string instead of throwing.
                    medicalRecordWritEntity.WSHBID = (dataRow["WSHBID"]).ToString();
                    medicalRecordWritEntity.WSQYMC = dataRow["WSQYMC"].ToString();
                    medicalRecordWritEntity.SFHBWS = dataRow["SFHBWS"].ToString();//是否合并文书类型
                    medicalRecordWritEntity.HBWJMC = dataRow["HBWJMC"].ToString();//合并文档名
                    medicalRecordWritEntity.HBWSMC = dataRow["HBWSMC"].ToString();//合并文书名称
                    medicalRecordWritEntity.DKIP00 = dataRow["DKIP00"].ToString();
                    medicalRecordWritEntity.PXRQ00 = dataRow["PXRQ00"].ToString();              
                    medicalRecordWritEntity.PXSJ00 = dataRow["PXSJ00"].ToString();
                    medicalRecordWritEntity.THYY00 = dataRow["THYY00"].ToString();        //退回原因
                    medicalRecordWritEntity.THRQ00 = dataRow["THRQ00"].ToString();        //退回日期
                    medicalRecordWritEntity.THSJ00 = dataRow["THSJ00"].ToString();
                    medicalRecordWritEntity.JSRQ00 = dataRow["JSRQ00"].ToString();//接收日期
                    medicalRecordWritEntity.JSSJ00 = dataRow["JSSJ00"].ToString();//接收时间

                    // The sign-status fields are filled only when the system parameter
                    // ZS_BLWSSFSYDJQ is "Y". With the default "N" they keep their defaults.
                    if (SystemUtil.GetSystemParameter("ZS_BLWSSFSYDJQ", "N") == "Y")
                    {
                        // QZZT00 is set to "1" when isMedicalRecordAllSign returns true for this
                        // stay and document, and to "0" otherwise.
                        medicalRecordWritEntity.QZZT00 = isMedicalRecordAllSign(medicalRecordWritEntity.InHospitalId, medicalRecordWritEntity.WritId) ? "1" : "0";
                        // An empty QZZGDJ, for example when no item row matched the subquery,
                        // gives -1. Otherwise its integer value is stored.
                        medicalRecordWritEntity.SignMaxDoclevel = String.IsNullOrEmpty(dataRow["QZZGDJ"].ToString()) ? -1 : Convert.ToInt32(dataRow["QZZGDJ"].ToString());
                    }

                    // This parameter is read through GetSystemParameterRealTime, unlike the one
                    // above, and the extra lookup runs only when its value is "W".
                    if (SystemUtil.GetSystemParameterRealTime("ZS_CARZLX", "N") == "W")
                    {
                        // The query selects signature records of type lx0000='1' and qmlx00='2'
                        // for this stay whose lyid00 equals the document id, joined to bm_ygbm00
                        // on qmyhbh=xkh000. It sorts them by qmid00 descending, so the first row
                        // is the one with the highest qmid00.
                        var sql = "select b.zwxm00 zwxm00  from zs_dzqmjl a, bm_ygbm00 b where a.qmyhbh=b.xkh000 and  a.zyid00=" + medicalRecordWritEntity.InHospitalId + " and a.lx0000='1' and a.qmlx00='2' and  a.lyid00='" + entryId + "' order by qmid00 desc";
                        var yyztbz = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                        // When no signature row matches, SJYSXM keeps its default. Otherwise it
                        // takes zwxm00 from the first row only.
                        if (yyztbz != null && yyztbz.Rows.Count > 0)
                            medicalRecordWritEntity.SJYSXM = yyztbz.Rows[0]["zwxm00"].ToString();
                    }
                        
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return medicalRecordWritEntity;
        }

        /// <summary>
        /// Doubles every single quote so that the value can sit inside a quoted SQL literal, for
        /// example a'b becomes a''b. A null input is returned as null, and concatenation then turns
        /// it into an empty string inside the SQL.
        /// </summary>
        private static string QuoteSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
