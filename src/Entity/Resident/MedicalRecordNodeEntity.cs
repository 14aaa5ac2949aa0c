/*
 * Represents one node of a template's tree. ParentNodeId links the node to its parent, and
 * SubNodeList, which is null unless assigned, holds its children.
 */
using System.Collections.Generic;

namespace Medical.Entity.Resident
{
    public class MedicalRecordNodeEntity
    {
        public int Id { get; set; }
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
        public string Leaf { get; set; }
        public string NodeName { get; set; }
        public int ParentNodeId { get; set; }
        public List<MedicalRecordNodeEntity> SubNodeList { get; set; }
        public int TemplateId { get; set; }
    }
}
