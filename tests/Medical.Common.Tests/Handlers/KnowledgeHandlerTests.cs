/*
 * Exercises KnowledgeHandler's two parallel hierarchies: knowledge categories holding file-backed
 * documents, and text-snippet categories holding snippets. A category is added under a parent
 * code, where "" means top level, and receives a code built under that parent. A category cannot
 * be removed while it holds subcategories or content, so each test deletes the content first and
 * removes the category last.
 */
using System;
using System.Linq;
using System.Text;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class KnowledgeHandlerTests
    {
        [Fact]
        public void KnowledgeCategoriesAndDocumentsAreKeptPerOwner()
        {
            TestDb.SignIn();
            KnowledgeHandler handler = new KnowledgeHandler();
            // An empty parent code makes a top-level category; its Code is then passed as the
            // parent of the next one.
            KnowledgeSortEntity mine = handler.AddKnowledgeSort("", new KnowledgeSortEntity { Name = "我的", BelongTo = "0", DoctorId = 1, DeptId = 101, OperatorId = 1 });
            // The child's code is built under mine.Code and is asserted below as 001001.
            KnowledgeSortEntity child = handler.AddKnowledgeSort(mine.Code, new KnowledgeSortEntity { Name = "子类", BelongTo = "0", DoctorId = 1, DeptId = 101, OperatorId = 1, SFGML0 = "1" });
            // Doctor 2's private category and a BelongTo "2" category are added to check
            // visibility in the list below.
            handler.AddKnowledgeSort("", new KnowledgeSortEntity { Name = "他人", BelongTo = "0", DoctorId = 2, DeptId = 102, OperatorId = 2 });
            handler.AddKnowledgeSort("", new KnowledgeSortEntity { Name = "全院", BelongTo = "2", DoctorId = 2, DeptId = 102, OperatorId = 2 });
            Assert.Equal("001001", child.Code);
            // Doctor 1 in department 101 sees their own two categories and the BelongTo "2" one,
            // but not doctor 2's BelongTo "0" category.
            Assert.Equal(new[] { "我的", "子类", "全院" }, handler.GetMedicalRecordTemplateSortList(1, 101).Select(s => s.Name));

            // AddKnowledge reads the file named in KnowledgeFileName. The content is later read
            // back as UTF-8 bytes, after which the temp file can be deleted.
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "内容");
            int id = handler.AddKnowledge(new KnowledgeEntity { Lbid00 = child.Id, Mc0000 = "阑尾炎", KnowledgeFileName = file, Cjry00 = 1 });
            // The int overload lists a category's documents, and this category has exactly one.
            KnowledgeEntity doc = Assert.Single(handler.GetKnowledgeBySort(child.Id));
            Assert.Equal(id, doc.Id0000);
            Assert.Equal("内容", Encoding.UTF8.GetString(doc.Zsnr00));
            System.IO.File.Delete(file);
            handler.ChangeKnowledge(doc.Id0000, "阑尾炎2", Encoding.UTF8.GetBytes("新内容"), "");
            // The string overload takes a document id and returns that single document with its
            // changed name.
            Assert.Equal("阑尾炎2", handler.GetKnowledgeBySort(doc.Id0000.ToString()).Mc0000);

            // The parent is refused because it has a subcategory, and the child is refused because
            // it still holds a document; each refusal is an exception with the message shown.
            Exception ex = Assert.ThrowsAny<Exception>(() => handler.RemoveKnowledgeSort(mine.Id, mine.Code));
            Assert.Equal("该分类下有子分类，不能进行删除操作！", ex.Message);
            ex = Assert.ThrowsAny<Exception>(() => handler.RemoveKnowledgeSort(child.Id, child.Code));
            Assert.Equal("该分类下有知识库信息，不能进行删除操作！", ex.Message);

            // Once its only document is deleted, the child no longer appears in the list, and the
            // parent can then be removed.
            handler.DeleteKnowledge(doc.Id0000);
            Assert.DoesNotContain("子类", handler.GetMedicalRecordTemplateSortList(1, 101).Select(s => s.Name));
            Assert.True(handler.RemoveKnowledgeSort(mine.Id, mine.Code));
        }

        [Fact]
        public void TextSnippetsGetCodesAndOrderWithinTheirRecordType()
        {
            TestDb.SignIn();
            KnowledgeHandler handler = new KnowledgeHandler();
            // Snippet categories are coded per record type DZBLBH; the first two top-level codes
            // are 00001 and 00002.
            SegmentTextSortEntity first = handler.AddSegmentTextSort("", new SegmentTextSortEntity { Name = "主诉", DZBLBH = "D1", DoctorId = 1, DeptId = 101, OperatorId = 1, BelongTo = "0" });
            SegmentTextSortEntity second = handler.AddSegmentTextSort("", new SegmentTextSortEntity { Name = "查体", DZBLBH = "D1", DoctorId = 1, DeptId = 101, OperatorId = 1, BelongTo = "0" });
            Assert.Equal(new[] { "00001", "00002" }, new[] { first.Code, second.Code });
            // PLXH00 order numbers follow insertion order, 1 then 2. Oracle numbers come back as
            // decimal, hence 1m and 2m.
            Assert.Equal(new object[] { 1m, 2m }, Plxh("ZS_WBPDLB", "LBID00", first.Id, second.Id));
            // A child gets the parent's code plus its own five digits: 00002 becomes 0000200001.
            // Adding a child does not use up a top-level number, so the next top-level code is
            // 00003.
            SegmentTextSortEntity child = handler.AddSegmentTextSort(second.Code, new SegmentTextSortEntity { Name = "腹部", DZBLBH = "D1", DoctorId = 1, DeptId = 101, OperatorId = 1, BelongTo = "0" });
            SegmentTextSortEntity third = handler.AddSegmentTextSort("", new SegmentTextSortEntity { Name = "现病史", DZBLBH = "D1", DoctorId = 1, DeptId = 101, OperatorId = 1, BelongTo = "0" });
            Assert.Equal(new[] { "0000200001", "00003" }, new[] { child.Code, third.Code });

            int a = handler.Add_ZS_WBPDMB(new TextSegmentEntity { Lbid00 = first.Id, Mc0000 = "腹痛", PDWB00 = "腹痛2天", Cjry00 = 1 });
            int b = handler.Add_ZS_WBPDMB(new TextSegmentEntity { Lbid00 = first.Id, Mc0000 = "发热", PDWB00 = "发热1天", Cjry00 = 1 });
            // Snippets get their own order numbers, 1 and 2, within their category.
            Assert.Equal(new object[] { 1m, 2m }, Plxh("ZS_WBPDMB", "ID0000", a, b));
            handler.Update_ZS_WBPDMB(a, "腹痛伴呕吐", "腹痛2天伴呕吐", "");
            Assert.Equal("腹痛伴呕吐", handler.GetTextSegmentBySort(a.ToString()).Mc0000);

            // A category that still holds snippets cannot be removed, so both snippets are deleted
            // before the removal succeeds.
            Exception ex = Assert.ThrowsAny<Exception>(() => handler.RemoveSegmentTextSort(first.Id, first.Code));
            Assert.Equal("该分类下有文本片段信息，不能进行删除操作！", ex.Message);
            handler.Delete_ZS_WBPDMB(a);
            handler.Delete_ZS_WBPDMB(b);
            Assert.True(handler.RemoveSegmentTextSort(first.Id, first.Code));
        }

        /// <summary>
        /// Reads PLXH00 for the two ids in ascending order. Only the fixed table and column names
        /// and two ints are put into the SQL text.
        /// </summary>
        private static object[] Plxh(string table, string key, int id1, int id2)
        {
            return Medical.Common.Data.OracleDataAccess.ExecuteDataSet("select PLXH00 from " + table + " where " + key + " in (" + id1 + "," + id2 + ") order by PLXH00")
                .Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray();
        }
    }
}
