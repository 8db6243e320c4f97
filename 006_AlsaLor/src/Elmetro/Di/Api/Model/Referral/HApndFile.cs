namespace Elmetro.Di.Api.Model.Referral
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HApndFile", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HApndFile : Elmetro.Di.Api.Model.Abstract.AbstractResource
    {
        private string ExtensionField;

        private string FileNmField;

        private string FileSzField;

        private Elmetro.Di.Api.Enum.HFileTpEnum FileTpField;

        private string FileViewSzField;

        private string LocalFilePathField;

        private string ServerFilePathField;

        private string UrlField;

        private Elmetro.Di.Api.Enum.HImgTpEnum ImgTpField;

        private string EtcImgTxtField;

        private string UpFlagField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Extension
        {
            get
            {
                return this.ExtensionField;
            }
            set
            {
                this.ExtensionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileNm
        {
            get
            {
                return this.FileNmField;
            }
            set
            {
                this.FileNmField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpFlag
        {
            get
            {
                return this.UpFlagField;
            }
            set
            {
                this.UpFlagField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileSz
        {
            get
            {
                return this.FileSzField;
            }
            set
            {
                this.FileSzField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HFileTpEnum FileTp
        {
            get
            {
                return this.FileTpField;
            }
            set
            {
                this.FileTpField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileViewSz
        {
            get
            {
                return this.FileViewSzField;
            }
            set
            {
                this.FileViewSzField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalFilePath
        {
            get
            {
                return this.LocalFilePathField;
            }
            set
            {
                this.LocalFilePathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerFilePath
        {
            get
            {
                return this.ServerFilePathField;
            }
            set
            {
                this.ServerFilePathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url
        {
            get
            {
                return this.UrlField;
            }
            set
            {
                this.UrlField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HImgTpEnum ImgTp
        {
            get
            {
                return this.ImgTpField;
            }
            set
            {
                this.ImgTpField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EtcImgTxt
        {
            get
            {
                return this.EtcImgTxtField;
            }
            set
            {
                this.EtcImgTxtField = value;
            }
        }
    }
}
