using System.Xml.Serialization;

namespace Galrano.Cre.Lustracie.Response2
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

        private int pocetField;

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

        public int Pocet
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

        private string sudField;

        private System.DateTime datumPovereniaField;

        private byte typPovereniaField;

        private string sudZnField;

        private string exZnPrefixField;

        private int exZnCisloField;

        private string exZnPostfixField;

        private string exRokPrefixField;

        private int exZnRokField;

        private string exRokPostfixField;

        private string popisNarokuField;

        private decimal vyskaPlneniaField;

        private string menaField;

        private decimal istinaField;

        private decimal istina2Field;

        private string mena_IstinaField;

        private decimal urokField;

        private decimal urok2Field;

        private string mena_UrokField;

        private decimal urokZOmeskaniaField;

        private decimal urokZOmeskania2Field;

        private string mena_UrokZOmeskaniaField;

        private decimal poplatokZOmeskaniaField;

        private decimal poplatokZOmeskania2Field;

        private string mena_PoplatokZOmeskaniaField;

        private decimal zmluvnaPokutaField;

        private decimal zmluvnaPokuta2Field;

        private string mena_ZmluvnaPokutaField;

        private decimal nakladyField;

        private decimal naklady2Field;

        private string mena_NakladyField;

        private decimal trovyKonaniaField;

        private decimal trovyKonania2Field;

        private string mena_TrovyKonaniaField;

        private decimal trovyOpravnenyField;

        private decimal trovyOpravneny2Field;

        private string mena_TrovyOpravnenyField;

        private decimal trovyExekutorField;

        private decimal trovyExekutor2Field;

        private string mena_TrovyExekutorField;

        private ResultLustraciaExekuciaOpravneny[] opravneniField;

        private ResultLustraciaExekuciaPovinny[] povinniField;

        private string exekutorField;

        private int exekutorUIDField;

        private string exekutorUlicaField;

        private string exekutorPscField;

        private string exekutorObecField;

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

        public string Sud
        {
            get
            {
                return this.sudField;
            }
            set
            {
                this.sudField = value;
            }
        }

        public System.DateTime DatumPoverenia
        {
            get
            {
                return this.datumPovereniaField;
            }
            set
            {
                this.datumPovereniaField = value;
            }
        }

        public byte TypPoverenia
        {
            get
            {
                return this.typPovereniaField;
            }
            set
            {
                this.typPovereniaField = value;
            }
        }

        public string SudZn
        {
            get
            {
                return this.sudZnField;
            }
            set
            {
                this.sudZnField = value;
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

        public string PopisNaroku
        {
            get
            {
                return this.popisNarokuField;
            }
            set
            {
                this.popisNarokuField = value;
            }
        }

        public decimal VyskaPlnenia
        {
            get
            {
                return this.vyskaPlneniaField;
            }
            set
            {
                this.vyskaPlneniaField = value;
            }
        }

        public string Mena
        {
            get
            {
                return this.menaField;
            }
            set
            {
                this.menaField = value;
            }
        }

        public decimal Istina
        {
            get
            {
                return this.istinaField;
            }
            set
            {
                this.istinaField = value;
            }
        }

        public decimal Istina2
        {
            get
            {
                return this.istina2Field;
            }
            set
            {
                this.istina2Field = value;
            }
        }

        public string Mena_Istina
        {
            get
            {
                return this.mena_IstinaField;
            }
            set
            {
                this.mena_IstinaField = value;
            }
        }

        public decimal Urok
        {
            get
            {
                return this.urokField;
            }
            set
            {
                this.urokField = value;
            }
        }

        public decimal Urok2
        {
            get
            {
                return this.urok2Field;
            }
            set
            {
                this.urok2Field = value;
            }
        }

        public string Mena_Urok
        {
            get
            {
                return this.mena_UrokField;
            }
            set
            {
                this.mena_UrokField = value;
            }
        }

        public decimal UrokZOmeskania
        {
            get
            {
                return this.urokZOmeskaniaField;
            }
            set
            {
                this.urokZOmeskaniaField = value;
            }
        }

        public decimal UrokZOmeskania2
        {
            get
            {
                return this.urokZOmeskania2Field;
            }
            set
            {
                this.urokZOmeskania2Field = value;
            }
        }

        public string Mena_UrokZOmeskania
        {
            get
            {
                return this.mena_UrokZOmeskaniaField;
            }
            set
            {
                this.mena_UrokZOmeskaniaField = value;
            }
        }

        public decimal PoplatokZOmeskania
        {
            get
            {
                return this.poplatokZOmeskaniaField;
            }
            set
            {
                this.poplatokZOmeskaniaField = value;
            }
        }

        public decimal PoplatokZOmeskania2
        {
            get
            {
                return this.poplatokZOmeskania2Field;
            }
            set
            {
                this.poplatokZOmeskania2Field = value;
            }
        }

        public string Mena_PoplatokZOmeskania
        {
            get
            {
                return this.mena_PoplatokZOmeskaniaField;
            }
            set
            {
                this.mena_PoplatokZOmeskaniaField = value;
            }
        }

        public decimal ZmluvnaPokuta
        {
            get
            {
                return this.zmluvnaPokutaField;
            }
            set
            {
                this.zmluvnaPokutaField = value;
            }
        }

        public decimal ZmluvnaPokuta2
        {
            get
            {
                return this.zmluvnaPokuta2Field;
            }
            set
            {
                this.zmluvnaPokuta2Field = value;
            }
        }

        public string Mena_ZmluvnaPokuta
        {
            get
            {
                return this.mena_ZmluvnaPokutaField;
            }
            set
            {
                this.mena_ZmluvnaPokutaField = value;
            }
        }

        public decimal Naklady
        {
            get
            {
                return this.nakladyField;
            }
            set
            {
                this.nakladyField = value;
            }
        }

        public decimal Naklady2
        {
            get
            {
                return this.naklady2Field;
            }
            set
            {
                this.naklady2Field = value;
            }
        }

        public string Mena_Naklady
        {
            get
            {
                return this.mena_NakladyField;
            }
            set
            {
                this.mena_NakladyField = value;
            }
        }

        public decimal TrovyKonania
        {
            get
            {
                return this.trovyKonaniaField;
            }
            set
            {
                this.trovyKonaniaField = value;
            }
        }

        public decimal TrovyKonania2
        {
            get
            {
                return this.trovyKonania2Field;
            }
            set
            {
                this.trovyKonania2Field = value;
            }
        }

        public string Mena_TrovyKonania
        {
            get
            {
                return this.mena_TrovyKonaniaField;
            }
            set
            {
                this.mena_TrovyKonaniaField = value;
            }
        }

        public decimal TrovyOpravneny
        {
            get
            {
                return this.trovyOpravnenyField;
            }
            set
            {
                this.trovyOpravnenyField = value;
            }
        }

        public decimal TrovyOpravneny2
        {
            get
            {
                return this.trovyOpravneny2Field;
            }
            set
            {
                this.trovyOpravneny2Field = value;
            }
        }

        public string Mena_TrovyOpravneny
        {
            get
            {
                return this.mena_TrovyOpravnenyField;
            }
            set
            {
                this.mena_TrovyOpravnenyField = value;
            }
        }

        public decimal TrovyExekutor
        {
            get
            {
                return this.trovyExekutorField;
            }
            set
            {
                this.trovyExekutorField = value;
            }
        }

        public decimal TrovyExekutor2
        {
            get
            {
                return this.trovyExekutor2Field;
            }
            set
            {
                this.trovyExekutor2Field = value;
            }
        }

        public string Mena_TrovyExekutor
        {
            get
            {
                return this.mena_TrovyExekutorField;
            }
            set
            {
                this.mena_TrovyExekutorField = value;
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

        public string exekutor
        {
            get
            {
                return this.exekutorField;
            }
            set
            {
                this.exekutorField = value;
            }
        }

        public int exekutorUID
        {
            get
            {
                return this.exekutorUIDField;
            }
            set
            {
                this.exekutorUIDField = value;
            }
        }

        public string exekutorUlica
        {
            get
            {
                return this.exekutorUlicaField;
            }
            set
            {
                this.exekutorUlicaField = value;
            }
        }

        public string exekutorPsc
        {
            get
            {
                return this.exekutorPscField;
            }
            set
            {
                this.exekutorPscField = value;
            }
        }

        public string exekutorObec
        {
            get
            {
                return this.exekutorObecField;
            }
            set
            {
                this.exekutorObecField = value;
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

        private string rodneCisloField;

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

        public string RodneCislo
        {
            get
            {
                return this.rodneCisloField;
            }
            set
            {
                this.rodneCisloField = value;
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

        private string rodneCisloField;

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

        public string RodneCislo
        {
            get
            {
                return this.rodneCisloField;
            }
            set
            {
                this.rodneCisloField = value;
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
}
