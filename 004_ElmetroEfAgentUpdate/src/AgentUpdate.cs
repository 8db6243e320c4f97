/*
 * Runs an update pass for a locally installed set of components. It asks a REST server for the
 * current component list and downloads any file that is missing, empty, of a different version or
 * of a different size. It re-registers the affected assemblies in the GAC and for COM, then
 * restarts the main agent. Load starts a BackgroundWorker whose DoWork does the network and file
 * work and records results in updatelog and updateErrlog. RunWorkerCompleted re-checks type
 * libraries and picks the UI outcome from those two strings; closing the form writes file versions
 * into belrinex.exe.config and launches belrinex.exe only when updateErrlog is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Elmetro.Ef.Agent.Update;
using Elmetro.Ef.Agent.Update.Control;
using Elmetro.Ef.Agent.Update.Model.Response;
using Elmetro.Ef.Agent.Update.Util;
using Microsoft.Win32;
using Newtonsoft.Json;
using Ionic.Zip;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Util;
using LogUtil = Elmetro.Ef.Agent.Update.Util.LogUtil;
using JsonResponse = Elmetro.Di.Api.Model.Response.JsonResponse;
using MasterDataJson = Elmetro.Di.Api.Model.Response.MasterDataJson;

namespace Elmetro.Ef.Agent.Update
{
    [System.Runtime.InteropServices.Guid("285F17C9-6666-4AB3-835F-154F1AC177F7")]
    public partial class AgentUpdate : CommonForm
    {
        // Logger 객체 선언
        private static LogUtil _logUtil = FormatterServices.GetSafeUninitializedObject(
            typeof(LogUtil)) as LogUtil;
        /// <summary>
        /// Source name passed with every SaveErrorLog call in this class. The static _logUtil above
        /// is created by GetSafeUninitializedObject, so no LogUtil constructor runs and its fields
        /// start at their default values.
        /// </summary>
        private static readonly string logger = "Agent Update";
        /// <summary>
        /// Full path of the last non-SD download under Application.StartupPath; DownloadNewAgent
        /// sets it and the ET unzip step in DoWork overwrites it.
        /// </summary>
        private string savedFilePath;
        /// <summary>
        /// Download target for SD records, which go into the data subfolder rather than the startup
        /// folder.
        /// </summary>
        private string dbSavedFilePath;
        /// <summary>
        /// Base folder for the .dll/.tlb timestamp checks, the config file, the version reads in
        /// DllConfigSave and the agent executable that StartAgent launches.
        /// </summary>
        private string currentPath = Common.GetCurrentPath();
        /// <summary>
        /// Config file of the main agent; every GetAppConfig and
        /// SetValueBySectionNameAndKeyAgentUpdate call reads or writes this file under currentPath,
        /// not this process's own config.
        /// </summary>
        private string _configFileName = "belrinex.exe.config";
        /// <summary>
        /// Only configExists reads from this folder.
        /// </summary>
        private string _tempdir = @"C:\Temp";
        /// <summary>
        /// Error text of the current run. Any non-empty value sends RunWorkerCompleted down the
        /// retry path, makes FormClosing ask before closing and keeps FormClosed from starting the
        /// agent. It is assigned, not appended, so only the last error is kept.
        /// </summary>
        private string updateErrlog = string.Empty;
        /// <summary>
        /// Collects "[file]" plus the server's remark for each downloaded record; if it is still
        /// empty after a run, nothing was downloaded and the form closes by itself.
        /// </summary>
        private string updatelog = string.Empty;
        /// <summary>
        /// Collects stdout and stderr of each cmd run. btnDetail_Click shows it and clears it;
        /// nothing else empties it, so output from several runs and retries can pile up.
        /// </summary>
        StringBuilder sbCmd = new StringBuilder();
        /// <summary>
        /// Held for the whole of DoWork, so two overlapping DoWork runs on this instance cannot
        /// interleave.
        /// </summary>
        private readonly object Locker = new object();
        /// <summary>
        /// One worker is reused for the first run and every retry; its handlers are attached once
        /// in SetInitialize.
        /// </summary>
        private readonly BackgroundWorker backAgentUpdate = new BackgroundWorker();

        /// <summary>
        /// Turns message keys into text and holds validation data that DownloadNewAgent clears and
        /// reloads after an SD download.
        /// </summary>
        MessageUtil messageUtil = new MessageUtil();

        /// <summary>
        /// Created for each download in DownloadNewAgent and disposed there.
        /// </summary>
        private WebClient client;
        /// <summary>
        /// Milliseconds allowed for the selectSwVersion request; Load may replace it from config.
        /// </summary>
        private int _timeout = 60000;

        /// <summary>
        /// Folder that FileListeners creates when absent and that GetReceivePath confines received
        /// files to.
        /// </summary>
        private string _Path = Common.GetCurrentPath();
        private delegate void SetControl();

        /// <summary>
        /// Order matters here. The controls exist first, then the startup Run entry is checked.
        /// Every process whose name starts with "belrinex" is killed before Load begins
        /// re-registering and replacing its files.
        /// </summary>
        public AgentUpdate(Common SYS)
            : base(SYS)
        {
            InitializeComponent();
            CheckRegedit();
            KillApplication("belrinex");
        }

        /// <summary>
        /// SetInitialize must run first because it attaches the DoWork and RunWorkerCompleted
        /// handlers that the RunWorkerAsync call at the end relies on.
        /// </summary>
        private void AgentUpdate_Load(object sender, EventArgs e)
        {
            SetInitialize();

            txtResult.Text = "업데이트 내역을 조회하고 있습니다.\r\n";
            
            //TLB 파일 Check
            reset_GAC_Registry("Elmetro.Ef.Eform");
            // Each reset call unregisters and re-registers the assembly only when its .dll is
            // newer than its .tlb; the two Set_GAC_Setting calls below always run a gacutil
            // install.
            reset_GAC_Registry("AlsaLor");
            reset_GAC_Registry("Elmetro.Ef.Chuna");
            reset_GAC_Registry("Elmetro.Dynamic");

            Set_GAC_Setting("Newtonsoft.Json");
            Set_GAC_Setting("Elmetro.Ef.View");

            var timeout = GetAppConfig("SelectSwVersion.Timeout");
            if (!string.IsNullOrEmpty(timeout))
            {
                // If "SelectSwVersion.Timeout" is not a number, TryParse still writes 0 into
                // _timeout; the 60000 default survives only when the key is absent or empty.
                int.TryParse(timeout, out _timeout);
            }

            _logUtil.SaveErrorLog("SelectSWVersion Timeout : " + _timeout, logger, "DEBUG");

            // Returns at once. DoWork runs on a pool thread, and RunWorkerCompleted is raised back
            // on the UI thread because the worker was started from it.
            backAgentUpdate.RunWorkerAsync();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            btnClose.Enabled = false;
            // Close raises FormClosing and FormClosed; FormClosed then saves versions to config,
            // starts the agent if no error is recorded, and exits the application.
            Close();
        }

        /// <summary>
        /// Runs once from Load. Calling it again would attach the handlers a second time, and each
        /// RunWorkerAsync would then run DoWork twice.
        /// </summary>
        private void SetInitialize()
        {
            // Loads validation data into messageUtil before any SD download can clear and reload
            // it.
            messageUtil.GetStdVldData();

            pgbUpdate.Style = ProgressBarStyle.Marquee;

            backAgentUpdate.DoWork += new DoWorkEventHandler(BackAgentUpdate_DoWork);
            backAgentUpdate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackAgentUpdate_RunWorkerCompleted);
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, whether it finished normally or set Cancel.
        /// The outcome is decided from updateErrlog and updatelog, not from e.Cancelled.
        /// </summary>
        private void BackAgentUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The type library checks come before the branch below because each one may set
            // updateErrlog and turn an otherwise successful run into the retry path.
            tlb_ReCheck("Elmetro.Ef.Chuna");
            tlb_ReCheck("Elmetro.Ef.Eform");
            tlb_ReCheck("AlsaLor");
            tlb_ReCheck("Elmetro.Dynamic");


            try {
                // Neither log was written: nothing was downloaded and no error occurred, so the
                // form closes itself without user action.
                if (updateErrlog == String.Empty && updatelog == String.Empty ) {
                    pgbUpdate.Style = ProgressBarStyle.Continuous;
                    pgbUpdate.Value = 100;
                    pgbUpdate.Update();
                    // The bar is repainted and held for half a second so the full state is visible
                    // before the window goes away.
                    Thread.Sleep(500);

                    txtResult.Text += "업데이트가 완료되었습니다. 자동으로 창이 닫힙니다.\r\n";
                    txtResult.Update();
                    txtResult.Select(txtResult.Text.Length, 0);
                    txtResult.ScrollToCaret();
                    // DoEvents lets the appended text paint before Close. Close then runs
                    // FormClosed, which saves versions, starts the agent and exits.
                    Application.DoEvents();
                
                    Close();

                } else if (updateErrlog == String.Empty && updatelog != String.Empty) {
                    // Files were downloaded without error. The change list is shown, and the user
                    // closes the form, which then starts the agent.
                    pgbUpdate.Style = ProgressBarStyle.Continuous;
                    pgbUpdate.Value = 100;
                    txtResult.Text += "업데이트가 완료되었습니다. 업데이트 내역 확인해주세요.\r\n\r\n" + updatelog + "\r\n\r\n";
                    txtResult.Update();
                    txtResult.Select(txtResult.Text.Length, 0);
                    txtResult.ScrollToCaret();
                    btnClose.Enabled = true;

                } else if (updateErrlog != String.Empty) {
                    // Error path: Close stays disabled, Retry reruns the same worker and Detail
                    // shows the captured cmd output. Closing through the title bar still goes
                    // through FormClosing, which asks first.
                    txtResult.Text += updateErrlog + "\r\n";
                    txtResult.Update();
                    txtResult.Select(txtResult.Text.Length, 0);
                    txtResult.ScrollToCaret();
                    btnClose.Enabled = false;
                    btnReStart.Enabled = true;
                    btnDetail.Enabled = true;

                } else {
                    pgbUpdate.Style = ProgressBarStyle.Continuous;
                    pgbUpdate.Value = 100;
                    txtResult.Text += "※ 업데이트 이후 프로그램 오류 발생시, 요양기관프로그램(OCS/EMR 등) 종료 후 다시 업데이트를 시도해 보시기 바랍니다.\r\n";
                    txtResult.Text += "(윈도우 우측 하단 > ELMETRO e - Form 아이콘 > 마우스 우클릭 및 \'재시작\' 선택)\r\n\r\n";   
                    txtResult.Text += "업데이트가 완료되었습니다. 업데이트 내역 확인해주세요.\r\n\r\n" + updatelog + "\r\n\r\n";
                    txtResult.Update();
                    txtResult.Select(txtResult.Text.Length, 0);
                    txtResult.ScrollToCaret();
                    btnClose.Enabled = true;
                }
                
                
            } catch (Exception ex) {
                txtResult.Text += ex.Message;
                txtResult.Update();
                txtResult.Select(txtResult.Text.Length, 0);
                txtResult.ScrollToCaret();
                btnClose.Enabled = false;
                btnReStart.Enabled = true;
                btnDetail.Enabled = true;
                // Clearing updateErrlog means a later close neither prompts in FormClosing nor
                // skips StartAgent in FormClosed.
                updateErrlog = String.Empty;
            }
        }

        /// <summary>
        /// Registers Filenm again when its .tlb is missing, empty or older than the .dll, then
        /// tests the same condition again and records an error if registration did not cure it. For
        /// a missing file, FileInfo.LastWriteTime returns a fixed early date, so a missing .tlb
        /// also passes the first comparison. Example: Elmetro.Dynamic.dll written after
        /// Elmetro.Dynamic.tlb triggers Set_GAC_Registry, whose RegAsm /tlb step is expected to
        /// write a newer .tlb.
        /// </summary>
        private void tlb_ReCheck(string Filenm)
        {

            string dllPath = currentPath + "\\" + Filenm + ".dll";
            string tlbPath = currentPath + "\\" + Filenm + ".tlb";
            FileInfo dllInfo = new FileInfo(dllPath);
            FileInfo tlbInfo = new FileInfo(tlbPath);

            if ( dllInfo.LastWriteTime > tlbInfo.LastWriteTime || (!tlbInfo.Exists) || (tlbInfo.Length == 0) ) {
                Set_GAC_Registry(Filenm);
            }
            
            // 등록 후의 .tlb 를 다시 읽음
            tlbInfo.Refresh();
            // FileInfo caches what it read, which is why Refresh is called above. Without it, a
            // true first test would stay true here, and an error would be reported even after a
            // successful registration.
            if ( dllInfo.LastWriteTime > tlbInfo.LastWriteTime || (!tlbInfo.Exists) || (tlbInfo.Length == 0) ) {
                // Each failing library replaces the previous message, so only the last one is
                // reported.
                updateErrlog = messageUtil.SetMessage("error.agentupdate.update : " + Filenm + ".tlb GAC 및 Registry 등록에 오류가 발생하였습니다. 실행되고 있는 프로그램(OCS/EMR 등) 종료 이후 재시도 버튼을 클릭해주세요.");
                _logUtil.SaveErrorLog(updateErrlog ,logger , "ERROR");
            }

        }
        /// <summary>
        /// <ul><li>메소드명  : BackAgentUpdate_DoWork</li></ul>
        /// <ul><li>작성일자 : 2017-01-18</li></ul>
        /// Agent 업데이트 정보 조회 메소드
        /// 서버에서 Agent 업데이트 정보를 조회하여 해당 내용을 가져옴
        /// </summary>
        /// <param name="sender">이벤트 처리기에 참조가 전달된 이벤트를 발생시킨 개체(object)</param>
        /// <param name="e">System.ComponentModel.DoWorkEventArgs</param>
        private void BackAgentUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // The HTTP request, every download, the unzip and the .db moves all run inside one
            // try. The first exception ends the whole pass, and the remaining records are not
            // processed.
            HttpUtil httpUtil;
            JsonResponse jsonResponse;

            lock (Locker)
            {
                try
                {
                    httpUtil = new HttpUtil();
                    httpUtil.Url = GetRestUrl("selectSwVersion");
                    httpUtil.Timeout = _timeout;
                    httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;
                    // POST with no body; the JSON reply carries a Data array with one record per
                    // component.
                    string updateResult = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, null);
                    jsonResponse = JsonConvert.DeserializeObject<JsonResponse>(updateResult);
                    // Remembers whether any ET record was downloaded and the name of the last one;
                    // only that archive is unzipped after the loop.
                    var rebootFile = false;
                    var rebootFileDownloadFileName = string.Empty;

                    // When Data is null, nothing is updated and the .db move below is also
                    // skipped.
                    if (jsonResponse.Data != null) {
                        var filename = string.Empty;
                        for (var idx = 0; idx < jsonResponse.LenOfData(); idx++) {
                            MasterDataJson SwMstr = jsonResponse.Data[idx];
                            filename = currentPath + "\\" + SwMstr.apnd_file_nm;
                            // SD records live under the data subfolder; all other files sit
                            // directly in currentPath.
                            if (SwMstr.sw_Biz_tp_cd == "SD") {filename = currentPath + "\\" + @"data" + "\\" + SwMstr.apnd_file_nm;}

                            FileInfo fileInfo = new FileInfo(filename);


                            // EX and AU records are never downloaded by this loop.
                            if ( SwMstr.sw_Biz_tp_cd != "EX" && SwMstr.sw_Biz_tp_cd != "AU" ) {
                                //파일이 존재하지 않는 경우
                                if (!fileInfo.Exists || fileInfo.Length == 0 )  {
                                    // First test: a missing or empty file is always fetched,
                                    // whatever its version.
                                    DownloadNewAgent(SwMstr.sw_Biz_tp_cd , SwMstr.Compo_Ver , SwMstr.apnd_file_nm );
                                    updatelog = updatelog + "[" + SwMstr.apnd_file_nm + "]" + "\r\n" + SwMstr.rmk_dtl_txt + "\r\n\r\n";
                                    if (SwMstr.sw_Biz_tp_cd == "ET" ) {
                                        rebootFile = true;
                                        rebootFileDownloadFileName = SwMstr.apnd_file_nm; 
                                    }

                                //버전이 일치하지 않는 경우
                                } else if (  SwMstr.sw_Biz_tp_cd == "AG" && SYS.AgentVersion != SwMstr.Compo_Ver || 
                                             SwMstr.sw_Biz_tp_cd == "EF" && SYS.EformVersion != SwMstr.Compo_Ver || 
                                             SwMstr.sw_Biz_tp_cd == "TK" && SYS.TokenVersion != SwMstr.Compo_Ver || 
                                             SwMstr.sw_Biz_tp_cd == "AP" && SYS.ApiVersion != SwMstr.Compo_Ver || 
                                             SwMstr.sw_Biz_tp_cd == "DI" && SYS.ComVersion != SwMstr.Compo_Ver || 
                                             SwMstr.sw_Biz_tp_cd == "CH" && SYS.ChunaVersion != SwMstr.Compo_Ver || 
                                             SwMstr.sw_Biz_tp_cd == "VI" && SYS.ViewVersion != SwMstr.Compo_Ver || 
                                             SwMstr.sw_Biz_tp_cd == "WS" && SYS.WebSocketVersion != SwMstr.Compo_Ver ||
                                             SwMstr.sw_Biz_tp_cd == "SD" && SYS.StdVldElmetroVersion != SwMstr.Compo_Ver ||
                                             SwMstr.sw_Biz_tp_cd == "ET" && SYS.EtcFileVersion != SwMstr.Compo_Ver ||
                                             SwMstr.sw_Biz_tp_cd == "FU" && SYS.FuVersion != SwMstr.Compo_Ver ||
                                             SwMstr.sw_Biz_tp_cd == "MS" && SYS.MsVersion != SwMstr.Compo_Ver ||
                                             SwMstr.sw_Biz_tp_cd == "DY" && SYS.DyVersion != SwMstr.Compo_Ver
                                           ) {
                                    // Second test, reached only when the file exists. && binds
                                    // tighter than ||, so each line pairs one type code with its
                                    // own version property on SYS. A mismatch on the line for the
                                    // record's code triggers the download; a code not listed never
                                    // matches here.
                                    DownloadNewAgent(SwMstr.sw_Biz_tp_cd, SwMstr.Compo_Ver, SwMstr.apnd_file_nm);
                                    updatelog = updatelog + "[" + SwMstr.apnd_file_nm + "]" + "\r\n" + SwMstr.rmk_dtl_txt + "\r\n\r\n";
                                    if (SwMstr.sw_Biz_tp_cd == "ET" ) {
                                        rebootFile = true;
                                        rebootFileDownloadFileName = SwMstr.apnd_file_nm; 
                                    }

                                } else if (Convert.ToInt32(fileInfo.Length) != Convert.ToInt32(SwMstr.apnd_file_sz) ) {
                                    // Third test: same version but a different byte count.
                                    // Convert.ToInt32 throws OverflowException for a local file of
                                    // 2 GB or more, and the general catch below turns that into an
                                    // error.
                                    DownloadNewAgent(SwMstr.sw_Biz_tp_cd, SwMstr.Compo_Ver, SwMstr.apnd_file_nm);
                                    updatelog = updatelog + "[" + SwMstr.apnd_file_nm + "]" + "\r\n" + SwMstr.rmk_dtl_txt + "\r\n\r\n";
                                    if (SwMstr.sw_Biz_tp_cd == "ET" ) {
                                        rebootFile = true;
                                        rebootFileDownloadFileName = SwMstr.apnd_file_nm; 
                                    }
                                }

                            }
                        }

                        if (rebootFile == true) {
                            var savedFileRootPath = Application.StartupPath;
                            savedFilePath = Path.Combine(savedFileRootPath, rebootFileDownloadFileName);
                            // The archive is extracted over the startup folder with overwrite, so
                            // files it contains replace the ones already there. Example: an ET
                            // record "etc.zip" downloaded to StartupPath\etc.zip is expanded into
                            // StartupPath.
                            UnZip(savedFilePath , savedFileRootPath );
                        }

                           
                        // Moves every .db file in the startup folder into data. If data has no
                        // file of that name, the file is copied and then deleted; otherwise it is
                        // only deleted, so the copy already in data is kept. This runs on every
                        // pass with non-null Data, not only after a download.
                        var sourcePath = Application.StartupPath;
                        var targetPath = Application.StartupPath + @"\data" ;
                        foreach (string dbfile in  System.IO.Directory.GetFiles(sourcePath))
                        {
                            FileInfo dbfileInfo = new FileInfo(dbfile);
                            if ( dbfileInfo.Extension == ".db" )
                            {
                                FileInfo tdbfileInfo = new FileInfo(Path.Combine(targetPath, Path.GetFileName(dbfile)));
                                if (!tdbfileInfo.Exists)
                                {
                                    dbfileInfo.CopyTo(tdbfileInfo.FullName, true);
                                    dbfileInfo.Delete();

                                } else {
                                    dbfileInfo.Delete();
                                }
                            }
                        }
                    }

                } catch (WebException ex) {
                    // Network failures, including a DownloadFile failure raised inside
                    // DownloadNewAgent, record the WebExceptionStatus name, for example Timeout.
                    updateErrlog = messageUtil.SetMessage("error.agentupdate.update", ex.Status.ToString());
                    _logUtil.SaveErrorLog(updateErrlog, logger, "ERROR");
                    // Cancel only sets e.Cancelled, which the completed handler does not read; the
                    // updateErrlog set above is what selects the error path.
                    e.Cancel = true;

                } catch (Exception ex) {
                    // Any other failure, such as a JSON, config or file error, records its
                    // message.
                    updateErrlog = messageUtil.SetMessage("error.agentupdate.unknown", ex.Message);
                    _logUtil.SaveErrorLog(updateErrlog, logger, "ERROR");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// <ul><li>메소드명  : FileListeners</li></ul>
        /// <ul><li>작성일자 : 2017-01-18</li></ul>
        /// agent 쪽에서 데이터를 받는 메소드
        /// </summary> 
        public void FileListeners()
        {
            // Blocks the calling thread for as long as the listener runs. It accepts one client at
            // a time on TCP port 1708 and handles each fully before accepting the next.
            DirectoryInfo direcInfo = new DirectoryInfo(_Path);

            // 해당 폴더경로 없을시 생성
            if (!direcInfo.Exists)
            {
                direcInfo.Create();
            }

            // 파일 소켓 통신
            TcpListener server = new TcpListener(1708);

            try
            {
                // Start throws if the port is already in use. The catch below prints the message,
                // and the finally stops the listener.
                server.Start();

                while (true)
                {
                    TcpClient tcpClient = server.AcceptTcpClient();
                    if (tcpClient != null)
                    {
                        //파일 클라이언트 핸들 정보.
                        try
                        {
                            // A failure while handling one client is swallowed so the loop keeps
                            // accepting; that file may be left partly written.
                            ClientHandle(tcpClient);
                        }

                        catch
                        {
                            //메시지 처리하지않음.
                        }

                    }

                } //end of while

            }

            catch (Exception e)
            {

                Console.WriteLine(e.Message);
                return;

            }

            finally
            {

                // Runs on every exit path, including the return in the catch.
                server.Stop();

            }

        }

        /// <summary>
        /// <ul><li>메소드명  : ClientHandle</li></ul>
        /// <ul><li>작성일자 : 2017-01-18</li></ul>
        /// Agent로 소켓데이터(파일)을 받는 프로세스
        /// </summary> 
        public bool ClientHandle(TcpClient tcpClient)
        {
            // Reads on this client time out after 100 ms, so a sender that pauses longer makes
            // Read throw and ends the transfer with an exception.
            tcpClient.ReceiveTimeout = 100;

            NetworkStream networkStream = tcpClient.GetStream();
            FileStream f = null;

            try
            {
                // The exchange goes: the client sends the file name, the server echoes a full
                // path, the client sends the size as ASCII digits, the server answers "READY", and
                // the client sends the bytes. Each step takes the bytes of a single Read as one
                // whole message.
                if (networkStream.CanRead && networkStream.CanWrite)
                {
                    // 저장할 파일명 수신
                    byte[] FilenmData = new byte[tcpClient.ReceiveBufferSize];
                    int nameLength = networkStream.Read(FilenmData, 0, FilenmData.Length);
                    string Filenm = Encoding.UTF8.GetString(FilenmData, 0, nameLength);
                    // Throws UnauthorizedAccessException before anything is written if the name
                    // resolves outside _Path.
                    string receivePath = GetReceivePath(Filenm);

                    // The echoed path is built from _Path and the raw name, not from receivePath.
                    byte[] fpath = Encoding.UTF8.GetBytes(_Path + "\\" + Filenm);
                    networkStream.Write(fpath, 0, fpath.Length);

                    // 파일 길이 수신                
                    int sizeTextLength = 0;
                    byte[] bufSize = new byte[tcpClient.ReceiveBufferSize];
                    sizeTextLength = networkStream.Read(bufSize, 0, bufSize.Length);
                    // Non-numeric size text makes Convert.ToInt32 throw FormatException, which
                    // propagates out of ClientHandle. Example: "2048" gives a fileSize of 2048.
                    int fileSize = Convert.ToInt32(Encoding.ASCII.GetString(bufSize, 0, sizeTextLength));

                    // 파일 수신 준비 완료 메시지 발송
                    byte[] Ready = Encoding.ASCII.GetBytes("READY");
                    networkStream.Write(Ready, 0, Ready.Length);

                    // 파일 쓰기
                    f = new FileStream(receivePath, FileMode.Create, FileAccess.Write, FileShare.None);

                    if (Filenm != string.Empty)
                    {
                        // Copies in 1024-byte chunks until the file reaches the announced size or
                        // the peer closes the stream (Read returns 0). Example: a fileSize of 2500
                        // needs reads of 1024, 1024 and 452 bytes when each Read returns a full
                        // buffer.
                        byte[] fmData = new byte[1024];
                        int readCount = 0;

                        do
                        {
                            // 파일 읽어오기
                            readCount = networkStream.Read(fmData, 0, fmData.Length);
                            if (readCount <= 0)
                            {
                                break;
                            }
                            // 읽어온 파일을 writing...
                            f.Write(fmData, 0, readCount);

                        } while (f.Length < fileSize);

                    }

                    // 잠시 Delay
                    Thread.Sleep(2000);

                    // 모두 쓴 파일는 저장, 스트림 파일 닫기                    
                    f.Flush();
                    f.Close();

                }
                // True is returned only when no exception occurred; failures are rethrown to the
                // caller.
                return true;
            }
            catch ( Exception  )
            {
                throw;                
            }
            finally
            {

                // 모두 쓴 스트림 저장, 스트림 파일 닫기
                if (f != null) f.Close();
                // Runs on success and on failure alike; closing f again after the normal Close has
                // no further effect.
                networkStream.Flush();
                networkStream.Close();

                tcpClient.Close();

            }

        }

        /// <summary>
        /// Resolves fileNm against _Path and refuses any result outside that folder. baseDir is
        /// normalised to end with exactly one backslash, so a sibling folder sharing the prefix
        /// does not pass. With _Path "C:\App", "..\App2\x.dll" resolves to "C:\App2\x.dll", which
        /// does not start with "C:\App\" and throws, while "sub\x.dll" gives "C:\App\sub\x.dll" and
        /// is returned. The comparison ignores case.
        /// </summary>
        private string GetReceivePath(string fileNm)
        {
            var baseDir = Path.GetFullPath(_Path + "\\").TrimEnd('\\', '/') + "\\";
            var fullPath = Path.GetFullPath(_Path + "\\" + fileNm);
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("수신 파일 경로가 저장 폴더를 벗어났습니다.");
            }
            return fullPath;
        }

        /// <summary>
        /// <ul><li>메소드명  : UnZip</li></ul>
        /// <ul><li>작성일자 : 2017-01-17</li></ul>
        /// 압축 파일을 해제시키는 메소드
        /// </summary>
        /// <param name="zipFileNm">해제시킬 zip 파일명</param>
        /// <param name="dirPath">해제시킨 파일이 저장될 경로</param>
        public static void UnZip(string zipFileNm, string dirPath)
        {
            // A null or empty name returns without touching the disk.
            if (string.IsNullOrEmpty(zipFileNm))
            {
                return;
            }

            // Entry names inside the archive are decoded with the EUC-KR code page.
            using (ZipFile zipFile = new ZipFile(zipFileNm, Encoding.GetEncoding("EUC-KR")))
            {
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // Existing files with the same names are replaced without prompting.
                zipFile.ExtractAll(dirPath, ExtractExistingFileAction.OverwriteSilently);
            }
        }

        /// <summary>
        /// <ul><li>메소드명  : DownloadNewAgent</li></ul>
        /// <ul><li>작성일자 : 2017-01-18</li></ul>
        /// 최신 Agent 다운로드 메소드
        /// </summary>
        /// <param name="sw_biz_tp_cd">SW 업무 구분 코드</param>
        /// <param name="compo_ver">Agent 버전</param>
        /// <param name="apnd_file_nm">저장될 agent 파일명</param>
        private void DownloadNewAgent(string sw_biz_tp_cd, string compo_ver, string apnd_file_nm)
        {
            // Unregisters the assembly that the type code maps to before its file is overwritten.
            // EF, DI, CH and DY go through gacutil /u and RegAsm /u; VI goes through gacutil /u
            // only. A failure is recorded in updateErrlog, but the download still goes ahead.
            try
            {
                if (sw_biz_tp_cd == "EF")
                {
                    Remove_GAC_Registry("Elmetro.Ef.Eform");
                }
                if (sw_biz_tp_cd == "DI")
                {
                    Remove_GAC_Registry("AlsaLor");
                }
                if (sw_biz_tp_cd == "VI")
                {
                    Remove_GAC_Setting("Elmetro.Ef.View");
                }

                if (sw_biz_tp_cd == "CH")
                {
                    Remove_GAC_Registry("Elmetro.Ef.Chuna");
                }
                if (sw_biz_tp_cd == "DY")
                {
                    Remove_GAC_Registry("Elmetro.Dynamic");
                }

            } catch (Exception ex) { 
                updateErrlog = messageUtil.SetMessage("error.agentupdate.gacremove" , ex.Message );
                _logUtil.SaveErrorLog(updateErrlog, logger, "ERROR");
            }

            // Base download URL in the form "{protocol}://{ip}:{port}/{file}", built from
            // belrinex.exe.config.
            var url = GetFileUrl(HSecurityTypeEnum.NonTLS);
            var savedFileRootPath = Application.StartupPath;
            // savedFilePath is the target for every code except SD, which writes to
            // dbSavedFilePath in the data folder.
            savedFilePath = Path.Combine(savedFileRootPath, apnd_file_nm);
            dbSavedFilePath = Path.Combine(savedFileRootPath + "/data/", apnd_file_nm);

            // Checked after the paths are built. An empty startup path throws here, outside any
            // try, and ends the whole pass in DoWork.
            if (string.IsNullOrEmpty(savedFileRootPath))
            {
                throw new Exception("다운로드 받을 로컬파일경로 정보가 누락되었습니다.");
            }

            string fileurl;
            // Every branch yields the same query shape; for example, code "EF" with version {ver}
            // gives "{url}/agentDownload?sw_biz_tp_cd=EF&compo_ver={ver}".
            if (sw_biz_tp_cd == "SD")
            {
                fileurl = string.Format("{0}/agentDownload?sw_biz_tp_cd={1}&compo_ver={2}", url, "SD" ,compo_ver);
            }
            else if (sw_biz_tp_cd == "ET")
            {
                fileurl = string.Format("{0}/agentDownload?sw_biz_tp_cd={1}&compo_ver={2}", url, "ET", compo_ver);
            }
            else if (sw_biz_tp_cd == "MS")
            {
                fileurl = string.Format("{0}/agentDownload?sw_biz_tp_cd={1}&compo_ver={2}", url, "MS", compo_ver);
            }
            else
            {
                fileurl = string.Format("{0}/agentDownload?sw_biz_tp_cd={1}&compo_ver={2}", url, sw_biz_tp_cd, compo_ver);
            }

            client = new WebClient();
            // ServicePointManager.SecurityProtocol is a process-wide setting, not tied to this
            // client, so it also applies to later connections the process opens.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.SystemDefault;

            // For SD, ET and MS the version is stored in the config here. DllConfigSave reads no
            // file version for these three keys and only carries the stored values forward.
            if (sw_biz_tp_cd == "SD")
            {
                // DownloadFile blocks until the file is written and throws on HTTP or file errors.
                // The exception leaves this method, skipping re-registration, and ends the pass in
                // DoWork.
                client.DownloadFile(new Uri(fileurl), dbSavedFilePath);
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Std_Vld_Elmetro", compo_ver);
            }
            else if (sw_biz_tp_cd == "ET")
            {                
                client.DownloadFile(new Uri(fileurl), savedFilePath);
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Etc", compo_ver);
            }
            else if (sw_biz_tp_cd == "MS")
            {                
                client.DownloadFile(new Uri(fileurl), savedFilePath);
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Msc", compo_ver);

            }
            else
            {
                client.DownloadFile(new Uri(fileurl), savedFilePath);

            }

            do
            {
            }
            while (client.IsBusy);
            client.Dispose();

            // Registers again the codes that were unregistered above. VI only returns to the GAC;
            // the others also get a fresh .tlb from RegAsm.
            try
            {
                if (sw_biz_tp_cd == "EF")
                {
                    Set_GAC_Registry("Elmetro.Ef.Eform");
                }
                if (sw_biz_tp_cd == "DI")
                {
                    Set_GAC_Registry("AlsaLor");
                }
                if (sw_biz_tp_cd == "VI")
                {
                    Set_GAC_Setting("Elmetro.Ef.View");
                }
                if (sw_biz_tp_cd == "CH")
                {
                    Set_GAC_Registry("Elmetro.Ef.Chuna");
                }
                if (sw_biz_tp_cd == "DY")
                {
                    Set_GAC_Registry("Elmetro.Dynamic");
                }

            } catch (Exception ex) { 
                updateErrlog = messageUtil.SetMessage("error.agentupdate.gacregistry" , ex.Message );
                _logUtil.SaveErrorLog(updateErrlog, logger, "ERROR");
            }

            // After new validation data arrives, messageUtil's data is cleared and loaded again so
            // later messages use the new content.
            if (sw_biz_tp_cd == "SD")
            {
                messageUtil.Data.Clear();
                messageUtil.GetStdVldData();
            }

            // Logged at INFO level through SaveErrorLog, the same call used for errors.
            _logUtil.SaveErrorLog(messageUtil.SetMessage("msg.agentupdate.completed", apnd_file_nm, compo_ver), logger, "INFO");
        }

        /// <summary>
        /// <ul><li>메소드명  : Set_GAC_Registry</li></ul>
        /// <ul><li>작성일자 : 2017-06-09</li></ul>
        /// GAC 및 Registry 등록 프로세스
        /// gacutil과 RegAsm.exe를 수행하여  GAC및 Registry 등록
        /// </summary>
        /// <param name="fileNm">Agent명</param>
        private void Set_GAC_Registry(string fileNm) {
            // Makes two cmd runs on one Process object. The first installs fileNm.dll from the
            // startup folder into the GAC; the second runs RegAsm with /tlb to register it for COM
            // and write fileNm.tlb, which tlb_ReCheck later compares with the .dll. Errors from
            // either run are logged and added to sbCmd but never thrown or put into updateErrlog.
            var psi = new ProcessStartInfo();
            var pc = new Process();
            var apPath = Application.StartupPath;
            var standardOutput = string.Empty;
            var standardError = string.Empty;
            psi.FileName = "cmd";
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            // Standard input is redirected so the command can be written into cmd; closing it
            // after the write makes cmd exit once that command finishes.
            psi.RedirectStandardInput = true;
            psi.RedirectStandardError = true;
            pc.EnableRaisingEvents = false;
            pc.StartInfo = psi;
            pc.Start();

            // - OS 버전에 따른 gacutil.exe 파일 실행
            var os = Environment.OSVersion.Version;
            // Version 5.1 and 5.2 are Windows XP and Server 2003, which use the gacutil under
            // Utils/Xp; 5.0 and every later version use Utils/gacutil.exe.
            if (os.Major == 5 && os.Minor > 0)
            {   
                pc.StandardInput.Write("\"" + apPath + @"/Utils/Xp/gacutil.exe"+ "\" /i \"" + apPath + @"/" + fileNm + ".dll" + "\"" + "\r\n");
            }
            else
            {
                pc.StandardInput.Write("\"" + apPath + @"/Utils/gacutil.exe" + "\" /i \"" + apPath + @"/" + fileNm + ".dll" + "\"" + "\r\n");
            }
            pc.StandardInput.Close();

            // ReadToEnd returns only when cmd closes its output, so these reads also wait for the
            // command to finish.
            standardOutput = pc.StandardOutput.ReadToEnd();
            standardError = pc.StandardError.ReadToEnd();

            this.sbCmd.Append("\r\n" + "[Result Info: Set_GAC]" + " " + DateTime.Now + "\r\n");
            this.sbCmd.Append("\r\n" + "*** Standard Output ***" + "\r\n");
            this.sbCmd.Append( standardOutput);

            // Any text on stderr is treated as a failure, logged, and written into sbCmd under its
            // own heading.
            if (!string.IsNullOrEmpty(standardError)) {
                this.sbCmd.Append("\r\n" + "*** Standard Error ***" + "\r\n");
                this.sbCmd.Append(standardError);
                var message = messageUtil.SetMessage("error.agentupdate.update : " + fileNm + "  GAC 등록에 실패하였습니다.");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
            }

            this.sbCmd.Append("\r\n");
            pc.WaitForExit();
            pc.Close();

            // After Close the same Process object can be started again with its StartInfo, giving
            // a fresh cmd for the RegAsm step.
            pc.Start();

            // The 32-bit RegAsm always runs; on a 64-bit OS the 64-bit one runs as well,
            // registering the type in both registry views.
            pc.StandardInput.Write("\"" + apPath + @"/Utils/RegAsm/x86/RegAsm.exe" + "\" \"" + apPath + @"/" + fileNm + ".dll" + "\" /tlb" + "\r\n");
            if (Environment.Is64BitOperatingSystem)
            {
                pc.StandardInput.Write("\"" + apPath + @"/Utils/RegAsm/x64/RegAsm.exe" + "\" \"" + apPath + @"/" + fileNm + ".dll" + "\" /tlb" + "\r\n");
            }
            pc.StandardInput.Close();

            standardOutput = pc.StandardOutput.ReadToEnd();
            standardError = pc.StandardError.ReadToEnd();

            this.sbCmd.Append("\r\n" + "[Result Info: Set_Registry]" + " " + DateTime.Now + "\r\n");
            this.sbCmd.Append("\r\n" + "*** Standard Output ***" + "\r\n");
            this.sbCmd.Append(standardOutput);

            if (!string.IsNullOrEmpty(standardError))
            {
                this.sbCmd.Append("\r\n" + "*** Standard Error ***" + "\r\n");
                this.sbCmd.Append(standardError);
                var message = messageUtil.SetMessage("error.agentupdate.update : " + fileNm + "  Registry 등록에 실패하였습니다.");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
            }

            this.sbCmd.Append("\r\n");
            pc.WaitForExit();
            pc.Close();
        }

        /// <summary>
        /// <ul><li>메소드명  : Remove_GAC_Registry</li></ul>
        /// <ul><li>작성일자 : 2017-06-09</li></ul>
        /// GAC 및 Registry 등록 취소 프로세스
        /// gacutil과 RegAsm.exe를 수행하여  GAC및 Registry 등록 취소
        /// </summary>
        /// <param name="fileNm">Agent명</param>
        private void Remove_GAC_Registry(string fileNm)
        {
            // Mirror of Set_GAC_Registry. gacutil /u takes the bare assembly name, not a path,
            // while RegAsm /tlb /u works from the .dll in the startup folder, so that file has to
            // be present when this runs.
            var psi = new ProcessStartInfo();
            var pc = new Process();
            var apPath = Application.StartupPath;
            var standardOutput = string.Empty;
            var standardError = string.Empty;
            psi.FileName = "cmd";
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardError = true;
            pc.EnableRaisingEvents = false;
            pc.StartInfo = psi;
            pc.Start();

            // - OS 버전에 따른 gacutil.exe 파일 실행
            var os = Environment.OSVersion.Version;
            if (os.Major == 5 && os.Minor > 0)
            {
                pc.StandardInput.Write("\"" + apPath + @"/Utils/Xp/gacutil.exe" + "\" /u " + fileNm + "\r\n");
            }
            else
            {
                pc.StandardInput.Write("\"" + apPath + @"/Utils/gacutil.exe" + "\" /u " + fileNm + "\r\n");
            }
            pc.StandardInput.Close();

            standardOutput = pc.StandardOutput.ReadToEnd();
            standardError = pc.StandardError.ReadToEnd();

            // Output is labelled Remove_GAC in sbCmd, the same label that Remove_GAC_Setting uses.
            this.sbCmd.Append("\r\n" + "[Result Info: Remove_GAC]" + " " + DateTime.Now + "\r\n");
            this.sbCmd.Append("\r\n" + "*** Standard Output ***" + "\r\n");
            this.sbCmd.Append(standardOutput);

            if (!string.IsNullOrEmpty(standardError))
            {
                this.sbCmd.Append("\r\n" + "*** Standard Error ***" + "\r\n");
                this.sbCmd.Append(standardError);
                var message = messageUtil.SetMessage("error.agentupdate.update : " + fileNm + "  GAC 등록 취소에 실패하였습니다.");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
            }

            this.sbCmd.Append("\r\n");
            pc.WaitForExit();
            pc.Close();

            pc.Start();

            pc.StandardInput.Write("\"" + apPath + @"/Utils/RegAsm/x86/RegAsm.exe" + "\" \"" + apPath + @"/" + fileNm + ".dll" + "\" /tlb /u" + "\r\n");
            if (Environment.Is64BitOperatingSystem)
            {
                pc.StandardInput.Write("\"" + apPath + @"/Utils/RegAsm/x64/RegAsm.exe" + "\" \"" + apPath + @"/" + fileNm + ".dll" + "\" /tlb /u" + "\r\n");
            }
            pc.StandardInput.Close();

            standardOutput = pc.StandardOutput.ReadToEnd();
            standardError = pc.StandardError.ReadToEnd();

            this.sbCmd.Append("\r\n" + "[Result Info: Remove_Registry]" + " " + DateTime.Now + "\r\n");
            this.sbCmd.Append("\r\n" + "*** Standard Output ***" + "\r\n");
            this.sbCmd.Append(standardOutput);

            if (!string.IsNullOrEmpty(standardError))
            {
                this.sbCmd.Append("\r\n" + "*** Standard Error ***" + "\r\n");
                this.sbCmd.Append(standardError);
                var message = messageUtil.SetMessage("error.agentupdate.update : " + fileNm + "  Registry 등록 취소에 실패하였습니다.");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
            }

            this.sbCmd.Append("\r\n");
            pc.WaitForExit();
            pc.Close();
        }


        /// <summary>
        /// <ul><li>메소드명  : Set_GAC_Setting</li></ul>
        /// <ul><li>작성일자 : 2019-05-13</li></ul>
        /// GAC 등록 프로세스
        /// gacutil을 수행하여 GAC 등록
        /// </summary>
        /// <param name="fileNm">Agent명</param>
        private void Set_GAC_Setting(string fileNm)
        {
            // GAC-only variant, used here for Newtonsoft.Json and Elmetro.Ef.View, which get no
            // RegAsm step. Stderr goes into sbCmd, but unlike the other three helpers nothing is
            // logged.
            var psi = new ProcessStartInfo();
            var pc = new Process();
            var apPath = Application.StartupPath;
            var standardOutput = string.Empty;
            var standardError = string.Empty;
            psi.FileName = "cmd";
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardError = true;
            pc.EnableRaisingEvents = false;
            pc.StartInfo = psi;
            pc.Start();

            // - OS 버전에 따른 gacutil.exe 파일 실행
            var os = Environment.OSVersion.Version;
            if (os.Major == 5 && os.Minor > 0)
            {
                pc.StandardInput.Write("\"" + apPath + @"/Utils/Xp/gacutil.exe" + "\" /i \"" + apPath + @"/" + fileNm + ".dll" + "\"" + "\r\n");
            }
            else
            {
                pc.StandardInput.Write("\"" + apPath + @"/Utils/gacutil.exe" + "\" /i \"" + apPath + @"/" + fileNm + ".dll" + "\"" + "\r\n");
            }
            pc.StandardInput.Close();

            standardOutput = pc.StandardOutput.ReadToEnd();
            standardError = pc.StandardError.ReadToEnd();

            this.sbCmd.Append("\r\n" + "[Result Info: Set_GAC_Setting]" + " " + DateTime.Now + "\r\n");
            this.sbCmd.Append("\r\n" + "*** Standard Output ***" + "\r\n");
            this.sbCmd.Append(standardOutput);

            if (!string.IsNullOrEmpty(standardError))
            {
                this.sbCmd.Append("\r\n" + "*** Standard Error ***" + "\r\n");
                this.sbCmd.Append(standardError);
            }

            this.sbCmd.Append("\r\n");
            pc.WaitForExit();
            pc.Close();
        }

        /// <summary>
        /// GAC-only removal counterpart of Set_GAC_Setting; in this code only the VI branch of
        /// DownloadNewAgent calls it.
        /// </summary>
        private void Remove_GAC_Setting(string fileNm)
        {
            var psi = new ProcessStartInfo();
            var pc = new Process();
            var apPath = Application.StartupPath;
            var standardOutput = string.Empty;
            var standardError = string.Empty;
            psi.FileName = "cmd";
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardError = true;
            pc.EnableRaisingEvents = false;
            pc.StartInfo = psi;
            pc.Start();

            // - OS 버전에 따른 gacutil.exe 파일 실행
            var os = Environment.OSVersion.Version;
            if (os.Major == 5 && os.Minor > 0)
            {
                pc.StandardInput.Write("\"" + apPath + @"/Utils/Xp/gacutil.exe" + "\" /u " + fileNm + "\r\n");
            }
            else
            {
                pc.StandardInput.Write("\"" + apPath + @"/Utils/gacutil.exe" + "\" /u " + fileNm + "\r\n");
            }
            pc.StandardInput.Close();

            standardOutput = pc.StandardOutput.ReadToEnd();
            standardError = pc.StandardError.ReadToEnd();

            this.sbCmd.Append("\r\n" + "[Result Info: Remove_GAC]" + " " + DateTime.Now + "\r\n");
            this.sbCmd.Append("\r\n" + "*** Standard Output ***" + "\r\n");
            this.sbCmd.Append(standardOutput);

            if (!string.IsNullOrEmpty(standardError))
            {
                this.sbCmd.Append("\r\n" + "*** Standard Error ***" + "\r\n");
                this.sbCmd.Append(standardError);
                var message = messageUtil.SetMessage("error.agentupdate.update : " + fileNm + "  GAC 등록 취소에 실패하였습니다.");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
            }

            this.sbCmd.Append("\r\n");
            pc.WaitForExit();
            pc.Close();
        }
        /// <summary>
        /// <ul><li>메소드명  : GetFileUrl</li></ul>
        /// <ul><li>작성일자 : 2017-01-18</li></ul>
        /// Agent 다운로드 URL 조회 메소드
        /// </summary>
        /// <param name="securityType">보안통신방식 정보</param>
        /// <param name="addUrl">Rest 추가 URL</param>
        /// <returns>조립형성된 Agent 다운로드 URL</returns>
        public string GetFileUrl(HSecurityTypeEnum securityType, string addUrl = null)
        {
            // Builds the download base URL. The Ope keys are read first, then replaced by the keys
            // for the configured Server.Type. The catch applies only when reading the config
            // throws, for example when the file cannot be opened; a key that is merely absent
            // yields an empty string.
            var protocol = string.Empty;
            var ip = GetAppConfig("DocServer.Ope.IPAddress");
            var port = GetAppConfig("DocServer.Ope.Port");
            var svrTypCd = GetAppConfig("Server.Type");
            try
            {
                ip = GetAppConfig(string.Format("DocServer.{0}.IPAddress", svrTypCd));
                port = GetAppConfig(string.Format("DocServer.{0}.Port", svrTypCd));

            }
            catch
            {
                ip = GetAppConfig("DocServer.Ope.IPAddress");
                port = GetAppConfig("DocServer.Ope.Port");
            }

            var file = string.Empty;
            // Server.Type "Brk" reads its own file path key; every other type shares
            // DocServer.File.
            if (svrTypCd.Equals("Brk")) {
                file = GetAppConfig("DocServer.Brk.File");
            }  else  {
                file = GetAppConfig("DocServer.File");
            }

            var isSecure = GetAppConfig("Server.Secure");
            // Only "Y" or "y" selects https; an empty or absent value gives http.
            if (isSecure.Equals("Y") || isSecure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }
            if (addUrl == null)
            {
                return string.Format("{0}://{1}:{2}/{3}", protocol, ip, port, file);
            }
            else
            {
                return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ip, port, file, addUrl);
            }
        }

        /// <summary>
        /// <ul><li>메소드명  : GetRestUrl</li></ul>
        /// <ul><li>작성일자 : 2017-01-23</li></ul>
        /// Rest URL 조회 메소드
        /// </summary>
        /// <param name="addUrl">추가 Rest URL</param>
        /// <returns>조립형성된 Rest URL</returns>
        private string GetRestUrl(string addUrl)
        {
            // For Server.Type "Brk", the first of three key families with a non-empty IPAddress
            // wins, in the order DocServer, Server, ChunaServer; if none has one, ip and port stay
            // empty. Other types read DocServer.{type} only.
            var protocol = string.Empty;
            var ip = string.Empty;
            var port = string.Empty;
            var svrTypCd = GetAppConfig("Server.Type");

            try
            {
                if (svrTypCd == "Brk")
                {
                    if (GetAppConfig(string.Format("DocServer.{0}.IPAddress", svrTypCd)) != "")
                    {
                        ip = GetAppConfig(string.Format("DocServer.{0}.IPAddress", svrTypCd));
                        port = GetAppConfig(string.Format("DocServer.{0}.Port", svrTypCd));
                    }
                    else if (GetAppConfig(string.Format("Server.{0}.IPAddress", svrTypCd)) != "")
                    {
                        ip = GetAppConfig(string.Format("Server.{0}.IPAddress", svrTypCd));
                        port = GetAppConfig(string.Format("Server.{0}.Port", svrTypCd));
                    }
                    else if (GetAppConfig(string.Format("ChunaServer.{0}.IPAddress", svrTypCd)) != "")
                    {
                        ip = GetAppConfig(string.Format("ChunaServer.{0}.IPAddress", svrTypCd));
                        port = GetAppConfig(string.Format("ChunaServer.{0}.Port", svrTypCd));
                    }
                }
                else
                {
                    ip = GetAppConfig(string.Format("DocServer.{0}.IPAddress", svrTypCd));
                    port = GetAppConfig(string.Format("DocServer.{0}.Port", svrTypCd));
                }
            }
            catch
            {
                // Failures while reading config surface as InvalidOperationException naming the
                // DocServer keys, which the general catch in DoWork reports.
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", svrTypCd) + " 또는 " + string.Format("DocServer.{0}.Port", svrTypCd) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            var reqUrl = string.Empty;
            if (svrTypCd.Equals("Brk")) {
                reqUrl = GetAppConfig("DocServer.Brk.Rest");
            } else {
                reqUrl = GetAppConfig("DocServer.Rest");
            }

            var isSecure = GetAppConfig("Server.Secure");
            if (isSecure.Equals("Y") || isSecure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ip, port, reqUrl, addUrl);

        }

        /// <summary>
        /// <ul><li>메소드명  : DllConfigSave</li></ul>
        /// <ul><li>작성일자 : 2017-03-17</li></ul>
        /// config 파일 수정 메소드
        /// </summary>
        private void DllConfigSave()
        {
            // Called from FormClosed before the agent starts, so belrinex.exe.config holds the
            // versions of the files now on disk. Each block reads one component's file version.
            // When that fails, for example with FileNotFoundException for an absent file, it
            // writes back the stored value, which adds the key with an empty value if it was
            // missing. Every call loads and saves the whole XML file again.
            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\belrinex.exe").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Di.Agent", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Di.Agent");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Di.Agent", storedVersion);
            }

            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Di.Api.dll").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Di.Api", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Di.Api");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Di.Api", storedVersion);
            }

            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Ef.Eform.dll").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Eform", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Ef.Eform");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Eform", storedVersion);
            }

            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Token.dll").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Token", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Token");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Token", storedVersion);
            }

            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\AlsaLor.dll").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "AlsaLor", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("AlsaLor");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "AlsaLor", storedVersion);
            }

            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\ElmetroAgentUpdate.exe").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Agent.Update", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Ef.Agent.Update");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Agent.Update", storedVersion);
            }

            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Ef.Chuna.dll").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Chuna", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Ef.Chuna");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Chuna", storedVersion);
            }

            // Validation data has no file version to read, so its stored value, written by
            // DownloadNewAgent, is carried over.
            var versionSdVld = GetAppConfig("Std_Vld_Elmetro");
            SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Std_Vld_Elmetro", versionSdVld);

            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Ef.View.dll").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.View", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Ef.View");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.View", storedVersion);
            }

            try
            {
                // The Elmetro.Ef.WebSocket key takes the version of ElmetroBroker.exe; the key and
                // file names differ.
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\ElmetroBroker.exe").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.WebSocket", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Ef.WebSocket");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.WebSocket", storedVersion);
            }

            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Di.FileUpload.exe").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Di.FileUpload", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Di.FileUpload");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Di.FileUpload", storedVersion);
            }

            // Etc and Msc are likewise carried over from the values DownloadNewAgent stored.
            var versionEtc = GetAppConfig("Elmetro.Ef.Etc");
            SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Etc", versionEtc);

            var versionMsc = GetAppConfig("Elmetro.Ef.Msc");
            SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Ef.Msc", versionMsc);

            try
            {
                var version = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Dynamic.dll").FileVersion;
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Dynamic", version);
            }
            catch
            {
                var storedVersion = GetAppConfig("Elmetro.Dynamic");
                SetValueBySectionNameAndKeyAgentUpdate("appSettings", "Elmetro.Dynamic", storedVersion);
            }
        }

        private string GetAssemblyVerSion(string AssemblyVersion)
        {
            var versionTokens = AssemblyVersion.Split('.');
            return versionTokens[0] + "." + versionTokens[1] + "." + versionTokens[2] + "." + versionTokens[3].PadLeft(3, '0');
        }

        /// <summary>
        /// Edits the agent's config file as XML rather than through the Configuration API. The
        /// XPath finds the add element with the given key under any element named sectionName; its
        /// value is replaced, or a new add element is appended. If no such section exists, the key
        /// is not written. Example: ("appSettings", "Elmetro.Ef.Msc", v) sets the value attribute
        /// of that key to v.
        /// </summary>
        internal string SetValueBySectionNameAndKeyAgentUpdate(string sectionName, string key, string value)
        {
            var regConfigFile = new FileInfo(string.Format(@"{0}\{1}", currentPath, _configFileName));
            var xDoc = new XmlDocument();
            // With XmlResolver set to null, the load does not fetch external DTDs or entities.
            xDoc.XmlResolver = null;
            xDoc.Load(regConfigFile.FullName);

            var configure = xDoc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));
            if (configure != null)
            {
                configure.Attributes["value"].Value = value;
            }
            else
            {
                var element = xDoc.CreateElement("add");
                element.SetAttribute("key", key);
                element.SetAttribute("value", value);

                var parent = xDoc.SelectSingleNode("//" + sectionName);
                if (parent != null)
                    parent.AppendChild(element);
            }
            xDoc.Save(regConfigFile.FullName);
            // RefreshSection drops ConfigurationManager's cached section. The value returned below
            // is read from this process's own configuration, not by reparsing the file just saved.
            ConfigurationManager.RefreshSection(sectionName);
            return GetValueBySectionNameAndKeyUpdate(sectionName, key);
        }

        /// <summary>
        /// Returns an empty string when the section is missing, is not a NameValueCollection, or
        /// lacks the key.
        /// </summary>
        private string GetValueBySectionNameAndKeyUpdate(string sectionName, string key)
        {
            var result = string.Empty;
            var section = ConfigurationManager.GetSection(sectionName) as NameValueCollection;

            if (section != null)
            {
                var val = section[key];
                if (val != null)
                    result = val;
            }

            return result;

        }

        /// <summary>
        /// Same lookup as GetValueBySectionNameAndKeyUpdate, with an empty string for any missing
        /// part.
        /// </summary>
        private string GetValueBySectionNameAndKey(string sectionName, string key)
        {
            var result = string.Empty;
            var section = ConfigurationManager.GetSection(sectionName) as NameValueCollection;

            if (section != null)
            {
                var val = section[key];
                if (val != null)
                    result = val;
            }

            return result;

        }

        /// <summary>
        /// <ul><li>메소드명  : KillApplication</li></ul>
        /// <ul><li>작성일자 : 2017-01-18</li></ul>
        /// Agent 프로세스 종료 메소드
        /// </summary>
        /// <param name="application">종료할 Agent 명</param>
        private void KillApplication(string application)
        {
            try
            {
                // Matching is case-sensitive and by prefix, so every process whose name begins
                // with the given text is killed. The first Kill that throws, for example on access
                // denied, ends the loop and shows a message box, and later processes are left
                // running.
                foreach (Process p in Process.GetProcesses())
                {
                    if (p.ProcessName.StartsWith(application))
                    {
                        p.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("프로세스(" + "Hiraiea" + ") 종료에 실패하였습니다." + "\r\n" + "세부내용:" + ex.Message);
            }
        }
        /// <summary>
        /// <ul><li>메소드명  : KillSelfApplication</li></ul>
        /// <ul><li>작성일자 : 2017-03-10</li></ul>
        /// FenraNix 프로세스 종료 메소드
        /// </summary>
        private void KillSelfApplication()
        {
            try
            {
                // Kill ends this process at once, so FormClosed, DllConfigSave and StartAgent do
                // not run afterwards.
                Process process = Process.GetProcessById(Process.GetCurrentProcess().Id);
                process.Kill();
            }

            catch (Exception ex)
            {
                MessageBox.Show("프로세스(" + "FenraNix" + ") 종료에 실패하였습니다." + "\r\n" + "세부내용:" + ex.Message);
            }
        }

        /// <summary>
        /// <ul><li>메소드명  : StartAgent</li></ul>
        /// <ul><li>작성일자 : 2017-01-18</li></ul>
        /// Agent 실행 메소드
        /// </summary>
        private void StartAgent()
        {
            try
            {
                // Waits two seconds, then launches belrinex.exe from currentPath. A missing
                // executable raises Win32Exception and records fileNotExists; since this runs from
                // FormClosed, the error is only logged.
                Thread.Sleep(2000);
                Process.Start(Path.Combine(currentPath, "belrinex.exe"));
            }
            catch (Win32Exception)
            {
                updateErrlog = messageUtil.SetMessage("error.agentupdate.fileNotExists");
                _logUtil.SaveErrorLog(updateErrlog, logger, "ERROR");
                
            }
            catch (Exception ex)
            {
                updateErrlog = messageUtil.SetMessage("error.agentupdate.unknown", ex.Message);
                _logUtil.SaveErrorLog(updateErrlog, logger, "ERROR");
            }
        }

        /// <summary>
        /// Clears both logs so RunWorkerCompleted judges only this run, and disables the buttons
        /// until the run ends. It then restarts the same worker; RunWorkerAsync throws if the
        /// worker is still busy, and Retry is only enabled after a run has completed. sbCmd is
        /// kept.
        /// </summary>
        private void btnReStart_Click(object sender, EventArgs e)
        {
            updateErrlog = string.Empty;
            updatelog = string.Empty;
            btnClose.Enabled = false;
            btnReStart.Enabled = false;
            btnDetail.Enabled = false;
            txtResult.Text += "다시 업데이트 내역을 조회하고 있습니다.\r\n";
            txtResult.Update();
            txtResult.Select(txtResult.Text.Length, 0);
            txtResult.ScrollToCaret();
            backAgentUpdate.RunWorkerAsync();
        }

        /// <summary>
        /// Unregisters and re-registers Filenm when its .dll is newer than its .tlb, including when
        /// the .tlb is missing, since that reads as a fixed early date. Unlike tlb_ReCheck, an
        /// empty .tlb with a newer timestamp is left alone and no error is recorded.
        /// </summary>
        private void reset_GAC_Registry(string Filenm)
        {
            string dllPath = currentPath + "\\" + Filenm + ".dll";
            string tlbPath = currentPath + "\\" + Filenm + ".tlb";
            FileInfo dllInfo = new FileInfo(dllPath);
            FileInfo tlbInfo = new FileInfo(tlbPath);

            if (dllInfo.LastWriteTime > tlbInfo.LastWriteTime)
            {
                Remove_GAC_Registry(Filenm);
                Set_GAC_Registry(Filenm);
            }

        }
        /// <summary>
        /// Opens data\fhira.db and makes sure table TBIEF101 exists with all its columns. A new
        /// table gets the full schema and the method returns early; an existing one gets
        /// READ_CHECK, CRD_DT, SERVER_TYPE and YKIHO added one by one when missing. Each check
        /// searches the table's stored CREATE text with LIKE, so any text containing the column
        /// name counts as present, and SQLite's LIKE ignores ASCII case.
        /// </summary>
        private void createtable_TBIEF101()
        {
            string dbPath = Path.Combine(Application.StartupPath, @"data");
            SQLiteConnection conn = new SQLiteConnection(@"Data Source=" + dbPath + @"\fhira.db");
            conn.Open();
            SQLiteCommand commd = new SQLiteCommand(@"select count(*) cnt from sqlite_master Where Name = 'TBIEF101'", conn);

            int result = Convert.ToInt32(commd.ExecuteScalar());

            // ##### Table 생성 than - START
            if (result <= 0)
            {
                commd.CommandText = "CREATE TABLE TBIEF101 (REQ_DATA_NO TEXT, FOM_REF_BIZ_TP_CD TEXT, INSUP_TP_CD	TEXT, COUNT	TEXT, NTFC_TY_SYM TEXT, ESS_PARA_DTL_TXT TEXT, SHW_PARA_DTL_TXT TEXT, CRD_DT TEXT, READ_CHECK TEXT DEFAULT 'N', SERVER_TYPE TEXT, YKIHO TEXT )";
                commd.ExecuteNonQuery();
                return;
            }

            commd = new SQLiteCommand(@"SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%READ_CHECK%'", conn);
            result = Convert.ToInt32(commd.ExecuteScalar());
            if (result == 0)
            {
                commd.CommandText = "ALTER TABLE TBIEF101 ADD COLUMN READ_CHECK TEXT DEFAULT 'N' ";
                commd.ExecuteNonQuery();
            }

            commd = new SQLiteCommand(@"SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%CRD_DT%'", conn);
            result = Convert.ToInt32(commd.ExecuteScalar());
            if (result == 0)
            {
                commd.CommandText = "ALTER TABLE TBIEF101 ADD COLUMN CRD_DT TEXT";
                commd.ExecuteNonQuery();
            }

            commd = new SQLiteCommand(@"SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%SERVER_TYPE%'", conn);
            result = Convert.ToInt32(commd.ExecuteScalar());
            if (result == 0)
            {
                commd.CommandText = "ALTER TABLE TBIEF101 ADD COLUMN SERVER_TYPE TEXT";
                commd.ExecuteNonQuery();
            }

            // YKIHO 컬럼 추가
            commd = new SQLiteCommand(@"SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%YKIHO%'", conn);
            result = Convert.ToInt32(commd.ExecuteScalar());
            if (result == 0)
            {
                commd.CommandText = "ALTER TABLE TBIEF101 ADD COLUMN YKIHO TEXT";
                commd.ExecuteNonQuery();
            }
            // ##### Table 생성 than - END

        }

        /// <summary>
        /// Runs once FormClosing has allowed the close. Versions are saved in both branches; the
        /// agent restarts only when updateErrlog is empty, and Application.Exit then ends the
        /// message loop.
        /// </summary>
        private void AgentUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            DllConfigSave();
            if (updateErrlog != string.Empty)
            {
                Application.Exit();
            } else {
                StartAgent();
                Application.Exit();
            }
        }

        /// <summary>
        /// Reads a value attribute from the copy of the agent config under C:\Temp, addressed by
        /// the full XPath in xmlPara. strPara is returned when the node is absent or anything
        /// fails, including a missing file or a node without a value attribute.
        /// </summary>
        public string configExists(string xmlPara, string strPara)
        {
            try
            {
                var regConfigFile = new FileInfo(string.Format(@"{0}\{1}", _tempdir, this._configFileName));
                var xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(regConfigFile.FullName);

                if (xDoc.SelectSingleNode(xmlPara) != null)
                {
                    return xDoc.SelectSingleNode(xmlPara).Attributes["value"].Value;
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
        /// Asks only when updateErrlog is set. Answering No cancels the close; Yes lets it proceed,
        /// and FormClosed then exits without starting the agent.
        /// </summary>
        private void AgentUpdate_FormClosing(object sender, FormClosingEventArgs e )
        {
            if (updateErrlog != string.Empty) {
                DialogResult dr = MessageBox.Show("업데이트가 실패한 경우 프로그램을 강제로 종료하면\r\n\"ELMETRO e-Form Agent\"가 실행되지 않습니다.\r\n그래도 종료하시겠습니까?", "FenraNix 종료 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.No) {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Appends everything collected in sbCmd since the last press, then empties it, so each
        /// press shows only output produced after the previous one.
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            txtResult.Text += "\r\n" + sbCmd.ToString() + "\r\n";
            txtResult.Update();
            txtResult.Select(txtResult.Text.Length, 0);
            txtResult.ScrollToCaret();
            sbCmd.Clear();
        }

        /// <summary>
        /// Corrects the belrinex entry in the HKLM Run key when it points to a different path; an
        /// absent entry is not created. Opening HKLM for writing needs administrator rights. A
        /// failure there, or a missing Run key that leaves regKey null, ends in the catch and is
        /// only logged.
        /// </summary>
        private void CheckRegedit( ) {
            string path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            string value = currentPath + @"\belrinex.exe";

            try
            {
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(path, true);
                // The comparison is exact and case-sensitive; on any difference the entry is
                // deleted and written again with currentPath\belrinex.exe.
                if ( regKey.GetValue("belrinex") != null && !value.Equals(regKey.GetValue("belrinex").ToString())) {
                    regKey.DeleteValue("belrinex");
                    regKey.Close();

                    regKey = Registry.LocalMachine.OpenSubKey(path, true);
                    regKey.SetValue("belrinex", value);
                    regKey.Close();
                    _logUtil.SaveErrorLog("Registry 변경(시작프로그램)이 완료되었습니다." , logger ,"INFO");
                } else {
                    regKey.Close();
                }
            }
            catch (Exception ex)
            {
                var message = messageUtil.SetMessage("error.agent.writeRegValueFail");
                _logUtil.SaveErrorLog(message, logger, "ERROR");
                _logUtil.SaveErrorLog(ex.Message, logger, "DEBUG");
            }
        }

        /// <summary>
        /// <ul><li>메소드명  : OpenConfiguration</li></ul>
        /// <ul><li>작성일자 : 2017-03-28</li></ul>
        /// Config 파일 Open
        /// </summary>
        /// <param name="configFile">파일 기본경로</param>
        /// <returns>config 파일을 로드하여 리턴</returns>
        private System.Configuration.Configuration OpenConfiguration(string configFile)
        {
            // A blank path opens this executable's own config; otherwise the given file is mapped
            // and opened as an exe config.
            System.Configuration.Configuration conf = null;

            if (string.IsNullOrWhiteSpace(configFile))
            {
                conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            }
            else
            {
                System.Configuration.ExeConfigurationFileMap exeMap = new System.Configuration.ExeConfigurationFileMap();
                exeMap.ExeConfigFilename = configFile;
                conf = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(exeMap, System.Configuration.ConfigurationUserLevel.None);
            }

            return conf;
        }

        /// <summary>
        /// <ul><li>메소드명  : GetAppConfig</li></ul>
        /// <ul><li>작성일자 : 2017-03-28</li></ul>
        /// Config 파일 해당 Key 값 가져오기
        /// </summary>
        /// <param name="key">Config key 값</param>
        /// <param name="configfile">Config 파일 경로</param>
        /// <returns>Key 값</returns>
        public string GetAppConfig(string key, string configfile)
        {
            // Opens and parses the config file on every call, and returns an empty string when the
            // key is absent.
            System.Configuration.Configuration config = OpenConfiguration(configfile);
            string configValue = string.Empty;

            if (config.AppSettings.Settings.AllKeys.Contains(key))
            {
                configValue = config.AppSettings.Settings[key].Value;
            }

            return configValue;
        }

        /// <summary>
        /// <ul><li>메소드명  : GetAppConfig</li></ul>
        /// <ul><li>작성일자 : 2017-03-28</li></ul>
        /// Config 파일 해당 Key 값 가져오기
        /// </summary>
        /// <param name="key">Config key 값</param>
        /// <returns>Key 값</returns>
        public string GetAppConfig(string key)
        {
            // Always reads belrinex.exe.config from currentPath, so these lookups never see this
            // updater's own config.
            string configFile = string.Format(@"{0}\{1}", currentPath, _configFileName);
            return GetAppConfig(key, configFile);
        }


    }
}
