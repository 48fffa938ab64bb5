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
    public class FlatNonflat20 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<int> coownerIdField;
        
        private bool coownerIdFieldSpecified;
        
        private System.Nullable<int> spaceTypeField;
        
        private bool spaceTypeFieldSpecified;
        
        private System.Nullable<decimal> floorField;
        
        private bool floorFieldSpecified;
        
        private System.Nullable<int> flatNumberField;
        
        private bool flatNumberFieldSpecified;
        
        private string gateField;
        
        private string nonflatNumberField;
        
        private System.Nullable<int> propertyRegistrationNumberField;
        
        private bool propertyRegistrationNumberFieldSpecified;
        
        private System.Nullable<long> numeratorCommonAreaField;
        
        private bool numeratorCommonAreaFieldSpecified;
        
        private System.Nullable<long> denominatorCommonAreaField;
        
        private bool denominatorCommonAreaFieldSpecified;
        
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
        public System.Nullable<int> SpaceType {
            get {
                return this.spaceTypeField;
            }
            set {
                this.spaceTypeField = value;
                this.RaisePropertyChanged("SpaceType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpaceTypeSpecified {
            get {
                return this.spaceTypeFieldSpecified;
            }
            set {
                this.spaceTypeFieldSpecified = value;
                this.RaisePropertyChanged("SpaceTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<decimal> Floor {
            get {
                return this.floorField;
            }
            set {
                this.floorField = value;
                this.RaisePropertyChanged("Floor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FloorSpecified {
            get {
                return this.floorFieldSpecified;
            }
            set {
                this.floorFieldSpecified = value;
                this.RaisePropertyChanged("FloorSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> FlatNumber {
            get {
                return this.flatNumberField;
            }
            set {
                this.flatNumberField = value;
                this.RaisePropertyChanged("FlatNumber");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlatNumberSpecified {
            get {
                return this.flatNumberFieldSpecified;
            }
            set {
                this.flatNumberFieldSpecified = value;
                this.RaisePropertyChanged("FlatNumberSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Gate {
            get {
                return this.gateField;
            }
            set {
                this.gateField = value;
                this.RaisePropertyChanged("Gate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string NonflatNumber {
            get {
                return this.nonflatNumberField;
            }
            set {
                this.nonflatNumberField = value;
                this.RaisePropertyChanged("NonflatNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> PropertyRegistrationNumber {
            get {
                return this.propertyRegistrationNumberField;
            }
            set {
                this.propertyRegistrationNumberField = value;
                this.RaisePropertyChanged("PropertyRegistrationNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertyRegistrationNumberSpecified {
            get {
                return this.propertyRegistrationNumberFieldSpecified;
            }
            set {
                this.propertyRegistrationNumberFieldSpecified = value;
                this.RaisePropertyChanged("PropertyRegistrationNumberSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<long> NumeratorCommonArea {
            get {
                return this.numeratorCommonAreaField;
            }
            set {
                this.numeratorCommonAreaField = value;
                this.RaisePropertyChanged("NumeratorCommonArea");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumeratorCommonAreaSpecified {
            get {
                return this.numeratorCommonAreaFieldSpecified;
            }
            set {
                this.numeratorCommonAreaFieldSpecified = value;
                this.RaisePropertyChanged("NumeratorCommonAreaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<long> DenominatorCommonArea {
            get {
                return this.denominatorCommonAreaField;
            }
            set {
                this.denominatorCommonAreaField = value;
                this.RaisePropertyChanged("DenominatorCommonArea");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DenominatorCommonAreaSpecified {
            get {
                return this.denominatorCommonAreaFieldSpecified;
            }
            set {
                this.denominatorCommonAreaFieldSpecified = value;
                this.RaisePropertyChanged("DenominatorCommonAreaSpecified");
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
