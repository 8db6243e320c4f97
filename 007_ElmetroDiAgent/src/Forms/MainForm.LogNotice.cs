/*
 * Runs the log, notice, settings and portal panels of the main window. A tab click docks one panel
 * and brings it to the front. For the log and notice grids, it also searches, but only while the
 * grid is still empty. A search reads a yyyyMMdd date range, which the pop-up calendars fill, plus
 * a page number and page size, loads one page from the local SQLite file through LogUtil, and
 * recomputes the last page number. Double-clicking a row opens a LogDetails form; for notices it
 * also writes the read flag to TBIEF101, where checked notices can be deleted. The remaining
 * handlers drag the borderless window, swap button images, keep one address and port per broker
 * item, and save settings before restarting the application.
 */
namespace Elmetro.Di.Agent.Forms
{
    using Elmetro.Di.Agent.Control;
    using Elmetro.Di.Api.Model.Response;
    using Elmetro.Di.Agent.Properties;
    using Elmetro.Di.Agent.Util;
    using Elmetro.Di.Api.Contract;
    using Elmetro.Di.Api.Contract.Impl;
    using Elmetro.Di.Api.Util;
    using Elmetro.Token.Service;
    using log4net;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : Elmetro.Di.Agent.Control.CommonForm
    {
        /// <summary>
        /// Only checks that the text parses as a 64-bit integer, so "8080" and "70000" both return
        /// true while "", "80a" or "-" return false; the value itself is not bounded.
        /// </summary>
        private bool CheckPort(string port)
        {
            long portNumber;
            return long.TryParse(port, out portNumber);
        }

        /// <summary>
        /// Sets up the six log columns: ID, date, level, logger, a hidden user id and the message.
        /// It also wires the double-click handlers of both grids. Call it once, because each call
        /// adds those handlers again.
        /// </summary>
        private void PaintLogGrid()
        {
            this.grdLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect; //1
            this.grdLog.ColumnCount = 6; //2

            // Every column starts read-only and centred; the lines after this loop then override
            // the alignment per column.
            for (int i = 0; i < this.grdLog.ColumnCount; i++)    //3
            {
                this.grdLog.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;//4
                this.grdLog.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;  //5
                this.grdLog.Columns[i].ReadOnly = true;
            }

            this.grdLog.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;//4
            this.grdLog.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;  //5
            this.grdLog.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;  //5
            this.grdLog.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;  //5
            this.grdLog.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;  //5
            this.grdLog.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;  //5
            this.grdLog.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;  //5
            // Column 4 holds the user id; it stays filled by LogSearch but is hidden, which is why
            // it gets no header text below.
            this.grdLog.Columns[4].Visible = false;
            this.grdLog.Columns[0].Width = 40;  			// ID
            this.grdLog.Columns[1].Width = 120;  		// Date
            this.grdLog.Columns[2].Width = 50;  		// Level
            this.grdLog.Columns[3].Width = 140; 		// Logger
            this.grdLog.Columns[4].Width = 50; 		    // userId
            this.grdLog.Columns[5].Width = 100; 		// Message
            // The message column takes whatever width the fixed columns leave, so its 100 is only
            // a starting width.
            this.grdLog.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.grdLog.Columns[0].HeaderText = "ID"; //6
            this.grdLog.Columns[1].HeaderText = "일시"; //6
            this.grdLog.Columns[2].HeaderText = "Level"; //6
            this.grdLog.Columns[3].HeaderText = "Logger"; //6           
            this.grdLog.Columns[5].HeaderText = "메시지";  //6
            this.grdLog.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.GrdLog_CellMouseDoubleClick);
            this.grdNotice.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.GrdNotice_CellMouseDoubleClick);
        }

        /// <summary>
        /// Opens the notice detail view for a data row and marks that notice as read, both in the
        /// grid and in the database.
        /// </summary>
        private void GrdNotice_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 is the read checkbox and row -1 is the header, so double-clicks there only
            // toggle or do nothing.
            if (e.ColumnIndex == 0 || e.RowIndex < 0)
                return;

            Form form = new LogDetails();
            // LogDetails serves both grids; for a notice the plain detail box is hidden and the
            // title panel, title label and message box are shown instead.
            form.Controls.Find("richDetail", true)[0].Visible = false;
            form.Controls.Find("pnlTitle", true)[0].Visible = true;

            var title = form.Controls.Find("lblTitle", true);
            title[0].Visible = true;

            var richMessage = form.Controls.Find("richMessage", true);
            richMessage[0].Visible = true;

            title[0].Text = this.grdNotice.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();        //Title
            richMessage[0].Text= this.grdNotice.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();   //Message

            // Centres the detail form over this window. For example, with this form at X=100 and
            // 800 wide and the detail form 400 wide, locationX is 100 + 400 - 200 = 300.
            int locationX = (this.Location.X + this.Size.Width / 2) - (form.Size.Width / 2);
            int locationY = (this.Location.Y + this.Size.Height / 2) - (form.Size.Height / 2);

            form.Text = this.grdNotice.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();            //Date       
            form.Show();
            // The location is applied after Show, using the size measured before it was shown.
            form.Location = new Point(locationX, locationY);			// 폼 화면 위치 설정

            // Ticks the read box of the selected row, then SaveSingleNotice reads that box and
            // stores "Y".
            var index = this.grdNotice.SelectedCells[0].RowIndex;
            this.grdNotice[0,index].Value = true;

            this.SaveSingleNotice(sender, e.RowIndex);
        }

        /// <summary>
        /// Shows the full message text of a log row (column 5) in the detail box, with the
        /// notice-only controls hidden; header clicks (row -1) are ignored.
        /// </summary>
        private void GrdLog_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            Form form = new LogDetails();
            var richDetailControl =  form.Controls.Find("richDetail", true);
            richDetailControl[0].Visible = true;
            form.Controls.Find("pnlTitle", true)[0].Visible = false;
            form.Controls.Find("lblTitle", true)[0].Visible = false;
            form.Controls.Find("richMessage", true)[0].Visible = false;
            richDetailControl[0].Text = this.grdLog.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();

            int locationX = (this.Location.X + this.Size.Width / 2) - (form.Size.Width / 2);
            int locationY = (this.Location.Y + this.Size.Height / 2) - (form.Size.Height / 2);

            form.Show();
            form.Location = new Point(locationX, locationY);			// 폼 화면 위치 설정
        }

        /// <summary>
        /// While the pointer is over a log cell whose text is not empty, the whole row turns blue
        /// and the cursor becomes a hand; an empty cell resets both.
        /// </summary>
        private void grdLog_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (!string.IsNullOrEmpty(this.grdLog.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
            {
                this.grdLog.Cursor = Cursors.Hand;
                this.grdLog.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            }
            else
            {
                this.grdLog.Cursor = Cursors.Default;
                this.grdLog.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The cursor is reset on every leave, headers included. The row colour is reset only for
        /// real data cells, because Rows[-1] would not exist.
        /// </summary>
        private void grdLog_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.grdLog.Cursor = Cursors.Default;

            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            this.grdLog.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
        }

        /// <summary>
        /// Shows the log panel, and searches only while the grid has no rows, so coming back to the
        /// tab keeps the page that was already loaded.
        /// </summary>
        private void tpnLog_Click(object sender, EventArgs e)
        {
            this.pnLogListView();

            if(this.grdLog.RowCount < 1)
                LogSearch();
        }

        /// <summary>
        /// The panels share one area; docking to fill and bringing to front makes this one cover
        /// the others.
        /// </summary>
        private void pnLogListView()
        {
            this.pnLogList.Dock = DockStyle.Fill;
            this.pnLogList.Visible = true; 
            this.pnLogList.BringToFront();
        }

        private void tpnApplicationSetting_Click(object sender, EventArgs e)
        {
            this.pnApplicationSeettionView();
        }

        private void pnApplicationSeettionView()
        {
            this.pnApplicationSetting.Dock = DockStyle.Fill;
            this.pnApplicationSetting.Visible = true;
            this.pnApplicationSetting.BringToFront();
        }

        /// <summary>
        /// Same pattern as the log tab: the first visit loads notices, and later visits keep what
        /// the grid already shows.
        /// </summary>
        private void tpnNotice_Click(object sender, EventArgs e)
        {
            this.pnNoticeView();
            if (this.grdNotice.RowCount < 1)
                NoticeSearch();
        }

        private void pnNoticeView()
        {
            this.pnNoticeList.Dock = DockStyle.Fill;
            this.pnNoticeList.Visible = true;
            this.pnNoticeList.BringToFront();
        }

        /// <summary>
        /// Unlike the log and notice tabs, the portal tree is rebuilt from the menu data on every
        /// click.
        /// </summary>
        private void tpnPortal_Click(object sender, EventArgs e)
        {
            this.pnPortalView();
            this.PortalTreeView();
        }
        private void pnPortalView()
        {
            this.pnPortal.Dock = DockStyle.Fill;
            this.pnPortal.Visible = true;
            this.pnPortal.BringToFront();
        }

        /// <summary>
        /// Loads one page of log rows for the chosen date range, filter and page size, and updates
        /// the last-page and total-count labels. Any validation failure shows a message and returns
        /// before the grid is cleared, so the previous page stays visible.
        /// </summary>
        private void LogSearch()
        {
            // The database file lives in the data folder under _currentPath; LogUtil is disposed
            // when the using block ends.
            var connectionString = "Data Source=" + _currentPath + "\\data\\fhira.db; Version = 3;";
            using (var lu = new LogUtil(connectionString))
            {
                DateTime frDate = DateTime.MinValue;
                DateTime toDate = DateTime.MinValue;

                try
                {
                    // Both dates must be exactly eight digits in yyyyMMdd form, the format the
                    // calendar handlers write back. A bad value throws here and its message is
                    // shown.
                    frDate = DateTime.ParseExact(this.dtpFrDate.Text, "yyyyMMdd", null);
                    toDate = DateTime.ParseExact(this.dtpToDate.Text, "yyyyMMdd", null);

                    if (frDate > toDate)
                    {
                        MessageBox.Show("From일자가 To일자보다 클 수 없습니다.", "ELMETRO e-Form Agent");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }             

                int totCount = 0;
                int pageNumber; 
                int pageCount;

                // The page number box must be non-empty and numeric, and no greater than the last
                // page computed by the previous search.
                if (string.IsNullOrEmpty(this.frstNum.Text))
                {
                    MessageBox.Show("페이지 번호를 입력해주세요.", "ELMETRO e-Form Agent");
                    return;
                }
                
                if (!int.TryParse(this.frstNum.Text, out pageNumber))
                {
                    MessageBox.Show("숫자만 입력 가능합니다.", "ELMETRO e-Form Agent");
                    return;
                }
                
                if (Convert.ToInt32(this.frstNum.Text) > Convert.ToInt32(this.lastNum.Text))
                {
                    MessageBox.Show("마지막 페이지 번호 입니다.", "ELMETRO e-Form Agent");

                    // When the requested page is past the end, the box is set to the last page so
                    // the next search will load that page.
                    this.frstNum.Text = this.lastNum.Text;
                    return;
                }

                this.grdLog.Rows.Clear();

                pageNumber = Convert.ToInt32(this.frstNum.Text);

                // Falls back to the second entry of the page-size list when nothing is selected.
                if(this.cbmRecordCountPerPage.SelectedValue == null)
                    this.cbmRecordCountPerPage.SelectedIndex = 1;

                pageCount = Convert.ToInt32(this.cbmRecordCountPerPage.SelectedValue.ToString());
                // The log type and the message filter text go straight to LogUtil. Paging is
                // done in the query, so only one page of rows comes back.
                var dt = lu.SelectLogsUseDataTableOrderBYDate(frDate, toDate, pageNumber, pageCount, this.cboLog.SelectedIndex, this.txtMsg.Text);
                
                // Each result row fills one grid row, with the date reformatted to millisecond
                // precision and the row height fixed at 36.
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        int idx = this.grdLog.Rows.Add();
                        DataGridViewRow dgvRow = this.grdLog.Rows[idx];

                        dgvRow.Cells[0].Value = row[0].ToString();                                          // ID
                        dgvRow.Cells[1].Value = Convert.ToDateTime(row[1]).ToString("yyyy-MM-dd HH:mm:ss.fff"); // Date
                        dgvRow.Cells[2].Value = row[2].ToString();
                        dgvRow.Cells[3].Value = row[3].ToString();
                        dgvRow.Cells[4].Value = row[4].ToString();                                          // userId
                        dgvRow.Cells[5].Value = row[5].ToString();                                          // Message

                        dgvRow.Height = 36;
                    }

                    // Column 6 of the result carries the total number of matching rows, not just
                    // this page; it is read from the first row only, and stays 0 when nothing came
                    // back.
                    totCount = Convert.ToInt32(dt.Rows[0][6].ToString());
                }

                // Last page is the ceiling of total / page size, and at least 1. For example, 45
                // rows at 20 per page gives 45/20 = 2 with remainder 5, so 3; 40 rows gives
                // exactly 2; 0 rows gives 0 and is raised to 1.
                int lastPageNumer = totCount / pageCount;

                if (((totCount % pageCount) > 0) || lastPageNumer == 0)
                    lastPageNumer++;

                this.lastNum.Text = lastPageNumer.ToString();
                this.lblTotCount.Text = "총" + totCount + "건 중 " + this.grdLog.RowCount.ToString() + "건 조회";

                grdLog.ClearSelection();
            }
        }

        /// <summary>
        /// Loads one page of notices, with the same validation and paging as LogSearch. It also
        /// filters by the configured Server.Type and by the decrypted Ykiho value from appSettings.
        /// </summary>
        private void NoticeSearch()
        {
            string serverType = ConfigurationManager.AppSettings["Server.Type"];
            var connectionString = "Data Source=" + _currentPath + "\\data\\fhira.db; Version = 3;";
            using (var lu = new LogUtil(connectionString))
            {
                DateTime frDate = DateTime.MinValue;
                DateTime toDate = DateTime.MinValue;

                try
                {
                    frDate = DateTime.ParseExact(this.dtpFrDateNotice.Text, "yyyyMMdd", null);
                    toDate = DateTime.ParseExact(this.dtpToDateNotice.Text, "yyyyMMdd", null);

                    if(frDate > toDate)
                    {
                        MessageBox.Show("From일자가 To일자보다 클 수 없습니다.", "ELMETRO e-Form Agent");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }             

                int totCount = 0;
                int pageNumber;
                int pageCount;

                if (string.IsNullOrEmpty(this.frstNumNotice.Text))
                {
                    MessageBox.Show("페이지 번호를 입력해주세요.", "ELMETRO e-Form Agent");
                    return;
                }
                
                if (!int.TryParse(this.frstNumNotice.Text, out pageNumber))
                {
                    MessageBox.Show("숫자만 입력 가능합니다.", "ELMETRO e-Form Agent");
                    return;
                }
                
                if (Convert.ToInt32(this.frstNumNotice.Text) > Convert.ToInt32(this.lastNumNotice.Text))
                {
                    MessageBox.Show("마지막 페이지 번호 입니다.", "ELMETRO e-Form Agent");

                    this.frstNumNotice.Text = this.lastNumNotice.Text;
                    return;
                }

                this.grdNotice.Rows.Clear();

                pageNumber = Convert.ToInt32(this.frstNumNotice.Text);

                if(this.cbmRecordCountPerPageNotice.SelectedValue == null)
                    this.cbmRecordCountPerPageNotice.SelectedIndex = 1;

                pageCount = Convert.ToInt32(this.cbmRecordCountPerPageNotice.SelectedValue.ToString());

                // The type filter is a list of codes joined by quote-comma-quote, with no quotes
                // around the outside: index 0 takes all four codes, 1 takes 01 and 02, and 2 takes
                // 03 and 04. Any other index leaves the filter empty.
                string noticeType = string.Empty;

                if(cboNotice.SelectedIndex == 0)
                    noticeType = "01', '02', '03', '04";

                if (cboNotice.SelectedIndex == 1)
                    noticeType = "01','02";

                if (cboNotice.SelectedIndex == 2)
                    noticeType = "03','04";

                var dt = lu.SelectNotice(frDate, toDate, pageNumber, pageCount, noticeType, serverType, EncryptionUtil.DecryptStringFromBytes(this.GetValueBySectionNameAndKey("appSettings", "Ykiho")));

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        int idx = this.grdNotice.Rows.Add();
                        DataGridViewRow dgvRow = this.grdNotice.Rows[idx];

                        // Column 0 of the result is the read flag; only "Y" ticks the checkbox,
                        // and any other value leaves it unticked.
                        if (row[0].ToString() == "Y")
                            dgvRow.Cells[0].Value = true;
                        else
                            dgvRow.Cells[0].Value = false;

                        dgvRow.Cells[1].Value = row[1].ToString();                                          // ID
                        dgvRow.Cells[2].Value = row[2].ToString();                                          // Date
                        dgvRow.Cells[3].Value = row[3].ToString();
                        dgvRow.Cells[4].Value = row[4].ToString();
                        dgvRow.Cells[5].Value = row[5].ToString();                                          // Message

                        dgvRow.Height = 36;
                    }

                    // As in LogSearch, column 6 of the first row is the overall match count used
                    // for paging.
                    totCount = Convert.ToInt32(dt.Rows[0][6].ToString());
                }

                int lastPageNumer = totCount / pageCount;

                if (((totCount % pageCount) > 0) || lastPageNumer == 0)
                    lastPageNumer++;

                this.lastNumNotice.Text = lastPageNumer.ToString();
                // The notice panel shows the total and the rows-on-this-page count in two separate
                // labels.
                this.lblTotCountNotice.Text = "총" + totCount + "건 중";
                this.lblCountNotice.Text = this.grdNotice.RowCount.ToString() + "건 조회";
                grdNotice.ClearSelection();
            }
        }

        /// <summary>
        /// Builds the portal menu tree from the JSON in Common.DynamicMenu. Items must arrive
        /// parent-first: menuLvl "-1" is a root, "0" a child of the latest root, "1" a child of the
        /// latest "0", and "2" a child of the latest "1".
        /// </summary>
        private void PortalTreeView()
        {
            this.tvList.Nodes.Clear();

            try
            {
                JsonResponse response = JsonConvert.DeserializeObject<JsonResponse>(Common.DynamicMenu);

                if (response.Data != null)
                {
                    // Each counter holds the index of the last node added at that depth. Adding a
                    // parent resets the counter of the depth below, so the next child starts again
                    // at index 0 under the new parent.
                    int iLevel1Node = -1;
                    int iLevel2Node = -1;
                    int iLevel3Node = -1;

                    for (int i = 0; i < response.LenOfData(); i++)
                    {
                        MasterDataJson eLovDetail = response.Data[i];

                        if (eLovDetail.menuLvl == "-1")
                        {
                            iLevel2Node = -1;
                            // Root nodes get an empty key; deeper nodes are keyed by menuId. Every
                            // node carries menuId in its Tag.
                            this.tvList.Nodes.Add("", eLovDetail.menuNm).Tag = eLovDetail.menuId;
                            iLevel1Node++;
                        }
                        else if (eLovDetail.menuLvl == "0")
                        {
                            iLevel3Node = -1;
                            iLevel2Node++;
                            this.tvList.Nodes[iLevel1Node].Nodes.Add(eLovDetail.menuId, eLovDetail.menuNm).Tag = eLovDetail.menuId;
                        }
                        else if (eLovDetail.menuLvl == "1")
                        {
                            this.tvList.Nodes[iLevel1Node].Nodes[iLevel2Node].Nodes.Add(eLovDetail.menuId, eLovDetail.menuNm).Tag = eLovDetail.menuId;
                            iLevel3Node++;
                        }
                        else if (eLovDetail.menuLvl == "2")
                        {
                            this.tvList.Nodes[iLevel1Node].Nodes[iLevel2Node].Nodes[iLevel3Node].Nodes.Add(eLovDetail.menuId, eLovDetail.menuNm).Tag = eLovDetail.menuId;
                        }
                    }

                    
                    // With no menu items, Nodes[0] throws; the empty catch below swallows that,
                    // along with any JSON error, and leaves whatever nodes were already added.
                    this.tvList.ExpandAll();
                    this.tvList.SelectedNode = this.tvList.Nodes[0];
                }
            }
            catch 
            {
            }
        }

        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Releasing mouse capture and sending a non-client left-button-down with the caption hit
        /// code makes Windows drag the window as if its title bar were grabbed. The same code
        /// appears on the button panel and the main panel.
        /// </summary>
        private void pnTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                MainForm.ReleaseCapture();
                MainForm.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The close, maximise and minimise buttons swap between their _O and _N images as the
        /// pointer enters and leaves.
        /// </summary>
        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            this.btnClose.Image = Resources.btn_close_O;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            this.btnClose.Image = Resources.btn_close_N;
        }

        private void btnClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Closes the separate log view window, if one was opened, before closing this form.
            if (this._logView != null)
                this._logView.Close();

            this.Close();
        }

        /// <summary>
        /// Toggles between maximised and normal size.
        /// </summary>
        private void btnMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            else
                this.WindowState = FormWindowState.Maximized;
        }

        private void btnMax_MouseEnter(object sender, EventArgs e)
        {
            this.btnMax.Image = Resources.btn_max_O;
        }

        private void btnMax_MouseLeave(object sender, EventArgs e)
        {
            this.btnMax.Image = Resources.btn_max_N;
        }

        private void btnMin_MouseEnter(object sender, EventArgs e)
        {
            this.btnMin.Image = Resources.btn_min_O;
        }

        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            this.btnMin.Image = Resources.btn_min_N;
        }

        private void pnButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MainForm.ReleaseCapture();
                MainForm.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void pnMain_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                MainForm.ReleaseCapture();
                MainForm.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Hides the opposite calendar, then opens this one on the date already typed. If the text
        /// does not parse, the selection is set to today and the calendar's visibility is left
        /// unchanged.
        /// </summary>
        private void btnFrDate_Click(object sender, EventArgs e)
        {
            this.cdrToDate.Visible = false;
            DateTime frDate;
            
            try
            {
                frDate = DateTime.ParseExact(this.dtpFrDate.Text, "yyyyMMdd", null);

                this.cdrFrDate.Visible = true;
                this.cdrFrDate.SelectionStart = frDate;
                this.cdrFrDate.SelectionEnd = frDate;
            }
            catch
            {
                this.cdrFrDate.SelectionStart = DateTime.Today;
                this.cdrFrDate.SelectionEnd = DateTime.Today;
            }
        }

        /// <summary>
        /// Picking a date hides the calendar and writes the date back in the yyyyMMdd form that
        /// LogSearch parses.
        /// </summary>
        private void cdrFrDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.cdrFrDate.Visible = false;
            this.dtpFrDate.Text = this.cdrFrDate.SelectionStart.ToString("yyyyMMdd");
        }

        /// <summary>
        /// The notice panel's calendars follow the same show, hide and write-back steps as the log
        /// panel's.
        /// </summary>
        private void btnFrDateNotice_Click(object sender, EventArgs e)
        {
            this.cdrToDateNotice.Visible = false;
            DateTime frDate;
            
            try
            {
                frDate = DateTime.ParseExact(this.dtpFrDateNotice.Text, "yyyyMMdd", null);

                this.cdrFrDateNotice.Visible = true;
                this.cdrFrDateNotice.SelectionStart = frDate;
                this.cdrFrDateNotice.SelectionEnd = frDate;
            }
            catch
            {
                this.cdrFrDateNotice.SelectionStart = DateTime.Today;
                this.cdrFrDateNotice.SelectionEnd = DateTime.Today;
            }
        }

        private void cdrFrDateNotice_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.cdrFrDateNotice.Visible = false;
            this.dtpFrDateNotice.Text = this.cdrFrDateNotice.SelectionStart.ToString("yyyyMMdd");
        }

        private void btnToDateNotice_Click(object sender, EventArgs e)
        {
            this.cdrFrDateNotice.Visible = false;
            DateTime toDate;
            
            try
            {
                toDate = DateTime.ParseExact(this.dtpToDateNotice.Text, "yyyyMMdd", null);

                this.cdrToDateNotice.Visible = true;
                this.cdrToDateNotice.SelectionStart = toDate;
                this.cdrToDateNotice.SelectionEnd = toDate;
            }
            catch
            {
                this.cdrToDateNotice.SelectionStart = DateTime.Today;
                this.cdrToDateNotice.SelectionEnd = DateTime.Today;
            }
        }

        private void cdrToDateNotice_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.cdrToDateNotice.Visible = false;
            this.dtpToDateNotice.Text = this.cdrToDateNotice.SelectionStart.ToString("yyyyMMdd");
        }

        private void btnToDate_Click(object sender, EventArgs e)
        {
            this.cdrFrDate.Visible = false;
            DateTime toDate;
            
            try
            {
                toDate = DateTime.ParseExact(this.dtpToDate.Text, "yyyyMMdd", null);

                this.cdrToDate.Visible = true;
                this.cdrToDate.SelectionStart = toDate;
                this.cdrToDate.SelectionEnd = toDate;
            }
            catch
            {
                this.cdrToDate.SelectionStart = DateTime.Today;
                this.cdrToDate.SelectionEnd = DateTime.Today;
            }
        }

        private void cdrToDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.cdrToDate.Visible = false;
            this.dtpToDate.Text = this.cdrToDate.SelectionStart.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Hides both log calendars so neither stays open over the grid when a search runs.
        /// </summary>
        private void CalenderViaibleFalse()
        {
            this.cdrFrDate.Visible = false;
            this.cdrToDate.Visible = false;            
        }

        private void CalenderNoticeViaibleFalse()
        {
            this.cdrFrDateNotice.Visible = false;
            this.cdrToDateNotice.Visible = false;
        }

        /// <summary>
        /// Saves the configuration, then restarts the application in order: log out if token login
        /// is active, clear the token cache, shut the service down, dispose, wait 100 ms, log the
        /// end message with the process id, and call Application.Restart. A false return from
        /// ConfigSave stops before anything is shut down.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ConfigSave())
                    return;

                MessageBox.Show("적용을 위해 ELMETRO e-Form Agent를 재시작 합니다.", "ELMETRO e-Form Agent 재시작", MessageBoxButtons.OK);

                if (PublicTokenService._TokenLoginStatus)
                    fnLogOut();

                #region 토큰캐쉬 Agent 종료전 Clear

                this.TokenClear();

                #endregion 토큰캐쉬 Agent 종료전 Clear

                #region 서비스 종료

                SYS.ServiceManager.ShutdownService();

                #endregion 서비스 종료

                base.Dispose();

                Thread.Sleep(100);

                var message = messageUtil.SetMessage("msg.agent.end");
                _logUtil.SaveErrorLog("PID:" + Process.GetCurrentProcess().Id + " " + message, logger, "INFO");
                
                Application.Restart();
            }
            catch
            {
                // Any exception from the steps above shows a single generic error message; steps
                // that had already run are not undone.
                MessageBox.Show("서비스 재시작 중 오류가 발생하였습니다.");
            }
        }

        /// <summary>
        /// Waits 200 ms, then starts belrinex.exe from _currentPath.
        /// </summary>
        private void StartInstallShield()
        {
            Thread.Sleep(200);

            Process.Start(_currentPath + "\\belrinex.exe");
        }

        /// <summary>
        /// Waits 200 ms, then kills every running process whose name starts with "belrinex".
        /// </summary>
        private void KillApplication()
        {
            Thread.Sleep(200);

            foreach (var process in Process.GetProcesses())
            {
                if (process.ProcessName.StartsWith("belrinex"))
                {
                    process.Kill();
                }
            }
        }

        #region 토큰 캐쉬 Clear

        /// <summary>
        /// Asks the token service to clear its cached token.
        /// </summary>
        private void TokenClear()
        {
            Service service = new Service();
            service.HClearToken();
        }

        #endregion 토큰 캐쉬 Clear

        /// <summary>
        /// The broker address, port and item list can only be edited while the rbtBrk radio button
        /// is checked.
        /// </summary>
        private void rbtBox_CheckedChanged(object sender, EventArgs e)
        {
            this.txtIpAddress.Enabled = this.rbtBrk.Checked;
            this.txtPort.Enabled = this.rbtBrk.Checked;
            this.cmbBrk.Enabled = this.rbtBrk.Checked;
        }

        private void btnDi_Click(object sender, EventArgs e)
        {
            CalenderViaibleFalse();
            LogSearch();
        }

        private void btnNotice_Click(object sender, EventArgs e)
        {
            CalenderNoticeViaibleFalse();
            NoticeSearch();
        }

        private void pnApplicationSetting_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Loads the stored address and port of the chosen broker item into the text boxes. A name
        /// that matches none of the three items leaves the boxes unchanged.
        /// </summary>
        private void cmbBrk_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.cmbBrk.Text == "심사평가정보")
            {
                this.txtIpAddress.Text = this.efBrkip;
                this.txtPort.Text = this.efBrkPort;
            }
            else if(this.cmbBrk.Text == "진료의뢰회송")
            {
                this.txtIpAddress.Text = this.diBrkip;
                this.txtPort.Text = this.diBrkport;
            }
            else if(this.cmbBrk.Text == "추나요법")
            {
                this.txtIpAddress.Text = this.chunaBrkip;
                this.txtPort.Text = this.chunaBrkPort;
            }
        }

        /// <summary>
        /// Writes an edited address back into the field of the currently chosen item. Together with
        /// the selection handler, this keeps one address per item; the port handler below does the
        /// same for ports.
        /// </summary>
        private void txtIpAddress_TextBoxValueChange(object sender, EventArgs e)
        {            
            if(this.cmbBrk.Text == "심사평가정보")
                this.efBrkip = this.txtIpAddress.Text;
            else if(this.cmbBrk.Text == "진료의뢰회송")
                this.diBrkip = this.txtIpAddress.Text;
            else if(this.cmbBrk.Text == "추나요법")
                this.chunaBrkip = this.txtIpAddress.Text;
        }

        private void txtPort_TextBoxValueChange(object sender, EventArgs e)
        {
            if(this.cmbBrk.Text == "심사평가정보")
                this.efBrkPort = this.txtPort.Text;
            else if(this.cmbBrk.Text == "진료의뢰회송")
                this.diBrkport = this.txtPort.Text;
            else if(this.cmbBrk.Text == "추나요법")
                this.chunaBrkPort = this.txtPort.Text;
        }

        /// <summary>
        /// Deletes every ticked notice after a Yes on the confirmation, then reloads the notice
        /// page. Choosing No, or having nothing ticked, returns without touching the database.
        /// </summary>
        private void btnDeleteNotice_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("삭제하시겠습니까?", "알림 삭제", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            string serverType = ConfigurationManager.AppSettings["Server.Type"];
            string ykiho = EncryptionUtil.DecryptStringFromBytes(this.GetValueBySectionNameAndKey("appSettings", "Ykiho"));

            // Commits any pending checkbox edit, so the Value read below reflects the user's
            // latest click.
            this.grdNotice.EndEdit();
            StringBuilder builder = new StringBuilder();
            List<string> reqDataNos = new List<string>();

            for (int i = 0; i < this.grdNotice.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.grdNotice.Rows[i].Cells[0].Value) == true)
                {
                    // Builds one placeholder per ticked row. For example, with rows 0 and 2 ticked
                    // the builder holds "@reqDataNo0,@reqDataNo1," and reqDataNos holds the two
                    // REQ_DATA_NO values in the same order.
                    builder.AppendFormat("@reqDataNo{0}", reqDataNos.Count);
                    builder.Append(",");
                    reqDataNos.Add(this.grdNotice.Rows[i].Cells["REQ_DATA_NO"].Value.ToString());
                }
            }

            if (string.IsNullOrEmpty(builder.ToString()))
                return;

            // Drops the trailing comma, so the IN list reads "@reqDataNo0,@reqDataNo1".
            builder.Remove(builder.Length - 1, 1);

            using (SQLiteConnection conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();

                    // IFNULL(YKIHO, @ykiho) = @ykiho matches rows whose YKIHO equals the current
                    // value, and also rows where YKIHO is NULL. A null server type or Ykiho is
                    // bound as an empty string.
                    var query = "DELETE FROM TBIEF101 " +
                                " WHERE REQ_DATA_NO IN (" + builder + ") " +
                                " AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho";

                    using (SQLiteCommand command = new SQLiteCommand(query, conn))
                    {
                        for (int i = 0; i < reqDataNos.Count; i++)
                            command.Parameters.AddWithValue("@reqDataNo" + i, reqDataNos[i]);

                        command.Parameters.AddWithValue("@serverType", serverType ?? string.Empty);
                        command.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);
                        command.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                catch (SQLiteException ex)
                {
                    // A SQLite error shows its message and returns, so the grid is not reloaded.
                    MessageBox.Show(ex.Message);
                    return;
                }
            }

            btnNotice_Click(sender, e);
        }

        /// <summary>
        /// Stores the read checkbox of one notice row as READ_CHECK "Y" or "N", matching the row by
        /// its REQ_DATA_NO cell under the same server type and Ykiho rule used by the delete.
        /// </summary>
        private void SaveSingleNotice(object sender, int rowIndex)
        {
            string serverType = ConfigurationManager.AppSettings["Server.Type"];
            string ykiho = EncryptionUtil.DecryptStringFromBytes(this.GetValueBySectionNameAndKey("appSettings", "Ykiho"));

            this.grdNotice.EndEdit();

            string read_yn = string.Empty;


            if (Convert.ToBoolean(this.grdNotice.Rows[rowIndex].Cells[0].Value) == true)
            {
                read_yn = "Y";
            }
            else
            {
                read_yn = "N";
            }

            using (SQLiteConnection conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();

                    var query = "UPDATE TBIEF101 " +
                                "   SET READ_CHECK  = @readCheck" +
                                " WHERE REQ_DATA_NO = @reqDataNo" +
                                "   AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho";

                    using (SQLiteCommand command = new SQLiteCommand(query, conn))
                    {
                        command.Parameters.AddWithValue("@readCheck", read_yn);
                        command.Parameters.AddWithValue("@reqDataNo", this.grdNotice.Rows[rowIndex].Cells["REQ_DATA_NO"].Value.ToString());
                        command.Parameters.AddWithValue("@serverType", serverType ?? string.Empty);
                        command.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);
                        command.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// Draws the header of the checkbox column itself: it paints the background and places a
        /// 15x15 CheckBox in the centre of the cell. For a 40x30 header cell the offsets are
        /// (40-15)/2 = 12 and (30-15)/2 = 7.
        /// </summary>
        private void grdNotice_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                Point pt = e.CellBounds.Location;

                int chkWidth = 15;
                int chkHeight = 15;

                int offsetx = (e.CellBounds.Width - chkWidth) / 2;
                int offsety = (e.CellBounds.Height - chkHeight) / 2;

                pt.X += offsetx;
                pt.Y += offsety;

                // Made and added on the first paint only: each added box repaints the grid, and so on.
                if (!((DataGridView)sender).Controls.ContainsKey("chkHeader"))
                {
                    CheckBox cb = new CheckBox();
                    cb.Size = new Size(chkWidth, chkHeight);
                    cb.Location = pt;
                    // The header box's CheckedChanged is routed to
                    // gbSheetListCheckBox_CheckedChanged.
                    cb.CheckedChanged += gbSheetListCheckBox_CheckedChanged;

                    cb.Name = "chkHeader";
                    ((DataGridView)sender).Controls.Add(cb);
                }
                // Marking the event handled stops the grid from drawing its own header content
                // over the box.
                e.Handled = true;
            }
        }
    }
}
