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
    public class Building20 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string landIdField;
        
        private System.Nullable<int> buildingTypeField;
        
        private bool buildingTypeFieldSpecified;
        
        private System.Nullable<int> propertyRegistrationNumberField;
        
        private bool propertyRegistrationNumberFieldSpecified;
        
        private string descriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> BuildingType {
            get {
                return this.buildingTypeField;
            }
            set {
                this.buildingTypeField = value;
                this.RaisePropertyChanged("BuildingType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BuildingTypeSpecified {
            get {
                return this.buildingTypeFieldSpecified;
            }
            set {
                this.buildingTypeFieldSpecified = value;
                this.RaisePropertyChanged("BuildingTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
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
