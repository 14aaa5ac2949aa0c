/*
 * Reads the transfusion applications of one hospital stay from XK_SXSQ00, optionally narrowed to
 * one application state, and maps each row to a TansfusionEntity in the order the query returns
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Medical.Entity.Common;
using System.Data;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 输血Handler
    /// </summary>
    public class BloodBandHandler
    {
        /// <summary>
        /// 查询特定Id的输血Entity
        /// </summary>
        /// <param name="inhospitalid">住院流水号</param>
        /// <param name="state">申请状态</param>
        /// <returns>输血Entity</returns>
        public List<TansfusionEntity> GetTansfusionEntityByInHospitalId(int inHospitalId, string state)
        {
            StringBuilder sql = new StringBuilder();
            DataSet ds = null;
            List<TansfusionEntity> tansfusions = new List<TansfusionEntity>();
            try
            {
                sql.Append("select XKBMBH,KSMC00,SQDH00,ZYID00,BRID00,CH0000,SQZT00,SXSZ00,SXCF00,SXSL00,SXDW00");
                sql.Append(" from XK_SXSQ00 where ZYID00=").Append(inHospitalId);
                // A null or empty state applies no filter, so applications in every state are
                // returned. Quotes are doubled so the value stays inside the SQL literal.
                if (state != null && state != "")
                {
                    sql.Append(" and SQZT00='").Append(state.Replace("'", "''")).Append("'");
                }
                ds = OracleDataAccess.ExecuteDataSet(sql.ToString());

                TansfusionEntity tansfusion;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    tansfusion = new TansfusionEntity();
                    // Numeric columns go through Convert.ToInt32 and Convert.ToDecimal, which
                    // throw on a DBNull value. Text columns become an empty string on DBNull, and
                    // most of them are trimmed.
                    tansfusion.BloodBandDeptId = Convert.ToInt32(row["XKBMBH"]);
                    tansfusion.DeptName = Convert.ToString(row["KSMC00"]); 
                    tansfusion.ApplyFormId = Convert.ToString(row["SQDH00"]).Trim();
                    tansfusion.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    tansfusion.PatientId = Convert.ToInt32(row["BRID00"]);
                    tansfusion.BedNumber = Convert.ToString(row["CH0000"]).Trim();
                    tansfusion.State = Convert.ToString(row["SQZT00"]).Trim();
                    tansfusion.TansfusionAttribute = Convert.ToString(row["SXSZ00"]).Trim();
                    tansfusion.TansfusionComposing = Convert.ToString(row["SXCF00"]).Trim();
                    tansfusion.TansfusionAmount = Convert.ToDecimal(row["SXSL00"]);
                    tansfusion.TansfusionUnit = Convert.ToString(row["SXDW00"]);

                    tansfusions.Add(tansfusion);
                }
            }
            catch (Exception exp)
            {
                // Any failure is logged and rethrown, so the caller never receives a partial list.
                SystemUtil.LogError(exp, "");
                throw exp;
            }

            return tansfusions;
        }

    }
}
