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
    public class Property20 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Land20[] landsField;
        
        private FlatNonflat20[] flatNonflatsField;
        
        private Building20[] buildingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Land")]
        public Land20[] Lands {
            get {
                return this.landsField;
            }
            set {
                this.landsField = value;
                this.RaisePropertyChanged("Lands");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FlatNonflat")]
        public FlatNonflat20[] FlatNonflats {
            get {
                return this.flatNonflatsField;
            }
            set {
                this.flatNonflatsField = value;
                this.RaisePropertyChanged("FlatNonflats");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Building")]
        public Building20[] Buildings {
            get {
                return this.buildingsField;
            }
            set {
                this.buildingsField = value;
                this.RaisePropertyChanged("Buildings");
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
