/*
 * Writes and removes rows of the Oracle table BA_LJSHB0: inserts build a row from an
 * InpatientEntity plus a caller-given WTSZ00 value, and deletes match on LSH000, the column
 * inserts fill from InHospitalId.
 */
using Medical.Common.Data;
using Medical.Entity.Common;
using System.Data.Common;
using System.Data.OracleClient;

namespace Medical.Common
{
    public class BA_LJSHB0Handler
    {       
        public void InsertToBA_LJSHB0(InpatientEntity inpatientPri,string wtsz00)
        {
            // ID0000 is drawn from sequence SQ_BA_LJSHB0_ID0000 inside the statement, so callers
            // never supply a key.
            string sql = "insert into BA_LJSHB0(ID0000,LSH000,BRXM00,ZYH000,CYRQ00,CYKBMC,WTSZ00) \r\n                    values(SQ_BA_LJSHB0_ID0000.NEXTVAL,:LSH000,:BRXM00,:ZYH000,:CYRQ00,:CYKBMC,:WTSZ00)";
            DbParameter[] parameters = new DbParameter[]{ new OracleParameter(":LSH000", inpatientPri.InHospitalId),
                    new OracleParameter(":BRXM00", inpatientPri.Name),
                    new OracleParameter(":ZYH000", inpatientPri.InHospitalNumber),                   
                    new OracleParameter(":CYRQ00", inpatientPri.OutDate),                   
                    new OracleParameter(":CYKBMC", inpatientPri.CurrentDeptName),
                    new OracleParameter(":WTSZ00", wtsz00)};
            OracleDataAccess.ExecuteNoneQuery(sql,parameters);
        }
        public void DeleteBA_LJSHB0(int lsh000)
        {
            // Removes every row with that LSH000, so repeated inserts for one patient are all
            // deleted together.
            string sql = "delete from BA_LJSHB0 where lsh000 ="+lsh000;
            OracleDataAccess.ExecuteNoneQuery(sql);
        }
    }
}
