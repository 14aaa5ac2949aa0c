/*
 * Tests record files: choosing among local copies of a written record, the journal of files whose
 * save failed, and transfer through a test FTP server. Transfer is checked with and without
 * encryption, when failing over to another server and when recovering from a half-finished upload.
 * The constructor gives each test an empty Templet\Writ folder and no journal file, and Dispose
 * removes both. Ftp starts a server with fixed credentials and points SystemUtil.emrFtpInfo at it
 * for the transfer and client classes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.obvivio.his.model.dto;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.Forms
{
    /// <summary>Record files: the local chooser, the failed-save journal, the FTP client and the transfer over it.</summary>
    public class RecordFileTests : IDisposable
    {
        private readonly string writ = Path.Combine(Application.StartupPath, "Templet", "Writ");
        private readonly string journal = Path.Combine(Application.StartupPath, "Templet", "EmrSaveErrorFile.txt");

        public RecordFileTests()
        {
            TestDb.SignIn();
            // Deleted first, so copies from an earlier run cannot appear in a listing.
            if (Directory.Exists(writ)) Directory.Delete(writ, true);
            Directory.CreateDirectory(writ);
            File.Delete(journal);
        }

        public void Dispose()
        {
            Directory.Delete(writ, true);
            File.Delete(journal);
        }

        private static FtpServer Ftp()
        {
            FtpServer ftp = new FtpServer("emr", "emrpw");
            // Ftpgml "emr" is the root folder, so uploads land under Root/emr/<admission date>, as
            // one test checks.
            SystemUtil.emrFtpInfo = new Zs_emrftpDTO { Ftpdz0 = "127.0.0.1", Ftpdkh = ftp.Port.ToString(), Ftpgml = "emr", Zdyhm0 = "emr", Zdmm00 = "emrpw", Dxyhm0 = "emr", Dxmm00 = "emrpw" };
            return ftp;
        }

        private string LocalCopy(string name, string text, DateTime written)
        {
            string path = Path.Combine(writ, name);
            File.WriteAllText(path, text);
            // The write time is set explicitly because the chooser lists the newest copy first.
            File.SetLastWriteTime(path, written);
            return path;
        }

        private static SaveErrorFileInfoEntity Entry(string wsid, string file)
        {
            return new SaveErrorFileInfoEntity { LocalFileName = file, Zyid00 = "1", Wsid00 = wsid, Ysbh00 = "1", Czrq00 = "20240102", Czsj00 = "10:00:00", QYMC00 = "", ItemCode = "12" };
        }

        [Fact]
        public void TheChooserListsTheRecordsLocalCopiesNewestFirstAndHandsBackThePick()
        {
            string older = LocalCopy("张医生_Z001_20240101_10001.odt", "old", new DateTime(2024, 1, 1, 8, 0, 0));
            string newer = LocalCopy("张医生_Z001_20240102_10001.odt", "new", new DateTime(2024, 1, 2, 8, 0, 0));
            // This copy belongs to record 10002, so it must not be listed for 10001.
            LocalCopy("张医生_Z001_20240102_10002.odt", "other", new DateTime(2024, 1, 3, 8, 0, 0));
            using (FrmSelectWriteFile form = new FrmSelectWriteFile("10001", "CHANGE", "病程_首次病程", "1", "12"))
            {
                string[] listed = null;
                string viewed = null;
                Assert.Equal(DialogResult.OK, Ui.ShowDialog(form, delegate
                {
                    DataGridView grid = Ui.Field<DataGridView>(form, "dgvFile");
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["FileName"].Value).ToArray();
                    // OnCellClick is protected, so it is invoked through reflection. Row 1, the
                    // older copy, opens a viewer.
                    typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["btnOper"].Index, 1) });   // 查看
                    FrmOpenLocalWriteFile viewer = Application.OpenForms.OfType<FrmOpenLocalWriteFile>().Single();
                    viewed = viewer.Text + "|" + Ui.Field<Control>(viewer, "axNsoControl1").Text;
                    viewer.Close();
                    grid.Rows[0].Selected = true;
                    Ui.Field<Button>(form, "btnSel").PerformClick();
                }));
                // Names are shown with the part of "病程_首次病程" after the underscore as a prefix,
                // newest first.
                Assert.Equal(new[] { "首次病程_张医生_Z001_20240102_10001.odt", "首次病程_张医生_Z001_20240101_10001.odt" }, listed);
                // The viewer's caption is the listed name, and its control's text is the copy's
                // full path.
                Assert.Equal("首次病程_张医生_Z001_20240101_10001.odt|" + older, viewed);
                // Row 0 is the newer copy, so btnSel must return its path.
                Assert.Equal(newer, form.WritePath);
            }

            // A new record whose template key finds no copy falls back to its own item's copies.
            string own = LocalCopy("20240102080000_1_12.odt", "item 12", new DateTime(2024, 1, 2, 8, 0, 0));
            // The item-31 copy is newer but belongs to another item. Row 0 must be the item-12
            // copy.
            LocalCopy("20240102080000_1_31.odt", "item 31", new DateTime(2024, 1, 3, 8, 0, 0));
            using (FrmSelectWriteFile form = new FrmSelectWriteFile("0", "12", "1", "A1B2C3", "10001", "NEW", "病程_首次病程"))
            {
                Assert.Equal(DialogResult.OK, Ui.ShowDialog(form, delegate
                {
                    Ui.Field<DataGridView>(form, "dgvFile").Rows[0].Selected = true;
                    Ui.Field<Button>(form, "btnSel").PerformClick();
                }));
                Assert.Equal(own, form.WritePath);
            }
        }

        [Fact]
        public void RemovingOneJournalEntryKeepsTheOthers()
        {
            MedicalRecordSaveError.AddBeforeSaveFileInfo(Entry("10001", "a.odt"));
            MedicalRecordSaveError.AddBeforeSaveFileInfo(Entry("10002", "b.odt"));
            // The entry is removed through a new object with equal fields, so matching is by
            // value, not by reference.
            MedicalRecordSaveError.RemoveBeforeSaveFileInfo(Entry("10001", "a.odt"));
            SaveErrorFileInfoEntity left = new MedicalRecordSaveError().GetSaveErrorFileList().Single();
            Assert.Equal("10002", left.Wsid00);
            Assert.Equal("b.odt", left.LocalFileName);
            Assert.Equal("12", left.ItemCode);
        }

        [Fact]
        public void ARecordWithAnUnsavedLocalCopyIsOfferedFromDiskInsteadOfTheServer()
        {
            string local = LocalCopy("张医生_Z001_20240102_10001.odt", "unsaved", DateTime.Now);
            MedicalRecordSaveError.AddBeforeSaveFileInfo(Entry("10001", local));
            // Port 1 has no server, so only the local copy can answer.
            SystemUtil.emrFtpInfo = new Zs_emrftpDTO { Ftpdz0 = "127.0.0.1", Ftpdkh = "1" };   // no server: only the local copy can answer
            string path = null;
            // Because the journal names an unsaved copy, the download opens the chooser; picking
            // row 0 returns that local path.
            Dialogs.Closing<FrmSelectWriteFile>(() => path = new MedicalRecordTransfer().DownLoadMedicalRecord(
                new MedicalRecordWritEntity { WritId = 10001, WJMC00 = "10001.odt", WritName = "首次病程", CreatorName = "张医生", ItemCode = "12" },
                new InpatientEntity { InDate = "20240101", InHospitalId = 1, InHospitalNumber = "Z001" }), f =>
            {
                Ui.Field<DataGridView>(f, "dgvFile").Rows[0].Selected = true;
                Ui.Field<Button>(f, "btnSel").PerformClick();
            });
            Assert.Equal(local, path);
        }

        [Theory]
        [InlineData("N", "10001.odt")]
        [InlineData("Y", "10001.jallalia")]
        public void ASavedRecordGoesToTheServerAndComesBackTheSame(string encrypt, string stored)
        {
            // With "Y" the upload is encrypted and stored under the other name, so its bytes
            // differ; with "N" it is stored unchanged.
            TestDb.Parameter("ZS_SFKQODTJM", encrypt);
            TestDb.Run("insert into ZS_BLWS00 (ZYID00, WSID00, WJMC00) values (1, 10001, '10001.odt')");
            string source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".odt");
            // 5000 bytes of (i × 7) mod 256 give a varied content to compare.
            byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(source, content);
            using (FtpServer ftp = Ftp())
            {
                MedicalRecordTransfer transfer = new MedicalRecordTransfer();
                // Creates the root folder before the upload writes under it.
                transfer.CreateFtpRootDir();
                InpatientEntity inpatient = new InpatientEntity { InDate = "20240101", InHospitalId = 1, InHospitalNumber = "Z001" };
                Assert.True(transfer.SaveMedicalRecordToFtp(new MedicalRecordWritEntity { WritId = 10001, WJMC00 = "10001.odt", WritePath = source, InHospitalId = 1, WSHBID = "0" }, inpatient, null));

                string onServer = Directory.GetFiles(Path.Combine(ftp.Root, "emr", "20240101")).Single();
                Assert.Equal(stored, Path.GetFileName(onServer));
                Assert.Equal(encrypt == "N", File.ReadAllBytes(onServer).SequenceEqual(content));
                // The record's row must now hold the stored name.
                Assert.Equal(stored, OracleDataAccess.ExecuteDataSet("select WJMC00 from ZS_BLWS00 where ZYID00 = 1").Tables[0].Rows[0][0]);
                string back = transfer.DownLoadMedicalRecordFromFileName(stored, inpatient);
                // Downloading by the stored name must yield the original bytes in both modes.
                Assert.Equal(content, File.ReadAllBytes(back));
            }
            // Removes the temporary source and any files named from it.
            foreach (string f in Directory.GetFiles(Path.GetTempPath(), Path.GetFileNameWithoutExtension(source) + "*")) File.Delete(f);
        }

        [Fact]
        public void TheClientFailsOverToTheNextServerInTheTable()
        {
            using (FtpServer ftp = Ftp())
            {
                // The current settings point at port 1, where nothing answers. ConnectTest must
                // move on to the table row and adopt its port.
                SystemUtil.emrFtpInfo.Ftpdkh = "1";
                TestDb.Run("insert into ZS_EMRFTP (FTPDZ0, FTPDKH, SFYX00, ZDYHM0, ZDMM00) values ('127.0.0.1', :p, '1', 'emr', 'emrpw')", ":p", ftp.Port.ToString());
                new FTPClient().ConnectTest();
                Assert.Equal(ftp.Port.ToString(), SystemUtil.emrFtpInfo.Ftpdkh);
            }
        }

        [Fact]
        public void ADownloadFallsBackToTheCopyOfAnUnfinishedUpload()
        {
            using (FtpServer ftp = Ftp())
            {
                // The server holds only "a.odt_bak", so downloading a.odt must fall back to that
                // copy's content.
                File.WriteAllText(Path.Combine(ftp.Root, "a.odt_bak"), "half");
                string local = Path.Combine(writ, "a.odt");
                Assert.True(new FTPClient().FtpDownload("ftp://127.0.0.1:" + ftp.Port + "/a.odt", local));
                Assert.Equal("half", File.ReadAllText(local));
            }
        }
    }
}
