using System.Xml.Serialization;

namespace Galrano.Cre.Lustracie.Response1
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ResultLustracia
    {

        private ResultLustraciaExekucia[] exekucieField;

        private uint pocetField;

        private System.DateTime generovaneField;

        [System.Xml.Serialization.XmlArrayItemAttribute("Exekucia", IsNullable = false)]
        public ResultLustraciaExekucia[] Exekucie
        {
            get
            {
                return this.exekucieField;
            }
            set
            {
                this.exekucieField = value;
            }
        }

        public uint Pocet
        {
            get
            {
                return this.pocetField;
            }
            set
            {
                this.pocetField = value;
            }
        }

        public System.DateTime Generovane
        {
            get
            {
                return this.generovaneField;
            }
            set
            {
                this.generovaneField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ResultLustraciaExekucia
    {

        private int idField;

        private string exZnPrefixField;

        private int exZnCisloField;

        private string exZnPostfixField;

        private string exRokPrefixField;

        private int exZnRokField;

        private string exRokPostfixField;

        private ResultLustraciaExekuciaPovinny[] povinniField;

        private ResultLustraciaExekuciaOpravneny[] opravneniField;

        public int ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string ExZnPrefix
        {
            get
            {
                return this.exZnPrefixField;
            }
            set
            {
                this.exZnPrefixField = value;
            }
        }

        public int ExZnCislo
        {
            get
            {
                return this.exZnCisloField;
            }
            set
            {
                this.exZnCisloField = value;
            }
        }

        public string ExZnPostfix
        {
            get
            {
                return this.exZnPostfixField;
            }
            set
            {
                this.exZnPostfixField = value;
            }
        }

        public string ExRokPrefix
        {
            get
            {
                return this.exRokPrefixField;
            }
            set
            {
                this.exRokPrefixField = value;
            }
        }

        public int ExZnRok
        {
            get
            {
                return this.exZnRokField;
            }
            set
            {
                this.exZnRokField = value;
            }
        }

        public string ExRokPostfix
        {
            get
            {
                return this.exRokPostfixField;
            }
            set
            {
                this.exRokPostfixField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Povinny", IsNullable = false)]
        public ResultLustraciaExekuciaPovinny[] Povinni
        {
            get
            {
                return this.povinniField;
            }
            set
            {
                this.povinniField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Opravneny", IsNullable = false)]
        public ResultLustraciaExekuciaOpravneny[] Opravneni
        {
            get
            {
                return this.opravneniField;
            }
            set
            {
                this.opravneniField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ResultLustraciaExekuciaPovinny
    {

        private ResultLustraciaExekuciaPovinnyTyp typField;

        private string menoField;

        private string priezviskoField;

        private System.Nullable<System.DateTime> datumNarodeniaField;

        private string iCOField;

        private string nazovSpolocnostiField;

        private ResultLustraciaExekuciaPovinnyTypAdresy typAdresyField;

        private string ulicaField;

        private string mestoField;

        private string pSCField;

        public ResultLustraciaExekuciaPovinnyTyp Typ
        {
            get
            {
                return this.typField;
            }
            set
            {
                this.typField = value;
            }
        }

        public string Meno
        {
            get
            {
                return this.menoField;
            }
            set
            {
                this.menoField = value;
            }
        }

        public string Priezvisko
        {
            get
            {
                return this.priezviskoField;
            }
            set
            {
                this.priezviskoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
        public System.Nullable<System.DateTime> DatumNarodenia
        {
            get
            {
                return this.datumNarodeniaField;
            }
            set
            {
                this.datumNarodeniaField = value;
            }
        }

        public string ICO
        {
            get
            {
                return this.iCOField;
            }
            set
            {
                this.iCOField = value;
            }
        }

        public string NazovSpolocnosti
        {
            get
            {
                return this.nazovSpolocnostiField;
            }
            set
            {
                this.nazovSpolocnostiField = value;
            }
        }

        public ResultLustraciaExekuciaPovinnyTypAdresy TypAdresy
        {
            get
            {
                return this.typAdresyField;
            }
            set
            {
                this.typAdresyField = value;
            }
        }

        public string Ulica
        {
            get
            {
                return this.ulicaField;
            }
            set
            {
                this.ulicaField = value;
            }
        }

        public string Mesto
        {
            get
            {
                return this.mestoField;
            }
            set
            {
                this.mestoField = value;
            }
        }

        public string PSC
        {
            get
            {
                return this.pSCField;
            }
            set
            {
                this.pSCField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ResultLustraciaExekuciaOpravneny
    {

        private ResultLustraciaExekuciaOpravnenyTyp typField;

        private string menoField;

        private string priezviskoField;

        private System.Nullable<System.DateTime> datumNarodeniaField;

        private string iCOField;

        private string nazovSpolocnostiField;

        private ResultLustraciaExekuciaOpravnenyTypAdresy typAdresyField;

        private string ulicaField;

        private string mestoField;

        private string pSCField;

        public ResultLustraciaExekuciaOpravnenyTyp Typ
        {
            get
            {
                return this.typField;
            }
            set
            {
                this.typField = value;
            }
        }

        public string Meno
        {
            get
            {
                return this.menoField;
            }
            set
            {
                this.menoField = value;
            }
        }

        public string Priezvisko
        {
            get
            {
                return this.priezviskoField;
            }
            set
            {
                this.priezviskoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
        public System.Nullable<System.DateTime> DatumNarodenia
        {
            get
            {
                return this.datumNarodeniaField;
            }
            set
            {
                this.datumNarodeniaField = value;
            }
        }

        public string ICO
        {
            get
            {
                return this.iCOField;
            }
            set
            {
                this.iCOField = value;
            }
        }

        public string NazovSpolocnosti
        {
            get
            {
                return this.nazovSpolocnostiField;
            }
            set
            {
                this.nazovSpolocnostiField = value;
            }
        }

        public ResultLustraciaExekuciaOpravnenyTypAdresy TypAdresy
        {
            get
            {
                return this.typAdresyField;
            }
            set
            {
                this.typAdresyField = value;
            }
        }

        public string Ulica
        {
            get
            {
                return this.ulicaField;
            }
            set
            {
                this.ulicaField = value;
            }
        }

        public string Mesto
        {
            get
            {
                return this.mestoField;
            }
            set
            {
                this.mestoField = value;
            }
        }

        public string PSC
        {
            get
            {
                return this.pSCField;
            }
            set
            {
                this.pSCField = value;
            }
        }
    }
}
