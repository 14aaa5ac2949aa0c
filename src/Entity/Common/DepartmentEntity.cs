/*
 * Department record that can nest, because each entry may hold a list of child departments and so
 * form a tree.
 */
using System.Collections.Generic;

namespace Medical.Entity.Common
{
    public class DepartmentEntity
    {
        /// <summary>
        /// Held alongside the integer DeptId as a separate decimal value, and nothing here keeps
        /// the two in step.
        /// </summary>
        public decimal _DeptId { get; set; }
        public string DeptCode { get; set; }
        public int DeptId { get; set; }
        public string DeptName { get; set; }
        public string DeptType { get; set; }
        public bool IsLeaf { get; set; }
        public string PinYinCode { get; set; }
        /// <summary>
        /// Null unless a caller fills it. IsLeaf is a separate flag and is not derived from this
        /// list.
        /// </summary>
        public List<DepartmentEntity> SubDeptList { get; set; }
        public string WuBiCode { get; set; }
    }
}
