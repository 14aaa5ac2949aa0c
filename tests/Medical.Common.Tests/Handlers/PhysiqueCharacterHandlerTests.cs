/*
 * Checks how PhysiqueCharacterHandler records and reads vital-sign readings per stay. SeedSorts
 * defines four sign types, and Reading builds a reading for stay 70 that serves both as new data
 * and as a lookup key of sort, date and hour. The tests cover week-based listing, sort lists with
 * units, updates and deletes limited to one stay, newborn readings generated from birth rows, and
 * chart event times taken from transfer, discharge and operation rows.
 */
using System.Collections;
using System.Linq;
using Medical.Common.Handler;
using Medical.Entity.Nurse;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class PhysiqueCharacterHandlerTests
    {
        private static void SeedSorts()
        {
            TestDb.SignIn();
            // PLXH00 is given the same value as TZLBID. Only type 1 has SFMRTZ "1" and SFJBXM "Y".
            string sql = "insert into BQ_TZLB00 (TZLBID, TZLBMC, DW0000, HLDLB0, PXXSXH, SFMRTZ, SFJBXM, PLXH00) values (:id, :mc, :dw, '0', :px, :mr, :jb, :id)";
            TestDb.Run(sql, ":id", 1, ":mc", "体温", ":dw", "℃", ":px", 1, ":mr", "1", ":jb", "Y");
            TestDb.Run(sql, ":id", 2, ":mc", "血压", ":dw", "mmHg", ":px", 2, ":mr", "0", ":jb", "N");
            TestDb.Run(sql, ":id", 3, ":mc", "身高", ":dw", "cm", ":px", 3, ":mr", "0", ":jb", "N");
            TestDb.Run(sql, ":id", 4, ":mc", "体重", ":dw", "kg", ":px", 4, ":mr", "0", ":jb", "N");
        }

        private static PhysiqueCharacterEntity Reading(int sort, string date, string hour, string content)
        {
            // Stay 70, LogValue 1 and CreateDate equal to the log date are fixed; sort, date, hour
            // and content vary per call.
            return new PhysiqueCharacterEntity { InHospitalId = 70, Sort = new PhysiqueCharacterSortEntity { SortId = sort }, LogDate = date, LogHour = hour, LogValue = 1, CreatorId = 1, CreateDate = date, CreateTime = "08:00:00", TZNR00 = content };
        }

        [Fact]
        public void ReadingsAreRecordedAndListedWeekByWeek()
        {
            SeedSorts();
            PhysiqueCharacterHandler handler = new PhysiqueCharacterHandler();
            handler.AddBRTZXX(Reading(1, "20240103", "06", "37.2"));
            handler.AddBRTZXX(Reading(2, "20240104", "06", "120/80"));
            handler.AddBRTZXX(Reading(1, "20240109", "06", "36.8"));

            // From a start of 20240101, week 1 covers 0101 to 0107, so it holds the 0103 and 0104
            // readings. The 0109 reading falls in week 2 (0108 to 0114), and week 0 holds nothing.
            var week1 = handler.GetPhysiqueCharacterInfoByWeek(70, "20240101", 1, "0", "");
            Assert.Equal(new[] { "37.2", "120/80" }, week1.Select(r => r.TZNR00));
            Assert.True(week1[0].Sort.IsImportant);
            Assert.Equal("36.8", Assert.Single(handler.GetPhysiqueCharacterInfoByWeek(70, "20240101", 2, "0")).TZNR00);
            Assert.Empty(handler.GetPhysiqueCharacterInfoByWeek(70, "20240101", 0, "0", ""));

            // Only types with a reading in the range are listed: both types in the first week,
            // only 体温 in the second.
            Assert.Equal(new[] { "体温", "血压" }, handler.GetSortList("0", "70", "2024-01-01", "2024-01-07").Select(s => s.SortName));
            Assert.Equal(new[] { "体温" }, handler.GetSortList("0", "70", "2024-01-08", "2024-01-14").Select(s => s.SortName));
            // All four seeded types are returned, followed by 入量 and 出量, which are not seeded
            // here.
            Assert.Equal(new[] { "体温", "血压", "身高", "体重", "入量", "出量" }, handler.NewGetSortList("0").Select(s => s.SortName));
            // Each type recorded in the range is written as name(unit), and the entries are joined
            // with commas.
            Assert.Equal("体温(℃),血压(mmHg)", handler.GetSignLableConfig("70", "2024-01-01", "2024-01-07", ""));
            // The latest log date of stay 70 (20240109) is returned as a DateTime.
            Assert.Equal(new System.DateTime(2024, 1, 9), handler.GetMaxDateTimeByInpatient(70));

            PhysiqueCharacterEntity other = Reading(1, "20240109", "06", "37.5");
            other.InHospitalId = 71;
            handler.AddBRTZXX(other);
            // The update matches by stay, sort, date and hour, so stay 71's reading in the same
            // slot keeps 37.5.
            handler.UpdateBRTZXX2(Reading(1, "20240109", "06", "36.9"));
            Assert.Equal(new[] { "36.9", "37.5" }, new[] { 70, 71 }.Select(z => Assert.Single(handler.GetPhysiqueCharacterInfoByWeek(z, "20240101", 2, "0")).TZNR00));

            // A reading with null content serves as the key; the found entity supplies the Id used
            // for the update and the delete.
            PhysiqueCharacterEntity found = handler.GetBRTZXX(Reading(2, "20240104", "06", null));
            found.TZNR00 = "130/85";
            handler.UpdateBRTZXX(found);
            // Index 1 of week 1 is the blood-pressure reading, after the temperature reading.
            Assert.Equal("130/85", handler.GetPhysiqueCharacterInfoByWeek(70, "20240101", 1, "0", "")[1].TZNR00);
            handler.DeleteBRTZXXbyID(found.Id);
            // Deleting by key removes only stay 70's reading, so stay 71's reading in the same
            // slot survives.
            handler.DeleteBRTZXX(Reading(1, "20240109", "06", null));
            Assert.Equal(new[] { "37.2" }, handler.GetPhysiqueCharacterInfoByWeek(70, "20240101", 1, "0").Select(r => r.TZNR00)
                .Concat(handler.GetPhysiqueCharacterInfoByWeek(70, "20240101", 2, "0").Select(r => r.TZNR00)));
            Assert.Equal("37.5", Assert.Single(handler.GetPhysiqueCharacterInfoByWeek(71, "20240101", 2, "0")).TZNR00);
        }

        [Fact]
        public void NewbornsAreListedAfterTheMotherAndGetTheirBirthHeightAndWeight()
        {
            SeedSorts();
            TestDb.Run("insert into ZY_BRXXB0 (BRID00, ZYID00, XM0000) values (7, 70, '王芳')");
            // Two births on the same day with heights of 50 and weights in grams.
            string sql = "insert into BQ_JSXX00 (BRID00, ZYID00, YECSRQ, YECSSJ, YEXB00, YETZ00, YESG00) values (7, 70, '20240105', :sj, :xb, :tz, '50')";
            TestDb.Run(sql, ":sj", "10:00", ":xb", "男", ":tz", "3250");
            TestDb.Run(sql, ":sj", "10:05", ":xb", "女", ":tz", "3100");
            PhysiqueCharacterHandler handler = new PhysiqueCharacterHandler();
            // The list starts with "母亲", followed by one entry per newborn named after the mother
            // with an index in birth-time order. Yexm00 holds date;time;sex.
            ArrayList list = handler.GetPatientChildList("70", 6);
            Assert.Equal(new[] { "母亲", "王芳之子1", "王芳之子2" }, list.Cast<Bq_brtzxxDTO>().Select(t => t.Bz0000));
            Assert.Equal("20240105;10:00;男", ((Bq_brtzxxDTO)list[1]).Yexm00);
            // Calling it again must not add duplicate readings; the count of 4 below is two
            // readings per newborn.
            handler.GetPatientChildList("70", 6);

            var readings = handler.GetPhysiqueCharacterInfoByWeek(70, "20240105", 1, "0", "王芳之子1");
            // Each newborn gets a height reading and a weight reading, with the weight converted
            // from grams to kilograms: 3250 becomes 3.25.
            Assert.Equal(new[] { "50", "3.25" }, readings.OrderBy(r => r.Sort.SortId).Select(r => r.TZNR00));
            Assert.Equal(4, handler.GetPhysiqueCharacterInfoByWeek(70, "20240105", 1, "0").Count);
            // The dictionary maps a birth time to its date.
            Assert.Equal("20240105", handler.GetChildBirthTime("70")["10:05"]);
        }

        [Fact]
        public void ChartEventTimesComeFromTransfersDischargeAndOperations()
        {
            TestDb.SignIn();
            string sql = "insert into BQ_BRLDXX (ZYID00, QSZT00, QSRQ00, QSSJ00, JSZT00, JSRQ00, JSSJ00) values (70, :qs, :qr, :qj, :js, :jr, :jj)";
            // The first transfer row runs from admission at 0101 08:00 to transfer-out at 0103
            // 09:00; the second starts with transfer-in at 09:30 and has no end.
            TestDb.Run(sql, ":qs", "新入", ":qr", "20240101", ":qj", "08:00:00", ":js", "转出", ":jr", "20240103", ":jj", "09:00:00");
            TestDb.Run(sql, ":qs", "转入", ":qr", "20240103", ":qj", "09:30:00", ":js", null, ":jr", null, ":jj", null);
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, SJCYRQ, SJCYSJ) values (70, '20991231', '00:00:00')");
            TestDb.Run("insert into SS_YW0000 (ZYGHID, MZZYBZ, SSZT00, YYSSRQ, YYSSSJ, SSJSRQ, SSJSSJ) values (70, '1', '2', '20240104', '10:00', '20240104', '12:00')");
            PhysiqueCharacterHandler handler = new PhysiqueCharacterHandler();
            // The admission and transfer-out dictionaries are keyed by date with the time as
            // value, while the transfer-in dictionary is keyed by time with the date as value.
            Assert.Equal("08:00:00", handler.GetPatientInTime("70")["20240101"]);
            Assert.Equal("09:00:00", handler.GetPatientTurnOut("70")["20240103"]);
            Assert.Equal("20240103", handler.GetPatientTurnIn("70")["09:30:00"]);
            // With SJCYRQ 20991231, the discharge dictionary holds only the "" key with an empty
            // value, as does the change-in dictionary, which has no row.
            Assert.Equal("", handler.GetPatientOutTime("70")[""]);
            Assert.Equal("", handler.GetPatientChangeIn("70")[""]);
            Assert.Single(handler.GetPatientOperation("70"));
        }
    }
}
