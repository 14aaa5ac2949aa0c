/*
 * Gathers one user's identity, level strings and department, doctor-type and duty objects, plus
 * role and department-right lists; each RoleEntity in RoleList carries its own RightList, giving a
 * user-role-right chain.
 */
using System.Collections.Generic;

namespace Medical.Entity.Common
{
    public class UserEntity
    {
        public string AnaesthesiaLevel { get; set; }
        public string AntibioticsLevel { get; set; }
        public string CardNumber { get; set; }
        public string CostlyLevel { get; set; }
        public DepartmentEntity Department { get; set; }
        /// <summary>
        /// Both lists and the three object members are null until set, so callers must check before
        /// iterating or dereferencing them.
        /// </summary>
        public List<DepartmentRightEntity> DeptRightList { get; set; }
        public DoctorTypeEntity DoctorType { get; set; }
        public DutyEntity Duty { get; set; }
        public string Gender { get; set; }
        public string NerveLevel { get; set; }
        public string Password { get; set; }
        public string PinyinCode { get; set; }
        public string PoisonLevel { get; set; }
        /// <summary>
        /// RecipeLevel is an int, while the other level members are strings.
        /// </summary>
        public int RecipeLevel { get; set; }
        public int RegisterSort { get; set; }
        public List<RoleEntity> RoleList { get; set; }
        public string State { get; set; }
        public string UserAttribute { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string WubiCode { get; set; }
    }
}
