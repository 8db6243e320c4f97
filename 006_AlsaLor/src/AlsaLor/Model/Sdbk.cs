/*
 * Models one send-back document as an aggregate of the patient, doctor, sending and receiving
 * institutions, departments, sickness, insured, reservation, partner, attachments and e-forms,
 * plus flags and free texts. Collections are plain arrays that the Add methods grow by copying
 * into a List, appending and writing a new array back. Each add therefore costs time proportional
 * to the current size and replaces the array reference. Single parts are set by Add methods that
 * simply assign. The Len methods map null to 0 and non-null to 1 or the array length, so COM
 * callers can walk everything with Len and Get by index. Dispose releases the nested parts that
 * are set.
 */
using AlsaLor.Enum;

namespace AlsaLor.Model
{
    /// <summary>
    /// 회송지시서 모델
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("9A764810-9A7C-321B-8F35-D579407AB136")]
    public class Sdbk
    {
        /// <summary>
        /// These share names with fields of ReqSdbkSnd, but no code here copies values between the
        /// two classes.
        /// </summary>
        private string reqSdbkRlyNo;         //요청회송중계번호
        private ReqSdbkStatEnum reqSdbkStat; //요청회송상태
        private string reqSdbkNo;            //요청회송번호

        private Ptnt ptnt;                                      //환자
        /// <summary>
        /// The field is named practitioner but is exposed as the ChrgDr property and used by
        /// AddChrgDr, LenChrgDr and Dispose.
        /// </summary>
        private ChrgDr practitioner;                            //진료의사
        /// <summary>
        /// Null until the first AddRcvYadm call or an explicit set; AddRcvYadm appends, so order
        /// matches call order.
        /// </summary>
        private Yadm[] rcvYadms;                                //수신요양기관
        /// <summary>
        /// sndDept and sndDeptDtl are both Dept; which one a value lands in depends only on whether
        /// AddDept or AddDeptDtl is called.
        /// </summary>
        private Dept sndDept;                                   //송신요양기관소속부서
        private Dept sndDeptDtl;                                //송신요양기관세부소속부서
        private Yadm sndYadm;                                   //송신요양기관
        private Sick sick;                                      //상병
        /// <summary>
        /// Filled by AddApndFile, AddServerFile or AddNewFile, which all append through the same
        /// copy-and-replace pattern.
        /// </summary>
        private ApndFile[] apndFiles;                           //첨부파일

        /// <summary>
        /// vstTp and sdbkClinicTp use the same VstTpEnum but are separate fields; setting one does
        /// not set the other.
        /// </summary>
        private VstTpEnum vstTp;                                //내원유형코드
        private SdbkTpEnum sdbkTp;                              //회송구분코드
        /// <summary>
        /// The clinical and non-clinical reason enums, along with the text below, are set
        /// independently; no code here requires the text when a non-clinical reason is chosen.
        /// </summary>
        private DiagSdbkCliRsEnum diagSdbkCliRs;                //진단회송임상사유
        private DiagSdbkNonCliRsEnum diagSdbkNonCliRs;          //진단회송비임상사유
        private string diagSdbkNonCliRsTxt;                     //진단회송비임상사유내용


        /// <summary>
        /// The attachment flags default to false and are not checked against apndFiles or eForms,
        /// so a true flag does not require any attached item.
        /// </summary>
        private bool diagRcdApndYn;                             //진단기록첨부여부
        private bool tstRstApndYn;                              //검사결과첨부여부
        private bool imgApndYn;                                 //영상첨부여부
        private bool etcApndYn;                                 //기타첨부여부 
        private string etcApndTxt;                              //기타첨부내용
        private string patStatDiagOpinTxt;                      //환자상태소견내용
        private string etcDlvrTxt;                              //기타필참조
        private bool cotntRstrcYn;                              //연락처공개제한여부
        /// <summary>
        /// Stored as free text with no version check.
        /// </summary>
        private string fomVer;                                  //서식버전
        /// <summary>
        /// rcvDept and rcvDeptDtl have no Add method; they are set only through the RcvDept and
        /// RcvDeptDtl properties.
        /// </summary>
        private Dept rcvDept;                                   //수신진료과
        private Dept rcvDeptDtl;                                //수신세부진료과
        private SdbkYadmTpEnum sdbkYadmTp;                      //회송요양기관구분
        private VstTpEnum sdbkClinicTp;                         //회송의료서비스구분
        /// <summary>
        /// AddSdbkReason allows duplicates, so the same reason can appear more than once.
        /// </summary>
        private SdbkReasonEnum[] sdbkReasons;                   //회송사유들
        private string sdbkReasonEtcTxt;                        //회송사유기타내용
        /// <summary>
        /// The flag and its text are independent; a true flag with a null text is accepted, and so
        /// is text alongside a false flag.
        /// </summary>
        private bool drugCaution;                               //약물유해반응
        private string drugCautionTxt;                          //약물유해반응내용
        private bool comuDisease;                               //감염병감염
        private string comuDiseaseTxt;                          //감염병감염내용
        private RpyReqEnum rpyReq;                              //회신요청여부
        private Insured insured;                                //피보험자
        private Reservation reservation;                        //예약
        private Partner partner;                                //제휴기관
        private bool dscSumApndYn;                              //퇴원요약첨부여부
        private bool outInitApndYn;                             //외래초진기록첨부여부
        private bool outProgApndYn;                             //외래경과기록첨부여부
        /// <summary>
        /// eForms has no Add method; it is filled only by assigning the EForms property and read
        /// through LenEForms and GetEForm.
        /// </summary>
        private EForm[] eForms;                                 //EForm들
        private string tretExmHistTxt;                          //진료검사내역내용
        private string anmnHotmTxt;                             //병력기록내용
        private string famHistAlrgTxt;                          //가족력주의기록내용


        /// <summary>
        /// 요청회송중계번호
        /// </summary>
        public string ReqSdbkRlyNo
        {
            get
            {
                return this.reqSdbkRlyNo;
            }
            set
            {
                this.reqSdbkRlyNo = value;
            }
        }

        /// <summary>
        /// 요청회송상태
        /// </summary>
        public ReqSdbkStatEnum ReqSdbkStat
        {
            get
            {
                return this.reqSdbkStat;
            }
            set
            {
                this.reqSdbkStat = value;
            }
        }

        /// <summary>
        /// 요청회송번호
        /// </summary>
        public string ReqSdbkNo
        {
            get
            {
                return this.reqSdbkNo;
            }
            set
            {
                this.reqSdbkNo = value;
            }
        }

        /// <summary>
        /// 환자
        /// </summary>
        public Ptnt Ptnt
        {
            get
            {
                return this.ptnt;
            }
            set
            {
                this.ptnt = value;
            }
        }

        /// <summary>
        /// 진료의사
        /// </summary>
        public ChrgDr ChrgDr
        {
            // Reads and writes the practitioner field; the property name differs from the field
            // name.
            get
            {
                return this.practitioner;
            }
            set
            {
                this.practitioner = value;
            }
        }

        /// <summary>
        /// 수신요양기관
        /// </summary>
        public Yadm[] RcvYadms
        {
            get
            {
                return this.rcvYadms;
            }
            // Assigning replaces the whole array. The next AddRcvYadm copies this array into a new
            // one, so an array passed in here is not itself changed by later adds.
            set
            {
                this.rcvYadms = value;
            }
        }

        /// <summary>
        /// 송신요양기관소속부서
        /// </summary>
        public Dept SndDept
        {
            get
            {
                return this.sndDept;
            }
            set
            {
                this.sndDept = value;
            }
        }

        /// <summary>
        /// 송신요양기관세부소속부서
        /// </summary>
        public Dept SndDeptDtl
        {
            get
            {
                return this.sndDeptDtl;
            }
            set
            {
                this.sndDeptDtl = value;
            }
        }

        /// <summary>
        /// 송신요양기관
        /// </summary>
        public Yadm SndYadm
        {
            get
            {
                return this.sndYadm;
            }
            set
            {
                this.sndYadm = value;
            }
        }

        /// <summary>
        /// 상병
        /// </summary>
        public Sick Sick
        {
            get
            {
                return this.sick;
            }
            set
            {
                this.sick = value;
            }
        }

        /// <summary>
        /// 첨부파일
        /// </summary>
        public ApndFile[] ApndFiles
        {
            get
            {
                return this.apndFiles;
            }
            // The setter accepts any array, including one with null elements, while the Add
            // methods only ever append non-null items.
            set
            {
                this.apndFiles = value;
            }
        }

        /// <summary>
        /// 내원유형코드
        /// </summary>
        public VstTpEnum VstTp
        {
            get
            {
                return this.vstTp;
            }
            set
            {
                this.vstTp = value;
            }
        }

        /// <summary>
        /// 회송구분코드
        /// </summary>
        public SdbkTpEnum SdbkTp
        {
            get
            {
                return this.sdbkTp;
            }
            set
            {
                this.sdbkTp = value;
            }
        }

        /// <summary>
        /// 진단회송임상사유
        /// </summary>
        public DiagSdbkCliRsEnum DiagSdbkCliRs
        {
            get
            {
                return this.diagSdbkCliRs;
            }
            set
            {
                this.diagSdbkCliRs = value;
            }
        }

        /// <summary>
        /// 진단회송비임상사유
        /// </summary>
        public DiagSdbkNonCliRsEnum DiagSdbkNonCliRs
        {
            get
            {
                return this.diagSdbkNonCliRs;
            }
            set
            {
                this.diagSdbkNonCliRs = value;
            }
        }

        /// <summary>
        /// 진단회송비임상사유내용
        /// </summary>
        public string DiagSdbkNonCliRsTxt
        {
            get
            {
                return this.diagSdbkNonCliRsTxt;
            }
            set
            {
                this.diagSdbkNonCliRsTxt = value;
            }
        }

        /// <summary>
        /// 진단기록첨부여부
        /// </summary>
        public bool DiagRcdApndYn
        {
            get
            {
                return this.diagRcdApndYn;
            }
            set
            {
                this.diagRcdApndYn = value;
            }
        }

        /// <summary>
        /// 검사결과첨부여부
        /// </summary>
        public bool TstRstApndYn
        {
            get
            {
                return this.tstRstApndYn;
            }
            set
            {
                this.tstRstApndYn = value;
            }
        }

        /// <summary>
        /// 영상첨부여부
        /// </summary>
        public bool ImgApndYn
        {
            get
            {
                return this.imgApndYn;
            }
            set
            {
                this.imgApndYn = value;
            }
        }

        /// <summary>
        /// 기타첨부여부 
        /// </summary>
        public bool EtcApndYn
        {
            get
            {
                return this.etcApndYn;
            }
            set
            {
                this.etcApndYn = value;
            }
        }

        /// <summary>
        /// 기타첨부내용
        /// </summary>
        public string EtcApndTxt
        {
            get
            {
                return this.etcApndTxt;
            }
            set
            {
                this.etcApndTxt = value;
            }
        }

        /// <summary>
        /// 환자상태소견내용
        /// </summary>
        public string PatStatDiagOpinTxt
        {
            get
            {
                return this.patStatDiagOpinTxt;
            }
            set
            {
                this.patStatDiagOpinTxt = value;
            }
        }

        /// <summary>
        /// 기타필참조
        /// </summary>
        public string EtcDlvrTxt
        {
            get
            {
                return this.etcDlvrTxt;
            }
            set
            {
                this.etcDlvrTxt = value;
            }
        }

        /// <summary>
        /// 연락처공개제한여부
        /// </summary>
        public bool CotntRstrcYn
        {
            get
            {
                return this.cotntRstrcYn;
            }
            set
            {
                this.cotntRstrcYn = value;
            }
        }

        /// <summary>
        /// 서식버전
        /// </summary>
        public string FomVer
        {
            get
            {
                return this.fomVer;
            }
            set
            {
                this.fomVer = value;
            }
        }

        /// <summary>
        /// 수신진료과
        /// </summary>
        public Dept RcvDept
        {
            get
            {
                return this.rcvDept;
            }
            set
            {
                this.rcvDept = value;
            }
        }

        /// <summary>
        /// 수신세부진료과
        /// </summary>
        public Dept RcvDeptDtl
        {
            get
            {
                return this.rcvDeptDtl;
            }
            set
            {
                this.rcvDeptDtl = value;
            }
        }

        /// <summary>
        /// 회송요양기관구분
        /// </summary>
        public SdbkYadmTpEnum SdbkYadmTp
        {
            get
            {
                return this.sdbkYadmTp;
            }
            set
            {
                this.sdbkYadmTp = value;
            }
        }

        /// <summary>
        /// 회송의료서비스구분
        /// </summary>
        public VstTpEnum SdbkClinicTp
        {
            get
            {
                return this.sdbkClinicTp;
            }
            set
            {
                this.sdbkClinicTp = value;
            }
        }

        /// <summary>
        /// 회송사유들
        /// </summary>
        public SdbkReasonEnum[] SdbkReasons
        {
            get
            {
                return this.sdbkReasons;
            }
            // Replaces all reasons at once; AddSdbkReason then builds on whatever array is held
            // here.
            set
            {
                this.sdbkReasons = value;
            }
        }

        /// <summary>
        /// 회송사유기타내용
        /// </summary>
        public string SdbkReasonEtcTxt
        {
            get
            {
                return this.sdbkReasonEtcTxt;
            }
            set
            {
                this.sdbkReasonEtcTxt = value;
            }
        }

        /// <summary>
        /// 약물유해반응
        /// </summary>
        public bool DrugCaution
        {
            get
            {
                return this.drugCaution;
            }
            set
            {
                this.drugCaution = value;
            }
        }

        /// <summary>
        /// 약물유해반응내용
        /// </summary>
        public string DrugCautionTxt
        {
            get
            {
                return this.drugCautionTxt;
            }
            set
            {
                this.drugCautionTxt = value;
            }
        }

        /// <summary>
        /// 감염병감염
        /// </summary>
        public bool ComuDisease
        {
            get
            {
                return this.comuDisease;
            }
            set
            {
                this.comuDisease = value;
            }
        }

        /// <summary>
        /// 감염병감염내용
        /// </summary>
        public string ComuDiseaseTxt
        {
            get
            {
                return this.comuDiseaseTxt;
            }
            set
            {
                this.comuDiseaseTxt = value;
            }
        }

        /// <summary>
        /// 회신요청여부
        /// </summary>
        public RpyReqEnum RpyReq
        {
            get
            {
                return this.rpyReq;
            }
            set
            {
                this.rpyReq = value;
            }
        }

        /// <summary>
        /// 피보험자
        /// </summary>
        public Insured Insured
        {
            get
            {
                return this.insured;
            }
            set
            {
                this.insured = value;
            }
        }

        /// <summary>
        /// 예약
        /// </summary>
        public Reservation Reservation
        {
            get
            {
                return this.reservation;
            }
            set
            {
                this.reservation = value;
            }
        }

        /// <summary>
        /// 제휴기관
        /// </summary>
        public Partner Partner
        {
            get
            {
                return this.partner;
            }
            set
            {
                this.partner = value;
            }
        }

        /// <summary>
        /// 퇴원요약첨부여부
        /// </summary>
        public bool DscSumApndYn
        {
            get
            {
                return this.dscSumApndYn;
            }
            set
            {
                this.dscSumApndYn = value;
            }
        }

        /// <summary>
        /// 외래초진기록첨부여부
        /// </summary>
        public bool OutInitApndYn
        {
            get
            {
                return this.outInitApndYn;
            }
            set
            {
                this.outInitApndYn = value;
            }
        }

        /// <summary>
        /// 외래경과기록첨부여부
        /// </summary>
        public bool OutProgApndYn
        {
            get
            {
                return this.outProgApndYn;
            }
            set
            {
                this.outProgApndYn = value;
            }
        }

        /// <summary>
        /// EForm들
        /// </summary>
        public EForm[] EForms
        {
            get
            {
                return this.eForms;
            }
            // This setter is the only way the class receives EForm items.
            set
            {
                this.eForms = value;
            }
        }

        /// <summary>
        /// 진료검사내역내용
        /// </summary>
        public string TretExmHistTxt
        {
            get
            {
                return this.tretExmHistTxt;
            }
            set
            {
                this.tretExmHistTxt = value;
            }
        }

        /// <summary>
        /// 병력기록내용
        /// </summary>
        public string AnmnHotmTxt
        {
            get
            {
                return this.anmnHotmTxt;
            }
            set
            {
                this.anmnHotmTxt = value;
            }
        }

        /// <summary>
        /// 가족력주의기록내용
        /// </summary>
        public string FamHistAlrgTxt
        {
            get
            {
                return this.famHistAlrgTxt;
            }
            set
            {
                this.famHistAlrgTxt = value;
            }
        }

        /// <summary>
        /// 첨부파일 추가
        /// </summary>
        /// <param name="pApndFile">첨부파일</param>
        /// <returns></returns>
        public void AddApndFile(ApndFile pApndFile)
        {
            // Rejects null, so arrays built through this method hold only non-null items, which
            // the loop in Dispose depends on when it calls item.Dispose.
            if (pApndFile == null)
            {
                throw new System.ArgumentNullException("attechfile");
            }
            // Copy, append, write back: with 2 files held, a new array of 3 is created, and the
            // old 2-element array object is left unchanged for anyone still holding it.
            System.Collections.Generic.List<ApndFile> attechFiles = new System.Collections.Generic.List<ApndFile>();

            if (ApndFiles != null)
            {
                attechFiles.AddRange(ApndFiles);
            }

            attechFiles.Add(pApndFile);
            // Goes through the property setter, so ApndFiles now refers to the fresh array.
            ApndFiles = attechFiles.ToArray();
        }

        /// <summary>
        /// 기 축적된 서버 파일 추가
        /// </summary>
        /// <param name="pFileType">파일종류</param>
        /// <param name="pId">파일 ID</param>
        /// <param name="pFileSize">파일크기</param>
        /// <param name="pImgType">영상종류</param>
        /// <param name="pImgEtcTxt">영상기타내용</param>
        public void AddServerFile(FileTpEnum pFileType, string pId, string pFileSize, ImgTpEnum pImgType = AlsaLor.Enum.ImgTpEnum.None, string pImgEtcTxt = null)
        {
            // Describes a file that already exists on the server: FileNo and FileSz come from the
            // caller, and LocalFilePth is left unset. pId and pFileSize are stored as given,
            // including null.
            ApndFile apndFile = new ApndFile
            {
                FileTp = pFileType,
                FileNo = pId,
                FileSz = pFileSize,
                ImgTp = pImgType,
                EtcImgTxt = pImgEtcTxt
            };

            if (apndFile == null)
            {
                throw new System.ArgumentNullException("attechfile");
            }
            // Same copy-append-replace sequence as AddApndFile; the new item goes at the end.
            System.Collections.Generic.List<Model.ApndFile> attechFiles = new System.Collections.Generic.List<Model.ApndFile>();

            if (ApndFiles != null)
            {
                attechFiles.AddRange(ApndFiles);
            }

            attechFiles.Add(apndFile);
            ApndFiles = attechFiles.ToArray();
        }

        /// <summary>
        /// 신규 축적 경로 파일 추가
        /// </summary>
        /// <param name="pFileType">파일종류</param>
        /// <param name="pLocalfilePath">전송파일 경로</param>
        /// <param name="pImgType">영상종류</param>
        /// <param name="pImgEtcTxt">영상기타내용</param>
        public void AddNewFile(FileTpEnum pFileType, string pLocalfilePath, ImgTpEnum pImgType = ImgTpEnum.None, string pImgEtcTxt = null)
        {
            // Describes a new local file to send: only LocalFilePth identifies it, and FileNo and
            // FileSz keep their defaults. The path is not checked for existence here.
            ApndFile apndFile = new ApndFile
            {
                FileTp = pFileType,
                LocalFilePth = pLocalfilePath,
                ImgTp = pImgType,
                EtcImgTxt = pImgEtcTxt
            };

            if (apndFile == null)
            {
                throw new System.ArgumentNullException("attechfile");
            }
            // Appended after any server files already added, so GetApndFile indexes follow the
            // order in which the Add methods were called.
            System.Collections.Generic.List<Model.ApndFile> attechFiles = new System.Collections.Generic.List<Model.ApndFile>();

            if (ApndFiles != null)
            {
                attechFiles.AddRange(ApndFiles);
            }

            attechFiles.Add(apndFile);
            ApndFiles = attechFiles.ToArray();
        }

        /// <summary>
        /// 회송사유 추가
        /// </summary>
        /// <param name="pSdbkReason">회송사유</param>
        /// <returns></returns>
        public void AddSdbkReason(SdbkReasonEnum pSdbkReason)
        {
            // No duplicate check: adding the same reason twice stores it twice, and LenSdbkReasons
            // counts both.
            System.Collections.Generic.List<SdbkReasonEnum> sdbkReasons = new System.Collections.Generic.List<SdbkReasonEnum>();

            if (SdbkReasons != null)
            {
                sdbkReasons.AddRange(SdbkReasons);
            }

            sdbkReasons.Add(pSdbkReason);
            SdbkReasons = sdbkReasons.ToArray();
        }

        /// <summary>
        /// 환자 설정
        /// </summary>
        /// <param name="pPatient">환자</param>
        /// <returns></returns>
        public void AddPtnt(Ptnt pPatient)
        {
            // Replaces any patient already set without disposing the previous one; null is
            // accepted and makes LenPtnt return 0.
            this.Ptnt = pPatient;
        }

        /// <summary>
        /// 진료의사 설정
        /// </summary>
        /// <param name="pChrgDr">요양기관소속부서</param>
        /// <returns></returns>
        public void AddChrgDr(ChrgDr pChrgDr)
        {
            // Stores into the practitioner field through the ChrgDr property.
            this.ChrgDr = pChrgDr;
        }

        /// <summary>
        /// 상병 설정
        /// </summary>
        /// <param name="pSick">상병</param>
        /// <returns></returns>
        public void AddSick(Sick pSick)
        {
            // Simple assignment; a second call replaces the earlier sickness.
            this.Sick = pSick;
        }

        /// <summary>
        /// 송신요양기관 설정
        /// </summary>
        /// <param name="pYadm">요양기관</param>
        /// <returns></returns>
        public void AddSndYadm(Yadm pYadm)
        {
            // Unlike AddRcvYadm, null is accepted here and makes LenSndYadm return 0.
            SndYadm = pYadm;
        }

        /// <summary>
        /// 수신요양기관 추가
        /// </summary>
        /// <param name="pYadm">요양기관</param>
        /// <returns></returns>
        public void AddRcvYadm(Yadm pYadm)
        {
            // Rejects null so every receiver element is non-null, which lets Dispose call
            // item.Dispose on each one without a check.
            if (pYadm == null)
            {
                throw new System.ArgumentNullException("yadm");
            }
            System.Collections.Generic.List<Model.Yadm> yadms = new System.Collections.Generic.List<Model.Yadm>();

            if (RcvYadms != null)
            {
                yadms.AddRange(RcvYadms);
            }

            // Appends at the end, so indexes of earlier entries stay stable: after three calls the
            // receivers sit at 0, 1 and 2 in call order.
            yadms.Add(pYadm);
            RcvYadms = yadms.ToArray();
        }

        /// <summary>
        /// 송신요양기관소속부서 설정
        /// </summary>
        /// <param name="pDept">요양기관소속부서</param>
        /// <returns></returns>
        public void AddDept(Dept pDept)
        {
            // Sets the sending department, not RcvDept; the name AddDept does not say which side.
            SndDept = pDept;
        }

        /// <summary>
        /// 송신요양기관세부소속부서 설정
        /// </summary>
        /// <param name="pDeptDtl">요양기관소속부서</param>
        /// <returns></returns>
        public void AddDeptDtl(Dept pDeptDtl)
        {
            // Sets SndDeptDtl; a later call replaces the earlier value.
            SndDeptDtl = pDeptDtl;
        }

        /// <summary>
        /// 환자 수
        /// </summary>
        /// <returns></returns>
        public int LenPtnt()
        {
            // For single parts, the count is 0 or 1, so callers can treat them like one-element
            // collections.
            if (this.Ptnt == null)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 진료의사
        /// </summary>
        /// <returns></returns>
        public int LenChrgDr()
        {
            if (this.ChrgDr == null)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 수신의료기관 수
        /// </summary>
        /// <returns></returns>
        public int LenRcvYadms()
        {
            // A null array counts as empty, so an unset receiver list returns 0 rather than
            // throwing.
            if (RcvYadms == null)
            {
                return 0;
            }
            return RcvYadms.Length;
        }

        /// <summary>
        /// 회송사유 수
        /// </summary>
        /// <returns></returns>
        public int LenSdbkReasons()
        {
            if (SdbkReasons == null)
            {
                return 0;
            }
            return SdbkReasons.Length;
        }
        /// <summary>
        /// EForm 수
        /// </summary>
        /// <returns></returns>
        public int LenEForms()
        {
            if (EForms == null)
            {
                return 0;
            }
            return EForms.Length;
        }

        /// <summary>
        /// 수신의료기관 조회
        /// </summary>
        /// <param name="pIndex">조회순번</param>
        /// <returns></returns>
        public Yadm GetRcvYadm(int pIndex)
        {
            // Only the upper bound is checked: with 3 receivers, index 3 throws here, and a
            // negative index throws from the array access.
            if (RcvYadms == null || RcvYadms.Length - 1 < pIndex)
            {
                throw new System.IndexOutOfRangeException();
            }

            return RcvYadms[pIndex];
        }

        /// <summary>
        /// 회송사유 조회
        /// </summary>
        /// <param name="pIndex">조회순번</param>
        /// <returns></returns>
        public SdbkReasonEnum GetSdbkReasons(int pIndex)
        {
            // Returns the enum value at that position; duplicates added earlier come back at their
            // own indexes.
            if (SdbkReasons == null || SdbkReasons.Length - 1 < pIndex)
            {
                throw new System.IndexOutOfRangeException();
            }

            return SdbkReasons[pIndex];
        }
        /// <summary>
        /// EForm 조회
        /// </summary>
        /// <param name="pIndex">조회순번</param>
        /// <returns></returns>
        public EForm GetEForm(int pIndex)
        {
            // With EForms null, any index throws, so callers read LenEForms first.
            if (EForms == null || EForms.Length - 1 < pIndex)
            {
                throw new System.IndexOutOfRangeException();
            }

            return EForms[pIndex];
        }

        /// <summary>
        /// 송신요양기관소속부서 수
        /// </summary>
        /// <returns></returns>
        public int LenSndDept()
        {
            // Returns 1 whenever a sending department is set, whatever its content.
            if (SndDept == null)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 송신요양기관세부소속부서 수
        /// </summary>
        /// <returns></returns>
        public int LenSndDeptDtl()
        {
            if (SndDeptDtl == null)
            {
                return 0;
            }
            return 1;
        }


        /// <summary>
        /// 송신요양기관 수
        /// </summary>
        /// <returns></returns>
        public int LenSndYadm()
        {
            if (SndYadm == null)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 상병 수
        /// </summary>
        /// <returns></returns>
        public int LenSick()
        {
            // Same 0-or-1 mapping as LenPtnt, applied to the sickness.
            if (this.Sick == null)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 첨부파일들 수
        /// </summary>
        /// <returns></returns>
        public int LenApndFiles()
        {
            if (ApndFiles == null)
            {
                return 0;
            }
            return ApndFiles.Length;
        }

        /// <summary>
        /// 첨부파일들 조회
        /// </summary>
        /// <param name="pIndex">조회순번</param>
        /// <returns></returns>
        public ApndFile GetApndFile(int pIndex)
        {
            // Indexes follow append order across AddApndFile, AddServerFile and AddNewFile.
            if (ApndFiles == null || ApndFiles.Length - 1 < pIndex)
            {
                throw new System.IndexOutOfRangeException();
            }

            return ApndFiles[pIndex];
        }


        /// <summary>
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
            // Disposes eight parts in field order. ptnt, sick, rcvYadms and apndFiles are then set
            // to null, so LenPtnt, LenSick, LenRcvYadms and LenApndFiles return 0 afterwards.
            // practitioner, sndDept, sndDeptDtl and sndYadm keep their references, so their Len
            // methods still return 1.
            if (ptnt != null)
            {
                ptnt.Dispose();
                ptnt = null;
            }

            if (practitioner != null)
            {
                practitioner.Dispose();
            }

            // An array assigned through the RcvYadms setter that holds a null element would throw
            // NullReferenceException in this loop; AddRcvYadm never stores one.
            if (rcvYadms != null)
            {
                if (rcvYadms.Length != 0)
                {
                    foreach (Yadm item in rcvYadms)
                    {
                        item.Dispose();
                    }
                }
                // Cleared after the loop whether or not the array had elements.
                rcvYadms = null;
            }

            if (sndDept != null)
            {
                sndDept.Dispose();
            }

            if (sndDeptDtl != null)
            {
                sndDeptDtl.Dispose();
            }

            if (sndYadm != null)
            {
                sndYadm.Dispose();
            }

            // Nulled after disposing, so a second Dispose call skips this block.
            if (sick != null)
            {
                sick.Dispose();
                sick = null;
            }

            // Same pattern as rcvYadms: every attachment is disposed, then the array reference is
            // dropped.
            if (apndFiles != null)
            {
                if (apndFiles.Length != 0)
                {
                    foreach (ApndFile item in apndFiles)
                    {
                        item.Dispose();
                    }
                }
                apndFiles = null;
            }
        }
    }
}
