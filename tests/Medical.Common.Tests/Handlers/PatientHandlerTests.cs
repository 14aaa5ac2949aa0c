/*
 * Checks PatientHandler's numbering and record round trip. The counters hand out a fresh case id
 * on each call, AddPatient returns the new id, and lookups by id, case id or name find the stored
 * values.
 */
using Medical.Common.Handler;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class PatientHandlerTests
    {
        [Fact]
        public void ANewPatientGetsNumbersFromTheCountersAndIsFoundAgain()
        {
            TestDb.SignIn();
            PatientHandler patients = new PatientHandler();
            string caseId = patients.GetPatientCaseId();
            // Each call advances the counter, so two calls give different case ids.
            Assert.NotEqual(caseId, patients.GetPatientCaseId());
            Assert.NotEqual("", patients.GetPatientInHospitalId());

            int id = patients.AddPatient(new PatientEntity { CaseId = caseId, Name = "王小明", Gender = "男", Birthday = "19800101", FeeTypeId = 1, OperatorId = 1, State = "Y" });
            PatientEntity back = patients.GetPatientInfoById(id);
            Assert.Equal("王小明", back.Name);
            Assert.Equal(caseId, back.CaseId);
            // WorkUnitId is left unset here and reads back as 0.
            Assert.Equal(0, back.WorkUnitId);
            Assert.Equal(id, Assert.Single(patients.GetPatientListByCaseId(caseId)).Id);
            // With true, the fragment "小" finds the patient; with false, the same fragment finds
            // nobody.
            Assert.Single(patients.GetPatientListByName("小", true));
            Assert.Empty(patients.GetPatientListByName("小", false));
            // No patient has been added after id yet, so id + 1 returns null.
            Assert.Null(patients.GetPatientInfoById(id + 1));

            // WorkUnitId and OccupationExit are stored and read back when they are set.
            int worker = patients.AddPatient(new PatientEntity { CaseId = patients.GetPatientCaseId(), Name = "李四", Gender = "男", Birthday = "19850101", FeeTypeId = 1, OperatorId = 1, State = "Y", WorkUnitId = 7, OccupationExit = "在职" });
            Assert.Equal(7, patients.GetPatientInfoById(worker).WorkUnitId);
            Assert.Equal("在职", patients.GetPatientInfoById(worker).OccupationExit);
        }
    }
}
