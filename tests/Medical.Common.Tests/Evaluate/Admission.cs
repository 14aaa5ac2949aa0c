using System.Collections.Generic;
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Resident;

namespace Medical.Common.Tests.Evaluate
{
    /// <summary>Seeds for the evaluate tests: scoring items (ZS_BLPGXM for V1, ZS_BLPFXM for V2), one admission
    /// (ZYID00 500 in department 101 of the example data) with its writs, QC check items the audit runs.</summary>
    internal static class Admission
    {
        public const int Id = 500;

        /// <summary>A scoring item of the hospital in ZS_YYBH00 (or yy), linked to QC check item qc when given.</summary>
        public static void Item(bool v2, string code, decimal full, string name = null, string qc = null, string yy = null,
            string speciality = null, string diagnosis = null)
        {
            var args = new List<object> { ":id", long.Parse(code), ":c", code, ":n", name ?? "项" + code, ":f", full,
                ":y", yy ?? SystemUtil.SystemParameters["ZS_YYBH00"], ":q", qc };
            if (v2) args.AddRange(new object[] { ":zk", speciality, ":zd", diagnosis });
            TestDb.Run("insert into " + (v2 ? "ZS_BLPFXM" : "ZS_BLPGXM") + " (XMID00,XMBH00,XMMC00,JBYQ00,KFXM00,XMZF00,KFBZ00,XTBZ00,SFYX00,KF0000,DXKFBZ,SFZDPF,PXID00,YYBH00,ZKXMBH"
                + (v2 ? ",BMZKMC,ZKZD00" : "") + ") values (:id,:c,:n,'要求','项目',:f,'标准','0','1',:f,'0','1',:id,:y,:q" + (v2 ? ",:zk,:zd" : "") + ")", args.ToArray());
        }

        /// <summary>A QC check item the audit runs (SFZDJC '1'), charged to scoring item itemCode.</summary>
        public static void Qc(bool v2, string qcCode, string itemCode, decimal score)
        {
            TestDb.Run("insert into ZS_ZKXM00 (XMBH00,XMMC00,XMLX00,SFZDJC) values (:q,:n,'2','1')", ":q", qcCode, ":n", "检查" + qcCode);
            Item(v2, itemCode, score, null, qcCode);
        }

        /// <summary>Signs in and seeds the stay: admitted 2024-03-01 08:00, discharged at "yyyyMMdd HH:mm:ss" (null: still in).</summary>
        public static void Seed(string discharged, int id = Id)
        {
            if (id == Id) TestDb.SignIn();
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00,BRID00,XM0000,XB0000,RYRQ00,CYDJRQ,CYDJSJ,RZKS00,DQKS00) values (:id,900,'王五','男','20240301',:d,:t,101,101)",
                ":id", id, ":d", discharged == null ? null : discharged.Substring(0, 8), ":t", discharged == null ? null : discharged.Substring(9));
            TestDb.Run("insert into ZS_BLXX01 (ZYID00,RYSJ00,DQKSBH,YSZBH0,YSZMC0,BLZT00,PDFS00,KSPDFS) values (:id,'08:00:00',101,1,'一组','1',:s,0)",
                ":id", id, ":s", id == Id ? (object)0 : null);
            if (id == Id) TestDb.Run("insert into BM_BRXXB0 (BRID00,BRXX00) values (900,'A')");
        }

        /// <summary>A writ of the stay created and submitted at "yyyyMMdd HH:mm:ss", with its XML body.</summary>
        public static void Writ(int writId, string itemCode, string created, string submitted, string xml = "<root/>", int id = Id)
        {
            TestDb.Run("insert into ZS_BLWS00 (WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJRQ00,CJSJ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,ZHZBH0,ZHZDJ0,PXRQ00,PXSJ00,XMLNR0)"
                + " values (:w,:id,:c,:n,'1',1,:cd,:ct,'1',:sd,:st,'1','1',0,'0',:cd,:ct,:x)", ":w", writId, ":id", id, ":c", itemCode, ":n", "文书" + itemCode,
                ":cd", created.Substring(0, 8), ":ct", created.Substring(9), ":sd", submitted.Substring(0, 8), ":st", submitted.Substring(9), ":x", xml);
        }

        public static List<MedicalRecordFlawEntity> Audit(bool v2)
        {
            return v2 ? new MedicalRecordEvaluateV2Handler().AutoEvaluate(Id, false, false, false)
                      : new MedicalRecordEvaluateHandler().AutoEvaluate(Id, false, false, false);
        }

        /// <summary>The rows of a query, each as its values joined by spaces.</summary>
        public static string[] Rows(string sql)
        {
            return OracleDataAccess.ExecuteDataSet(sql).Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
        }
    }
}
