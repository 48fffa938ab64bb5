using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace FenmeTec.UrPlusService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.urplus.sk")]
    public class Person20 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<int> coownerIdField;
        
        private bool coownerIdFieldSpecified;
        
        private System.Nullable<long> numeratorPartialField;
        
        private bool numeratorPartialFieldSpecified;
        
        private System.Nullable<long> denominatorPartialField;
        
        private bool denominatorPartialFieldSpecified;
        
        private System.Nullable<System.DateTime> birthDateField;
        
        private bool birthDateFieldSpecified;
        
        private System.Nullable<System.DateTime> birthDateCoownerField;
        
        private bool birthDateCoownerFieldSpecified;
        
        private string nameAddressField;
        
        private System.Nullable<int> ownershipTypeField;
        
        private bool ownershipTypeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> CoownerId {
            get {
                return this.coownerIdField;
            }
            set {
                this.coownerIdField = value;
                this.RaisePropertyChanged("CoownerId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoownerIdSpecified {
            get {
                return this.coownerIdFieldSpecified;
            }
            set {
                this.coownerIdFieldSpecified = value;
                this.RaisePropertyChanged("CoownerIdSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<long> NumeratorPartial {
            get {
                return this.numeratorPartialField;
            }
            set {
                this.numeratorPartialField = value;
                this.RaisePropertyChanged("NumeratorPartial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumeratorPartialSpecified {
            get {
                return this.numeratorPartialFieldSpecified;
            }
            set {
                this.numeratorPartialFieldSpecified = value;
                this.RaisePropertyChanged("NumeratorPartialSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<long> DenominatorPartial {
            get {
                return this.denominatorPartialField;
            }
            set {
                this.denominatorPartialField = value;
                this.RaisePropertyChanged("DenominatorPartial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DenominatorPartialSpecified {
            get {
                return this.denominatorPartialFieldSpecified;
            }
            set {
                this.denominatorPartialFieldSpecified = value;
                this.RaisePropertyChanged("DenominatorPartialSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
                this.RaisePropertyChanged("BirthDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthDateSpecified {
            get {
                return this.birthDateFieldSpecified;
            }
            set {
                this.birthDateFieldSpecified = value;
                this.RaisePropertyChanged("BirthDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> BirthDateCoowner {
            get {
                return this.birthDateCoownerField;
            }
            set {
                this.birthDateCoownerField = value;
                this.RaisePropertyChanged("BirthDateCoowner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthDateCoownerSpecified {
            get {
                return this.birthDateCoownerFieldSpecified;
            }
            set {
                this.birthDateCoownerFieldSpecified = value;
                this.RaisePropertyChanged("BirthDateCoownerSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string NameAddress {
            get {
                return this.nameAddressField;
            }
            set {
                this.nameAddressField = value;
                this.RaisePropertyChanged("NameAddress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> OwnershipType {
            get {
                return this.ownershipTypeField;
            }
            set {
                this.ownershipTypeField = value;
                this.RaisePropertyChanged("OwnershipType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OwnershipTypeSpecified {
            get {
                return this.ownershipTypeFieldSpecified;
            }
            set {
                this.ownershipTypeFieldSpecified = value;
                this.RaisePropertyChanged("OwnershipTypeSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
