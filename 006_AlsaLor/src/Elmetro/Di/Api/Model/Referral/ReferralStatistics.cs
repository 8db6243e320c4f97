namespace Elmetro.Di.Api.Model.Referral
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HYadmStc", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ReferralStatistics : Elmetro.Di.Api.Model.Abstract.AbstractResource
    {

        private int RecpReqCntField;

        private int RecpSdbkCntField;

        private int SndReqCntField;

        private int SndSdbkCntField;

        private string SearchDateField;

        private int SndCntField;

        private int SndReqIpatCntField;

        private int SndReqOpatCntField;

        private int SndReqVer090CntField;

        private int SndSdbkIpatCntField;

        private int SndSdbkOpatCntField;

        private int RecpCntField;

        private int RecpReqIpatCntField;

        private int RecpReqOpatCntField;

        private int RecpReqVer090CntField;

        private int RecpSdbkIpatCntField;

        private int RecpSdbkOpatCntField;

        private string TotalCountField;

        private string RowNumberField;

        private string CurrentPageNumberField;

        private string RecordCountNumberPerPageField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecpReqCnt
        {
            get
            {
                return this.RecpReqCntField;
            }
            set
            {
                this.RecpReqCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecpSdbkCnt
        {
            get
            {
                return this.RecpSdbkCntField;
            }
            set
            {
                this.RecpSdbkCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SndReqCnt
        {
            get
            {
                return this.SndReqCntField;
            }
            set
            {
                this.SndReqCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SndSdbkCnt
        {
            get
            {
                return this.SndSdbkCntField;
            }
            set
            {
                this.SndSdbkCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="SrchDt")]
        public string SearchDate
        {
            get
            {
                return this.SearchDateField;
            }
            set
            {
                this.SearchDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SndCnt
        {
            get
            {
                return this.SndCntField;
            }
            set
            {
                this.SndCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SndReqIpatCnt
        {
            get
            {
                return this.SndReqIpatCntField;
            }
            set
            {
                this.SndReqIpatCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SndReqOpatCnt
        {
            get
            {
                return this.SndReqOpatCntField;
            }
            set
            {
                this.SndReqOpatCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SndReqVer090Cnt
        {
            get
            {
                return this.SndReqVer090CntField;
            }
            set
            {
                this.SndReqVer090CntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SndSdbkIpatCnt
        {
            get
            {
                return this.SndSdbkIpatCntField;
            }
            set
            {
                this.SndSdbkIpatCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SndSdbkOpatCnt
        {
            get
            {
                return this.SndSdbkOpatCntField;
            }
            set
            {
                this.SndSdbkOpatCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecpCnt
        {
            get
            {
                return this.RecpCntField;
            }
            set
            {
                this.RecpCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecpReqIpatCnt
        {
            get
            {
                return this.RecpReqIpatCntField;
            }
            set
            {
                this.RecpReqIpatCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecpReqOpatCnt
        {
            get
            {
                return this.RecpReqOpatCntField;
            }
            set
            {
                this.RecpReqOpatCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecpReqVer090Cnt
        {
            get
            {
                return this.RecpReqVer090CntField;
            }
            set
            {
                this.RecpReqVer090CntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecpSdbkIpatCnt
        {
            get
            {
                return this.RecpSdbkIpatCntField;
            }
            set
            {
                this.RecpSdbkIpatCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecpSdbkOpatCnt
        {
            get
            {
                return this.RecpSdbkOpatCntField;
            }
            set
            {
                this.RecpSdbkOpatCntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalCount
        {
            get
            {
                return this.TotalCountField;
            }
            set
            {
                this.TotalCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RowNumber
        {
            get
            {
                return this.RowNumberField;
            }
            set
            {
                this.RowNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentPageNumber
        {
            get
            {
                return this.CurrentPageNumberField;
            }
            set
            {
                this.CurrentPageNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecordCountNumberPerPage
        {
            get
            {
                return this.RecordCountNumberPerPageField;
            }
            set
            {
                this.RecordCountNumberPerPageField = value;
            }
        }
    }
}
