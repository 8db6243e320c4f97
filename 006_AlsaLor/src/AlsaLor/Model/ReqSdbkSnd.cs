/*
 * Holds one request or send-back record as a flat set of settable fields. The fields cover
 * identity, status, patient, sender, up to three receivers, doctor, department, attachment flags,
 * paging values and a processing result. Every property reads or writes its private field
 * directly, with no validation, conversion or change tracking. The object therefore carries
 * exactly what the caller or a filler puts in. Arrays of these records are what RespReqSdbkSnds
 * hands out through ReqSdbkSnds and GetReqSdbkSnd. The class is exposed to COM through an AutoDual
 * class interface under a fixed GUID, and AutoDual builds the interface from declared member
 * order, so moving or inserting a public member changes the layout early-bound COM clients see.
 */
using AlsaLor.Enum;

namespace AlsaLor.Model
{
    /// <summary>
    /// 요청거리 모델
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("0607F37B-2C87-3764-8CDA-4A0C56112BA9")]
    public class ReqSdbkSnd
    {
        /// <summary>
        /// reqSdbkRlyNo and reqSdbkNo are separate strings; nothing here derives one from the other
        /// or checks that either has been set, so both start as null.
        /// </summary>
        private string reqSdbkRlyNo;            //요청회송중계번호
        private string reqSdbkNo;               //요청회송번호
        /// <summary>
        /// resrId and resrVerNo are kept as strings, so leading zeros or non-numeric text pass
        /// through unchanged and no numeric ordering is implied.
        /// </summary>
        private string resrId;                  //예약ID
        private string resrVerNo;               //예약버전번호
        /// <summary>
        /// Enum fields start at the enum's zero value until assigned, so an unset record cannot be
        /// told apart from one explicitly set to that value.
        /// </summary>
        private ReqSdbkTpEnum reqSdbkTp;        //요청회송구분
        private ReqSdbkStatEnum reqSdbkStat;    //요청회송상태
        /// <summary>
        /// An unset DateTime holds DateTime.MinValue rather than null; code that needs to detect a
        /// missing date has to compare against that value.
        /// </summary>
        private System.DateTime creDt;          //생성일시
        private System.DateTime chgDt;          //변경일시

        /// <summary>
        /// fomVer is free text; this class does not compare it against any known list of versions.
        /// </summary>
        private string fomVer;                  //서식버전
        private SmitTpEnum smitTp;              //전송구분
        /// <summary>
        /// Patient fields are stored as given, with no trimming or format checks on the name, birth
        /// date or phone number.
        /// </summary>
        private string patNm;                   //환자성명
        private GenderEnum patGender;           //환자성별
        /// <summary>
        /// patBth is a full DateTime, so any time-of-day part passed in is kept alongside the date.
        /// </summary>
        private System.DateTime patBth;         //환자생년월일
        private string patTelNo;                //환자연락처전화번호
        private string sndYadmNm;               //송신기관명
        private string sndYadmId;               //송신기관ID

        /// <summary>
        /// The three name/ID slots are fixed fields rather than an array: unused slots stay null,
        /// each slot is independent, and filling slot 2 or 3 does not require slot 1. Nothing pairs
        /// a name with its ID beyond the shared number.
        /// </summary>
        private string rcvYadmNm1;              //수신기관
        private string rcvYadmId1;              //수신기관ID
        private string rcvYadmNm2;              //수신기관
        private string rcvYadmId2;              //수신기관ID
        private string rcvYadmNm3;              //수신기관
        private string rcvYadmId3;              //수신기관ID

        private string lcsNo;                   //면허번호
        private string drNm;                    //의료진
        private string rmk;                     //비고

        /// <summary>
        /// deptCd/deptNm and the sndDeptCd/sndDeptNm pair further down carry matching labels but
        /// are separate fields; setting one pair leaves the other untouched.
        /// </summary>
        private string deptCd;                  //송신진료과 코드
        private string deptNm;                  //송신진료과 명
        private string deptDtlCd;               //송신세부진료과 코드
        private string deptDtlNm;               //송신세부진료과 명
        /// <summary>
        /// Uses the same VstTpEnum as Sdbk.VstTp, but no code here copies between the two classes.
        /// </summary>
        private VstTpEnum vstTp;                //내원유형

        /// <summary>
        /// Unset bool flags read as false, so a flag that was never provided looks the same as one
        /// set to false.
        /// </summary>
        private bool smePlc;                    //동일의료기관여부

        private string sndDeptCd;               //송신진료과코드
        private string sndDeptNm;               //송신진료과명칭

        /// <summary>
        /// apndFile and apndEform are only flags; the attachments themselves are not held here,
        /// unlike Sdbk, which carries ApndFile[] and EForm[].
        /// </summary>
        private bool apndFile;                  //첨부파일여부
        private bool apndEform;                 //첨부EFORM여부

        /// <summary>
        /// The paging values are strings, so parsing them into numbers is left to the caller, and a
        /// missing value reaches it as null.
        /// </summary>
        private string rowNo;                   //행번상한하한
        private string totCnt;                  //전체건수
        private string curPageNo;               //현페이지번호
        private string rowCntPerPage;           //페이지당행수
        /// <summary>
        /// rpy is a plain string with no link to ReqSdbkStat; one can change without the other.
        /// </summary>
        private string rpy;                     //처리결과

        /// <summary>
        /// 요청회송중계번호
        /// </summary>
        public string ReqSdbkRlyNo
        {
            // Like every accessor in this class, this returns the backing field as is, including
            // null.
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
        /// 예약ID
        /// </summary>
        public string ResrId
        {
            get
            {
                return this.resrId;
            }
            set
            {
                this.resrId = value;
            }
        }

        /// <summary>
        /// 예약버전번호
        /// </summary>
        public string ResrVerNo
        {
            get
            {
                return this.resrVerNo;
            }
            set
            {
                this.resrVerNo = value;
            }
        }

        /// <summary>
        /// 요청회송구분
        /// </summary>
        public ReqSdbkTpEnum ReqSdbkTp
        {
            get
            {
                return this.reqSdbkTp;
            }
            // The setter has no Enum.IsDefined check, so an integer cast to ReqSdbkTpEnum outside
            // its named members is stored and returned unchanged.
            set
            {
                this.reqSdbkTp = value;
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
        /// 생성일시
        /// </summary>
        public System.DateTime CreDt
        {
            get
            {
                return this.creDt;
            }
            // CreDt and ChgDt are independent; setting ChgDt does not touch CreDt, and the
            // DateTimeKind of the passed value is kept.
            set
            {
                this.creDt = value;
            }
        }

        /// <summary>
        /// 변경일시
        /// </summary>
        public System.DateTime ChgDt
        {
            get
            {
                return this.chgDt;
            }
            set
            {
                this.chgDt = value;
            }
        }

        /// <summary>
        /// 환자성명
        /// </summary>
        public string PatNm
        {
            get
            {
                return this.patNm;
            }
            set
            {
                this.patNm = value;
            }
        }

        /// <summary>
        /// 환자성별
        /// </summary>
        public GenderEnum PatGender
        {
            get
            {
                return this.patGender;
            }
            set
            {
                this.patGender = value;
            }
        }

        /// <summary>
        /// 환자생년월일
        /// </summary>
        public System.DateTime PatBth
        {
            get
            {
                return this.patBth;
            }
            // The birth date is stored with whatever DateTimeKind and time part the caller passes
            // in.
            set
            {
                this.patBth = value;
            }
        }

        /// <summary>
        /// 환자연락처전화번호
        /// </summary>
        public string PatTelNo
        {
            get
            {
                return this.patTelNo;
            }
            set
            {
                this.patTelNo = value;
            }
        }

        /// <summary>
        /// 송신기관ID
        /// </summary>
        public string SndYadmId
        {
            get
            {
                return this.sndYadmId;
            }
            set
            {
                this.sndYadmId = value;
            }
        }

        /// <summary>
        /// 송신기관명
        /// </summary>
        public string SndYadmNm
        {
            get
            {
                return this.sndYadmNm;
            }
            set
            {
                this.sndYadmNm = value;
            }
        }

        /// <summary>
        /// 수신기관1
        /// </summary>
        public string RcvYadmNm1
        {
            get
            {
                return this.rcvYadmNm1;
            }
            // Assigning a receiver name does not clear or check RcvYadmId1; the two setters work
            // independently.
            set
            {
                this.rcvYadmNm1 = value;
            }
        }

        /// <summary>
        /// 수신기관ID1
        /// </summary>
        public string RcvYadmId1
        {
            get
            {
                return this.rcvYadmId1;
            }
            set
            {
                this.rcvYadmId1 = value;
            }
        }

        /// <summary>
        /// 수신기관2
        /// </summary>
        public string RcvYadmNm2
        {
            get
            {
                return this.rcvYadmNm2;
            }
            set
            {
                this.rcvYadmNm2 = value;
            }
        }

        /// <summary>
        /// 수신기관ID2
        /// </summary>
        public string RcvYadmId2
        {
            get
            {
                return this.rcvYadmId2;
            }
            set
            {
                this.rcvYadmId2 = value;
            }
        }

        /// <summary>
        /// 수신기관3
        /// </summary>
        public string RcvYadmNm3
        {
            get
            {
                return this.rcvYadmNm3;
            }
            set
            {
                this.rcvYadmNm3 = value;
            }
        }

        /// <summary>
        /// 수신기관ID3
        /// </summary>
        public string RcvYadmId3
        {
            get
            {
                return this.rcvYadmId3;
            }
            set
            {
                this.rcvYadmId3 = value;
            }
        }

        /// <summary>
        /// 면허번호
        /// </summary>
        public string LcsNo
        {
            get
            {
                return this.lcsNo;
            }
            set
            {
                this.lcsNo = value;
            }
        }

        /// <summary>
        /// 의료진
        /// </summary>
        public string DrNm
        {
            get
            {
                return this.drNm;
            }
            set
            {
                this.drNm = value;
            }
        }

        /// <summary>
        /// 비고
        /// </summary>
        public string Rmk
        {
            get
            {
                return this.rmk;
            }
            set
            {
                this.rmk = value;
            }
        }

        /// <summary>
        /// 처리결과
        /// </summary>
        public string Rpy
        {
            get
            {
                return this.rpy;
            }
            // Rpy is declared here, between the doctor fields and the department fields, while its
            // field sits last, so the COM layout follows property order, not field order.
            set
            {
                this.rpy = value;
            }
        }

        /// <summary>
        /// 송신진료과코드
        /// </summary>
        public string SndDeptCd
        {
            get
            {
                return this.sndDeptCd;
            }
            set
            {
                this.sndDeptCd = value;
            }
        }

        /// <summary>
        /// 송신진료과명칭
        /// </summary>
        public string SndDeptNm
        {
            get
            {
                return this.sndDeptNm;
            }
            set
            {
                this.sndDeptNm = value;
            }
        }

        /// <summary>
        /// 동일의료기관여부
        /// </summary>
        public bool SmePlc
        {
            get
            {
                return this.smePlc;
            }
            set
            {
                this.smePlc = value;
            }
        }

        /// <summary>
        /// 첨부파일여부
        /// </summary>
        public bool ApndFile
        {
            get
            {
                return this.apndFile;
            }
            set
            {
                this.apndFile = value;
            }
        }

        /// <summary>
        /// 첨부EFORM여부
        /// </summary>
        public bool ApndEform
        {
            get
            {
                return this.apndEform;
            }
            set
            {
                this.apndEform = value;
            }
        }

        /// <summary>
        /// 행번상한하한
        /// </summary>
        public string RowNo
        {
            // RowNo is returned as the raw string; a null or non-numeric value reaches the caller
            // unchanged.
            get
            {
                return this.rowNo;
            }
            set
            {
                this.rowNo = value;
            }
        }

        /// <summary>
        /// 전체건수
        /// </summary>
        public string TotCnt
        {
            get
            {
                return this.totCnt;
            }
            set
            {
                this.totCnt = value;
            }
        }

        /// <summary>
        /// 현페이지번호
        /// </summary>
        public string CurPageNo
        {
            get
            {
                return this.curPageNo;
            }
            set
            {
                this.curPageNo = value;
            }
        }

        /// <summary>
        /// 페이지당행수
        /// </summary>
        public string RowCntPerPage
        {
            get
            {
                return this.rowCntPerPage;
            }
            set
            {
                this.rowCntPerPage = value;
            }
        }

        /// <summary>
        /// 서식버전
        /// </summary>
        public string FomVer
        {
            // FomVer is declared near the end although its field comes early; moving this property
            // would shift its COM slot.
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
        /// 전송구분
        /// </summary>
        public SmitTpEnum SmitTp
        {
            get
            {
                return this.smitTp;
            }
            set
            {
                this.smitTp = value;
            }
        }

        /// <summary>
        /// 송신진료과 코드
        /// </summary>
        public string DeptCd
        {
            // DeptCd writes deptCd only; SndDeptCd is a different field and keeps its own value.
            get
            {
                return this.deptCd;
            }
            set
            {
                this.deptCd = value;
            }
        }

        /// <summary>
        /// 송신진료과 명
        /// </summary>
        public string DeptNm
        {
            get
            {
                return this.deptNm;
            }
            set
            {
                this.deptNm = value;
            }
        }

        /// <summary>
        /// 송신세부진료과 코드
        /// </summary>
        public string DeptDtlCd
        {
            get
            {
                return this.deptDtlCd;
            }
            set
            {
                this.deptDtlCd = value;
            }
        }

        /// <summary>
        /// 내원유형
        /// </summary>
        public VstTpEnum VstTp
        {
            get
            {
                return this.vstTp;
            }
            // Any VstTpEnum value is accepted, including the enum's zero default.
            set
            {
                this.vstTp = value;
            }
        }

        /// <summary>
        /// 송신세부진료과 명
        /// </summary>
        public string DeptDtlNm
        {
            get
            {
                return this.deptDtlNm;
            }
            set
            {
                this.deptDtlNm = value;
            }
        }
    }
}
