namespace Elmetro.Di.Agent.Forms
{
    partial class NoticeView
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoticeView));
            this.pnLogList = new System.Windows.Forms.Panel();
            this.cbmRecordCountPerPageNotice = new System.Windows.Forms.ComboBox();
            this.ofNotice = new System.Windows.Forms.Label();
            this.lastNumNotice = new System.Windows.Forms.TextBox();
            this.frstNumNotice = new System.Windows.Forms.TextBox();
            this.btnNextNotice = new System.Windows.Forms.Button();
            this.btnLastNotice = new System.Windows.Forms.Button();
            this.btnBeforeNotice = new System.Windows.Forms.Button();
            this.btnFirstNotice = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCountNotice = new System.Windows.Forms.Label();
            this.lblTotCountNotice = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cboNotice = new System.Windows.Forms.ComboBox();
            this.btnToDate = new System.Windows.Forms.Button();
            this.cdrToDate = new System.Windows.Forms.MonthCalendar();
            this.cdrFrDate = new System.Windows.Forms.MonthCalendar();
            this.btnFrDate = new System.Windows.Forms.Button();
            this.btnNotice = new System.Windows.Forms.Button();
            this.dtpFrDate = new Elmetro.Di.Agent.Forms.DateTimeEdit();
            this.dtpToDate = new Elmetro.Di.Agent.Forms.DateTimeEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.grdNotice = new System.Windows.Forms.DataGridView();
            this.READ_CHECK = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CRD_DT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GUBUN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ESS_PARA_DTL_TXT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REQ_DATA_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SHW_PARA_DTL_TXT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lbNotice = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnLogList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNotice)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnLogList
            // 
            this.pnLogList.Controls.Add(this.cbmRecordCountPerPageNotice);
            this.pnLogList.Controls.Add(this.ofNotice);
            this.pnLogList.Controls.Add(this.lastNumNotice);
            this.pnLogList.Controls.Add(this.frstNumNotice);
            this.pnLogList.Controls.Add(this.btnNextNotice);
            this.pnLogList.Controls.Add(this.btnLastNotice);
            this.pnLogList.Controls.Add(this.btnBeforeNotice);
            this.pnLogList.Controls.Add(this.btnFirstNotice);
            this.pnLogList.Controls.Add(this.btnClose);
            this.pnLogList.Controls.Add(this.lblCountNotice);
            this.pnLogList.Controls.Add(this.lblTotCountNotice);
            this.pnLogList.Controls.Add(this.label20);
            this.pnLogList.Controls.Add(this.cboNotice);
            this.pnLogList.Controls.Add(this.btnToDate);
            this.pnLogList.Controls.Add(this.cdrToDate);
            this.pnLogList.Controls.Add(this.cdrFrDate);
            this.pnLogList.Controls.Add(this.btnFrDate);
            this.pnLogList.Controls.Add(this.btnNotice);
            this.pnLogList.Controls.Add(this.dtpFrDate);
            this.pnLogList.Controls.Add(this.dtpToDate);
            this.pnLogList.Controls.Add(this.label3);
            this.pnLogList.Controls.Add(this.grdNotice);
            this.pnLogList.Location = new System.Drawing.Point(7, 34);
            this.pnLogList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnLogList.Name = "pnLogList";
            this.pnLogList.Size = new System.Drawing.Size(772, 478);
            this.pnLogList.TabIndex = 255;
            // 
            // cbmRecordCountPerPageNotice
            // 
            this.cbmRecordCountPerPageNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbmRecordCountPerPageNotice.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.cbmRecordCountPerPageNotice.FormattingEnabled = true;
            this.cbmRecordCountPerPageNotice.Items.AddRange(new object[] {
            "100개씩보기",
            "200개씩보기",
            "500개씩보기",
            "1000개씩보기"});
            this.cbmRecordCountPerPageNotice.Location = new System.Drawing.Point(465, 448);
            this.cbmRecordCountPerPageNotice.Name = "cbmRecordCountPerPageNotice";
            this.cbmRecordCountPerPageNotice.Size = new System.Drawing.Size(120, 23);
            this.cbmRecordCountPerPageNotice.TabIndex = 290;
            this.cbmRecordCountPerPageNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noticeKeyDown);
            // 
            // ofNotice
            // 
            this.ofNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ofNotice.AutoSize = true;
            this.ofNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.ofNotice.Location = new System.Drawing.Point(316, 453);
            this.ofNotice.Name = "ofNotice";
            this.ofNotice.Size = new System.Drawing.Size(15, 12);
            this.ofNotice.TabIndex = 289;
            this.ofNotice.Text = "of";
            // 
            // lastNumNotice
            // 
            this.lastNumNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lastNumNotice.Enabled = false;
            this.lastNumNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.lastNumNotice.Location = new System.Drawing.Point(339, 449);
            this.lastNumNotice.Name = "lastNumNotice";
            this.lastNumNotice.Size = new System.Drawing.Size(52, 21);
            this.lastNumNotice.TabIndex = 287;
            this.lastNumNotice.Text = "9999";
            this.lastNumNotice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lastNumNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noticeKeyDown);
            // 
            // frstNumNotice
            // 
            this.frstNumNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.frstNumNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.frstNumNotice.Location = new System.Drawing.Point(255, 449);
            this.frstNumNotice.Name = "frstNumNotice";
            this.frstNumNotice.Size = new System.Drawing.Size(52, 21);
            this.frstNumNotice.TabIndex = 288;
            this.frstNumNotice.Text = "1";
            this.frstNumNotice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.frstNumNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noticeKeyDown);
            // 
            // btnNextNotice
            // 
            this.btnNextNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.btnNextNotice.Location = new System.Drawing.Point(410, 449);
            this.btnNextNotice.Name = "btnNextNotice";
            this.btnNextNotice.Size = new System.Drawing.Size(19, 20);
            this.btnNextNotice.TabIndex = 286;
            this.btnNextNotice.Text = ">";
            this.btnNextNotice.UseVisualStyleBackColor = true;
            this.btnNextNotice.Click += new System.EventHandler(this.btnNextNotice_Click);
            // 
            // btnLastNotice
            // 
            this.btnLastNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLastNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.btnLastNotice.Location = new System.Drawing.Point(430, 449);
            this.btnLastNotice.Name = "btnLastNotice";
            this.btnLastNotice.Size = new System.Drawing.Size(29, 20);
            this.btnLastNotice.TabIndex = 285;
            this.btnLastNotice.Text = ">>";
            this.btnLastNotice.UseVisualStyleBackColor = true;
            this.btnLastNotice.Click += new System.EventHandler(this.btnLastNotice_Click);
            // 
            // btnBeforeNotice
            // 
            this.btnBeforeNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBeforeNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.btnBeforeNotice.Location = new System.Drawing.Point(218, 449);
            this.btnBeforeNotice.Name = "btnBeforeNotice";
            this.btnBeforeNotice.Size = new System.Drawing.Size(20, 20);
            this.btnBeforeNotice.TabIndex = 284;
            this.btnBeforeNotice.Text = "<";
            this.btnBeforeNotice.UseVisualStyleBackColor = true;
            this.btnBeforeNotice.Click += new System.EventHandler(this.btnBeforeNotice_Click);
            // 
            // btnFirstNotice
            // 
            this.btnFirstNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFirstNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.btnFirstNotice.Location = new System.Drawing.Point(188, 449);
            this.btnFirstNotice.Name = "btnFirstNotice";
            this.btnFirstNotice.Size = new System.Drawing.Size(30, 20);
            this.btnFirstNotice.TabIndex = 283;
            this.btnFirstNotice.Text = "<<";
            this.btnFirstNotice.UseVisualStyleBackColor = true;
            this.btnFirstNotice.Click += new System.EventHandler(this.btnFirstNotice_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(93)))), ((int)(((byte)(171)))));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(675, 443);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 282;
            this.btnClose.Text = "선택삭제";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnDeleteNotice_Click);
            // 
            // lblCountNotice
            // 
            this.lblCountNotice.AutoSize = true;
            this.lblCountNotice.Location = new System.Drawing.Point(699, 36);
            this.lblCountNotice.Name = "lblCountNotice";
            this.lblCountNotice.Size = new System.Drawing.Size(38, 12);
            this.lblCountNotice.TabIndex = 277;
            this.lblCountNotice.Text = "label1";
            // 
            // lblTotCountNotice
            // 
            this.lblTotCountNotice.AutoSize = true;
            this.lblTotCountNotice.Location = new System.Drawing.Point(639, 36);
            this.lblTotCountNotice.Name = "lblTotCountNotice";
            this.lblTotCountNotice.Size = new System.Drawing.Size(38, 12);
            this.lblTotCountNotice.TabIndex = 276;
            this.lblTotCountNotice.Text = "label1";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.label20.Location = new System.Drawing.Point(298, 33);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 17);
            this.label20.TabIndex = 242;
            this.label20.Text = "조회구분";
            // 
            // cboNotice
            // 
            this.cboNotice.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboNotice.FormattingEnabled = true;
            this.cboNotice.Items.AddRange(new object[] {
            "전체",
            "업무별 알림메시지",
            "공지사항"});
            this.cboNotice.Location = new System.Drawing.Point(373, 29);
            this.cboNotice.Name = "cboNotice";
            this.cboNotice.Size = new System.Drawing.Size(121, 23);
            this.cboNotice.TabIndex = 241;
            this.cboNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noticeKeyDown);
            // 
            // btnToDate
            // 
            this.btnToDate.BackColor = System.Drawing.Color.Transparent;
            this.btnToDate.FlatAppearance.BorderSize = 0;
            this.btnToDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToDate.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnToDate.ForeColor = System.Drawing.Color.White;
            this.btnToDate.Image = global::Elmetro.Di.Agent.Properties.Resources.btn_Cal_drop_N;
            this.btnToDate.Location = new System.Drawing.Point(242, 29);
            this.btnToDate.Margin = new System.Windows.Forms.Padding(0);
            this.btnToDate.Name = "btnToDate";
            this.btnToDate.Size = new System.Drawing.Size(18, 18);
            this.btnToDate.TabIndex = 240;
            this.btnToDate.Text = "button1";
            this.btnToDate.UseVisualStyleBackColor = false;
            this.btnToDate.Click += new System.EventHandler(this.btnToDate_Click);
            // 
            // cdrToDate
            // 
            this.cdrToDate.Location = new System.Drawing.Point(142, 54);
            this.cdrToDate.Name = "cdrToDate";
            this.cdrToDate.TabIndex = 239;
            this.cdrToDate.Visible = false;
            this.cdrToDate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.cdrToDate_DateSelected);
            // 
            // cdrFrDate
            // 
            this.cdrFrDate.Location = new System.Drawing.Point(2, 54);
            this.cdrFrDate.Name = "cdrFrDate";
            this.cdrFrDate.TabIndex = 238;
            this.cdrFrDate.Visible = false;
            this.cdrFrDate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.cdrFrDate_DateSelected);
            // 
            // btnFrDate
            // 
            this.btnFrDate.BackColor = System.Drawing.Color.Transparent;
            this.btnFrDate.FlatAppearance.BorderSize = 0;
            this.btnFrDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrDate.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFrDate.ForeColor = System.Drawing.Color.White;
            this.btnFrDate.Image = global::Elmetro.Di.Agent.Properties.Resources.btn_Cal_drop_N;
            this.btnFrDate.Location = new System.Drawing.Point(102, 30);
            this.btnFrDate.Margin = new System.Windows.Forms.Padding(0);
            this.btnFrDate.Name = "btnFrDate";
            this.btnFrDate.Size = new System.Drawing.Size(18, 18);
            this.btnFrDate.TabIndex = 239;
            this.btnFrDate.Text = "button1";
            this.btnFrDate.UseVisualStyleBackColor = false;
            this.btnFrDate.Click += new System.EventHandler(this.btnFrDate_Click);
            // 
            // btnNotice
            // 
            this.btnNotice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(93)))), ((int)(((byte)(171)))));
            this.btnNotice.FlatAppearance.BorderSize = 0;
            this.btnNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotice.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNotice.ForeColor = System.Drawing.Color.White;
            this.btnNotice.Location = new System.Drawing.Point(537, 25);
            this.btnNotice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNotice.Name = "btnNotice";
            this.btnNotice.Size = new System.Drawing.Size(90, 30);
            this.btnNotice.TabIndex = 9;
            this.btnNotice.Text = "조  회";
            this.btnNotice.UseVisualStyleBackColor = false;
            this.btnNotice.Click += new System.EventHandler(this.btnNotice_Click);
            // 
            // dtpFrDate
            // 
            this.dtpFrDate.BackColor = System.Drawing.Color.White;
            this.dtpFrDate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(150)))), ((int)(((byte)(153)))));
            this.dtpFrDate.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dtpFrDate.Location = new System.Drawing.Point(3, 25);
            this.dtpFrDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpFrDate.Mask = "0000-90-90";
            this.dtpFrDate.Name = "dtpFrDate";
            this.dtpFrDate.Size = new System.Drawing.Size(120, 30);
            this.dtpFrDate.TabIndex = 7;
            this.dtpFrDate.WateMarkText = "";
            this.dtpFrDate.WaterMarkColor = System.Drawing.Color.Silver;
            this.dtpFrDate.WaterMarkFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dtpFrDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noticeKeyDown);
            // 
            // dtpToDate
            // 
            this.dtpToDate.BackColor = System.Drawing.Color.White;
            this.dtpToDate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(150)))), ((int)(((byte)(153)))));
            this.dtpToDate.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dtpToDate.Location = new System.Drawing.Point(143, 25);
            this.dtpToDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpToDate.Mask = "0000-90-90";
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(120, 30);
            this.dtpToDate.TabIndex = 8;
            this.dtpToDate.WateMarkText = "";
            this.dtpToDate.WaterMarkColor = System.Drawing.Color.Silver;
            this.dtpToDate.WaterMarkFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(124, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 236;
            this.label3.Text = "~";
            // 
            // grdNotice
            // 
            this.grdNotice.AllowUserToAddRows = false;
            this.grdNotice.AllowUserToDeleteRows = false;
            this.grdNotice.AllowUserToResizeRows = false;
            this.grdNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdNotice.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.grdNotice.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.grdNotice.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdNotice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdNotice.ColumnHeadersHeight = 36;
            this.grdNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.READ_CHECK,
            this.CRD_DT,
            this.GUBUN,
            this.ESS_PARA_DTL_TXT,
            this.REQ_DATA_NO,
            this.SHW_PARA_DTL_TXT});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(240)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdNotice.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdNotice.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.grdNotice.GridColor = System.Drawing.SystemColors.ButtonShadow;
            this.grdNotice.Location = new System.Drawing.Point(2, 59);
            this.grdNotice.Margin = new System.Windows.Forms.Padding(0);
            this.grdNotice.Name = "grdNotice";
            this.grdNotice.RowHeadersVisible = false;
            this.grdNotice.RowTemplate.Height = 23;
            this.grdNotice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdNotice.ShowCellErrors = false;
            this.grdNotice.ShowCellToolTips = false;
            this.grdNotice.ShowEditingIcon = false;
            this.grdNotice.ShowRowErrors = false;
            this.grdNotice.Size = new System.Drawing.Size(767, 380);
            this.grdNotice.TabIndex = 257;
            this.grdNotice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdNotice_CellClick);
            this.grdNotice.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdNotice_CellDoubleClick);
            this.grdNotice.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdNotice_CellMouseEnter);
            this.grdNotice.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdNotice_CellMouseLeave);
            this.grdNotice.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdNotice_CellPainting);
            // 
            // READ_CHECK
            // 
            this.READ_CHECK.DataPropertyName = "READ_CHECK";
            this.READ_CHECK.HeaderText = "확인";
            this.READ_CHECK.Name = "READ_CHECK";
            this.READ_CHECK.Width = 40;
            // 
            // CRD_DT
            // 
            this.CRD_DT.DataPropertyName = "CRD_DT";
            this.CRD_DT.HeaderText = "일자";
            this.CRD_DT.Name = "CRD_DT";
            this.CRD_DT.ReadOnly = true;
            this.CRD_DT.Width = 80;
            // 
            // GUBUN
            // 
            this.GUBUN.DataPropertyName = "GUBUN";
            this.GUBUN.HeaderText = "구분";
            this.GUBUN.Name = "GUBUN";
            this.GUBUN.ReadOnly = true;
            this.GUBUN.Width = 120;
            // 
            // ESS_PARA_DTL_TXT
            // 
            this.ESS_PARA_DTL_TXT.DataPropertyName = "ESS_PARA_DTL_TXT";
            this.ESS_PARA_DTL_TXT.HeaderText = "제목";
            this.ESS_PARA_DTL_TXT.Name = "ESS_PARA_DTL_TXT";
            this.ESS_PARA_DTL_TXT.ReadOnly = true;
            this.ESS_PARA_DTL_TXT.Width = 160;
            // 
            // REQ_DATA_NO
            // 
            this.REQ_DATA_NO.DataPropertyName = "REQ_DATA_NO";
            this.REQ_DATA_NO.HeaderText = "REQ_DATA_NO";
            this.REQ_DATA_NO.Name = "REQ_DATA_NO";
            this.REQ_DATA_NO.ReadOnly = true;
            this.REQ_DATA_NO.Visible = false;
            this.REQ_DATA_NO.Width = 160;
            // 
            // SHW_PARA_DTL_TXT
            // 
            this.SHW_PARA_DTL_TXT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SHW_PARA_DTL_TXT.DataPropertyName = "SHW_PARA_DTL_TXT";
            this.SHW_PARA_DTL_TXT.HeaderText = "메시지";
            this.SHW_PARA_DTL_TXT.Name = "SHW_PARA_DTL_TXT";
            this.SHW_PARA_DTL_TXT.ReadOnly = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.Controls.Add(this.lbNotice, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(781, 30);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // lbNotice
            // 
            this.lbNotice.AutoSize = true;
            this.lbNotice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbNotice.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.lbNotice.ForeColor = System.Drawing.Color.White;
            this.lbNotice.Location = new System.Drawing.Point(3, 0);
            this.lbNotice.Name = "lbNotice";
            this.lbNotice.Size = new System.Drawing.Size(180, 30);
            this.lbNotice.TabIndex = 3;
            this.lbNotice.Text = "알림메세지 && 공지사항";
            this.lbNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(67)))), ((int)(((byte)(122)))));
            this.panel3.Controls.Add(this.tableLayoutPanel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(781, 30);
            this.panel3.TabIndex = 257;
            // 
            // NoticeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(781, 513);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnLogList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NoticeView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NoticeView";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.LogView_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noticeKeyDown);
            this.pnLogList.ResumeLayout(false);
            this.pnLogList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNotice)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnLogList;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cboNotice;
        private System.Windows.Forms.Button btnToDate;
        private System.Windows.Forms.MonthCalendar cdrToDate;
        private System.Windows.Forms.MonthCalendar cdrFrDate;
        private System.Windows.Forms.Button btnFrDate;
        private System.Windows.Forms.Button btnNotice;
        private DateTimeEdit dtpFrDate;
        private DateTimeEdit dtpToDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView grdNotice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label lbNotice;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblCountNotice;
        private System.Windows.Forms.Label lblTotCountNotice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn READ_CHECK;
        private System.Windows.Forms.DataGridViewTextBoxColumn CRD_DT;
        private System.Windows.Forms.DataGridViewTextBoxColumn GUBUN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ESS_PARA_DTL_TXT;
        private System.Windows.Forms.DataGridViewTextBoxColumn REQ_DATA_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn SHW_PARA_DTL_TXT;
        private System.Windows.Forms.ComboBox cbmRecordCountPerPageNotice;
        private System.Windows.Forms.Label ofNotice;
        private System.Windows.Forms.TextBox lastNumNotice;
        private System.Windows.Forms.TextBox frstNumNotice;
        private System.Windows.Forms.Button btnNextNotice;
        private System.Windows.Forms.Button btnLastNotice;
        private System.Windows.Forms.Button btnBeforeNotice;
        private System.Windows.Forms.Button btnFirstNotice;
        private System.Windows.Forms.Button btnClose;
    }
}
