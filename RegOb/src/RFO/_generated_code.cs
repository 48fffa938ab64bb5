namespace FenmeTec.RFO
{
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TRVE_RVXO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
	public class TRVE_RVXO1 : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		private string dnFieldField;

		private System.Nullable<System.DateTime> duFieldField;

		private System.Nullable<System.DateTime> dvFieldField;

		private int idFieldField;

		private string ifFieldField;

		private string mvFieldField;

		private System.Nullable<bool> neFieldField;

		private System.Nullable<int> paFieldField;

		private bool paFieldSpecifiedField;

		private TROOO rOOFieldField;

		private string smFieldField;

		private string tRRTENAFieldField;

		private string tRRTLNAFieldField;

		private string tRZTRNAFieldField;

		private System.Nullable<int> teFieldField;

		private System.Nullable<int> tlFieldField;

		private int trFieldField;

		private string uCEUCNAFieldField;

		private System.Nullable<int> ucFieldField;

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string dnField
		{
			get
			{
				return this.dnFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.dnFieldField, value) != true))
				{
					this.dnFieldField = value;
					this.RaisePropertyChanged("dnField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> duField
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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> dvField
		{
			get
			{
				return this.dvFieldField;
			}
			set
			{
				if ((this.dvFieldField.Equals(value) != true))
				{
					this.dvFieldField = value;
					this.RaisePropertyChanged("dvField");
				}
			}
		}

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string ifField
		{
			get
			{
				return this.ifFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.ifFieldField, value) != true))
				{
					this.ifFieldField = value;
					this.RaisePropertyChanged("ifField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string mvField
		{
			get
			{
				return this.mvFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.mvFieldField, value) != true))
				{
					this.mvFieldField = value;
					this.RaisePropertyChanged("mvField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<bool> neField
		{
			get
			{
				return this.neFieldField;
			}
			set
			{
				if ((this.neFieldField.Equals(value) != true))
				{
					this.neFieldField = value;
					this.RaisePropertyChanged("neField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<int> paField
		{
			get
			{
				return this.paFieldField;
			}
			set
			{
				if ((this.paFieldField.Equals(value) != true))
				{
					this.paFieldField = value;
					this.RaisePropertyChanged("paField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public bool paFieldSpecified
		{
			get
			{
				return this.paFieldSpecifiedField;
			}
			set
			{
				if ((this.paFieldSpecifiedField.Equals(value) != true))
				{
					this.paFieldSpecifiedField = value;
					this.RaisePropertyChanged("paFieldSpecified");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TROOO rOOField
		{
			get
			{
				return this.rOOFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.rOOFieldField, value) != true))
				{
					this.rOOFieldField = value;
					this.RaisePropertyChanged("rOOField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string smField
		{
			get
			{
				return this.smFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.smFieldField, value) != true))
				{
					this.smFieldField = value;
					this.RaisePropertyChanged("smField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string tRRTENAField
		{
			get
			{
				return this.tRRTENAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.tRRTENAFieldField, value) != true))
				{
					this.tRRTENAFieldField = value;
					this.RaisePropertyChanged("tRRTENAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string tRRTLNAField
		{
			get
			{
				return this.tRRTLNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.tRRTLNAFieldField, value) != true))
				{
					this.tRRTLNAFieldField = value;
					this.RaisePropertyChanged("tRRTLNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string tRZTRNAField
		{
			get
			{
				return this.tRZTRNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.tRZTRNAFieldField, value) != true))
				{
					this.tRZTRNAFieldField = value;
					this.RaisePropertyChanged("tRZTRNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<int> teField
		{
			get
			{
				return this.teFieldField;
			}
			set
			{
				if ((this.teFieldField.Equals(value) != true))
				{
					this.teFieldField = value;
					this.RaisePropertyChanged("teField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<int> tlField
		{
			get
			{
				return this.tlFieldField;
			}
			set
			{
				if ((this.tlFieldField.Equals(value) != true))
				{
					this.tlFieldField = value;
					this.RaisePropertyChanged("tlField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int trField
		{
			get
			{
				return this.trFieldField;
			}
			set
			{
				if ((this.trFieldField.Equals(value) != true))
				{
					this.trFieldField = value;
					this.RaisePropertyChanged("trField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string uCEUCNAField
		{
			get
			{
				return this.uCEUCNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.uCEUCNAFieldField, value) != true))
				{
					this.uCEUCNAFieldField = value;
					this.RaisePropertyChanged("uCEUCNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<int> ucField
		{
			get
			{
				return this.ucFieldField;
			}
			set
			{
				if ((this.ucFieldField.Equals(value) != true))
				{
					this.ucFieldField = value;
					this.RaisePropertyChanged("ucField");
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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TSNR_SNPO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
	public class TSNR_SNPO1 : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		private string coFieldField;

		private string crFieldField;

		private System.Nullable<System.DateTime> dkFieldField;

		private System.Nullable<System.DateTime> dzFieldField;

		private int idFieldField;

		private string pzFieldField;

		private string sNPSNNAFieldField;

		private string sUDSKNAFieldField;

		private string sUDSUNAFieldField;

		private System.Nullable<int> skFieldField;

		private int snFieldField;

		private System.Nullable<int> suFieldField;

		private string voFieldField;

		private string vrFieldField;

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string coField
		{
			get
			{
				return this.coFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.coFieldField, value) != true))
				{
					this.coFieldField = value;
					this.RaisePropertyChanged("coField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string crField
		{
			get
			{
				return this.crFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.crFieldField, value) != true))
				{
					this.crFieldField = value;
					this.RaisePropertyChanged("crField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> dkField
		{
			get
			{
				return this.dkFieldField;
			}
			set
			{
				if ((this.dkFieldField.Equals(value) != true))
				{
					this.dkFieldField = value;
					this.RaisePropertyChanged("dkField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> dzField
		{
			get
			{
				return this.dzFieldField;
			}
			set
			{
				if ((this.dzFieldField.Equals(value) != true))
				{
					this.dzFieldField = value;
					this.RaisePropertyChanged("dzField");
				}
			}
		}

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string pzField
		{
			get
			{
				return this.pzFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.pzFieldField, value) != true))
				{
					this.pzFieldField = value;
					this.RaisePropertyChanged("pzField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string sNPSNNAField
		{
			get
			{
				return this.sNPSNNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.sNPSNNAFieldField, value) != true))
				{
					this.sNPSNNAFieldField = value;
					this.RaisePropertyChanged("sNPSNNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string sUDSKNAField
		{
			get
			{
				return this.sUDSKNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.sUDSKNAFieldField, value) != true))
				{
					this.sUDSKNAFieldField = value;
					this.RaisePropertyChanged("sUDSKNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string sUDSUNAField
		{
			get
			{
				return this.sUDSUNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.sUDSUNAFieldField, value) != true))
				{
					this.sUDSUNAFieldField = value;
					this.RaisePropertyChanged("sUDSUNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<int> skField
		{
			get
			{
				return this.skFieldField;
			}
			set
			{
				if ((this.skFieldField.Equals(value) != true))
				{
					this.skFieldField = value;
					this.RaisePropertyChanged("skField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int snField
		{
			get
			{
				return this.snFieldField;
			}
			set
			{
				if ((this.snFieldField.Equals(value) != true))
				{
					this.snFieldField = value;
					this.RaisePropertyChanged("snField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<int> suField
		{
			get
			{
				return this.suFieldField;
			}
			set
			{
				if ((this.suFieldField.Equals(value) != true))
				{
					this.suFieldField = value;
					this.RaisePropertyChanged("suField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string voField
		{
			get
			{
				return this.voFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.voFieldField, value) != true))
				{
					this.voFieldField = value;
					this.RaisePropertyChanged("voField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string vrField
		{
			get
			{
				return this.vrFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.vrFieldField, value) != true))
				{
					this.vrFieldField = value;
					this.RaisePropertyChanged("vrField");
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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TSPR_SPIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
	public class TSPR_SPIO1 : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		private System.Nullable<System.DateTime> frFieldField;

		private int idFieldField;

		private string sTASTNAFieldField;

		private int stFieldField;

		private System.Nullable<System.DateTime> toFieldField;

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string sTASTNAField
		{
			get
			{
				return this.sTASTNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.sTASTNAFieldField, value) != true))
				{
					this.sTASTNAFieldField = value;
					this.RaisePropertyChanged("sTASTNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int stField
		{
			get
			{
				return this.stFieldField;
			}
			set
			{
				if ((this.stFieldField.Equals(value) != true))
				{
					this.stFieldField = value;
					this.RaisePropertyChanged("stField");
				}
			}
		}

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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TTOS_TOIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
	public class TTOS_TOIO1 : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		private string cdFieldField;

		private string dvFieldField;

		private System.Nullable<System.DateTime> frFieldField;

		private int idFieldField;

		private string tITTINAFieldField;

		private string tTITTNAFieldField;

		private int tiFieldField;

		private System.Nullable<System.DateTime> toFieldField;

		private int ttFieldField;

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string dvField
		{
			get
			{
				return this.dvFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.dvFieldField, value) != true))
				{
					this.dvFieldField = value;
					this.RaisePropertyChanged("dvField");
				}
			}
		}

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string tITTINAField
		{
			get
			{
				return this.tITTINAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.tITTINAFieldField, value) != true))
				{
					this.tITTINAFieldField = value;
					this.RaisePropertyChanged("tITTINAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string tTITTNAField
		{
			get
			{
				return this.tTITTNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.tTITTNAFieldField, value) != true))
				{
					this.tTITTNAFieldField = value;
					this.RaisePropertyChanged("tTITTNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int tiField
		{
			get
			{
				return this.tiFieldField;
			}
			set
			{
				if ((this.tiFieldField.Equals(value) != true))
				{
					this.tiFieldField = value;
					this.RaisePropertyChanged("tiField");
				}
			}
		}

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public int ttField
		{
			get
			{
				return this.ttFieldField;
			}
			set
			{
				if ((this.ttFieldField.Equals(value) != true))
				{
					this.ttFieldField = value;
					this.RaisePropertyChanged("ttField");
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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TUSOO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
	public class TUSOO1 : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		private string crFieldField;

		private System.Nullable<System.DateTime> dpFieldField;

		private System.Nullable<System.DateTime> dvFieldField;

		private string poFieldField;

		private System.Nullable<bool> udFieldField;

		private string voFieldField;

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string crField
		{
			get
			{
				return this.crFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.crFieldField, value) != true))
				{
					this.crFieldField = value;
					this.RaisePropertyChanged("crField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> dpField
		{
			get
			{
				return this.dpFieldField;
			}
			set
			{
				if ((this.dpFieldField.Equals(value) != true))
				{
					this.dpFieldField = value;
					this.RaisePropertyChanged("dpField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> dvField
		{
			get
			{
				return this.dvFieldField;
			}
			set
			{
				if ((this.dvFieldField.Equals(value) != true))
				{
					this.dvFieldField = value;
					this.RaisePropertyChanged("dvField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string poField
		{
			get
			{
				return this.poFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.poFieldField, value) != true))
				{
					this.poFieldField = value;
					this.RaisePropertyChanged("poField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<bool> udField
		{
			get
			{
				return this.udFieldField;
			}
			set
			{
				if ((this.udFieldField.Equals(value) != true))
				{
					this.udFieldField = value;
					this.RaisePropertyChanged("udField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string voField
		{
			get
			{
				return this.voFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.voFieldField, value) != true))
				{
					this.voFieldField = value;
					this.RaisePropertyChanged("voField");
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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TZPO_ZPIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
	public class TZPO_ZPIO : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		private string coFieldField;

		private string crFieldField;

		private System.Nullable<System.DateTime> dkFieldField;

		private System.Nullable<System.DateTime> dzFieldField;

		private int idFieldField;

		private string poFieldField;

		private string sUDSKNAFieldField;

		private string sUDSUNAFieldField;

		private System.Nullable<int> skFieldField;

		private System.Nullable<int> suFieldField;

		private string voFieldField;

		private string vrFieldField;

		private TZPZO1[] zPZListFieldField;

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string coField
		{
			get
			{
				return this.coFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.coFieldField, value) != true))
				{
					this.coFieldField = value;
					this.RaisePropertyChanged("coField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string crField
		{
			get
			{
				return this.crFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.crFieldField, value) != true))
				{
					this.crFieldField = value;
					this.RaisePropertyChanged("crField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> dkField
		{
			get
			{
				return this.dkFieldField;
			}
			set
			{
				if ((this.dkFieldField.Equals(value) != true))
				{
					this.dkFieldField = value;
					this.RaisePropertyChanged("dkField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<System.DateTime> dzField
		{
			get
			{
				return this.dzFieldField;
			}
			set
			{
				if ((this.dzFieldField.Equals(value) != true))
				{
					this.dzFieldField = value;
					this.RaisePropertyChanged("dzField");
				}
			}
		}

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

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string poField
		{
			get
			{
				return this.poFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.poFieldField, value) != true))
				{
					this.poFieldField = value;
					this.RaisePropertyChanged("poField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string sUDSKNAField
		{
			get
			{
				return this.sUDSKNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.sUDSKNAFieldField, value) != true))
				{
					this.sUDSKNAFieldField = value;
					this.RaisePropertyChanged("sUDSKNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string sUDSUNAField
		{
			get
			{
				return this.sUDSUNAFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.sUDSUNAFieldField, value) != true))
				{
					this.sUDSUNAFieldField = value;
					this.RaisePropertyChanged("sUDSUNAField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<int> skField
		{
			get
			{
				return this.skFieldField;
			}
			set
			{
				if ((this.skFieldField.Equals(value) != true))
				{
					this.skFieldField = value;
					this.RaisePropertyChanged("skField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public System.Nullable<int> suField
		{
			get
			{
				return this.suFieldField;
			}
			set
			{
				if ((this.suFieldField.Equals(value) != true))
				{
					this.suFieldField = value;
					this.RaisePropertyChanged("suField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string voField
		{
			get
			{
				return this.voFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.voFieldField, value) != true))
				{
					this.voFieldField = value;
					this.RaisePropertyChanged("voField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public string vrField
		{
			get
			{
				return this.vrFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.vrFieldField, value) != true))
				{
					this.vrFieldField = value;
					this.RaisePropertyChanged("vrField");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
		public TZPZO1[] zPZListField
		{
			get
			{
				return this.zPZListFieldField;
			}
			set
			{
				if ((object.ReferenceEquals(this.zPZListFieldField, value) != true))
				{
					this.zPZListFieldField = value;
					this.RaisePropertyChanged("zPZListField");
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
