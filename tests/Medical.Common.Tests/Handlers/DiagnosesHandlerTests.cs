/*
 * Tests storing, reading, deleting and comparing the diagnoses of one hospital stay. SeedDiagnoses
 * fills the category, doubt and cure-effect dictionaries and then adds one diagnosis per
 * (category, ICD code) pair, always for patient 7, stay 70 and logger 1. CompareDiagnoses compares
 * the codes of two categories and answers with 符合 (match), 不符合 (no match) or 未做 (not done).
 */
using System.Linq;
using Medical.Common.Handler;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class DiagnosesHandlerTests
    {
        /// <summary>
        /// Arguments alternate between a category code and an ICD code; an odd trailing argument is
        /// ignored by the i + 1 bound.
        /// </summary>
        internal static void SeedDiagnoses(params string[] sortAndCode)
        {
            TestDb.SignIn();
            TestDb.Run("insert into XT_ZDLB00 (DM0000, MC0000) values ('1', '入院诊断')");
            TestDb.Run("insert into XT_ZDLB00 (DM0000, MC0000) values ('2', '出院主要诊断')");
            TestDb.Run("insert into XT_SFYZ00 (DM0000, MC0000) values ('0', '否')");
            TestDb.Run("insert into XT_ZLXG00 (DM0000, MC0000) values ('1', '治愈')");
            DiagnosesHandler handler = new DiagnosesHandler();
            for (int i = 0; i + 1 < sortAndCode.Length; i += 2)
            {
                handler.AddDiagnosesInfo(new DiagnosesEntity
                {
                    PatientId = 7, InHospitalId = 70, LoggerId = 1, DiagnoseDate = "20240105", DiagnoseTime = "08:00:00",
                    DiagnosesSort = new DictionaryDataEntity { Code = sortAndCode[i] },
                    ICD9 = new DictionaryDataEntity { Code = sortAndCode[i + 1], Name = "病" + sortAndCode[i + 1] },
                    DoubtDiagnoses = new DictionaryDataEntity { Code = "0" },
                    CureEffect = new DictionaryDataEntity { Code = "1" }
                });
            }
        }

        [Fact]
        public void DiagnosesOfAStayAreStoredReadAndCompared()
        {
            // This gives category 1 {K35.9} and category 2 {K35.9, K80.2}.
            SeedDiagnoses("1", "K35.9", "2", "K35.9", "2", "K80.2");
            DiagnosesHandler handler = new DiagnosesHandler();
            var all = handler.GetDiagnosesInfoByInHospitalId(70, "");
            Assert.Equal(3, all.Count);
            // The doctor's name is filled in from logger 1 when the diagnosis is read back.
            Assert.Equal("张医生", all[0].DiagnoseDoctorName);
            Assert.Equal("入院诊断", all[0].DiagnosesSort.Name);
            // The second argument filters by category, with the empty string meaning all; category
            // 2 gives both of its codes in order.
            Assert.Equal(new[] { "K35.9", "K80.2" }, handler.GetDiagnosesInfoByInHospitalId(70, "2").Select(d => d.ICD9.Code));
            Assert.Equal(3, handler.GetDiagnosesInfoByPatientId(7).Count);
            Assert.Equal(3, handler.GetDiangosesByInHospitalID(70, "1").Count);
            Assert.Empty(handler.GetDiangosesByInHospitalID(70, "2"));
            // Category 1 has one code and category 2 has two, so they do not match.
            Assert.Equal("不符合", handler.CompareDiagnoses(70, "1", "2"));

            handler.DelDiangosesByZdlb(70, new[] { "2" });
            // With category 2 deleted, one side has nothing to compare, so the answer is 未做.
            Assert.Equal("未做", handler.CompareDiagnoses(70, "1", "2"));
            // Only the category-1 diagnosis was left, so deleting it by id empties the stay.
            handler.DelDiangoses(all[0].Id);
            Assert.Empty(handler.GetDiagnosesInfoByInHospitalId(70, ""));
        }

        [Fact]
        public void CompareDiagnosesMatchesCodesOfEqualSizedCategories()
        {
            // Both categories have two codes, but {K35.9, I10} differs from {K35.9, E11}, so equal
            // sizes alone do not make a match.
            SeedDiagnoses("1", "K35.9", "2", "K35.9", "1", "I10", "2", "E11");
            Assert.Equal("不符合", new DiagnosesHandler().CompareDiagnoses(70, "1", "2"));
            SeedDiagnoses("1", "K35.9", "2", "K35.9");
            Assert.Equal("符合", new DiagnosesHandler().CompareDiagnoses(70, "1", "2"));
        }
    }
}
