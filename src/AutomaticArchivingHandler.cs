/*
 * Archives case records in bulk with one Oracle UPDATE. It sets BLZT00 to 3 on every ZS_BLXX01 row
 * whose ZYID00 is listed in VW_ZS_WGDBL0 with a CYDJRQ older than the given number of days, and
 * stamps the archive date and time from the database clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Medical.Common;
using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Entity.Common;

namespace Medical.Common
{
    public class AutomaticArchivingHandler
    {
         /// <summary>
        /// 自动归档处理
        /// </summary>
        /// <returns></returns>
           public  int AutomoticArchiving(string datacount, List<NameValueEntity> errList)
        {
            int returnint = 0;

            try
            {
                string query = @"Update ZS_BLXX01 set BLZT00= 3,GDRQ00=to_char(sysdate,'yyyyMMdd'),GDSJ00=to_char(sysdate,'hh24:mi:SS') WHERE ZYID00 IN (select ZYID00 from VW_ZS_WGDBL0 WHERE CYDJRQ<to_char(sysdate-{0},'yyyyMMdd'))";
                // datacount is parsed with the invariant culture, so "7" gives sysdate-7. A
                // non-numeric value throws before any SQL runs, is recorded in errList, and leaves
                // the result at 0.
                query = string.Format(query, decimal.Parse(datacount, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
                
                returnint = OracleDataAccess.ExecuteNoneQuery(query);

            }
            catch (Exception ex)
            {
                NameValueEntity entity = new NameValueEntity(SystemUtil.Now.ToString(), ex.Message);
                errList.Add(entity);
            }
         
           
            return returnint;
        }
    }
}
