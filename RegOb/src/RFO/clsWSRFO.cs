using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Net.Security;

namespace FenmeTec.RFO
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "TPOVO", Namespace = "http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
	public class TPOVO2 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		[NonSerialized]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		private System.DateTime acFieldField;

		private TDCD_DCIO1[] dCDListFieldField;

		private int koFieldField;

		private TMOSO2[] mOSListFieldField;

		private string nuFieldField;

		private TOEX_OEIO2[] oEXListFieldField;

		private TPOB_PHRO2[] pOBListFieldField;

		private TPRIO2[] pRIListFieldField;

		private TPZM_PZRO[] pZMListFieldField;

		private TRPRO2[] rPRListFieldField;

		private TRVE_RVXO1[] rVEListFieldField;

		private TSNR_SNPO1[] sNRListFieldField;

		private TSPR_SPIO1[] sPRListFieldField;

		private TTOS_TOIO1[] tOSListFieldField;

		private TUSOO1[] uSOListFieldField;

		private TZPO_ZPIO[] zPOListFieldField;

		private TZUNO[] zUNListFieldField;

		[System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.DateTime acField
		{
			get
			{
				return this.acFieldField;
			}
			set
			{
				if ((this.acFieldField.Equals(value) != true))
				{
					this.acFieldField = value;
					this.RaisePropertyChanged("acField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TDCD_DCIO1[] dCDListField
		{
			get
			{
				return this.dCDListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.dCDListFieldField, value) != true))
				{
					this.dCDListFieldField = value;
					this.RaisePropertyChanged("dCDListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int koField
		{
			get
			{
				return this.koFieldField;
			}
			set
			{
				if ((this.koFieldField.Equals(value) != true))
				{
					this.koFieldField = value;
					this.RaisePropertyChanged("koField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TMOSO2[] mOSListField
		{
			get
			{
				return this.mOSListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.mOSListFieldField, value) != true))
				{
					this.mOSListFieldField = value;
					this.RaisePropertyChanged("mOSListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string nuField
		{
			get
			{
				return this.nuFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.nuFieldField, value) != true))
				{
					this.nuFieldField = value;
					this.RaisePropertyChanged("nuField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TOEX_OEIO2[] oEXListField
		{
			get
			{
				return this.oEXListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.oEXListFieldField, value) != true))
				{
					this.oEXListFieldField = value;
					this.RaisePropertyChanged("oEXListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TPOB_PHRO2[] pOBListField
		{
			get
			{
				return this.pOBListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.pOBListFieldField, value) != true))
				{
					this.pOBListFieldField = value;
					this.RaisePropertyChanged("pOBListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TPRIO2[] pRIListField
		{
			get
			{
				return this.pRIListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.pRIListFieldField, value) != true))
				{
					this.pRIListFieldField = value;
					this.RaisePropertyChanged("pRIListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TPZM_PZRO[] pZMListField
		{
			get
			{
				return this.pZMListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.pZMListFieldField, value) != true))
				{
					this.pZMListFieldField = value;
					this.RaisePropertyChanged("pZMListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TRPRO2[] rPRListField
		{
			get
			{
				return this.rPRListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.rPRListFieldField, value) != true))
				{
					this.rPRListFieldField = value;
					this.RaisePropertyChanged("rPRListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TRVE_RVXO1[] rVEListField
		{
			get
			{
				return this.rVEListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.rVEListFieldField, value) != true))
				{
					this.rVEListFieldField = value;
					this.RaisePropertyChanged("rVEListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TSNR_SNPO1[] sNRListField
		{
			get
			{
				return this.sNRListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.sNRListFieldField, value) != true))
				{
					this.sNRListFieldField = value;
					this.RaisePropertyChanged("sNRListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TSPR_SPIO1[] sPRListField
		{
			get
			{
				return this.sPRListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.sPRListFieldField, value) != true))
				{
					this.sPRListFieldField = value;
					this.RaisePropertyChanged("sPRListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TTOS_TOIO1[] tOSListField
		{
			get
			{
				return this.tOSListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.tOSListFieldField, value) != true))
				{
					this.tOSListFieldField = value;
					this.RaisePropertyChanged("tOSListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TUSOO1[] uSOListField
		{
			get
			{
				return this.uSOListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.uSOListFieldField, value) != true))
				{
					this.uSOListFieldField = value;
					this.RaisePropertyChanged("uSOListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TZPO_ZPIO[] zPOListField
		{
			get
			{
				return this.zPOListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.zPOListFieldField, value) != true))
				{
					this.zPOListFieldField = value;
					this.RaisePropertyChanged("zPOListField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TZUNO[] zUNListField
		{
			get
			{
				return this.zUNListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.zUNListFieldField, value) != true))
				{
					this.zUNListFieldField = value;
					this.RaisePropertyChanged("zUNListField");
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name = "TDCD_DCIO", Namespace = "http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public class TDCD_DCIO1 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		[NonSerialized]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		private string cdFieldField;

		private string dDCDDNAFieldField;

		private int ddFieldField;

		private System.Nullable<bool> duFieldField;

		private int idFieldField;

		[System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string cdField
		{
			get
			{
				return this.cdFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.cdFieldField, value) != true))
				{
					this.cdFieldField = value;
					this.RaisePropertyChanged("cdField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string dDCDDNAField
		{
			get
			{
				return this.dDCDDNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.dDCDDNAFieldField, value) != true))
				{
					this.dDCDDNAFieldField = value;
					this.RaisePropertyChanged("dDCDDNAField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int ddField
		{
			get
			{
				return this.ddFieldField;
			}
			set
			{
				if ((this.ddFieldField.Equals(value) != true))
				{
					this.ddFieldField = value;
					this.RaisePropertyChanged("ddField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<bool> duField
		{
			get
			{
				return this.duFieldField;
			}
			set
			{
				if ((this.duFieldField.Equals(value) != true))
				{
					this.duFieldField = value;
					this.RaisePropertyChanged("duField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int idField
		{
			get
			{
				return this.idFieldField;
			}
			set
			{
				if ((this.idFieldField.Equals(value) != true))
				{
					this.idFieldField = value;
					this.RaisePropertyChanged("idField");
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name = "TMOSO", Namespace = "http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public class TMOSO2 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		[NonSerialized]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		private System.Nullable<System.DateTime> frFieldField;

		private int idFieldField;

		private string meFieldField;

		private int poFieldField;

		private System.Nullable<System.DateTime> toFieldField;

		private string uIDFieldField;

		[System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> frField
		{
			get
			{
				return this.frFieldField;
			}
			set
			{
				if ((this.frFieldField.Equals(value) != true))
				{
					this.frFieldField = value;
					this.RaisePropertyChanged("frField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int idField
		{
			get
			{
				return this.idFieldField;
			}
			set
			{
				if ((this.idFieldField.Equals(value) != true))
				{
					this.idFieldField = value;
					this.RaisePropertyChanged("idField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string meField
		{
			get
			{
				return this.meFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.meFieldField, value) != true))
				{
					this.meFieldField = value;
					this.RaisePropertyChanged("meField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int poField
		{
			get
			{
				return this.poFieldField;
			}
			set
			{
				if ((this.poFieldField.Equals(value) != true))
				{
					this.poFieldField = value;
					this.RaisePropertyChanged("poField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> toField
		{
			get
			{
				return this.toFieldField;
			}
			set
			{
				if ((this.toFieldField.Equals(value) != true))
				{
					this.toFieldField = value;
					this.RaisePropertyChanged("toField");
				}
			}
		}

		/// <remarks/>
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string uIDField
		{
			get
			{
				return this.uIDFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.uIDFieldField, value) != true))
				{
					this.uIDFieldField = value;
					this.RaisePropertyChanged("uIDField");
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
