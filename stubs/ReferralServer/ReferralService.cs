// Stand-in for the outside referral web service (IService) that AlsaLor's ServiceClient calls.
// It keeps in memory the referrals (HCreReq) and sendbacks (HCreSdbk) it is sent, with copies of the files
// they name, and answers every list, by-id, update, statistics and rank call from that store. Institutions,
// departments and diseases come from the data file (ReferralServer.data.txt).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Model.HElement;
using Elmetro.Di.Api.Model.Referral;
using Elmetro.Di.Api.Model.Response;

namespace ReferralServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ReferralService : IService
    {
        const int PageSize = 10;

        /// <summary>A referral or sendback as stored, with the fields the lists read.</summary>
        class Doc
        {
            public string Id, No, SndYadmId, Rmk, Rpy, RcvChrgpNm, FomVer;
            public HReq Req;
            public HSdbk Sdbk;
            public HReqSdbkStatEnum Stat;
            public DateTime RegDt, ChgDt;
            public Patient Ptnt;
            public ChargingDoctor Dr;
            public HYadm Snd;
            public HYadm[] Rcv;
            public HDept Dept, DeptDtl;
            public HVstTpEnum VstTp;
            public HRpyReqEnum RpyReq;
            public HApndFile[] Files;
            public bool EForm;
            public bool SentTo(string yadmId) { return Stat != HReqSdbkStatEnum.Draft && Rcv.Any(y => y.Code == yadmId); }
        }

        readonly List<HYadm> yadms = new List<HYadm>();
        readonly Dictionary<string, string> emdongs = new Dictionary<string, string>();
        readonly List<HDept> depts = new List<HDept>(), deptDtls = new List<HDept>();
        readonly List<HSick> sicks = new List<HSick>();
        readonly List<Doc> docs = new List<Doc>();
        readonly string fileDir;
        int seq;

        public ReferralService(string dataFile, string fileDir)
        {
            this.fileDir = fileDir;
            foreach (var line in File.ReadAllLines(dataFile))
            {
                var f = line.Split('\t');
                if (f[0] == "yadm")
                {
                    yadms.Add(new HYadm { Code = f[1], Name = f[2], State = f[3], City = f[4], Telecom = f[6], Address = f[7], JongNm = f[8] });
                    emdongs[f[1]] = f[5];
                }
                else if (f[0] == "dept" || f[0] == "deptdtl")
                    (f[0] == "dept" ? depts : deptDtls).Add(new HDept { Code = f[1], Name = f[2] });
                else if (f[0] == "sick")
                    sicks.Add(new HSick { Code = f[1], KorName = f[2], EngName = f[3], EditName = f[2] });
            }
        }

        static T Fail<T>(string message) where T : HResp, new()
        {
            return new T { Success = false, ErrorCode = "E001", ErrorMessage = message };
        }

        static bool Has(string s) { return !string.IsNullOrEmpty(s); }

        static bool Like(string value, string part) { return !Has(part) || (value ?? "").IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0; }

        static List<T> Page<T>(IEnumerable<T> all, string curPageNo, out int page, out int total)
        {
            var list = all.ToList();
            total = list.Count;
            if (!int.TryParse(curPageNo, out page) || page < 1) page = 1;
            return list.Skip((page - 1) * PageSize).Take(PageSize).ToList();
        }

        HYadm FindYadm(string code) { return yadms.FirstOrDefault(y => y.Code == code); }

        Doc FindDoc(string yadmId, string id)
        {
            return docs.FirstOrDefault(d => d.Id == id && (d.SndYadmId == yadmId || d.SentTo(yadmId)));
        }

        #region 문서 저장

        /// <summary>Reads the list fields from the referral or sendback and keeps copies of local files it names.</summary>
        void Fill(Doc d, HReqSdbkStatEnum stat)
        {
            d.Stat = stat == HReqSdbkStatEnum.None || stat == HReqSdbkStatEnum.All ? HReqSdbkStatEnum.Active : stat;
            d.ChgDt = DateTime.Now;
            if (d.Req != null)
            {
                var r = d.Req;
                d.Ptnt = r.PatientInfo; d.Dr = r.ChrgDr; d.Snd = r.SendingInstitution; d.Dept = r.SndDept; d.DeptDtl = r.SndDeptDtl;
                d.Rcv = r.ReceivingInstitution == null ? new HYadm[0] : new[] { r.ReceivingInstitution };
                d.FomVer = r.FormVersion; d.VstTp = r.VstTp; d.RpyReq = r.RpyReq; d.Files = r.ApndFiles; d.EForm = r.EForms != null && r.EForms.Length > 0;
                r.Id = d.Id; r.ReqSdbkNo = d.No; r.ReqSdbkStat = d.Stat;
            }
            else
            {
                var s = d.Sdbk;
                d.Ptnt = s.Ptnt; d.Dr = s.ChrgDr; d.Snd = s.SndYadm; d.Dept = s.SndDept; d.DeptDtl = s.SndDeptDtl;
                d.Rcv = (s.RcvYadms ?? new HYadm[0]).Where(y => y != null).ToArray();
                d.FomVer = s.FomVer; d.VstTp = s.VstTp; d.RpyReq = s.RpyReq; d.Files = s.ApndFiles; d.EForm = s.EForms != null && s.EForms.Length > 0;
                s.Id = d.Id; s.ReqSdbkNo = d.No; s.ReqSdbkStat = d.Stat;
            }
            foreach (var file in d.Files ?? new HApndFile[0])
            {
                if (file == null || !Has(file.LocalFilePath) || Has(file.ServerFilePath) || !File.Exists(file.LocalFilePath))
                    continue;
                Directory.CreateDirectory(fileDir);
                file.Id = (++seq).ToString("D8");
                file.FileNm = Has(file.FileNm) ? file.FileNm : Path.GetFileName(file.LocalFilePath);
                file.ServerFilePath = Path.Combine(fileDir, file.Id + "_" + file.FileNm);
                File.Copy(file.LocalFilePath, file.ServerFilePath, true);
                file.FileSz = new FileInfo(file.ServerFilePath).Length.ToString();
                file.UpFlag = "Y";
            }
        }

        HRespReqSdbkSnd Create(string yadmId, HReq req, HSdbk sdbk, HReqSdbkStatEnum stat)
        {
            if (FindYadm(yadmId) == null)
                return Fail<HRespReqSdbkSnd>("unknown institution " + yadmId);
            seq++;
            var d = new Doc { Id = seq.ToString("D10"), No = DateTime.Now.ToString("yyyyMMdd") + seq.ToString("D6"), SndYadmId = yadmId, Req = req, Sdbk = sdbk, RegDt = DateTime.Now };
            Fill(d, stat);
            docs.Add(d);
            return new HRespReqSdbkSnd { Success = true, StringValue = d.Id, Referral = SndRow(d) };
        }

        HRespReqSdbkSnd Update(string yadmId, string id, HReq req, HSdbk sdbk, HReqSdbkStatEnum stat)
        {
            var d = docs.FirstOrDefault(x => x.Id == id && x.SndYadmId == yadmId && (x.Req != null) == (req != null));
            if (d == null)
                return Fail<HRespReqSdbkSnd>("no document " + id);
            d.Req = req; d.Sdbk = sdbk;
            Fill(d, stat);
            return new HRespReqSdbkSnd { Success = true, StringValue = d.Id, Referral = SndRow(d) };
        }

        public HRespReqSdbkSnd HCreReq(string yadmId, HReq req) { return req == null ? Fail<HRespReqSdbkSnd>("no referral") : Create(yadmId, req, null, req.ReqSdbkStat); }

        public HRespReqSdbkSnd HUpdReq(string yadmId, HReq req) { return req == null ? Fail<HRespReqSdbkSnd>("no referral") : Update(yadmId, req.Id, req, null, req.ReqSdbkStat); }

        public HRespReqSdbkSnd HCreSdbk(string yadmId, HSdbk sdbk) { return sdbk == null ? Fail<HRespReqSdbkSnd>("no sendback") : Create(yadmId, null, sdbk, sdbk.ReqSdbkStat); }

        public HRespReqSdbkSnd HUpdSdbk(string yadmId, HSdbk sdbk) { return sdbk == null ? Fail<HRespReqSdbkSnd>("no sendback") : Update(yadmId, sdbk.Id, null, sdbk, sdbk.ReqSdbkStat); }

        #endregion

        #region 목록 행

        static DateTime Birth(Patient p)
        {
            DateTime dt;
            if (p != null && Has(p.BirthDate) && (DateTime.TryParseExact(p.BirthDate, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt) || DateTime.TryParse(p.BirthDate, out dt)))
                return dt;
            return DateTime.MinValue;
        }

        static string Name(HHumanName n) { return n == null ? null : n.Family + n.Given; }

        HYadm Rcv(Doc d, int i) { return d.Rcv.Length > i ? d.Rcv[i] : null; }

        HReqSdbkSnd SndRow(Doc d)
        {
            return new HReqSdbkSnd
            {
                ReqSdbkRlyNo = d.Id, ReqSdbkNo = d.No, ReqSdbkTp = d.Req != null ? HReqSdbkTpEnum.Request : HReqSdbkTpEnum.Sendback, ReqSdbkStat = d.Stat,
                RegDt = d.RegDt, ChgDt = d.ChgDt, FomVer = d.FomVer, VstTp = d.VstTp, RpyReq = d.RpyReq, Rmk = d.Rmk, Rpy = d.Rpy,
                PatNm = d.Ptnt == null ? null : Name(d.Ptnt.Name), PatGender = d.Ptnt == null ? HGenderEnum.Unknown : d.Ptnt.Gender, PatBth = Birth(d.Ptnt),
                PatTelNo = d.Ptnt == null || d.Ptnt.Telecom == null ? null : d.Ptnt.Telecom.Value,
                SndYadmId = d.SndYadmId, SndYadmNm = FindYadm(d.SndYadmId).Name,
                RcvYadmId1 = Rcv(d, 0)?.Code, RcvYadmNm1 = Rcv(d, 0)?.Name, RcvYadmId2 = Rcv(d, 1)?.Code, RcvYadmNm2 = Rcv(d, 1)?.Name, RcvYadmId3 = Rcv(d, 2)?.Code, RcvYadmNm3 = Rcv(d, 2)?.Name,
                LcsNo = d.Dr?.License, DrNm = d.Dr == null ? null : Name(d.Dr.Name),
                DeptCd = d.Dept?.Code, DeptNm = d.Dept?.Name, DeptDtlCd = d.DeptDtl?.Code, DeptDtlNm = d.DeptDtl?.Name, SndDeptCd = d.Dept?.Code, SndDeptNm = d.Dept?.Name,
                SmePlc = d.Rcv.Any(y => y.Code == d.SndYadmId), ApndFile = d.Files != null && d.Files.Length > 0, ApndEform = d.EForm
            };
        }

        HReqSdbkRcv RcvRow(Doc d, string yadmId)
        {
            var s = SndRow(d);
            return new HReqSdbkRcv
            {
                ReqSdbkRlyNo = s.ReqSdbkRlyNo, ReqSdbkNo = s.ReqSdbkNo, ReqSdbkTp = s.ReqSdbkTp, ReqSdbkStat = s.ReqSdbkStat, RegDt = s.RegDt, ChgDt = s.ChgDt,
                FomVer = s.FomVer, VstTp = s.VstTp, RpyReq = s.RpyReq, Rmk = s.Rmk, Rpy = s.Rpy, PatNm = s.PatNm, PatGender = s.PatGender, PatBth = s.PatBth, PatTelNo = s.PatTelNo,
                SndYadmId = s.SndYadmId, SndYadmNm = s.SndYadmNm, RcvYadmId = yadmId, RcvYadmNm = FindYadm(yadmId)?.Name, LcsNo = s.LcsNo, DrNm = s.DrNm,
                DeptCd = s.DeptCd, DeptNm = s.DeptNm, DeptDtlCd = s.DeptDtlCd, DeptDtlNm = s.DeptDtlNm, ApndFile = s.ApndFile, ApndEform = s.ApndEform, RcvChrgpNm = d.RcvChrgpNm
            };
        }

        #endregion

        #region 목록 조회

        IEnumerable<Doc> Filter(IEnumerable<Doc> ds, string ptntNm, string ptntBth, string lcsNo, DateTime staDd, DateTime endDd,
            HReqSdbkStatEnum reqSdbkStat, HReqSdbkTpEnum reqSdbkTp, string reqSdbkNo, HSortStdEnum sortStd)
        {
            ds = ds.Where(d => Like(d.Ptnt == null ? null : Name(d.Ptnt.Name), ptntNm)
                && (!Has(ptntBth) || (d.Ptnt != null && d.Ptnt.BirthDate == ptntBth))
                && (!Has(lcsNo) || (d.Dr != null && d.Dr.License == lcsNo))
                && (staDd == default(DateTime) || d.RegDt.Date >= staDd.Date)
                && (endDd == default(DateTime) || d.RegDt.Date <= endDd.Date)
                && (reqSdbkStat == HReqSdbkStatEnum.All || reqSdbkStat == HReqSdbkStatEnum.None || d.Stat == reqSdbkStat)
                && (reqSdbkTp == HReqSdbkTpEnum.All || (d.Req != null) == (reqSdbkTp == HReqSdbkTpEnum.Request))
                && (!Has(reqSdbkNo) || d.No == reqSdbkNo));
            switch (sortStd)
            {
                case HSortStdEnum.ReqSdbkTp: return ds.OrderBy(d => d.Req == null);
                case HSortStdEnum.ReqSdbkNo: return ds.OrderBy(d => d.No);
                case HSortStdEnum.RegDt: return ds.OrderBy(d => d.RegDt);
                case HSortStdEnum.PatNm: return ds.OrderBy(d => d.Ptnt == null ? null : Name(d.Ptnt.Name));
                case HSortStdEnum.YadmNm: return ds.OrderBy(d => FindYadm(d.SndYadmId).Name);
                case HSortStdEnum.ReqSdbkStat: return ds.OrderBy(d => d.Stat);
                default: return ds.OrderByDescending(d => d.RegDt);
            }
        }

        HRespReqSdbkSnds SndList(IEnumerable<Doc> ds, string curPageNo)
        {
            int page, total;
            var rows = Page(ds, curPageNo, out page, out total).Select(SndRow).ToArray();
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].RowNumber = ((page - 1) * PageSize + i + 1).ToString(); rows[i].TotalCount = total.ToString();
                rows[i].CurrentPageNumber = page.ToString(); rows[i].RecordCountNumberPerPage = PageSize.ToString();
            }
            return new HRespReqSdbkSnds { Success = true, IntValue = total, Referrals = rows };
        }

        HRespReqSdbkRcvs RcvList(IEnumerable<Doc> ds, string yadmId, string curPageNo)
        {
            int page, total;
            var rows = Page(ds, curPageNo, out page, out total).Select(d => RcvRow(d, yadmId)).ToArray();
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].RowNumber = ((page - 1) * PageSize + i + 1).ToString(); rows[i].TotalCount = total.ToString();
                rows[i].CurrentPageNumber = page.ToString(); rows[i].RecordCountNumberPerPage = PageSize.ToString();
            }
            return new HRespReqSdbkRcvs { Success = true, IntValue = total, Referrals = rows };
        }

        public HRespReqSdbkSnds HSrchReqSdbkSndList(string yadmId, string yadmNm, string rcvYadmId, string rcvYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, HSortStdEnum sortStd, string sndDeptCd, string smePlcYn, string apndFileYn, string apndEformYn, string curPageNo)
        {
            var ds = docs.Where(d => d.SndYadmId == yadmId && (!Has(rcvYadmId) || d.Rcv.Any(y => y.Code == rcvYadmId)) && (!Has(rcvYadmNm) || d.Rcv.Any(y => Like(y.Name, rcvYadmNm)))
                && (!Has(sndDeptCd) || (d.Dept != null && d.Dept.Code == sndDeptCd))
                && (!Has(apndFileYn) || (d.Files != null && d.Files.Length > 0) == (apndFileYn == "Y"))
                && (!Has(apndEformYn) || d.EForm == (apndEformYn == "Y")));
            return SndList(Filter(ds, ptntNm, ptntBth, lcsNo, staDd, endDd, reqSdbkStat, reqSdbkTp, reqSdbkNo, sortStd), curPageNo);
        }

        public HRespReqSdbkSnds HSrchReqSdbkSndList(string yadmId, string yadmNm, string rcvYadmId, string rcvYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, HSortStdEnum sortStd, string curPageNo)
        {
            return HSrchReqSdbkSndList(yadmId, yadmNm, rcvYadmId, rcvYadmNm, sndRcvTpCd, ptntNm, ptntBth, lcsNo, staDd, endDd, reqSdbkStat, reqSdbkTp, creationPath, reqSdbkNo, sortStd, null, null, null, null, curPageNo);
        }

        public HRespReqSdbkRcvs HSrchReqSdbkRcvList(string yadmId, string yadmNm, string sndYadmId, string sndYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, HSortStdEnum sortStd, string rcvChrgpNm, HRpyReqEnum rpyReq, string emgyReqYn, string apndFileYn, string apndEformYn, string curPageNo)
        {
            var ds = docs.Where(d => d.SentTo(yadmId) && (!Has(sndYadmId) || d.SndYadmId == sndYadmId) && Like(FindYadm(d.SndYadmId).Name, sndYadmNm)
                && Like(d.RcvChrgpNm, rcvChrgpNm) && (rpyReq == HRpyReqEnum.None || d.RpyReq == rpyReq)
                && (!Has(apndFileYn) || (d.Files != null && d.Files.Length > 0) == (apndFileYn == "Y"))
                && (!Has(apndEformYn) || d.EForm == (apndEformYn == "Y")));
            return RcvList(Filter(ds, ptntNm, ptntBth, lcsNo, staDd, endDd, reqSdbkStat, reqSdbkTp, reqSdbkNo, sortStd), yadmId, curPageNo);
        }

        public HRespReqSdbkRcvs HSrchReqSdbkRcvList(string yadmId, string yadmNm, string sndYadmId, string sndYadmNm, string sndRcvTpCd, string ptntNm, string ptntBth, string lcsNo, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, HReqSdbkTpEnum reqSdbkTp, string creationPath, string reqSdbkNo, HSortStdEnum sortStd, string curPageNo)
        {
            return HSrchReqSdbkRcvList(yadmId, yadmNm, sndYadmId, sndYadmNm, sndRcvTpCd, ptntNm, ptntBth, lcsNo, staDd, endDd, reqSdbkStat, reqSdbkTp, creationPath, reqSdbkNo, sortStd, null, HRpyReqEnum.None, null, null, null, curPageNo);
        }

        public HRespReqSdbkRcvs HSrchReqSdbkRcvListBySSN(string yadmNm, string ssn, string curPageNo)
        {
            var yadm = yadms.FirstOrDefault(y => y.Name == yadmNm);
            if (yadm == null)
                return Fail<HRespReqSdbkRcvs>("unknown institution " + yadmNm);
            var ds = docs.Where(d => d.SentTo(yadm.Code) && d.Ptnt != null && d.Ptnt.SocialSecurityNumber == ssn).OrderByDescending(d => d.RegDt);
            return RcvList(ds, yadm.Code, curPageNo);
        }

        public HRespReqSdbkSnd HSrchReqSdbkSndById(string yadmId, string reqSdbkRlyNo)
        {
            var d = docs.FirstOrDefault(x => x.Id == reqSdbkRlyNo && x.SndYadmId == yadmId);
            return d == null ? Fail<HRespReqSdbkSnd>("no document " + reqSdbkRlyNo) : new HRespReqSdbkSnd { Success = true, Referral = SndRow(d) };
        }

        public HRespReqSdbkRcv HSrchReqSdbkRcvById(string yadmId, string reqSdbkRlyNo)
        {
            var d = docs.FirstOrDefault(x => x.Id == reqSdbkRlyNo && x.SentTo(yadmId));
            return d == null ? Fail<HRespReqSdbkRcv>("no document " + reqSdbkRlyNo) : new HRespReqSdbkRcv { Success = true, Referral = RcvRow(d, yadmId) };
        }

        public HRespReq HSrchReqMngrId(string yadmId, string reqSdbkRlyNo)
        {
            var d = FindDoc(yadmId, reqSdbkRlyNo);
            return d == null || d.Req == null ? Fail<HRespReq>("no referral " + reqSdbkRlyNo) : new HRespReq { Success = true, Req = d.Req };
        }

        public HRespSdbk HSrchSdbkMngrId(string yadmId, string reqSdbkRlyNo)
        {
            var d = FindDoc(yadmId, reqSdbkRlyNo);
            return d == null || d.Sdbk == null ? Fail<HRespSdbk>("no sendback " + reqSdbkRlyNo) : new HRespSdbk { Success = true, Sdbk = d.Sdbk };
        }

        public HResp HSrchRpyMngrId(string yadmId, string reqSdbkRlyNo)
        {
            var d = FindDoc(yadmId, reqSdbkRlyNo);
            return d == null ? Fail<HResp>("no document " + reqSdbkRlyNo) : new HResp { Success = true, StringValue = d.Rpy };
        }

        #endregion

        #region 상태, 비고, 회신

        Doc FindDoc(string yadmId, string id, HSndRcvTpEnum sndRcvTp)
        {
            return docs.FirstOrDefault(d => d.Id == id && ((sndRcvTp != HSndRcvTpEnum.Receiving && d.SndYadmId == yadmId) || (sndRcvTp != HSndRcvTpEnum.Sending && d.SentTo(yadmId))));
        }

        public HResp HUpdReqSdbkStat(string yadmId, HReqSdbkStatEnum reqSdbkStat, string rmk, string reqSdbkRlyNo, string ssn, HSndRcvTpEnum sndRcvTp, string rcvName)
        {
            var d = FindDoc(yadmId, reqSdbkRlyNo, sndRcvTp);
            if (d == null)
                return Fail<HResp>("no document " + reqSdbkRlyNo);
            d.Stat = reqSdbkStat;
            if (d.Req != null) d.Req.ReqSdbkStat = reqSdbkStat; else d.Sdbk.ReqSdbkStat = reqSdbkStat;
            if (rmk != null) d.Rmk = rmk;
            if (Has(rcvName)) d.RcvChrgpNm = rcvName;
            d.ChgDt = DateTime.Now;
            return new HResp { Success = true };
        }

        public HResp HUpdReqSdbkRmk(string yadmId, string reqSdbkRlyNo, string rmk, HSndRcvTpEnum sndRcvTp, HReqSdbkStatEnum reqSdbkStat)
        {
            var d = FindDoc(yadmId, reqSdbkRlyNo, sndRcvTp);
            if (d == null)
                return Fail<HResp>("no document " + reqSdbkRlyNo);
            d.Rmk = rmk;
            d.ChgDt = DateTime.Now;
            return new HResp { Success = true };
        }

        public HResp HUpdRpy(string yadmId, string reqSdbkRlyNo, string rpyTxt)
        {
            var d = FindDoc(yadmId, reqSdbkRlyNo, HSndRcvTpEnum.Receiving);
            if (d == null)
                return Fail<HResp>("no received document " + reqSdbkRlyNo);
            d.Rpy = rpyTxt;
            d.ChgDt = DateTime.Now;
            return new HResp { Success = true };
        }

        #endregion

        #region 통계, 순위

        ReferralStatistics Count(string yadmId, DateTime sta, DateTime end, HReqSdbkStatEnum stat, string srchDt)
        {
            var r = new ReferralStatistics { SearchDate = srchDt };
            foreach (var d in docs.Where(x => x.RegDt.Date >= sta.Date && x.RegDt.Date <= end.Date
                && (stat == HReqSdbkStatEnum.All || stat == HReqSdbkStatEnum.None || x.Stat == stat)))
            {
                bool ipat = d.VstTp == HVstTpEnum.Inpatient, opat = d.VstTp == HVstTpEnum.Outpatient, v090 = d.FomVer == "090";
                if (d.SndYadmId == yadmId && d.Req != null) { r.SndReqCnt++; if (ipat) r.SndReqIpatCnt++; if (opat) r.SndReqOpatCnt++; if (v090) r.SndReqVer090Cnt++; }
                if (d.SndYadmId == yadmId && d.Sdbk != null) { r.SndSdbkCnt++; if (ipat) r.SndSdbkIpatCnt++; if (opat) r.SndSdbkOpatCnt++; }
                if (d.SentTo(yadmId) && d.Req != null) { r.RecpReqCnt++; if (ipat) r.RecpReqIpatCnt++; if (opat) r.RecpReqOpatCnt++; if (v090) r.RecpReqVer090Cnt++; }
                if (d.SentTo(yadmId) && d.Sdbk != null) { r.RecpSdbkCnt++; if (ipat) r.RecpSdbkIpatCnt++; if (opat) r.RecpSdbkOpatCnt++; }
            }
            r.SndCnt = r.SndReqCnt + r.SndSdbkCnt;
            r.RecpCnt = r.RecpReqCnt + r.RecpSdbkCnt;
            return r;
        }

        public HRespYadmStc HSrchYadmStc(string yadmId, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat)
        {
            return new HRespYadmStc { Success = true, HYadmStc = new[] { Count(yadmId, staDd, endDd, reqSdbkStat, staDd.ToString("yyyyMMdd")) } };
        }

        public HRespYadmStc HSrchYadmStcByMonth(string yadmId, DateTime staDd, DateTime endDd, HReqSdbkStatEnum reqSdbkStat, string curPageNo)
        {
            var months = new List<DateTime>();
            for (var m = new DateTime(staDd.Year, staDd.Month, 1); m <= endDd; m = m.AddMonths(1))
                months.Add(m);
            int page, total;
            var rows = Page(months, curPageNo, out page, out total).Select(m => Count(yadmId, m < staDd ? staDd : m, m.AddMonths(1).AddDays(-1) > endDd ? endDd : m.AddMonths(1).AddDays(-1), reqSdbkStat, m.ToString("yyyyMM"))).ToArray();
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].RowNumber = ((page - 1) * PageSize + i + 1).ToString(); rows[i].TotalCount = total.ToString();
                rows[i].CurrentPageNumber = page.ToString(); rows[i].RecordCountNumberPerPage = PageSize.ToString();
            }
            return new HRespYadmStc { Success = true, HYadmStc = rows };
        }

        public HRespYadmStc HSrchYadmStcByDay(string yadmId, DateTime srchDt, HReqSdbkStatEnum reqSdbkStat)
        {
            return new HRespYadmStc { Success = true, HYadmStc = new[] { Count(yadmId, srchDt, srchDt, reqSdbkStat, srchDt.ToString("yyyyMMdd")) } };
        }

        /// <summary>
        /// reqSend is a ReqSdbkTpEnum code ("01" referrals, "02" sendbacks, else both), recpSnd a SndRcvTpEnum
        /// code ("1" the institutions yadmId sent to, "2" those it received from, else both).
        /// </summary>
        public HRespRankYadm HSrchRankYadm(string yadmId, string reqSend, string recpSnd, DateTime staDd, DateTime endDd)
        {
            var ds = docs.Where(d => d.RegDt.Date >= staDd.Date && d.RegDt.Date <= endDd.Date && (reqSend == "01" ? d.Req != null : reqSend == "02" ? d.Sdbk != null : true)).ToList();
            var codes = new List<string>();
            if (recpSnd != "2") codes.AddRange(ds.Where(d => d.SndYadmId == yadmId && d.Stat != HReqSdbkStatEnum.Draft).SelectMany(d => d.Rcv.Select(y => y.Code)));
            if (recpSnd != "1") codes.AddRange(ds.Where(d => d.SentTo(yadmId)).Select(d => d.SndYadmId));
            var ranks = codes.GroupBy(c => c).OrderByDescending(g => g.Count()).ThenBy(g => g.Key)
                .Select((g, i) => new HRankYadm { Code = g.Key, Name = FindYadm(g.Key)?.Name, Cnt = g.Count(), Rk = i + 1 }).ToArray();
            return new HRespRankYadm { Success = true, HRankYadm = ranks };
        }

        public HResp HCntDupByDateAndSSN(string yadmId, DateTime dd, string ssn)
        {
            int n = docs.Count(d => d.SndYadmId == yadmId && d.RegDt.Date == dd.Date && d.Ptnt != null && d.Ptnt.SocialSecurityNumber == ssn);
            return new HResp { Success = true, IntValue = n, BoolValue = n > 0 };
        }

        #endregion

        #region 기관, 진료과, 상병

        public void HClearToken() { }

        public bool HTest() { return true; }

        public HResp HServiceTest(string yadmId)
        {
            var y = FindYadm(yadmId);
            return y == null ? Fail<HResp>("unknown institution " + yadmId) : new HResp { Success = true, StringValue = y.Name };
        }

        public HResp HVerifyYadm(string yadmId, string inqYadmId)
        {
            return new HResp { Success = true, BoolValue = FindYadm(inqYadmId) != null };
        }

        /// <summary>Eligibility: a 13-digit resident number is taken as insured.</summary>
        public HResp HChcInsu(string yadmId, string ssn)
        {
            var digits = (ssn ?? "").Replace("-", "");
            return new HResp { Success = true, BoolValue = digits.Length == 13 && digits.All(char.IsDigit) };
        }

        public HRespYadm HSrchReqRcvYadmList(string yadmId, string rcvYadmNm)
        {
            return new HRespYadm { Success = true, HHospital = yadms.Where(y => Like(y.Name, rcvYadmNm)).ToArray() };
        }

        public HRespYadm HSrchReqRcvYadmList(string yadmId, string inqYkiho, string inqYadmNm, string smePlcYn, HRcvYadmTpEnum rcvYadmTp, HInsuredTpEnum insuredTp, string curPageNo)
        {
            int page, total;
            var list = Page(yadms.Where(y => (!Has(inqYkiho) || y.Code.StartsWith(inqYkiho)) && Like(y.Name, inqYadmNm) && (smePlcYn == "Y" || y.Code != yadmId)), curPageNo, out page, out total);
            var rows = list.Select((y, i) => new HYadm { Code = y.Code, Name = y.Name, State = y.State, City = y.City, Telecom = y.Telecom, Address = y.Address, JongNm = y.JongNm,
                RowNo = ((page - 1) * PageSize + i + 1).ToString(), TotCnt = total.ToString(), CurPage = page.ToString(), RowCntPerPage = PageSize.ToString() }).ToArray();
            return new HRespYadm { Success = true, HHospital = rows };
        }

        public HRespSdbkYadm HSrchSdbkYadmList(string yadmId, string rcvYadmId, string rcvYadmNm, string sidoCd, string sgguCd, string emdongNm, string emdongTp, string[] dgsbjtCd, string[] oftDivCd, HInsuredTpEnum insuredTp, bool clbtYn, string curPage)
        {
            int page, total;
            var list = Page(yadms.Where(y => (!Has(rcvYadmId) || y.Code == rcvYadmId) && Like(y.Name, rcvYadmNm) && (!Has(sidoCd) || y.State == sidoCd)
                && (!Has(sgguCd) || y.City == sgguCd) && (!Has(emdongNm) || emdongs[y.Code] == emdongNm)), curPage, out page, out total);
            var rows = list.Select((y, i) => new HSdbkYadm { YadmId = y.Code, YadmNm = y.Name, Addr = y.Address, TelNo = y.Telecom,
                RowNo = ((page - 1) * PageSize + i + 1).ToString(), TotCnt = total.ToString(), CurPage = page.ToString(), RowCntPerPage = PageSize.ToString() }).ToArray();
            return new HRespSdbkYadm { Success = true, HospitalList = rows };
        }

        public HRespSdbkYadmInfo HSrchSdbkYadmInfoList(string yadmId)
        {
            return new HRespSdbkYadmInfo { Success = true, SearchParams = new HSdbkYadmInfo {
                SdbkYadmSidoInfos = yadms.Select(y => y.State).Distinct().Select(s => new HSdbkYadmSidoInfo()).ToArray(),
                SdbkYadmDeptInfos = depts.Select(d => new HSdbkYadmDeptInfo()).ToArray(),
                SdbkYadmDivInfos = yadms.Select(y => y.JongNm).Distinct().Select(s => new HSdbkYadmDivInfo()).ToArray() } };
        }

        public HRespSdbkYadmAddrCity HSrchSdbkYadmAddrCityList(string yadmId, string sidoCd)
        {
            return new HRespSdbkYadmAddrCity { Success = true, SdbkYadmAddrCitys = yadms.Where(y => y.State == sidoCd).Select(y => y.City).Distinct().Select(c => new HSdbkYadmAddrCity()).ToArray() };
        }

        public HRespSdbkYadmAddrDtl HSrchSdbkYadmAddrDtlList(string yadmId, string cityNm)
        {
            return new HRespSdbkYadmAddrDtl { Success = true, SdbkYadmAddrDtls = yadms.Where(y => y.City == cityNm).Select(y => emdongs[y.Code]).Distinct().Select(e => new HSdbkYadmAddrDtl { EmdongNm = e, TreeLv = "3" }).ToArray() };
        }

        public Elmetro.Di.Api.Model.Response.HRespYadmInfo HRespYadmInfo(string yadmId, string rcvYadmId)
        {
            var y = FindYadm(rcvYadmId);
            return y == null ? Fail<HRespYadmInfo>("unknown institution " + rcvYadmId) : new HRespYadmInfo { Success = true, YadmInfo = new HYadmInfo { Yadm = y } };
        }

        public HRespDept HSrchDeptList(string yadmId, string detailYN)
        {
            return new HRespDept { Success = true, HDepartments = (detailYN == "Y" ? depts.Concat(deptDtls) : depts).ToArray() };
        }

        public HRespSick HSrchSickList(string yadmId, string sickSym, string fromCode, string toCode, string korNm, string engNm)
        {
            return new HRespSick { Success = true, HDiagnosis = sicks.Where(s => (!Has(sickSym) || s.Code.StartsWith(sickSym, StringComparison.OrdinalIgnoreCase))
                && (!Has(fromCode) || string.CompareOrdinal(s.Code, fromCode) >= 0) && (!Has(toCode) || string.CompareOrdinal(s.Code, toCode) <= 0)
                && Like(s.KorName, korNm) && Like(s.EngName, engNm)).ToArray() };
        }

        #endregion

        #region 파일, 뷰어

        HApndFile FindFile(string yadmId, Func<HApndFile, bool> match)
        {
            return docs.Where(d => d.SndYadmId == yadmId || d.SentTo(yadmId)).SelectMany(d => d.Files ?? new HApndFile[0]).FirstOrDefault(f => f != null && Has(f.ServerFilePath) && match(f));
        }

        static HResp CopyOut(HApndFile file, string path)
        {
            if (file == null)
                return Fail<HResp>("no such file");
            if (Directory.Exists(path))
                path = Path.Combine(path, file.FileNm);
            File.Copy(file.ServerFilePath, path, true);
            return new HResp { Success = true, StringValue = path };
        }

        public HResp HDwnApndFileById(string yadmId, string fileNo, string dwnFullPth) { return CopyOut(FindFile(yadmId, f => f.Id == fileNo), dwnFullPth); }

        public HResp HDownload(string yadmId, string serverFilePath, string downloadPath) { return CopyOut(FindFile(yadmId, f => f.ServerFilePath == serverFilePath), downloadPath); }

        /// <summary>No viewer here: succeeds when the key is a document yadmId may see.</summary>
        public HResp HOpenView(string yadmId, string key, string target)
        {
            return FindDoc(yadmId, key) == null ? Fail<HResp>("no document " + key) : new HResp { Success = true };
        }

        public HResp HOpenFileUpload() { return new HResp { Success = true }; }

        #endregion
    }
}
