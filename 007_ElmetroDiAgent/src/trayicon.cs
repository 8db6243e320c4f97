/*
 * Runs the agent's tray icon and its startup sequence. Initialize shows the icon and context menu,
 * then checks the server's component list and either hands off to the updater or starts the API
 * service, pulls notices into the local SQLite table TBIEF101 and shows them as popups. Two
 * FileSystemWatchers on data\fhira.db drive the error-log popup and the logged-in tray icon, and
 * they share the message, cnt and maxLogid fields. An hourly System.Timers.Timer repeats the
 * notice queries. REST and download URLs are built from appSettings keys chosen by Server.Type,
 * and this class also rewrites appSettings through XmlDocument or the Configuration API.
 */
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Agent.Forms;
using Elmetro.Di.Agent.Properties;
using Elmetro.Di.Api.Contract;
using Elmetro.Di.Api.Contract.Impl;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Model;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Util;
using Elmetro.Token.Service;
using DocService = Elmetro.Ef.Broker.Contract.Impl.DocService;
using log4net;
using log4net.Config;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml;

namespace Elmetro.Di.Agent
{
    /// <summary>
    /// Tray-resident controller. Initialize must be called once after construction, since it wires
    /// up the icon, menu, watchers and timer; Dispose removes the icon from the notification area.
    /// </summary>
    [GuidAttribute("31FD8E9D-612A-4881-AFD2-E04A37A5A86F")]

    internal class TrayIcon : IDisposable
    {
        /// <summary>
        /// Shared logger created without running any LogUtil constructor, so its fields start at
        /// their default values. Here it is used only through SaveErrorLog, while database queries
        /// build their own LogUtil from a connection string.
        /// </summary>
        private static LogUtil _logUtil = FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;
        /// <summary>
        /// Stays hidden until Initialize sets Visible. Log_TokenAlram swaps its Icon and the exit
        /// item's text from watcher callback threads.
        /// </summary>
        public NotifyIcon ni;
        /// <summary>
        /// Name of the staged configuration file that ReloadConfigFile and configExists read from
        /// _tempdir. It is compared with the running appSettings and deleted once applied.
        /// </summary>
        private string _configFileName = "belrinex.exe.config";
        /// <summary>
        /// Folder holding the staged configuration. ReloadConfigFile returns at once when the file
        /// is not there.
        /// </summary>
        private string _tempdir = @"C:\Temp";
        private string _configFileNameUpdate = "ElmetroAgentUpdate.exe.config";
        /// <summary>
        /// Install folder from Common.GetCurrentPath. It locates component DLLs, tlb files,
        /// downloaded updates, the updater executable and the database for DeleteLog.
        /// </summary>
        private string currentPath = Common.GetCurrentPath();
        private static readonly string logger = "Agent SystemTray";
        /// <summary>
        /// Shared service and version holder, passed to every form opened here.
        /// CheckAvailableAgentUpdateVersion compares its version properties with the server's list.
        /// </summary>
        private Common sys;
        MessageUtil messageUtil = new MessageUtil();
        /// <summary>
        /// Highest Log.id already reported. ErrorLogPopupSelect passes it to the query and then
        /// advances it, so each error popup counts only rows written since the previous one. It is
        /// kept as text because it comes from DataRow.ToString.
        /// </summary>
        string maxLogid = string.Empty;     // Log Table Maxid 사용자 체크 
        /// <summary>
        /// Static, so it is resolved from the startup folder when the type is first used. Because
        /// of that, strConn points at data\fhira.db whatever the working directory is.
        /// </summary>
        private static string res_directory = Path.Combine(Application.StartupPath, "data");
        private static string strConn = @"Data Source=" + res_directory + @"\fhira.db";
        /// <summary>
        /// Milliseconds for the version-check and menu HTTP requests. Initialize overwrites it from
        /// SelectSwVersion.Timeout, or writes this 60000 default back into the config when the key
        /// is empty.
        /// </summary>
        private int _timeout = 60000;
        /// <summary>
        /// Held as a field, so InitTokenWatcher configures this same instance and it stays
        /// reachable for the life of the tray icon.
        /// </summary>
        private FileSystemWatcher fsToken = new FileSystemWatcher();
        /// <summary>
        /// Start time of this instance. TokenLogSelect and TokenLogOutSelect pass it to their
        /// queries as the point from which to look for login and logout rows.
        /// </summary>
        DateTime AgentStartDateTime = DateTime.Now;
        /// <summary>
        /// Set by GetNoticeList and GetConnNtfcList when a server call fails. Once it is true,
        /// Initialize's outer catch skips the error dialog and the shutdown, so the agent keeps
        /// running after only a log entry.
        /// </summary>
        bool noticeFailed = false;
        /// <summary>
        /// Read once when the object is built, so a later change of Doc.ErrPopup through
        /// ReloadConfigFile has no effect on Log_Alram until the agent starts again. Only "Y"
        /// enables the error popup.
        /// </summary>
        public string chkError = ConfigurationManager.AppSettings["Doc.ErrPopup"];
        /// <summary>
        /// Owner window for the restart confirmation. Restart_Click disposes it just before
        /// Application.Restart.
        /// </summary>
        Form restartMsgFrm = new Form();
        /// <summary>
        /// Process id, captured once and put in front of the start and end log lines so that
        /// entries from runs that overlap can be told apart.
        /// </summary>
        private static string _pid = System.Diagnostics.Process.GetCurrentProcess().Id.ToString(); // Process Id
        /// <summary>
        /// cnt and message are output slots. ErrorLogPopupSelect and the token queries write them,
        /// and the watcher handlers read them straight after. Both watcher callbacks share them on
        /// the same instance.
        /// </summary>
        public int cnt;
        public string message;

        /// <summary>
        /// Creates the NotifyIcon but leaves it invisible and without an icon. Nothing talks to the
        /// server until Initialize runs.
        /// </summary>
        public TrayIcon(Common common)
        {
            ni = new NotifyIcon();
            sys = common;
            this.messageUtil.GetStdVldData();
        }
        /// <summary>
        /// Disposing the NotifyIcon removes it from the notification area. Any exception is
        /// swallowed so that shutdown goes on.
        /// </summary>
        public void Dispose() { try { ni.Dispose(); } catch {; } }


        //B.4 check 추가 start
        [DllImport("user32.Dll")]
        public static extern IntPtr FindWindow(string IpClassName, string IpWindowName);

        /// <summary>
        /// Used with FindWindow and RegisterWindowMessage in LoadWebSocket_Click to ask a running
        /// broker window to show itself.
        /// </summary>
        [DllImport("user32.Dll")]
        public static extern int SendMessage(IntPtr hWnd, uint wMsg, IntPtr wParam, IntPtr IParam);

        /// <summary>
        /// Returns the same message id for the same string in every process. That is how the broker
        /// and this agent agree on the custom show message.
        /// </summary>
        [DllImport("user32.Dll")]
        public static extern uint RegisterWindowMessage(string IpString);
        //B.4 check 추가 end



        //KAccessCSAPI
        //Token 사용
        [DllImport(@"KAccessCSAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fnGetToken(StringBuilder getToken);

        //LogOut
        [DllImport(@"KAccessCSAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fnLogOut();

        //C dll
        [DllImport(@"AxELMETRO_C_Module.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr C_InitPwd();



        /// <summary>
        ///  Agent 기동
        /// </summary>
        /// <param name="bRun"></param>
        public void Initialize(ref bool bRun)
        {
            //Log Table Maxid
            this.maxLogid = getlogmaxID();

            // Starts with this resource icon. It is replaced only after the update check passes
            // and the API service starts, so an icon that never changes means startup stopped
            // before that point.
            ni.Icon = global::Elmetro.Di.Agent.Properties.Resources.ElmetroEform_susp;
            ni.Visible = true;
            // CreateMenu makes HTTP requests to fetch the dynamic menu. It runs before the
            // SelectSwVersion.Timeout setting is read below, so those requests use the field's
            // initial 60000 ms.
            ni.ContextMenuStrip = CreateMenu();
            ni.DoubleClick += new EventHandler(ni_DoubleClick);

            // 트레이 아이콘 tooltip 표시영역 수정 - 서버타입
            string serverType = ConfigurationManager.AppSettings["Server.Type"];

            // The tooltip names the server type; for any other Server.Type value the text stays
            // unset. The part after the last hyphen is reused later as apVer in the start log
            // message.
            if (serverType == "Ope")
                ni.Text = "ELMETRO e-Form Agent - 운영서버";
            else if (serverType == "Dev")
                ni.Text = "ELMETRO e-Form Agent - 검증서버";
            else if (serverType == "Brk")
                ni.Text = "ELMETRO e-Form Agent - 브로커서버";
            else if (serverType == "Tst")
                ni.Text = "ELMETRO e-Form Agent - 테스트서버";

            // Registered before any step that can fail, so every later Application.Exit, including
            // the one in the catch below, runs Application_ApplicationExit and releases the global
            // mutex.
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            // One catch covers everything in this try and reports the error, then exits. The
            // version check and the notice steps catch their own errors, so those do not reach it.
            try
            {
                //repair data encrypted error - 사용자 설정 초기화
                CheckEncryptedYkiho();

                //read timeout value
                string _timeoutStr = GetValueBySectionNameAndKey("appSettings", "SelectSwVersion.Timeout");
                // A missing or empty setting is filled with the current default, so the config
                // file holds the key after the first run.
                if (string.IsNullOrEmpty(_timeoutStr))
                {
                    SetValueBySectionNameAndKey("appSettings", "SelectSwVersion.Timeout", this._timeout.ToString());
                }
                else
                {
                    // int.TryParse writes its out argument even when it fails, so a non-numeric
                    // setting leaves _timeout at 0 instead of 60000.
                    int.TryParse(_timeoutStr, out this._timeout);
                }
                // Logged at DEBUG so that the timeout in effect after parsing shows in the log.
                _logUtil.SaveErrorLog("SelectSWVersion Timeout : " + this._timeout.ToString(), logger, "DEBUG");

                // 작성/조회 fhira.db 로그를 90일 후 삭제
                try { DeleteLog(); }
                catch (Exception ex)
                {
                    // A cleanup failure is logged and startup goes on; the exception details are
                    // not recorded.
                    string message = messageUtil.SetMessage("error.agent.fhiraDeleteError");
                    _logUtil.SaveErrorLog(message, logger, "ERROR");
                }

                //최신버전 체크, fhira.db 변경감지
                this.InitWatcher();

                // 토큰체크 Watcher
                this.InitTokenWatcher();

                //AgentUpdate
                bool updated = false;
                // n counts failed checks that the user chose to retry. The prompt appears while n
                // is 0, 1 or 2, so at most four attempts run before the warning ends the loop.
                int n = 0;
                // The loop ends when the check reports up to date, when the user declines a retry,
                // or after the fourth failure. In the last two cases updated stays false and the
                // service is not started.
                do
                {
                    try
                    {
                        // Returns false when any component needs updating, and it may already have
                        // downloaded the update program as a side effect. Network and parse errors
                        // throw into the catch below.
                        updated = CheckAvailableAgentUpdateVersion();

                        // Out of date: bRun is set to false for the caller, the updater is
                        // launched elevated, and Initialize returns without starting the API
                        // service.
                        if (!updated)
                        {
                            //업데이트 시 Agent 종료
                            Thread.Sleep(100);
                            bRun = false;
                            string message = messageUtil.SetMessage("msg.agent.end");
                            _logUtil.SaveErrorLog("PID:" + _pid + " " + message, logger, "INFO");
                            // The end message is logged before the updater is launched. The return
                            // skips service start, notices and the timer, while the watchers set
                            // up above are already running.
                            ExecProgram("ElmetroAgentUpdate.exe");
                            updated = true;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        string message = messageUtil.SetMessage("error.agent.agentUpdateError");
                        _logUtil.SaveErrorLog(message, logger, "ERROR");

                        // Three prompts are allowed. Answering No breaks out with updated false,
                        // and nothing further starts.
                        if (n < 3)//try agent update 3 times
                        {
                            if (MessageBox.Show("업데이트 확인에 실패하였습니다. 다시 시도하시겠습니까?\r\n('아니오'를 눌러 무시하고 실행하는 경우 관련 서비스가 정상적으로\r\n실행되지 않을 수 있습니다.)",
                                "ELMETRO e-Form Agent 업데이트 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                break;
                            }
                            else
                            {
                                // continue in a do-while jumps to the condition, which is still
                                // true because updated is false, so the check runs again.
                                n++;
                                continue;
                            }
                        }
                        else
                        {
                            // Fourth failure: only a warning is shown, and the loop ends without
                            // offering another try.
                            MessageBox.Show("업데이트 확인에 3회 이상 실패하였습니다.\r\n계속 실패하는 경우, 요양기관 업무포털(https://biz.portal.example)의 공지를 확인하여 주시기 바랍니다.",
                                    "ELMETRO e-Form Agent 업데이트 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                    }


                } while (!updated);

                // This is false only when the user gave up on the update check. The agent then
                // stays in the tray with its startup icon and no API service.
                if (updated)
                {
                    //API 시작
                    sys.ServiceManager.StartUpService();
                    // The icon change marks that the API service has started.
                    ni.Icon = global::Elmetro.Di.Agent.Properties.Resources.EformElmetro;

                    // Step0. fhira.db TBIEF101 테이블 없으면 생성, 컬럼 추가
                    createtable_TBIEF101();

                    //23. Notice - 비정기 업무 조회 실패건 조회
                    try
                    {
                        // TBIEF101 must exist with READ_CHECK, SERVER_TYPE and YKIHO before this
                        // point, which is why createtable_TBIEF101 runs first. NoticeCheck fills
                        // the table on this thread. The "Y" popup query is then queued to a pool
                        // thread so that its modal dialog does not block Initialize.
                        this.NoticeCheck();
                        ThreadPool.QueueUserWorkItem(new WaitCallback(NoticePopupSelect), "Y");
                    }
                    catch (Exception)
                    {
                        string message = messageUtil.SetMessage("error.agent.selectNotice");
                        _logUtil.SaveErrorLog(message, logger, "ERROR");
                    }

                    //24. Notice - 청구서류 알림정보 조회
                    try
                    {
                        getefomNtfcList("01");

                        // getefomNtfcList stores notices of types 01 and 02 first. The "N" popup
                        // then reads them on its own pool thread, so two notice dialogs can be
                        // open at the same time.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(NoticePopupSelect), "N");
                    }
                    catch (Exception)
                    {
                        string message = messageUtil.SetMessage("error.agent.selectReqDocListFailed");
                        _logUtil.SaveErrorLog(message, logger, "ERROR");
                    }

                    //25. Notice - 연계과제 서류요청
                    try
                    {
                        // Queued to the pool. Exceptions inside ConnNtfcCheck do not reach this
                        // catch, which covers only a failure to queue.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(ConnNtfcCheck));
                    }
                    catch (Exception)
                    {
                        string message = messageUtil.SetMessage("error.agent.connNtfcFail");
                        _logUtil.SaveErrorLog(message, logger, "ERROR");
                    }

                    //freedb 업데이트 확인
                    try
                    {
                        // Runs on the calling thread. It deletes and then downloads
                        // data\<Ykiho>.db again, and returns at once when no Ykiho is configured.
                        CheckAvailableFreeDbUpdate();
                    }
                    catch (Exception)
                    {
                        string message = messageUtil.SetMessage("error.agent.FreeDbUpdateError");
                        _logUtil.SaveErrorLog(message, logger, "ERROR");
                    }

                    // For a tooltip of the form "prefix - label", Substring keeps everything up to
                    // the last hyphen and Replace removes it. That leaves " label", with its
                    // leading space, as apVer for the start message.
                    int idx = ni.Text.LastIndexOf("-");
                    string apVer = ni.Text.Replace(ni.Text.Substring(0, idx + 1), "");

                    string message2 = messageUtil.SetMessage("msg.agent.start", apVer);
                    _logUtil.SaveErrorLog("PID:" + _pid + " " + message2, logger, "INFO");

                    //Agent실행 중 60분 count
                    System.Timers.Timer timer = new System.Timers.Timer();
                    // 3,600,000 ms is one hour. The timer raises Elapsed on a pool thread, so
                    // timer_Elapsed runs the notice steps off the UI thread.
                    timer.Interval = 3600000;
                    timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
                    timer.Start();
                }
            }
            catch (Exception err)
            {
                // Reached by any exception not handled inside, such as a failure of
                // StartUpService, of watcher setup or of the timeout config write. When
                // noticeFailed was set earlier, the error is only logged and the agent keeps
                // running.
                _logUtil.SaveErrorLog(err.Message, logger, "ERROR");
                //메시지는 한번만 처리 할 수 있도록 수정
                if (!noticeFailed)
                {
                    // The dialog shows the exception message under a fixed heading.
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.AppendLine("API 서비스 기동 중 오류가 발생하였습니다.");
                    stringBuilder.AppendLine("세부내용:\r\n" + err.Message);
                    MessageBox.Show(stringBuilder.ToString());
                    // bRun false reports back through the ref parameter that the agent is not
                    // running. The service is stopped here and again by the ApplicationExit
                    // handler that Application.Exit triggers.
                    bRun = false;
                    sys.ServiceManager.ShutdownService();
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// 60분 타이머
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Same sequence as at startup, but without a try/catch around each step and run one
            // after another. Each NoticePopupSelect shows its dialog modally, so the next step
            // waits until the user closes it.
            this.NoticeCheck();
            this.NoticePopupSelect("Y");
            this.getefomNtfcList("01");
            this.NoticePopupSelect("N");
            this.ConnNtfcCheck("");
        }
        /// <summary>
        /// 서명완료, 거절, 서명요청, 파일상태변경
        /// fhira.db 파일에 작성된 Log감지
        /// </summary>
        private void InitWatcher()
        {
            // Both watchers point at the same folder and file, so every write to fhira.db raises
            // Changed on each of them.
            string path = Common.GetCurrentPath() + @"/data/";

            // 감시할 파일에 대한 필터링 조건
            FileSystemWatcher watcher = new FileSystemWatcher()
            {
                Path = path,
                NotifyFilter = NotifyFilters.LastWrite,
                Filter = "fhira.db",
                IncludeSubdirectories = true
            };

            // Writes from any source raise Log_Alram, including this agent's own notice inserts;
            // the log query decides whether anything is shown.
            watcher.Changed += new FileSystemEventHandler(Log_Alram);
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// 토큰체크 Watcher
        /// </summary>
        private void InitTokenWatcher()
        {
            // Same path and filter as InitWatcher, but on the fsToken field, with its own handler.
            string path = Common.GetCurrentPath() + @"/data/";

            // 감시할 파일에 대한 필터링 조건
            fsToken.Path = path;
            fsToken.NotifyFilter = NotifyFilters.LastWrite;
            fsToken.Filter = "fhira.db";
            fsToken.IncludeSubdirectories = true;

            // Changed can fire several times for one save. Log_TokenAlram queries again each time,
            // so repeated events only repeat the same icon update.
            fsToken.Changed += new FileSystemEventHandler(Log_TokenAlram);
            fsToken.EnableRaisingEvents = true;
        }

        /// <summary>
        /// 서명완료, 거절, 서명요청, 파일상태변경
        /// fhira.db 파일에 작성된 Log감지
        /// </summary>
        private void Log_Alram(object sender, FileSystemEventArgs e)
        {
            // Error popups are opt-in through Doc.ErrPopup, which is read at construction.
            if (this.chkError == "Y")
            {
                // one write raises both watchers, each event on a pool thread of its own: the query and the message
                // it leaves are taken under the lock Log_TokenAlram holds, the popup is shown outside it
                string message;
                lock (this)
                {
                    this.ErrorLogPopupSelect();
                    message = this.message;
                }
                // message stays empty when the query returned no table, so no popup appears.
                if (message != string.Empty)
                {
                    AgentPopUp notice = new AgentPopUp("Error");

                    notice.Value = message;

                    // ShowDialog blocks this callback's thread until the popup is closed.
                    notice.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 토그인이 성공하였을 때 감지
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void Log_TokenAlram(object sender, FileSystemEventArgs e)
        {
            FileSystemWatcher watcher = new FileSystemWatcher();

            // _TokenLoginStatus chooses which log to look for. A login row turns the icon online
            // and relabels the exit item to say it logs out; a logout row restores the normal icon
            // and label.
            if (PublicTokenService._TokenLoginStatus)
            {
                watcher.EnableRaisingEvents = false;
                // Sets message to a non-empty marker when a matching row exists. The marker text
                // itself is never shown.
                this.TokenLogSelect();
                if (this.message != string.Empty)
                {
                    //트레이 아이콘 표시
                    ni.Icon = global::Elmetro.Di.Agent.Properties.Resources.EformElmetro_Online;
                    // Items.Find searches only the top level for the name mnuExit set in
                    // CreateMenu. If that item is renamed, Find returns an empty array and this
                    // indexing throws.
                    ni.ContextMenuStrip.Items.Find("mnuExit", false)[0].Text = "종료 (LogOut)";
                }
            }
            else
            {
                watcher.EnableRaisingEvents = false;
                this.TokenLogOutSelect();
                if (this.message != string.Empty)
                {
                    //트레이 아이콘 표시
                    ni.Icon = global::Elmetro.Di.Agent.Properties.Resources.EformElmetro;
                    ni.ContextMenuStrip.Items.Find("mnuExit", false)[0].Text = "종료";
                }
            }

        }

        /// <summary>
        /// Log 정보 조회
        /// </summary>
        private void ErrorLogPopupSelect()
        {
            // Cleared first, so a query that finds nothing leaves no stale text for Log_Alram.
            this.message = string.Empty;

            string path = Common.GetCurrentPath();
            // A new LogUtil on the same fhira.db for each call; the using block disposes it before
            // returning.
            using (LogUtil logUtil = new LogUtil(string.Format("Data Source={0}{1}", path, @"\data\fhira.db; Version = 3;")))
            {
                // Docrec 로그 조회
                DateTime dt = DateTime.Now.AddSeconds(-60);

                // Looks back 60 seconds from now and past maxLogid. The row shape, with cnt and
                // maxid in the first row, comes from LogUtil.
                DataTable logTable = logUtil.SelectDocLogUseDataTableOrderBYDateTime(dt, this.maxLogid);

                if (logTable != null)
                {
                    // Example: if the first row carries cnt 3 and maxid "123", the popup reports 3
                    // entries and the next query passes "123".
                    this.cnt = Convert.ToInt32(logTable.Rows[0]["cnt"]);
                    this.message = "ELMETRO e-Form Agent  \r\n"
                                   + this.cnt.ToString()
                                   + "건의 로그가 발생하였습니다!";

                    this.maxLogid = logTable.Rows[0]["maxid"].ToString();
                }
            }
        }

        /// <summary>
        /// 토그인이 성공하였을 때 감지
        /// </summary>
        private void TokenLogSelect()
        {
            this.message = string.Empty;

            string path = Common.GetCurrentPath();
            using (LogUtil logUtil = new LogUtil(string.Format("Data Source={0}{1}", path, @"\data\fhira.db; Version = 3;")))
            {
                // Any table returned counts as a login since AgentStartDateTime; null means none.
                DataTable tokenTable = logUtil.SelectTokenLogUseDataTableOrderBYDateTime(this.AgentStartDateTime);

                if (tokenTable != null)
                {
                    this.message = "Token Ok";
                }
            }
        }

        /// <summary>
        ///  토그인이 종료시 감지
        /// </summary>
        private void TokenLogOutSelect()
        {
            // Mirror of TokenLogSelect for logout rows.
            this.message = string.Empty;

            string path = Common.GetCurrentPath();
            using (LogUtil logUtil = new LogUtil(string.Format("Data Source={0}{1}", path, @"\data\fhira.db; Version = 3;")))
            {
                // Same start time as the login query, so both look only at this run's rows.
                DataTable tokenTable = logUtil.SelectTokenLogOutUseDataTableOrderBYDateTime(this.AgentStartDateTime);

                if (tokenTable != null)
                {
                    this.message = "Token Ok";
                }
            }
        }

        /// <summary>
        /// Notice 정보 조회
        /// </summary>
        private void NoticePopupSelect(object state)
        {
            // state is "Y" or "N". It chooses the NTFC_TY_SYM list and whether the document type,
            // insurance type and Ykiho filters apply.
            string popupYn = (string)state;
            string serverType = ConfigurationManager.AppSettings["Server.Type"];        // 2022-03-16 적용된 서버정보로 나오도록 수정
            string Notice_Rcv = ConfigurationManager.AppSettings["Notice.Rcv"];
            ArrayList docType = new ArrayList();
            ArrayList insupType = new ArrayList();

            string docType_param = string.Empty;
            string insupType_param = string.Empty;
            string ntfc_ty_sym_param = string.Empty;

            string configDocSupplement = ConfigurationManager.AppSettings["Doc.TypeSupplement"];
            string configDocSupplementTA = ConfigurationManager.AppSettings["Doc.TypeSupplementTA"];
            string configDocDissent = ConfigurationManager.AppSettings["Doc.TypeDissent"];
            string configDocDissentTA = ConfigurationManager.AppSettings["Doc.TypeDissentTA"];
            string configDocAssessment = ConfigurationManager.AppSettings["Doc.TypeAssessment"];
            string configDocMedi = ConfigurationManager.AppSettings["Doc.TypeMedicalfee"];
            string configDocNdrg = ConfigurationManager.AppSettings["Doc.TypeNdrgAsm"];
            // Decrypted once here and bound as @ykiho; a null result binds an empty string.
            string chkYkiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            // Each enabled document setting adds a quoted code that goes into an SQL IN list. The
            // TA and non-TA variants of supplement and dissent share a code.
            if (configDocSupplement == "Y" || configDocSupplementTA == "Y")
                docType.Add("'02'");
            if (configDocDissent == "Y" || configDocDissentTA == "Y")
                docType.Add("'03'");
            if (configDocAssessment == "Y")
                docType.Add("'04'");
            if (configDocMedi == "Y")
                docType.Add("'05'");
            if (configDocNdrg == "Y")
                docType.Add("'10'");

            // '5' and '7' are always present; '4' follows the non-TA supplement and dissent
            // settings, and '8' the TA ones. Example: Supplement=Y and Assessment=Y give
            // docType_param "'02','04'" and insupType_param "'4','5','7'".
            if (configDocSupplement == "Y" || configDocDissent == "Y")
                insupType.Add("'4'");
            insupType.Add("'5'");
            insupType.Add("'7'");
            if (configDocSupplementTA == "Y" || configDocDissentTA == "Y")
                insupType.Add("'8'");

            // Joins the codes with commas and no trailing comma. An empty list leaves the
            // parameter empty.
            for (int i = 0; i < docType.Count; i++)
            {
                if (i < docType.Count - 1)
                {
                    docType_param += docType[i].ToString() + ",";
                }
                else
                {
                    docType_param += docType[i].ToString();
                }
            }

            for (int i = 0; i < insupType.Count; i++)
            {
                if (i < insupType.Count - 1)
                {
                    insupType_param += insupType[i].ToString() + ",";
                }
                else
                {
                    insupType_param += insupType[i].ToString();
                }
            }

            // "N" always uses symbols 01 and 02. Otherwise Notice.Rcv=Y widens 04 to 03 and 04.
            if (popupYn.Equals("N"))
            {
                ntfc_ty_sym_param = @"'01', '02'";
            }
            else if (Notice_Rcv.Equals("Y"))
            {
                ntfc_ty_sym_param = @"'03', '04'";
            }
            else
            {
                ntfc_ty_sym_param = @"'04'";
            }

            DataTable dataTable = new DataTable();

            // The connection is never opened explicitly: SQLiteDataAdapter.Fill opens a closed
            // connection and closes it again afterwards.
            using (SQLiteConnection con = new SQLiteConnection(strConn))
            {
                SQLiteCommand Cmd = new SQLiteCommand();
                Cmd.CommandType = CommandType.Text;

                string sql = string.Empty;

                // The outer SELECT exists only to sort the union of the two branches and keep one
                // row.
                sql += @"SELECT   REQ_DATA_NO";
                sql += @"     ,   ESS_PARA_DTL_TXT";
                sql += @"     ,   SHW_PARA_DTL_TXT";
                sql += @"     ,   CRD_DT";
                sql += @"     ,   READ_CHECK FROM  (";

                sql += @" SELECT  REQ_DATA_NO";
                sql += @"     ,   ESS_PARA_DTL_TXT";
                sql += @"     ,   SHW_PARA_DTL_TXT";
                sql += @"     ,   CRD_DT";
                // READ_CHECK is reused here as a count: the unread rows for this server and Ykiho,
                // minus one, that is, how many remain besides the row shown. Example: 3 unread
                // rows give "2". IFNULL lets rows with no YKIHO count for every institution.
                sql += @"     , (SELECT COUNT(*) - 1";
                sql += @"          FROM TBIEF101";
                sql += @"         WHERE READ_CHECK = 'N'";
                sql += @"           AND SERVER_TYPE = @serverType";
                sql += @"           AND IFNULL(YKIHO, @ykiho) = @ykiho) AS READ_CHECK";
                sql += @"  FROM TBIEF101";
                // For "N" the first branch also requires the insurance type and this Ykiho. The
                // second branch drops the insurance filter, and UNION merges rows that appear in
                // both.
                if (popupYn == "N")
                {
                    sql += @"   WHERE NTFC_TY_SYM IN (" + ntfc_ty_sym_param + ")";
                    sql += @"   AND FOM_REF_BIZ_TP_CD IN (" + docType_param + ")";
                    sql += @"   AND INSUP_TP_CD    IN (" + insupType_param + ")";
                    sql += @"   AND READ_CHECK = 'N'";
                    sql += @"   AND YKIHO       = @ykiho";
                }
                else
                {
                    sql += @"   WHERE NTFC_TY_SYM IN (" + ntfc_ty_sym_param + ")";
                    sql += @"   AND READ_CHECK = 'N'";
                }
                sql += @" AND SERVER_TYPE = @serverType";
                sql += @" UNION  ";
                sql += @" SELECT REQ_DATA_NO";
                sql += @"     ,  ESS_PARA_DTL_TXT";
                sql += @"     ,  SHW_PARA_DTL_TXT";
                sql += @"     ,  CRD_DT";
                sql += @"     , (SELECT COUNT(*) - 1";
                sql += @"          FROM TBIEF101";
                sql += @"         WHERE READ_CHECK = 'N'";
                sql += @"           AND SERVER_TYPE = @serverType";
                sql += @"           AND IFNULL(YKIHO, @ykiho) = @ykiho) AS READ_CHECK";
                sql += @"   FROM TBIEF101";
                if (popupYn == "N")
                {
                    sql += @"    WHERE NTFC_TY_SYM IN (" + ntfc_ty_sym_param + ")";
                    sql += @"   AND FOM_REF_BIZ_TP_CD IN (" + docType_param + ")";
                    sql += @"    AND READ_CHECK = 'N'";
                    sql += @"    AND YKIHO       = @ykiho";
                }
                else
                {
                    sql += @"    WHERE NTFC_TY_SYM IN (" + ntfc_ty_sym_param + ")";
                    sql += @"    AND READ_CHECK = 'N'";
                }
                sql += @" AND SERVER_TYPE = @serverType";
                // REQ_DATA_NO is a TEXT column, so DESC compares strings. LIMIT 1 keeps at most
                // one notice per call.
                sql += @") ORDER BY REQ_DATA_NO DESC LIMIT  1 ";

                Cmd.CommandText = sql;
                Cmd.Connection = con;
                // Only the server type and Ykiho are bound as parameters; the IN lists come from
                // the fixed codes above.
                Cmd.Parameters.AddWithValue("@serverType", serverType ?? "");
                Cmd.Parameters.AddWithValue("@ykiho", chkYkiho ?? "");

                using (var adapter = new SQLiteDataAdapter(Cmd))
                {
                    adapter.Fill(dataTable);
                }

                // No unread notice, so nothing is shown.
                if (dataTable.Rows.Count == 0)
                    return;

                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // When AgentNoticeForm.popup is set, a notice form is already open, so this
                    // row is skipped rather than stacked on top.
                    if (!AgentNoticeForm.popup)
                    {
                        AgentNoticeForm notice = new AgentNoticeForm(this.sys);
                        notice.noticeYn = popupYn;
                        notice.title = dataTable.Rows[i]["ESS_PARA_DTL_TXT"].ToString();
                        notice.regdt = dataTable.Rows[i]["CRD_DT"].ToString();
                        notice.content = dataTable.Rows[i]["SHW_PARA_DTL_TXT"].ToString();
                        // noticecnt gets the count of other unread notices from READ_CHECK, not
                        // the row's read flag.
                        notice.noticecnt = dataTable.Rows[i]["READ_CHECK"].ToString();
                        notice.reqdatano = dataTable.Rows[i]["REQ_DATA_NO"].ToString();
                        notice.ShowDialog();
                    }
                }
            }

        }

        /// <summary>
        ///  Agent 종료 DLL버전 체크
        /// </summary>
        private void DllConfigSave()
        {
            // Copies the FileVersion of eight installed components into appSettings. Each
            // SetValueBySectionNameAndKey call loads and saves the whole config file again.
            try
            {
                string AgentPath = currentPath + "\\belrinex.exe";
                string ApiPath = currentPath + "\\Elmetro.Di.Api.dll";
                string EformPath = currentPath + "\\Elmetro.Ef.Eform.dll";
                string TokenPath = currentPath + "\\Elmetro.Token.dll";
                string ComPath = currentPath + "\\AlsaLor.dll";
                string ViewPath = currentPath + "\\Elmetro.Ef.View.dll";
                string ChunaComPath = currentPath + "\\Elmetro.Ef.Chuna.dll";
                string AgentUpdatelPath = currentPath + "\\ElmetroAgentUpdate.exe";

                // All eight versions are read before any is written, so in this branch a missing
                // file stops the method before any key changes.
                string AgentVersion = FileVersionInfo.GetVersionInfo(AgentPath).FileVersion;
                string ApiVersion = FileVersionInfo.GetVersionInfo(ApiPath).FileVersion;
                string EformVersion = FileVersionInfo.GetVersionInfo(EformPath).FileVersion;
                string TokenVersion = FileVersionInfo.GetVersionInfo(TokenPath).FileVersion;
                string ComVersion = FileVersionInfo.GetVersionInfo(ComPath).FileVersion;
                string ViewVersion = FileVersionInfo.GetVersionInfo(ViewPath).FileVersion;
                string ChunaComVersion = FileVersionInfo.GetVersionInfo(ChunaComPath).FileVersion;
                string AgentUpdateVersion = FileVersionInfo.GetVersionInfo(AgentUpdatelPath).FileVersion;

                // 3. 설정파일에 최신버전 설정
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Agent", AgentVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Api", ApiVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Eform", EformVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Token", TokenVersion);
                SetValueBySectionNameAndKey("appSettings", "AlsaLor", ComVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Agent.Update", AgentUpdateVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.View", ViewVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Chuna", ChunaComVersion);
            }
            catch
            {
                //기존 버전을 유지한다.
                string AgentVersion = ConfigurationManager.AppSettings["Elmetro.Di.Agent"];
                string ApiVersion = ConfigurationManager.AppSettings["Elmetro.Di.Api"];
                string EformVersion = ConfigurationManager.AppSettings["Elmetro.Ef.Eform"];
                string TokenVersion = ConfigurationManager.AppSettings["Elmetro.Token"];
                string ComVersion = ConfigurationManager.AppSettings["AlsaLor"];
                string AgentUpdateVersion = ConfigurationManager.AppSettings["Elmetro.Ef.Agent.Update"];
                string ViewVersion = ConfigurationManager.AppSettings["Elmetro.Ef.View"];
                string ChunaComVersion = ConfigurationManager.AppSettings["Elmetro.Ef.Chuna"];

                // 3. 설정파일에 최신버전 설정
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Agent", AgentVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Api", ApiVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Eform", EformVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Token", TokenVersion);
                SetValueBySectionNameAndKey("appSettings", "AlsaLor", ComVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Agent.Update", AgentUpdateVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.View", ViewVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Chuna", ChunaComVersion);
            }
            //If WriteLogLevel has been null or empty, set INFO as default value
            if (string.IsNullOrEmpty(GetValueBySectionNameAndKey("appSettings", "WriteLogLevel")))
            {
                // WriteLogLevel defaults to INFO when it is empty or absent, whichever branch ran
                // above.
                SetValueBySectionNameAndKey("appSettings", "WriteLogLevel", "INFO");
            }
        }

        /// <summary>
        /// Assembly Version 추출 - param: AssemblyVersion
        /// </summary>
        private string GetAssemblyVerSion(string AssemblyVersion)
        {
            // The input needs at least four dot-separated parts, or the indexing below throws
            // IndexOutOfRangeException.
            char separator = '.';
            string[] arrNewVer = AssemblyVersion.Split(separator);

            return arrNewVer[0] + "." + arrNewVer[1] + "." + arrNewVer[2] + "." + arrNewVer[3].PadLeft(3, '0');
        }




        /// <summary>
        /// <appSetting></> 영역의 <add key="[key]" value=" 추가하는 메서드
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        internal string SetValueBySectionNameAndKey(string sectionName, string key, string value)
        {
            // Edits the running executable's config file as XML and saves it, then refreshes the
            // section so that ConfigurationManager.AppSettings sees the new value without a
            // restart.
            XmlDocument xmldoc = new XmlDocument();
            // With XmlResolver null, Load does not fetch external entities or DTDs that the file
            // refers to.
            xmldoc.XmlResolver = null;
            xmldoc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            // Matches an add element under the first element with this section name anywhere in
            // the document.
            XmlNode xmlNode = xmldoc.SelectSingleNode($"//{sectionName}/add[@key='{key}']");

            if (xmlNode != null)
            {
                // For an existing entry, only its value attribute changes.
                xmlNode.Attributes["value"].Value = value;
            }
            else
            {
                // For a missing entry, an add element is appended to the section. If the section
                // itself is missing, nothing is added, but the file is still saved.
                XmlElement xmlElement = xmldoc.CreateElement("add");
                xmlElement.SetAttribute("key", key);
                xmlElement.SetAttribute("value", value);

                XmlNode sectionNode = xmldoc.SelectSingleNode($"//{sectionName}");
                if (sectionNode != null)
                    sectionNode.AppendChild(xmlElement);
            }
            // Writes to the config file beside the executable, so the process needs write access
            // to that folder.
            xmldoc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            ConfigurationManager.RefreshSection(sectionName);

            // Reads the value back through ConfigurationManager, so it returns the stored value,
            // or an empty string when the section was absent.
            return GetValueBySectionNameAndKey(sectionName, key);
        }

        /// <summary>
        /// Config에서 Key의 value값을 가져오는 메소드(Config에서 AppSetting에 추가시 사용)
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetValueBySectionNameAndKey(string sectionName, string key)
        {
            // Returns an empty string, never null, when the section cannot be read as a
            // NameValueCollection or the key is absent. Callers test the result with
            // IsNullOrEmpty.
            string value = string.Empty;

            NameValueCollection nameValueCollection = ConfigurationManager.GetSection(sectionName) as NameValueCollection;

            if (nameValueCollection != null)
            {
                String str = nameValueCollection[key];

                if (str != null)
                {
                    value = str.ToString();
                }
            }
            return value;
        }

        /// <summary>
        /// 설정정보가 변경되었다면 다시 Load
        /// </summary>
        public void ReloadConfigFile()
        {
            // Any exception, including a missing key in the staged file, is logged. The staged
            // file then stays in place, because its deletion is inside this try.
            try
            {
                // Path is _tempdir joined with _configFileName.
                FileInfo file = new FileInfo(string.Format(@"{0}\{1}", _tempdir, _configFileName));
                if (file.Exists == false) return;

                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(file.FullName);

                #region 값 구하기
                // These nine keys must exist in the staged file. SelectSingleNode returns null
                // otherwise, and reading Attributes then throws into the catch.
                string server_secure = xml.SelectSingleNode(@"configuration/appSettings/add[@key='Server.Secure']").Attributes["value"].Value;
                string server_usetoken = xml.SelectSingleNode(@"configuration/appSettings/add[@key='Server.UseToken']").Attributes["value"].Value;
                string server_code = xml.SelectSingleNode(@"configuration/appSettings/add[@key='Server.Type']").Attributes["value"].Value;
                string server_brk_ip = xml.SelectSingleNode(@"configuration/appSettings/add[@key='Server.Brk.IPAddress']").Attributes["value"].Value;
                string server_brk_port = xml.SelectSingleNode(@"configuration/appSettings/add[@key='Server.Brk.Port']").Attributes["value"].Value;
                string server_tst_ip = xml.SelectSingleNode(@"configuration/appSettings/add[@key='Server.Tst.IPAddress']").Attributes["value"].Value;
                string server_tst_port = xml.SelectSingleNode(@"configuration/appSettings/add[@key='Server.Tst.Port'] ").Attributes["value"].Value;
                string notice_rcv = xml.SelectSingleNode(@"configuration/appSettings/add[@key='Notice.Rcv']").Attributes["value"].Value;
                string ssonouse_yn = xml.SelectSingleNode(@"configuration/appSettings/add[@key='SsoNoUse.Yn']").Attributes["value"].Value;
                // The remaining keys are optional and fall back to the given default. Each
                // configExists call loads the staged file from disk again.
                string docErrPopup = configExists(@"configuration/appSettings/add[@key='Doc.ErrPopup']", "N");
                string doc_all = configExists(@"configuration/appSettings/add[@key='Doc.TypeAll']", "N");
                string docSq1Rvd = configExists(@"configuration/appSettings/add[@key='Doc.TypeSq1Rvd']", "N");
                string docSq1RvdTA = configExists(@"configuration/appSettings/add[@key='Doc.TypeSq1RvdTA']", "N");
                string doc_supplement = configExists(@"configuration/appSettings/add[@key='Doc.TypeSupplement']", "N");
                string doc_dissent = configExists(@"configuration/appSettings/add[@key='Doc.TypeDissent']", "N");
                string doc_supplementTA = configExists(@"configuration/appSettings/add[@key='Doc.TypeSupplementTA']", "N");
                string doc_dissentTA = configExists(@"configuration/appSettings/add[@key='Doc.TypeDissentTA']", "N");
                string doc_assessment = configExists(@"configuration/appSettings/add[@key='Doc.TypeAssessment']", "N");
                string doc_medi = configExists(@"configuration/appSettings/add[@key='Doc.TypeMedicalfee']", "N");
                string doc_diSdbk = configExists(@"configuration/appSettings/add[@key='Doc.TypeDiReqSdbk']", "N");
                string doc_ndrg3 = configExists(@"configuration/appSettings/add[@key='Doc.TypeNdrgKnd3']", "N");
                string doc_asm = configExists(@"configuration/appSettings/add[@key='Doc.TypeNdrgAsm']", "N");
                string userCode = configExists(@"configuration/appSettings/add[@key='Ykiho']", "");
                string reStartValue = configExists(@"configuration/appSettings/add[@key='Doc.ReStartValue']", "");       // 재시작 관련 변수
                string reStartToken = configExists(@"configuration/appSettings/add[@key='Doc.ReStartToken']", "");       // 재시작 관련 변수
                string logLevel = configExists(@"configuration/appSettings/add[@key='WriteLogLevel']", "INFO");

                // Running values, for comparison. A key missing from the running config reads as
                // null, and Equals(null) counts as a change.
                string server_aSecure = System.Configuration.ConfigurationManager.AppSettings["Server.Secure"];
                string server_aUseToken = System.Configuration.ConfigurationManager.AppSettings["Server.UseToken"];
                string server_aCode = System.Configuration.ConfigurationManager.AppSettings["Server.Type"];
                string server_aBrk_ip = System.Configuration.ConfigurationManager.AppSettings["Server.Brk.IPAddress"];
                string server_aBrk_port = System.Configuration.ConfigurationManager.AppSettings["Server.Brk.Port"];
                string server_aTst_ip = System.Configuration.ConfigurationManager.AppSettings["Server.Tst.IPAddress"];
                string server_aTst_port = System.Configuration.ConfigurationManager.AppSettings["Server.Tst.Port"];
                string notice_aRcv = System.Configuration.ConfigurationManager.AppSettings["Notice.Rcv"];
                string ssonouse_aYn = System.Configuration.ConfigurationManager.AppSettings["SsoNoUse.Yn"];
                string docAErrPopup = System.Configuration.ConfigurationManager.AppSettings["Doc.ErrPopup"];
                string doc_aLLType = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeAll"];
                string doc_aSq1RvdType = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeSq1Rvd"];
                string doc_aSq1RvdTAType = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeSq1RvdTA"];
                string doc_aSupType = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeSupplement"];
                string doc_aSupTATypeTA = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeSupplementTA"];
                string doc_aDissType = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeDissent"];
                string doc_aDissTATypeTA = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeDissentTA"];
                string doc_aAsmType = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeAssessment"];
                string doc_aMedType = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeMedicalfee"];
                string doc_aDiType = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeDiReqSdbk"];
                string doc_aNdrgKnd3Type = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeNdrgKnd3"];
                string doc_aNdrgAsmType = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeNdrgAsm"];
                string u_aCode = System.Configuration.ConfigurationManager.AppSettings["Ykiho"];
                string reStart = System.Configuration.ConfigurationManager.AppSettings["Doc.ReStartValue"];
                string reStartTokenArg = System.Configuration.ConfigurationManager.AppSettings["Doc.ReStartToken"];
                string logLvl = System.Configuration.ConfigurationManager.AppSettings["WriteLogLevel"];
                #endregion


                //값이 변경되지 않았다면 업데이트하지 않음.
                if (!(server_secure.Equals(server_aSecure)
                    && server_usetoken.Equals(server_aUseToken)
                    && server_code.Equals(server_aCode)
                    && server_brk_ip.Equals(server_aBrk_ip)
                    && server_brk_port.Equals(server_aBrk_port)
                    && server_tst_ip.Equals(server_aTst_ip)
                    && server_tst_port.Equals(server_aTst_port)
                    && notice_rcv.Equals(notice_aRcv)
                    && ssonouse_yn.Equals(ssonouse_aYn)
                    && docErrPopup.Equals(docAErrPopup)
                    && doc_all.Equals(doc_aLLType)
                    && docSq1Rvd.Equals(doc_aSq1RvdType)
                    && docSq1RvdTA.Equals(doc_aSq1RvdTAType)
                    && doc_supplement.Equals(doc_aSupType)
                    && doc_dissent.Equals(doc_aDissType)
                    && doc_supplementTA.Equals(doc_aSupTATypeTA)
                    && doc_dissentTA.Equals(doc_aDissTATypeTA)
                    && doc_assessment.Equals(doc_aAsmType)
                    && doc_medi.Equals(doc_aMedType)
                    && doc_diSdbk.Equals(doc_aDiType)
                    && doc_ndrg3.Equals(doc_aNdrgKnd3Type)
                    && doc_asm.Equals(doc_aNdrgAsmType)
                    && userCode.Equals(u_aCode)
                    && reStartValue.Equals(reStart)
                    && reStartToken.Equals(reStartTokenArg)
                    && logLevel.Equals(logLvl)))
                {
                    //설정값 백업
                    System.Configuration.Configuration config =
                        System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // Any single difference rewrites all 24 keys. The Settings indexer returns
                    // null for a key absent from the running config, which throws here and jumps
                    // to the catch before anything is saved.
                    config.AppSettings.Settings["Server.Secure"].Value = server_secure;
                    config.AppSettings.Settings["Server.UseToken"].Value = server_usetoken;
                    config.AppSettings.Settings["Server.Type"].Value = server_code;
                    config.AppSettings.Settings["Server.Brk.IPAddress"].Value = server_brk_ip;
                    config.AppSettings.Settings["Server.Brk.Port"].Value = server_brk_port;
                    config.AppSettings.Settings["Server.Tst.IPAddress"].Value = server_tst_ip;
                    config.AppSettings.Settings["Server.Tst.Port"].Value = server_tst_port;
                    config.AppSettings.Settings["Notice.Rcv"].Value = notice_rcv;
                    config.AppSettings.Settings["SsoNoUse.Yn"].Value = ssonouse_yn;
                    config.AppSettings.Settings["Doc.ErrPopup"].Value = docErrPopup;
                    config.AppSettings.Settings["Doc.TypeAll"].Value = doc_all;
                    config.AppSettings.Settings["Doc.TypeSq1Rvd"].Value = docSq1Rvd;
                    config.AppSettings.Settings["Doc.TypeSq1RvdTA"].Value = docSq1RvdTA;
                    config.AppSettings.Settings["Doc.TypeSupplement"].Value = doc_supplement;
                    config.AppSettings.Settings["Doc.TypeDissent"].Value = doc_dissent;
                    config.AppSettings.Settings["Doc.TypeSupplementTA"].Value = doc_supplementTA;
                    config.AppSettings.Settings["Doc.TypeDissentTA"].Value = doc_dissentTA;
                    config.AppSettings.Settings["Doc.TypeAssessment"].Value = doc_assessment;
                    config.AppSettings.Settings["Doc.TypeMedicalfee"].Value = doc_medi;
                    config.AppSettings.Settings["Doc.TypeDiReqSdbk"].Value = doc_diSdbk;
                    config.AppSettings.Settings["Doc.TypeNdrgKnd3"].Value = doc_ndrg3;
                    config.AppSettings.Settings["Doc.TypeNdrgAsm"].Value = doc_asm;
                    config.AppSettings.Settings["Ykiho"].Value = userCode;
                    config.AppSettings.Settings["Doc.ReStartValue"].Value = reStartValue;
                    config.AppSettings.Settings["Doc.ReStartToken"].Value = reStartToken;
                    config.AppSettings.Settings["WriteLogLevel"].Value = logLevel;
                    // ForceSave with Modified makes Save write the appSettings section.
                    // RefreshSection then drops the cached copy, so AppSettings reads return the
                    // new values.
                    config.AppSettings.SectionInformation.ForceSave = true;
                    config.Save(ConfigurationSaveMode.Modified);
                    System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                }

                // Deleted after a successful compare-and-apply, so the same staged file is not
                // applied twice.
                if (file.Exists)
                {
                    file.Delete();
                }
            }
            catch (Exception)
            {
                string message = messageUtil.SetMessage("error.agent.appConfigLoadFail");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
            }
        }
        /// <summary>
        /// Config 설정 파일 존재 여부에 따라 바꿔주는 메서드(존재하지 않으면 Default)
        /// </summary>
        public string configExists(string xmlPara, string strPara)
        {
            // Reads the staged config in _tempdir. A missing file, unreadable XML or a missing
            // value attribute all return the default strPara.
            try
            {
                FileInfo file = new FileInfo(string.Format(@"{0}\{1}", _tempdir, _configFileName));

                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(file.FullName);

                if (xml.SelectSingleNode(xmlPara) != null)
                {
                    return xml.SelectSingleNode(xmlPara).Attributes["value"].Value;
                }
                else
                {
                    return strPara;
                }
            }
            catch
            {
                return strPara;
            }
        }

        /// <summary>
        /// 실제 Config 설정 파일 존재 여부에 따라 바꿔주는 메서드(존재하지 않으면 Default)
        /// </summary>
        public string realconfigExists(string xmlPara, string strPara)
        {
            // Same lookup as configExists, but against the config in currentPath instead of the
            // staged copy.
            try
            {
                FileInfo file = new FileInfo(string.Format(@"{0}\{1}", currentPath, _configFileName));

                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(file.FullName);

                if (xml.SelectSingleNode(xmlPara) != null)
                {
                    return xml.SelectSingleNode(xmlPara).Attributes["value"].Value;
                }
                else
                {
                    return strPara;
                }
            }
            catch
            {
                return strPara;
            }
        }


        /// <summary>
        /// 작성/조회 fhira.db 로그를 90일 후 삭제
        /// </summary>
        private void DeleteLog()
        {
            // Opens the database under currentPath and disposes the LogUtil when done.
            using (LogUtil logUtil = new LogUtil(string.Format("Data Source={0}{1}", currentPath, @"\data\fhira.db; Version = 3;")))
            {
                // The cutoff is midnight today minus 90 days; DeleteLogByDate decides which rows
                // count as older.
                logUtil.DeleteLogByDate(DateTime.Now.Date.AddDays(-90));
            }
        }

        /// <summary>
        /// Applicaion 종료 전 프로세스 체크
        /// </summary>
        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            // Releases the global mutex first, then stops the API service. Exit_Click and the
            // error path of Initialize reach this through Application.Exit.
            Common.ReleaseGlobalMutex();
            sys.ServiceManager.ShutdownService();
        }

        /// <summary>
        /// 비정기 업무 조회 실패건 조회
        /// </summary>
        private void GetNoticeList(string ykiho, string ntfcTySym, string serverType)
        {
            // Every failure in the request, the parsing or the field access is swallowed by the
            // outer catch and only sets noticeFailed. A SQLite insert error instead shows a
            // message box and stops the loop.
            try
            {
                HttpUtil http = new HttpUtil();

                // Highest REQ_DATA_NO already stored for this symbol, server and Ykiho, or "0".
                // The server receives it as reqDataNo.
                string strReqDataNo = this.getreqdatano(ntfcTySym, serverType, ykiho);

                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendFormat("reqDataNo={0}", strReqDataNo);
                stringBuilder.AppendFormat("&ykiho={0}", ykiho);
                stringBuilder.AppendFormat("&ntfcTySym={0}", ntfcTySym);

                // Query string values are appended as they are, without URL encoding.
                http.Url = string.Format("{0}?{1}", this.GetRestUrl("efomNtfcList"), stringBuilder.ToString());
                http.SecurityType = HSecurityTypeEnum.Plain;

                HRespNoticeInfo noticeInfo = http.Request<HRespNoticeInfo>(HContentTypeEnum.Json);

                for (int i = 0; i < noticeInfo.NoticeInfos.Length; i++)
                {

                    StringBuilder strInsertSql = new StringBuilder();

                    // No YKIHO column is written here, so these rows have a NULL YKIHO and the
                    // IFNULL filters elsewhere treat them as belonging to every institution.
                    strInsertSql.AppendLine(@"INSERT INTO TBIEF101(REQ_DATA_NO, FOM_REF_BIZ_TP_CD, INSUP_TP_CD, COUNT, NTFC_TY_SYM, ESS_PARA_DTL_TXT, SHW_PARA_DTL_TXT, CRD_DT, SERVER_TYPE) " +
                                            "VALUES(@reqDataNo, @fomRefBizTpCd, @insupTpCd, @count, @ntfcTySym, @essPara, @shwPara, @crdDt, @serverType)");

                    //DB처리
                    using (var cons = new SQLiteConnection(strConn))
                    {
                        string Query = strInsertSql.ToString();

                        // Each notice gets its own connection and transaction, so rows inserted
                        // before a failure stay committed.
                        cons.Open();

                        //SQL문의 정확성을 확인할 때는 BeginTransaction()의 코드를 주석처리 하여야 확인 가능합니다.
                        SQLiteTransaction dbTrans = cons.BeginTransaction();
                        SQLiteCommand insertCommand = new SQLiteCommand(Query, cons);
                        insertCommand.Connection = cons;
                        insertCommand.Transaction = dbTrans;

                        try
                        {
                            insertCommand.CommandText = Query;
                            insertCommand.Parameters.AddWithValue("@reqDataNo", noticeInfo.NoticeInfos[i].req_data_no + "");
                            insertCommand.Parameters.AddWithValue("@fomRefBizTpCd", noticeInfo.NoticeInfos[i].fom_ref_biz_tp_cd + "");
                            insertCommand.Parameters.AddWithValue("@insupTpCd", noticeInfo.NoticeInfos[i].insup_tp_cd + "");
                            insertCommand.Parameters.AddWithValue("@count", noticeInfo.NoticeInfos[i].count + "");
                            insertCommand.Parameters.AddWithValue("@ntfcTySym", noticeInfo.NoticeInfos[i].ntfc_ty_sym + "");
                            // Apostrophes in the text are replaced by backticks before storage.
                            insertCommand.Parameters.AddWithValue("@essPara", noticeInfo.NoticeInfos[i].ess_para_dtl_txt.Replace("'", "`"));
                            insertCommand.Parameters.AddWithValue("@shwPara", noticeInfo.NoticeInfos[i].shw_para_dtl_txt.Replace("'", "`"));
                            // Keeps only the first ten characters of the creation time. A shorter
                            // string makes Substring throw, and the outer catch absorbs that.
                            insertCommand.Parameters.AddWithValue("@crdDt", noticeInfo.NoticeInfos[i].crd_dt.Substring(0, 10));
                            insertCommand.Parameters.AddWithValue("@serverType", serverType + "");
                            insertCommand.ExecuteNonQuery();
                            dbTrans.Commit();
                            strInsertSql.Clear();
                        }
                        catch (SQLiteException sqlEx)
                        {
                            dbTrans.Rollback();
                            MessageBox.Show(sqlEx.Message);
                            // break leaves the remaining notices of this response unstored.
                            break;
                        }
                    }
                }
            }
            catch
            {
                //서버 장애일 경우 무시
                noticeFailed = true;
            }
        }


        /// <summary>
        /// 비정기 업무 조회 실패건 조회
        /// </summary>
        private void NoticeCheck()
        {
            string noticeRcv = ConfigurationManager.AppSettings["Notice.Rcv"];
            string serverType = ConfigurationManager.AppSettings["Server.Type"];
            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            // Symbol 04 is always fetched, and 03 only with Notice.Rcv=Y. These match the symbol
            // sets that NoticePopupSelect("Y") reads.
            this.GetNoticeList(ykiho, "04", serverType);

            if (noticeRcv.Equals("Y"))
            {
                this.GetNoticeList(ykiho, "03", serverType);
            }
        }

        /// <summary>
        /// 연계과제 서류요청
        /// </summary>
        public void ConnNtfcCheck(object state)
        {
            // state is ignored; it is there to match WaitCallback so that the method can be queued
            // on the thread pool.
            string serverType = ConfigurationManager.AppSettings["Server.Type"];
            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            string chkSq1Rvd = ConfigurationManager.AppSettings["Doc.TypeSq1Rvd"];
            string chkSq1RvdTA = ConfigurationManager.AppSettings["Doc.TypeSq1RvdTA"];
            string chkSq1Sbrn = ConfigurationManager.AppSettings["Doc.TypeSupplement"];
            string chkSq1SbrnTA = ConfigurationManager.AppSettings["Doc.TypeSupplementTA"];
            string chkObtn = ConfigurationManager.AppSettings["Doc.TypeDissent"];
            string chkObtnTA = ConfigurationManager.AppSettings["Doc.TypeDissentTA"];
            string chkAsm = ConfigurationManager.AppSettings["Doc.TypeAssessment"];
            string chkMdfc = ConfigurationManager.AppSettings["Doc.TypeMedicalfee"];
            string chkSdbk = ConfigurationManager.AppSettings["Doc.TypeDiReqSdbk"];
            string chkNdrgKnd3 = ConfigurationManager.AppSettings["Doc.TypeNdrgKnd3"];
            string chkNdrgAsm = ConfigurationManager.AppSettings["Doc.TypeNdrgAsm"];

            // At least one of the eleven document settings must be Y. These are the same settings
            // GetConnNtfcList turns into codes.
            if (chkSq1Rvd == "Y" || chkSq1RvdTA == "Y" ||
                chkSq1Sbrn == "Y" || chkObtn == "Y" || chkSq1SbrnTA == "Y" || chkObtnTA == "Y" ||
                chkAsm == "Y" || chkMdfc == "Y" || chkSdbk == "Y" || chkNdrgKnd3 == "Y" || chkNdrgAsm == "Y")
            {
                this.GetConnNtfcList(ykiho, serverType);
            }
        }

        /// <summary>
        /// 연계과제 서류요청
        /// </summary>
        public bool GetConnNtfcList(string ykiho, string serverType)
        {
            try
            {
                HttpUtil http = new HttpUtil();

                ArrayList arrType = new ArrayList();
                ArrayList arrInsup = new ArrayList();
                string ntfcType_param = string.Empty;
                string insupType_param = string.Empty;

                string chkSq1Rvd = ConfigurationManager.AppSettings["Doc.TypeSq1Rvd"];
                string chkSq1RvdTA = ConfigurationManager.AppSettings["Doc.TypeSq1RvdTA"];
                string chkSq1Sbrn = ConfigurationManager.AppSettings["Doc.TypeSupplement"];
                string chkSq1SbrnTA = ConfigurationManager.AppSettings["Doc.TypeSupplementTA"];
                string chkObtn = ConfigurationManager.AppSettings["Doc.TypeDissent"];
                string chkObtnTA = ConfigurationManager.AppSettings["Doc.TypeDissentTA"];
                string chkAsm = ConfigurationManager.AppSettings["Doc.TypeAssessment"];
                string chkMdfc = ConfigurationManager.AppSettings["Doc.TypeMedicalfee"];
                string chkSdbk = ConfigurationManager.AppSettings["Doc.TypeDiReqSdbk"];
                string chkNdrgKnd3 = ConfigurationManager.AppSettings["Doc.TypeNdrgKnd3"];
                string chkNdrgAsm = ConfigurationManager.AppSettings["Doc.TypeNdrgAsm"];

                // Codes here are unquoted and include 01, 06 and 09, unlike the IN lists in
                // NoticePopupSelect. Example: Doc.TypeSq1Rvd=Y and Doc.TypeMedicalfee=Y give
                // fomRefBizTpCd=01,05 and insupTpCd=4,5,7.
                if (chkSq1Rvd == "Y" || chkSq1RvdTA == "Y")
                    arrType.Add("01");
                if (chkSq1Sbrn == "Y" || chkSq1SbrnTA == "Y")
                    arrType.Add("02");
                if (chkObtn == "Y" || chkObtnTA == "Y")
                    arrType.Add("03");
                if (chkAsm == "Y")
                    arrType.Add("04");
                if (chkMdfc == "Y")
                    arrType.Add("05");
                if (chkNdrgKnd3 == "Y")
                    arrType.Add("06");
                if (chkSdbk == "Y")
                    arrType.Add("09");
                if (chkNdrgAsm == "Y")
                    arrType.Add("10");

                // Insurance codes follow a rule like the one in NoticePopupSelect: 5 and 7 always,
                // 4 for the non-TA settings and 8 for the TA ones.
                if (chkSq1Rvd == "Y" || chkSq1Sbrn == "Y" || chkObtn == "Y")
                    arrInsup.Add("4");
                arrInsup.Add("5");
                arrInsup.Add("7");
                if (chkSq1RvdTA == "Y" || chkSq1SbrnTA == "Y" || chkObtnTA == "Y")
                    arrInsup.Add("8");

                for (int i = 0; i < arrType.Count; i++)
                {
                    if (i < arrType.Count - 1)
                    {
                        ntfcType_param += arrType[i].ToString() + ",";
                    }
                    else
                    {
                        ntfcType_param += arrType[i].ToString();
                    }
                }

                for (int i = 0; i < arrInsup.Count; i++)
                {
                    if (i < arrInsup.Count - 1)
                    {
                        insupType_param += arrInsup[i].ToString() + ",";
                    }
                    else
                    {
                        insupType_param += arrInsup[i].ToString();
                    }
                }

                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendFormat("ykiho={0}", ykiho);
                stringBuilder.AppendFormat("&fomRefBizTpCd={0}", ntfcType_param);
                stringBuilder.AppendFormat("&insupTpCd={0}", insupType_param);

                http.Url = string.Format("{0}?{1}", this.GetRestUrl("selectConnNtfc"), stringBuilder.ToString());
                http.SecurityType = HSecurityTypeEnum.Plain;

                // POST with no body, since the parameters travel in the query string; the raw
                // reply is deserialized into JsonResponse.
                JsonResponse response = JsonConvert.DeserializeObject<JsonResponse>(http.Request(HHttpRequestMethodEnum.Post, HContentTypeEnum.Json, null, false));

                // A null Data means there is nothing to show, and the method returns false.
                // Otherwise only the first record is displayed.
                if (response.Data != null)
                {
                    // The form is built before the popup check, so when one is already open a
                    // second instance is created and then disposed.
                    AgentNtfcForm notice = new AgentNtfcForm(this.sys);
                    // Static flag that marks an AgentNtfcForm as already showing. The open form is
                    // found by name in Application.OpenForms, restored if it is minimized, given
                    // the new text and activated, and no second form opens.
                    if (AgentNtfcForm.popup)
                    {
                        notice.Dispose();
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form.Name == "AgentNtfcForm")
                            {
                                if (form.WindowState == FormWindowState.Minimized)
                                    form.WindowState = FormWindowState.Normal;

                                MasterDataJson rsltmdata = response.Data[0];
                                (form as AgentNtfcForm).title = rsltmdata.ess_para_dtl_txt;
                                (form as AgentNtfcForm).regdt = rsltmdata.reg_dt;
                                (form as AgentNtfcForm).content = rsltmdata.shw_para_dtl_txt;
                                form.Activate();
                            }
                        }
                    }
                    else
                    {
                        MasterDataJson mdata = response.Data[0];
                        notice.title = mdata.ess_para_dtl_txt;
                        notice.regdt = mdata.reg_dt;
                        notice.content = mdata.shw_para_dtl_txt;
                        notice.ShowDialog();
                    }

                    // true means a notice was shown or refreshed; the callers in this class ignore
                    // the result.
                    return true;
                }

                return false;
            }
            catch
            {
                //서버 장애일 경우 무시
                noticeFailed = true;

                // Any failure, including HTTP and parse errors, sets noticeFailed and returns
                // false.
                return false;
            }
        }

        /// <summary>
        /// ContextMenu 생성
        /// </summary>
        private ContextMenuStrip CreateMenu()
        {
            // pMenuId is the id of the latest level-0 item. topMenuId is the name of the latest
            // level -1 item, copied into child tooltips so that DynamicMenu_Click can show it in
            // window titles.
            string pMenuId = null;
            string topMenuId = string.Empty;        // 최상위메뉴명
            string serverType = ConfigurationManager.AppSettings["Server.Type"];

            ContextMenuStrip menu = new ContextMenuStrip();

            // These hold the latest item created at each depth, so children attach to whichever
            // parent came last in the server list.
            ToolStripMenuItem menuOpen1 = new ToolStripMenuItem();
            ToolStripMenuItem menuOpen2 = new ToolStripMenuItem();
            ToolStripMenuItem menuOpen3 = new ToolStripMenuItem();
            ToolStripMenuItem menuOpen31 = new ToolStripMenuItem();

            // 1.Dynamic Menu 추가
            try
            {
                //MENU LEVEL 2
                string response_ = new HttpUtil()
                {
                    Url = string.Format(@"{0}", GetRestUrlUpdate("selectLinkUrl")),
                    Timeout = this._timeout,
                    SecurityType = HSecurityTypeEnum.Plain
                }.Request(HHttpRequestMethodEnum.Post, HContentTypeEnum.Json);

                // The raw response is kept in Common.DynamicMenu, and DynamicMenu_Click parses it
                // again to look up each item's mnuLnkyn flag.
                Common.DynamicMenu = response_;
                JsonResponse jsonRes = JsonConvert.DeserializeObject<JsonResponse>(response_);

                //좌측 메뉴 상위 Menu
                if (jsonRes.Data != null)
                {
                    // On broker servers no dynamic items are added.
                    if (!serverType.Equals("Brk"))  // 전송서버(브로커)인 경우 로그인 필요 메뉴는 제외
                    {
                        for (int i = 0; i < jsonRes.LenOfData(); i++)
                        {
                            MasterDataJson mdata = jsonRes.Data[i];
                            // Placement depends on record order. -1 starts a top item and 0 adds
                            // under the last top item. A record whose hiMenuId equals the last
                            // level-0 id goes under that item, and anything else under the last
                            // third-level item. Example: A(-1), B(0, id B1), C(hiMenuId B1),
                            // D(hiMenuId C1) nests D under C under B under A.
                            if (mdata.menuLvl == "-1")
                            {   // 최상위
                                menuOpen1 = new ToolStripMenuItem(mdata.menuNm);
                                menuOpen1.ToolTipText = mdata.menuNm;
                                topMenuId = mdata.menuNm;
                                menu.Items.Add(menuOpen1);
                            }
                            else if (mdata.menuLvl == "0")
                            {
                                menuOpen2 = new ToolStripMenuItem(mdata.menuNm);
                                menuOpen2.Name = mdata.menuId;
                                menuOpen2.Text = mdata.menuNm;
                                menuOpen2.ToolTipText = topMenuId;
                                // Tag carries the link, or an empty string when there is none;
                                // DynamicMenu_Click returns early on an empty Tag.
                                menuOpen2.Tag = mdata.menuUrlAddr != null ? mdata.menuUrlAddr : "";
                                menuOpen2.Click += new EventHandler(DynamicMenu_Click);
                                menuOpen1.DropDownItems.Add(menuOpen2);

                                pMenuId = mdata.menuId;
                            }
                            else if (pMenuId == mdata.hiMenuId)
                            {   // 상위 메뉴의 ID와 비교하여 1Depth 하위 메뉴 생성
                                menuOpen3 = new ToolStripMenuItem(mdata.menuNm);
                                menuOpen3.Name = mdata.menuId;
                                menuOpen3.Text = mdata.menuNm;
                                menuOpen3.ToolTipText = topMenuId;
                                menuOpen3.Tag = mdata.menuUrlAddr != null ? mdata.menuUrlAddr : "";
                                menuOpen3.Click += new EventHandler(DynamicMenu_Click);
                                menuOpen2.DropDownItems.Add(menuOpen3);
                            }
                            else
                            {   // 2Depth 하위 메뉴 생성
                                // Every record that matches none of the earlier cases lands here,
                                // under whatever item menuOpen3 refers to at that moment.
                                menuOpen31 = new ToolStripMenuItem(mdata.menuNm);
                                menuOpen31.Name = mdata.menuId;
                                menuOpen31.Text = mdata.menuNm;
                                menuOpen31.ToolTipText = topMenuId;
                                menuOpen31.Tag = mdata.menuUrlAddr != null ? mdata.menuUrlAddr : "";
                                menuOpen31.Click += new EventHandler(DynamicMenu_Click);
                                menuOpen3.DropDownItems.Add(menuOpen31);
                            }

                        }
                    }
                }
            }
            catch
            {
                // A failed menu request is logged, and the strip is still built with the fixed
                // items below.
                string message = messageUtil.SetMessage("error.agent.selectError");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
            }

            // My Menu
            try
            {
                #region mymenu
                string mymenu = string.Empty;
                // Optional file beside the executable, stored encrypted. It is decrypted, parsed
                // as JSON and then deserialized into the same JsonResponse shape.
                string mymenuFile = System.Windows.Forms.Application.StartupPath + @"\Mymenu.json";

                FileInfo fi = new FileInfo(mymenuFile);
                if (fi.Exists)
                {
                    mymenu = EncryptionUtil.DecryptStringFromBytes(File.ReadAllText(mymenuFile));
                    JsonResponse my_jsonRes = JsonConvert.DeserializeObject<JsonResponse>(JObject.Parse(mymenu).ToString());

                    //좌측 메뉴 상위 Menu
                    menuOpen1 = new ToolStripMenuItem("마이메뉴");
                    // The top item is added even on a broker server, where it stays empty.
                    menuOpen1.ToolTipText = "마이메뉴";
                    menu.Items.Add(menuOpen1);

                    if (my_jsonRes.Data != null)
                    {
                        if (!serverType.Equals("Brk"))  // 전송서버(브로커)인 경우 로그인 필요 메뉴는 제외
                        {
                            for (int i = 0; i < my_jsonRes.LenOfData(); i++)
                            {
                                MasterDataJson mdata = my_jsonRes.Data[i];
                                menuOpen2 = new ToolStripMenuItem(mdata.menuNm);
                                menuOpen2.Name = mdata.menuId;
                                menuOpen2.Text = mdata.menuNm;
                                // My-menu items use bizTxt as the tooltip, and DynamicMenu_Click
                                // uses that as the top menu name in the window title.
                                menuOpen2.ToolTipText = mdata.bizTxt;
                                menuOpen2.Tag = mdata.menuUrlAddr != null ? mdata.menuUrlAddr : "";
                                menuOpen2.Click += new EventHandler(DynamicMenu_Click);
                                menuOpen1.DropDownItems.Add(menuOpen2);

                                pMenuId = mdata.menuId;
                            }

                            // Each branch of this block adds one separator before the fixed items.
                            ToolStripSeparator sept1 = new ToolStripSeparator();
                            menu.Items.Add(sept1);
                        }
                        else
                        {
                            ToolStripSeparator sept1 = new ToolStripSeparator();
                            menu.Items.Add(sept1);
                        }
                    }
                    else
                    {
                        ToolStripSeparator sept1 = new ToolStripSeparator();
                        menu.Items.Add(sept1);
                    }
                }
                else
                {
                    ToolStripSeparator sept1 = new ToolStripSeparator();
                    menu.Items.Add(sept1);
                }
                #endregion
            }
            catch
            {
                string message = messageUtil.SetMessage("error.agent.selectError");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
            }

            // Fixed items follow, and their Name values are looked up elsewhere: mnuExit by
            // Log_TokenAlram, and the MainForm items by SetMainFormTab.
            ToolStripMenuItem menuAbout = new ToolStripMenuItem();
            menuAbout.Name = "mnuAbout";
            menuAbout.Text = "ELMETRO e-Form Agent 정보";
            menuAbout.Click += new EventHandler(About_Click);
            menu.Items.Add(menuAbout);

            ToolStripSeparator sept2 = new ToolStripSeparator();
            menu.Items.Add(sept2);

            // Starts the broker, or brings its window forward when it is already running.
            ToolStripMenuItem menuWebsocket = new ToolStripMenuItem();
            menuWebsocket.Name = "mnuWebSocket";
            menuWebsocket.Text = "ELMETRO e-Form Broker 실행";
            menuWebsocket.Click += new EventHandler(LoadWebSocket_Click);
            menu.Items.Add(menuWebsocket);

            ToolStripSeparator sept3 = new ToolStripSeparator();
            menu.Items.Add(sept3);
            // These five items share MainForm_Click, which tells them apart by Name.
            ToolStripMenuItem menuFileupload = new ToolStripMenuItem();
            menuFileupload.Name = "mnuFileUpload";
            menuFileupload.Text = "업로더조회";
            menuFileupload.Click += new EventHandler(MainForm_Click);
            menu.Items.Add(menuFileupload);
            ToolStripMenuItem menuPortal = new ToolStripMenuItem();
            menuPortal.Name = "mnuPortal";
            menuPortal.Text = "포털바로가기";
            menuPortal.Click += new EventHandler(MainForm_Click);
            menu.Items.Add(menuPortal);
            ToolStripMenuItem menuLog = new ToolStripMenuItem();
            menuLog.Name = "mnuLog";
            menuLog.Text = "로그조회";
            menuLog.Click += new EventHandler(MainForm_Click);
            menu.Items.Add(menuLog);
            ToolStripMenuItem menuNotice = new ToolStripMenuItem();
            menuNotice.Name = "mnuNotice";
            menuNotice.Text = "알림메시지조회";
            menuNotice.Click += new EventHandler(MainForm_Click);
            menu.Items.Add(menuNotice);
            ToolStripMenuItem menuOption = new ToolStripMenuItem();
            menuOption.Name = "mnuSetting";
            menuOption.Text = "환경설정";
            menuOption.Click += new EventHandler(MainForm_Click);
            menu.Items.Add(menuOption);

            ToolStripSeparator sept4 = new ToolStripSeparator();
            menu.Items.Add(sept4);
            // Restart and exit come last in the menu.
            ToolStripMenuItem menuRestart = new ToolStripMenuItem();
            menuRestart.Name = "mnuRestart";
            menuRestart.Text = "재시작";
            menuRestart.Click += new EventHandler(Restart_Click);
            menu.Items.Add(menuRestart);
            ToolStripMenuItem menuExit = new ToolStripMenuItem();
            menuExit.Name = "mnuExit";
            menuExit.Text = "종료";
            menuExit.Click += new EventHandler(Exit_Click);
            menu.Items.Add(menuExit);

            return menu;
        }

        /// <summary>
        /// 종료
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            // Logs the end, logs out the token session if one is active, kills every process whose
            // name starts with the broker's name, then exits, which triggers
            // Application_ApplicationExit.
            string message = messageUtil.SetMessage("msg.agent.end");
            _logUtil.SaveErrorLog("PID:" + _pid + " " + message, logger, "INFO");
            if (PublicTokenService._TokenLoginStatus)
            {
                fnLogOut();
            }

            //※ 2020.09.10 메인폼 종료시 전송서버(Broker) 프로세스 같이 종료되도록 Kill 추가
            KillApplication("ElmetroBroker");
            Application.Exit();
        }

        /// <summary>
        /// 재시작
        /// </summary>
        private void Restart_Click(object sender, EventArgs e)
        {
            // restartMsgFrm owns the prompt, and only Yes continues.
            if (MessageBox.Show(restartMsgFrm, "ELMETRO e-Form Agent를 재시작 합니다. 계속 하시겠습니까?", "ELMETRO e-Form Agent 재시작", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (PublicTokenService._TokenLoginStatus)
                {
                    fnLogOut();
                }

                // Only the first process found with this name is killed.
                Process[] FilePro = Process.GetProcessesByName("Elmetro.Di.FileUpload");
                if (FilePro.Length > 0)
                    FilePro[0].Kill();

                restartMsgFrm.Dispose();

                Thread.Sleep(100);

                string message = messageUtil.SetMessage("msg.agent.end");
                _logUtil.SaveErrorLog("PID:" + _pid + " " + message, logger, "INFO");

                // Application.Restart closes this instance and starts a new one with the same
                // command line.
                Application.Restart();
            }
        }

        /// <summary>
        /// ElmetroAgentUpdate.exe 호출
        /// </summary>
        private void ExecProgram(string programName, string arg = "")
        {
            try
            {
                // Short pause before the launch; for the updater, the end log entry has already
                // been written by then.
                Thread.Sleep(200);
                // The runas verb asks Windows to start the program elevated, and it requires
                // UseShellExecute. The file comes from currentPath, while the working directory is
                // the process's current one.
                Process pr = System.Diagnostics.Process.Start(new ProcessStartInfo()
                {
                    UseShellExecute = true,
                    FileName = Path.Combine(currentPath, programName),
                    WorkingDirectory = Environment.CurrentDirectory,
                    Arguments = arg,
                    Verb = "runas"
                });
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // A Win32Exception from Process.Start shows the not-found message, and other
                // exceptions show a generic message with details. Neither is rethrown, so
                // Initialize returns normally either way.
                MessageBox.Show(messageUtil.SetMessage("error.agentupdate.fileNotExists"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(messageUtil.SetMessage("error.agentupdate.unknown", ex.Message));
            }
        }// end ExecProgram

        /// <summary>
        /// Application Kill
        /// </summary>
        private void KillApplication(string programName)
        {
            //20201123 웹소켓 잔존 처리
            Thread.Sleep(200);
            // Matches by name prefix, so every process whose name begins with programName is
            // killed. A failure shows a message box and the loop goes on.
            foreach (Process p in Process.GetProcesses())
            {
                if (p.ProcessName.StartsWith(programName))
                {
                    try { p.Kill(); }
                    catch (Exception ex)
                    {
                        MessageBox.Show("process Kill failed: " + ex.Message);
                    }
                }

            }

        }

        //20200312 전송서버 기동 이전, 기존 기동 여부 확인 로직 추가
        private void LoadWebSocket_Click(object sender, EventArgs e)
        {
            // Any process whose name starts with the broker's name counts as running. The first
            // match sends the show message and returns; otherwise the broker is launched below.
            foreach (Process p in Process.GetProcesses())
            {
                if (p.ProcessName.StartsWith("ElmetroBroker"))
                {
                    // Finds the window by its exact title; FindWindow gives IntPtr.Zero when there
                    // is none.
                    IntPtr intPtr = FindWindow(null, "ELMETRO e-Form Broker");
                    // The same registered string on both sides yields the same message id.
                    uint WM_SHOWBROKERVISIBLE = RegisterWindowMessage("SetBrokerVisibleTrue");

                    SendMessage(intPtr, WM_SHOWBROKERVISIBLE, IntPtr.Zero, IntPtr.Zero);

                    return;
                }
            }

            // 전송서버 미실행시 실행...
            ExecProgram("ElmetroBroker.exe", "");
            return;
        }

        /// <summary>
        /// 화면 열기
        /// </summary>
        private void MainForm_Click(object sender, EventArgs e)
        {
            // Only one MainForm is kept: an open one is restored and switched to the tab for the
            // clicked item, and no second form opens.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == "MainForm")
                {
                    if (form.WindowState == FormWindowState.Minimized)
                        form.WindowState = FormWindowState.Normal;

                    form.Activate();
                    SetMainFormTab(form, (ToolStripMenuItem)sender);
                    return;
                }
            }

            // sender must be a ToolStripMenuItem, because SetMainFormTab reads its Name.
            MainForm frm = new MainForm(sys);
            frm.Show();
            SetMainFormTab(frm, (ToolStripMenuItem)sender);
        }

        /// <summary>
        /// About 창 열기
        /// </summary>
        private void About_Click(object sender, EventArgs e)
        {
            // Reuses an open AgentInfoForm; otherwise it opens one modally, which blocks until it
            // is closed.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == "AgentInfoForm")
                {
                    if (form.WindowState == FormWindowState.Minimized)
                        form.WindowState = FormWindowState.Normal;

                    form.Activate();
                    return;
                }
            }

            AgentInfoForm frm = new AgentInfoForm(sys);
            frm.ShowDialog();
        }

        /// <summary>
        /// Maps menu names to MainForm tabs: mnuLog 0, mnuSetting 1, mnuNotice 2, mnuFileUpload 4,
        /// and anything else, here mnuPortal, 3. frm must be a MainForm, or the cast throws.
        /// </summary>
        private void SetMainFormTab(Form frm, ToolStripMenuItem menuItem)
        {
            Elmetro.Di.Agent.Forms.MainForm form = (Elmetro.Di.Agent.Forms.MainForm)frm;

            int tabIndex = 0;

            if (menuItem.Name.Equals("mnuLog"))
                tabIndex = 0;
            else if (menuItem.Name.Equals("mnuSetting"))
                tabIndex = 1;
            else if (menuItem.Name.Equals("mnuNotice"))
                tabIndex = 2;
            else if (menuItem.Name.Equals("mnuFileUpload"))
                tabIndex = 4;
            else
                tabIndex = 3;

            form.SetTab(tabIndex);
        }

        /// <summary>
        /// Agent Update 버전 확인
        /// </summary>
        public bool CheckAvailableAgentUpdateVersion()
        {
            // Starts as up to date and is cleared by any record or tlb that needs attention;
            // nothing sets it back to true.
            bool _updated = true;

            // 설정파일의 버전 최신버전 체크
            JsonResponse response = JsonConvert.DeserializeObject<JsonResponse>(
                new HttpUtil()
                {
                    Url = string.Format(@"{0}", GetRestUrlUpdate("selectSwVersion")),
                    Timeout = this._timeout,
                    SecurityType = HSecurityTypeEnum.Plain
                }.Request(HHttpRequestMethodEnum.Post, HContentTypeEnum.Json)
           );

            // A null Data list skips the per-file checks, but the tlb checks below still run.
            if (response.Data != null)
            {
                for (int i = 0; i < response.LenOfData(); i++)
                {
                    MasterDataJson mData = response.Data[i];
                    // Files sit in the install folder, except code SD, which lives under data.
                    string file_path = currentPath + @"\" + mData.apnd_file_nm;

                    if (mData.sw_Biz_tp_cd == "SD")
                    {
                        file_path = currentPath + @"\data\" + mData.apnd_file_nm;
                    }

                    FileInfo file_info = new FileInfo(file_path);

                    // EX records are skipped entirely.
                    if (mData.sw_Biz_tp_cd == "EX")
                    {
                        continue;
                    }
                    else if (mData.sw_Biz_tp_cd == "AU")
                    {
                        // AU records are the update program itself. If it is missing, empty, a
                        // different version from sys.AgentUpdateVersion or a different size, it is
                        // downloaded right away, so that Initialize can launch it afterwards.
                        if (!file_info.Exists || file_info.Length == 0)
                        {
                            DownloadNewAgent(mData.sw_Biz_tp_cd, mData.Compo_Ver, mData.apnd_file_nm);
                            _updated = false;
                        }
                        else if (sys.AgentUpdateVersion != mData.Compo_Ver)
                        {
                            DownloadNewAgent(mData.sw_Biz_tp_cd, mData.Compo_Ver, mData.apnd_file_nm);
                            _updated = false;
                        }
                        else if (Convert.ToInt32(file_info.Length) != Convert.ToInt32(mData.apnd_file_sz))
                        {
                            // Sizes are compared as Int32, and Convert.ToInt32 throws
                            // OverflowException for a length above int.MaxValue, which Initialize
                            // treats as a failed check.
                            DownloadNewAgent(mData.sw_Biz_tp_cd, mData.Compo_Ver, mData.apnd_file_nm);
                            _updated = false;
                        }
                    }
                    else if (!file_info.Exists || file_info.Length == 0 ||
                        (mData.sw_Biz_tp_cd == "AG" && sys.AgentVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "EF" && sys.EfComVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "TK" && sys.TokenVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "AP" && sys.ApiVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "DI" && sys.ComVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "CH" && sys.ChunaComVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "VI" && sys.ViewVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "WS" && sys.WebSocketVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "SD" && sys.StdVldElmetroVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "ET" && sys.EtcVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "FU" && sys.FuVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "MS" && sys.MsVersion != mData.Compo_Ver) ||
                        (mData.sw_Biz_tp_cd == "DY" && sys.DyVersion != mData.Compo_Ver))
                    {
                        _updated = false;
                    }
                    else if (Convert.ToInt32(file_info.Length) != Convert.ToInt32(mData.apnd_file_sz))
                    {
                        // A component whose version matches is still flagged when its local size
                        // differs from apnd_file_sz.
                        _updated = false;
                    }
                }
            }
            //TLB File 등록 및 업데이트 확인 Bug fix 2020.09.07
            if (!this.tlbCheck("AlsaLor") || !this.tlbCheck("Elmetro.Ef.Eform") || !this.tlbCheck("Elmetro.Ef.Chuna") || !this.tlbCheck("Elmetro.Dynamic"))
            {
                // Any of the four type libraries that is older than its DLL, missing or empty also
                // requires an update.
                _updated = false;
            }

            return _updated;
        }
        /// <summary>
        /// 무료통합 DB 업데이트 확인
        /// </summary>
        public void CheckAvailableFreeDbUpdate()
        {
            // Needs a Ykiho that decrypts; without one nothing is downloaded.
            string chkYkiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            if (String.IsNullOrEmpty(chkYkiho))
                return;

            string url = GetFileUrl(HSecurityTypeEnum.Plain);

            //마지막으로 파일을 저장한 경로 
            string savedFilePath = Application.StartupPath + @"\data\";
            // The target is data\<Ykiho>.db under the startup folder. The same Ykiho names the
            // file and fills the query parameter.
            savedFilePath = savedFilePath + chkYkiho + ".db";

            if (String.IsNullOrEmpty(savedFilePath))
                throw new Exception("다운로드 받을 로컬파일경로 정보가 누락되었습니다.");

            string URL = string.Format(@"{0}/downloadDbFile?ykiho={1}", url, chkYkiho);

            client = new WebClient();
            // Both ServicePointManager settings are process-wide and stay in effect for later
            // requests in this process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
            // The callback accepts a certificate only when the platform reported no policy errors.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

            // File.Delete does not throw for a missing file. If the download then fails, the old
            // copy is already gone.
            File.Delete(savedFilePath);

            // Mono의 WebClient는 비동기 완료를 UI 스레드로 보내므로 여기서 기다리면 끝나지 않는다: 동기로 받는다.
            client.DownloadFile(new Uri(URL), savedFilePath);
        }

        /// <summary>
        /// Shared by both download methods; each call replaces it with a new WebClient.
        /// </summary>
        WebClient client;
        /// <summary>
        /// Target of the last DownloadNewAgent call. CheckAvailableFreeDbUpdate uses a local
        /// variable of the same name instead.
        /// </summary>
        string savedFilePath;

        /// <summary>
        /// 최신버전 다운로드
        /// </summary>
        private void DownloadNewAgent(string sw_biz_tp_cd, string compo_ver, string apnd_file_nm)
        {
            // Errors are reported and swallowed. CheckAvailableAgentUpdateVersion still marks the
            // component as needing an update, so Initialize launches the updater even after a
            // failed download.
            try
            {
                string url = GetFileUrl(HSecurityTypeEnum.Plain);

                //마지막으로 파일을 저장한 경로 
                String saveFilePath = Application.StartupPath;
                // apnd_file_nm comes from the server, and Path.Combine uses it as given. That is
                // why the containment check below runs before any file is touched.
                this.savedFilePath = Path.Combine(saveFilePath, apnd_file_nm);

                if (String.IsNullOrEmpty(saveFilePath))
                    throw new Exception("다운로드 받을 로컬파일경로 정보가 누락되었습니다.");
                // Rejects names that resolve outside the startup folder, such as "..\x.exe" or an
                // absolute path.
                if (!IsPathInsideFolder(saveFilePath, this.savedFilePath))
                    throw new Exception("다운로드 받을 파일명이 올바르지 않습니다.");
                // The file is fetched by type code and version, not by name; the name only decides
                // where it is saved.
                string URL = string.Format(@"{0}/agentDownload?sw_biz_tp_cd={1}&compo_ver={2}", url, sw_biz_tp_cd, compo_ver);

                client = new System.Net.WebClient();
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

                // Relative path, so it resolves against the current working directory, not the
                // startup folder.
                File.Delete("ElmetroAgentUpdate.exe");


                // Mono의 WebClient는 비동기 완료를 UI 스레드로 보내므로 여기서 기다리면 끝나지 않는다: 동기로 받는다.
                client.DownloadFile(new Uri(URL), this.savedFilePath);


                // The downloaded version is recorded under the update program's key only after the
                // download finished without throwing.
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Agent.Update", compo_ver);

                string message = messageUtil.SetMessage("msg.agentupdate.completed", apnd_file_nm, compo_ver);
                _logUtil.SaveErrorLog(message, logger, "INFO");
            }
            catch (System.Net.WebException ex)
            {
                // A network failure shows a warning and is logged; the exception is not rethrown.
                MessageBox.Show("파일 다운로드에 실패하였습니다.\r\n네트워크 연결 상태를 확인하시거나 ELMETRO e-Form 포털(https://ef.portal.example)의 공지를 확인하여 주시기 바랍니다.",
                                "ELMETRO e-Form Agent 업데이트 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                string message = messageUtil.SetMessage("error.agent.agentUpdateError");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
            }
            catch (System.Exception ex)
            {
                // Other failures, including a rejected file name, are only logged.
                _logUtil.SaveErrorLog(ex.Message, logger, "ERROR");
            }
        }

        /// <summary>
        /// 파일 경로가 기준 폴더 안에 있는지 확인
        /// </summary>
        private static bool IsPathInsideFolder(string baseDir, string filePath)
        {
            // Adding one separator to the normalized base prevents prefix matches on sibling
            // folders. Example: base C:\App gives root C:\App\, so C:\App\a.exe passes and
            // C:\AppData\a.exe does not. The comparison ignores case.
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Rest Url 가져오기
        /// </summary>
        /// <param name="addUrl">추가할 Url 주소</param>
        /// <returns></returns>
        private string GetRestUrl(string addUrl)
        {
            string protocol;
            string ip = "";
            string port = "";

            string serverType = ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                ip = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serverType)];
                port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serverType)];
            }
            catch (Exception)
            {
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", serverType) + " 또는 " + string.Format("DocServer.{0}.Port", serverType)
                    + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string dconname = string.Empty;

            // Broker servers use their own REST context name.
            if (serverType.Equals("Brk"))
            {
                dconname = ConfigurationManager.AppSettings["DocServer.Brk.Rest"];
            }
            else
            {
                dconname = ConfigurationManager.AppSettings["DocServer.Rest"];
            }

            string secure = ConfigurationManager.AppSettings["Server.Secure"];
            // Only Y or y selects https; any other value, including an empty string, selects http.
            if (secure.Equals("Y") || secure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            //프로토콜://ipaddress:portno/도메인명/addUrl
            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ip, port, dconname, addUrl);
        }

        /// <summary>
        /// Rest Url 가져오기
        /// </summary>
        /// <param name="addUrl">추가할 Url 주소</param>
        /// <returns></returns>
        private string GetRestUrlUpdate(string addUrl)
        {
            string protocol;
            string ip = "";
            string port = "";

            string serverType = ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                // Other server types resolve the same way as GetRestUrl. The broker type tries the
                // DocServer, Server and ChunaServer keys in that order and takes the first whose
                // IPAddress is not an empty string; an absent key reads as null, which also passes
                // that test.
                if (serverType == "Brk")
                {

                    if (ConfigurationManager.AppSettings[$"DocServer.{serverType}.IPAddress"] != "")
                    {
                        ip = ConfigurationManager.AppSettings[$"DocServer.{serverType}.IPAddress"];
                        port = ConfigurationManager.AppSettings[$"DocServer.{serverType}.Port"];
                    }
                    else if (ConfigurationManager.AppSettings[$"Server.{serverType}.IPAddress"] != "")
                    {
                        ip = ConfigurationManager.AppSettings[$"Server.{serverType}.IPAddress"];
                        port = ConfigurationManager.AppSettings[$"Server.{serverType}.Port"];
                    }
                    else if (ConfigurationManager.AppSettings[$"ChunaServer.{serverType}.IPAddress"] != "")
                    {
                        ip = ConfigurationManager.AppSettings[$"ChunaServer.{serverType}.IPAddress"];
                        port = ConfigurationManager.AppSettings[$"ChunaServer.{serverType}.Port"];
                    }

                }
                else
                {
                    ip = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serverType)];
                    port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serverType)];
                }
            }
            catch (Exception)
            {
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", serverType) + " 또는 " + string.Format("DocServer.{0}.Port", serverType)
                    + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string dconname = string.Empty;

            if (serverType.Equals("Brk"))
            {
                dconname = ConfigurationManager.AppSettings["DocServer.Brk.Rest"];
            }
            else
            {
                dconname = ConfigurationManager.AppSettings["DocServer.Rest"];
            }

            string secure = ConfigurationManager.AppSettings["Server.Secure"];
            if (secure.Equals("Y") || secure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            //프로토콜://ipaddress:portno/도메인명/addUrl
            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ip, port, dconname, addUrl);
        }

        /// <summary>
        /// File Url 가져오기
        /// </summary>
        /// <param name="securityType">보안유형</param>
        /// <returns></returns>
        public string GetFileUrl(HSecurityTypeEnum securityType, string addUrl = null)
        {
            string protocol;
            // Starts from the Ope entries, which are then overwritten with the entries for the
            // configured server type.
            string ip = ConfigurationManager.AppSettings["DocServer.Ope.IPAddress"];
            string port = ConfigurationManager.AppSettings["DocServer.Ope.Port"];
            string dConName;

            string serverType = ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                ip = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serverType)];
                port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serverType)];
            }
            catch (Exception)
            {
                ip = ConfigurationManager.AppSettings["DocServer.Ope.IPAddress"];
                port = ConfigurationManager.AppSettings["DocServer.Ope.Port"];
            }

            // The file context name differs for broker servers.
            if (serverType.Equals("Brk"))
            {
                dConName = ConfigurationManager.AppSettings["DocServer.Brk.File"];
            }
            else
            {
                dConName = ConfigurationManager.AppSettings["DocServer.File"];
            }

            string secure = ConfigurationManager.AppSettings["Server.Secure"];
            if (secure.Equals("Y") || secure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            // Without addUrl the URL ends at the file context, and the download methods append
            // their own path and query.
            if (addUrl == null)
            {
                return string.Format("{0}://{1}:{2}/{3}", protocol, ip, port, dConName);
            }
            else
            {
                return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ip, port, dConName, addUrl);
            }

        }

        /// <summary>
        /// Notice 완료통보서 정보 조회
        /// </summary>
        private void getefomNtfcList(string ntfcTySym)
        {
            // chkNtfc marks whether the current record produced text worth storing; it is reset
            // for every record.
            bool chkNtfc = false;

            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            // Returns without a request when no Ykiho decrypts, or when every document setting is
            // off.
            if (string.IsNullOrEmpty(ykiho))
                return;

            string chkSq1Rvd = ConfigurationManager.AppSettings["Doc.TypeSq1Rvd"];
            string chkSq1RvdTA = ConfigurationManager.AppSettings["Doc.TypeSq1RvdTA"];
            string chkSq1Sbrn = ConfigurationManager.AppSettings["Doc.TypeSupplement"];
            string chkSq1SbrnTA = ConfigurationManager.AppSettings["Doc.TypeSupplementTA"];
            string chkObtn = ConfigurationManager.AppSettings["Doc.TypeDissent"];
            string chkObtnTA = ConfigurationManager.AppSettings["Doc.TypeDissentTA"];
            string chkAsm = ConfigurationManager.AppSettings["Doc.TypeAssessment"];
            string chkMdfc = ConfigurationManager.AppSettings["Doc.TypeMedicalfee"];
            string chkSdbk = ConfigurationManager.AppSettings["Doc.TypeDiReqSdbk"];
            string chkNdrgKnd3 = ConfigurationManager.AppSettings["Doc.TypeNdrgKnd3"];
            string chkNdrgAsm = ConfigurationManager.AppSettings["Doc.TypeNdrgAsm"];

            if (!chkSq1Rvd.Equals("Y") && !chkSq1RvdTA.Equals("Y")
                && !chkSq1Sbrn.Equals("Y") && !chkSq1SbrnTA.Equals("Y")
                && !chkObtn.Equals("Y") && !chkObtnTA.Equals("Y")
                && !chkAsm.Equals("Y") && !chkMdfc.Equals("Y") && !chkSdbk.Equals("Y") && !chkNdrgKnd3.Equals("Y") && !chkNdrgAsm.Equals("Y"))
            {
                return;
            }

            HttpUtil http = new HttpUtil();

            string serverType = ConfigurationManager.AppSettings["Server.Type"];

            // getreqdatano splits "01','02" into 01 and 02, so the server gets the highest request
            // number stored for either symbol.
            string ntfcType_param = this.getreqdatano("01','02", serverType, ykiho);

            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("reqDataNo={0}", ntfcType_param);
            stringBuilder.AppendFormat("&ykiho={0}", ykiho);
            stringBuilder.AppendFormat("&ntfcTySym={0}", ntfcTySym);

            // ntfcTySym from the caller is sent unchanged; Initialize and the timer both pass
            // "01".
            http.Url = string.Format("{0}?{1}", this.GetRestUrl("efomNtfcList"), stringBuilder.ToString());
            http.SecurityType = HSecurityTypeEnum.Plain;

            HRespNoticeInfo noticeInfo = http.Request<HRespNoticeInfo>(HContentTypeEnum.Json);

            // Exceptions from the request or from any record are not caught here. Initialize's try
            // logs them, while the timer has no handler around this call.
            for (int i = 0; i < noticeInfo.NoticeInfos.Length; i++)
            {
                StringBuilder strInsertSql = new StringBuilder();
                string essPara = string.Empty;
                string shwPara = string.Empty;

                chkNtfc = false;

                // Type 01 records get local text built from their document type and count, and
                // only types whose setting is Y qualify. Codes 02 and 03 are split by insurance
                // type: below 8 for the regular settings, exactly 8 for the TA ones.
                if (noticeInfo.NoticeInfos[i].ntfc_ty_sym == "01")
                {
                    // Example: fom_ref_biz_tp_cd "03", insup_tp_cd "8" and Doc.TypeDissentTA=Y
                    // store the TA dissent text with the record's count. insup_tp_cd must parse as
                    // an integer, or Convert.ToInt32 throws.
                    if (noticeInfo.NoticeInfos[i].fom_ref_biz_tp_cd == "02" && (Convert.ToInt32(noticeInfo.NoticeInfos[i].insup_tp_cd) < 8) && chkSq1Sbrn == "Y")
                    {
                        essPara = "심사(심사보완)";
                        shwPara = "심사(심사보완) 자료요청이 " + noticeInfo.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chkNtfc = true;
                    }
                    if (noticeInfo.NoticeInfos[i].fom_ref_biz_tp_cd == "03" && (Convert.ToInt32(noticeInfo.NoticeInfos[i].insup_tp_cd) < 8) && chkObtn == "Y")
                    {
                        essPara = "심사(이의신청 보완)";
                        shwPara = "심사(이의신청 보완) 자료요청이 " + noticeInfo.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chkNtfc = true;
                    }
                    if (noticeInfo.NoticeInfos[i].fom_ref_biz_tp_cd == "02" && (Convert.ToInt32(noticeInfo.NoticeInfos[i].insup_tp_cd) == 8) && chkSq1SbrnTA == "Y")
                    {
                        essPara = "자보심사(심사보완)";
                        shwPara = "자보심사(심사보완) 자료요청이 " + noticeInfo.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chkNtfc = true;
                    }
                    if (noticeInfo.NoticeInfos[i].fom_ref_biz_tp_cd == "03" && (Convert.ToInt32(noticeInfo.NoticeInfos[i].insup_tp_cd) == 8) && chkObtnTA == "Y")
                    {
                        essPara = "자보심사(이의신청 보완)";
                        shwPara = "자보심사(이의신청 보완) 자료요청이 " + noticeInfo.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chkNtfc = true;
                    }
                    if (noticeInfo.NoticeInfos[i].fom_ref_biz_tp_cd == "04" && chkAsm == "Y")
                    {
                        essPara = "평가";
                        shwPara = "평가 자료요청이 " + noticeInfo.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chkNtfc = true;
                    }
                    if (noticeInfo.NoticeInfos[i].fom_ref_biz_tp_cd == "05" && chkMdfc == "Y")
                    {
                        essPara = "진료비확인";
                        shwPara = "진료비확인 자료요청이 " + noticeInfo.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chkNtfc = true;
                    }
                    if (noticeInfo.NoticeInfos[i].fom_ref_biz_tp_cd == "10" && chkNdrgAsm == "Y")
                    {
                        essPara = "신포괄정보관리평가";
                        shwPara = "신포괄정보관리평가 자료요청이 " + noticeInfo.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chkNtfc = true;
                    }
                }
                else if (noticeInfo.NoticeInfos[i].ntfc_ty_sym == "02")
                {
                    // Type 02 records keep the server's own title and body, with apostrophes
                    // replaced by backticks.
                    essPara = noticeInfo.NoticeInfos[i].ess_para_dtl_txt.Replace("'", "`");
                    shwPara = noticeInfo.NoticeInfos[i].shw_para_dtl_txt.Replace("'", "`");
                    chkNtfc = true;
                }

                // Records of other types, and type 01 records whose code has no enabled setting,
                // are not stored.
                if (chkNtfc)
                {

                    // Unlike GetNoticeList, this stores YKIHO, so the "N" popup's YKIHO = @ykiho
                    // filter can find these rows.
                    strInsertSql.AppendLine(@"INSERT INTO TBIEF101(REQ_DATA_NO, FOM_REF_BIZ_TP_CD, INSUP_TP_CD, COUNT, NTFC_TY_SYM, ESS_PARA_DTL_TXT, SHW_PARA_DTL_TXT, CRD_DT, SERVER_TYPE, YKIHO) " +
                                            "VALUES(@reqDataNo, @fomRefBizTpCd, @insupTpCd, @count, @ntfcTySym, @essPara, @shwPara, @crdDt, @serverType, @ykiho)");

                    //DB처리
                    using (var cons = new SQLiteConnection(strConn))
                    {
                        string Query = strInsertSql.ToString();

                        cons.Open();

                        //SQL문의 정확성을 확인할 때는 BeginTransaction()의 코드를 주석처리 하여야 확인 가능합니다.
                        SQLiteTransaction dbTrans = cons.BeginTransaction();
                        SQLiteCommand insertCommand = new SQLiteCommand(Query, cons);
                        insertCommand.Connection = cons;
                        insertCommand.Transaction = dbTrans;

                        try
                        {
                            insertCommand.CommandText = Query;
                            insertCommand.Parameters.AddWithValue("@reqDataNo", noticeInfo.NoticeInfos[i].req_data_no + "");
                            insertCommand.Parameters.AddWithValue("@fomRefBizTpCd", noticeInfo.NoticeInfos[i].fom_ref_biz_tp_cd + "");
                            insertCommand.Parameters.AddWithValue("@insupTpCd", noticeInfo.NoticeInfos[i].insup_tp_cd + "");
                            insertCommand.Parameters.AddWithValue("@count", noticeInfo.NoticeInfos[i].count + "");
                            insertCommand.Parameters.AddWithValue("@ntfcTySym", noticeInfo.NoticeInfos[i].ntfc_ty_sym + "");
                            insertCommand.Parameters.AddWithValue("@essPara", essPara + "");
                            insertCommand.Parameters.AddWithValue("@shwPara", shwPara + "");
                            insertCommand.Parameters.AddWithValue("@crdDt", noticeInfo.NoticeInfos[i].crd_dt.Substring(0, 10));
                            insertCommand.Parameters.AddWithValue("@serverType", serverType + "");
                            insertCommand.Parameters.AddWithValue("@ykiho", noticeInfo.NoticeInfos[i].ykiho + "");
                            insertCommand.ExecuteNonQuery();
                            dbTrans.Commit();
                            strInsertSql.Clear();
                        }
                        catch (SQLiteException sqlEx)
                        {
                            dbTrans.Rollback();
                            MessageBox.Show(sqlEx.Message);
                            // A SQLite error shows its message and stops storing the rest of this
                            // batch.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 비정기 업무 요청번호 최대값 조회
        /// </summary>
        private string getreqdatano(string ntfcTySym, string servertype, string ykiho)
        {
            // Returns "0" when no row matches: MAX over no rows is NULL, which the DataRow holds
            // as DBNull and ToString turns into an empty string.
            string rtnstr = "0";

            // Several symbols arrive as one string with "','" between them. Splitting turns
            // "01','02" into two values, bound as @sym0, @sym1 and so on; null becomes one empty
            // symbol.
            string[] syms = (ntfcTySym ?? "").Split(new[] { "','" }, StringSplitOptions.None);
            string strNtfcTySym = string.Empty;
            for (int i = 0; i < syms.Length; i++)
                strNtfcTySym += (i > 0 ? "," : "") + "@sym" + i;

            DataTable dataTable = new DataTable();

            using (SQLiteConnection con = new SQLiteConnection(strConn))
            {
                SQLiteCommand Cmd = new SQLiteCommand();
                Cmd.CommandType = CommandType.Text;
                con.Open();

                // REQ_DATA_NO is TEXT, so MAX compares strings.
                string sql = "SELECT MAX(req_data_no) req_data_no " +
                             " FROM TBIEF101 " +
                             "WHERE NTFC_TY_SYM IN (" + strNtfcTySym + ") " +
                             "  AND server_type = @serverType " +
                             "  AND IFNULL(YKIHO, @ykiho) = @ykiho";

                Cmd.CommandText = sql;
                Cmd.Connection = con;
                for (int i = 0; i < syms.Length; i++)
                    Cmd.Parameters.AddWithValue("@sym" + i, syms[i]);
                Cmd.Parameters.AddWithValue("@serverType", servertype ?? "");
                Cmd.Parameters.AddWithValue("@ykiho", ykiho ?? "");

                using (var adapter = new SQLiteDataAdapter(Cmd))
                {
                    adapter.Fill(dataTable);

                    if (dataTable.Rows[0]["req_data_no"].ToString() != "")
                    {
                        rtnstr = dataTable.Rows[0]["req_data_no"].ToString();
                    }
                }

                return rtnstr;
            }
        }

        /// <summary>
        /// Returns the highest id in fhira.db's Log table, or "0" when the table is empty.
        /// Initialize calls it outside its try, so a missing Log table throws straight out of
        /// Initialize.
        /// </summary>
        private string getlogmaxID()
        {
            string rtnstr = "0";

            DataTable dataTable = new DataTable();

            using (SQLiteConnection con = new SQLiteConnection(strConn))
            {
                SQLiteCommand Cmd = new SQLiteCommand();
                Cmd.CommandType = CommandType.Text;
                con.Open();
                string sql = "select MAX(id) maxid " +
                             " from Log";

                Cmd.CommandText = sql;
                Cmd.Connection = con;

                using (var adapter = new SQLiteDataAdapter(Cmd))
                {
                    adapter.Fill(dataTable);

                    if (dataTable.Rows[0]["maxid"].ToString() != "")
                    {
                        rtnstr = dataTable.Rows[0]["maxid"].ToString();
                    }
                }

                return rtnstr;
            }
        }

        /// <summary>
        /// Creates TBIEF101 if it is absent; otherwise it adds any of READ_CHECK, CRD_DT,
        /// SERVER_TYPE or YKIHO that the stored CREATE statement lacks. It must run before the
        /// notice queries, which all filter on these columns.
        /// </summary>
        private void createtable_TBIEF101()
        {
            string res_directory = Path.Combine(System.Windows.Forms.Application.StartupPath, "data");

            // Connects to the same data\fhira.db under the startup folder that strConn names.
            SQLiteConnection conn = new SQLiteConnection(@"Data Source=" + res_directory + @"\fhira.db");
            conn.Open();

            // Counts sqlite_master entries named TBIEF101, whatever their type.
            SQLiteCommand cmdId = new SQLiteCommand("select count(*) cnt from sqlite_master Where Name = 'TBIEF101'", conn);

            int cntId = Convert.ToInt32(cmdId.ExecuteScalar());

            if (cntId <= 0)
            {
                cmdId.CommandText = "CREATE TABLE TBIEF101 ("
                                  + "REQ_DATA_NO TEXT"
                                  + ", FOM_REF_BIZ_TP_CD TEXT"
                                  + ", INSUP_TP_CD	TEXT"
                                  + ", COUNT	TEXT"
                                  + ", NTFC_TY_SYM TEXT"
                                  + ", ESS_PARA_DTL_TXT TEXT"
                                  + ", SHW_PARA_DTL_TXT TEXT"
                                  + ", CRD_DT TEXT"
                                  + ", READ_CHECK TEXT DEFAULT 'N'"
                                  + ", SERVER_TYPE TEXT"
                                  + ", YKIHO TEXT"
                                  + " )";
                cmdId.ExecuteNonQuery();
            }
            else
            {
                //READ_CHECK 체크 추가
                cmdId = new SQLiteCommand("SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%READ_CHECK%'", conn);

                // A column counts as present when its name appears anywhere in the table's CREATE
                // text, tested with LIKE. A newly added READ_CHECK defaults to 'N', so existing
                // rows become unread.
                if (Convert.ToInt32(cmdId.ExecuteScalar()) == 0)
                {
                    cmdId.CommandText = "ALTER TABLE TBIEF101 ADD COLUMN READ_CHECK TEXT DEFAULT 'N' ";
                    cmdId.ExecuteNonQuery();
                }

                //CRD_DT  추가
                cmdId = new SQLiteCommand("SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%CRD_DT%'", conn);

                if (Convert.ToInt32(cmdId.ExecuteScalar()) == 0)
                {
                    cmdId.CommandText = "ALTER TABLE TBIEF101 ADD COLUMN CRD_DT TEXT";
                    cmdId.ExecuteNonQuery();
                }

                //SERVER_TYPE 추가
                cmdId = new SQLiteCommand("SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%SERVER_TYPE%'", conn);

                if (Convert.ToInt32(cmdId.ExecuteScalar()) == 0)
                {
                    cmdId.CommandText = "ALTER TABLE TBIEF101 ADD COLUMN SERVER_TYPE TEXT";
                    cmdId.ExecuteNonQuery();
                }

                //YKIHO 추가
                cmdId = new SQLiteCommand("SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%YKIHO%'", conn);

                if (Convert.ToInt32(cmdId.ExecuteScalar()) == 0)
                {
                    cmdId.CommandText = "ALTER TABLE TBIEF101 ADD COLUMN YKIHO TEXT";
                    cmdId.ExecuteNonQuery();
                }
            }

            conn.Close();
        }

        /// <summary>
        /// 요양기관기호 복호화 오류시 원인파악을 위해 추가
        /// </summary>
        private void CheckEncryptedYkiho()
        {
            // Raw, still-encrypted value from appSettings.
            string chkYkiho = ConfigurationManager.AppSettings["Ykiho"];

            // A non-empty value that decrypts to empty is treated as unencrypted. Ykiho is then
            // cleared and every document setting is set to N, so no notice query runs for it until
            // the user sets it again. Each change is a separate load and save of the config file.
            if (!string.IsNullOrEmpty(chkYkiho) && string.IsNullOrEmpty(EncryptionUtil.DecryptStringFromBytes(chkYkiho)))
            {
                SetValueBySectionNameAndKey("appSettings", "Ykiho", string.Empty);
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeAll", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeSq1Rvd", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeSq1RvdTA", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeSupplement", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeDissent", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeSupplementTA", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeDissentTA", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeAssessment", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeMedicalfee", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeDiReqSdbk", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeNdrgKnd3", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeNdrgAsm", "N");
                MessageBox.Show("요양기관기호 정보가 암호화되어 있지 않아 사용자 설정을 초기화합니다.\r\n필요한 경우, Agent 환경설정에서 다시 셋팅해 주시기 바랍니다.", "ELMETRO e-Form Agent");
            }
        }

        /// <summary>
        ///  TLB 업데이트 확인
        /// </summary>
        private bool tlbCheck(string Filenm)
        {
            // Compares the DLL and tlb with the same base name in the install folder.
            string dllfilepath = currentPath + @"\" + Filenm + ".dll";
            string tlbfilepath = currentPath + @"\" + Filenm + ".tlb";

            FileInfo dllFile = new FileInfo(dllfilepath);
            FileInfo tlbFile = new FileInfo(tlbfilepath);

            // Example: a DLL written after its tlb returns false. A missing file reports the
            // earliest file time, so a missing tlb fails through the Exists test and a missing DLL
            // never counts as newer. Length is read only when the tlb exists.
            if (dllFile.LastWriteTime > tlbFile.LastWriteTime || !tlbFile.Exists || tlbFile.Length == 0)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// 다이나믹 메뉴 이벤트
        /// </summary>
        private void DynamicMenu_Click(object sender, EventArgs e)
        {
            // Tag holds the link, and ToolTipText holds the top menu name that CreateMenu put
            // there.
            string url = ((ToolStripItem)sender).Tag.ToString();
            string menuName = ((ToolStripItem)sender).Text.ToString();
            string menuId = ((ToolStripItem)sender).Name.ToString();
            string topMenuName = ((ToolStripItem)sender).ToolTipText.ToString();

            // Still encrypted here; it is decrypted only where it is compared or shown.
            string userCode = System.Configuration.ConfigurationManager.AppSettings["Ykiho"];
            string chkLogin = "N";
            string chkServerType = string.Empty;

            string serverType = ConfigurationManager.AppSettings["Server.Type"];

            // Broker servers cannot open dynamic pages, and this check comes before the link
            // tests.
            if (serverType.Equals("Brk"))
            {
                MessageBox.Show("현재 설정된 전송서버(브로커)에서는 사용할 수 없는 기능입니다.", "ELMETRO e-Form Agent");
                return;
            }

            if (string.IsNullOrEmpty(url))
                return;

            // about:blank marks pages that are not available on this server.
            if (url == "about:blank")
            {
                MessageBox.Show(@"현재 설정된 서버에서는 조회할 수 없는 페이지입니다.", "ELMETRO e-Form Agent");
                return;
            }


            // Label for the window title; other server types leave it empty.
            switch (serverType)
            {
                case "Ope":
                    chkServerType = "운영";
                    break;
                case "Dev":
                    chkServerType = "검증";
                    break;
                case "Tst":
                    chkServerType = "개발";
                    break;
            }

            // Whether login is needed comes from the cached menu response, matched by menuId, and
            // a later duplicate id overrides an earlier one. With no match, as for my-menu items
            // missing from it, chkLogin stays N and the page opens without a token check.
            JsonResponse jsonRes = JsonConvert.DeserializeObject<JsonResponse>(Common.DynamicMenu);

            if (jsonRes.Data != null)
            {
                for (int i = 0; i < jsonRes.LenOfData(); i++)
                {
                    MasterDataJson mdata = jsonRes.Data[i];
                    if (menuId == mdata.menuId)
                    {
                        chkLogin = mdata.mnuLnkyn;
                    }
                }
            }

            if (chkLogin == "Y")
            {

                // With SSO disabled in the settings, every page that needs login is blocked.
                if (ConfigurationManager.AppSettings["SsoNoUse.Yn"] == "Y")
                {
                    MessageBox.Show("에이전트 설정(SSO 사용안함)에 따라 해당 서비스는 이용하실 수 없습니다.", "ELMETRO e-Form Agent", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //빈 값이 아니면 token 체크
                if (userCode != "")
                {
                    // fnGetToken writes into this builder, and its capacity of 2000 is the space
                    // offered to the native call.
                    StringBuilder getToken = new StringBuilder(2000);

                    fnGetToken(getToken);

                    string elmetro_gettoken = getToken.ToString();
                    // The token text is searched for this marker. Substring(ind, 22).Substring(14,
                    // 8) keeps the eight characters right after the 14-character marker, and these
                    // are compared with the decrypted Ykiho.
                    int ind = elmetro_gettoken.IndexOf("ElmetroOrganNo");

                    if (ind != -1)
                    {
                        elmetro_gettoken = elmetro_gettoken.Substring(ind, 22).Substring(14, 8);

                        // On a mismatch, Yes logs out and fetches a new token, while No abandons
                        // opening the page.
                        if (EncryptionUtil.DecryptStringFromBytes(userCode) != elmetro_gettoken)
                        {
                            if (MessageBox.Show("다른 요양기관으로 SSO 로그인 되어 있습니다. 현재 서비스를 요청한 기관("
                                + EncryptionUtil.DecryptStringFromBytes(userCode) + ")으로 갱신 하시겠습니까?", "ELMETRO e-Form Agent SSO 갱신", MessageBoxButtons.YesNo)
                                == DialogResult.Yes)
                            {
                                fnLogOut();
                                getToken.Clear();
                                fnGetToken(getToken);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // When the token has no marker, it logs out and fetches a token again
                        // without asking.
                        fnLogOut();
                        getToken.Clear();
                        fnGetToken(getToken);
                    }

                    //토큰이 없는 경우 재인증 필요
                    if (getToken.Length == 0 || getToken.Length == 6)
                    {
                        // A token length of 0 or 6 after those calls leads to a fresh
                        // authentication through DocService.userToken. On failure the error is
                        // shown unless its code is Cancel_Error, and in both cases the page is not
                        // opened.
                        DocService docService = new DocService();

                        if (!docService.userToken(EncryptionUtil.DecryptStringFromBytes(userCode)))
                        {
                            if (!docService.TokenErrorResponse.ErrorCode.Equals("Cancel_Error"))
                            {
                                MessageBox.Show(docService.TokenErrorResponse.ErrorMessage, "ELMETRO e-Form Agent", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else
                                return;
                        }
                    }
                }
                else
                {
                    // Pages that need login require a configured Ykiho.
                    MessageBox.Show("로그인이 필요한 서비스 입니다.\n[환경설정]에서 요양기관기호 설정 후 다시 시도하시기 바랍니다."
                        , "ELMETRO e-Form Agent"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Warning);
                    return;
                }
            }

            // Title format: top menu - item (id) - institution code - server label.
            string strTitle = topMenuName + " - " + menuName + " (" + menuId + ") - 현재기관기호(" + EncryptionUtil.DecryptStringFromBytes(userCode) + ") - " + chkServerType;
            // Opened modeless, so several pages can be open at the same time.
            AgentWebBrowser main = new AgentWebBrowser(url, menuName, menuId);
            main.Text = strTitle;
            main.Show();
        }

        /// <summary>
        /// Tray 아이콘 더블클릭: MainForm 열기
        /// </summary>
        private void ni_DoubleClick(object Sender, EventArgs e)
        {
            // A MainForm is created before the search. When one is already open, that one is
            // restored and activated, and the new one is disposed without being shown.
            MainForm frm = new MainForm(sys);

            foreach (Form form in Application.OpenForms)
            {
                if (form.Name != "MainForm")
                    continue;

                if (form.WindowState == FormWindowState.Minimized)
                    form.WindowState = FormWindowState.Normal;

                form.Activate();
                frm.Dispose();

                return;
            }

            frm.Show();
            // Tab 1 is the settings tab in SetMainFormTab's mapping.
            frm.SetTab(1);
            frm.Activate();
        }
    }
}
