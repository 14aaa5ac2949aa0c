/*
 * Builds a CDA ClinicalDocument and checks it, then checks vital-sign template categories by owner
 * scope. For the CDA, seeded stay, patient, admission-time and record-type rows are combined with
 * an editor XML record, and the header and section fields are asserted. For the templates,
 * PhysiqueCharacterTemplateHandler queries must return only the categories visible to a doctor, a
 * department or everyone. Both tests start with TestDb.SignIn.
 */
using System.Data;
using System.Linq;
using System.Xml;
using Medical.Common.Handler;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class HL7AndTemplateTests
    {
        [Fact]
        public void AdmissionRecordIsExportedAsACdaDocument()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, BRID00, SXYS00, SXYSXM, CYDJRQ) values (70, 7, 1, '张医生', '20991231')");
            // The insurance card number is stored with surrounding spaces, and the assertion for
            // the second id expects "YB01", so the handler trims it.
            TestDb.Run("insert into BM_BRXXB0 (BRID00, YBKH00, BRZJLX, BRZJBH) values (7, ' YB01 ', '身份证', '110101198001010011')");
            // RYRQ00 and RYSJ00 are combined into effectiveTime with the colons removed: 20240101
            // plus 08:30:00 gives 20240101083000.
            TestDb.Run("insert into ZS_BLXX01 (ZYID00, RYRQ00, RYSJ00, DQKSBH) values (70, '20240101', '08:30:00', 101)");
            TestDb.Run("insert into ZS_BLZCXM (BLXZ00, BLXMMC) values ('RYJL', '入院记录')");
            string record = "<Doc><DocObjContent><NewCtrl Reserve2='病人姓名'><Content_Text>王小明</Content_Text></NewCtrl>"
                + "<NewCtrl Reserve2='病人性别'><Content_Text>男</Content_Text></NewCtrl>"
                + "<Section Reserve2='主诉'><NewCtrl Reserve2='主诉'><Content_Text>腹痛2天</Content_Text></NewCtrl></Section></DocObjContent></Doc>";

            // Stay 70 matches the seeded rows, and "RYJL" matches the ZS_BLZCXM row, whose name
            // becomes the document title.
            XmlDocument cda = new HL7Handler().GetCDADoc(70, 5, "RYJL", record);
            XmlElement root = cda.DocumentElement;
            Assert.Equal("ClinicalDocument", root.Name);
            Assert.Equal("入院记录", root["title"].InnerText);
            Assert.Equal("20240101083000", root["effectiveTime"].GetAttribute("value"));
            XmlElement patientRole = root["recordTarget"]["patientRole"];
            // The first id of patientRole carries the identity card number, and the second carries
            // the trimmed insurance card number.
            Assert.Equal("110101198001010011", patientRole.GetElementsByTagName("id")[0].Attributes["extension"].Value);
            Assert.Equal("YB01", patientRole.GetElementsByTagName("id")[1].Attributes["extension"].Value);
            Assert.Equal("王小明", patientRole["patient"]["name"]["family"].InnerText);
            // The record's gender "男" is written as administrativeGenderCode "1".
            Assert.Equal("1", patientRole["patient"]["administrativeGenderCode"].GetAttribute("code"));
            Assert.Equal("示例人民医院", patientRole["providerOrganization"]["name"].InnerText);
            Assert.Equal("张医生", root["author"]["assignedAuthor"]["assignedPerson"]["name"]["family"].InnerText);
            // With CYDJRQ seeded as 20991231, the service event's end time comes out as an empty
            // value.
            Assert.Equal("", root["documentationOf"]["serviceEvent"]["effectiveTime"]["high"].GetAttribute("value"));
            var sections = root["component"]["structuredBody"].GetElementsByTagName("section").Cast<XmlElement>();
            // A fixed 基本信息 section comes first, followed by one section for each Section element
            // of the record, named by its Reserve2.
            Assert.Equal(new[] { "基本信息", "主诉" }, sections.Select(s => s["code"].GetAttribute("displayName")));
            Assert.Equal("腹痛2天", sections.Last()["text"].InnerText);
            Assert.Equal("urn:hl7-org:v3", root.NamespaceURI);
            // Serializing through an XmlWriter must not throw, so the built namespaces and names
            // have to be consistent.
            using (XmlWriter writer = XmlWriter.Create(new System.IO.StringWriter()))
            {
                cda.Save(writer);
            }

            // A record type with no ZS_BLZCXM row yields a document holding only an empty root
            // element.
            Assert.Equal("<root />", new HL7Handler().GetCDADoc(70, 5, "NONE", record).OuterXml);
        }

        [Fact]
        public void VitalSignTemplatesAreReadByOwnerScope()
        {
            TestDb.SignIn();
            // The four rows differ only in owner doctor (SYMBYS), department (SYMBKS) and MBGS00.
            // The queries below return a "0" row only to its own doctor, a "1" row by department,
            // and a "2" row to everyone.
            string sql = "insert into BQ_TZMBFL (MBFLID, MBFLMC, SYMBYS, SYMBKS, MBGS00, YXBZ00, MBLB00) values (:id, :mc, :ys, :ks, :gs, '1', '0')";
            TestDb.Run(sql, ":id", 1, ":mc", "我的", ":ys", "1", ":ks", "0", ":gs", "0");
            TestDb.Run(sql, ":id", 2, ":mc", "科室", ":ys", "2", ":ks", "101", ":gs", "1");
            TestDb.Run(sql, ":id", 3, ":mc", "他人", ":ys", "2", ":ks", "102", ":gs", "0");
            TestDb.Run(sql, ":id", 4, ":mc", "推荐", ":ys", "2", ":ks", "102", ":gs", "2");
            TestDb.Run("insert into BQ_TZMB00 (MBID00, MBFLID, SJ0000, PLXH00, YXBZ00) values (10, 1, '06', 1, '1')");
            TestDb.Run("insert into BQ_TZMBMX (MBID00, TZLBID, TZNR00) values (10, 1, '36.5')");
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC, HLDLB0, HLDSZL) values (1, '体温', '0', 'T')");
            PhysiqueCharacterTemplateHandler templates = new PhysiqueCharacterTemplateHandler();
            // Doctor 1 in department 101 sees their own category, department 101's category and
            // the shared one, but not doctor 2's private category.
            Assert.Equal(new object[] { "我的", "科室", "推荐" }, Names(templates.GetSort(1, 101, "0")));
            // The overload with a string first argument returns only doctor 1's own category.
            Assert.Equal(new object[] { "我的" }, Names(templates.GetSort("0", 1, "0")));
            Assert.Equal(new object[] { "科室" }, Names(templates.GetSortByArea(101, "0")));
            Assert.Equal(new object[] { "推荐" }, Names(templates.GetSortHot("0")));
            // Template 10 belongs to category 1, so its SJ0000 time slot is read back through the
            // category id.
            Assert.Equal("06", templates.GetBQ_TZMB00(1).Rows[0]["SJ0000"]);
            // Each detail row is joined to BQ_TZLB00, so it carries the sign name TZLBMC next to
            // the stored value.
            DataRow detail = templates.GetPhysiqueTemplate("10", "0").Rows[0];
            Assert.Equal("体温", detail["TZLBMC"]);
            Assert.Equal("36.5", detail["TZNR00"]);
        }

        /// <summary>
        /// Projects MBFLMC into an object array, so Assert.Equal compares element by element
        /// against the expected object arrays.
        /// </summary>
        private static object[] Names(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => r["MBFLMC"]).ToArray();
        }
    }
}
