using System.Drawing;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Font fontBold = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            Font fontRegular = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            Color blue = Color.FromArgb(44, 93, 171);
            Color navy = Color.FromArgb(16, 67, 122);

            this.pnTitle = new Panel { Dock = DockStyle.Top, Height = 32, BackColor = navy, Name = "pnTitle" };
            this.btnClose = new PictureBox { Dock = DockStyle.Right, Width = 32, SizeMode = PictureBoxSizeMode.CenterImage, Image = global::Elmetro.Di.Agent.Properties.Resources.btn_close_N, Name = "btnClose" };
            this.btnMax = new PictureBox { Dock = DockStyle.Right, Width = 32, SizeMode = PictureBoxSizeMode.CenterImage, Image = global::Elmetro.Di.Agent.Properties.Resources.btn_max_N, Name = "btnMax" };
            this.btnMin = new PictureBox { Dock = DockStyle.Right, Width = 32, SizeMode = PictureBoxSizeMode.CenterImage, Image = global::Elmetro.Di.Agent.Properties.Resources.btn_min_N, Name = "btnMin" };
            this.pnButton = new Panel { Dock = DockStyle.Top, Height = 40, BackColor = navy, Name = "pnButton" };
            this.tpnLog = new TitlePanel { Location = new Point(0, 0), Size = new Size(130, 40), Text = "로그조회", Font = fontBold, Name = "tpnLog" };
            this.tpnApplicationSetting = new TitlePanel { Location = new Point(130, 0), Size = new Size(130, 40), Text = "환경설정", Font = fontBold, Name = "tpnApplicationSetting" };
            this.tpnNotice = new TitlePanel { Location = new Point(260, 0), Size = new Size(130, 40), Text = "알림메시지조회", Font = fontBold, Name = "tpnNotice" };
            this.tpnPortal = new TitlePanel { Location = new Point(390, 0), Size = new Size(130, 40), Text = "포털바로가기", Font = fontBold, Name = "tpnPortal" };
            this.tpnFileUpload = new TitlePanel { Location = new Point(520, 0), Size = new Size(130, 40), Text = "업로더조회", Font = fontBold, Name = "tpnFileUpload" };
            this.pnMain = new Panel { Dock = DockStyle.Fill, BackColor = Color.White, Name = "pnMain" };

            // 
            // pnLogList (로그조회)
            // 
            this.pnLogList = new Panel { Dock = DockStyle.Fill, Size = new Size(900, 508), Name = "pnLogList" };
            this.dtpFrDate = NewDate("dtpFrDate", 10);
            this.btnFrDate = NewCalButton("btnFrDate", 114);
            this.label3 = new Label { Location = new Point(136, 14), AutoSize = true, Text = "~", Name = "label3" };
            this.dtpToDate = NewDate("dtpToDate", 154);
            this.btnToDate = NewCalButton("btnToDate", 258);
            this.cdrFrDate = new MonthCalendar { Location = new Point(10, 36), Visible = false, Name = "cdrFrDate" };
            this.cdrToDate = new MonthCalendar { Location = new Point(154, 36), Visible = false, Name = "cdrToDate" };
            this.label20 = new Label { Location = new Point(290, 14), AutoSize = true, Font = fontBold, Text = "로그구분", Name = "label20" };
            this.cboLog = new ComboBox { Location = new Point(355, 10), Size = new Size(100, 23), DropDownStyle = ComboBoxStyle.DropDownList, Font = fontRegular, Name = "cboLog" };
            this.cboLog.Items.AddRange(new object[] { "전체", "Eform", "Agent", "Chuna" });
            this.label18 = new Label { Location = new Point(465, 14), AutoSize = true, Font = fontBold, Text = "메시지", Name = "label18" };
            this.txtMsg = new TextBox { Location = new Point(515, 10), Size = new Size(160, 23), Name = "txtMsg" };
            this.btnLog = NewBlueButton("btnLog", "조  회", 690, 6);
            this.lblTotCount = new Label { Location = new Point(10, 44), AutoSize = true, Name = "lblTotCount" };
            this.grdLog = NewGrid("grdLog", new Point(10, 64), new Size(870, 400));
            this.grdLog.ReadOnly = true;
            this.btnFirst = NewPageButton("btnFirst", "<<", 250);
            this.btnBefore = NewPageButton("btnBefore", "<", 285);
            this.frstNum = new TextBox { Location = new Point(315, 475), Size = new Size(52, 21), Text = "1", TextAlign = HorizontalAlignment.Center, Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = "frstNum" };
            this.of = new Label { Location = new Point(372, 478), AutoSize = true, Text = "/", Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = "of" };
            this.lastNum = new TextBox { Location = new Point(385, 475), Size = new Size(52, 21), Text = "9999", ReadOnly = true, TextAlign = HorizontalAlignment.Center, Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = "lastNum" };
            this.btnNext = NewPageButton("btnNext", ">", 442);
            this.btnLast = NewPageButton("btnLast", ">>", 472);
            this.cbmRecordCountPerPage = NewPageSizeCombo("cbmRecordCountPerPage");
            this.pnLogList.Controls.AddRange(new System.Windows.Forms.Control[] { this.cdrFrDate, this.cdrToDate, this.dtpFrDate, this.btnFrDate, this.label3, this.dtpToDate, this.btnToDate, this.label20, this.cboLog, this.label18, this.txtMsg, this.btnLog, this.lblTotCount, this.grdLog, this.btnFirst, this.btnBefore, this.frstNum, this.of, this.lastNum, this.btnNext, this.btnLast, this.cbmRecordCountPerPage });

            // 
            // pnApplicationSetting (환경설정)
            // 
            this.pnApplicationSetting = new Panel { Dock = DockStyle.Fill, Size = new Size(900, 508), Name = "pnApplicationSetting" };
            this.label30 = NewHeader("label30", "전송서버", 20, 15);
            this.panel4 = new Panel { Location = new Point(20, 40), Size = new Size(420, 30), Name = "panel4" };
            this.rbtOpe = new RadioButton { Location = new Point(0, 3), Size = new Size(85, 24), Text = "운영", Name = "rbtOpe" };
            this.rbtDev = new RadioButton { Location = new Point(90, 3), Size = new Size(85, 24), Text = "검증", Name = "rbtDev" };
            this.rbtBrk = new RadioButton { Location = new Point(180, 3), Size = new Size(85, 24), Text = "브로커", Name = "rbtBrk" };
            this.rbtIntegration = new RadioButton { Location = new Point(270, 3), Size = new Size(110, 24), Text = "통합브로커", Name = "rbtIntegration" };
            this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbtOpe, this.rbtDev, this.rbtBrk, this.rbtIntegration });
            this.panel2 = new Panel { Location = new Point(20, 75), Size = new Size(620, 30), Name = "panel2" };
            this.label2 = new Label { Location = new Point(0, 7), AutoSize = true, Text = "연계서버", Name = "label2" };
            this.cmbBrk = new ComboBox { Location = new Point(70, 3), Size = new Size(130, 23), DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false, Name = "cmbBrk" };
            this.cmbBrk.Items.AddRange(new object[] { "심사평가정보", "진료의뢰회송", "추나요법" });
            this.label13 = new Label { Location = new Point(215, 7), AutoSize = true, Text = "IP", Name = "label13" };
            this.txtIpAddress = new TextBox { Location = new Point(240, 3), Size = new Size(150, 23), Enabled = false, Name = "txtIpAddress" };
            this.label1 = new Label { Location = new Point(405, 7), AutoSize = true, Text = "PORT", Name = "label1" };
            this.txtPort = new TextBox { Location = new Point(450, 3), Size = new Size(80, 23), Enabled = false, Name = "txtPort" };
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.cmbBrk, this.label13, this.txtIpAddress, this.label1, this.txtPort });
            this.label34 = NewHeader("label34", "요양기관", 20, 120);
            this.label29 = new Label { Location = new Point(20, 152), AutoSize = true, Text = "요양기관기호", Name = "label29" };
            this.txtYkihoNo = new TextBox { Location = new Point(110, 148), Size = new Size(130, 23), MaxLength = 8, Name = "txtYkihoNo" };
            this.btnLogin = NewBlueButton("btnLogin", "인증서로그인", 250, 144);
            this.btnLogin.Width = 120;
            this.btnAlm = NewBlueButton("btnAlm", "미연계조회", 380, 144);
            this.label4 = new Label { Location = new Point(20, 184), AutoSize = true, Text = "사용자 ID", Visible = false, Name = "label4" };
            this.txtYadmId = new TextBox { Location = new Point(110, 180), Size = new Size(130, 23), Visible = false, Name = "txtYadmId" };
            this.label28 = NewHeader("label28", "에이전트", 20, 215);
            this.panel3 = new Panel { Location = new Point(20, 240), Size = new Size(620, 110), Name = "panel3" };
            this.chkNotice = new CheckBox { Location = new Point(0, 5), AutoSize = true, Text = "알림메시지 수신", Name = "chkNotice" };
            this.chkSsoNoUse = new CheckBox { Location = new Point(200, 5), AutoSize = true, Text = "SSO 사용안함", Name = "chkSsoNoUse" };
            this.chkErrPopUp = new CheckBox { Location = new Point(0, 35), AutoSize = true, Text = "오류 발생시 팝업", Name = "chkErrPopUp" };
            this.chkReStart = new CheckBox { Location = new Point(200, 35), AutoSize = true, Text = "윈도우 시작시 실행", Name = "chkReStart" };
            this.chkStartToken = new CheckBox { Location = new Point(0, 65), AutoSize = true, Text = "재시작시 인증서 로그인", Name = "chkStartToken" };
            this.btnAlmConfig = NewBlueButton("btnAlmConfig", "알림 환경설정", 400, 30);
            this.btnAlmConfig.Width = 120;
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkNotice, this.chkSsoNoUse, this.chkErrPopUp, this.chkReStart, this.chkStartToken, this.btnAlmConfig });
            this.panel5 = new Panel { Location = new Point(20, 360), Size = new Size(620, 40), Name = "panel5" };
            this.btnSave = NewBlueButton("btnSave", "저  장", 0, 5);
            this.panel5.Controls.Add(this.btnSave);
            this.pnApplicationSetting.Controls.AddRange(new System.Windows.Forms.Control[] { this.label30, this.panel4, this.panel2, this.label34, this.label29, this.txtYkihoNo, this.btnLogin, this.btnAlm, this.label4, this.txtYadmId, this.label28, this.panel3, this.panel5 });

            // 
            // pnNoticeList (알림메시지조회)
            // 
            this.pnNoticeList = new Panel { Dock = DockStyle.Fill, Size = new Size(900, 508), Name = "pnNoticeList" };
            this.dtpFrDateNotice = NewDate("dtpFrDateNotice", 10);
            this.btnFrDateNotice = NewCalButton("btnFrDateNotice", 114);
            this.label11 = new Label { Location = new Point(136, 14), AutoSize = true, Text = "~", Name = "label11" };
            this.dtpToDateNotice = NewDate("dtpToDateNotice", 154);
            this.btnToDateNotice = NewCalButton("btnToDateNotice", 258);
            this.cdrFrDateNotice = new MonthCalendar { Location = new Point(10, 36), Visible = false, Name = "cdrFrDateNotice" };
            this.cdrToDateNotice = new MonthCalendar { Location = new Point(154, 36), Visible = false, Name = "cdrToDateNotice" };
            this.label10 = new Label { Location = new Point(290, 14), AutoSize = true, Font = fontBold, Text = "조회구분", Name = "label10" };
            this.cboNotice = new ComboBox { Location = new Point(355, 10), Size = new Size(140, 23), DropDownStyle = ComboBoxStyle.DropDownList, Font = fontRegular, Name = "cboNotice" };
            this.cboNotice.Items.AddRange(new object[] { "전체", "업무별 알림메시지", "공지사항" });
            this.btnNotice = NewBlueButton("btnNotice", "조  회", 690, 6);
            this.lblTotCountNotice = new Label { Location = new Point(10, 44), AutoSize = true, Name = "lblTotCountNotice" };
            this.lblCountNotice = new Label { Location = new Point(90, 44), AutoSize = true, Name = "lblCountNotice" };
            this.grdNotice = NewGrid("grdNotice", new Point(10, 64), new Size(870, 400));
            this.grdNotice.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.READ_CHECK = new DataGridViewCheckBoxColumn { DataPropertyName = "READ_CHECK", HeaderText = "확인", Name = "READ_CHECK", ReadOnly = true, Width = 40 };
            this.CRD_DT = new DataGridViewTextBoxColumn { DataPropertyName = "CRD_DT", HeaderText = "일자", Name = "CRD_DT", ReadOnly = true, Width = 80 };
            this.GUBUN = new DataGridViewTextBoxColumn { DataPropertyName = "GUBUN", HeaderText = "구분", Name = "GUBUN", ReadOnly = true, Width = 120 };
            this.ESS_PARA_DTL_TXT = new DataGridViewTextBoxColumn { DataPropertyName = "ESS_PARA_DTL_TXT", HeaderText = "제목", Name = "ESS_PARA_DTL_TXT", ReadOnly = true, Width = 160 };
            this.REQ_DATA_NO = new DataGridViewTextBoxColumn { DataPropertyName = "REQ_DATA_NO", HeaderText = "REQ_DATA_NO", Name = "REQ_DATA_NO", ReadOnly = true, Visible = false, Width = 160 };
            this.SHW_PARA_DTL_TXT = new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DataPropertyName = "SHW_PARA_DTL_TXT", HeaderText = "메시지", Name = "SHW_PARA_DTL_TXT", ReadOnly = true };
            this.grdNotice.Columns.AddRange(new DataGridViewColumn[] { this.READ_CHECK, this.CRD_DT, this.GUBUN, this.ESS_PARA_DTL_TXT, this.REQ_DATA_NO, this.SHW_PARA_DTL_TXT });
            this.btnFirstNotice = NewPageButton("btnFirstNotice", "<<", 250);
            this.btnBeforeNotice = NewPageButton("btnBeforeNotice", "<", 285);
            this.frstNumNotice = new TextBox { Location = new Point(315, 475), Size = new Size(52, 21), Text = "1", TextAlign = HorizontalAlignment.Center, Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = "frstNumNotice" };
            this.ofNotice = new Label { Location = new Point(372, 478), AutoSize = true, Text = "/", Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = "ofNotice" };
            this.lastNumNotice = new TextBox { Location = new Point(385, 475), Size = new Size(52, 21), Text = "9999", ReadOnly = true, TextAlign = HorizontalAlignment.Center, Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = "lastNumNotice" };
            this.btnNextNotice = NewPageButton("btnNextNotice", ">", 442);
            this.btnLastNotice = NewPageButton("btnLastNotice", ">>", 472);
            this.cbmRecordCountPerPageNotice = NewPageSizeCombo("cbmRecordCountPerPageNotice");
            this.btnSaveNotice = NewBlueButton("btnSaveNotice", "삭  제", 790, 470);
            this.btnSaveNotice.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pnNoticeList.Controls.AddRange(new System.Windows.Forms.Control[] { this.cdrFrDateNotice, this.cdrToDateNotice, this.dtpFrDateNotice, this.btnFrDateNotice, this.label11, this.dtpToDateNotice, this.btnToDateNotice, this.label10, this.cboNotice, this.btnNotice, this.lblTotCountNotice, this.lblCountNotice, this.grdNotice, this.btnFirstNotice, this.btnBeforeNotice, this.frstNumNotice, this.ofNotice, this.lastNumNotice, this.btnNextNotice, this.btnLastNotice, this.cbmRecordCountPerPageNotice, this.btnSaveNotice });

            // 
            // pnPortal (포털바로가기)
            // 
            this.pnPortal = new Panel { Dock = DockStyle.Fill, Size = new Size(900, 508), Name = "pnPortal" };
            this.tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1, Name = "tableLayoutPanel1" };
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panel7 = new Panel { Dock = DockStyle.Fill, Name = "panel7" };
            this.label6 = NewHeader("label6", "전체메뉴", 0, 0);
            this.label6.Dock = DockStyle.Top;
            this.tvList = new TreeView { Dock = DockStyle.Fill, Name = "tvList" };
            this.panel7.Controls.AddRange(new System.Windows.Forms.Control[] { this.tvList, this.label6 });
            this.panel1 = new Panel { Dock = DockStyle.Fill, Name = "panel1" };
            this.btnAdd = new Button { Location = new Point(10, 150), Size = new Size(36, 30), Text = ">", Name = "btnAdd" };
            this.btnRemove = new Button { Location = new Point(10, 190), Size = new Size(36, 30), Text = "<", Name = "btnRemove" };
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAdd, this.btnRemove });
            this.panel8 = new Panel { Dock = DockStyle.Fill, Name = "panel8" };
            this.label8 = NewHeader("label8", "마이메뉴", 0, 0);
            this.label8.Dock = DockStyle.Top;
            this.tvMyMenu = new TreeView { Dock = DockStyle.Fill, HideSelection = false, Name = "tvMyMenu" };
            this.btnNodeUp = new Button { Location = new Point(0, 0), Size = new Size(36, 30), Text = "▲", Name = "btnNodeUp" };
            this.btnNodeDown = new Button { Location = new Point(40, 0), Size = new Size(36, 30), Text = "▼", Name = "btnNodeDown" };
            this.panel6 = new Panel { Dock = DockStyle.Bottom, Height = 36, Name = "panel6" };
            this.label5 = new Label { Location = new Point(85, 10), AutoSize = true, Text = "더블클릭하면 해당 페이지가 열립니다.", Name = "label5" };
            this.btnPortalViewConfig = NewBlueButton("btnPortalViewConfig", "저  장", 300, 3);
            this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnNodeUp, this.btnNodeDown, this.label5, this.btnPortalViewConfig });
            this.panel8.Controls.AddRange(new System.Windows.Forms.Control[] { this.tvMyMenu, this.label8, this.panel6 });
            this.tableLayoutPanel1.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel8, 2, 0);
            this.pnPortal.Controls.Add(this.tableLayoutPanel1);

            // 
            // pnFileUpload (업로더조회)
            // 
            this.pnFileUpload = new Panel { Dock = DockStyle.Fill, Size = new Size(900, 508), Name = "pnFileUpload" };
            this.dtpFrDateFileUpload = NewDate("dtpFrDateFileUpload", 10);
            this.btnFrDateFileUpload = NewCalButton("btnFrDateFileUpload", 114);
            this.label9 = new Label { Location = new Point(136, 14), AutoSize = true, Text = "~", Name = "label9" };
            this.dtpToDateFileUpload = NewDate("dtpToDateFileUpload", 154);
            this.btnToDateFileUpload = NewCalButton("btnToDateFileUpload", 258);
            this.cdrFrDateFileUpload = new MonthCalendar { Location = new Point(10, 36), Visible = false, Name = "cdrFrDateFileUpload" };
            this.cdrToDateFileUpload = new MonthCalendar { Location = new Point(154, 36), Visible = false, Name = "cdrToDateFileUpload" };
            this.label7 = new Label { Location = new Point(290, 14), AutoSize = true, Font = fontBold, Text = "상태", Name = "label7" };
            this.cboFileUpload = new ComboBox { Location = new Point(330, 10), Size = new Size(110, 23), DropDownStyle = ComboBoxStyle.DropDownList, Font = fontRegular, Name = "cboFileUpload" };
            this.cboFileUpload.Items.AddRange(new object[] { "전체", "대기중", "복사됨", "예약됨", "전송중", "처리중", "실패", "성공" });
            this.btnFileUpload = NewBlueButton("btnFileUpload", "조  회", 690, 6);
            this.lblTotCountFileUpload = new Label { Location = new Point(10, 44), AutoSize = true, Name = "lblTotCountFileUpload" };
            this.lblCountFileUpload = new Label { Location = new Point(90, 44), AutoSize = true, Name = "lblCountFileUpload" };
            this.grdFileUpload = NewGrid("grdFileUpload", new Point(10, 64), new Size(870, 400));
            this.FU_CHK = new DataGridViewCheckBoxColumn { HeaderText = "", Name = "FU_CHK", Width = 40 };
            this.FU_CRD_NO = NewFileUploadColumn("CRD_NO", "생성번호");
            this.FU_STAT_TY = NewFileUploadColumn("STAT_TY", "상태");
            this.FU_BIZ_TY = NewFileUploadColumn("BIZ_TY", "업무");
            this.FU_REQ_TY = NewFileUploadColumn("REQ_TY", "요청구분");
            this.FU_REQ_NO = NewFileUploadColumn("REQ_NO", "요청번호");
            this.FU_RLY_NO = NewFileUploadColumn("RLY_NO", "접수번호");
            this.FU_IMG_TY = NewFileUploadColumn("IMG_TY", "이미지구분");
            this.FU_FILE_NAME = NewFileUploadColumn("FILE_NAME", "파일명");
            this.FU_TRY_CNT = NewFileUploadColumn("TRY_CNT", "시도");
            this.FU_CRD_DT = NewFileUploadColumn("CRD_DT", "생성일시");
            this.FU_GRP_NO = NewFileUploadColumn("GRP_NO", "GRP_NO");
            this.FU_STAT_CD = NewFileUploadColumn("STAT_CD", "STAT_CD");
            this.FU_YKIHO = NewFileUploadColumn("YKIHO", "YKIHO");
            this.FU_REQ_CD = NewFileUploadColumn("REQ_CD", "REQ_CD");
            this.FU_FILE_CD = NewFileUploadColumn("FILE_CD", "FILE_CD");
            this.FU_FILE_TY = NewFileUploadColumn("FILE_TY", "FILE_TY");
            this.FU_FILE_SZ = NewFileUploadColumn("FILE_SZ", "FILE_SZ");
            this.FU_FILE_PATH = NewFileUploadColumn("FILE_PATH", "FILE_PATH");
            this.FU_FILE_CASH = NewFileUploadColumn("FILE_CASH", "FILE_CASH");
            this.FU_FILE_SET_CNT = NewFileUploadColumn("FILE_SET_CNT", "FILE_SET_CNT");
            this.FU_IMG_CD = NewFileUploadColumn("IMG_CD", "IMG_CD");
            this.FU_BIZ_CD = NewFileUploadColumn("BIZ_CD", "BIZ_CD");
            this.FU_FILE_SVR = NewFileUploadColumn("FILE_SVR", "FILE_SVR");
            this.FU_TOKEN = NewFileUploadColumn("TOKEN", "TOKEN");
            this.FU_DOC_CD = NewFileUploadColumn("DOC_CD", "DOC_CD");
            this.FU_DOC_TY = NewFileUploadColumn("DOC_TY", "DOC_TY");
            this.FU_IMG_TXT = NewFileUploadColumn("IMG_TXT", "IMG_TXT");
            this.FU_FILE_NAME.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grdFileUpload.Columns.AddRange(new DataGridViewColumn[] { this.FU_CHK, this.FU_CRD_NO, this.FU_STAT_TY, this.FU_BIZ_TY, this.FU_REQ_TY, this.FU_REQ_NO, this.FU_RLY_NO, this.FU_IMG_TY, this.FU_FILE_NAME, this.FU_TRY_CNT, this.FU_CRD_DT, this.FU_GRP_NO, this.FU_STAT_CD, this.FU_YKIHO, this.FU_REQ_CD, this.FU_FILE_CD, this.FU_FILE_TY, this.FU_FILE_SZ, this.FU_FILE_PATH, this.FU_FILE_CASH, this.FU_FILE_SET_CNT, this.FU_IMG_CD, this.FU_BIZ_CD, this.FU_FILE_SVR, this.FU_TOKEN, this.FU_DOC_CD, this.FU_DOC_TY, this.FU_IMG_TXT });
            this.btnFirstFileUpload = NewPageButton("btnFirstFileUpload", "<<", 250);
            this.btnBeforeFileUpload = NewPageButton("btnBeforeFileUpload", "<", 285);
            this.frstNumFileUpload = new TextBox { Location = new Point(315, 475), Size = new Size(52, 21), Text = "1", TextAlign = HorizontalAlignment.Center, Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = "frstNumFileUpload" };
            this.ofFileUpload = new Label { Location = new Point(372, 478), AutoSize = true, Text = "/", Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = "ofFileUpload" };
            this.lastNumFileUpload = new TextBox { Location = new Point(385, 475), Size = new Size(52, 21), Text = "9999", ReadOnly = true, TextAlign = HorizontalAlignment.Center, Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = "lastNumFileUpload" };
            this.btnNextFileUpload = NewPageButton("btnNextFileUpload", ">", 442);
            this.btnLastFileUpload = NewPageButton("btnLastFileUpload", ">>", 472);
            this.cbmRecordCountPerPageFileUpload = NewPageSizeCombo("cbmRecordCountPerPageFileUpload");
            this.btnOpenFileUpload = NewBlueButton("btnOpenFileUpload", "업로더 열기", 690, 470);
            this.btnOpenFileUpload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveFileUpload = NewBlueButton("btnSaveFileUpload", "삭  제", 790, 470);
            this.btnSaveFileUpload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pnFileUpload.Controls.AddRange(new System.Windows.Forms.Control[] { this.cdrFrDateFileUpload, this.cdrToDateFileUpload, this.dtpFrDateFileUpload, this.btnFrDateFileUpload, this.label9, this.dtpToDateFileUpload, this.btnToDateFileUpload, this.label7, this.cboFileUpload, this.btnFileUpload, this.lblTotCountFileUpload, this.lblCountFileUpload, this.grdFileUpload, this.btnFirstFileUpload, this.btnBeforeFileUpload, this.frstNumFileUpload, this.ofFileUpload, this.lastNumFileUpload, this.btnNextFileUpload, this.btnLastFileUpload, this.cbmRecordCountPerPageFileUpload, this.btnOpenFileUpload, this.btnSaveFileUpload });

            // 
            // 이벤트 연결
            // 
            this.pnTitle.MouseDown += new MouseEventHandler(this.pnTitle_MouseDown);
            this.pnButton.MouseDown += new MouseEventHandler(this.pnButton_MouseDown);
            this.pnMain.MouseDown += new MouseEventHandler(this.pnMain_MouseDown);
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            this.btnMin.MouseEnter += new System.EventHandler(this.btnMin_MouseEnter);
            this.btnMin.MouseLeave += new System.EventHandler(this.btnMin_MouseLeave);
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            this.btnMax.MouseEnter += new System.EventHandler(this.btnMax_MouseEnter);
            this.btnMax.MouseLeave += new System.EventHandler(this.btnMax_MouseLeave);
            this.btnClose.MouseClick += new MouseEventHandler(this.btnClose_MouseClick);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnClose_MouseEnter);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.tpnLog.Click += new System.EventHandler(this.tpnLog_Click);
            this.tpnApplicationSetting.Click += new System.EventHandler(this.tpnApplicationSetting_Click);
            this.tpnNotice.Click += new System.EventHandler(this.tpnNotice_Click);
            this.tpnPortal.Click += new System.EventHandler(this.tpnPortal_Click);
            this.tpnFileUpload.Click += new System.EventHandler(this.tpnFileUpload_Click);

            this.btnFrDate.Click += new System.EventHandler(this.btnFrDate_Click);
            this.btnToDate.Click += new System.EventHandler(this.btnToDate_Click);
            this.cdrFrDate.DateSelected += new DateRangeEventHandler(this.cdrFrDate_DateSelected);
            this.cdrToDate.DateSelected += new DateRangeEventHandler(this.cdrToDate_DateSelected);
            this.btnLog.Click += new System.EventHandler(this.btnDi_Click);
            this.grdLog.CellMouseEnter += new DataGridViewCellEventHandler(this.grdLog_CellMouseEnter);
            this.grdLog.CellMouseLeave += new DataGridViewCellEventHandler(this.grdLog_CellMouseLeave);
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            this.btnBefore.Click += new System.EventHandler(this.btnBefore_Click);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            this.dtpFrDate.KeyDown += new KeyEventHandler(this.logKeyDown);
            this.dtpToDate.KeyDown += new KeyEventHandler(this.logKeyDown);
            this.cboLog.KeyDown += new KeyEventHandler(this.logKeyDown);
            this.txtMsg.KeyDown += new KeyEventHandler(this.logKeyDown);
            this.frstNum.KeyDown += new KeyEventHandler(this.logKeyDown);
            this.cbmRecordCountPerPage.KeyDown += new KeyEventHandler(this.logKeyDown);

            this.pnApplicationSetting.Paint += new PaintEventHandler(this.pnApplicationSetting_Paint);
            this.rbtOpe.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            this.rbtDev.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            this.rbtBrk.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            this.rbtIntegration.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            this.rbtIntegration.CheckedChanged += new System.EventHandler(this.rbtIntegration_CheckedChanged);
            this.cmbBrk.SelectedIndexChanged += new System.EventHandler(this.cmbBrk_SelectedIndexChanged);
            this.txtIpAddress.TextChanged += new System.EventHandler(this.txtIpAddress_TextBoxValueChange);
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextBoxValueChange);
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            this.btnAlm.Click += new System.EventHandler(this.btnAlm_Click);
            this.btnAlmConfig.Click += new System.EventHandler(this.btnAlmConfig_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.btnFrDateNotice.Click += new System.EventHandler(this.btnFrDateNotice_Click);
            this.btnToDateNotice.Click += new System.EventHandler(this.btnToDateNotice_Click);
            this.cdrFrDateNotice.DateSelected += new DateRangeEventHandler(this.cdrFrDateNotice_DateSelected);
            this.cdrToDateNotice.DateSelected += new DateRangeEventHandler(this.cdrToDateNotice_DateSelected);
            this.btnNotice.Click += new System.EventHandler(this.btnNotice_Click);
            this.grdNotice.CellClick += new DataGridViewCellEventHandler(this.grdNotice_CellClick);
            this.grdNotice.CellMouseEnter += new DataGridViewCellEventHandler(this.grdNotice_CellMouseEnter);
            this.grdNotice.CellMouseLeave += new DataGridViewCellEventHandler(this.grdNotice_CellMouseLeave);
            this.grdNotice.CellPainting += new DataGridViewCellPaintingEventHandler(this.grdNotice_CellPainting);
            this.btnFirstNotice.Click += new System.EventHandler(this.btnFirstNotice_Click);
            this.btnBeforeNotice.Click += new System.EventHandler(this.btnBeforeNotice_Click);
            this.btnNextNotice.Click += new System.EventHandler(this.btnNextNotice_Click);
            this.btnLastNotice.Click += new System.EventHandler(this.btnLastNotice_Click);
            this.dtpFrDateNotice.KeyDown += new KeyEventHandler(this.noticeKeyDown);
            this.dtpToDateNotice.KeyDown += new KeyEventHandler(this.noticeKeyDown);
            this.cboNotice.KeyDown += new KeyEventHandler(this.noticeKeyDown);
            this.frstNumNotice.KeyDown += new KeyEventHandler(this.noticeKeyDown);
            this.cbmRecordCountPerPageNotice.KeyDown += new KeyEventHandler(this.noticeKeyDown);
            this.btnSaveNotice.Click += new System.EventHandler(this.btnDeleteNotice_Click);

            this.tvList.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvList_NodeMouseDoubleClick);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnNodeUp.Click += new System.EventHandler(this.btnNodeUp_Click);
            this.btnNodeDown.Click += new System.EventHandler(this.btnNodeDown_Click);
            this.btnPortalViewConfig.Click += new System.EventHandler(this.btnPortalViewConfig_Click);

            this.btnFrDateFileUpload.Click += new System.EventHandler(this.btnFrDateFileUpload_Click);
            this.btnToDateFileUpload.Click += new System.EventHandler(this.btnToDateFileUpload_Click);
            this.cdrFrDateFileUpload.DateSelected += new DateRangeEventHandler(this.cdrFrDateFileUpload_DateSelected);
            this.cdrToDateFileUpload.DateSelected += new DateRangeEventHandler(this.cdrToDateFileUpload_DateSelected);
            this.btnFileUpload.Click += new System.EventHandler(this.btnFileUpload_Click);
            this.grdFileUpload.CellPainting += new DataGridViewCellPaintingEventHandler(this.grdFileUpload_CellPainting);
            this.btnFirstFileUpload.Click += new System.EventHandler(this.btnFirstFileUpload_Click);
            this.btnBeforeFileUpload.Click += new System.EventHandler(this.btnBeforeFileUpload_Click);
            this.btnNextFileUpload.Click += new System.EventHandler(this.btnNextFileUpload_Click);
            this.btnLastFileUpload.Click += new System.EventHandler(this.btnLastFileUpload_Click);
            this.btnOpenFileUpload.Click += new System.EventHandler(this.btnOpenFileUpload_Click);
            this.btnSaveFileUpload.Click += new System.EventHandler(this.btnDeleteFileUpload_Click);

            // 
            // MainForm
            // 
            this.pnTitle.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnMin, this.btnMax, this.btnClose });
            this.pnButton.Controls.AddRange(new System.Windows.Forms.Control[] { this.tpnLog, this.tpnApplicationSetting, this.tpnNotice, this.tpnPortal, this.tpnFileUpload });
            this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] { this.pnLogList, this.pnApplicationSetting, this.pnNoticeList, this.pnPortal, this.pnFileUpload });
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 580);
            this.Controls.Add(this.pnMain);
            this.Controls.Add(this.pnButton);
            this.Controls.Add(this.pnTitle);
            this.Font = fontRegular;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ELMETRO e-Form Agent";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Paint += new PaintEventHandler(this.MainForm_Paint);
        }

        private static DateTimeEdit NewDate(string name, int x)
        {
            return new DateTimeEdit { Location = new Point(x, 10), Size = new Size(100, 23), Mask = "0000-90-90", BackColor = Color.White, BorderColor = Color.FromArgb(145, 150, 153), WateMarkText = "", WaterMarkColor = Color.Silver, Name = name };
        }

        private static Button NewCalButton(string name, int x)
        {
            return new Button { Location = new Point(x, 12), Size = new Size(18, 18), FlatStyle = FlatStyle.Flat, Image = global::Elmetro.Di.Agent.Properties.Resources.btn_Cal_drop_N, Name = name };
        }

        private static Button NewBlueButton(string name, string text, int x, int y)
        {
            Button button = new Button { Location = new Point(x, y), Size = new Size(90, 30), Text = text, FlatStyle = FlatStyle.Flat, BackColor = Color.FromArgb(44, 93, 171), ForeColor = Color.White, Name = name };
            button.FlatAppearance.BorderSize = 0;
            return button;
        }

        private static Button NewPageButton(string name, string text, int x)
        {
            return new Button { Location = new Point(x, 474), Size = new Size(30, 23), Text = text, Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = name };
        }

        private static ComboBox NewPageSizeCombo(string name)
        {
            return new ComboBox { Location = new Point(510, 474), Size = new Size(120, 23), DropDownStyle = ComboBoxStyle.DropDownList, Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Name = name };
        }

        private static Label NewHeader(string name, string text, int x, int y)
        {
            return new Label { Location = new Point(x, y), Size = new Size(150, 22), Text = text, BackColor = Color.FromArgb(44, 93, 171), ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Name = name };
        }

        private static DataGridView NewGrid(string name, Point location, Size size)
        {
            return new DataGridView { Location = location, Size = size, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, RowHeadersVisible = false, BackgroundColor = Color.FromArgb(250, 250, 250), SelectionMode = DataGridViewSelectionMode.FullRowSelect, ColumnHeadersHeight = 36, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing, Name = name };
        }

        private static DataGridViewTextBoxColumn NewFileUploadColumn(string dataPropertyName, string headerText)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = dataPropertyName, HeaderText = headerText, Name = "FU_" + dataPropertyName, ReadOnly = true, Width = 100 };
        }

        #endregion
    }
}
