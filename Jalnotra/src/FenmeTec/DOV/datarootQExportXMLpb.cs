namespace FenmeTec.DOV
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class datarootQExportXMLpb
    {

        private string číslopublikácieField;

        private string iČOField;

        private string dátumField;

        private string datumopisuField;

        private string názovspoločnostiField;

        private string ulicaField;

        private string pSČField;

        private string mestoField;

        private string súdField;

        private string plnéznenieField;

        private string stavField;

        private string zdrojField;

        private string datumexportField;

        [System.Xml.Serialization.XmlElementAttribute("Číslo publikácie", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Číslopublikácie
        {
            get
            {
                return this.číslopublikácieField;
            }
            set
            {
                this.číslopublikácieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IČO
        {
            get
            {
                return this.iČOField;
            }
            set
            {
                this.iČOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Dátum
        {
            get
            {
                return this.dátumField;
            }
            set
            {
                this.dátumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Datumopisu
        {
            get
            {
                return this.datumopisuField;
            }
            set
            {
                this.datumopisuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Názov spoločnosti", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Názovspoločnosti
        {
            get
            {
                return this.názovspoločnostiField;
            }
            set
            {
                this.názovspoločnostiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PSČ
        {
            get
            {
                return this.pSČField;
            }
            set
            {
                this.pSČField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Súd
        {
            get
            {
                return this.súdField;
            }
            set
            {
                this.súdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Plné znenie", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Plnéznenie
        {
            get
            {
                return this.plnéznenieField;
            }
            set
            {
                this.plnéznenieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Stav
        {
            get
            {
                return this.stavField;
            }
            set
            {
                this.stavField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string zdroj
        {
            get
            {
                return this.zdrojField;
            }
            set
            {
                this.zdrojField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string datumexport
        {
            get
            {
                return this.datumexportField;
            }
            set
            {
                this.datumexportField = value;
            }
        }
    }


}
