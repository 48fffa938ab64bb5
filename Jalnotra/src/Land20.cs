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
    public class Land20 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string registryTypeField;
        
        private System.Nullable<int> areaField;
        
        private bool areaFieldSpecified;
        
        private System.Nullable<int> landTypeField;
        
        private bool landTypeFieldSpecified;
        
        private System.Nullable<int> locationField;
        
        private bool locationFieldSpecified;
        
        private string landIdField;
        
        private System.Nullable<int> landUseField;
        
        private bool landUseFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RegistryType {
            get {
                return this.registryTypeField;
            }
            set {
                this.registryTypeField = value;
                this.RaisePropertyChanged("RegistryType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
                this.RaisePropertyChanged("Area");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AreaSpecified {
            get {
                return this.areaFieldSpecified;
            }
            set {
                this.areaFieldSpecified = value;
                this.RaisePropertyChanged("AreaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> LandType {
            get {
                return this.landTypeField;
            }
            set {
                this.landTypeField = value;
                this.RaisePropertyChanged("LandType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LandTypeSpecified {
            get {
                return this.landTypeFieldSpecified;
            }
            set {
                this.landTypeFieldSpecified = value;
                this.RaisePropertyChanged("LandTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationSpecified {
            get {
                return this.locationFieldSpecified;
            }
            set {
                this.locationFieldSpecified = value;
                this.RaisePropertyChanged("LocationSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LandId {
            get {
                return this.landIdField;
            }
            set {
                this.landIdField = value;
                this.RaisePropertyChanged("LandId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> LandUse {
            get {
                return this.landUseField;
            }
            set {
                this.landUseField = value;
                this.RaisePropertyChanged("LandUse");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LandUseSpecified {
            get {
                return this.landUseFieldSpecified;
            }
            set {
                this.landUseFieldSpecified = value;
                this.RaisePropertyChanged("LandUseSpecified");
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
