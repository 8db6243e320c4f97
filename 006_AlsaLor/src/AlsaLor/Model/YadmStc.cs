/*
 * Holds institution statistics as plain counters: totals for sent and received requests and
 * send-backs, Ipat and Opat breakdowns, counts for one form version, a query date and paging
 * values. Every property passes straight through to its field. Nothing computes or checks totals,
 * so SndReqCnt, for example, is not derived from SndReqIpatCnt and SndReqOpatCnt. The class is
 * exposed to COM through an AutoDual interface under a fixed GUID, so public member order sets the
 * interface layout.
 */
namespace AlsaLor.Model
{
    /// <summary>
    /// 의료기관통계정보 모델
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("A02233E2-E5DE-333F-B310-FD741ACB7926")]
    public class YadmStc
    {
        /// <summary>
        /// int counters start at 0, so an unset count and a real zero look the same.
        /// </summary>
        private int sndReqCnt;          //송신요청건수
        private int sndSdbkCnt;         //송신회송건수
        private int recpReqCnt;         //수신요청건수
        private int recpSdbkCnt;        //수신회송건수

        /// <summary>
        /// srchDt is a string, not a DateTime; whatever format the filler uses is kept, and nothing
        /// here parses it.
        /// </summary>
        private string srchDt;          //조회일자
        /// <summary>
        /// sndCnt and recpCnt sit beside the request and send-back totals; no code here adds those
        /// totals up to fill them.
        /// </summary>
        private int sndCnt;             //송신건수
        /// <summary>
        /// The Ipat and Opat counters are stored beside the totals without any sum check:
        /// SndReqIpatCnt 3 and SndReqOpatCnt 4 next to SndReqCnt 10 is kept as is.
        /// </summary>
        private int sndReqIpatCnt;      //송신요청건수입원외타구분외래
        private int sndReqOpatCnt;      //송신요청건수입원외타구분입원
        private int sndSdbkIpatCnt;     //송신회송건수입원외타구분외래
        private int sndSdbkOpatCnt;     //송신회송건수입원외타구분입원
        /// <summary>
        /// Counts one form version only; other versions have no field here.
        /// </summary>
        private int sndReqVer090Cnt;    //송신요청건수서식버전0_9_0       
        private int recpCnt;            //수신건수
        private int recpReqIpatCnt;     //수신요청건수입원외타구분외래
        private int recpReqOpatCnt;     //수신요청건수입원외타구분입원
        private int recpReqVer090Cnt;   //수신요청건수서식버전0_9_0
        private int recpSdbkIpatCnt;    //수신회송건수입원외타구분외래
        private int recpSdbkOpatCnt;    //수신회송건수입원외타구분입원
        /// <summary>
        /// The paging values are strings, unlike the int counters, so the caller converts them;
        /// null means no value was supplied.
        /// </summary>
        private string rowNo;           //행번
        private string totCnt;          //전체건수
        private string curPageNo;       //현페이지번호
        private string rowCntPerPage;   //페이지당행수

        /// <summary>
        /// 송신요청건수
        /// </summary>
        public int SndReqCnt
        {
            get
            {
                return this.sndReqCnt;
            }
            // Any int is stored, including negative values; there is no range check.
            set
            {
                this.sndReqCnt = value;
            }
        }

        /// <summary>
        /// 송신회송건수
        /// </summary>
        public int SndSdbkCnt
        {
            get
            {
                return this.sndSdbkCnt;
            }
            set
            {
                this.sndSdbkCnt = value;
            }
        }

        /// <summary>
        /// 수신요청건수
        /// </summary>
        public int RecpReqCnt
        {
            get
            {
                return this.recpReqCnt;
            }
            set
            {
                this.recpReqCnt = value;
            }
        }

        /// <summary>
        /// 수신회송건수
        /// </summary>
        public int RecpSdbkCnt
        {
            get
            {
                return this.recpSdbkCnt;
            }
            set
            {
                this.recpSdbkCnt = value;
            }
        }

        /// <summary>
        /// 조회일자
        /// </summary>
        public string SrchDt
        {
            get
            {
                return this.srchDt;
            }
            // Stored as given; an empty or null date string is not rejected.
            set
            {
                this.srchDt = value;
            }
        }

        /// <summary>
        /// 송신건수
        /// </summary>
        public int SndCnt
        {
            get
            {
                return this.sndCnt;
            }
            // Setting SndCnt does not update the separate request or send-back totals, and they do
            // not update it.
            set
            {
                this.sndCnt = value;
            }
        }

        /// <summary>
        /// 송신요청건수입원외타구분외래
        /// </summary>
        public int SndReqIpatCnt
        {
            get
            {
                return this.sndReqIpatCnt;
            }
            set
            {
                this.sndReqIpatCnt = value;
            }
        }

        /// <summary>
        /// 송신요청건수입원외타구분입원
        /// </summary>
        public int SndReqOpatCnt
        {
            get
            {
                return this.sndReqOpatCnt;
            }
            set
            {
                this.sndReqOpatCnt = value;
            }
        }

        /// <summary>
        /// 송신요청건수서식버전0_9_0
        /// </summary>
        public int SndReqVer090Cnt
        {
            get
            {
                return this.sndReqVer090Cnt;
            }
            // Independent of SndReqCnt; a version count larger than the total is accepted.
            set
            {
                this.sndReqVer090Cnt = value;
            }
        }

        /// <summary>
        /// 송신회송건수입원외타구분외래
        /// </summary>
        public int SndSdbkIpatCnt
        {
            get
            {
                return this.sndSdbkIpatCnt;
            }
            set
            {
                this.sndSdbkIpatCnt = value;
            }
        }

        /// <summary>
        /// 송신회송건수입원외타구분입원
        /// </summary>
        public int SndSdbkOpatCnt
        {
            get
            {
                return this.sndSdbkOpatCnt;
            }
            set
            {
                this.sndSdbkOpatCnt = value;
            }
        }

        /// <summary>
        /// 수신건수
        /// </summary>
        public int RecpCnt
        {
            get
            {
                return this.recpCnt;
            }
            set
            {
                this.recpCnt = value;
            }
        }

        /// <summary>
        /// 수신요청건수입원외타구분외래
        /// </summary>
        public int RecpReqIpatCnt
        {
            get
            {
                return this.recpReqIpatCnt;
            }
            set
            {
                this.recpReqIpatCnt = value;
            }
        }

        /// <summary>
        /// 수신요청건수입원외타구분입원
        /// </summary>
        public int RecpReqOpatCnt
        {
            get
            {
                return this.recpReqOpatCnt;
            }
            set
            {
                this.recpReqOpatCnt = value;
            }
        }

        /// <summary>
        /// 수신요청건수서식버전0_9_0
        /// </summary>
        public int RecpReqVer090Cnt
        {
            get
            {
                return this.recpReqVer090Cnt;
            }
            // Mirrors SndReqVer090Cnt for received requests and is set with the same lack of
            // checks.
            set
            {
                this.recpReqVer090Cnt = value;
            }
        }

        /// <summary>
        /// 수신회송건수입원외타구분외래
        /// </summary>
        public int RecpSdbkIpatCnt
        {
            get
            {
                return this.recpSdbkIpatCnt;
            }
            set
            {
                this.recpSdbkIpatCnt = value;
            }
        }

        /// <summary>
        /// 수신회송건수입원외타구분입원
        /// </summary>
        public int RecpSdbkOpatCnt
        {
            get
            {
                return this.recpSdbkOpatCnt;
            }
            set
            {
                this.recpSdbkOpatCnt = value;
            }
        }

        /// <summary>
        /// 행번
        /// </summary>
        public string RowNo
        {
            // Returned exactly as stored, with no conversion to a number.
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
        /// 전체 건수
        /// </summary>
        public string TotCnt
        {
            get
            {
                return this.totCnt;
            }
            // TotCnt is text; comparing two values as strings orders "9" after "10".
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
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
           
        }
    }
}
