using AlsaLor.Enum;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlsaLor.Model
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("AA52FD51-ECDA-360D-BF82-EF2BAA670A09")]
    public class Req
    {
        #region Entity

        /// <summary>
        ///  의뢰회신번호
        /// </summary>
        private string reqSdbkRlyNo;
        /// <summary>
        ///  의뢰회신번호
        /// </summary>
        public string ReqSdbkRlyNo
        {
            get { return reqSdbkRlyNo; }
            set { reqSdbkRlyNo = value; }
        }

        /// <summary>
        /// 의뢰회신 상태
        /// </summary>
        private ReqSdbkStatEnum reqSdbkStat;
        /// <summary>
        /// 의뢰회신 상태
        /// </summary>
        public ReqSdbkStatEnum ReqSdbkStat
        {
            get { return reqSdbkStat; }
            set { reqSdbkStat = value; }
        }

        /// <summary>
        ///  환자정보
        /// </summary>
        private Ptnt ptnt;
        /// <summary>
        ///  환자정보
        /// </summary>
        public Ptnt Ptnt
        {
            get { return ptnt; }
            set { ptnt = value; }
        }

        /// <summary>
        /// 주치의 정보
        /// </summary>
        private ChrgDr chrgDr;
        /// <summary>
        /// 주치의 정보
        /// </summary>
        public ChrgDr ChrgDr
        {
            get { return chrgDr; }
            set { chrgDr = value; }
        }

        /// <summary>
        /// 수신기관
        /// </summary>
        private Yadm rcvYadm;
        /// <summary>
        /// 수신기관
        /// </summary>
        public Yadm RcvYadm
        {
            get { return rcvYadm; }
            set { rcvYadm = value; }
        }

        /// <summary>
        /// 발신진료과 
        /// </summary>
        private Dept sndDept;
        /// <summary>
        /// 발신진료과 
        /// </summary>
        public Dept SndDept
        {
            get { return sndDept; }
            set { sndDept = value; }
        }

        /// <summary>
        /// 발신진료과상세 
        /// </summary>
        private Dept sndDeptDtl;
        /// <summary>
        /// 발신진료과상세 
        /// </summary>
        public Dept SndDeptDtl
        {
            get { return sndDeptDtl; }
            set { sndDeptDtl = value; }
        }

        /// <summary>
        /// 발신기관 
        /// </summary>
        private Yadm sndYadm;
        /// <summary>
        /// 발신기관 
        /// </summary>
        public Yadm SndYadm
        {
            get { return sndYadm; }
            set { sndYadm = value; }
        }

        /// <summary>
        /// 첨부자료 
        /// </summary>
        private ApndFile[] apndFiles;
        /// <summary>
        /// 첨부자료 
        /// </summary>
        public ApndFile[] ApndFiles
        {
            get { return apndFiles; }
            set { apndFiles = value; }
        }

        /// <summary>
        /// 임상의뢰/질병분류표
        /// </summary>
        private Sick sick;
        /// <summary>
        /// 임상의뢰/질병분류표
        /// </summary>
        public Sick Sick
        {
            get { return sick; }
            set { sick = value; }
        }



        /// <summary>
        /// 의뢰회신번호
        /// </summary>
        private string reqSdbkNo;
        /// <summary>
        /// 의뢰회신번호
        /// </summary>
        public string ReqSdbkNo
        {
            get { return reqSdbkNo; }
            set { reqSdbkNo = value; }
        }

        /// <summary>
        /// 진단의뢰 응답사항  
        /// </summary>
        private DiagReqCliRsEnum diagReqCliRs;
        /// <summary>
        /// 진단의뢰 응답사항  
        /// </summary>
        public DiagReqCliRsEnum DiagReqCliRs
        {
            get { return diagReqCliRs; }
            set { diagReqCliRs = value; }
        }

        /// <summary>
        /// 진단의뢰 응답기타  
        /// </summary>
        private string diagReqCliRsTxt;
        /// <summary>
        /// 진단의뢰 응답기타  
        /// </summary>
        public string DiagReqCliRsTxt
        {
            get { return diagReqCliRsTxt; }
            set { diagReqCliRsTxt = value; }
        }

        /// <summary>
        /// 진단회송 응답 사항   
        /// </summary>
        private DiagReqNonCliRsEnum diagReqNonCliRs;
        /// <summary>
        /// 진단회송 응답 사항   
        /// </summary>
        public DiagReqNonCliRsEnum DiagReqNonCliRs
        {
            get { return diagReqNonCliRs; }
            set { diagReqNonCliRs = value; }
        }
        /// <summary>
        /// 진단회송 응답 기타   
        /// </summary>
        private string diagReqNonCliRsTxt;
        /// <summary>
        /// 진단회송 응답 기타   
        /// </summary>
        public string DiagReqNonCliRsTxt
        {
            get { return diagReqNonCliRsTxt; }
            set { diagReqNonCliRsTxt = value; }
        }

        /// <summary>
        /// 회신요청  
        /// </summary>
        private RpyReqEnum rpyReq;
        /// <summary>
        /// 회신요청  
        /// </summary>
        public RpyReqEnum RpyReq
        {
            get { return rpyReq; }
            set { rpyReq = value; }
        }

        /// <summary>
        /// 환자 현재상태  
        /// </summary>
        private PtntCurStatEnum ptntCurStat;
        /// <summary>
        /// 환자 현재상태  
        /// </summary>
        public PtntCurStatEnum PtntCurStat
        {
            get { return ptntCurStat; }
            set { ptntCurStat = value; }
        }

        /// <summary>
        /// 진단의뢰서 첨부여부
        /// </summary>
        private bool diagRcdApndYn;
        /// <summary>
        /// 진단의뢰서 첨부여부
        /// </summary>
        public bool DiagRcdApndYn
        {
            get { return diagRcdApndYn; }
            set { diagRcdApndYn = value; }
        }
        /// <summary>
        /// 검사결과지 첨부여부
        /// </summary>
        private bool tstRstApndYn;
        /// <summary>
        ///  검사결과지 첨부여부
        /// </summary>
        public bool TstRstApndYn
        {
            get { return tstRstApndYn; }
            set { tstRstApndYn = value; }
        }
        /// <summary>
        /// 영상저작물 첨부여부
        /// </summary>
        private bool imgApndYn;
        /// <summary>
        /// 영상저작물 첨부여부
        /// </summary>
        public bool ImgApndYn
        {
            get { return imgApndYn; }
            set { imgApndYn = value; }
        }
        /// <summary>
        /// 기타첨부
        /// </summary>
        private bool etcApndYn;
        /// <summary>
        /// 기타첨부
        /// </summary>
        public bool EtcApndYn
        {
            get { return etcApndYn; }
            set { etcApndYn = value; }
        }

        /// <summary>
        /// 기타첨부 내용
        /// </summary>
        private string etcApndTxt;
        /// <summary>
        /// 기타첨부 내용
        /// </summary>
        public string EtcApndTxt
        {
            get { return etcApndTxt; }
            set { etcApndTxt = value; }
        }

        /// <summary>
        /// 요청 및 회신내용 
        /// </summary>
        private string reqRsTxt;

        /// <summary>
        /// 요청 및 회신내용 
        /// </summary>
        public string ReqRsTxt
        {
            get { return reqRsTxt; }
            set { reqRsTxt = value; }
        }

        /// <summary>
        /// 치료 및 검사력 
        /// </summary>
        private string tretExmHistTxt;
        /// <summary>
        /// 치료 및 검사력 
        /// </summary>
        public string TretExmHistTxt
        {
            get { return tretExmHistTxt; }
            set { tretExmHistTxt = value; }
        }

        /// <summary>
        /// 과거병력 
        /// </summary>
        private string anmnHotmTxt;
        /// <summary>
        /// 과거병력 
        /// </summary>
        public string AnmnHotmTxt
        {
            get { return anmnHotmTxt; }
            set { anmnHotmTxt = value; }
        }

        /// <summary>
        /// 가족력 및 알러지 
        /// </summary>
        private string famHistAlrgTxt;
        /// <summary>
        /// 가족력 및 알러지 
        /// </summary>
        public string FamHistAlrgTxt
        {
            get { return famHistAlrgTxt; }
            set { famHistAlrgTxt = value; }
        }

        /// <summary>
        /// 기타전달 
        /// </summary>
        private string etcDlvrTxt;
        /// <summary>
        /// 기타전달 
        /// </summary>
        public string EtcDlvrTxt
        {
            get { return etcDlvrTxt; }
            set { etcDlvrTxt = value; }
        }

        /// <summary>
        /// 내용제공동의여부 
        /// </summary>
        private bool cotntRstrcYn;
        /// <summary>
        /// 내용제공동의여부 
        /// </summary>
        public bool CotntRstrcYn
        {
            get { return cotntRstrcYn; }
            set { cotntRstrcYn = value; }
        }

        /// <summary>
        /// 양식버전 
        /// </summary>
        private string fomVer;
        /// <summary>
        /// 양식버전 
        /// </summary>
        public string FomVer
        {
            get { return fomVer; }
            set { fomVer = value; }
        }

        /// <summary>
        /// 수신진료과 
        /// </summary>
        private Dept rcvDept;
        /// <summary>
        /// 수신진료과 
        /// </summary>
        public Dept RcvDept
        {
            get { return rcvDept; }
            set { rcvDept = value; }
        }

        /// <summary>
        /// 수신진료과상세 
        /// </summary>
        private Dept rcvDeptDtl;
        /// <summary>
        /// 수신진료과상세 
        /// </summary>
        public Dept RcvDeptDtl
        {
            get { return rcvDeptDtl; }
            set { rcvDeptDtl = value; }
        }

        /// <summary>
        /// 요청 기관유형 
        /// </summary>
        private ReqYadmTpEnum reqYadmTp;
        /// <summary>
        /// 요청 기관유형 
        /// </summary>
        public ReqYadmTpEnum ReqYadmTp
        {
            get { return reqYadmTp; }
            set { reqYadmTp = value; }
        }

        /// <summary>
        /// 내원사유 
        /// </summary>
        private VstTpEnum vstTp;
        /// <summary>
        /// 내원사유 
        /// </summary>
        public VstTpEnum VstTp
        {
            get { return vstTp; }
            set { vstTp = value; }
        }

        /// <summary>
        /// 의뢰사유
        /// </summary>
        private ReqReasonEnum[] reqReasons;
        /// <summary>
        /// 의뢰사유
        /// </summary>
        public ReqReasonEnum[] ReqReasons
        {
            get { return reqReasons; }
            set { reqReasons = value; }
        }

        /// <summary>
        /// 의뢰사유기타
        /// </summary>
        private string reqReasonEtcTxt;
        /// <summary>
        /// 의뢰사유기타
        /// </summary>
        public string ReqReasonEtcTxt
        {
            get { return reqReasonEtcTxt; }
            set { reqReasonEtcTxt = value; }
        }

        /// <summary>
        /// 알레르기가 있는 약품 
        /// </summary>
        private bool drugCaution;
        /// <summary>
        /// 알레르기가 있는 약품 
        /// </summary>
        public bool DrugCaution
        {
            get { return drugCaution; }
            set { drugCaution = value; }
        }
        /// <summary>
        /// 알레르기가 있는 약품
        /// </summary>
        private string drugCautionTxt;
        /// <summary>
        /// 알레르기가 있는 약품 
        /// </summary>
        public string DrugCautionTxt
        {
            get { return drugCautionTxt; }
            set { drugCautionTxt = value; }
        }
        
        /// <summary>
        /// 전염병여부 
        /// </summary>
        private bool comuDisease;
        /// <summary>
        /// 전염병여부 
        /// </summary>
        public bool ComuDisease
        {
            get { return comuDisease; }
            set { comuDisease = value; }
        }

        /// <summary>
        /// 전염병
        /// </summary>
        private string comuDiseaseTxt;
        /// <summary>
        /// 전염병
        /// </summary>
        public string ComuDiseaseTxt
        {
            get { return comuDiseaseTxt; }
            set { comuDiseaseTxt = value; }
        }

        /// <summary>
        /// 피보험자
        /// </summary>
        private Insured insured;
        /// <summary>
        /// 피보험자
        /// </summary>
        public Insured Insured
        {
            get { return insured; }
            set { insured = value; }
        }

        /// <summary>
        /// 예약 정보
        /// </summary>
        private Reservation reservation;
        /// <summary>
        /// 예약 정보
        /// </summary>
        public Model.Reservation Reservation
        {
            get { return reservation; }
            set { reservation = value; }
        }

        /// <summary>
        /// 파트너 정보
        /// </summary>
        private Partner partner;
        /// <summary>
        /// 파트너 정보
        /// </summary>
        public Partner Partner
        {
            get { return partner; }
            set { partner = value; }
        }

        /// <summary>
        /// 퇴원요약지 첨부여부
        /// </summary>
        private bool dscSumApndYn;
        /// <summary>
        /// 퇴원요약지 첨부여부
        /// </summary>
        public bool DscSumApndYn
        {
            get { return dscSumApndYn; }
            set { dscSumApndYn = value; }
        }
        /// <summary>
        /// 외래초기상담지 첨부여부
        /// </summary>
        private bool outInitApndYn;
        /// <summary>
        /// 외래초기상담지 첨부여부
        /// </summary>
        public bool OutInitApndYn
        {
            get { return outInitApndYn; }
            set { outInitApndYn = value; }
        }
        /// <summary>
        /// 외래기록부 첨부여부
        /// </summary>
        private bool outProgApndYn;
        /// <summary>
        /// 외래기록부 첨부여부
        /// </summary>
        public bool OutProgApndYn
        {
            get { return outProgApndYn; }
            set { outProgApndYn = value; }
        }
        /// <summary>
        /// 전자의뢰서 정보
        /// </summary>
        private EForm[] eForms;
        /// <summary>
        /// 전자의뢰서 정보
        /// </summary>
        public EForm[] EForms
        {
            get { return eForms; }
            set { eForms = value; }
        }
        /// <summary>
        /// 상급종합병원 추천 여부
        /// </summary>
        private bool spcCliYn;
        /// <summary>
        /// 상급종합병원 추천 여부
        /// </summary>
        public bool SpcCliYn
        {
            get { return spcCliYn; }
            set { spcCliYn = value; }
        }
        #endregion

        /// <summary>
        /// Appends one reason by copying the existing array into a list and writing back a new
        /// array. Each call costs time in proportion to the array length. Duplicates are kept, so
        /// adding the same reason twice stores it twice. A null ReqReasons is treated as empty, so
        /// the first call yields a one-element array.
        /// </summary>
        public void AddReqReason(AlsaLor.Enum.ReqReasonEnum pReqReason)
        {
            // The array is rebuilt rather than resized because ReqReasons is exposed to COM as a
            // plain array. Any array a caller obtained earlier keeps its old contents and does not
            // see the new item.
            List<ReqReasonEnum> lstReqReasonEnum = new List<ReqReasonEnum>();
            if (ReqReasons != null)
            {
                lstReqReasonEnum.AddRange(ReqReasons);
            }
            lstReqReasonEnum.Add(pReqReason);
            ReqReasons = lstReqReasonEnum.ToArray();
        }

        /// <summary>
        /// 네트워크 첨부 파일
        /// </summary>
        /// <param name="pAttechfile"></param>
        public void AddApndFile(ApndFile pAttechfile)
        {
            // Only null is rejected here. An ApndFile with no file type, number or path is
            // accepted and appended as is.
            if (pAttechfile == null)
            {
                // The reported parameter name is "attechfile", not pAttechfile, so the exception's
                // ParamName will not match the signature.
                throw new ArgumentNullException("attechfile");
            }
            // Same copy-and-replace pattern as AddReqReason. Insertion order is preserved, and
            // GetApndFile indexes rely on that order.
            List<ApndFile> lstAttechfile = new List<ApndFile>();
            if (ApndFiles != null)
            {
                lstAttechfile.AddRange(ApndFiles);
            }
            lstAttechfile.Add(pAttechfile);
            ApndFiles = lstAttechfile.ToArray();
        }

        /// <summary>
        /// 서버 파일
        /// </summary>
        /// <param name="pFileType"></param>
        /// <param name="pId"></param>
        /// <param name="pFileSize"></param>
        /// <param name="pImgType"></param>
        public void AddServerFile(FileTpEnum pFileType, string pId, string pFileSize ,ImgTpEnum pImgType =ImgTpEnum.None , string pImgEtcTxt = null)
        {
            // Builds an attachment that refers to a file already held by the server, identified by
            // FileNo. The file size is passed through as a string and is not parsed or checked.
            // LocalFilePth is left unset.
            ApndFile attechfile = new ApndFile { FileTp = pFileType , FileNo = pId , FileSz =pFileSize ,ImgTp =pImgType ,EtcImgTxt =pImgEtcTxt };
            // An object initializer never yields null, so this branch cannot run. The only failure
            // path left is an exception thrown by the ApndFile constructor or one of its setters.
            if (attechfile == null)
            {
                throw new ArgumentNullException("attechfile");
            }
            List<ApndFile> lstAttechfile = new List<ApndFile>();
            if (ApndFiles != null)
            {
                lstAttechfile.AddRange(ApndFiles);
            }
            lstAttechfile.Add(attechfile);
            ApndFiles = lstAttechfile.ToArray();
        }

        /// <summary>
        /// 새로운 파일
        /// </summary>
        /// <param name="pFileType"></param>
        /// <param name="pLocalfilePath"></param>
        /// <param name="pImgType"></param>
        public void AddNewFile(FileTpEnum pFileType, string pLocalfilePath, ImgTpEnum pImgType = ImgTpEnum.None, string pImgEtcTxt = null)
        {
            // Builds an attachment for a local file that has not been uploaded yet. FileNo and
            // FileSz stay unset, which is what tells it apart from a server file built by
            // AddServerFile. The path is stored as given and is not checked for existence.
            ApndFile attechfile = new ApndFile
            {
                FileTp = pFileType
               ,LocalFilePth = pLocalfilePath
               ,ImgTp = pImgType
               ,EtcImgTxt = pImgEtcTxt
            };
            if (attechfile == null)
            {
                throw new ArgumentNullException("attechfile");
            }
            List<ApndFile> lstAttechfile = new List<ApndFile>();
            if (ApndFiles != null)
            {
                lstAttechfile.AddRange(ApndFiles);
            }
            lstAttechfile.Add(attechfile);
            ApndFiles = lstAttechfile.ToArray();
        }

        /// <summary>
        /// 환자 입력
        /// </summary>
        /// <param name="pPatient"></param>
        public void AddPtnt(Ptnt pPatient)
        {
            // The Add* methods that take a single object replace the current value rather than
            // accumulate. Calling one twice keeps only the last value, and the replaced object is
            // not disposed.
            Ptnt = pPatient;
        }

        /// <summary>
        /// 주치의 입력
        /// </summary>
        /// <param name="pChrgDr"></param>
        public void AddChrgDr(ChrgDr pChrgDr)
        {
            ChrgDr = pChrgDr;
        }

        /// <summary>
        /// 임상의뢰/질병분류표
        /// </summary>
        /// <param name="pSick"></param>
        public void AddSick(Sick pSick)
        {
            Sick = pSick;
        }

        /// <summary>
        /// 발신기관 입력
        /// </summary>
        /// <param name="pYadm"></param>
        public void AddSndYadm(Yadm pYadm)
        {
            SndYadm = pYadm;
        }

        /// <summary>
        /// 수신기관 입력
        /// </summary>
        /// <param name="pYadm"></param>
        public void AddRcvYadm(Yadm pYadm)
        {
            RcvYadm = pYadm;
        }

        /// <summary>
        /// 발신진료과
        /// </summary>
        /// <param name="pDept"></param>
        public void AddDept(Dept pDept)
        {
            // AddDept and AddDeptDtl set only the sending department. The receiving departments
            // RcvDept and RcvDeptDtl can only be set through their properties.
            SndDept = pDept;
        }
        /// <summary>
        /// 발신진료과 상세
        /// </summary>
        /// <param name="pDeptDtl"></param>
        public void AddDeptDtl(Dept pDeptDtl)
        {
            SndDeptDtl = pDeptDtl;
        }

        /// <summary>
        /// Ptnt의 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenPtnt()
        {
            // The Len* methods for single objects return 0 or 1 as a presence flag. This lets COM
            // clients that only handle integers test for null the same way they read array
            // lengths.
            if (Ptnt == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// ChrgDr의 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenChrgDr()
        {
            if (ChrgDr == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 수신기관 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenRcvYadm()
        {
            if (RcvYadm == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// 발신진료과 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenSndDept()
        {
            if (SndDept == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        ///  발신진료과 상세 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenSndDeptDtl()
        {
            if (SndDeptDtl == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }


        /// <summary>
        /// 발신기관 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenSndYadm()
        {
            if (SndYadm == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Sick의 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenSick()
        {
            if (Sick == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 첨부파일의 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenApndFiles()
        {
            // A null array and an empty array both report 0, so callers cannot tell the two apart.
            if (ApndFiles == null)
            {
                return 0;
            }
            else
            {
                return ApndFiles.Length;
            }
        }

        /// <summary>
        /// 의뢰사유의 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenReqReasons()
        {
            if (ReqReasons == null)
            {
                return 0;
            }
            else
            {
                return ReqReasons.Length;
            }
        }

        /// <summary>
        /// 전자의뢰서의 길이 체크
        /// </summary>
        /// <returns></returns>
        public int LenEForms()
        {
            if (EForms == null)
            {
                return 0;
            }
            else
            {
                return EForms.Length;
            }
        }

        /// <summary>
        /// 첨부자료 가져오기
        /// </summary>
        /// <param name="pOrder"></param>
        /// <returns></returns>
        public ApndFile GetApndFile(int pOrder)
        {
            // Out-of-range or null access returns a fresh empty ApndFile instead of throwing,
            // which differs from the other Get* methods. A negative pOrder passes both checks and
            // throws IndexOutOfRangeException from the array access itself.
            if (ApndFiles == null)
            {
                return new ApndFile();
            }
            if (ApndFiles.Length <= pOrder)
            {
                return new ApndFile();
            }
            return ApndFiles[pOrder];
        }

        /// <summary>
        /// 의뢰사유 가져오기
        /// </summary>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public ReqReasonEnum GetReqReasons(int pIndex)
        {
            if (ReqReasons == null || ReqReasons.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return ReqReasons[pIndex];
        }

        /// <summary>
        /// 전자의뢰서 가져오기
        /// </summary>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public EForm GetEForm(int pIndex)
        {
            // Negative indexes throw from the array access.
            if (EForms == null || EForms.Length - 1 < pIndex)
            {
                throw new IndexOutOfRangeException();
            }
            return EForms[pIndex];
        }

        /// <summary>
        /// 개체 소멸 및 COM에서 호출 할 수 있는 ReleaseReq
        /// </summary>
        public void Dispose()
        {
            // Disposes the owned child objects. Only ptnt, sick and apndFiles are set to null
            // afterward. The other references keep pointing at disposed objects, so the Len*
            // methods still return 1 for them after Dispose.
            if (ptnt != null)
            {
                ptnt.Dispose();
                ptnt = null;
            }
            if (chrgDr != null) chrgDr.Dispose();
            if (rcvYadm != null) rcvYadm.Dispose();
            if (sndDept != null) sndDept.Dispose();
            if (sndDeptDtl != null) sndDeptDtl.Dispose();
            if (sndYadm != null) sndYadm.Dispose();
            if (sick != null)
            {
                sick.Dispose();
                sick = null;
            }
            if (apndFiles != null)
            {
                if (apndFiles.Length > 0)
                {
                    // A null element inside the array would throw NullReferenceException here and
                    // stop the loop before the remaining files are disposed. In that case
                    // apndFiles is also left uncleared.
                    foreach (ApndFile fi in apndFiles)
                    {
                        fi.Dispose();
                    }
                }
                // Setting the field to null makes LenApndFiles return 0 after disposal. That only
                // happens if every element disposed without throwing.
                apndFiles = null;
            }
        }
        /// <summary>
        /// 생성자
        /// </summary>
        public Req()
        { 
        }

    }
}
