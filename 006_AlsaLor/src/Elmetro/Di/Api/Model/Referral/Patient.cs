namespace Elmetro.Di.Api.Model.Referral
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HPtnt", Namespace="http://schemas.datacontract.org/2004/07/Elmetro.Di.Api.Model.Referral")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Patient : Elmetro.Di.Api.Model.Abstract.AbstractResource
    {
        private string BirthDateField;

        private Elmetro.Di.Api.Enum.HGenderEnum GenderField;

        private Elmetro.Di.Api.Model.HElement.HHumanName NameField;

        private string SocialSecurityNumberField;

        private Elmetro.Di.Api.Model.HElement.HTelecom TelecomField;

        private string[] TelephoneNumbersField;

        private string AddrField;

        private string PatientNumberField;

        [System.Runtime.Serialization.DataMemberAttribute(Name="Bth")]
        public string BirthDate
        {
            get
            {
                return this.BirthDateField;
            }
            set
            {
                this.BirthDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Enum.HGenderEnum Gender
        {
            get
            {
                return this.GenderField;
            }
            set
            {
                this.GenderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Elmetro.Di.Api.Model.HElement.HHumanName Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Ssn")]
        public string SocialSecurityNumber
        {
            get
            {
                return this.SocialSecurityNumberField;
            }
            set
            {
                this.SocialSecurityNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="TelNo")]
        public Elmetro.Di.Api.Model.HElement.HTelecom Telecom
        {
            get
            {
                return this.TelecomField;
            }
            set
            {
                this.TelecomField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="TelNos")]
        public string[] TelephoneNumbers
        {
            get
            {
                return this.TelephoneNumbersField;
            }
            set
            {
                this.TelephoneNumbersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Addr
        {
            get
            {
                return this.AddrField;
            }
            set
            {
                this.AddrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="PtntNo")]
        public string PatientNumber
        {
            get
            {
                return this.PatientNumberField;
            }
            set
            {
                this.PatientNumberField = value;
            }
        }
    }
}
