/*
 * Exercises the library's random-number request, database-host ping, authorisation-code check,
 * salted MD5 hashing and first-page input order. Several tests write INI files into the
 * application start-up folder and delete them in finally blocks, so a failing test does not leave
 * settings behind for later tests. Message boxes raised during a call are caught through
 * Dialogs.MessageBoxes, and their text goes into the value under test so that an unexpected box
 * shows up in the assertion. Static settings that a test changes are restored in finally blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Medical.Common.Tests.Forms
{
    /// <summary>CA random numbers, network checks, the QC-rule authorisation code and the first-page helpers.</summary>
    public class UtilityTests
    {
        /// <summary>
        /// The INI files below are written here because the code under test looks for them next to
        /// the running application.
        /// </summary>
        private static readonly string Startup = Application.StartupPath;

        [Fact]
        public void ShortRandomRequestsStayLocalAndLongOnesGetTheWholeServerReply()
        {
            string local = null;
            // A request like "abc" never reaches the server; it is answered with a five-digit
            // number, so the value must lie between 10000 and 99999.
            Assert.True(CALibrary.GetRadom("abc", ref local));
            Assert.InRange(int.Parse(local), 10000, 99999);

            // The login server listens on a 5-digit port, which the whole port value must carry.
            TcpListener server = Enumerable.Range(17100, 2800).Select(p => { try { TcpListener l = new TcpListener(IPAddress.Loopback, p); l.Start(); return l; } catch (SocketException) { return null; } }).First(l => l != null);
            // The library reads the login server's address and port from this file. The port
            // written below is the one the listener actually bound, so it always has five digits.
            string ini = Path.Combine(Startup, "Certificate.ini");
            File.WriteAllText(ini, "[LoginServer]\nIPAddress=127.0.0.1\nIPPort=" + ((IPEndPoint)server.LocalEndpoint).Port + "\n");
            // This plays the server for exactly one connection: it reads up to 64 bytes, ignores
            // them and answers with a fixed reply.
            Thread answer = new Thread(() =>
            {
                using (TcpClient c = server.AcceptTcpClient())
                {
                    // The request content is not checked; the read only waits until the client has
                    // sent something before the reply goes out.
                    c.GetStream().Read(new byte[64], 0, 64);
                    byte[] reply = Encoding.ASCII.GetBytes("R20240101A9F3");
                    c.GetStream().Write(reply, 0, reply.Length);
                }
            });
            answer.Start();
            try
            {
                string result = null;
                bool answered = false;
                // If GetRadom shows a message box, the handler overwrites result with "box: " and
                // the message, so the equality check below fails and shows the text.
                Dialogs.MessageBoxes(() => answered = CALibrary.GetRadom("RANDOM:16", ref result), m => result = "box: " + m);
                Assert.True(answered);
                // The whole reply comes back unchanged, not a cut-down part of it.
                Assert.Equal("R20240101A9F3", result);
            }
            finally
            {
                // The join is capped at 5 s so that a client that never connected cannot hang the
                // run. The listener is then stopped and the INI deleted either way.
                answer.Join(5000);
                server.Stop();
                File.Delete(ini);
            }
        }

        [Fact]
        public void TheDatabaseHostFromTheIniIsPingedAndDrugUsagesAreListed()
        {
            TestDb.SignIn();
            string ini = Path.Combine(Startup, "dzblDBIp.ini");
            // The host is the part before the slash. It is the loopback address, so CmdPing's ping
            // is expected to succeed.
            File.WriteAllText(ini, "[DBSet]\ndzblDBIp=127.0.0.1/orcl\n");
            try
            {
                Assert.True(CheckNetwork.CmdPing());
            }
            finally
            {
                File.Delete(ini);
            }
            // Two usages with different LBBH00 values are stored. The filter passed to
            // GetCmbDataSource matches only the first, so Single succeeds only if the where text
            // is applied.
            TestDb.Run("insert into BM_YPYL00 (YLBH00, YLMC00, LBBH00) values ('01', '口服', '0')");
            TestDb.Run("insert into BM_YPYL00 (YLBH00, YLMC00, LBBH00) values ('02', '煎服', '2')");
            Assert.Equal("口服", new BM_YPYL00().GetCmbDataSource("LBBH00 = '0'").Rows.Cast<System.Data.DataRow>().Single()["YLMC00"]);
        }

        [Fact]
        public void AnAuthorisationCodeThatIsTooShortOrWrongIsRefused()
        {
            string msg = null;
            Dialogs.MessageBoxes(() =>
            {
                // An eight-character code is refused with the invalid-date-format message.
                Assert.False(DesUtil.CheckParamDateValid("1001", "ZS_ZKGZSQ", "20240101", ref msg));
                Assert.Equal("授权码的日期格式非法！", msg);
                // A long code of a different shape is refused with the illegal-code message, which
                // may carry more text after it, hence StartsWith.
                Assert.False(DesUtil.CheckParamDateValid("1001", "ZS_ZKGZSQ", "Q2024010100000000000000000000000000000000", ref msg));
                Assert.StartsWith("非法授权码！", msg);
            }, m => msg = "box: " + m);

            // Offset is static and shared by every caller, so the old value is saved here and put
            // back in the finally block.
            string offset = SecurityMD5.Offset;
            SecurityMD5.Offset = "salt";
            try
            {
                // The expected hash is the lowercase hex MD5 of the UTF-8 bytes of Offset followed
                // by the input, here "salt" + "abc".
                string expected = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("saltabc")).Select(b => b.ToString("x2")));
                Assert.Equal(expected, SecurityMD5.GetMD5("abc"));
            }
            finally
            {
                SecurityMD5.Offset = offset;
            }
        }

        [Fact]
        public void TheEnterOrderOfTheFirstPageComesFromTheIni()
        {
            string ini = Path.Combine(Startup, "firstpage-test.ini");
            // [ZYGoTo] lists the key groups in order, and [ZYSYAPTION-OBJECT] maps each key to a
            // control name. Seq3 is left out on purpose.
            File.WriteAllText(ini, "[ZYGoTo]\nSeq1=A,B\nSeq2=C\nSeq4=A\n[ZYSYAPTION-OBJECT]\nA=txtName\nB=cmbSex\nC=txtAge\n");
            try
            {
                Panel page = new Panel();
                TextBox name = new TextBox { Name = "txtName" }, age = new TextBox { Name = "txtAge", Text = "45" };
                ComboBox sex = new ComboBox { Name = "cmbSex" };
                // txtAge sits inside a nested panel, so SortOrder_ZY has to search child
                // containers as well as the page's own controls.
                Panel inner = new Panel();
                inner.Controls.Add(age);
                page.Controls.AddRange(new Control[] { name, sex, inner });
                InpatientFirstPage firstPage = new InpatientFirstPage();
                // Each SeqN entry becomes one List<Control> in the result, in key order. Here Seq1
                // gives [txtName, cmbSex] and Seq2 gives [txtAge].
                ArrayList order = firstPage.SortOrder_ZY(page, "Seq", "firstpage-test.ini");
                Assert.Equal(2, order.Count);                       // Seq3 is missing, so Seq4 is never read
                Assert.Equal(new Control[] { name, sex }, (List<Control>)order[0]);
                Assert.Equal(new Control[] { age }, (List<Control>)order[1]);
                // An empty text box counts as null; the age box holding "45" does not.
                Assert.True(firstPage.IsNull(name));
                Assert.False(firstPage.IsNull(age));
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void ReservedDrugsAreReportedUnlessTheDepartmentOrPatientHoldsThem()
        {
            TestDb.SignIn();
            // The dictionary marks drug 5 as reserved for department 101 and drug 6 as reserved
            // for patient 7.
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, DJ0000) values ('科室专用药品维护', '101', '5')");
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0001, DJ0000) values ('病人专用药品维护', '7', '6')");
            // Drug 5 asked for by department 102 and patient 8 is reported as a
            // department-reserved drug; from department 101 it passes with an empty string.
            Assert.Equal("科室专用药品", HelpMethodHandler.isKsOrBr_ZYY("5", "102", "8"));
            Assert.Equal("", HelpMethodHandler.isKsOrBr_ZYY("5", "101", "8"));
            Assert.Equal("病人专用药品", HelpMethodHandler.isKsOrBr_ZYY("6", "101", "8"));
            Assert.Equal("", HelpMethodHandler.isKsOrBr_ZYY("6", "101", "7"));
            // Once patient 8 also holds drug 5, the same request that was reported above now
            // passes. Either holder is enough.
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0001, DJ0000) values ('病人专用药品维护', '8', '5')");
            Assert.Equal("", HelpMethodHandler.isKsOrBr_ZYY("5", "102", "8"));
        }
    }
}
