/*
 * Drives the main form's notice, transfer-log, file-upload, certificate-login and portal my-menu
 * screens. Ticking the notice grid writes a Y/N read flag for the shown rows to the local SQLite
 * table TBIEF101, scoped by server type and the stored institution code. Each list has a pair of
 * page text boxes (current and last). The paging buttons change the current page, clamped between
 * 1 and the last page, and then rerun that list's search, which recomputes the last page from the
 * result. The my-menu editor keeps the tree tvMyMenu and the table dtMymenu in step: PortalMenu
 * fills both from Common.DynamicMenu and an encrypted file, the add, remove and move buttons edit
 * them, and btnPortalViewConfig_Click writes them back in tree order.
 */
using Elmetro.Di.Api.Contract;
using Elmetro.Di.Api.Contract.Impl;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Api.Util;
using Elmetro.Token.Service;
using DocService = Elmetro.Ef.Broker.Contract.Impl.DocService;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Agent.Forms;
using Agent.Forms.Popup;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Linq;
using Elmetro.Di.Api.Model.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Elmetro.Di.Agent.Forms
{
    public partial class MainForm : CommonForm
    {
        /// <summary>
        /// 헤더의 체크박스 체크시 각Row의 체크박스도 체크되도록 하는 메서드
        /// </summary>
        private void gbSheetListCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The header box's new state is copied to every row, and the same loop collects each
            // row's REQ_DATA_NO for the database update.
            bool bValue = ((CheckBox)sender).Checked;
            // Server.Type is read as plain config text, while Ykiho is stored encrypted (see
            // btnLogin_Click) and is decrypted here before it filters the update.
            string serverType = ConfigurationManager.AppSettings["Server.Type"];
            string ykiho = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));
            // Builds a placeholder list such as "@reqDataNo0,@reqDataNo1,@reqDataNo2" for three
            // rows. The matching values go in reqDataNos, so each ID is bound as a parameter
            // rather than pasted into the SQL.
            StringBuilder sbReqDataNo = new StringBuilder();
            List<string> reqDataNos = new List<string>();

            foreach (DataGridViewRow Row in grdNotice.Rows)
            {
                Row.Cells["READ_CHECK"].Value = bValue;
                // The index is the list count before Add, so placeholder N always pairs with
                // reqDataNos[N].
                sbReqDataNo.AppendFormat("@reqDataNo{0}", reqDataNos.Count);
                reqDataNos.Add(Row.Cells["REQ_DATA_NO"].Value.ToString());
                sbReqDataNo.Append(",");
            }

            // Commits any cell edit still in progress so the grid shows the values just set.
            grdNotice.EndEdit();

            // An empty grid yields no placeholders, and the method returns before any connection
            // is opened.
            if (string.IsNullOrEmpty(sbReqDataNo.ToString()))
            {
                return;
            }
            else
            {
                // Drops the trailing comma left by the loop.
                sbReqDataNo.Remove(sbReqDataNo.Length - 1, 1);
            }

            string readCheck = ((CheckBox)sender).Checked ? "Y" : "N";
            
            // The using block disposes the connection even when the catch below returns early.
            using (SQLiteConnection objConn = new SQLiteConnection(strConn))
            {
                try
                {
                    objConn.Open();
                    // IFNULL(YKIHO, @ykiho) = @ykiho matches rows whose YKIHO equals the
                    // configured code and also rows where YKIHO is NULL.
                    SQLiteCommand command = new SQLiteCommand("UPDATE TBIEF101    SET READ_CHECK  = @readCheck" +
                                                              " WHERE REQ_DATA_NO IN (" + sbReqDataNo + ")" +
                                                              " AND SERVER_TYPE = @serverType" +
                                                              " AND IFNULL(YKIHO, @ykiho) = @ykiho", objConn);
                    command.Parameters.AddWithValue("@readCheck", readCheck);
                    // Missing config values are bound as empty strings, never as null.
                    command.Parameters.AddWithValue("@serverType", serverType ?? string.Empty);
                    command.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);
                    // Binds one value per placeholder built in the loop above, in the same order.
                    for (int i = 0; i < reqDataNos.Count; i++)
                    {
                        command.Parameters.AddWithValue("@reqDataNo" + i, reqDataNos[i]);
                    }

                    command.ExecuteNonQuery();
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// 공시사항 조회
        /// </summary>
        private void grdNotice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the check column (index 0) of data rows count; the header row has
            // index -1.
            if (0 != e.ColumnIndex || e.RowIndex < 0)
                return;
            // The clicked row: Mono raises CellClick before it selects the cell.
            int iRow = e.RowIndex;

            // Toggles the check cell. Convert.ToBoolean turns a null cell value into false, so an
            // unset cell becomes true.
            if (!Convert.ToBoolean(grdNotice[0, iRow].Value))
                grdNotice[0, iRow].Value = true;
            else
                grdNotice[0, iRow].Value = false;

            // Passes the clicked row index on to SaveSingleNotice after the cell value has
            // changed.
            SaveSingleNotice(sender, e.RowIndex);
        }

        /// <summary>
        /// 커서가 공시사항 목록에 마우스 올라갔을때
        /// </summary>
        private void grdNotice_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the check column and the header row, so only text cells get the hover look.
            if (e.ColumnIndex == 0 || e.RowIndex < 0)
                return;

            // A cell with text gets a hand cursor and a blue row; an empty cell gets the default
            // cursor and black text.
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
        /// 커서가 공시사항 목록에 벗어났을때
        /// </summary>
        private void grdNotice_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The cursor is reset before the index check, so leaving a header cell also restores
            // it.
            grdNotice.Cursor = Cursors.Default;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Undoes the blue hover colour set in grdNotice_CellMouseEnter.
            grdNotice.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
        }

        #region 전송로그
        /// <summary>
        /// 전송로그 초기 세팅
        /// </summary>
        private void SetInitialize()
        {
            // The combo must be filled first; SelectedIndex 1 then picks the second entry it
            // lists.
            SetComboBoxItems();
            cbmRecordCountPerPage.SelectedIndex = 1;
        }

        /// <summary>
        /// 전송로그 개수 Comobox
        /// </summary>
        private void SetComboBoxItems()
        {
            // Each key is the page size as text and each value is its label; the key is what the
            // search later converts to a number.
            Dictionary<string, string> items = new Dictionary<string, string>();
            items.Add("100", "100개씩 보기");
            items.Add("200", "200개씩 보기");
            items.Add("300", "300개씩 보기");
            items.Add("500", "500개씩 보기");
            items.Add("1000", "1000개씩 보기");

            // Binding a BindingSource over the dictionary makes each item a KeyValuePair, and
            // ValueMember "Key" makes SelectedValue the page-size string.
            cbmRecordCountPerPage.DataSource = new BindingSource(items, null);
            cbmRecordCountPerPage.DisplayMember = "VALUE";
            cbmRecordCountPerPage.ValueMember = "Key";
            string selectedValues = ((KeyValuePair<string, string>)cbmRecordCountPerPage.SelectedItem).Value;
        }
        #endregion

        #region 공시사항
        /// <summary>
        /// 공시사항 초기 세팅
        /// </summary>
        private void SetInitializeNotice()
        {
            // Same setup as SetInitialize, applied to the notice list's page-size combo.
            SetComboBoxItemsNotice();
            cbmRecordCountPerPageNotice.SelectedIndex = 1;
        }
        /// <summary>
        /// 공시사항 개수 Combobox
        /// </summary>
        private void SetComboBoxItemsNotice()
        {
            // Same page-size entries and binding as SetComboBoxItems, for the notice combo.
            Dictionary<string, string> items = new Dictionary<string, string>();
            items.Add("100", "100개씩 보기");
            items.Add("200", "200개씩 보기");
            items.Add("300", "300개씩 보기");
            items.Add("500", "500개씩 보기");
            items.Add("1000", "1000개씩 보기");

            cbmRecordCountPerPageNotice.DataSource = new BindingSource(items, null);
            cbmRecordCountPerPageNotice.DisplayMember = "VALUE";
            cbmRecordCountPerPageNotice.ValueMember = "Key";
            string selectedValues = ((KeyValuePair<string, string>)cbmRecordCountPerPageNotice.SelectedItem).Value;
        }
        #endregion

        #region 전송로그 버튼 관련

        /// <summary>
        /// 전송로그 맨앞으로
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            // Jumps to page 1 and reloads the log list.
            frstNum.Text = "1";
            LogSearch();
        }
        /// <summary>
        /// 전송로그 이전
        /// </summary>
        private void btnBefore_Click(object sender, EventArgs e)
        {
            // Steps back one page but never below 1, so from page 1 it stays on 1.
            if (int.Parse(frstNum.Text) - 1 < 1)
            {
                frstNum.Text = "1";
            }
            else
            {
                frstNum.Text = (int.Parse(frstNum.Text) - 1).ToString();
            }
            LogSearch();
        }
        /// <summary>
        /// 전송로그 다음
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Steps forward one page but never past lastNum; on page 5 of 5 it stays on 5.
            if (int.Parse(frstNum.Text) + 1 > int.Parse(lastNum.Text))
            {
                frstNum.Text = lastNum.Text;
            }
            else
            {
                frstNum.Text = (int.Parse(frstNum.Text) + 1).ToString();
            }
            LogSearch();

        }
        /// <summary>
        /// 전송로그 맨뒤로
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            // Copies the last page number shown by the previous search, then reloads.
            frstNum.Text = lastNum.Text;
            LogSearch();
        }

        #endregion

        #region 공시사항 버튼관련
        /// <summary>
        /// 공시사항 맨앞으로
        /// </summary>
        private void btnFirstNotice_Click(object sender, EventArgs e)
        {
            // Same paging rules as the transfer-log buttons, applied to the notice page boxes and
            // NoticeSearch.
            frstNumNotice.Text = "1";
            NoticeSearch();
        }
        /// <summary>
        /// 공시사항 이전
        /// </summary>
        private void btnBeforeNotice_Click(object sender, EventArgs e)
        {
            // Clamps at page 1 the same way as btnBefore_Click.
            if (int.Parse(frstNumNotice.Text) - 1 < 1)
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
        /// 공시사항 다음
        /// </summary>
        private void btnNextNotice_Click(object sender, EventArgs e)
        {
            // Clamps at lastNumNotice the same way as btnNext_Click.
            if (int.Parse(frstNumNotice.Text) + 1 > int.Parse(lastNumNotice.Text))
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
        /// 공시사항 맨뒤로
        /// </summary>
        private void btnLastNotice_Click(object sender, EventArgs e)
        {
            // Jumps to the last notice page from the previous search.
            frstNumNotice.Text = lastNumNotice.Text;
            NoticeSearch();
        }

        /// <summary>
        /// Pressing Enter in a notice search field runs the search with the page number currently
        /// typed.
        /// </summary>
        private void noticeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NoticeSearch();
            }
        }

        /// <summary>
        /// Pressing Enter in a log search field runs LogSearch the same way.
        /// </summary>
        private void logKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LogSearch();
            }
        }
        #endregion

        /// <summary>
        /// 요양기관기호 검색
        /// </summary>
        private void btnAlm_Click(object sender, EventArgs e)
        {
            // Needs both a typed code and a saved, encrypted Ykiho entry; otherwise the user is
            // told to save first.
            if (string.IsNullOrEmpty(txtYkihoNo.Text) || GetValueBySectionNameAndKey("appSettings", "Ykiho") == "")
            {
                MessageBox.Show("요양기관기호 값이 설정되지 않았습니다.\n저장 후 다시 이용해주시기 바랍니다. ", "ELMETRO e-Form Agent");
                return;
            }

            // The typed code must equal the decrypted stored code, so the lookup only ever runs
            // for the saved institution.
            string ykihoNo = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));
            
            if (txtYkihoNo.Text != ykihoNo)
            {
                MessageBox.Show("입력된 요양기관기호 값이 저장된 값과 상이합니다. \n저장 후 다시 이용해주시기 바랍니다.", "ELMETRO e-Form Agent");
                return;
            }

            bool isSuccess = false;
            // GetSafeUninitializedObject creates a TrayIcon without running any constructor, so
            // all its fields start at their defaults; the using block disposes it after the call.
            using (TrayIcon trayIcon = FormatterServices.GetSafeUninitializedObject(typeof(TrayIcon)) as TrayIcon)
            {
                isSuccess = trayIcon.GetConnNtfcList(ykihoNo, GetValueBySectionNameAndKey("appSettings", "Server.Type"));
            }

            // A false result from GetConnNtfcList is shown as "no unlinked items".
            if (!isSuccess)
            {
                MessageBox.Show("미연계 건이 없습니다.");
            }
        }

        /// <summary>
        /// 서비스 호출시 체계 여부에 따른 호출 URL조회 후 리턴
        /// </summary>
        /// <param name="addUrl"></param>
        /// <returns></returns>
        private string GetRestUrlUpdate(string addUrl)
        {
            // Builds a REST URL from app settings. For server type "Brk" it tries the DocServer,
            // Server and ChunaServer keys in that order and takes the first whose IPAddress is not
            // "". A key that is absent reads as null, which is not "", so only a key present with
            // an empty value moves the search on to the next one.
            string protocol;
            string ipAddress = "";
            string port = "";
            string serviceType = ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                if (serviceType == "Brk")
                {
                    if (ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serviceType)] != "")
                    {
                        ipAddress = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serviceType)];
                        port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serviceType)];
                    }
                    else if (ConfigurationManager.AppSettings[string.Format("Server.{0}.IPAddress", serviceType)] != "")
                    {
                        ipAddress = ConfigurationManager.AppSettings[string.Format("Server.{0}.IPAddress", serviceType)];
                        port = ConfigurationManager.AppSettings[string.Format("Server.{0}.Port", serviceType)];
                    }
                    else if (ConfigurationManager.AppSettings[string.Format("ChunaServer.{0}.IPAddress", serviceType)] != "")
                    {
                        ipAddress = ConfigurationManager.AppSettings[string.Format("ChunaServer.{0}.IPAddress", serviceType)];
                        port = ConfigurationManager.AppSettings[string.Format("ChunaServer.{0}.Port", serviceType)];
                    }
                }
                else
                {
                    // Every other server type reads only DocServer.{type}.IPAddress and its Port.
                    ipAddress = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serviceType)];
                    port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serviceType)];
                }
            }
            catch
            {
                // Any error while reading these keys is rethrown as InvalidOperationException, and
                // the message names the DocServer keys.
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", serviceType) + " 또는 " + string.Format("DocServer.{0}.Port", serviceType) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string docServerRest = string.Empty;

            // Brk servers use their own REST path segment, DocServer.Brk.Rest; the others share
            // DocServer.Rest.
            if (serviceType.Equals("Brk"))
            {
                docServerRest = ConfigurationManager.AppSettings["DocServer.Brk.Rest"];
            }
            else
            {
                docServerRest = ConfigurationManager.AppSettings["DocServer.Rest"];
            }

            string isSecure = ConfigurationManager.AppSettings["Server.Secure"];
            // Only "Y" or "y" selects https; any other value gives http.
            if (isSecure.Equals("Y") || isSecure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, docServerRest, addUrl);
        }

        #region 파일업로드용 추가 소스

        #region 파일업로드 초기 세팅
        /// <summary>
        /// 파일업로드 초기 세팅
        /// </summary>
        private void SetInitializeFileUpload()
        {
            // Same combo setup as the other two lists, for the file-upload grid.
            SetComboBoxItemsFileUpload();
            cbmRecordCountPerPageFileUpload.SelectedIndex = 1;
        }
        private void SetComboBoxItemsFileUpload()
        {
            // Same page-size entries as the log and notice combos; FileUploadSearch converts the
            // selected key to the rows per page.
            Dictionary<string, string> items = new Dictionary<string, string>();
            items.Add("100", "100개씩 보기");
            items.Add("200", "200개씩 보기");
            items.Add("300", "300개씩 보기");
            items.Add("500", "500개씩 보기");
            items.Add("1000", "1000개씩 보기");

            cbmRecordCountPerPageFileUpload.DataSource = new BindingSource(items, null);
            cbmRecordCountPerPageFileUpload.DisplayMember = "VALUE";
            cbmRecordCountPerPageFileUpload.ValueMember = "Key";
            string selectedValues = ((KeyValuePair<string, string>)cbmRecordCountPerPageFileUpload.SelectedItem).Value;
        }
        #endregion
        #region 그리드 V체크박스 클릭
        /// <summary>
        /// Draws the header of the check column itself and centres a 15×15 box in it. For a 40×20
        /// header cell the offsets are (40-15)/2 = 12 and (20-15)/2 = 2.
        /// </summary>
        private void grdFileUpload_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);

                Point pt = e.CellBounds.Location;
                int nChkBoxWidth = 15;
                int nChkBoxHeight = 15;
                int offsetx = (e.CellBounds.Width - nChkBoxWidth) / 2;
                int offsety = (e.CellBounds.Height - nChkBoxHeight) / 2;
                pt.X += offsetx;
                pt.Y += offsety;
                // The box is made and added on the first paint only: each added box repaints the grid.
                if (!((DataGridView)sender).Controls.ContainsKey("chkHeader"))
                {
                    CheckBox checkBox = new CheckBox();
                    checkBox.Size = new Size(nChkBoxWidth, nChkBoxHeight);
                    checkBox.Location = pt;
                    // The box drives gbSheetListCheckBoxFileUpload_CheckedChanged, which ticks or
                    // clears every row.
                    checkBox.CheckedChanged += new EventHandler(gbSheetListCheckBoxFileUpload_CheckedChanged);
                    checkBox.Name = "chkHeader";
                    ((DataGridView)sender).Controls.Add(checkBox);
                }
                // Marking the paint as handled keeps the default header content from being drawn
                // under the box.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 헤더의 체크박스 체크시 각Row의 체크박스도 체크되도록 하는 메서드
        /// </summary>
        private void gbSheetListCheckBoxFileUpload_CheckedChanged(object sender, EventArgs e)
        {
            // Writes "True" or "False" as text into FU_CHK on every row; btnDeleteFileUpload_Click
            // reads these back with Convert.ToBoolean.
            bool bValue = ((CheckBox)sender).Checked;

            // Ends any open cell edit first, so that edit cannot overwrite the value set by the
            // loop.
            grdFileUpload.EndEdit();

            foreach (DataGridViewRow Row in grdFileUpload.Rows)
            {
                Row.Cells["FU_CHK"].Value = bValue.ToString();
            }
        }
        #endregion
        #region 탭메뉴 클릭
        /// <summary>
        /// 탭 메뉴 클릭
        /// </summary>
        private void tpnFileUpload_Click(object sender, EventArgs e)
        {
            // Shows the panel, and searches only when the grid is empty, so coming back to the tab
            // keeps the current page.
            pnFileUploadView();

            if (grdFileUpload.RowCount < 1)
            {
                FileUploadSearch();
            }
        }
        #endregion

        #region 달력버튼 클릭(From)
        /// <summary>
        /// 달력버튼 클릭시 달력 보여줌
        /// </summary>
        private void btnFrDateFileUpload_Click(object sender, EventArgs e)
        {
            //to 날짜가 켜져있으면 닫는다.
            cdrToDateFileUpload.Visible = false;

            // If the text is not in yyyyMMdd form, ParseExact throws before Visible is set, so the
            // catch only moves the selection to today and the calendar stays hidden.
            try
            {
                System.DateTime from = System.DateTime.ParseExact(dtpFrDateFileUpload.Text, "yyyyMMdd", null);

                cdrFrDateFileUpload.Visible = true;
                cdrFrDateFileUpload.SelectionStart = from;
                cdrFrDateFileUpload.SelectionEnd = from;
            }
            catch
            {
                cdrFrDateFileUpload.SelectionStart = System.DateTime.Today;
                cdrFrDateFileUpload.SelectionEnd = System.DateTime.Today;
            }
        }
        /// <summary>
        /// from날짜 선택시 선택된 날짜 보여줌과 동시에 달력을 닫는다.
        /// </summary>
        private void cdrFrDateFileUpload_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Writes the choice back as yyyyMMdd, the format FileUploadSearch parses.
            cdrFrDateFileUpload.Visible = false;
            dtpFrDateFileUpload.Text = cdrFrDateFileUpload.SelectionStart.ToString("yyyyMMdd");
        }
        #endregion

        #region 달력버튼 클릭(To)
        /// <summary>
        /// 달력버튼 클릭시 달력 보여줌
        /// </summary>
        private void btnToDateFileUpload_Click(object sender, EventArgs e)
        {
            //fr날짜가 켜져있으면 닫는다.
            cdrFrDateFileUpload.Visible = false;

            // Same parsing and fallback as the From button, for the To date box.
            try
            {
                System.DateTime to = System.DateTime.ParseExact(dtpToDateFileUpload.Text, "yyyyMMdd", null);
                cdrToDateFileUpload.Visible = true;
                cdrToDateFileUpload.SelectionStart = to;
                cdrToDateFileUpload.SelectionEnd = to;
            }
            catch
            {
                cdrToDateFileUpload.SelectionStart = System.DateTime.Today;
                cdrToDateFileUpload.SelectionEnd = System.DateTime.Today;
            }
        }
        /// <summary>
        /// to날짜 선택시 선택된 날짜 보여줌과 동시에 달력을 닫는다.
        /// </summary>
        private void cdrToDateFileUpload_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Hides the To calendar and writes the date back as yyyyMMdd.
            cdrToDateFileUpload.Visible = false;
            dtpToDateFileUpload.Text = cdrToDateFileUpload.SelectionStart.ToString("yyyyMMdd");
        }
        #endregion

        #region 파일업로드 버튼 관련
        /// <summary>
        /// 파일업로드 맨앞으로
        /// </summary>
        private void btnFirstFileUpload_Click(object sender, EventArgs e)
        {
            // Same paging rules as the other lists, driving FileUploadSearch.
            frstNumFileUpload.Text = "1";
            FileUploadSearch();
        }
        /// <summary>
        /// 파일업로드 이전
        /// </summary>
        private void btnBeforeFileUpload_Click(object sender, EventArgs e)
        {
            // Never goes below page 1.
            if (int.Parse(frstNumFileUpload.Text) - 1 < 1)
            {
                frstNumFileUpload.Text = "1";
            }
            else
            {
                frstNumFileUpload.Text = (int.Parse(frstNumFileUpload.Text) - 1).ToString();
            }
            FileUploadSearch();
        }
        /// <summary>
        /// 파일업로드 다음
        /// </summary>
        private void btnNextFileUpload_Click(object sender, EventArgs e)
        {
            // Never goes past the last page from the previous search.
            if (int.Parse(frstNumFileUpload.Text) + 1 > int.Parse(lastNumFileUpload.Text))
            {
                frstNumFileUpload.Text = lastNumFileUpload.Text;
            }
            else
            {
                frstNumFileUpload.Text = (int.Parse(frstNumFileUpload.Text) + 1).ToString();
            }
            FileUploadSearch();
        }
        /// <summary>
        /// 파일업로드 맨뒤로
        /// </summary>
        private void btnLastFileUpload_Click(object sender, EventArgs e)
        {
            // Jumps to the last page recorded by FileUploadSearch.
            frstNumFileUpload.Text = lastNumFileUpload.Text;
            FileUploadSearch();
        }
        #endregion

        #region 파일업로드 화면 표출 영역
        /// <summary>
        /// 파일업로드 화면 표출
        /// </summary>
        private void pnFileUploadView()
        {
            // Fills the client area and is brought to the front so it covers the other panels.
            pnFileUpload.Dock = DockStyle.Fill;
            pnFileUpload.Visible = true;
            pnFileUpload.BringToFront();
        }
        #endregion

        #region 파일업로드 화면에서 조회
        /// <summary>
        /// 파일업로드 조회
        /// </summary>
        private void FileUploadSearch()
        {
            // Checks the dates, the page number and the page size in that order, loads one page
            // for the chosen state, then updates the grid, the last-page box and the count labels.
            DateTime frDate = DateTime.MinValue;
            DateTime toDate = DateTime.MinValue;
            int curPageFileUpload, recordCountPerPageFileUpload;
            int recordTotalCntFileUpload = 0;

            try
            {
                // Both dates must be in yyyyMMdd form; a parse error is shown and the search
                // stops.
                frDate = System.DateTime.ParseExact(dtpFrDateFileUpload.Text, "yyyyMMdd", null);

                toDate = System.DateTime.ParseExact(dtpToDateFileUpload.Text, "yyyyMMdd", null);

                // Equal dates are allowed; only a From date after the To date is rejected.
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
            
            // Page checks in order: empty, not a number, past the last page. In the last case the
            // box is reset to the last page and the search still stops.
            if (string.IsNullOrEmpty(frstNumFileUpload.Text))
            {
                MessageBox.Show("페이지 번호를 입력해주세요.", "ELMETRO e-Form Agent");
                return;
            }
            else if (!Int32.TryParse(frstNumFileUpload.Text, out curPageFileUpload))
            {
                MessageBox.Show("숫자만 입력 가능합니다.", "ELMETRO e-Form Agent");
                return;
            }
            else if (Convert.ToInt32(frstNumFileUpload.Text) > Convert.ToInt32(lastNumFileUpload.Text))
            {
                MessageBox.Show("마지막 페이지 번호 입니다.", "ELMETRO e-Form Agent");
                frstNumFileUpload.Text = lastNumFileUpload.Text;
                return;
            }
            curPageFileUpload = Convert.ToInt32(frstNumFileUpload.Text);

            if (cbmRecordCountPerPageFileUpload.SelectedValue.ToString() == null)
            {
                cbmRecordCountPerPageFileUpload.SelectedIndex = 1;
            }
            // SelectedValue is the dictionary key, so choosing the "200" entry gives 200 rows per
            // page.
            recordCountPerPageFileUpload = Convert.ToInt32(cbmRecordCountPerPageFileUpload.SelectedValue.ToString());

            string fuStatNm = string.Empty;

            // Index 0 (all states) leaves fuStatNm empty; indexes 1 to 7 map to the FileUpState
            // codes in this order.
            switch (cboFileUpload.SelectedIndex)
            {
                case 1:
                    fuStatNm = FileUpListUtil.FileUpState.READY.ToString();
                    break;
                case 2:
                    fuStatNm = FileUpListUtil.FileUpState.COPY.ToString();
                    break;
                case 3:
                    fuStatNm = FileUpListUtil.FileUpState.REGIST.ToString();
                    break;
                case 4:
                    fuStatNm = FileUpListUtil.FileUpState.TRANS.ToString();
                    break;
                case 5:
                    fuStatNm = FileUpListUtil.FileUpState.UPLOAD.ToString();
                    break;
                case 6:
                    fuStatNm = FileUpListUtil.FileUpState.FAIL.ToString();
                    break;
                case 7:
                    fuStatNm = FileUpListUtil.FileUpState.OK.ToString();
                    break;
                default:
                    break;
            }

            // Passes the date range, page, page size and state name (empty for index 0) to
            // _fulUtil and binds the returned table.
            DataTable fileUploadTable = _fulUtil.SelectFileUploadList(frDate, toDate, curPageFileUpload, recordCountPerPageFileUpload, fuStatNm);

            // With AutoGenerateColumns off the grid keeps its designed columns, so each column
            // name below must exist in that set.
            grdFileUpload.AutoGenerateColumns = false;
            grdFileUpload.DataSource = fileUploadTable;
          
            grdFileUpload.Columns["FU_GRP_NO"].Visible = false;
            grdFileUpload.Columns["FU_BIZ_CD"].Visible = false;
            grdFileUpload.Columns["FU_STAT_CD"].Visible = false;
            grdFileUpload.Columns["FU_YKIHO"].Visible = false;
            grdFileUpload.Columns["FU_REQ_CD"].Visible = false;
            grdFileUpload.Columns["FU_FILE_CD"].Visible = false;
            grdFileUpload.Columns["FU_FILE_TY"].Visible = false;
            grdFileUpload.Columns["FU_FILE_SZ"].Visible = false;
            grdFileUpload.Columns["FU_FILE_PATH"].Visible = false;
            grdFileUpload.Columns["FU_FILE_CASH"].Visible = false;
            grdFileUpload.Columns["FU_FILE_SVR"].Visible = false;
            grdFileUpload.Columns["FU_FILE_SET_CNT"].Visible = false;
            grdFileUpload.Columns["FU_TOKEN"].Visible = false;
            grdFileUpload.Columns["FU_DOC_CD"].Visible = false;
            grdFileUpload.Columns["FU_DOC_TY"].Visible = false;
            grdFileUpload.Columns["FU_IMG_CD"].Visible = false;
            grdFileUpload.Columns["FU_IMG_TXT"].Visible = false;


            try
            {
                // totCnt is hidden inside a try so that a grid without that column only logs to
                // the console.
                grdFileUpload.Columns["totCnt"].Visible = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (fileUploadTable != null && fileUploadTable.Rows.Count > 0)
            {
                // The total comes from the first row's totCnt; an empty or null table leaves it at
                // 0.
                recordTotalCntFileUpload = Convert.ToInt32(fileUploadTable.Rows[0]["totCnt"].ToString());
            }

            // Ceiling division with a floor of 1. For 450 rows at 200 per page: 450/200 = 2 with
            // remainder 50, giving 3. For 400 rows it gives 2, and for 0 rows 0 becomes 1.
            int lastPageFileUpload = recordTotalCntFileUpload / recordCountPerPageFileUpload;
            if (recordTotalCntFileUpload % recordCountPerPageFileUpload > 0 || lastPageFileUpload == 0)
            {
                lastPageFileUpload++;
            }

            lastNumFileUpload.Text = lastPageFileUpload.ToString();
            // The labels show the overall total and the number of rows on this page.
            lblTotCountFileUpload.Text = "총" + recordTotalCntFileUpload + "건 중";
            lblCountFileUpload.Text = grdFileUpload.RowCount.ToString() + "건 조회";
            // Leaves no row highlighted after a reload.
            grdFileUpload.ClearSelection();
            
        }
        #endregion

        #region 파일업로드 삭제하기
        /// <summary>
        /// 파일업로드 삭제
        /// </summary>    
        private void btnDeleteFileUpload_Click(object sender, EventArgs e)
        {
            // Answering No cancels; any other result goes on.
            if (MessageBox.Show("삭제하시겠습니까?", "전송항목 삭제", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Commits a check box still being edited so the last click is counted.
            grdFileUpload.EndEdit();
            StringBuilder sbCertNo = new StringBuilder();

            // Collects the FU_CRD_NO of every checked row as a quoted list, for example 'A','B'.
            for (int i = 0; i < grdFileUpload.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grdFileUpload.Rows[i].Cells["FU_CHK"].Value))
                {
                    sbCertNo.AppendFormat("'{0}'", grdFileUpload.Rows[i].Cells["FU_CRD_NO"].Value.ToString());
                    sbCertNo.Append(",");
                }
            }
            // With nothing checked it returns without calling the delete.
            if (string.IsNullOrEmpty(sbCertNo.ToString()))
            {
                return;
            }
            else
            {
                // Removes the trailing comma left by the loop.
                sbCertNo.Remove(sbCertNo.Length - 1, 1);
            }

            // Hands the quoted list to DeleteFileUploadList; a false result only shows a message,
            // and the list is reloaded either way.
            if (!_fulUtil.DeleteFileUploadList(string.Format("{0}", sbCertNo)))
            { MessageBox.Show("선택항목을 삭제할 수 없습니다."); }

            // Reruns the search so the grid reflects what was deleted.
            btnFileUpload_Click(sender, e);
        }
        #endregion

        #region 파일업로드 화면 열기
        /// <summary>
        /// 파일업로드 화면팝업
        /// </summary>
        private void btnOpenFileUpload_Click(object sender, EventArgs e)
        {
            // Opening the upload screen is left to Service.HOpenFileUpload.
            Service svr = new Service();
            svr.HOpenFileUpload();
        }
        #endregion
        
        #region  파일업로드 목록 버튼 클릭
        /// <summary>
        /// 파일업로드-조회 버튼 클릭
        /// </summary>
        private void btnFileUpload_Click(object sender, EventArgs e)
        {
            FileUploadSearch();
        }
        #endregion
        #endregion

        #region 인증서 로그인
        /// <summary>
        /// 인증서로그인 버튼 클릭 이벤트
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
           // Reads the code before the branch because the login path checks its length and format.
           string ykihoCode  = txtYkihoNo.Text;

            // The button text holds the login state. Logout restores the login text, clears the
            // static token flag, calls C_InitPwd and fnLogOut, and writes an INFO log.
            if (btnLogin.Text == "인증서로그아웃")
            {
                btnLogin.Text = "인증서로그인";
                PublicTokenService._TokenLoginStatus = false;
                C_InitPwd();
                fnLogOut();
                _logUtil.SaveErrorLog("Token LogOut Ok!", "Token", "INFO");
            }
            else
            {
                int j = 0;
                // Needs exactly 8 characters that parse as an int: "12345678" passes, and
                // "1234567a" or a 7-digit code fails.
                if ((ykihoCode.Length == 8) //3,4,5,6 모듈적용 (요양기관기호 8단위로 수정)
                    && int.TryParse(txtYkihoNo.Text, out j))
                {
                    // Success is read from the static PublicTokenService._TokenLoginStatus after
                    // userToken returns.
                    DocService docService = new DocService();
                    docService.userToken(ykihoCode);
                    
                    if (PublicTokenService._TokenLoginStatus)
                    {
                        btnLogin.Text = "인증서로그아웃";
                        MessageBox.Show("로그인이 성공하였습니다.", "ELMETRO e-Form Agent");

                        // Only after a successful login is the code encrypted and saved under
                        // appSettings Ykiho, where btnAlm_Click and the notice update later
                        // decrypt it.
                        string encYkiho = EncryptionUtil.EncryptStringToBytes(ykihoCode);

                        //config에 요양기관기호 저장
                        SetValueBySectionNameAndKey("appSettings", "Ykiho", encYkiho);
                    }
                    else
                    {
                        // When login fails, the error message comes from
                        // docService.TokenErrorResponse.
                        if (!docService.TokenErrorResponse.ErrorCode.Equals("Cancel_Error"))    // 인증서 비밀번호 취소인 경우 오류 메시지 보여주지 않기
                        {
                            MessageBox.Show(docService.TokenErrorResponse.ErrorMessage, "ELMETRO e-Form Agent", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // Shown when the typed code is not 8 characters or does not parse as a number.
                    MessageBox.Show("입력한 요양기관기호 자릿수 또는 형식을 확인해 주세요.", "ELMETRO e-Form Agent");
                }
            }
            
        }
        #endregion


        #region 알림 환경설정 화면
        /// <summary>
        /// 알림 환경설정 화면 호출
        /// </summary>
        private void btnAlmConfig_Click(object sender, EventArgs e)
        {
            // If a form named AgentAlmConfig is already open, it is restored and activated rather
            // than opening a second one.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == "AgentAlmConfig")
                {
                    if (form.WindowState == FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                    form.Activate();
                    return;
                }
            }

            // ShowDialog opens the settings modally and blocks until they are closed.
            AgentAlmConfig aac = new AgentAlmConfig();
            aac.ShowDialog();
        }
        #endregion


        #region 포탈 조회 설정 
        /// <summary>
        /// 포탈 화면 호출
        /// </summary>
        private void btnPortalViewConfig_Click_1(object sender, EventArgs e)
        {
            // Same single-instance check by form name before opening the my-menu dialog modally.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == "AgentPortalViewConfig")
                {
                    if (form.WindowState == FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                    form.Activate();
                    return;
                }
            }
            
          

            AgentPortalMyMenu myMenu = new AgentPortalMyMenu();
            myMenu.ShowDialog();
        }

        private void btnPortalViewConfig_Click(object sender, EventArgs e)
        {
            string s = string.Empty;
            // Saves the my-menu rows in the order the tree shows them (▲/▼ move only the nodes), wrapped as
            // {"data": [...]}, the shape PortalMenu reads back, encrypted next to the executable.
            DataTable ordered = dtMymenu == null ? null : dtMymenu.Clone();
            // Walks the root's children in display order; Distinct keeps a repeated menuId from
            // importing its rows twice. If the tree shows B above A, B's rows are written first.
            foreach (string menuId in tvMyMenu.Nodes[0].Nodes.Cast<TreeNode>().Select(node => Convert.ToString(node.Tag)).Distinct())
            {
                // Imports every dtMymenu row with that menuId into the ordered copy.
                foreach (DataRow item in dtMymenu.Select(string.Format("menuId ='{0}' ", menuId)))
                {
                    ordered.ImportRow(item);
                }
            }
            // Serializes the DataTable as a JSON array of row objects.
            s = JsonConvert.SerializeObject(ordered);
            s = "{\"data\" :" + s + "}";
            s = EncryptionUtil.EncryptStringToBytes(s);
            // Overwrites Mymenu.json in the executable's folder with the encrypted text.
            System.IO.File.WriteAllText(System.Windows.Forms.Application.StartupPath + "\\Mymenu.json", s);
            MessageBox.Show("마이메뉴 설정 저장에 성공하였습니다.", "ELMETRO e-Form Agent");
        }
        /// <summary>
        /// Swaps the selected node with the one above it among its siblings; a node already at
        /// index 0 stays. A node cannot sit in two places, so it is removed before being
        /// reinserted, for example at index 2 and then at index 1.
        /// </summary>
        private void btnNodeUp_Click(object sender, EventArgs e)
        {
            TreeNode node = this.tvMyMenu.SelectedNode;
            TreeNode parentNode = node.Parent;
            TreeView treeView = node.TreeView;

            if (parentNode != null)
            {
                int index = parentNode.Nodes.IndexOf(node);
                if (index > 0)
                {
                    parentNode.Nodes.RemoveAt(index);
                    parentNode.Nodes.Insert(index - 1, node);
                }
            }
            else if (node.TreeView.Nodes.Contains(node))
            {
                int index = treeView.Nodes.IndexOf(node);
                if (index > 0)
                {
                    treeView.Nodes.RemoveAt(index);
                    treeView.Nodes.Insert(index - 1, node);
                }
            }
            // Reselects the moved node so repeated clicks keep moving the same item.
            tvMyMenu.SelectedNode = node;
        }

        /// <summary>
        /// Mirror of btnNodeUp_Click: moves the node one place down, and the last sibling stays
        /// where it is.
        /// </summary>
        private void btnNodeDown_Click(object sender, EventArgs e)
        {
            TreeNode node = this.tvMyMenu.SelectedNode;
            TreeNode parentNode = node.Parent;
            TreeView treeView = node.TreeView;

            if (parentNode != null)
            {
                int index = parentNode.Nodes.IndexOf(node);
                if (index < parentNode.Nodes.Count - 1)
                {
                    parentNode.Nodes.RemoveAt(index);
                    parentNode.Nodes.Insert(index + 1, node);
                }
            }
            else if (treeView != null && node.TreeView.Nodes.Contains(node))
            {
                int index = treeView.Nodes.IndexOf(node);
                // The node moves only if it is not already the last top-level node.
                if (index < treeView.Nodes.Count - 1)
                {
                    treeView.Nodes.RemoveAt(index);
                    treeView.Nodes.Insert(index + 1, node);
                }
            }
            // Keeps the moved node selected for further moves.
            tvMyMenu.SelectedNode = node;
        }


        /// <summary>
        /// Adds the node selected in tvList only when no child of the my-menu root has its Tag as
        /// key. Then all dtSelectMenu rows with that menuId go into dtMymenu, and a tree child is
        /// added with the source node's Name as key and its Tag as text.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (tvMyMenu.Nodes[0].Nodes.Find(tvList.SelectedNode.Tag.ToString(), false).Length == 0)
            {
                foreach (DataRow item in dtSelectMenu.Select(string.Format("menuId ='{0}' ", tvList.SelectedNode.Tag)))
                {
                    dtMymenu.ImportRow(item);
                }
                tvMyMenu.Nodes[0].Nodes.Add(tvList.SelectedNode.Name, tvList.SelectedNode.Text).Tag = tvList.SelectedNode.Tag.ToString();
                tvMyMenu.ExpandAll();
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The root "마이메뉴" cannot be removed. Rows are matched by menu name, so every row with
            // that name is deleted.
            if (tvMyMenu.SelectedNode != null && tvMyMenu.SelectedNode.Text != "마이메뉴")
            {
                foreach (DataRow item in dtMymenu.Select(string.Format("menuNm ='{0}' ", tvMyMenu.SelectedNode.Text)))
                {
                    // Deleted rows drop out of later Select calls, which by default see only
                    // current rows, so the save leaves them out.
                    item.Delete();
                }
                tvMyMenu.SelectedNode.Remove();
            }
        }

        /// <summary>
        /// 포탈 메뉴 조회
        /// </summary>
        private void PortalMenu()
        {
            // The full menu tree is built first; then the my-menu root is added at index 0, which
            // the other handlers use as Nodes[0].
            PortalTreeView();

            tvMyMenu.Nodes.Add("", "마이메뉴");
            try
            {
                JsonResponse resultResponse = JsonConvert.DeserializeObject<JsonResponse>(Common.DynamicMenu);
                JObject menuJson = JObject.Parse(Common.DynamicMenu);


                // Only a non-empty data array replaces dtSelectMenu, and dtMymenu starts as an
                // empty copy with the same columns. Any parse error is swallowed and both tables
                // stay as they were.
                if (menuJson["data"] != null && menuJson.GetValue("data").HasValues && menuJson.ContainsKey("data"))
                {
                    JArray menuArray = menuJson["data"] as JArray;
                    dtSelectMenu = JsonConvert.DeserializeObject<DataTable>(menuArray.ToString());
                    dtMymenu = dtSelectMenu.Clone();
                }
            }
            catch
            { }

            if (new FileInfo(path).Exists)// mymenu.json 파일 있을경우에만 로딩.
            {
                // The saved file is decrypted and its data array replaces dtMymenu. The whole JSON
                // is then passed on so the tree nodes are rebuilt in the saved order.
                string decText = EncryptionUtil.DecryptStringFromBytes(File.ReadAllText(path));
                JObject myMenuJson = JObject.Parse(decText);
                string myMenuData = (myMenuJson["data"] as JArray).ToString();
                dtMymenu = JsonConvert.DeserializeObject<DataTable>(myMenuData);
                string myMenuText = myMenuJson.ToString();

                PortalTreeView_MyMenu(myMenuText);
            }
        }
        /// <summary>
        /// 포탈 유형 외 TreeView 생성
        /// </summary>
        private void PortalTreeView_MyMenu(string json)
        {
            // Adds one child under the root for each entry in Data; any error is swallowed, so the
            // tree may keep the nodes added before it.
            try
            {
                JsonResponse resultResponse = JsonConvert.DeserializeObject<JsonResponse>(json);
                if (resultResponse.Data != null)
                {
                    for (int i = 0; i < resultResponse.LenOfData(); i++)
                    {
                        MasterDataJson masterData = resultResponse.Data[i];
                        // Each node uses the menuId as key and tag and the menu name as text, the
                        // key btnAdd_Click looks for.
                        tvMyMenu.Nodes[0].Nodes.Add(masterData.menuId, masterData.menuNm).Tag = masterData.menuId;
                    }

                    // Expands the tree and selects the root. For the root, both move buttons leave
                    // the order as it is.
                    tvMyMenu.ExpandAll();
                    tvMyMenu.SelectedNode = tvMyMenu.Nodes[0];
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
