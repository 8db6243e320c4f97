/*
 * Checks the translators that map the program's referral and send-back models to the API models
 * and back, first as in-memory round trips and then through a live WCF service. NewReq builds the
 * populated referral that the referral tests start from. The round-trip tests convert it with
 * ConvertToApi, change fields on the API side and convert back with ConvertToCom to see which
 * fields survive. The last test starts ReferralServer on a free local port and sends the referral
 * through ServiceClient. It reads the referral back through the sender list, receiver list, id and
 * statistics, and downloads its attachment.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using AlsaLor.EntityTranslator;
using AlsaLor.Enum;
using AlsaLor.Extension;
using AlsaLor.Model;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Model.Referral;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Model.Validation;
using Xunit;

namespace BackEnd.Tests
{
    public class AlsaLorTests
    {
        /// <summary>
        /// Builds a draft outpatient referral with one patient, doctor, sick code, sending and
        /// receiving institution, department, reason and insured person; the service test queries
        /// by the sending code 11100011 and the receiving code 11200033 set here.
        /// </summary>
        static Req NewReq()
        {
            // FomVer "100" matters: with form version "090" the conversion back drops the
            // receiving department and insured person, as the form-version test shows.
            var req = new Req { FomVer = "100", ReqSdbkStat = ReqSdbkStatEnum.Draft, RpyReq = RpyReqEnum.Yes, VstTp = VstTpEnum.Outpatient, ReqRsTxt = "정밀 검사 의뢰" };
            req.AddPtnt(new Ptnt { Name = "홍길동", Ssn = "9001011234567", Bth = "19900101", Gender = GenderEnum.Male, TelNo = "010-1234-5678" });
            req.AddChrgDr(new ChrgDr { LcsNo = "12345", DrNm = "김의사" });
            req.AddSick(new Sick { Code = "K29", KorNm = "위염" });
            req.AddSndYadm(new Yadm { Code = "11100011", Name = "서울가정의원" });
            req.AddRcvYadm(new Yadm { Code = "11200033", Name = "서울중앙병원" });
            req.AddDept(new Dept { Code = "01", Name = "내과" });
            req.AddReqReason(ReqReasonEnum.Test);
            req.Insured = new Insured { Name = "홍길동", InsuredTp = InsuredTpEnum.NHIS };
            return req;
        }

        [Fact]
        public void ReferralAndSendbackTranslateToApiAndBack()
        {
            var req = NewReq();
            // Only the attachment's type and local path are translated, so the file need not exist
            // here; the same path is expected back after the round trip.
            req.AddNewFile(FileTpEnum.TestResultFile, @"C:\temp\lab.pdf");
            // ConvertToApi splits the single Name into Family and Given: for this three-character
            // name the first character becomes Family and the remaining two become Given.
            HReq hreq = ReqTrns.ConvertToApi(req);
            Assert.Equal("홍", hreq.PatientInfo.Name.Family);
            Assert.Equal("길동", hreq.PatientInfo.Name.Given);
            Assert.Equal(HReqSdbkStatEnum.Draft, hreq.ReqSdbkStat);
            Assert.Equal(HFileTpEnum.TestResultFile, hreq.ApndFiles[0].FileTp);
            // Converting back joins the name again and restores doctor, receiving institution,
            // sick code, attachment, reasons, insured type and status.
            Req back = ReqTrns.ConvertToCom(hreq);
            Assert.Equal("홍길동", back.Ptnt.Name);
            Assert.Equal("김의사", back.ChrgDr.DrNm);
            Assert.Equal("서울중앙병원", back.RcvYadm.Name);
            Assert.Equal("K29", back.Sick.Code);
            Assert.Equal(@"C:\temp\lab.pdf", back.GetApndFile(0).LocalFilePth);
            Assert.Equal(new[] { ReqReasonEnum.Test }, back.ReqReasons);
            Assert.Equal(InsuredTpEnum.NHIS, back.Insured.InsuredTp);
            Assert.Equal(ReqSdbkStatEnum.Draft, back.ReqSdbkStat);
            // Req exposes Dispose, so the converted copy is released once its fields are checked.
            back.Dispose();

            // Two AddRcvYadm calls check that receiving institutions are appended rather than
            // replaced: LenRcvYadms must report 2 after the round trip, and both attachment flags
            // must stay true.
            var sdbk = new Sdbk { FomVer = "100", SdbkYadmTp = SdbkYadmTpEnum.Return, DiagRcdApndYn = true, DscSumApndYn = true };
            sdbk.AddPtnt(new Ptnt { Name = "홍길동" });
            sdbk.AddRcvYadm(new Yadm { Code = "11100011" });
            sdbk.AddRcvYadm(new Yadm { Code = "11100022" });
            sdbk.AddSdbkReason(SdbkReasonEnum.Rehabilitation);
            Sdbk sback = SdbkTrns.ConvertToCom(SdbkTrns.ConvertToApi(sdbk));
            Assert.Equal("홍길동", sback.Ptnt.Name);
            Assert.Equal(2, sback.LenRcvYadms());
            Assert.Equal(SdbkReasonEnum.Rehabilitation, sback.GetSdbkReasons(0));
            Assert.Equal(SdbkYadmTpEnum.Return, sback.SdbkYadmTp);
            Assert.True(sback.DiagRcdApndYn);
            Assert.True(sback.DscSumApndYn);
        }

        [Fact]
        public void RepliesAndEnumArgumentsTranslate()
        {
            // A failed reply with one validation error and two statistics rows: ConvertToCom
            // exposes the first row as YadmStc and both as YadmStcs, and maps each
            // ValidationResult ErrorCode to Code.
            var stc = RespYadmStcTrns.ConvertToCom(new HRespYadmStc
            {
                Success = false, ErrorCode = "E1", ValidationResults = new[] { new ValidationResult { ErrorCode = "V1", Message = "bad" } },
                HYadmStc = new[] { new ReferralStatistics { SndReqCnt = 3, SearchDate = "202601" }, new ReferralStatistics { SndReqCnt = 4 } }
            });
            Assert.Equal(3, stc.YadmStc.SndReqCnt);
            Assert.Equal(2, stc.YadmStcs.Length);
            Assert.Equal("V1", stc.ValiErrs[0].Code);
            // An empty rank array is expected to convert to a null RankYadms, not an empty array.
            Assert.Null(RespRankYadmTrns.ConvertToCom(new HRespRankYadm { HRankYadm = new HRankYadm[0] }).RankYadms);
            Assert.Equal("내과", RespDeptTrns.ConvertToCom(new HRespDept { HDepartments = new[] { new HDept { Code = "01", Name = "내과" } } }).GetDept(0).Name);
            Assert.Equal("A", RespSrchYadmListTrns.ConvertToCom(new HRespSdbkYadm { HospitalList = new[] { new HSdbkYadm { YadmNm = "A" } } }).SdbkYadms[0].YadmNm);
            Assert.NotNull(RespSrchYadmInfoTrns.ConvertToCom(new HRespSdbkYadmInfo { SearchParams = new HSdbkYadmInfo() }).SdbkYadmInfo);
            // EnumExtension gives each member's wire string and display text; Draft is expected to
            // go out as "9".
            Assert.Equal("9", EnumExtension.ToStringValue(ReqSdbkStatEnum.Draft));
            Assert.Equal("의뢰/회송", EnumExtension.ToDisplayValue(SortStdEnum.ReqSdbkTp));
            // The checked members of each of these enums map to the API member of the same name.
            Assert.Equal(HReqSdbkStatEnum.Draft, ReqSdbkSndTrns.ConvertToApi(ReqSdbkStatEnum.Draft));
            Assert.Equal(HSortStdEnum.PatNm, ReqSdbkRcvTrns.ConvertToApi(SortStdEnum.PatNm));
            Assert.Equal(HRcvYadmTpEnum.Tertiary, RespYadmTrns.ConvertToApi(RcvYadmTpEnum.Tertiary));
        }

        [Fact]
        public void ConvertToComFollowsFormVersionStatusAndReplyRequestRules()
        {
            // Starts from a form-version 100 referral and then sets API-side fields: the receiving
            // department is read, but PtntCurStat is ignored and comes back as None.
            var h = ReqTrns.ConvertToApi(NewReq());
            h.RcvDept = new HDept { Code = "04" };
            h.PtntCurStat = HPtntCurStatEnum.Fit;
            h.RpyReq = HRpyReqEnum.No;
            Req other = ReqTrns.ConvertToCom(h);
            Assert.Equal("04", other.RcvDept.Code);
            Assert.Equal(PtntCurStatEnum.None, other.PtntCurStat);
            Assert.Equal(RpyReqEnum.Yes, other.RpyReq);        // read from ReplyRequestCode, not RpyReq
            // With form version "090" the rules reverse: receiving department and insured person
            // stay null, while the patient's current state is now read.
            h.FormVersion = "090";
            Req v090 = ReqTrns.ConvertToCom(h);
            Assert.Null(v090.RcvDept);
            Assert.Null(v090.Insured);
            Assert.Equal(PtntCurStatEnum.Fit, v090.PtntCurStat);

            // A send-back holding only a form version: ConvertToApi fills defaults, including
            // sending type Other when SdbkYadmTp is unset.
            var sdbk = SdbkTrns.ConvertToApi(new Sdbk { FomVer = "100" });
            Assert.Equal(HRpyReqEnum.No, sdbk.RpyReq);          // an unset reply request is sent as No
            Assert.Equal(HSdbkYadmTpEnum.Other, sdbk.SdbkYadmTp);

            // The list translators do not map status and type by name: on the sent list None
            // becomes All and All becomes Request, and on the received list Draft becomes None.
            Assert.Equal(ReqSdbkStatEnum.All, ReqSdbkSndsTrns.ConvertToCom(new[] { new HReqSdbkSnd { ReqSdbkStat = HReqSdbkStatEnum.None } })[0].ReqSdbkStat);
            Assert.Equal(ReqSdbkTpEnum.Request, ReqSdbkSndsTrns.ConvertToCom(new[] { new HReqSdbkSnd { ReqSdbkTp = HReqSdbkTpEnum.All } })[0].ReqSdbkTp);
            Assert.Equal(ReqSdbkStatEnum.None, ReqSdbkRcvsTrns.ConvertToCom(new[] { new HReqSdbkRcv { ReqSdbkStat = HReqSdbkStatEnum.Draft } })[0].ReqSdbkStat);
        }

        [Fact]
        public void ReferralSentThroughServiceClientIsReadBack()
        {
            // Each run gets its own port and a unique temp folder; the server reads its seed data
            // file from the test binaries folder and stores under the temp folder.
            int port = AgentFixture.FreePort();
            string dir = Path.Combine(Path.GetTempPath(), "alsalor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string address = "http://127.0.0.1:" + port + "/rm";
            var host = ReferralServer.Program.Start(address, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReferralServer.data.txt"), Path.Combine(dir, "server"));
            try
            {
                File.WriteAllText(Path.Combine(dir, "lab.txt"), "lab result");
                var req = NewReq();
                // Active is needed because the receiver-side search below asks for Active
                // referrals only.
                req.ReqSdbkStat = ReqSdbkStatEnum.Active;
                req.AddNewFile(FileTpEnum.TestResultFile, Path.Combine(dir, "lab.txt"));
                var client = new ServiceClient(new BasicHttpBinding(), new EndpointAddress(address));

                // Creating through the service returns the relay number that the later lookups by
                // id use.
                var created = RespReqSdbkSndTrns.ConvertToCom(client.HCreReq("11100011", ReqTrns.ConvertToApi(req)));
                Assert.True(created.Success);
                string id = created.ReqSdbkSnd.ReqSdbkRlyNo;

                // Sender-side search for today with a patient-name filter; exactly one row with
                // the new id is expected, naming the receiving institution and flagged as having
                // an attachment.
                var sent = ReqSdbkSndsTrns.ConvertToCom(client.HSrchReqSdbkSndList("11100011", null, null, null, null, "홍", null, null, DateTime.Today, DateTime.Today,
                    ReqSdbkSndTrns.ConvertToApi(ReqSdbkStatEnum.All), ReqSdbkSndTrns.ConvertToApi(ReqSdbkTpEnum.Request), null, null, ReqSdbkSndTrns.ConvertToApi(SortStdEnum.Default), "1").Referrals);
                Assert.Equal(id, Assert.Single(sent).ReqSdbkRlyNo);
                Assert.Equal("서울중앙병원", sent[0].RcvYadmNm1);
                Assert.True(sent[0].ApndFile);

                // Receiver-side search under the receiving code with any type; its only row should
                // name the sending institution.
                var rcvs = ReqSdbkRcvsTrns.ConvertToCom(client.HSrchReqSdbkRcvList("11200033", null, null, null, null, null, null, null, DateTime.Today, DateTime.Today,
                    ReqSdbkRcvTrns.ConvertToApi(ReqSdbkStatEnum.Active), ReqSdbkRcvTrns.ConvertToApi(ReqSdbkTpEnum.All), null, null, ReqSdbkRcvTrns.ConvertToApi(SortStdEnum.Default), "1").Referrals);
                Assert.Equal("서울가정의원", Assert.Single(rcvs).SndYadmNm);

                // Lookup by id from the receiving side; the reply request set to Yes in NewReq
                // must come through.
                var rcv = RespReqSdbkRcvTrns.ConvertToCom(client.HSrchReqSdbkRcvById("11200033", id));
                Assert.Equal("홍길동", rcv.ReqSdbkRcv.PatNm);
                Assert.Equal(RpyReqEnum.Yes, rcv.ReqSdbkRcv.RpyReq);

                // Reading the full referral supplies the attachment's FileNo, which the download
                // call needs; the copy must hold the text written before sending.
                Req back = ReqTrns.ConvertToCom(client.HSrchReqMngrId("11200033", id).Req);
                Assert.Equal("정밀 검사 의뢰", back.ReqRsTxt);
                string copy = Path.Combine(dir, "copy.txt");
                Assert.True(client.HDwnApndFileById("11200033", back.GetApndFile(0).FileNo, copy).Success);
                Assert.Equal("lab result", File.ReadAllText(copy));

                // Today's statistics for the receiving institution: one received referral and none
                // counted as sent.
                var stc = RespYadmStcTrns.ConvertToCom(client.HSrchYadmStc("11200033", DateTime.Today, DateTime.Today, EnumExtension.Convert(ReqSdbkStatEnum.All)));
                Assert.Equal(1, stc.YadmStc.RecpReqCnt);
                Assert.Equal(0, stc.YadmStc.SndCnt);
                // client.Close sits inside try, so a failed assertion skips it, while finally
                // still closes the host and deletes the temp folder with everything the server
                // stored.
                client.Close();
            }
            finally
            {
                host.Close();
                Directory.Delete(dir, true);
            }
        }
    }
}
