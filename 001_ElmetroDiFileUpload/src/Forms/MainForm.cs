/*
 * Shows the upload table in a grid and, every five seconds even while the window is hidden, sends
 * its pending files to the file server. SendFiles reads rows through SearchList, picks ready rows
 * and failed rows under three tries, and hands each to SendFile, which copies, uploads and records
 * state through FileUpListUtil. Core.LoadConfig must set Core.FileUrl before the first tick.
 * Closing only hides the form; DoExit ends the program.
 */
using System;
using AlsaLor;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Elmetro.Di.Api.Model.File;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Util;
using static Elmetro.Di.Api.Util.FileUpListUtil;

namespace Elmetro.Di.FileUpload.Forms
{
    /// <summary>
    /// 업로드 목록(TBIEU101)을 보여주고, 대기중인 파일을 파일서버로 전송합니다.
    /// 닫으면 트레이로 숨고, DoExit 로 종료합니다.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// 실패한 파일을 다시 보내는 최대 횟수
        /// </summary>
        private const int MaxTryCnt = 3;

        /// <summary>
        /// 매 호출마다 프로그램 폴더의 data\fileup_elmetro.db 에 접속합니다.
        /// </summary>
        private readonly FileUpListUtil _fulUtil = new FileUpListUtil(string.Empty);
        private DataGridView grdFileUpload;
        private Timer tmrSend;
        /// <summary>
        /// Set only by DoExit; while it is false, FormClosing cancels the close and hides the
        /// window instead.
        /// </summary>
        private bool _exit = false;

        public MainForm()
        {
            grdFileUpload = new DataGridView();
            grdFileUpload.Dock = DockStyle.Fill;
            grdFileUpload.ReadOnly = true;
            grdFileUpload.AllowUserToAddRows = false;
            Controls.Add(grdFileUpload);

            Text = "파일전송 업로더";
            Size = new System.Drawing.Size(900, 400);
            Shown += MainForm_Shown;
            VisibleChanged += MainForm_VisibleChanged;
            FormClosing += MainForm_FormClosing;

            tmrSend = new Timer();
            tmrSend.Interval = 5000;
            tmrSend.Tick += tmrSend_Tick;
            tmrSend.Start();
        }

        /// <summary>
        /// 시작할 때는 트레이에만 표시하고, "열기"에서 보여줍니다.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            Hide();
        }

        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                SearchList();
            }
        }

        /// <summary>
        /// 업로드 목록 조회
        /// </summary>
        public DataTable SearchList()
        {
            // Asks for rows from DateTime.MinValue through today, with arguments 1 and 1000 and no
            // filter text; SendFiles works only on the rows this query returns.
            DataTable dt = _fulUtil.SelectFileUploadList(DateTime.MinValue, DateTime.Today, 1, 1000, string.Empty);
            grdFileUpload.DataSource = dt;
            return dt;
        }

        private void tmrSend_Tick(object sender, EventArgs e)
        {
            // Stopping the timer during the batch and starting it again afterwards makes the five
            // seconds count from the end of a send, however long the send took.
            tmrSend.Stop();
            SendFiles();
            tmrSend.Start();
        }

        /// <summary>
        /// 대기중인 파일과 재시도할 실패 파일을 전송하고, 결과를 트레이에 표시합니다.
        /// </summary>
        public void SendFiles()
        {
            DataTable dt = SearchList();
            if (dt == null)
            {
                return;
            }
            int sent = 0, failed = 0;
            foreach (DataRow row in dt.Rows)
            {
                string statCd = row["STAT_CD"].ToString();
                int tryCnt;
                int.TryParse(row["TRY_CNT"].ToString(), out tryCnt);
                // Example: a FAIL row with TRY_CNT 2 is sent again and one with 3 is skipped; a
                // TRY_CNT that does not parse counts as 0.
                if (statCd != FileUpState.READY.ToString() && !(statCd == FileUpState.FAIL.ToString() && tryCnt < MaxTryCnt))
                {
                    continue;
                }
                // The uploading icon is set once, before the first eligible row; if no row
                // qualifies, the icon keeps its last state.
                if (sent + failed == 0)
                {
                    TrayIcon.getInstance().UpdateIcon(Core.TrayIconEnum.IconUP);
                    TrayIcon.getInstance().UpdateText(Core.TrayIconEnum.IconUP);
                }
                if (SendFile(row, tryCnt))
                {
                    sent++;
                }
                else
                {
                    failed++;
                }
            }
            if (sent + failed > 0)
            {
                Core.TrayIconEnum tie = failed > 0 ? Core.TrayIconEnum.IconERR : Core.TrayIconEnum.IconOK;
                TrayIcon.getInstance().UpdateIcon(tie);
                TrayIcon.getInstance().UpdateText(tie);
                SearchList();
            }
        }

        /// <summary>
        /// 한 건 전송: 캐시 폴더로 복사 → 파일서버 업로드 → 서버 경로와 상태 기록
        /// </summary>
        private bool SendFile(DataRow row, int tryCnt)
        {
            string crdNo = row["CRD_NO"].ToString();
            try
            {
                string cashDir = _fulUtil.GetFileCashingPath();
                Directory.CreateDirectory(cashDir);
                // The cache name puts CRD_NO in front of the file name, and the copy overwrites,
                // so a retry replaces the copy left by the previous try.
                string cashPath = Path.Combine(cashDir, crdNo + "_" + row["FILE_NAME"]);
                File.Copy(row["FILE_PATH"].ToString(), cashPath, true);
                _fulUtil.UpdateFileUploadCash(crdNo, cashPath);
                SetState(crdNo, FileUpState.COPY);

                SetState(crdNo, FileUpState.TRANS);
                using (FileUpDownloader fud = new FileUpDownloader())
                {
                    fud.Url = Core.FileUrl;
                    HFileInfo fileInfo = new HFileInfo();
                    fileInfo.FileName = row["FILE_NAME"].ToString();
                    fileInfo.FilePath = cashPath;
                    HResp resp = fud.Upload<HResp>(fileInfo);
                    // A null or unsuccessful response is thrown so it takes the same failure path
                    // as a copy error.
                    if (resp == null || !resp.Success)
                    {
                        throw new Exception(resp == null ? "응답이 없습니다." : resp.ErrorMessage);
                    }
                    _fulUtil.UpdateFileUploadSvr(crdNo, resp.StringValue);
                }
                SetState(crdNo, FileUpState.OK);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                SetState(crdNo, FileUpState.FAIL);
                // With MaxTryCnt 3, a row that fails at TRY_CNT 2 is written as 3 and is no longer
                // picked by SendFiles.
                _fulUtil.UpdateFileUploadRetry(crdNo, (tryCnt + 1).ToString());
                return false;
            }
        }

        private void SetState(string crdNo, FileUpState state)
        {
            _fulUtil.UpdateFileUploadState(crdNo, state.ToString(), FileUpStateStr(state));
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_exit)
            {
                // Any close other than through DoExit, including the window's close button, only
                // hides the form.
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// 프로그램 종료
        /// </summary>
        public void DoExit()
        {
            // _exit must be set before Application.Exit, which raises FormClosing on this form;
            // otherwise the handler would cancel the exit.
            _exit = true;
            tmrSend.Stop();
            Application.Exit();
        }
    }
}
