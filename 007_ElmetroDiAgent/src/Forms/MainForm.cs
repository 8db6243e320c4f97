/*
 * Holds the agent's main settings window: a borderless form whose five title panels (log,
 * application settings, notice, portal, file upload) are switched by SetTab, which also loads each
 * panel's data. Every setting lives in the appSettings section of the application config. Reads go
 * through ConfigurationManager. Writes edit the config XML on disk and then refresh the section,
 * so the next read returns the new value. On load, Init builds the grids and calls ConfigLoad to
 * fill the controls, and MainForm_Load then removes the window caption and fills the broker
 * address boxes. ConfigSave checks the chosen connection mode, writes keys one file save at a
 * time, and adds or removes a machine-wide startup entry.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Collections.Concurrent;
using System.IO.Compression;
using System.IO.Ports;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics.Eventing.Reader;
using Elmetro.Di.Api.Util;
using Elmetro.Token.Service;
using Elmetro.Di.Api.Contract;
using Elmetro.Di.Agent.Util;
using Elmetro.Di.Api;
using Elmetro.Di.Agent.Control;
using Newtonsoft.Json;
using System.Xml;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Windows.Forms.VisualStyles;
using System.Data.SQLite;
using System.Data;

namespace Elmetro.Di.Agent.Forms
{
    [Guid("D30B4BA6-754B-48F4-B6C5-08211A84AE89")]
    public partial class MainForm : CommonForm
    {
        #region DllImport
        /// <summary>
        /// Native call that writes into the supplied StringBuilder, so the caller must give it
        /// enough capacity before the call; the int result is passed back unchanged.
        /// </summary>
        [DllImport("KAccessCSAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int fnGetToken(StringBuilder getToken);
        [DllImport("KAccessCSAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int fnLogOut();
        
        /// <summary>
        /// Cdecl entry point returning a raw native pointer; the managed side receives only the
        /// address and does not own or free anything through this declaration.
        /// </summary>
        [DllImport("AxELMETRO_C_Module.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr C_InitPwd();

        /// <summary>
        /// Win32 style accessors, used by MainForm_Load with GWL_STYLE to change the frame of the
        /// already created window handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int Offset);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int Offset, int newLong);

        /// <summary>
        /// SendMessage and ReleaseCapture, used together with WM_NCLBUTTONDOWN and HT_CAPTION, are
        /// the standard Win32 way to make a mouse press on a client area act as a press on the
        /// title bar so the captionless window can still be dragged.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        #region 변수 선언
        private DataTable dtSelectMenu;
        private DataTable dtMymenu;

        MessageUtil messageUtil = new MessageUtil();
        private int _timeout = 60000;
        /// <summary>
        /// Index passed to GetWindowLong/SetWindowLong to select the window style word.
        /// </summary>
        private const int GWL_STYLE = -16;
        /// <summary>
        /// Non-client left-button-down message and the caption hit-test code; sent after
        /// ReleaseCapture, they start a system move of the window.
        /// </summary>
        public readonly int WM_NCLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x0002;

        /// <summary>
        /// Path of the JSON file beside the executable, built once when the form instance is
        /// created.
        /// </summary>
        string path = Application.StartupPath + "\\Mymenu.json";

        private string _configFileName = "ElmetroAgentUpdate.exe.config";
        private string _currentPath = Common.GetCurrentPath();

        private LogView _logView;

        /// <summary>
        /// Created through GetSafeUninitializedObject, so no LogUtil constructor runs and all of
        /// its fields start at their default values.
        /// </summary>
        private static LogUtil _logUtil = System.Runtime.Serialization.FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;
        private static readonly string logger = "Agent SystemTray";
        /// <summary>
        /// SQLite connection string pointing at the db file in the "data" folder under the startup
        /// directory; it is static, so every MainForm shares it.
        /// </summary>
        private static string strConn = "Data Source=" + System.IO.Path.Combine(Application.StartupPath, "data") + "\\fhira.db";
        /// <summary>
        /// Connection string for the file-upload list database, using the path from
        /// Common.GetCurrentPath rather than Application.StartupPath.
        /// </summary>
        private FileUpListUtil _fulUtil = new FileUpListUtil("Data Source=" + Common.GetCurrentPath() + "\\data\\fileup_elmetro.db; Version = 3;");

        /// <summary>
        /// Frame bits cleared from the window style in MainForm_Load. Together they make up the
        /// standard caption bits, so clearing both and restoring only WS_BORDER leaves a thin
        /// border with no title bar.
        /// </summary>
        private enum WindowStyle
        {
            WS_BORDER = 0x00800000,
            WS_DLGFRAME = 0x00400000
        }

        #region Agent Config 서버 연결
        private WebClient client;
        private string savedFilePath;
        #endregion

        #region 연계방법 변수 선언
        /// <summary>
        /// Broker addresses cached by MainForm_Load from appSettings. ConfigSave validates and
        /// writes these fields, not the text boxes, so they must already hold the user's edits when
        /// saving. Each broker has its own key pair: DocServer, Server and ChunaServer.
        /// </summary>
        private string diBrkip = string.Empty;
        private string diBrkport = string.Empty;
        private string efBrkip = string.Empty;
        private string efBrkPort = string.Empty;
        private string chunaBrkip = string.Empty;
        private string chunaBrkPort = string.Empty;
        /// <summary>
        /// Copy of the Integration.Brk.Yn setting ("Y" marks integration mode), read in
        /// MainForm_Load.
        /// </summary>
        private string IntegrationYn = string.Empty;
        #endregion
        #endregion

        #region 컨트롤 선언
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnMain;
        private TitlePanel tpnLog;
        private TitlePanel tpnApplicationSetting;
        private System.Windows.Forms.Panel pnTitle;
        private System.Windows.Forms.PictureBox btnMin;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.PictureBox btnMax;
        private System.Windows.Forms.Panel pnButton;
        private System.Windows.Forms.Panel pnApplicationSetting;
        private TextBox txtYadmId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnLogList;
        private System.Windows.Forms.Button btnToDate;
        private System.Windows.Forms.MonthCalendar cdrToDate;
        private System.Windows.Forms.MonthCalendar cdrFrDate;
        private System.Windows.Forms.Button btnFrDate;
        private System.Windows.Forms.DataGridView grdLog;
        private System.Windows.Forms.Button btnLog;
        private DateTimeEdit dtpFrDate;
        private DateTimeEdit dtpToDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cboLog;
        private TitlePanel tpnNotice;
        private System.Windows.Forms.Panel pnNoticeList;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboNotice;
        private System.Windows.Forms.Button btnToDateNotice;
        private System.Windows.Forms.MonthCalendar cdrToDateNotice;
        private System.Windows.Forms.MonthCalendar cdrFrDateNotice;
        private System.Windows.Forms.Button btnFrDateNotice;
        private System.Windows.Forms.Button btnNotice;
        private DateTimeEdit dtpFrDateNotice;
        private DateTimeEdit dtpToDateNotice;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkReStart;
        private System.Windows.Forms.CheckBox chkErrPopUp;
        private System.Windows.Forms.CheckBox chkNotice;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbtBrk;
        private System.Windows.Forms.RadioButton rbtDev;
        private System.Windows.Forms.RadioButton rbtOpe;
        private System.Windows.Forms.TextBox txtYkihoNo;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbBrk;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label13;
        private TextBox txtPort;
        private TextBox txtIpAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView grdNotice;
        private System.Windows.Forms.Button btnSaveNotice;
        private System.Windows.Forms.CheckBox chkStartToken;
        private System.Windows.Forms.Label of;
        private System.Windows.Forms.TextBox lastNum;
        private System.Windows.Forms.TextBox frstNum;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnBefore;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.ComboBox cbmRecordCountPerPage;
        private System.Windows.Forms.Label lblTotCount;
        private System.Windows.Forms.Label lblCountNotice;
        private System.Windows.Forms.Label lblTotCountNotice;
        private System.Windows.Forms.ComboBox cbmRecordCountPerPageNotice;
        private System.Windows.Forms.Label ofNotice;
        private System.Windows.Forms.TextBox lastNumNotice;
        private System.Windows.Forms.TextBox frstNumNotice;
        private System.Windows.Forms.Button btnNextNotice;
        private System.Windows.Forms.Button btnLastNotice;
        private System.Windows.Forms.Button btnBeforeNotice;
        private System.Windows.Forms.Button btnFirstNotice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn READ_CHECK;
        private System.Windows.Forms.DataGridViewTextBoxColumn CRD_DT;
        private System.Windows.Forms.DataGridViewTextBoxColumn GUBUN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ESS_PARA_DTL_TXT;
        private System.Windows.Forms.DataGridViewTextBoxColumn REQ_DATA_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn SHW_PARA_DTL_TXT;
        private TitlePanel tpnPortal;
        private TitlePanel tpnFileUpload;
        private System.Windows.Forms.Panel pnFileUpload;
        private System.Windows.Forms.Label lblCountFileUpload;
        private System.Windows.Forms.Button btnSaveFileUpload;
        private System.Windows.Forms.Label lblTotCountFileUpload;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbmRecordCountPerPageFileUpload;
        private System.Windows.Forms.ComboBox cboFileUpload;
        private System.Windows.Forms.Label ofFileUpload;
        private System.Windows.Forms.Button btnToDateFileUpload;
        private System.Windows.Forms.TextBox lastNumFileUpload;
        private System.Windows.Forms.MonthCalendar cdrToDateFileUpload;
        private System.Windows.Forms.TextBox frstNumFileUpload;
        private System.Windows.Forms.Button btnNextFileUpload;
        private System.Windows.Forms.MonthCalendar cdrFrDateFileUpload;
        private System.Windows.Forms.Button btnLastFileUpload;
        private System.Windows.Forms.Button btnFrDateFileUpload;
        private System.Windows.Forms.Button btnBeforeFileUpload;
        private System.Windows.Forms.Button btnFileUpload;
        private System.Windows.Forms.Button btnFirstFileUpload;
        private DateTimeEdit dtpFrDateFileUpload;
        private DateTimeEdit dtpToDateFileUpload;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView grdFileUpload;
        private System.Windows.Forms.Button btnOpenFileUpload;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FU_CHK;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_CRD_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_STAT_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_BIZ_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_REQ_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_REQ_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_RLY_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_IMG_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_TRY_CNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_CRD_DT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_GRP_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_STAT_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_YKIHO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_REQ_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_SZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_PATH;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_CASH;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_SET_CNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_IMG_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_BIZ_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_SVR;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_TOKEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_DOC_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_DOC_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_IMG_TXT;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.CheckBox chkSsoNoUse;
        private System.Windows.Forms.Button btnAlmConfig;
        private System.Windows.Forms.Button btnAlm;
        private System.Windows.Forms.Panel pnPortal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnPortalViewConfig;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TreeView tvMyMenu;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnNodeDown;
        private System.Windows.Forms.Button btnNodeUp;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TreeView tvList;
        private System.Windows.Forms.RadioButton rbtIntegration;
        private TextBox txtMsg;
        #endregion

        #region 화면 초기화

        /// <summary>
        /// InitializeComponent must run first so the controls exist; the message table is then
        /// loaded through messageUtil for later lookups.
        /// </summary>
        public MainForm(Common common)
            : base(common)
        {
            InitializeComponent();
            messageUtil.GetStdVldData();
        }

        public MainForm()
        {
        }

        /// <summary>
        /// Maps 0 to log, 1 to application settings, 2 to notice, 3 to portal and 4 to file upload;
        /// any other index changes nothing. Each branch checks its title panel, raises its state
        /// change, applies the group check so sibling panels update, shows the matching panel and
        /// then loads that panel's data.
        /// </summary>
        public void SetTab(int tabIndex)
        {
            if (tabIndex == 0)
            {
                tpnLog.IsChecked = true;
                tpnLog.ChechStateChanged();
                tpnLog.TitleGroupCheck();
                pnLogListView();
                LogSearch();
            }
            else if (tabIndex == 1)
            {
                // Shows the logout caption only while the token login flag reports an active
                // session; otherwise the button keeps its designer text.
                if (PublicTokenService._TokenLoginStatus)
                {
                    btnLogin.Text = "인증서로그아웃";
                }

                // The comparison is upper-cased, so "n" also hides the button. The key must be
                // present, because ToUpper is called on the raw setting.
                if (ConfigurationManager.AppSettings["Server.UseToken"].ToUpper().Equals("N"))
                {
                    btnLogin.Visible = false;
                }
                
                tpnApplicationSetting.IsChecked = true;
                tpnApplicationSetting.ChechStateChanged();
                tpnApplicationSetting.TitleGroupCheck();
                pnApplicationSeettionView();
            }
            else if (tabIndex == 2)
            {
                tpnNotice.IsChecked = true;
                tpnNotice.ChechStateChanged();
                tpnNotice.TitleGroupCheck();
                pnNoticeView();
                NoticeSearch();
            }
            else if (tabIndex == 3)
            {
                tpnPortal.IsChecked = true;
                tpnPortal.ChechStateChanged();
                tpnPortal.TitleGroupCheck();
                pnPortalView();
                PortalTreeView();
            }
            else if (tabIndex == 4)
            {
                tpnFileUpload.IsChecked = true;
                tpnFileUpload.ChechStateChanged();
                tpnFileUpload.TitleGroupCheck();
                pnFileUploadView();
                FileUploadSearch();
            }
        }

        /// <summary>
        /// Init runs before the style change so the controls and configured values are ready when
        /// the window first appears.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {

            Init();
            // Reads the current style, clears both frame bits, then adds WS_BORDER back. For
            // example, a window with the full caption bits ends up with only 0x00800000 of the
            // pair set.
            WindowStyle windowStyle = (WindowStyle)GetWindowLong(this.Handle, GWL_STYLE);

            windowStyle &= ~(WindowStyle.WS_BORDER | WindowStyle.WS_DLGFRAME);

            windowStyle |= WindowStyle.WS_BORDER;

            SetWindowLong(this.Handle, GWL_STYLE, (int)windowStyle);
            // Changing the width makes the window resize, which redraws its frame under the new
            // style.
            Width += 1;

            // Exact, case-sensitive match: only "Y" checks the box, and a missing key leaves it as
            // the designer set it.
            if(ConfigurationManager.AppSettings["Notice.Rcv"] == "Y")
            {
                chkNotice.Checked = true;
            }

            if (ConfigurationManager.AppSettings["SsoNoUse.Yn"] == "Y")
            {
                chkSsoNoUse.Checked = true;
            }

            #region 연계 방법에 따른 셋팅
            // Caches all three broker IP/port pairs and the integration flag.
            // GetValueBySectionNameAndKey returns "" for missing keys, so the IsNullOrEmpty tests
            // below treat an absent key and an empty value alike.
            efBrkip = GetValueBySectionNameAndKey("appSettings", "DocServer.Brk.IPAddress");
            efBrkPort = GetValueBySectionNameAndKey("appSettings", "DocServer.Brk.Port");
            diBrkip = GetValueBySectionNameAndKey("appSettings", "Server.Brk.IPAddress");
            diBrkport = GetValueBySectionNameAndKey("appSettings", "Server.Brk.Port");
            chunaBrkip = GetValueBySectionNameAndKey("appSettings", "ChunaServer.Brk.IPAddress");
            chunaBrkPort = GetValueBySectionNameAndKey("appSettings", "ChunaServer.Brk.Port");

            IntegrationYn = GetValueBySectionNameAndKey("appSettings", "Integration.Brk.Yn");
            
            // Priority is DocServer, then Server, then ChunaServer, matching the combo indexes 0,
            // 1 and 2. This runs whatever Server.Type is, so the boxes are filled even when Ope or
            // Dev is selected. When no IP is set, the boxes keep what ConfigLoad left in them.
            if (!string.IsNullOrEmpty(efBrkip))
            {
                cmbBrk.SelectedIndex = 0;
                txtIpAddress.Text = efBrkip;
                txtPort.Text = efBrkPort;
            }
            else if (!string.IsNullOrEmpty(diBrkip))
            {
                cmbBrk.SelectedIndex = 1;
                txtIpAddress.Text = diBrkip;
                txtPort.Text = diBrkport;
            }

            else if (!string.IsNullOrEmpty(chunaBrkip))
            {
                cmbBrk.SelectedIndex = 2;
                txtIpAddress.Text = chunaBrkip;
                txtPort.Text = chunaBrkPort;
            }
            //Portal
            PortalMenu();
            #endregion
        }

        /// <summary>
        /// Order matters: the grids are set up before PaintLogGrid styles the log grid. ConfigLoad
        /// fills the settings controls before MainForm_Load reads the broker keys again.
        /// </summary>
        private void Init()
        {
            pnLogListView();
            SetInitialize();
            SetInitializeNotice();
            SetInitializeFileUpload();

            tpnLog.IsChecked = true;
            tpnLog.ChechStateChanged();
            tpnLog.TitleGroupCheck();

            // Double buffering on the two grids cuts flicker while they repaint.
            grdLog.SetDoubleBuffered(true);
            grdNotice.SetDoubleBuffered(true);

            PaintLogGrid();
            ConfigLoad();

            // Date boxes take text in yyyyMMdd form. The notice and file-upload ranges run from
            // one month before today to today; for example, today 20240315 gives 20240215 to
            // 20240315.
            dtpFrDate.Text = System.DateTime.Today.ToString("yyyyMMdd");
            dtpToDate.Text = System.DateTime.Today.ToString("yyyyMMdd");
            dtpFrDateNotice.Text = dtpFrDate.Text = System.DateTime.Today.AddMonths(-1).ToString("yyyyMMdd");
            dtpToDateNotice.Text = System.DateTime.Today.ToString("yyyyMMdd");

            // Index 0 selects each filter combo's first entry, so the lists must already hold
            // items from the designer.
            cboLog.SelectedIndex = 0;
            cboNotice.SelectedIndex = 0;

            dtpFrDateFileUpload.Text = dtpFrDate.Text = System.DateTime.Today.AddMonths(-1).ToString("yyyyMMdd");
            dtpToDateFileUpload.Text = System.DateTime.Today.ToString("yyyyMMdd");

            cboFileUpload.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns "" rather than null when the section is missing, is not a name/value section, or
        /// lacks the key. Callers can therefore call Equals or compare strings directly on the
        /// result.
        /// </summary>
        private string GetValueBySectionNameAndKey(string sectionName, string key)
        {
            string resultString = string.Empty;
            // 설정 관리자에서 sectionName로 설정을 가져옵니다.
            NameValueCollection app = ConfigurationManager.GetSection(sectionName) as NameValueCollection;

            if (app != null)
            {
                var appKey = app[key];

                if (appKey != null)
                {
                    resultString = appKey.ToString();
                }
            }
            return resultString;
        }

        /// <summary>
        /// Rewrites one appSettings entry on disk. It loads the running application's config file,
        /// finds &lt;add key='key'&gt; under the section by XPath, and either overwrites its value
        /// attribute or appends a new add element. If the section element itself is absent, nothing
        /// is appended, but the file is still saved. RefreshSection drops the cached section, so
        /// the returned value is re-read from the saved file. For example, setting Server.Type to
        /// "Brk" with no existing entry appends &lt;add key="Server.Type" value="Brk"/&gt;. Each
        /// call is a full load and save of the file.
        /// </summary>
        internal string SetValueBySectionNameAndKey(string sectionName, string key, string value)
        {
            // 설정 파일을 관리하는 API를 사용하기 위한 객체 생성
            System.Xml.XmlDocument configDoc = new System.Xml.XmlDocument();

            // 설정 파일 불러오기
            configDoc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            // 설정 노드 찾기
            System.Xml.XmlNode node = configDoc.SelectSingleNode(String.Format("//{0}/add[@key='{1}']", sectionName, key));

            // 노드가 있을 경우 오버라이드 처리
            if (node != null)
            {
                node.Attributes["value"].Value = value;
            }
            else
            {
                XmlElement newElement = configDoc.CreateElement("add");
                newElement.SetAttribute("key", key);
                newElement.SetAttribute("value", value);
                XmlNode appSettingsNode = configDoc.SelectSingleNode("//" + sectionName);

                if (appSettingsNode != null)
                {
                    appSettingsNode.AppendChild(newElement);
                }
            }

            // 설정 파일 저장
            configDoc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            // 설정 섹션을 갱신하여 적용
            ConfigurationManager.RefreshSection(sectionName);

            return GetValueBySectionNameAndKey(sectionName, key);
        }

        /// <summary>
        /// Same lookup as GetValueBySectionNameAndKey: "" when the section or key is missing,
        /// otherwise the stored string.
        /// </summary>
        private string GetValueBySectionNameAndKeyUpdate(string sectionName, string key)
        {
            string resultString = string.Empty;
            // 설정 관리자에서 sectionName로 설정을 가져옵니다.
            NameValueCollection app = ConfigurationManager.GetSection(sectionName) as NameValueCollection;

            if (app != null)
            {
                var appKey = app[key];

                if (appKey != null)
                {
                    resultString = appKey.ToString();
                }
            }
            return resultString;
        }

        /// <summary>
        /// Server.Type must be exactly "Ope", "Dev" or "Brk"; any other value, or a missing key,
        /// leaves all three radio buttons as the designer set them.
        /// </summary>
        private void ConfigLoad()
        { 
            var serverType = GetValueBySectionNameAndKey("appSettings", "Server.Type");
            if (serverType.Equals("Ope"))
            {
                rbtOpe.Checked = true;
            }
            else if (serverType.Equals("Dev"))
            {
                rbtDev.Checked = true;
            }
            else if (serverType.Equals("Brk"))
            {
                rbtBrk.Checked = true;
                // The first broker whose IP is set fills the boxes under its label (cmbBrk.Text);
                // MainForm_Load then makes the same choice by SelectedIndex.
                if (!string.IsNullOrEmpty(GetValueBySectionNameAndKey("appSettings", "DocServer.Brk.IPAddress")))
                {
                    cmbBrk.Text = "심사평가정보";
                    txtIpAddress.Text = GetValueBySectionNameAndKey("appSettings", "DocServer.Brk.IPAddress");
                    txtPort.Text = GetValueBySectionNameAndKey("appSettings", "DocServer.Brk.Port");
                }

                else if (!string.IsNullOrEmpty(GetValueBySectionNameAndKey("appSettings", "Server.Brk.IPAddress")))
                {
                    cmbBrk.Text = "진료의뢰회송";
                    txtIpAddress.Text = GetValueBySectionNameAndKey("appSettings", "Server.Brk.IPAddress");
                    txtPort.Text = GetValueBySectionNameAndKey("appSettings", "Server.Brk.Port");
                }

                else if (!string.IsNullOrEmpty(GetValueBySectionNameAndKey("appSettings", "ChunaServer.Brk.IPAddress")))
                {
                    cmbBrk.Text = "추나요법";
                    txtIpAddress.Text = GetValueBySectionNameAndKey("appSettings", "ChunaServer.Brk.IPAddress");
                    txtPort.Text = GetValueBySectionNameAndKey("appSettings", "ChunaServer.Brk.Port");
                }

                // Integration mode is saved with Server.Type "Brk", so it is recognised only
                // inside this branch, by its own flag.
                if (GetValueBySectionNameAndKey("appSettings", "Integration.Brk.Yn") == "Y")
                {
                    rbtIntegration.Checked = true;
                }

            }

            // The stored Ykiho value is encrypted, and only the decrypted text is shown.
            // ConfigSave compares against this same decryption to detect a change.
            txtYkihoNo.Text = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));
            
            // Both flags are stored as "Y" or "N" by ConfigSave, and only "Y" checks the boxes
            // here.
            if (GetValueBySectionNameAndKey("appSettings", "Doc.ErrPopup") == "Y")
            {
                chkErrPopUp.Checked = true;
            }

            if (GetValueBySectionNameAndKey("appSettings", "Doc.ReStartValue") == "Y")
            {
                chkReStart.Checked = true;
            }

        }

        /// <summary>
        /// Returns true only when every step finishes. Each SetValueBySectionNameAndKey call saves
        /// the file at once, so an early return keeps all earlier writes. For example, a refused
        /// Ykiho change returns false after Server.Type, Notice.Rcv and SsoNoUse.Yn have already
        /// been saved. Any exception, including a registry write without sufficient rights, is
        /// caught, shown in a message box and turned into false.
        /// </summary>
        private bool ConfigSave()
        {
            string envDir = string.Empty;
            string ekmcYn = string.Empty;
            var result = false;

            try
            {
                // Ope and Dev both turn on secure transport and token use, differing only in
                // Server.Type. The broker keys are left untouched.
                if (rbtOpe.Checked)
                {
                    SetValueBySectionNameAndKey("appSettings", "Server.Type", "Ope");
                    SetValueBySectionNameAndKey("appSettings", "Server.Secure", "Y");
                    SetValueBySectionNameAndKey("appSettings", "Server.UseToken", "Y");
                }
                else if (rbtDev.Checked)
                {
                    SetValueBySectionNameAndKey("appSettings", "Server.Type", "Dev");
                    SetValueBySectionNameAndKey("appSettings", "Server.Secure", "Y");
                    SetValueBySectionNameAndKey("appSettings", "Server.UseToken", "Y");
                }
                else if (rbtBrk.Checked)
                {

                    // Broker mode needs at least one IP. Each IP that is set needs a port, and
                    // because of the else-if chain only the first missing port is reported.
                    if (string.IsNullOrEmpty(diBrkip) && string.IsNullOrEmpty(efBrkip) && string.IsNullOrEmpty(chunaBrkip))
                    {
                        MessageBox.Show("IP에 값을 입력해 주세요.", "ELMETRO e-Form Agent");
                        return false;
                    }

                    if (!string.IsNullOrEmpty(diBrkip) && string.IsNullOrEmpty(diBrkport))
                    {
                        MessageBox.Show("진료의뢰회송 PORT에 값을 입력해 주세요.", "ELMETRO e-Form Agent");
                        return false;
                    } else if (!string.IsNullOrEmpty(efBrkip) && string.IsNullOrEmpty(efBrkPort))
                    {
                        MessageBox.Show("심사평가정보 PORT에 값을 입력해 주세요.", "ELMETRO e-Form Agent");
                        return false;
                    }
                    else if (!string.IsNullOrEmpty(chunaBrkip) && string.IsNullOrEmpty(chunaBrkPort))
                    {
                        MessageBox.Show("추나요법 PORT에 값을 입력해 주세요.", "ELMETRO e-Form Agent");
                        return false;
                    }

                    // A port is accepted when int.TryParse succeeds: "8080" passes, "80a" fails
                    // and shows the message for that broker.
                    if (!string.IsNullOrEmpty(diBrkport))
                    {
                        if (!int.TryParse(diBrkport, out int port))
                        {
                            MessageBox.Show("진료의뢰회송 PORT는 숫자만 입력가능합니다.", "ELMETRO e-Form Agent");
                            return false;
                        }
                    }

                    if (!string.IsNullOrEmpty(efBrkPort))
                    {
                        if (!int.TryParse(efBrkPort, out int port))
                        {
                            MessageBox.Show("심사평가정보 PORT는 숫자만 입력가능합니다.", "ELMETRO e-Form Agent");
                            return false;                        
                        }
                    }

                    if (!string.IsNullOrEmpty(chunaBrkPort))
                    {
                        if (!int.TryParse(chunaBrkPort, out int port))
                        {
                            MessageBox.Show("추나요법 PORT는 숫자만 입력가능합니다.", "ELMETRO e-Form Agent");
                            return false;
                        }
                    }

                    // Broker mode writes all six broker keys as cached, including empty ones, so
                    // clearing a field in the cache clears its key. It also turns off secure
                    // transport and the integration flag while keeping token use on.
                    SetValueBySectionNameAndKey("appSettings", "Server.Type", "Brk");
                    SetValueBySectionNameAndKey("appSettings", "Server.Secure", "N");
                    SetValueBySectionNameAndKey("appSettings", "Server.UseToken", "Y");
                    SetValueBySectionNameAndKey("appSettings", "Integration.Brk.Yn", "N");
                    SetValueBySectionNameAndKey("appSettings", "Server.Brk.IPAddress", diBrkip);
                    SetValueBySectionNameAndKey("appSettings", "Server.Brk.Port", diBrkport);
                    SetValueBySectionNameAndKey("appSettings", "DocServer.Brk.IPAddress", efBrkip);
                    SetValueBySectionNameAndKey("appSettings", "DocServer.Brk.Port", efBrkPort);
                    SetValueBySectionNameAndKey("appSettings", "ChunaServer.Brk.IPAddress", chunaBrkip);
                    SetValueBySectionNameAndKey("appSettings", "ChunaServer.Brk.Port", chunaBrkPort);
                }

                else if (rbtIntegration.Checked)
                {
                    // Integration mode only uses the DocServer pair and requires both its IP and a
                    // numeric port.
                    if (string.IsNullOrEmpty(efBrkip))
                    {
                        MessageBox.Show("IP에 값을 입력해 주세요.", "ELMETRO e-Form Agent");
                        return false;
                    }

                    if (!string.IsNullOrEmpty(efBrkip) && string.IsNullOrEmpty(efBrkPort))
                    {
                        MessageBox.Show("심사평가정보 PORT에 값을 입력해 주세요.", "ELMETRO e-Form Agent");
                        return false;
                    }

                    if (!string.IsNullOrEmpty(efBrkPort))
                    {
                        if (!int.TryParse(efBrkPort, out int port))
                        {
                            MessageBox.Show("심사평가정보 PORT는 숫자만 입력가능합니다.", "ELMETRO e-Form Agent");
                            return false;
                        }
                    }


                    // The one DocServer address is copied into every broker key pair, including
                    // DynamicServer, so all services point at the same endpoint. Token use is
                    // turned off in this mode.
                    SetValueBySectionNameAndKey("appSettings", "Server.Type", "Brk");
                    SetValueBySectionNameAndKey("appSettings", "Server.Secure", "N");
                    SetValueBySectionNameAndKey("appSettings", "Server.UseToken", "N");
                    SetValueBySectionNameAndKey("appSettings", "Integration.Brk.Yn", "Y");
                    SetValueBySectionNameAndKey("appSettings", "DocServer.Brk.IPAddress", efBrkip);
                    SetValueBySectionNameAndKey("appSettings", "DocServer.Brk.Port", efBrkPort);
                    SetValueBySectionNameAndKey("appSettings", "Server.Brk.IPAddress", efBrkip);
                    SetValueBySectionNameAndKey("appSettings", "Server.Brk.Port", efBrkPort);
                    SetValueBySectionNameAndKey("appSettings", "ChunaServer.Brk.IPAddress", efBrkip);
                    SetValueBySectionNameAndKey("appSettings", "ChunaServer.Brk.Port", efBrkPort);
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.IPAddress", efBrkip);
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.Port", efBrkPort);
                }

                if (chkNotice.Checked)
                {
                    SetValueBySectionNameAndKey("appSettings", "Notice.Rcv", "Y");
                }
                else
                {
                    SetValueBySectionNameAndKey("appSettings", "Notice.Rcv", "N");
                }

                if (chkSsoNoUse.Checked)
                {
                    SetValueBySectionNameAndKey("appSettings", "SsoNoUse.Yn", "Y");
                }
                else
                {
                    SetValueBySectionNameAndKey("appSettings", "SsoNoUse.Yn", "N");
                }

                // A non-empty Ykiho is only compared here. If it differs from the stored decrypted
                // value while the login button is visible, the save is refused. When the box is
                // empty, the stored key is cleared.
                if (!string.IsNullOrEmpty(txtYkihoNo.Text))
                {
                    var ykihoKey = GetValueBySectionNameAndKey("appSettings", "Ykiho");
                    
                    if (EncryptionUtil.DecryptStringFromBytes(ykihoKey) != txtYkihoNo.Text && btnLogin.Visible)
                    {
                        MessageBox.Show("요양기관기호를 변경하려면 인증서 로그인이 필요합니다.", "ELMETRO e-Form Agent");
                        return false;
                    }
                }
                else
                {
                    SetValueBySectionNameAndKey("appSettings", "Ykiho", "");
                }

                if (chkErrPopUp.Checked)
                {
                    SetValueBySectionNameAndKey("appSettings", "Doc.ErrPopup", "Y");
                }
                else
                {
                    SetValueBySectionNameAndKey("appSettings", "Doc.ErrPopup", "N");
                }

                // The Run-key entry is changed before the flag is saved. If the registry call
                // throws, the catch returns false and Doc.ReStartValue keeps its old value.
                if (chkReStart.Checked)
                {
                    checkReStartRegedit(true);
                    SetValueBySectionNameAndKey("appSettings", "Doc.ReStartValue", "Y");
                }
                else
                {
                    checkReStartRegedit(false);
                    SetValueBySectionNameAndKey("appSettings", "Doc.ReStartValue", "N");
                }

                if (chkStartToken.Checked)
                {
                    SetValueBySectionNameAndKey("appSettings", "Doc.ReStartToken", "Y");
                }
                else
                {
                    SetValueBySectionNameAndKey("appSettings", "Doc.ReStartToken", "N");
                }
                
                result = true;
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("설정값을 저장 중 오류가 발생하였습니다.");
                sb.AppendLine(ex.Message);

                MessageBox.Show(sb.ToString());
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Adds or removes the "belrinex" value under the machine-wide Run key, so the executable
        /// in the current path starts at logon. When adding, it opens the key read-only to check
        /// first and reopens it writable only when the value is missing, so an existing entry is
        /// never rewritten. Writing under LocalMachine needs administrative rights; without them
        /// the call throws to the caller.
        /// </summary>
        private void checkReStartRegedit(bool Status)
        {
            string rkName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            if (Status)
            {

                Microsoft.Win32.RegistryKey RK = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(rkName);
                if (RK.GetValue("belrinex") == null)
                {
                    RK.Close();
                    RK = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(rkName, Status);
                    RK.SetValue("belrinex", _currentPath + "\\belrinex.exe");
                }
                RK.Close();
            }
            else
            {
                // The removal path opens the key writable at once, even when there is nothing to
                // delete.
                Microsoft.Win32.RegistryKey RK = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(rkName, true);
                if (RK.GetValue("belrinex") != null)
                {
                    RK.DeleteValue("belrinex");
                }
                RK.Close();
            }
        }

        private bool CheckIpAddressFormat(string ipAddress)
        {
            try
            {
                var ipParts = ipAddress.Split('.');

                foreach (var ipPart in ipParts)
                {
                    if (string.IsNullOrEmpty(ipPart))
                    {
                        return false;
                    }

                    if (Convert.ToInt16(ipPart).ToString() != ipPart)
                    {
                        return false;
                    }
                }

                IPAddress.Parse(ipAddress);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
