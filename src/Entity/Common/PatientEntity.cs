/*
 * Patient master record holding identity, contact, medicare, work unit and contact-person details,
 * plus the operator who last handled the record and when. Every field is a plain settable property
 * with no validation.
 */
namespace Medical.Entity.Common
{
    public class PatientEntity
    {
        public string Birthday { get; set; }
        public string BloodType { get; set; }
        public string CaseId { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CredentialsNumber { get; set; }
        public string CredentialsType { get; set; }
        /// <summary>
        /// FeeTypeId, Id, InHospitalCount, OperatorId and WorkUnitId are the only integer fields.
        /// Everything else, including Birthday and Gender, is a string.
        /// </summary>
        public int FeeTypeId { get; set; }
        public string Gender { get; set; }
        public string Health { get; set; }
        public string HomeAddress { get; set; }
        public string HomeZipCode { get; set; }
        public int Id { get; set; }
        public int InHospitalCount { get; set; }
        public string InState { get; set; }
        public string LinkmanAddress { get; set; }
        public string LinkmanName { get; set; }
        public string LinkmanPhone { get; set; }
        public string LinkmanRelation { get; set; }
        public string Marry { get; set; }
        public string MedicareCardNumber { get; set; }
        public string MedicareId { get; set; }
        public string MedicareTypeId { get; set; }
        public string Name { get; set; }
        public string Nation { get; set; }
        public string Occupation { get; set; }
        public string OccupationExit { get; set; }
        /// <summary>
        /// OperateDate and OperateTime are separate strings and go together with OperatorId.
        /// </summary>
        public string OperateDate { get; set; }
        public string OperateTime { get; set; }
        public int OperatorId { get; set; }
        public string PatientType { get; set; }
        public string Phone { get; set; }
        public string Province { get; set; }
        public string Remark { get; set; }
        public string RH { get; set; }
        /// <summary>
        /// State and InState are two distinct string fields, and nothing here links one to the
        /// other.
        /// </summary>
        public string State { get; set; }
        public int WorkUnitId { get; set; }
        public string WorkUnitName { get; set; }
        public string WorkUnitZipCode { get; set; }
    }
}
