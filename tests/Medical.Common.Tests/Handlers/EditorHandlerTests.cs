/*
 * Checks two EditorHandler features over a small editor XML document. First, FillinDiagnoseInfo
 * fills the admission and discharge diagnosis groups from seeded diagnosis rows, and its output is
 * parsed again with XmlDocument. Second, FilterConditions removes menstrual-history segments for a
 * male patient, and its string output is compared exactly.
 */
using System.Xml;
using Medical.Common.Handler;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class EditorHandlerTests
    {
        [Fact]
        public void DiagnosesFillTheDocumentsDiagnosisGroups()
        {
            // The assertions show where these pairs land: the "1" pair fills the admission group,
            // and the two "2" pairs fill the discharge group in order.
            DiagnosesHandlerTests.SeedDiagnoses("1", "K35.9", "2", "K35.9", "2", "K80.2");
            string doc = "<root><content>"
                + "<group name='入院诊断'><block key='input;26;' type='input'>x</block><block type='default'>，</block><block key='input;26;' type='input'>y</block></group>"
                + "<group name='出院诊断'><block type='default'>1.</block><block key='input;26;' type='input'>z</block></group>"
                + "</content></root>";
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(new EditorHandler().FillinDiagnoseInfo(doc, 70));
            XmlNode inGroup = xml.SelectSingleNode("//group[@name='入院诊断']");
            // The placeholder blocks x and y and the comma between them are all replaced, so
            // InnerText holds the one admission diagnosis and nothing else.
            Assert.Equal("病K35.9", inGroup.InnerText);
            XmlNode outGroup = xml.SelectSingleNode("//group[@name='出院诊断']");
            // The existing "1." block stays in front of the first discharge diagnosis, and the
            // second diagnosis gets its own "2." prefix.
            Assert.Equal("1.病K35.92.病K80.2", outGroup.InnerText);

            // Appends '&' and '<' to every diagnosis name, so the LoadXml below throws unless
            // FillinDiagnoseInfo escapes them.
            TestDb.Run("update BQ_BRZDXX set ZDMC00 = ZDMC00 || ' & <急性>'");
            xml.LoadXml(new EditorHandler().FillinDiagnoseInfo(doc, 70));
            Assert.Equal("病K35.9 & <急性>", xml.SelectSingleNode("//group[@name='入院诊断']").InnerText);
            Assert.Equal("1.病K35.9 & <急性>2.病K80.2 & <急性>", xml.SelectSingleNode("//group[@name='出院诊断']").InnerText);
        }

        [Fact]
        public void MenstrualHistoryIsDroppedForMalePatients()
        {
            string doc = "<root><content><segment name='月经史'/><segment title='月经史及生育史'/><segment name='现病史'/></content></root>";
            EditorHandler editor = new EditorHandler();
            // A segment is dropped when either its name or its title is one of the
            // menstrual-history labels, so only the present-illness segment survives.
            string male = editor.FilterConditions(doc, new DoctorEntity(), new InpatientEntity { Gender = "男" });
            Assert.Equal("<root><content><segment name=\"现病史\" /></content></root>", male);
            string female = editor.FilterConditions(doc, new DoctorEntity(), new InpatientEntity { Gender = "女" });
            // Splitting on "<segment" gives one more piece than there are occurrences, so 3 means
            // all three segments are kept for a female patient.
            Assert.Equal(3, female.Split(new[] { "<segment" }, System.StringSplitOptions.None).Length - 1);
        }
    }
}
