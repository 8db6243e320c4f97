/*
 * Shows a paged, filterable list of notification and notice rows read from a local SQLite database
 * file, and lets the user mark rows read or delete them. NoticeSearch is the single read path: it
 * validates the date range and the page box, turns the category combo into a code list, fetches
 * one page through LogUtil.SelectNotice, and refills the grid and the page and count labels.
 * Read-state changes go straight to table TBIEF101, through SaveSingleNotice for one row or
 * through the header check box handler for all loaded rows. Deletion removes the checked rows and
 * then reruns the search. Every write filters on the configured Server.Type and the decrypted
 * Ykiho setting, and SetInitializeNotice must bind the page-size combo before any search reads it.
 */
using Elmetro.Di.Agent.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Elmetro.Di.Api.Util;
using Elmetro.Di.Agent.Control;
using System.Data.SQLite;
using LogUtil = Elmetro.Di.Api.Util.LogUtil;

namespace Elmetro.Di.Agent.Forms
{
    [Guid("D26F4252-A39B-48E3-9D5C-98737C4254F8")]
    public partial class NoticeView : Form
    {
        /// <summary>
        /// Win32 window-style bit flags, as used with GetWindowLong and SetWindowLong at the
        /// GWL_STYLE index. Some names share a bit: WS_GROUP and WS_MINIMIZEBOX are both
        /// 0x00020000, and WS_TABSTOP and WS_MAXIMIZEBOX are both 0x00010000, so a style value read
        /// back cannot tell the members of these pairs apart.
        /// </summary>
        public enum WindowStyle
        {
            WS_OVERLAPPED = 0x00000000,
            /// <summary>
            /// unchecked is needed because 0x80000000 exceeds int.MaxValue; the cast keeps the bit
            /// pattern as a negative int.
            /// </summary>
            WS_POPUP = unchecked((int)0x80000000),
            WS_CHILD = 0x40000000,
            WS_MINIMIZE = 0x20000000,
            WS_VISIBLE = 0x10000000,
            WS_DISABLED = 0x08000000,
            WS_CLIPSIBLINGS = 0x04000000,
            WS_CLIPCHILDREN = 0x02000000,
            WS_MAXIMIZE = 0x01000000,

            /// <summary>
            /// WS_CAPTION is exactly WS_BORDER | WS_DLGFRAME, that is 0x00800000 | 0x00400000.
            /// </summary>
            WS_CAPTION = 0x00C00000,
            WS_BORDER = 0x00800000,
            WS_DLGFRAME = 0x00400000,
            WS_VSCROLL = 0x00200000,
            WS_HSCROLL = 0x00100000,
            WS_SYSMENU = 0x00080000,
            WS_THICKFRAME = 0x00040000,
            WS_GROUP = 0x00020000,
            WS_TABSTOP = 0x00010000,

            WS_MINIMIZEBOX = 0x00020000,
            WS_MAXIMIZEBOX = 0x00010000,

            WS_TILED = WS_OVERLAPPED,
            WS_ICONIC = WS_MINIMIZE,
            WS_SIZEBOX = WS_THICKFRAME,
            /// <summary>
            /// Refers to WS_OVERLAPPEDWINDOW, which is declared further down; enum members may use
            /// later members as long as no cycle forms.
            /// </summary>
            WS_TILEDWINDOW = WS_OVERLAPPEDWINDOW,

            ///<summary>The window is an overlapped window. Note that the WS_TILEDWINDOW style is a combination of
            /// the WS_CAPTION, WS_MINIMIZEBOX, WS_BORDER, WS_MAXIMIZEBOX, 
            /// WS_SIZEFRAME, WS_SYSMENU, and WS_THICKFRAME styles.</summary> 
            WS_OVERLAPPEDWINDOW = WS_OVERLAPPED | WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX,
            ///<summary>The window is a pop-up window. This style cannot be used with the WS_CHILD style.
            ///</summary>
            WS_POPUPWINDOW = WS_POPUP | WS_BORDER | WS_SYSMENU,
            ///<summary>The window is a child window. A window with this style cannot have a menu bar. 
            /// This style cannot be used with the WS_POPUP style.</summary> 
            WS_CHILDWINDOW = 0x40000000,
        }

        /// <summary>
        /// Folder beside the executable that holds the SQLite file. strConn is built from it once,
        /// when the class is first used, and is the connection string for every update and delete
        /// in this form.
        /// </summary>
        private static String res_directory = System.IO.Path.Combine(Application.StartupPath, "data");
        private static String strConn = "Data Source=" + res_directory + "\\fhira.db";

        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to read or replace the window-style
        /// bits.
        /// </summary>
        private const int GWL_STYLE = -16; //set style of a window

        private string _title;
        private string _log;

        public string noticeYn { get; set; }

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION after ReleaseCapture makes Windows treat a
        /// mouse press as a press on the title bar, so the window moves with the mouse.
        /// </summary>
        public readonly int WM_NCLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int Offset);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int Offset, int newLong);//set style of a window

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);//move without dragging

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture(); //release the mouse for other using

        public NoticeView()
        {
            InitializeComponent();
        }

        #region Method
        /// <summary>
        /// 로그 뷰 로드
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogView_Load(object sender, EventArgs e)
        {
            // Binds the page-size combo first, because NoticeSearch reads its SelectedValue as the
            // page size and could not get a numeric key from the designer's plain text items.
            SetInitializeNotice();
            grdNotice.SetDoubleBuffered(true);
            // The default range runs from one month before today up to today, both written as
            // yyyyMMdd, the format NoticeSearch parses.
            dtpFrDate.Text = DateTime.Today.AddMonths(-1).ToString("yyyyMMdd");
            dtpToDate.Text = DateTime.Today.ToString("yyyyMMdd");
            // Index 0 selects all four category codes in NoticeSearch.
            cboNotice.SelectedIndex = 0;

            NoticeSearch();

        }

        private void SetInitializeNotice()
        {
            SetComboBoxItemsNotice();
            // Index 1 is the second bound entry, key "200", so the first search loads 200 rows per
            // page. Once DataSource is set, the bound entries take the place of the items added in
            // the designer.
            this.cbmRecordCountPerPageNotice.SelectedIndex = 1;
        }

        private void SetComboBoxItemsNotice()
        {
            // Keys are the page sizes that NoticeSearch converts with Convert.ToInt32, and values
            // are the texts shown in the list, so keys must stay numeric.
            var baseDict = new Dictionary<string, string>();

            baseDict.Add("100", "100개씩 보기");
            baseDict.Add("200", "200개씩 보기");
            baseDict.Add("300", "300개씩 보기");
            baseDict.Add("500", "500개씩 보기");
            baseDict.Add("1000", "1000개씩 보기");

            // 1. BindingSource를 이용한 설정 (로그 화면은 기본값을 디폴드로 설정)
            this.cbmRecordCountPerPageNotice.DataSource = new BindingSource(baseDict, null);
            this.cbmRecordCountPerPageNotice.DisplayMember = "VALUE";   // Value값을 Display (문자)
            this.cbmRecordCountPerPageNotice.ValueMember = "Key";   // Key값

            KeyValuePair<string, string> selCode = (KeyValuePair<string, string>)this.cbmRecordCountPerPageNotice.SelectedItem;    // Combobox Display가 하나라면 selectedValue가 에러를 발생시킴 그래서 SelectedItem을이용한 Value값 추출
            string selText = selCode.Value;
        }

        /// <summary>
        /// 로그 그리드 보여주기 속성
        /// </summary>
        private void PaintLogGrid()
        {
            // Rebuilds the grid columns in code. Setting ColumnCount to 6 adds or removes plain
            // columns until six remain, and each column is then made read-only and left-aligned
            // before the per-column settings below.
            grdNotice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdNotice.ColumnCount = 6;

            for (int idx = 0; idx < grdNotice.ColumnCount; idx++)
            {
                grdNotice.Columns[idx].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdNotice.Columns[idx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdNotice.Columns[idx].ReadOnly = true;
            }

            grdNotice.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdNotice.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdNotice.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdNotice.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdNotice.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdNotice.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdNotice.Columns[0].Width = 30;
            grdNotice.Columns[1].Width = 120;
            grdNotice.Columns[2].Width = 160;
            grdNotice.Columns[3].Width = 160;
            grdNotice.Columns[4].Width = 160;
            grdNotice.Columns[5].Width = 100;
            // Column 5, the message, takes the remaining width, and column 4 holds the REQ_DATA_NO
            // key and is hidden.
            grdNotice.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdNotice.Columns[4].Visible = false;

            grdNotice.Columns[1].HeaderText = "일시";
            grdNotice.Columns[2].HeaderText = "구분";
            grdNotice.Columns[3].HeaderText = "제목";
            grdNotice.Columns[4].HeaderText = "REQ_DATA_NO";
            grdNotice.Columns[5].HeaderText = "메시지";

            // These bindings only take effect when the grid has a DataSource; NoticeSearch fills
            // the cells by index instead.
            grdNotice.Columns[0].DataPropertyName = "READ_CHECK";
            grdNotice.Columns[1].DataPropertyName = "CRD_DT";
            grdNotice.Columns[2].DataPropertyName = "GUBUN";
            grdNotice.Columns[3].DataPropertyName = "ESS_PARA_DTL_TXT";
            grdNotice.Columns[4].DataPropertyName = "REQ_DATA_NO";
            grdNotice.Columns[5].DataPropertyName = "SHW_PARA_DTL_TXT";
        }

        /// <summary>
        ///  Notice 목록을 조회하는 메서드
        /// </summary>
        private void NoticeSearch()
        {
            // The server type and the decrypted Ykiho setting are passed through to SelectNotice
            // along with the date, page and category filters.
            string current_server = ConfigurationManager.AppSettings["Server.Type"];
            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);
            var currentPath = Common.GetCurrentPath();
            // Builds its own connection string from Common.GetCurrentPath() plus the data\fhira.db
            // path. The using block disposes the LogUtil on every return below, including the
            // validation returns.
            using (var logUtil = new LogUtil(string.Format("Data Source={0}{1}", currentPath, "\\data\\fhira.db; Version = 3;")))
            {
                DateTime frDt = DateTime.MinValue, toDt = DateTime.MinValue;

                try
                {
                    // Both boxes must hold exactly eight digits in yyyyMMdd form. Any parse
                    // failure lands in the catch, which shows the exception text and cancels the
                    // search without touching the grid.
                    frDt = DateTime.ParseExact(dtpFrDate.Text, "yyyyMMdd", null);
                    toDt = DateTime.ParseExact(dtpToDate.Text, "yyyyMMdd", null);
                    if (frDt > toDt)
                    {
                        MessageBox.Show("From일자가 To일자보다 클 수 없습니다.", "확인");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                int tempPageNum = 0, searchPage = 0, readCount = 0;
                int totCnt = 0;
                string notice = "";
                // The page checks run before the grid is cleared, so a rejected page number leaves
                // the previous results on screen. A page beyond the last known page is clamped:
                // with lastNumNotice at 3 and 5 typed in, the box is reset to 3 and the user must
                // search again.
                if (string.IsNullOrEmpty(frstNumNotice.Text))
                {
                    MessageBox.Show("페이지 번호를 입력해주세요.", "확인");
                    return;
                }
                else if (!int.TryParse(frstNumNotice.Text, out tempPageNum))
                {
                    MessageBox.Show("숫자만 입력 가능합니다.", "확인");
                    return;
                }
                else if (Convert.ToInt32(frstNumNotice.Text) > Convert.ToInt32(lastNumNotice.Text))
                {
                    MessageBox.Show("마지막 페이지 번호 입니다.", "확인");
                    this.frstNumNotice.Text = this.lastNumNotice.Text;
                    return;
                }

                // Rows are cleared before the query, so an empty result leaves an empty grid.
                grdNotice.Rows.Clear();

                searchPage = Convert.ToInt32(frstNumNotice.Text);
                if (cbmRecordCountPerPageNotice.SelectedValue.ToString() == null)
                {
                    this.cbmRecordCountPerPageNotice.SelectedIndex = 1;
                }
                // The page size comes from the combo's key, so "200" gives a readCount of 200. It
                // is also the divisor for lastPage below, so it must not be zero.
                readCount = Convert.ToInt32(this.cbmRecordCountPerPageNotice.SelectedValue.ToString());

                notice = string.Empty;
                // The codes are joined with quote-comma-quote separators, so wrapping the whole
                // string in one pair of single quotes yields separately quoted codes; index 1, for
                // example, becomes '01','02'. Index 0 means all four codes, 1 means codes 01 and
                // 02, and 2 means codes 03 and 04; any other index leaves the string empty.
                if (cboNotice.SelectedIndex == 0)
                {
                    notice = "01', '02', '03', '04";
                }
                if (cboNotice.SelectedIndex == 1)
                {
                    notice = "01','02";
                }
                if (cboNotice.SelectedIndex == 2)
                {
                    notice = "03','04";
                }

                DataTable dt = logUtil.SelectNotice(frDt, toDt, searchPage, readCount, notice, current_server, ykiho);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Cells are filled by position, so DataTable columns 0 to 5 must arrive in
                        // the grid's column order: read flag, date, category, title, request
                        // number, message.
                        int intidx = grdNotice.Rows.Add();
                        DataGridViewRow row = grdNotice.Rows[intidx];
                        // Only "Y" checks the box. Any other value leaves the new row's check cell
                        // unset, and Convert.ToBoolean later reads an unset cell as false.
                        if (dr[0].ToString() == "Y") row.Cells[0].Value = true;
                        row.Cells[1].Value = dr[1].ToString();
                        row.Cells[2].Value = dr[2].ToString();
                        row.Cells[3].Value = dr[3].ToString();
                        row.Cells[4].Value = dr[4].ToString();
                        row.Cells[5].Value = dr[5].ToString();
                        row.Height = 36;
                    }

                    // Column 6 of each row carries the total match count across all pages, so
                    // reading the first row is enough; with no rows, totCnt stays 0.
                    totCnt = Convert.ToInt32(dt.Rows[0][6].ToString());
                }


                // Ceiling division with a floor of one page. For example, 250 rows at 100 per page
                // give 2, plus 1 for the remainder, which makes 3 pages; 200 rows give exactly 2;
                // 0 rows give 0, which is bumped to 1 so the page box never shows 0.
                int lastPage = totCnt / readCount;
                if (totCnt % readCount > 0 || lastPage == 0) lastPage++;

                lastNumNotice.Text = lastPage.ToString();
                // The first label shows the overall match count, and the second shows the number
                // of rows on this page.
                lblTotCountNotice.Text = "총" + totCnt + "건 중";
                lblCountNotice.Text = grdNotice.RowCount.ToString() + "건 조회";
                // Clearing the selection keeps the first row from appearing highlighted after a
                // reload.
                grdNotice.ClearSelection();
            }
        }

        /// <summary>
        /// Notice 조회버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNotice_Click(object sender, EventArgs e)
        {
            NoticeSearch();
        }

        /// <summary>
        /// 폼 그리기 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 조회 날짜 선택 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFrDate_Click(object sender, EventArgs e)
        {
            // Only one calendar is shown at a time. If the from text does not parse, the exception
            // skips the Visible assignment, so the calendar is preset to today but stays hidden.
            cdrToDate.Visible = false;
            try
            {
                DateTime frDt = DateTime.ParseExact(dtpFrDate.Text, "yyyyMMdd", null);
                cdrFrDate.Visible = true;
                cdrFrDate.SelectionStart = frDt;
                cdrFrDate.SelectionEnd = frDt;
            }
            catch
            {
                cdrFrDate.SelectionStart = DateTime.Today;
                cdrFrDate.SelectionEnd = DateTime.Today;
            }
        }

        /// <summary>
        /// 조회 날짜 선택 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToDate_Click(object sender, EventArgs e)
        {
            // Mirrors btnFrDate_Click for the to-date box and behaves the same way when the text
            // does not parse: the calendar is preset to today but stays hidden.
            cdrFrDate.Visible = false;
            try
            {
                DateTime toDt = DateTime.ParseExact(dtpToDate.Text, "yyyyMMdd", null);
                cdrToDate.Visible = true;
                cdrToDate.SelectionStart = toDt;
                cdrToDate.SelectionEnd = toDt;
            }
            catch
            {
                cdrToDate.SelectionStart = DateTime.Today;
                cdrToDate.SelectionEnd = DateTime.Today;
            }
        }

        /// <summary>
        /// 날짜 선택
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cdrFrDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Picking a date hides the calendar and writes yyyyMMdd back into the edit box, the
            // format that NoticeSearch and btnFrDate_Click parse.
            cdrFrDate.Visible = false;
            dtpFrDate.Text = cdrFrDate.SelectionStart.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 날짜 선택
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cdrToDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            cdrToDate.Visible = false;
            dtpToDate.Text = cdrToDate.SelectionStart.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 로그 리스트에서 체크박스 그리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdNotice_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the header cell of the check column (row index -1) is custom painted. Its
            // background is drawn, e.Handled suppresses the default content, and a real CheckBox
            // control is placed on top of it.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);

                System.Drawing.Point pt = e.CellBounds.Location;
                int chkBoxWidth = 15;
                int chkBoxHeight = 15;
                // Centers the 15x15 box in the header cell. A 40-pixel column and a 36-pixel
                // header give offsets (40-15)/2 = 12 and (36-15)/2 = 10 with integer division.
                int offsetx = (e.CellBounds.Width - chkBoxWidth) / 2;
                int offsety = (e.CellBounds.Height - chkBoxHeight) / 2;

                pt.X += offsetx;
                pt.Y += offsety;

                // Made and added on the first paint only: each added box repaints the grid, and so on.
                if (!((DataGridView)sender).Controls.ContainsKey("chkHeader"))
                {
                    // The box is positioned once, from the cell bounds of the first paint, and no
                    // code here moves it afterwards.
                    CheckBox chkBox = new CheckBox();
                    chkBox.Size = new Size(chkBoxWidth, chkBoxHeight);
                    chkBox.Location = pt;
                    chkBox.CheckedChanged += gbSheetListCheckBox_CheckedChanged;
                    chkBox.Name = "chkHeader";
                    ((DataGridView)sender).Controls.Add(chkBox);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// 로그 리스트 전체 체크 이벤트
        /// (로그 리스트에 체크 밖에 없으니 체크 상태 상관없이 다 업데이트)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gbSheetListCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the header box state to every loaded row and stores it for all of them in
            // one UPDATE. Placeholders are numbered from the list count before each add, so three
            // rows give "@p0,@p1,@p2," and the trailing comma is cut below; each @pN is then bound
            // to that row's REQ_DATA_NO.
            string current_server = ConfigurationManager.AppSettings["Server.Type"];
            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            StringBuilder sb = new StringBuilder();
            List<string> reqDataNos = new List<string>();

            foreach (DataGridViewRow row in grdNotice.Rows)
            {
                row.Cells["READ_CHECK"].Value = ((CheckBox)sender).Checked;
                sb.AppendFormat("@p{0}", reqDataNos.Count);
                reqDataNos.Add(row.Cells["REQ_DATA_NO"].Value.ToString());
                sb.Append(",");
            }

            //EndEdit()는 사용자가 직접 체크를 선택했다고 인식하도록 만들어줌.
            grdNotice.EndEdit();

            // An empty grid builds no placeholders, so the method returns before opening the
            // database.
            if (string.IsNullOrEmpty(sb.ToString()))
            {
                return;
            }
            sb.Remove(sb.Length - 1, 1); //마지막 컴마 제거

            // values can only be "Y" or "N"; every other input goes into the command as a bound
            // parameter.
            string values = ((CheckBox)sender).Checked ? "Y" : "N";

            using (SQLiteConnection conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();
                    // IFNULL(YKIHO, @ykiho) = @ykiho matches rows whose YKIHO equals the
                    // configured value, and also rows whose YKIHO is NULL.
                    SQLiteCommand cmd = new SQLiteCommand("UPDATE TBIEF101    SET READ_CHECK  = '" + values + "' " +
                                    "WHERE REQ_DATA_NO IN (" + sb + ") AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho", conn);
                    for (int idx = 0; idx < reqDataNos.Count; idx++)
                    {
                        cmd.Parameters.AddWithValue("@p" + idx, reqDataNos[idx]);
                    }
                    // A missing configuration value is bound as an empty string rather than null.
                    cmd.Parameters.AddWithValue("@serverType", current_server ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);
                    cmd.ExecuteNonQuery();

                }
                catch (SQLiteException ex)
                {
                    // Only SQLiteException is caught here. The grid cells were already set before
                    // the update, and a failure is reported with its message.
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// 체크박스 이벤트 (로그 리스트에 체크 밖에 없으니 체크 상태 상관없이 다 업데이트)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdNotice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on data cells of the check column count; the header row (-1) and the
            // other columns are ignored.
            if (e.ColumnIndex != 0 || e.RowIndex < 0)
            {
                return;
            }

            int curRowIndex = e.RowIndex;
            // The value is flipped in code on every click in this column, so an unset cell becomes
            // true. SaveSingleNotice then writes the new state.
            if (!Convert.ToBoolean(grdNotice[0, curRowIndex].Value)) grdNotice[0, curRowIndex].Value = true;
            else grdNotice[0, curRowIndex].Value = false;

            SaveSingleNotice(sender, e.RowIndex);
        }

        /// <summary>
        /// 알림 리스트 상세보기 창 띄우기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdNotice_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the check column are left to CellClick. Any other data cell opens
            // the detail window and marks the row read.
            if (e.ColumnIndex == 0 || e.RowIndex < 0)
            {
                return;
            }

            LogDetails logDetails = new LogDetails();
            // LogDetails must contain controls named richDetail, pnlTitle, lblTitle and
            // richMessage: Find searches nested children, and [0] throws if one is missing. The
            // plain detail box is hidden, and the title and message pair is shown instead.
            logDetails.Controls.Find("richDetail", true)[0].Visible = false;
            logDetails.Controls.Find("pnlTitle", true)[0].Visible = true;
            System.Windows.Forms.Control[] lbTitle = logDetails.Controls.Find("lblTitle", true);
            lbTitle[0].Visible = true;
            System.Windows.Forms.Control[] richMessage = logDetails.Controls.Find("richMessage", true);
            richMessage[0].Visible = true;
            // The title comes from column 3, the body from column 5, and the window caption
            // further below from column 2.
            lbTitle[0].Text = grdNotice.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
            richMessage[0].Text = grdNotice.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();

            // Centers the detail window over this form. For example, a 781-wide form at X=100 and
            // a 400-wide detail window give 100 + 390 - 200 = 290.
            int curLocationX = this.Location.X + (this.Size.Width / 2) - (logDetails.Size.Width / 2);
            int curLocationY = this.Location.Y + (this.Size.Height / 2) - (logDetails.Size.Height / 2);

            logDetails.Text = grdNotice.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
            logDetails.Show();
            logDetails.Location = new Point(curLocationX, curLocationY);

            // Opening a notice always sets the check to true and never toggles it; the selected
            // row is marked read, and then the clicked row's state is saved.
            int curRowIndex = grdNotice.SelectedCells[0].RowIndex;
            grdNotice[0, curRowIndex].Value = true;
            SaveSingleNotice(sender, e.RowIndex);
        }

        /// <summary>
        /// 선택 알림 수신여부 수정
        /// </summary>
        /// <param name="rowIndex">인덱스 값</param>
        private void SaveSingleNotice(object sender, int rowIndex)
        {
            // Writes the current check state of one row. EndEdit first commits any pending edit in
            // the check cell, so the value read next is the one displayed; an unset cell counts as
            // "N".
            string current_server = ConfigurationManager.AppSettings["Server.Type"];
            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            grdNotice.EndEdit();
            string values = Convert.ToBoolean(grdNotice.Rows[rowIndex].Cells["READ_CHECK"].Value) ? "Y" : "N";
            using (SQLiteConnection conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();

                    SQLiteCommand cmd = new SQLiteCommand("UPDATE TBIEF101    SET READ_CHECK  = '" + values + "' " +
                        "WHERE REQ_DATA_NO = @reqDataNo AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho", conn);
                    // The row is identified by the hidden REQ_DATA_NO column, and the same server
                    // and Ykiho filters as in the bulk update apply.
                    cmd.Parameters.AddWithValue("@reqDataNo", grdNotice.Rows[rowIndex].Cells["REQ_DATA_NO"].Value.ToString());
                    cmd.Parameters.AddWithValue("@serverType", current_server ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);
                    cmd.ExecuteNonQuery();

                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// 알림 리스트 텍스트 포커싱시 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdNotice_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The check column and the header row get no hover effect.
            if (e.ColumnIndex == 0 || e.RowIndex < 0) return;

            // Non-empty cells show a hand cursor and blue row text, marking them as openable by
            // double-click; empty cells go back to the default look.
            if (!string.IsNullOrEmpty(grdNotice.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
            {
                grdNotice.Cursor = Cursors.Hand;
                grdNotice.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            }
            else
            {
                grdNotice.Cursor = Cursors.Default;
                grdNotice.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 알림 리스트 포커싱 벗어날 시 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdNotice_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The cursor is reset even when the mouse leaves a header cell, because this line runs
            // before the index check.
            grdNotice.Cursor = Cursors.Default;

            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            grdNotice.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
        }

        /// <summary>
        /// 첫 페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirstNotice_Click(object sender, EventArgs e)
        {
            // The paging buttons only rewrite the page box and rerun NoticeSearch, which does all
            // the validation and refreshes the last-page count.
            frstNumNotice.Text = "1";

            NoticeSearch();
        }

        /// <summary>
        /// 이전 페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBeforeNotice_Click(object sender, EventArgs e)
        {
            // Clamped at 1: on page 1 the box stays 1 and the same page is reloaded.
            if ((int.Parse(frstNumNotice.Text) - 1) < 1)
            {
                frstNumNotice.Text = "1";
            }
            else
            {
                frstNumNotice.Text = (int.Parse(frstNumNotice.Text) - 1).ToString();
            }

            NoticeSearch();
        }

        /// <summary>
        /// 다음 페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextNotice_Click(object sender, EventArgs e)
        {
            // Clamped at the last page from the previous search: on page 3 of 3 the box stays 3.
            if ((int.Parse(frstNumNotice.Text) + 1) > int.Parse(lastNumNotice.Text))
            {
                frstNumNotice.Text = lastNumNotice.Text;
            }
            else
            {
                frstNumNotice.Text = (int.Parse(frstNumNotice.Text) + 1).ToString();
            }

            NoticeSearch();
        }

        /// <summary>
        /// 마지막 페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLastNotice_Click(object sender, EventArgs e)
        {
            // lastNumNotice holds the page count from the previous search, so this jumps to the
            // last page as it was known then.
            frstNumNotice.Text = lastNumNotice.Text;

            NoticeSearch();
        }

        /// <summary>
        /// 선택 삭제 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteNotice_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("삭제하시겠습니까?", "알림 삭제", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            string current_server = ConfigurationManager.AppSettings["Server.Type"];
            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            // EndEdit commits a check that is still being edited so that it gets counted. Only
            // checked rows get a placeholder, numbered as in the header handler, so checked rows 0
            // and 4 give "@p0,@p1".
            grdNotice.EndEdit();
            StringBuilder sb = new StringBuilder();
            List<string> reqDataNos = new List<string>();

            for (int idx = 0; idx < grdNotice.Rows.Count; idx++)
            {
                if (Convert.ToBoolean(grdNotice.Rows[idx].Cells[0].Value))
                {
                    sb.AppendFormat("@p{0}", reqDataNos.Count);
                    reqDataNos.Add(grdNotice.Rows[idx].Cells["REQ_DATA_NO"].Value.ToString());
                    sb.Append(",");
                }
            }

            // With nothing checked, the method returns quietly, with no message and no reload.
            if (string.IsNullOrEmpty(sb.ToString()))
            {
                return;
            }

            sb.Remove(sb.Length - 1, 1); //마지막 컴마 제거

            using (SQLiteConnection conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();

                    // Uses the same server and Ykiho filters as the updates, so listed rows that
                    // fail those filters are left in place.
                    SQLiteCommand cmd = new SQLiteCommand("DELETE FROM TBIEF101  WHERE REQ_DATA_NO IN (" + sb + ") AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho", conn);
                    for (int idx = 0; idx < reqDataNos.Count; idx++)
                    {
                        cmd.Parameters.AddWithValue("@p" + idx, reqDataNos[idx]);
                    }
                    cmd.Parameters.AddWithValue("@serverType", current_server ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

            }

            // Reloads the current page so that deleted rows disappear and the page counts are
            // recalculated; a caught delete error returns before this line.
            btnNotice_Click(sender, e);
        }

        private void noticeKeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter on the form, or in any input wired to this handler, reruns the search
            // with the current filters and page.
            if (e.KeyCode == Keys.Return)
            {
                NoticeSearch();
            }
        }
        #endregion
    }
}
