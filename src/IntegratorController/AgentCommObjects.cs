/*
 * Defines two protobuf-net message contracts, presumably exchanged between the controller and its
 * agents: AgentCommunicationSettings, where every field is optional, and AgentInstallerResponse,
 * which pairs required installer fields with one optional version. Each optional field follows one
 * pattern. A backing field whose null value means "absent" is exposed through a property, a
 * Specified flag, and the ShouldSerialize and Reset hooks that serializers look up by name. Both
 * classes keep unrecognised wire fields in an extension object, so a message read and then written
 * again keeps data from newer senders.
 */
using System;
using ProtoBuf;

namespace IntegratorController
{
	/// <summary>
	/// Every member is optional, so an empty instance is valid and serializes to zero bytes. The
	/// ProtoMember numbers 1 to 12 are the wire identity: renaming a property is harmless, but
	/// renumbering or reusing a number breaks messages exchanged with existing peers.
	/// </summary>
	[Serializable, ProtoContract(Name= "AgentCommunicationSettings")]
	public class AgentCommunicationSettings : IExtensible
	{
  		private string _serverAddress;
		/// <summary>
		/// DataFormat.Default for a string writes a length-prefixed UTF-8 field.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"serverAddress", DataFormat = ProtoBuf.DataFormat.Default)]
		public string serverAddress
		{
			get { return _serverAddress; }
			set { _serverAddress = value; }
		}
  		/// <summary>
  		/// Presence is derived from the backing field rather than stored separately. The Specified
  		/// flag is therefore true exactly when serverAddress is non-null, and it cannot drift out
  		/// of step with the value. XmlIgnore and Browsable(false) keep the flag out of XML output
  		/// and property grids.
  		/// </summary>
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool serverAddressSpecified
  		{
  			get { return _serverAddress != null; }
  			// The assignment runs only when the requested state differs from the current one. For
  			// example, Specified = false on "host" sets the field to null. Specified = true on a
  			// null field reassigns null, so it leaves the value unchanged.
  			set { if (value == (_serverAddress == null)) _serverAddress = value ? this.serverAddress : (string)null; }
		}
		/// <summary>
		/// Serializers call this by naming convention, so a null serverAddress is omitted from the
		/// output instead of being written as an empty field.
		/// </summary>
		private bool ShouldSerializeserverAddress() { return serverAddressSpecified; }
		/// <summary>
		/// Component-model tooling calls this when a value is reset, and it clears the field
		/// through the Specified setter.
		/// </summary>
		private void ResetserverAddress() { serverAddressSpecified = false; }
	    
  		private string _serverUser;
		[ProtoMember(2, IsRequired = false, Name=@"serverUser", DataFormat = ProtoBuf.DataFormat.Default)]
		public string serverUser
		{
			get { return _serverUser; }
			set { _serverUser = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool serverUserSpecified
  		{
  			get { return _serverUser != null; }
  			set { if (value == (_serverUser == null)) _serverUser = value ? this.serverUser : (string)null; }
		}
		private bool ShouldSerializeserverUser() { return serverUserSpecified; }
		private void ResetserverUser() { serverUserSpecified = false; }
	    
  		private string _serverPassword;
		[ProtoMember(3, IsRequired = false, Name=@"serverPassword", DataFormat = ProtoBuf.DataFormat.Default)]
		public string serverPassword
		{
			get { return _serverPassword; }
			set { _serverPassword = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool serverPasswordSpecified
  		{
  			get { return _serverPassword != null; }
  			set { if (value == (_serverPassword == null)) _serverPassword = value ? this.serverPassword : (string)null; }
		}
		private bool ShouldSerializeserverPassword() { return serverPasswordSpecified; }
		private void ResetserverPassword() { serverPasswordSpecified = false; }
	    
  		private string _proxyAddress;
		[ProtoMember(4, IsRequired = false, Name=@"proxyAddress", DataFormat = ProtoBuf.DataFormat.Default)]
		public string proxyAddress
		{
			get { return _proxyAddress; }
			set { _proxyAddress = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool proxyAddressSpecified
  		{
  			get { return _proxyAddress != null; }
  			set { if (value == (_proxyAddress == null)) _proxyAddress = value ? this.proxyAddress : (string)null; }
		}
		private bool ShouldSerializeproxyAddress() { return proxyAddressSpecified; }
		private void ResetproxyAddress() { proxyAddressSpecified = false; }
	    
  		private string _proxyUser;
		[ProtoMember(5, IsRequired = false, Name=@"proxyUser", DataFormat = ProtoBuf.DataFormat.Default)]
		public string proxyUser
		{
			get { return _proxyUser; }
			set { _proxyUser = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool proxyUserSpecified
  		{
  			get { return _proxyUser != null; }
  			set { if (value == (_proxyUser == null)) _proxyUser = value ? this.proxyUser : (string)null; }
		}
		private bool ShouldSerializeproxyUser() { return proxyUserSpecified; }
		private void ResetproxyUser() { proxyUserSpecified = false; }
	    
  		private string _proxyPassword;
		[ProtoMember(6, IsRequired = false, Name=@"proxyPassword", DataFormat = ProtoBuf.DataFormat.Default)]
		public string proxyPassword
		{
			get { return _proxyPassword; }
			set { _proxyPassword = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool proxyPasswordSpecified
  		{
  			get { return _proxyPassword != null; }
  			set { if (value == (_proxyPassword == null)) _proxyPassword = value ? this.proxyPassword : (string)null; }
		}
		private bool ShouldSerializeproxyPassword() { return proxyPasswordSpecified; }
		private void ResetproxyPassword() { proxyPasswordSpecified = false; }
	    
  		/// <summary>
  		/// The field is nullable so that "not sent" can be told apart from false. For example, null
  		/// is omitted from the wire, while false is written and marks validateCertificateSpecified
  		/// true.
  		/// </summary>
  		private bool? _validateCertificate;
		[ProtoMember(7, IsRequired = false, Name=@"validateCertificate", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool? validateCertificate
		{
			get { return _validateCertificate; }
			set { _validateCertificate = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool validateCertificateSpecified
  		{
  			get { return _validateCertificate != null; }
  			// The pattern is the same as for the string fields, with the null cast as bool? so the
  			// conditional expression has a single type.
  			set { if (value == (_validateCertificate == null)) _validateCertificate = value ? this.validateCertificate : (bool?)null; }
		}
		private bool ShouldSerializevalidateCertificate() { return validateCertificateSpecified; }
		private void ResetvalidateCertificate() { validateCertificateSpecified = false; }
	    
  		private string _updateProxyAddress;
		[ProtoMember(8, IsRequired = false, Name=@"updateProxyAddress", DataFormat = ProtoBuf.DataFormat.Default)]
		public string updateProxyAddress
		{
			get { return _updateProxyAddress; }
			set { _updateProxyAddress = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool updateProxyAddressSpecified
  		{
  			get { return _updateProxyAddress != null; }
  			set { if (value == (_updateProxyAddress == null)) _updateProxyAddress = value ? this.updateProxyAddress : (string)null; }
		}
		private bool ShouldSerializeupdateProxyAddress() { return updateProxyAddressSpecified; }
		private void ResetupdateProxyAddress() { updateProxyAddressSpecified = false; }
	    
  		private string _updateProxyUser;
		[ProtoMember(9, IsRequired = false, Name=@"updateProxyUser", DataFormat = ProtoBuf.DataFormat.Default)]
		public string updateProxyUser
		{
			get { return _updateProxyUser; }
			set { _updateProxyUser = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool updateProxyUserSpecified
  		{
  			get { return _updateProxyUser != null; }
  			set { if (value == (_updateProxyUser == null)) _updateProxyUser = value ? this.updateProxyUser : (string)null; }
		}
		private bool ShouldSerializeupdateProxyUser() { return updateProxyUserSpecified; }
		private void ResetupdateProxyUser() { updateProxyUserSpecified = false; }
	    
  		private string _updateProxyPassword;
		[ProtoMember(10, IsRequired = false, Name=@"updateProxyPassword", DataFormat = ProtoBuf.DataFormat.Default)]
		public string updateProxyPassword
		{
			get { return _updateProxyPassword; }
			set { _updateProxyPassword = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool updateProxyPasswordSpecified
  		{
  			get { return _updateProxyPassword != null; }
  			set { if (value == (_updateProxyPassword == null)) _updateProxyPassword = value ? this.updateProxyPassword : (string)null; }
		}
		private bool ShouldSerializeupdateProxyPassword() { return updateProxyPasswordSpecified; }
		private void ResetupdateProxyPassword() { updateProxyPasswordSpecified = false; }
	    
  		/// <summary>
  		/// The list travels as one string. Any splitting into separate addresses happens outside
  		/// this class.
  		/// </summary>
  		private string _serverAddressesList;
		[ProtoMember(11, IsRequired = false, Name=@"serverAddressesList", DataFormat = ProtoBuf.DataFormat.Default)]
		public string serverAddressesList
		{
			get { return _serverAddressesList; }
			set { _serverAddressesList = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool serverAddressesListSpecified
  		{
  			get { return _serverAddressesList != null; }
  			set { if (value == (_serverAddressesList == null)) _serverAddressesList = value ? this.serverAddressesList : (string)null; }
		}
		private bool ShouldSerializeserverAddressesList() { return serverAddressesListSpecified; }
		private void ResetserverAddressesList() { serverAddressesListSpecified = false; }
	    
  		private string _updateProxyAddressesList;
		[ProtoMember(12, IsRequired = false, Name=@"updateProxyAddressesList", DataFormat = ProtoBuf.DataFormat.Default)]
		public string updateProxyAddressesList
		{
			get { return _updateProxyAddressesList; }
			set { _updateProxyAddressesList = value; }
		}
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool updateProxyAddressesListSpecified
  		{
  			get { return _updateProxyAddressesList != null; }
  			set { if (value == (_updateProxyAddressesList == null)) _updateProxyAddressesList = value ? this.updateProxyAddressesList : (string)null; }
		}
		private bool ShouldSerializeupdateProxyAddressesList() { return updateProxyAddressesListSpecified; }
		private void ResetupdateProxyAddressesList() { updateProxyAddressesListSpecified = false; }
	    /// <summary>
	    /// This holds fields the contract does not know, captured during deserialization. It stays
	    /// null until something asks for it.
	    /// </summary>
	    IExtension extensionObject;
		/// <summary>
		/// Passing createIfMissing = false returns null when nothing was captured, so callers must
		/// handle that case. Passing true creates the store on demand.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Only InstallerVersion is optional here. Size, checksum and data are marked required, so they
	/// are always written.
	/// </summary>
	[Serializable, ProtoContract(Name= "AgentInstallerResponse")]
	public class AgentInstallerResponse : IExtensible
	{
  		private string _InstallerVersion;
		[ProtoMember(1, IsRequired = false, Name=@"InstallerVersion", DataFormat = ProtoBuf.DataFormat.Default)]
		public string InstallerVersion
		{
			get { return _InstallerVersion; }
			set { _InstallerVersion = value; }
		}
  		/// <summary>
  		/// The presence logic matches the settings class: a null version is omitted, and setting
  		/// the flag to false clears it.
  		/// </summary>
  		[System.Xml.Serialization.XmlIgnore]
  		[System.ComponentModel.Browsable(false)]
  		public bool InstallerVersionSpecified
  		{
  			get { return _InstallerVersion != null; }
  			set { if (value == (_InstallerVersion == null)) _InstallerVersion = value ? this.InstallerVersion : (string)null; }
		}
		private bool ShouldSerializeInstallerVersion() { return InstallerVersionSpecified; }
		private void ResetInstallerVersion() { InstallerVersionSpecified = false; }
	    
  		/// <summary>
  		/// There is no Specified or ShouldSerialize pair, so the value is written even when it is
  		/// 0. TwosComplement uses a plain varint, which means a negative size would take the full
  		/// ten bytes.
  		/// </summary>
  		private long _InstallerSize;
		[ProtoMember(2, IsRequired = true, Name=@"InstallerSize", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long InstallerSize
		{
			get { return _InstallerSize; }
			set { _InstallerSize = value; }
		}
	    
  		/// <summary>
  		/// Being required, this is written on every serialization. Nothing here computes or checks
  		/// it against InstallerData.
  		/// </summary>
  		private string _InstallerCheckSum;
		[ProtoMember(3, IsRequired = true, Name=@"InstallerCheckSum", DataFormat = ProtoBuf.DataFormat.Default)]
		public string InstallerCheckSum
		{
			get { return _InstallerCheckSum; }
			set { _InstallerCheckSum = value; }
		}
	    
  		/// <summary>
  		/// The whole installer is carried in memory as a single length-prefixed bytes field. Its
  		/// length is not tied to InstallerSize by this class.
  		/// </summary>
  		private byte[] _InstallerData;
		[ProtoMember(4, IsRequired = true, Name=@"InstallerData", DataFormat = ProtoBuf.DataFormat.Default)]
		public byte[] InstallerData
		{
			get { return _InstallerData; }
			set { _InstallerData = value; }
		}
	    /// <summary>
	    /// This is a separate store from the one in AgentCommunicationSettings, so each message
	    /// type keeps its own unknown fields.
	    /// </summary>
	    IExtension extensionObject;
		/// <summary>
		/// It delegates to the same Extensible helper as the other class, which fills the field on
		/// first use when creation is requested.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
