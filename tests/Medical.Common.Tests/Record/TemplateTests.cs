/*
 * Tests MedicalRecordTemplateHandler, MedicalRecordQueryHandler and
 * MedicalGraphicsTemplateHandler. Categories are coded as they are added, templates are stored
 * with their file bytes and read back, and a template is pasted into another category. A
 * template's XML is indexed as a query-node tree, and a diagram template is filed and removed.
 * Each test seeds only what it reads back, mostly through the handlers themselves.
 */
using System.IO;
using System.Linq;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.Record
{
    public class TemplateTests
    {
        /// <summary>
        /// Writes three bytes to a temp file and adds a template pointing at it. The file is
        /// deleted right after, so later reads of MBNR01 show the bytes were copied into the
        /// database at add time.
        /// </summary>
        private static int AddTemplate(MedicalRecordTemplateHandler h, int sortId, string name, MedicalRecordTemplateType type)
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            int id = h.AddMedicalRecordTemplate(new MedicalRecordTemplateEntity
            {
                Name = name, SortId = sortId, Disease = "阑尾炎", ItemCode = "21", State = "1",
                OperatorId = 1, OperatorName = "张医生", TemplateFileName = file
            }, type);
            File.Delete(file);
            return id;
        }

        [Fact]
        public void ACategoryAndATemplateAreAddedAndListedBack()
        {
            TestDb.SignIn();
            MedicalRecordTemplateHandler h = new MedicalRecordTemplateHandler();
            // An empty parent code makes a top category.
            MedicalRecordTemplateSortEntity root = h.AddMedicalRecordTemplateSort("", new MedicalRecordTemplateSortEntity
            { Name = "外科", BelongTo = "1", DeptId = 101, DoctorId = 1, OperatorId = 1, OperateDate = "20240101", OperateTime = "08:00:00" }, MedicalRecordTemplateType.病历);
            MedicalRecordTemplateSortEntity child = h.AddMedicalRecordTemplateSort(root.Code, new MedicalRecordTemplateSortEntity
            { Name = "入院", BelongTo = "1", DeptId = 101, DoctorId = 1, OperatorId = 1 }, MedicalRecordTemplateType.病历);
            MedicalRecordTemplateSortEntity second = h.AddMedicalRecordTemplateSort(root.Code, new MedicalRecordTemplateSortEntity
            { Name = "出院", BelongTo = "1", DeptId = 101, DoctorId = 1, OperatorId = 1 }, MedicalRecordTemplateType.病历);
            // Codes grow five digits per level and count from 00001 under each parent: the root is
            // 00001, its first child 0000100001 and its second 0000100002.
            Assert.Equal("00001", root.Code);
            Assert.Equal("0000100001", child.Code);
            Assert.Equal("0000100002", second.Code);
            // Listed for doctor 1 in department 101, with the parent first and its children in the
            // order they were added.
            Assert.Equal(new[] { "外科", "入院", "出院" }, h.GetMedicalRecordTemplateSortList(1, 101, MedicalRecordTemplateType.病历).Select(s => s.Name));

            int id = AddTemplate(h, child.Id, "阑尾炎入院记录", MedicalRecordTemplateType.病历);
            MedicalRecordTemplateEntity t = h.GetMedicalRecordTemplateListAllBySort(child.Id, MedicalRecordTemplateType.病历).Single();
            Assert.Equal(id, t.Id);
            Assert.Equal(new byte[] { 1, 2, 3 }, t.MBNR01);
        }

        [Fact]
        public void ASegmentTemplateIsPastedIntoAnotherCategory()
        {
            TestDb.SignIn();
            MedicalRecordTemplateHandler h = new MedicalRecordTemplateHandler();
            // Sort id 5 is not a created category; the paste only needs the copy's SortId to
            // change to 6.
            int id = AddTemplate(h, 5, "查体片段", MedicalRecordTemplateType.病历模板);
            string msg = "";
            MedicalRecordTemplateEntity copy = null;
            // On success the copy comes back through the ref argument with a new id and the same
            // name and bytes.
            Assert.True(h.PasteTemplate(id.ToString(), new MedicalRecordTemplateEntity { SortId = 6 }, ref msg, ref copy, MedicalRecordTemplateType.病历模板));
            Assert.NotEqual(id, copy.Id);
            Assert.Equal(6, copy.SortId);
            Assert.Equal("查体片段", copy.Name);
            Assert.Equal(new byte[] { 1, 2, 3 }, copy.MBNR01);
        }

        [Fact]
        public void ATemplatesQueryNodesAreIndexedAsATree()
        {
            TestDb.SignIn();
            // A BM_BRXXJG field row for the GetPatientBasicInfoFieldList check at the end.
            TestDb.Run("insert into BM_BRXXJG (ZDMC00, ZDZWMC, SSBMC0, SSBZWM) values ('XM0000', '姓名', 'ZY_BRXXB0', '住院病人')");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // A region is named by its Id or Reserve2 attribute. 主诉 holds only text, while 现病史
            // holds two named sections.
            doc.LoadXml("<DocObjContent><Region Id='主诉'><Content_Text>腹痛</Content_Text></Region>"
                + "<Region Reserve2='现病史'><Section Reserve2='起病'><Content_Text/></Section><Section Reserve2='诊治经过'><Content_Text/></Section></Region></DocObjContent>");
            new MedicalRecordTemplateHandler().GatherMedicalRecordTemplateQueryNodeInfo(9, 0, doc.DocumentElement);

            MedicalRecordQueryHandler q = new MedicalRecordQueryHandler();
            // The template's nodes hang under one root named 全文. A region with no sections is
            // marked Leaf '1', and sections become children of their region.
            MedicalRecordNodeEntity root = q.GetQueryNodeList(9).Single();
            Assert.Equal("全文", root.AttributeValue);
            Assert.Equal(new[] { "主诉", "现病史" }, root.SubNodeList.Select(n => n.AttributeValue));
            Assert.Equal("1", root.SubNodeList[0].Leaf);
            Assert.Equal(new[] { "起病", "诊治经过" }, root.SubNodeList[1].SubNodeList.Select(n => n.AttributeValue));
            Assert.Equal("XM", q.GetPatientBasicInfoFieldList("").Single().PYSM00);
        }

        [Fact]
        public void ADiagramTemplateIsFiledUnderADepartmentCategory()
        {
            TestDb.SignIn();
            MedicalGraphicsTemplateHandler h = new MedicalGraphicsTemplateHandler();
            MedicalGraphicsTemplateSortEntity sort = h.AddMedicalGraphicsTemplateSort("", new MedicalGraphicsTemplateSortEntity
            { Name = "腹部", BelongTo = "1", DeptId = 101, DoctorId = 1, OperatorId = 1, OperateDate = "20240101", OperateTime = "08:00:00" });
            int id = h.AddMedicalGraphicsTemplate(new MedicalGraphicsTemplateEntity { SortId = sort.Id, Name = "阑尾切口", Remarks = "", Content = new byte[] { 4, 5 } });
            // Adding a sub-category under this category is expected to throw CustomedException, so
            // the list below still holds one category.
            Assert.Throws<Medical.Entity.Common.CustomedException>(() => h.AddMedicalGraphicsTemplateSort(sort.Code, new MedicalGraphicsTemplateSortEntity { Name = "子类", BelongTo = "1", DeptId = 101 }));

            Assert.Equal("00001", h.GetMedicalGraphicsTemplateSortList(1, 101).Single().Code);
            MedicalGraphicsTemplateEntity t = h.GetMedicalGraphicsTemplateListByDept(101).Single();
            Assert.Equal(id, t.Id);
            Assert.Equal(new byte[] { 4, 5 }, t.Content);
            // After the delete, the category's template list must be empty.
            h.DeleteMedicalGraphicsTemplate(id);
            Assert.Empty(h.GetMedicalGraphicsTemplateListAllBySort(sort.Id));
        }
    }
}
