/*
 * Covers the inpatient CommonHandler: it builds WinForms and DevComponents AdvTree trees from
 * dictionary rows whose codes nest by prefix, builds template, segment and knowledge trees, reads
 * pick lists and sequence values, maps classes to same-named tables by reflection, checks order
 * times, moves orders to self-pay, round-trips record XML, summarises pre-operative tests, returns
 * signature images and posts over HTTP. Each test signs in through TestDb, seeds only the rows it
 * needs, and reads results back through the handler or through Scalar. ZS_BRJGYS exists only so
 * the mapper has a class whose name and properties match that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.DoctorAdvice;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.Inpatient
{
    /// <summary>A row of ZS_BRJGYS for the reflection mapper, which takes the table name from the class name.</summary>
    public class ZS_BRJGYS { public string JGYS00 { get; set; } public int? ZYID00 { get; set; } }

    public class CommonHandlerTests
    {
        /// <summary>
        /// Returns the first column of the first row, and throws if the query returns no row.
        /// </summary>
        static object Scalar(string sql) { return TestDb.Query(sql).Rows[0][0]; }

        /// <summary>
        /// Seeds four departments in a two-level hierarchy: 0101 and 0102 begin with 01, while 01
        /// and 02 are roots.
        /// </summary>
        static void Dictionary()
        {
            foreach (var r in new[] { new[] { "1", "内科", "01" }, new[] { "2", "心内科", "0101" }, new[] { "3", "外科", "02" }, new[] { "4", "呼吸内科", "0102" } })
                TestDb.Run("insert into ZS_DZBLBM (BMID00, BMMC00, BH0000) values (:i, :n, :b)", ":i", r[0], ":n", r[1], ":b", r[2]);
        }

        [Fact]
        public void ATreeNestsEachRowUnderTheNearestEarlierRowWhoseCodeItStartsWith()
        {
            TestDb.SignIn();
            Dictionary();
            // Ordered by BH0000, the rows are 01, 0101, 0102 and 02; 心内科 and 呼吸内科 nest under 内科,
            // and 外科 goes back to the root.
            TreeNode root = CommonHandler.CreateTree("ZS_DZBLBM", "BMID00", "BMMC00", "BH0000", "order by BH0000", "0", "全部", false, null, null);
            Assert.Equal("全部", root.Text);
            Assert.Equal(new[] { "内科", "外科" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "心内科", "呼吸内科" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // With the eighth argument set to true, each node text gets "_" plus its BMID00, which
            // gives "呼吸内科_4" for the second child of the first node.
            DevComponents.AdvTree.Node adv = CommonHandler.CreateAdvTree("ZS_DZBLBM", "BMID00", "BMMC00", "BH0000", "order by BH0000", "0", "全部", true, null, null);
            Assert.Equal("呼吸内科_4", adv.Nodes[0].Nodes[1].Text);
        }

        [Fact]
        public void ATemplateTreeLevelHoldsFoldersAndTemplatesWithTheirReviewState()
        {
            TestDb.SignIn();
            // Category 10 has SFGML0 '0' and becomes the folder 病程 with a single child. Category
            // 20 has SFGML0 '1' and gets no node of its own on this level, but its template 入院记录
            // does.
            TestDb.Run("insert into ZS_BLMBLB01 (MBLBID, MBLBMC, MBLBBH, DZBLBH, SFGML0, BLXZ00) values (10, '病程', '0000100001', 'D1', '0', '1')");
            TestDb.Run("insert into ZS_BLMBLB01 (MBLBID, MBLBMC, MBLBBH, DZBLBH, SFGML0, BLXZ00) values (20, '入院', '0000100002', 'D1', '1', '1')");
            TestDb.Run("insert into ZS_BLMB01 (MBID00, MBMC00, MBLBID, CZYBH0, SFYX00, SHZT00) values (301, '入院记录', 20, 1, '1', '2')");
            TreeNode root = new TreeNode();
            CommonHandler.GetTemplateTreeNode("", "1", "D1", "00001", null, null, false, ref root);
            var nodes = root.Nodes.Cast<TreeNode>().ToDictionary(n => n.Text);
            Assert.Equal(new[] { "入院记录", "病程" }, nodes.Keys.OrderBy(k => k == "病程"));
            Assert.Single(nodes["病程"].Nodes);                                            // the folder's expander
            // The template node's Tag is a MedicalRecordTemplateEntity carrying MBID00 301.
            Assert.Equal(301, ((MedicalRecordTemplateEntity)nodes["入院记录"].Tag).Id);
            // A template with SHZT00 '2' is expected to show state image 1.
            Assert.Equal(1, nodes["入院记录"].StateImageIndex);
        }

        [Fact]
        public void TemplatesWhoseIdsSharePrefixesStayOnTheSameLevelOfTheAdvTree()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_BLMBLB01 (MBLBID, MBLBMC, MBLBBH, DZBLBH, SFGML0, BLXZ00, MBGS00) values (10, '入院', '00001', 'D1', '1', '1', '1')");
            TestDb.Run("insert into ZS_BLMB01 (MBID00, MBMC00, MBLBID, CZYBH0, SFYX00, SHZT00) values (1, '入院记录', 10, 1, '1', '2')");
            // 12 begins with the digits of 1, which is the case where a rule based on prefixes
            // could nest one id under the other.
            TestDb.Run("insert into ZS_BLMB01 (MBID00, MBMC00, MBLBID, CZYBH0, SFYX00, SHZT00) values (12, '再入院记录', 10, 1, '1', '2')");
            DevComponents.AdvTree.Node root = new DevComponents.AdvTree.Node();
            CommonHandler.GetTemplateTreeNode("1", 1, "10", "00001", "D1", "1", null, null, false, ref root);
            Assert.Equal(2, root.Nodes.Count);     // 12 is not nested under the template 1
        }

        [Fact]
        public void RetiredSegmentTemplatesStayOutOfTheAdvTreeAsOutOfTheTreeView()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_PDMBLB (MBLBID, MBLBMC, MBLBBH, SFGML0) values (5, '护理评估', '00001', '1')");
            TestDb.Run("insert into ZS_PDMB00 (MBID00, MBMC00, MBLBID, CZYBH0, SFYX00) values (51, '跌倒评估', 5, 1, '1')");
            // Template 62 has SFYX00 '0', so both trees below are expected to hold only template
            // 51.
            TestDb.Run("insert into ZS_PDMB00 (MBID00, MBMC00, MBLBID, CZYBH0, SFYX00) values (62, '旧版评估', 5, 1, '0')");
            TreeNode tree = new TreeNode();
            CommonHandler.GetSegmentTreeNode("", 1, "5", "00001", "", "", null, null, false, ref tree);
            DevComponents.AdvTree.Node adv = new DevComponents.AdvTree.Node();
            // The same method name fills a TreeNode and an AdvTree Node from identical arguments,
            // so the two views are compared on one data set.
            CommonHandler.GetSegmentTreeNode("", 1, "5", "00001", "", "", null, null, false, ref adv);
            Assert.Equal(new[] { "跌倒评估" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(1, adv.Nodes.Count);
            Assert.Equal("跌倒评估", adv.Nodes[0].Text);
        }

        [Fact]
        public void TheKnowledgeTreeListsADepartmentsEntries()
        {
            TestDb.SignIn();
            // Department 7 has electronic code K01 and maps to hospital code 101 through
            // ZS_BLBMDY. Category 5 belongs to K01 and category 6 to K99, so only entry 50 belongs
            // to department 101.
            TestDb.Run("insert into ZS_DZBLBM (BMID00, BMMC00, BH0000) values (7, '普通外科', 'K01')");
            TestDb.Run("insert into ZS_BLBMDY (DZBMID, YYSJBM) values (7, '101')");
            TestDb.Run("insert into ZS_ZSKFL0 (LBID00, LBMC00, LBBH00, DZBLBH, ZSKLB0, LBGS00) values (5, '常用语', '001', 'K01', '1', '1')");
            TestDb.Run("insert into ZS_ZSK000 (ID0000, LBID00, MC0000) values (50, 5, '术后注意事项')");
            TestDb.Run("insert into ZS_ZSKFL0 (LBID00, LBMC00, LBBH00, DZBLBH, ZSKLB0, LBGS00) values (6, '他科', '002', 'K99', '1', '1')");
            TestDb.Run("insert into ZS_ZSK000 (ID0000, LBID00, MC0000) values (60, 6, '他科条目')");
            TreeNode root = new TreeNode();
            // Only entry 50 comes back for department 101, and its Tag is a KnowledgeEntity with
            // ID0000 50.
            CommonHandler.GetZSKTreeNode(101, "1", "1", ref root);
            Assert.Equal(new[] { "术后注意事项" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(50, ((KnowledgeEntity)root.Nodes[0].Tag).Id0000);
        }

        [Fact]
        public void KnowledgeEntriesWhoseIdsSharePrefixesStayOnTheSameLevel()
        {
            TestDb.SignIn();
            // Category 5 is a personal one: YSBH00 holds the signed-in user's id and LBGS00 is
            // '0'; entries 1 and 12 share their leading digit.
            TestDb.Run("insert into ZS_ZSKFL0 (LBID00, LBMC00, YSBH00, LBGS00) values (5, '我的', :u, '0')", ":u", SystemUtil.LoginUser.UserId.ToString());
            TestDb.Run("insert into ZS_ZSK000 (ID0000, LBID00, MC0000) values (1, 5, '术前谈话')");
            TestDb.Run("insert into ZS_ZSK000 (ID0000, LBID00, MC0000) values (12, 5, '术后注意事项')");
            TreeNode root = new TreeNode();
            CommonHandler.GetZSKTreeNode(0, "", "99", ref root);
            Assert.Equal(2, root.Nodes.Count);     // 12 is not nested under 1
        }

        [Fact]
        public void PickListsAndSequenceNumbersComeFromTheDatabase()
        {
            TestDb.SignIn();
            Dictionary();
            // The last argument serves as the filter and ordering, so only codes starting with 01
            // come back, in the order 01, 0101, 0102.
            List<NameValueEntity> list = CommonHandler.GetBasicDataByNameValue("ZS_DZBLBM", null, "BMMC00", "BMID00", "BH0000 like '01%' order by BH0000");
            Assert.Equal(new[] { "内科", "心内科", "呼吸内科" }, list.Select(e => e.Name));
            // Both handlers, from different namespaces, draw on the same Oracle sequence, so the
            // second value is the first plus one.
            int first = CommonHandler.NextSequenceNumber("SQ_ZS_XMLLSB_ID0000");
            Assert.Equal(first + 1, Medical.Common.Controls.CommonHandler.NextSequenceNumber("SQ_ZS_XMLLSB_ID0000"));
        }

        [Fact]
        public void TheReflectionMapperWritesReadsUpdatesAndDeletesRowsOfTheClassNamedTable()
        {
            TestDb.SignIn();
            // The table name comes from the class name ZS_BRJGYS and the columns from its
            // properties.
            Assert.True(CommonHandler.Insert(new ZS_BRJGYS { JGYS00 = "9", ZYID00 = 70 }));
            // Sets JGYS00 to "8" on rows where ZYID00 matches :z = 70.
            Assert.True(CommonHandler.Update(new ZS_BRJGYS { JGYS00 = "8" }, "ZYID00 = :z", new System.Data.OracleClient.OracleParameter(":z", 70)));
            ZS_BRJGYS read = CommonHandler.GetModel<ZS_BRJGYS>("ZYID00 = :z", new System.Data.OracleClient.OracleParameter(":z", 70));
            Assert.Equal("8", read.JGYS00);
            // Delete takes a table name and raw WHERE text and returns a fixed success message.
            Assert.Equal("删除成功!", CommonHandler.Delete("ZS_BRJGYS", "ZYID00 = 70"));
            // Once the table is empty, GetModelList returns null rather than an empty list.
            Assert.Null(CommonHandler.GetModelList<ZS_BRJGYS>(""));
        }

        [Fact]
        public void AnOrderTimeBeforeTheActualAdmissionIsRefused()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            // The actual admission is 2024-01-01 08:30, so an order at 08:00 is refused with the
            // message and one at 09:00 gets "".
            TestDb.Run("update ZY_BRXXB0 set SJRYRQ = '20240101', SJRYSJ = '08:30:00' where ZYID00 = 70");
            var stay = new InpatientEntity { InHospitalId = 70 };
            Assert.Equal("医嘱时间不允许早于病人收治入院时间!", CommonHandler.GetLimitSZSJ(stay, new DateTime(2024, 1, 1, 8, 0, 0)));
            Assert.Equal("", CommonHandler.GetLimitSZSJ(stay, new DateTime(2024, 1, 1, 9, 0, 0)));
        }

        [Fact]
        public void AnExamOrderIsMovedIntoSelfPayByItsDetailId()
        {
            TestDb.SignIn();
            TestDb.Parameter("ZS_SFKQYZFYZFTZ", "Y");
            // The exam order and its business row are linked by detail id 22, through YZMXID and
            // YZCFID, and both start with self-pay flags set off (N and 0).
            TestDb.Run("insert into BQ_YJYZ00 (ZYID00, YZMXID, ZLXMJC, ZFFSBZ) values (70, 22, '胸片', 'N')");
            TestDb.Run("insert into YJ_YW0000 (ZYGHID, YZCFID, YJDJH0, SFZF00) values (70, 22, '501', '0')");
            string message = null;
            // Dialogs.MessageBoxes captures the text of the message box raised during the call;
            // the order passed has LB0000 "1" and YZMXID 22.
            Dialogs.MessageBoxes(() => CommonHandler.SetYzzftz("Y", new VW_ZS_YZLL00Collection { new VW_ZS_YZLL00 { LB0000 = "1", YZID00 = 21, YZMXID = 22 } }), m => message = m);
            Assert.Contains("转入自费成功", message);
            // Both flags are switched: ZFFSBZ to Y and SFZF00 to 1.
            Assert.Equal("Y", Scalar("select ZFFSBZ from BQ_YJYZ00"));
            Assert.Equal("1", Scalar("select SFZF00 from YJ_YW0000"));
        }

        [Fact]
        public void ARecordsXmlGoesOutToAFileAndBackIntoTheDatabase()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_BLWS00 (WSID00, WSNR00) values (40, '<ws><p>原文</p></ws>')");
            string dir = Path.Combine(Path.GetTempPath(), "inp-xml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The record's XML is written out as a single file in dir.
                CommonHandler.ReadWritOrTemplate(40, dir, 1);
                string file = Directory.GetFiles(dir).Single();
                // The edited file on disk is what WriteWritOrTemplate reads back into ZS_BLWS00.
                File.WriteAllText(file, File.ReadAllText(file).Replace("原文", "改后"));
                CommonHandler.WriteWritOrTemplate(40, dir, 1);
                Assert.Contains("<p>改后</p>", (string)Scalar("select WSNR00 from ZS_BLWS00 where WSID00 = 40"));
                // The round trip is expected to leave ZS_XMLLSB empty.
                Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from ZS_XMLLSB")));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void ThePreOperativeTestsAreListedWithTheirResults()
        {
            TestDb.SignIn();
            TestDb.Parameter("ZS_Observation", "Y");
            // Dictionary SSQCRBJYXMDZ lists item 11 HBsAg and item 12 HIV. Only item 11 has a
            // result for stay 70, linked through YJ_YW0000 900 and JY_YW0000 800.
            TestDb.Run("insert into ZS_ZDMX00 (ZDBH00, DZXMBH, XMMC00, YXBZ00) values ('SSQCRBJYXMDZ', 11, 'HBsAg', '1')");
            TestDb.Run("insert into ZS_ZDMX00 (ZDBH00, DZXMBH, XMMC00, YXBZ00) values ('SSQCRBJYXMDZ', 12, 'HIV', '1')");
            TestDb.Run("insert into YJ_YW0000 (YJDJH0, ZYGHID) values (900, 70)");
            TestDb.Run("insert into JY_YW0000 (JYYWID, YJDJH0) values (800, 900)");
            TestDb.Run("insert into JY_BGXMZD (BGXMID, ZWMC00) values ('11', '乙肝表面抗原')");
            TestDb.Run("insert into JY_JYJG00 (JYYWID, BGXMID, JYJG00, JGZCBZ) values (800, '11', '阳', '↑')");
            // Items are joined with 、; the result 阳 is shown as 阳性, and an item with no result
            // shows 未做.
            Assert.Equal("HBsAg(阳性)、HIV(未做)", CommonHandler.GetCRBXX(70));
        }

        [Fact]
        public void ADoctorsSignatureImageComesBackAsBase64Jpeg()
        {
            TestDb.SignIn();
            byte[] png;
            // A 4×3 PNG is stored as the signature of employee 1.
            using (var bmp = new System.Drawing.Bitmap(4, 3))
            using (var ms = new MemoryStream()) { bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png); png = ms.ToArray(); }
            TestDb.Run("insert into ZS_YSTPQM (YGBH00, IMG000) values (1, :img)", ":img", png);
            byte[] jpeg = Convert.FromBase64String(CommonHandler.GetCAImageToBase64("1"));
            // The decoded bytes start with the JPEG start-of-image marker FF D8, so the stored PNG
            // was converted.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
            // Employee 2 has no image and gets an empty string.
            Assert.Equal("", CommonHandler.GetCAImageToBase64("2"));
        }

        [Fact]
        public void APostSendsTheBodyAndReturnsTheAnswer()
        {
            // The loopback server answers every request with the fixed text and records each
            // request it receives.
            using (Loopback server = new Loopback(r => "已收到"))
            {
                Assert.Equal("已收到", CommonHandler.CommonPost(server.Url + "/api", "application/json", "{\"病人\":\"王五\"}"));
                // The body arrives exactly as it was sent, including the non-ASCII text.
                Assert.Equal("{\"病人\":\"王五\"}", server.Requests.Single().Body);
            }
        }
    }
}
