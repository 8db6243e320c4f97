using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Elmetro.Di.Agent.Forms;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The agent's MainForm tabs through the form's own handlers. The form finds its config, data/*.db, Mymenu.json
    /// and the uploader's Elmetro.Di.FileUpload.exe.config in the program's own folder (Application.StartupPath), so each job runs
    /// in a program started from a temporary copy of bin/ (AgentFormsJobs below); message boxes there are answered
    /// Yes at once and their texts kept.
    /// </summary>
    public class AgentFormsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, database
        /// copies and config.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "agentforms-" + Guid.NewGuid().ToString("N"));

        static string Bin => AppDomain.CurrentDomain.BaseDirectory;

        public AgentFormsTests()
        {
            // The data folder must exist before the .db copies below can go into it.
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            foreach (string f in Directory.GetFiles(Bin).Where(f => new[] { ".dll", ".exe", ".so", ".config" }.Contains(Path.GetExtension(f))))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            foreach (string f in Directory.GetFiles(Path.Combine(Bin, "data"), "*.db"))
                File.Copy(f, Path.Combine(dir, "data", Path.GetFileName(f)));
            // A .NET program reads the config named after its own exe, so the agent's settings
            // become forms.exe's. MainForm inside the launcher sees them, and the tests read and
            // edit this same file.
            File.Copy(Path.Combine(Bin, "belrinex.exe.config"), Path.Combine(dir, "forms.exe.config"));
            // CREATE TABLE fails if the table already exists, so the copied fhira.db must not hold
            // TBIEF101. READ_CHECK defaults to 'N', which is why untouched notices read back as
            // R4N and R5N.
            Sql(Path.Combine(dir, "data", "fhira.db"),
                "CREATE TABLE TBIEF101 (REQ_DATA_NO TEXT, FOM_REF_BIZ_TP_CD TEXT, INSUP_TP_CD TEXT, COUNT TEXT, NTFC_TY_SYM TEXT, ESS_PARA_DTL_TXT TEXT, SHW_PARA_DTL_TXT TEXT, CRD_DT TEXT, READ_CHECK TEXT DEFAULT 'N', SERVER_TYPE TEXT, YKIHO TEXT)");
            // STAThread is needed for the Windows Forms message loop. Any exception from the
            // invoked job, including a failed Assert, becomes the text of result.txt instead of
            // crashing the launcher.
            File.WriteAllText(Path.Combine(dir, "forms.cs"),
                "class R { [System.STAThread] static void Main(string[] a) { string r; try { System.Reflection.Assembly.LoadFrom(\"BackEnd.Tests.dll\").GetType(\"BackEnd.Tests.AgentFormsJobs\").GetMethod(a[0]).Invoke(null, null); r = \"ok\"; } catch (System.Exception e) { r = e.ToString(); } System.IO.File.WriteAllText(\"result.txt\", r); } }");
            // Compiling the launcher must give an empty result, or the constructor fails before
            // any test runs.
            Assert.Equal("", FileUploadTests.Run(dir, "mcs", "-out:forms.exe forms.cs"));
        }

        public void Dispose()
        {
            // Deletes recursively; an IOException, such as a file still held open, is ignored so
            // cleanup cannot fail a test that passed.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        [Fact]
        public void LogTab_SearchesByDateTypeAndMessage_PagesAndShowsDetails()
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // Gives 120 INFO rows one second apart from 10:00:00; i = 75 gives 10:01:15 and i =
            // 119 gives 10:01:59. Message "alpha i" lets the job search by text.
            var rows = Enumerable.Range(0, 120).Select(i => new object[] { $"{today} 10:{i / 60:00}:{i % 60:00}", "INFO", "Eform", "alpha " + i }).ToList();
            rows.Add(new object[] { today + " 11:00:00", "ERROR", "Chuna", "beta one" });
            // Three months back, so it lies outside the form's default range and is only found
            // once the start date is moved four months back.
            rows.Add(new object[] { $"{DateTime.Today.AddMonths(-3):yyyy-MM-dd} 09:00:00", "INFO", "Chuna", "beta old" });
            // Each object[] is one row; Sql runs the insert once per row inside one transaction.
            Sql(Path.Combine(dir, "data", "fhira.db"), "INSERT INTO Log (Date, Level, Logger, Message) VALUES (@p0, @p1, @p2, @p3)", rows.ToArray());
            Run("Log");
        }

        [Fact]
        public void SettingsTab_SavesBrokerAndStartKey_AndAlarmConfigSavesItsList()
        {
            Run("Settings");
            var config = new XmlDocument();
            config.Load(Path.Combine(dir, "forms.exe.config"));
            // XPath picks the value attribute of the add element with that key; a missing key
            // makes SelectSingleNode return null and .Value throws.
            Func<string, string> key = k => config.SelectSingleNode($"//appSettings/add[@key='{k}']/@value").Value;
            Assert.Equal("Brk", key("Server.Type"));
            Assert.Equal("127.0.0.2", key("Server.Brk.IPAddress"));
            // The job first types "x", which ConfigSave refuses, and then 19090, so only the valid
            // port is saved.
            Assert.Equal("19090", key("Server.Brk.Port"));
            // N because the job's last save is made with chkReStart unchecked.
            Assert.Equal("N", key("Doc.ReStartValue"));
            Assert.Equal("Y", key("Doc.TypeDiReqSdbk"));
            Assert.Equal("N", key("Doc.TypeNdrgAsm"));
        }

        [Fact]
        public void SettingsTab_CertificateLoginSavesYkihoAndLogsOut()
        {
            var config = new XmlDocument();
            config.Load(Path.Combine(dir, "forms.exe.config"));
            // Set before Run so the started program reads Server.UseToken = Y from its config.
            config.SelectSingleNode("//appSettings/add[@key='Server.UseToken']/@value").Value = "Y";
            config.Save(Path.Combine(dir, "forms.exe.config"));
            Run("Login");
            config.Load(Path.Combine(dir, "forms.exe.config"));
            string ykiho = config.SelectSingleNode("//appSettings/add[@key='Ykiho']/@value").Value;
            Assert.NotEqual("", ykiho);
            // The value typed in the job was 12345678; the saved Ykiho must be non-empty and must
            // not contain those digits as typed.
            Assert.DoesNotContain("12345678", ykiho);
            // The job logs in and then out, so exactly two Token rows are expected, in id order.
            Assert.Equal(new[] { "Token Create Ok!", "Token LogOut Ok!" }, Query(Path.Combine(dir, "data", "fhira.db"), "SELECT Message FROM Log WHERE Logger = 'Token' ORDER BY id"));
            // A second program in the same folder; its job expects the Ykiho saved by Login to be
            // shown when the form opens.
            Run("Alarm");
        }

        [Fact]
        public void NoticeTab_FiltersByType_MarksReadAndDeletes()
        {
            string day = DateTime.Today.ToString("yyyy-MM-dd");
            // R1–R3 differ only in type (01, 03, 04). R4 has another Ykiho and R5 another server
            // type, and the job expects neither to appear in the grid. A null YKIHO becomes SQL
            // NULL through Sql.
            Sql(Path.Combine(dir, "data", "fhira.db"),
                "INSERT INTO TBIEF101 (REQ_DATA_NO, NTFC_TY_SYM, ESS_PARA_DTL_TXT, SHW_PARA_DTL_TXT, CRD_DT, SERVER_TYPE, YKIHO) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                new object[] { "R1", "01", "work", "w", day, "Tst", null },
                new object[] { "R2", "03", "dev", "d", day, "Tst", null },
                new object[] { "R3", "04", "user", "u", day, "Tst", null },
                new object[] { "R4", "01", "other", "o", day, "Tst", "99999999" },
                new object[] { "R5", "01", "ope", "p", day, "Ope", null });
            Run("Notice");
            // || joins number and flag, so "R1Y" means R1 is still present and read. R2 and R3 are
            // absent because the job deleted them; R4 and R5 stay unread.
            Assert.Equal(new[] { "R1Y", "R4N", "R5N" }, Query(Path.Combine(dir, "data", "fhira.db"), "SELECT REQ_DATA_NO || READ_CHECK FROM TBIEF101 ORDER BY 1"));
        }

        [Fact]
        public void PortalTab_BuildsTreeSavesMyMenuAndRefusesBrokerMode()
        {
            Run("Portal");
            // The job saves Mymenu.json encrypted, so the plain key name menuNm must not appear in
            // the file.
            Assert.DoesNotContain("menuNm", File.ReadAllText(Path.Combine(dir, "Mymenu.json")));

            var config = new XmlDocument();
            config.Load(Path.Combine(dir, "forms.exe.config"));
            // Broker mode is switched on between the two programs, so PortalOnBroker opens the
            // form with Server.Type = Brk.
            config.SelectSingleNode("//appSettings/add[@key='Server.Type']/@value").Value = "Brk";
            config.Save(Path.Combine(dir, "forms.exe.config"));
            Run("PortalOnBroker");
        }

        [Fact]
        public void FileUploadTab_ListsByStatePagesAndDeletes()
        {
            string db = Path.Combine(dir, "data", "fileup_elmetro.db");
            // 201 rows with CRD_NO = date + "1" + five digits, e.g. i = 7 gives yyyyMMdd100007.
            // Only that row is FAIL, which leaves 200 READY.
            Sql(db, "INSERT INTO TBIEU101 (CRD_NO, CRD_DT, STAT_CD, FILE_NAME) VALUES (@p0, @p1, @p2, @p3)", Enumerable.Range(0, 201)
                .Select(i => new object[] { $"{DateTime.Today:yyyyMMdd}1{i:00000}", $"{DateTime.Today:yyyy-MM-dd}", i == 7 ? "FAIL" : "READY", $"f{i}.pdf" }).ToArray());
            Run("FileUpload");
            Assert.Equal(new[] { "200" }, Query(db, "SELECT COUNT(*) FROM TBIEU101 WHERE STAT_CD = 'READY'"));
            Assert.Empty(Query(db, "SELECT CRD_NO FROM TBIEU101 WHERE STAT_CD = 'FAIL'"));
        }

        void Run(string job)
        {
            // What the run prints is ignored; the verdict is the result.txt the launcher writes.
            // If the program dies before writing it, the read below throws.
            FileUploadTests.Run(dir, "mono", "forms.exe " + job);
            string result = File.ReadAllText(Path.Combine(dir, "result.txt"));
            // Rethrown with the launcher's text so a failing job shows its message and stack from
            // the other process.
            if (result != "ok")
                throw new Xunit.Sdk.XunitException(result);
        }

        /// <summary>Runs sql once for each row of values (@p0, @p1, … in the text), or once where there are none.</summary>
        internal static void Sql(string db, string sql, params object[][] rows)
        {
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                // All rows go in one transaction; an exception before Commit rolls back on
                // dispose, so no row of a failed batch is saved.
                using (var tx = conn.BeginTransaction())
                {
                    // With no rows, the statement still runs once with no parameters, as the
                    // CREATE TABLE call needs.
                    foreach (object[] values in rows.Length == 0 ? new[] { new object[0] } : rows)
                        using (var cmd = new SQLiteCommand(sql, conn, tx))
                        {
                            for (int i = 0; i < values.Length; i++)
                                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                            cmd.ExecuteNonQuery();
                        }
                    tx.Commit();
                }
            }
        }

        internal static string[] Query(string db, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(sql, conn))
                using (var reader = cmd.ExecuteReader())
                {
                    var result = new List<string>();
                    while (reader.Read())
                        result.Add(Convert.ToString(reader[0]));
                    return result.ToArray();
                }
            }
        }
    }

    /// <summary>The jobs run inside the program started by AgentFormsTests.Run, on MainForm opened from that folder.</summary>
    public static class AgentFormsJobs
    {
        /// <summary>
        /// Reaches the form's private fields and handlers as well as public ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Texts of the message boxes in the order they were answered; the jobs check the latest
        /// with Last(), and Call adds them all to error texts.
        /// </summary>
        static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Handler for the next modal form that is not a message box. It is expected to set itself
        /// to null once it acts, so it runs once and its caller can assert that it ran.
        /// </summary>
        static Action<Form> dialog;
        /// <summary>
        /// Created once per program by the first Open; later Opens reuse it.
        /// </summary>
        static Timer answering;

        static string Fhira => Path.Combine(Application.StartupPath, "data", "fhira.db");

        public static void Log()
        {
            MainForm form = Open(0);
            var grid = Get<DataGridView>(form, "grdLog");
            // last month to today, 200 a page
            Assert.Equal(121, grid.RowCount);
            Assert.Equal("총121건 중 121건 조회", Get<Label>(form, "lblTotCount").Text);

            Get<ComboBox>(form, "cbmRecordCountPerPage").SelectedIndex = 0;   // 100 a page
            Call(form, "btnDi_Click");
            Assert.Equal(100, grid.RowCount);
            // With 100 a page, 121 rows make two pages.
            Assert.Equal("2", Get<TextBox>(form, "lastNum").Text);
            Call(form, "btnNext_Click");
            Assert.Equal("2", Get<TextBox>(form, "frstNum").Text);
            // Page 2 holds the remaining 121 − 100 = 21 rows.
            Assert.Equal(21, grid.RowCount);
            Call(form, "btnNext_Click");
            // Next on the last page leaves the page number at 2.
            Assert.Equal("2", Get<TextBox>(form, "frstNum").Text);
            Get<TextBox>(form, "frstNum").Text = "3";
            Call(form, "btnDi_Click");
            // Asking for page 3 of 2 is refused, and the page number stays 2.
            Assert.Equal("마지막 페이지 번호 입니다.", Messages.Last());
            Assert.Equal("2", Get<TextBox>(form, "frstNum").Text);
            Call(form, "btnFirst_Click");

            Get<ComboBox>(form, "cboLog").SelectedIndex = 3;                  // Chuna
            Call(form, "btnDi_Click");
            // Only the ERROR row "beta one" has logger Chuna within the range; "beta old" is still
            // too old.
            Assert.Equal(new[] { "beta one" }, Column(grid, 5));

            Get<ComboBox>(form, "cboLog").SelectedIndex = 0;
            Get<TextBox>(form, "txtMsg").Text = "alpha 11";
            Call(form, "btnDi_Click");
            // "alpha 11" matches alpha 11 and alpha 110–119, eleven rows, newest first (alpha 119
            // at 10:01:59).
            Assert.Equal(new[] { "alpha 119", "alpha 118", "alpha 117", "alpha 116", "alpha 115", "alpha 114", "alpha 113", "alpha 112", "alpha 111", "alpha 110", "alpha 11" }, Column(grid, 5));

            Get<TextBox>(form, "txtMsg").Text = "beta";
            Get<DateTimeEdit>(form, "dtpFrDate").Text = DateTime.Today.AddMonths(-4).ToString("yyyyMMdd");
            Call(form, "btnDi_Click");
            // The start date four months back now takes in "beta old", and the newer row comes
            // first.
            Assert.Equal(new[] { "beta one", "beta old" }, Column(grid, 5));

            // a reversed range is refused and leaves the page as it was
            Get<DateTimeEdit>(form, "dtpFrDate").Text = DateTime.Today.AddDays(1).ToString("yyyyMMdd");
            Call(form, "btnDi_Click");
            Assert.Equal("From일자가 To일자보다 클 수 없습니다.", Messages.Last());
            // Both beta rows from the previous search are still shown.
            Assert.Equal(2, grid.RowCount);

            // Column 1, row 1, two clicks: the second row ("beta old") is opened; Single()
            // requires exactly one LogDetails to be open.
            Call(form, "GrdLog_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(1, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            var details = Application.OpenForms.OfType<LogDetails>().Single();
            Assert.Equal("beta old", details.Controls.Find("richDetail", true)[0].Text);
        }

        public static void Settings()
        {
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            // Clears the value first, so the later checks see only what ConfigSave writes. false
            // makes DeleteValue do nothing if the value is absent.
            using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(run, true))
                key.DeleteValue("belrinex", false);
            MainForm form = Open(1);
            Get<RadioButton>(form, "rbtBrk").Checked = true;
            Get<ComboBox>(form, "cmbBrk").SelectedIndex = 1;                  // 진료의뢰회송 → Server.Brk.*
            Get<TextBox>(form, "txtIpAddress").Text = "127.0.0.2";
            Get<TextBox>(form, "txtPort").Text = "x";
            Get<CheckBox>(form, "chkReStart").Checked = true;
            Assert.False((bool)Call(form, "ConfigSave"));
            Assert.Equal("진료의뢰회송 PORT는 숫자만 입력가능합니다.", Messages.Last());

            Get<TextBox>(form, "txtPort").Text = "19090";
            Assert.True((bool)Call(form, "ConfigSave"));
            using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(run))
                Assert.Equal(Application.StartupPath + "\\belrinex.exe", key.GetValue("belrinex"));
            Get<CheckBox>(form, "chkReStart").Checked = false;
            Assert.True((bool)Call(form, "ConfigSave"));
            using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(run))
                Assert.Null(key.GetValue("belrinex"));

            // AgentAlmConfig: move 진료의뢰회송 to 사용 and save
            dialog = f =>
            {
                if (!(f is AgentAlmConfig)) return;
                dialog = null;
                Get<ListBox>(f, "lstNonUse").SelectedItem = "진료의뢰회송";
                Call(f, "btnAdd_Click");
                Call(f, "btnSave_Click");
            };
            Call(form, "btnAlmConfig_Click");
            // Null only if the handler reached AgentAlmConfig, so this proves the dialog opened.
            Assert.Null(dialog);
        }

        public static void Login()
        {
            MainForm form = Open(1);
            var login = Get<Button>(form, "btnLogin");
            Get<TextBox>(form, "txtYkihoNo").Text = "1234567";
            Call(form, "btnLogin_Click");
            // Seven digits are refused; eight are accepted below.
            Assert.Equal("입력한 요양기관기호 자릿수 또는 형식을 확인해 주세요.", Messages.Last());

            Get<TextBox>(form, "txtYkihoNo").Text = "12345678";
            Call(form, "btnLogin_Click");
            Assert.Equal("로그인이 성공하였습니다.", Messages.Last());
            Assert.Equal("인증서로그아웃", login.Text);
            Assert.True(Elmetro.Token.Service.PublicTokenService._TokenLoginStatus);

            // The same button logs out when logged in, toggling both the text and the static
            // status.
            Call(form, "btnLogin_Click");
            Assert.Equal("인증서로그인", login.Text);
            Assert.False(Elmetro.Token.Service.PublicTokenService._TokenLoginStatus);
        }

        /// <summary>The unlinked-items check runs only for the saved institution (read at start).</summary>
        public static void Alarm()
        {
            MainForm form = Open(1);
            // Shows the Ykiho saved by Login in the earlier program.
            Assert.Equal("12345678", Get<TextBox>(form, "txtYkihoNo").Text);
            Get<TextBox>(form, "txtYkihoNo").Text = "87654321";
            Call(form, "btnAlm_Click");
            Assert.StartsWith("입력된 요양기관기호 값이 저장된 값과 상이합니다.", Messages.Last());
        }

        public static void Notice()
        {
            MainForm form = Open(2);
            var grid = Get<DataGridView>(form, "grdNotice");
            // this server type and Ykiho only
            Assert.Equal(new[] { "R1", "R2", "R3" }, Column(grid, 4).OrderBy(s => s));

            Get<ComboBox>(form, "cboNotice").SelectedIndex = 2;               // 공지사항: 03, 04
            Call(form, "btnNotice_Click");
            Assert.Equal(new[] { "R2", "R3" }, Column(grid, 4).OrderBy(s => s));
            Get<ComboBox>(form, "cboNotice").SelectedIndex = 1;               // 업무별 알림메시지
            Call(form, "btnNotice_Click");
            Assert.Equal(new[] { "R1" }, Column(grid, 4));
            // Clicking row 0 (R1) is expected to set READ_CHECK to Y in fhira.db.
            Call(form, "grdNotice_CellClick", grid, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("Y", AgentFormsTests.Query(Fhira, "SELECT READ_CHECK FROM TBIEF101 WHERE REQ_DATA_NO = 'R1'").Single());

            Get<ComboBox>(form, "cboNotice").SelectedIndex = 2;
            Call(form, "btnNotice_Click");
            // The check-all handler is given a checked box; afterwards both 03/04 rows must read
            // Y.
            Call(form, "gbSheetListCheckBox_CheckedChanged", new CheckBox { Checked = true }, EventArgs.Empty);
            Assert.Equal(new[] { "Y", "Y" }, AgentFormsTests.Query(Fhira, "SELECT READ_CHECK FROM TBIEF101 WHERE NTFC_TY_SYM IN ('03', '04')"));
            Call(form, "btnDeleteNotice_Click");
            // The confirmation was answered Yes by the timer, so the delete went ahead.
            Assert.Equal("삭제하시겠습니까?", Messages.Last());
            Assert.Equal(0, grid.RowCount);
        }

        public static void Portal()
        {
            // menuLvl −1, 0 and 1 give the three tree levels: root 포털, group 업무 and two pages
            // under it.
            Elmetro.Di.Agent.Control.Common.DynamicMenu = "{\"data\":[" +
                "{\"menuId\":\"M0\",\"menuNm\":\"포털\",\"menuLvl\":\"-1\",\"menuUrlAddr\":\"\",\"mnuLnkyn\":\"N\"}," +
                "{\"menuId\":\"M1\",\"menuNm\":\"업무\",\"menuLvl\":\"0\",\"menuUrlAddr\":\"\",\"mnuLnkyn\":\"N\"}," +
                "{\"menuId\":\"M2\",\"menuNm\":\"조회\",\"menuLvl\":\"1\",\"menuUrlAddr\":\"about:blank\",\"mnuLnkyn\":\"N\"}," +
                "{\"menuId\":\"M3\",\"menuNm\":\"신청\",\"menuLvl\":\"1\",\"menuUrlAddr\":\"http://127.0.0.1:1/a\",\"mnuLnkyn\":\"N\"}]}";
            MainForm form = Open(3);
            var tree = Get<TreeView>(form, "tvList");
            TreeNode work = tree.Nodes[0].Nodes[0];
            Assert.Equal("포털/업무/조회,신청", tree.Nodes[0].Text + "/" + work.Text + "/" + string.Join(",", work.Nodes.Cast<TreeNode>().Select(n => n.Text)));

            var myMenu = Get<TreeView>(form, "tvMyMenu");
            foreach (TreeNode node in work.Nodes)
            {
                tree.SelectedNode = node;
                Call(form, "btnAdd_Click");
            }
            // 신청 is still selected from the loop, so adding it again must leave two entries.
            Call(form, "btnAdd_Click");                                        // the same one again is not added
            myMenu.SelectedNode = myMenu.Nodes[0].Nodes[1];
            // Moves 신청 (second) above 조회.
            Call(form, "btnNodeUp_Click");
            Assert.Equal(new[] { "신청", "조회" }, myMenu.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Call(form, "btnPortalViewConfig_Click");
            // saved in the order the tree shows
            string saved = Elmetro.Di.Api.Util.EncryptionUtil.DecryptStringFromBytes(File.ReadAllText(Path.Combine(Application.StartupPath, "Mymenu.json")));
            Assert.Equal(new[] { "M3", "M2" }, Newtonsoft.Json.Linq.JObject.Parse(saved)["data"].Select(r => (string)r["menuId"]));
            myMenu.SelectedNode = myMenu.Nodes[0].Nodes[1];
            // Removes 조회, now second, before the final save.
            Call(form, "btnRemove_Click");
            Call(form, "btnPortalViewConfig_Click");
            Assert.Equal("마이메뉴 설정 저장에 성공하였습니다.", Messages.Last());

            // the saved file is read back by the next form
            form.Close();
            // A new MainForm must load My Menu from the saved file, showing only 신청.
            form = Open(3);
            myMenu = Get<TreeView>(form, "tvMyMenu");
            Assert.Equal(new[] { "신청" }, myMenu.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            tree = Get<TreeView>(form, "tvList");
            TreeNode page = tree.Nodes[0].Nodes[0].Nodes[0];
            // Double-clicks 조회, whose address is about:blank; the form must refuse it with this
            // server setting.
            Call(form, "tvList_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(page, MouseButtons.Left, 2, 0, 0));
            Assert.Equal("현재 설정된 서버에서는 조회할 수 없는 페이지입니다.", Messages.Last());
        }

        public static void PortalOnBroker()
        {
            Elmetro.Di.Agent.Control.Common.DynamicMenu = "{\"data\":[{\"menuId\":\"M0\",\"menuNm\":\"포털\",\"menuLvl\":\"-1\"}," +
                "{\"menuId\":\"M1\",\"menuNm\":\"업무\",\"menuLvl\":\"0\"},{\"menuId\":\"M3\",\"menuNm\":\"신청\",\"menuLvl\":\"1\",\"menuUrlAddr\":\"http://127.0.0.1:1/a\"}]}";
            MainForm form = Open(3);
            var tree = Get<TreeView>(form, "tvList");
            // Any page is refused while Server.Type is Brk.
            Call(form, "tvList_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0));
            Assert.Equal("현재 설정된 전송서버(브로커)에서는 사용할 수 없는 기능입니다.", Messages.Last());
        }

        public static void FileUpload()
        {
            MainForm form = Open(4);
            var grid = Get<DataGridView>(form, "grdFileUpload");
            Assert.Equal(200, grid.RowCount);
            // 201 rows at 200 a page make two pages.
            Assert.Equal("2", Get<TextBox>(form, "lastNumFileUpload").Text);
            Call(form, "btnLastFileUpload_Click");
            // The last page holds the one remaining row.
            Assert.Equal(1, grid.RowCount);

            Get<ComboBox>(form, "cboFileUpload").SelectedIndex = 6;           // 실패 (FAIL)
            Call(form, "btnFirstFileUpload_Click");
            Assert.Equal(new[] { "f7.pdf" }, Column(grid, "FU_FILE_NAME"));
            // Ticks the row's check cell; the delete handler works on ticked rows.
            grid.Rows[0].Cells["FU_CHK"].Value = true;
            Call(form, "btnDeleteFileUpload_Click");
            Assert.Equal(0, grid.RowCount);
        }

        /// <summary>Opens MainForm on the given tab; from then on message boxes are answered Yes.</summary>
        static MainForm Open(int tab)
        {
            if (answering == null)
            {
                // Exceptions in handlers are thrown to the caller, so they reach Call and the
                // launcher instead of a dialog.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                // A Windows Forms timer ticks on the UI thread while messages are pumped,
                // including inside a modal box's loop, so boxes shown by a handler are answered
                // while Call waits.
                answering = new Timer { Interval = 50 };
                answering.Tick += (s, e) =>
                {
                    // Copied first because closing forms changes OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            // Read from the box form's private msgbox_text field.
                            Messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                            // Setting DialogResult closes the modal box and makes it return Yes.
                            f.DialogResult = DialogResult.Yes;
                        }
                        else if (f.Modal && dialog != null)
                        {
                            dialog(f);
                        }
                    }
                };
                answering.Start();
            }
            // Each Open builds a fresh form, so tabs reload from the config and files in this
            // folder.
            var form = new MainForm(new Elmetro.Di.Agent.Control.Common());
            form.Show();
            form.SetTab(tab);
            return form;
        }

        static T Get<T>(object form, string name)
        {
            // A wrong name makes GetField return null and this line throw.
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        /// <summary>Calls a method of the form; an event handler called without arguments gets (null, EventArgs.Empty).</summary>
        static object Call(object form, string name, params object[] args)
        {
            MethodInfo method = form.GetType().GetMethod(name, Any);
            // Handlers take (sender, e); methods with no parameters, like ConfigSave, are called
            // with no arguments.
            if (args.Length == 0 && method.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            try
            {
                return method.Invoke(form, args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the reflection wrapper and appends every message seen so far, so the
                // launcher's text shows what the form said.
                throw new Exception(ex.InnerException.Message + " (messages: " + string.Join(" | ", Messages) + ")", ex.InnerException);
            }
        }

        static string[] Column(DataGridView grid, object column)
        {
            // An int selects a cell by index and a string by column name; null values read as "".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(column is int ? r.Cells[(int)column].Value : r.Cells[(string)column].Value)).ToArray();
        }
    }
}
