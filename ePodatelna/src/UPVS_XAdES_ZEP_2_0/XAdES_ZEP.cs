namespace UPVS_XAdES_ZEP_2_0
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ditec.sk/ep/signature_formats/xades_zep/v2.0")]
    [System.Xml.Serialization.XmlRootAttribute("ProductInfos", Namespace="http://www.ditec.sk/ep/signature_formats/xades_zep/v2.0", IsNullable=false)]
    public class ProductInfosType
    {
        private ProductInfoType[] productInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute("ProductInfo")]
        public ProductInfoType[] ProductInfo
        {
            get
            {
                return this.productInfoField;
            }
            set
            {
                this.productInfoField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ditec.sk/ep/signature_formats/xades_zep/v2.0")]
    [System.Xml.Serialization.XmlRootAttribute("ProductInfo", Namespace="http://www.ditec.sk/ep/signature_formats/xades_zep/v2.0", IsNullable=false)]
    public class ProductInfoType
    {
        private string productNameField;
        
        private string productVersionField;
        
        public string ProductName
        {
            get
            {
                return this.productNameField;
            }
            set
            {
                this.productNameField = value;
            }
        }
        
        public string ProductVersion
        {
            get
            {
                return this.productVersionField;
            }
            set
            {
                this.productVersionField = value;
            }
        }
    }
}
