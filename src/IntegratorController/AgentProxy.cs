/*
 * Defines the protobuf-net message contracts that the controller exchanges with agents: a system
 * inventory report, shutdown and message commands, installer, enrollment, settings, license,
 * update-mode and agent-status payloads. Each class maps its properties to wire tag numbers
 * through ProtoMember attributes, so the numbers decide compatibility with the peer and the
 * property names do not. Most optional members come as a set: a nullable backing field, a
 * Specified flag that reports whether the field holds a value, and ShouldSerialize and Reset
 * methods that protobuf-net finds by name to skip absent fields. Every class keeps fields it does
 * not recognise in an extension object, so they survive being read and written again.
 */
namespace IntegratorController {
  using System;
  using ProtoBuf;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Win32_SystemInfo")]
  public partial class Win32_SystemInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Inventory report for one machine. The two single sub-messages start as null and the five
    /// repeated sections start as empty lists, so a freshly built instance serializes with no
    /// fields until it is filled.
    /// </summary>
    public Win32_SystemInfo() {}
    
    /// <summary>
    /// Tag 1. DefaultValue(null) marks null as the default, so an unset operating system block is
    /// left off the wire and reads back as null.
    /// </summary>
    private IntegratorController.Win32_OperatingSystem _operatingSystem = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operatingSystem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public IntegratorController.Win32_OperatingSystem operatingSystem
    {
      get { return _operatingSystem; }
      set { _operatingSystem = value; }
    }
    /// <summary>
    /// Tag 2, handled the same way: null means the BIOS block is absent.
    /// </summary>
    private IntegratorController.Win32_BIOS _bios = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bios", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public IntegratorController.Win32_BIOS bios
    {
      get { return _bios; }
      set { _bios = value; }
    }
    /// <summary>
    /// Repeated tag 3. The list is readonly and has no setter, so deserialization appends into this
    /// instance and callers add items rather than replace the list. It is never null, and an empty
    /// list writes no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntegratorController.Win32_PhysicalMemory> _physicalMemory = new global::System.Collections.Generic.List<IntegratorController.Win32_PhysicalMemory>();
    [global::ProtoBuf.ProtoMember(3, Name=@"physicalMemory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntegratorController.Win32_PhysicalMemory> physicalMemory
    {
      get { return _physicalMemory; }
    }
  
    /// <summary>
    /// Repeated tag 4, one entry per adapter configuration. The same append-only list rules apply
    /// as for the memory list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntegratorController.Win32_NetworkAdapterConfiguration> _networkAdapterConfiguration = new global::System.Collections.Generic.List<IntegratorController.Win32_NetworkAdapterConfiguration>();
    [global::ProtoBuf.ProtoMember(4, Name=@"networkAdapterConfiguration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntegratorController.Win32_NetworkAdapterConfiguration> networkAdapterConfiguration
    {
      get { return _networkAdapterConfiguration; }
    }
  
    /// <summary>
    /// Repeated tag 5, one entry per processor. Items are written in list order and read back in
    /// the order they arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntegratorController.Win32_Processor> _processor = new global::System.Collections.Generic.List<IntegratorController.Win32_Processor>();
    [global::ProtoBuf.ProtoMember(5, Name=@"processor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntegratorController.Win32_Processor> processor
    {
      get { return _processor; }
    }
  
    /// <summary>
    /// Repeated tag 6, one entry per logical disk, with the same readonly-list behaviour.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntegratorController.Win32_LogicalDisk> _logicalDisk = new global::System.Collections.Generic.List<IntegratorController.Win32_LogicalDisk>();
    [global::ProtoBuf.ProtoMember(6, Name=@"logicalDisk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntegratorController.Win32_LogicalDisk> logicalDisk
    {
      get { return _logicalDisk; }
    }
  
    /// <summary>
    /// Repeated tag 7, one entry per user profile. An empty list and a missing field look the same
    /// to the reader.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntegratorController.Win32_UserProfile> _userProfile = new global::System.Collections.Generic.List<IntegratorController.Win32_UserProfile>();
    [global::ProtoBuf.ProtoMember(7, Name=@"userProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntegratorController.Win32_UserProfile> userProfile
    {
      get { return _userProfile; }
    }
  
    /// <summary>
    /// Tag 8 as a varint. The field is nullable so that an unreported type stays distinct from DC,
    /// whose value is 0.
    /// </summary>
    private IntegratorController.Win32_SystemInfo.DeviceType? _deviceType = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"deviceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public IntegratorController.Win32_SystemInfo.DeviceType? deviceType
    {
      get { return _deviceType; }
      set { _deviceType = value; }
    }
    /// <summary>
    /// Reads true only when a device type is set. XmlIgnore and Browsable(false) keep this helper
    /// out of XML output and designer property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceTypeSpecified
    {
      get { return _deviceType != null; }
      set 
      {
        // Acts only when the requested state differs from the current one. When a value is
        // present, passing false meets the test and clears it to null.
        if (value == (_deviceType == null))
          _deviceType = value ? this.deviceType : (IntegratorController.Win32_SystemInfo.DeviceType?)null;
      }
    }
    /// <summary>
    /// protobuf-net looks up "ShouldSerialize" plus the member name. Renaming deviceType or this
    /// method therefore changes whether the field is written. Here the field is written only when
    /// it is non-null.
    /// </summary>
    private bool ShouldSerializedeviceType() { return deviceTypeSpecified; }
    /// <summary>
    /// "Reset" plus the member name follows the ComponentModel convention for restoring a default.
    /// Here that means clearing deviceType to null.
    /// </summary>
    private void ResetdeviceType() { deviceTypeSpecified = false; }
    
  
    /// <summary>
    /// Holds fields whose tags this class does not know. protobuf-net fills it while reading and
    /// writes it back out, so data from a newer peer is not dropped when the message is sent on.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject, which creates the store in the ref field only
    /// when createIfMissing is true.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
		/// <summary>
		/// Wire numbers 0 to 2 come from each ProtoEnum Value. Reordering the members changes
		/// nothing on the wire, but changing a Value changes what peers read.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceType")]
		public enum DeviceType
		{
				
			[global::ProtoBuf.ProtoEnum(Name=@"DC", Value=0)]
			DC = 0,
					
			[global::ProtoBuf.ProtoEnum(Name=@"Server", Value=1)]
			Server = 1,
					
			[global::ProtoBuf.ProtoEnum(Name=@"Workstation", Value=2)]
			Workstation = 2
		}
	
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShutdownParameters")]
  public partial class ShutdownParameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shutdown command payload. All four fields are marked required, so protobuf-net writes each
    /// one even when it holds its default, such as forced false or minutes 0.
    /// </summary>
    public ShutdownParameters() {}
    
    private bool _forced;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"forced", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool forced
    {
      get { return _forced; }
      set { _forced = value; }
    }
    /// <summary>
    /// Tag 2 as a plain varint. A value of 5 takes one byte, while a negative count takes ten bytes
    /// because TwosComplement sign-extends to 64 bits.
    /// </summary>
    private int _minutes;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"minutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int minutes
    {
      get { return _minutes; }
      set { _minutes = value; }
    }
    /// <summary>
    /// Tag 3. Strings go on the wire as UTF-8 with a length prefix, so "Notice" costs six bytes
    /// plus the tag and length bytes.
    /// </summary>
    private string _headerText;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"headerText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string headerText
    {
      get { return _headerText; }
      set { _headerText = value; }
    }
    /// <summary>
    /// Tag 4, the body text, encoded the same way as the header.
    /// </summary>
    private string _messageText;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"messageText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string messageText
    {
      get { return _messageText; }
      set { _messageText = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendMessageParameters")]
  public partial class SendMessageParameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single-field message: the text under tag 1. Because the field is required, it is written
    /// even when it holds an empty string.
    /// </summary>
    public SendMessageParameters() {}
    
    private string _messageText;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"messageText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string messageText
    {
      get { return _messageText; }
      set { _messageText = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMSIParameters")]
  public partial class GetMSIParameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request for an installer package, identified by an agent type number, a version string and
    /// an agent id. All three are required and are written in tag order 1 to 3.
    /// </summary>
    public GetMSIParameters() {}
    
    /// <summary>
    /// agentType is a plain int rather than an enum, so no range is checked here and any int value
    /// goes on the wire.
    /// </summary>
    private int _agentType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"agentType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int agentType
    {
      get { return _agentType; }
      set { _agentType = value; }
    }
    /// <summary>
    /// The version is carried as free text. No format is parsed or compared in this class.
    /// </summary>
    private string _version;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }
    private string _agentId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"agentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string agentId
    {
      get { return _agentId; }
      set { _agentId = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnrollmentRequest")]
  public partial class EnrollmentRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Enrollment payload made of three required strings: controller id at tag 1, user at tag 2 and
    /// password at tag 3.
    /// </summary>
    public EnrollmentRequest() {}
    
    private string _controllerID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"controllerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string controllerID
    {
      get { return _controllerID; }
      set { _controllerID = value; }
    }
    private string _user;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user
    {
      get { return _user; }
      set { _user = value; }
    }
    private string _password;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnrollmentResponse")]
  public partial class EnrollmentResponse : global::ProtoBuf.IExtensible
  {
    public EnrollmentResponse() {}
    
    /// <summary>
    /// Repeated tag 1 encoded as groups. Each tenant is wrapped in start-group and end-group
    /// markers instead of a length prefix, so the peer must declare the same group encoding for the
    /// bytes to parse.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntegratorController.EnrollmentResponse.Tenant> _tenant = new global::System.Collections.Generic.List<IntegratorController.EnrollmentResponse.Tenant>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tenant", DataFormat = global::ProtoBuf.DataFormat.Group)]
    public global::System.Collections.Generic.List<IntegratorController.EnrollmentResponse.Tenant> tenant
    {
      get { return _tenant; }
    }
  
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tenant")]
		public partial class Tenant : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// One tenant entry. Its tags are 2, 3 and 4, and each of its three strings is
			/// optional, written only when non-null.
			/// </summary>
			public Tenant() {}
			
			private string _name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string name
			{
				get { return _name; }
				set { _name = value; }
			}
		  /// <summary>
		  /// True when a name is present; ShouldSerializename returns this flag. Assigning false
		  /// drops the name to null.
		  /// </summary>
		  [global::System.Xml.Serialization.XmlIgnore]
		  [global::System.ComponentModel.Browsable(false)]
		  public bool nameSpecified
		  {
		    get { return this.name != null; }
		    set 
		      {
			// Compares the wanted state with the current null test. Only a change from present to
			// absent, or the reverse, reaches the assignment.
			if (value == (null == _name))
			  _name = value ? name : (string)null;
		      }
		  }
		  private bool ShouldSerializename() { return nameSpecified; }
		  private void Resetname() { nameSpecified = false; }
		  
			/// <summary>
			/// Tag 3, optional. It is independent of name, so either one can arrive without the
			/// other.
			/// </summary>
			private string _displayName;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string displayName
			{
				get { return _displayName; }
				set { _displayName = value; }
			}
		  [global::System.Xml.Serialization.XmlIgnore]
		  [global::System.ComponentModel.Browsable(false)]
		  public bool displayNameSpecified
		  {
		    get { return this.displayName != null; }
		    set 
		      {
			if (value == (null == _displayName))
			  _displayName = value ? displayName : (string)null;
		      }
		  }
		  private bool ShouldSerializedisplayName() { return displayNameSpecified; }
		  private void ResetdisplayName() { displayNameSpecified = false; }
		  
			/// <summary>
			/// Tag 4, optional. An empty string still counts as specified and is written as a
			/// zero-length field; only null leaves it out.
			/// </summary>
			private string _handshakeKey;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"handshakeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string handshakeKey
			{
				get { return _handshakeKey; }
				set { _handshakeKey = value; }
			}
		  [global::System.Xml.Serialization.XmlIgnore]
		  [global::System.ComponentModel.Browsable(false)]
		  public bool handshakeKeySpecified
		  {
		    get { return this.handshakeKey != null; }
		    set 
		      {
			if (value == (null == _handshakeKey))
			  _handshakeKey = value ? handshakeKey : (string)null;
		      }
		  }
		  private bool ShouldSerializehandshakeKey() { return handshakeKeySpecified; }
		  private void ResethandshakeKey() { handshakeKeySpecified = false; }
		  
			/// <summary>
			/// Unknown fields inside a tenant entry are kept here, separately from the outer
			/// response's store.
			/// </summary>
			private IExtension extensionObject;
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
  
  
    /// <summary>
    /// The response's own store for unrecognised tags. It sits beside, and is separate from, the
    /// tenant list.
    /// </summary>
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSettingsParameters")]
  public partial class GetSettingsParameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Settings query in which every field is optional. A request can name an agent, a policy, a
    /// setting type, a timestamp and a known name in any combination, and unset fields are left off
    /// the wire.
    /// </summary>
    public GetSettingsParameters() {}
    
    /// <summary>
    /// Tag 1. When it is null, the ShouldSerializeagentId check leaves it out entirely rather than
    /// writing an empty string.
    /// </summary>
    private string _agentId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"agentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string agentId
    {
      get { return _agentId; }
      set { _agentId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool agentIdSpecified
    {
      get { return this.agentId != null; }
      set 
      {
        if (value == (null == _agentId))
          _agentId = value ? agentId : (string)null;
      }
    }
    private bool ShouldSerializeagentId() { return agentIdSpecified; }
    private void ResetagentId() { agentIdSpecified = false; }
    
    /// <summary>
    /// Tag 2, an optional policy identifier kept as a string.
    /// </summary>
    private string _policyId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"policyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string policyId
    {
      get { return _policyId; }
      set { _policyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool policyIdSpecified
    {
      get { return this.policyId != null; }
      set 
      {
        if (value == (null == _policyId))
          _policyId = value ? policyId : (string)null;
      }
    }
    private bool ShouldSerializepolicyId() { return policyIdSpecified; }
    private void ResetpolicyId() { policyIdSpecified = false; }
    
    /// <summary>
    /// Tag 3 as a varint. The negative members Controller (-2) and Main (-1) are sign-extended, so
    /// each costs ten bytes on the wire, while Languard (1) costs one.
    /// </summary>
    private IntegratorController.GetSettingsParameters.SettingType? _type = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public IntegratorController.GetSettingsParameters.SettingType? type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set 
      {
        if (value == (_type == null))
          _type = value ? this.type : (IntegratorController.GetSettingsParameters.SettingType?)null;
      }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    
    /// <summary>
    /// Tag 4, a 64-bit varint. Null and 0 differ here: null is not written at all, while 0 is
    /// written as a present field.
    /// </summary>
    private long? _currentTimestamp = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currentTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? currentTimestamp
    {
      get { return _currentTimestamp; }
      set { _currentTimestamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool currentTimestampSpecified
    {
      get { return _currentTimestamp != null; }
      set 
      {
        if (value == (_currentTimestamp == null))
          _currentTimestamp = value ? this.currentTimestamp : (long?)null;
      }
    }
    private bool ShouldSerializecurrentTimestamp() { return currentTimestampSpecified; }
    private void ResetcurrentTimestamp() { currentTimestampSpecified = false; }
    
    /// <summary>
    /// Tag 5, optional, and handled like the other nullable strings.
    /// </summary>
    private string _agentKnownName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"agentKnownName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string agentKnownName
    {
      get { return _agentKnownName; }
      set { _agentKnownName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool agentKnownNameSpecified
    {
      get { return this.agentKnownName != null; }
      set 
      {
        if (value == (null == _agentKnownName))
          _agentKnownName = value ? agentKnownName : (string)null;
      }
    }
    private bool ShouldSerializeagentKnownName() { return agentKnownNameSpecified; }
    private void ResetagentKnownName() { agentKnownNameSpecified = false; }
    
  
    /// <summary>
    /// Keeps any extra tags a peer adds to this request, so forwarding the object preserves them.
    /// </summary>
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
		/// <summary>
		/// The Value attributes fix the wire numbers from -2 to 3. All sits at 0, between the two
		/// negative special types and the three positive product types.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SettingType")]
		public enum SettingType
		{
				
			[global::ProtoBuf.ProtoEnum(Name=@"Controller", Value=-2)]
			Controller = -2,
					
			[global::ProtoBuf.ProtoEnum(Name=@"Main", Value=-1)]
			Main = -1,
					
			[global::ProtoBuf.ProtoEnum(Name=@"All", Value=0)]
			All = 0,
					
			[global::ProtoBuf.ProtoEnum(Name=@"Languard", Value=1)]
			Languard = 1,
					
			[global::ProtoBuf.ProtoEnum(Name=@"Antivirus", Value=2)]
			Antivirus = 2,
					
			[global::ProtoBuf.ProtoEnum(Name=@"EndPointSecurity", Value=3)]
			EndPointSecurity = 3
		}
	
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSettingsResult")]
  public partial class GetSettingsResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Response to a settings query: an optional timestamp and an opaque settings blob, each
    /// omitted when null.
    /// </summary>
    public GetSettingsResult() {}
    
    /// <summary>
    /// Tag 1, a nullable 64-bit varint. timestampSpecified distinguishes "not sent" from a sent 0.
    /// </summary>
    private long? _timestamp = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      set 
      {
        if (value == (_timestamp == null))
          _timestamp = value ? this.timestamp : (long?)null;
      }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }
    
    /// <summary>
    /// Tag 2 as length-prefixed raw bytes. The setter stores the array reference as given, and an
    /// empty array is still written as present with length 0.
    /// </summary>
    private byte[] _settings;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] settings
    {
      get { return _settings; }
      set { _settings = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool settingsSpecified
    {
      get { return this.settings != null; }
      set 
      {
        if (value == (null == _settings))
          _settings = value ? settings : (byte[])null;
      }
    }
    private bool ShouldSerializesettings() { return settingsSpecified; }
    private void Resetsettings() { settingsSpecified = false; }
    
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewSettingsParameters")]
  public partial class NewSettingsParameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// New-settings notice: a required policy id string at tag 1 and a required settingsId int at
    /// tag 2, both always written.
    /// </summary>
    public NewSettingsParameters() {}
    
    private string _policyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"policyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string policyId
    {
      get { return _policyId; }
      set { _policyId = value; }
    }
    private int _settingsId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"settingsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int settingsId
    {
      get { return _settingsId; }
      set { _settingsId = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AgentStatusChanged")]
  public partial class AgentStatusChanged : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Status change event for an agent. The id, name and status are each optional and are written
    /// only when set.
    /// </summary>
    public AgentStatusChanged() {}
    
    /// <summary>
    /// Tag 1. Either the id or the name can identify the agent, since neither is required.
    /// </summary>
    private string _agentId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"agentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string agentId
    {
      get { return _agentId; }
      set { _agentId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool agentIdSpecified
    {
      get { return this.agentId != null; }
      set 
      {
        if (value == (null == _agentId))
          _agentId = value ? agentId : (string)null;
      }
    }
    private bool ShouldSerializeagentId() { return agentIdSpecified; }
    private void ResetagentId() { agentIdSpecified = false; }
    
    private string _agentName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"agentName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string agentName
    {
      get { return _agentName; }
      set { _agentName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool agentNameSpecified
    {
      get { return this.agentName != null; }
      set 
      {
        if (value == (null == _agentName))
          _agentName = value ? agentName : (string)null;
      }
    }
    private bool ShouldSerializeagentName() { return agentNameSpecified; }
    private void ResetagentName() { agentNameSpecified = false; }
    
    /// <summary>
    /// Tag 3. AgentStatus starts at 1, so no member maps to 0, and a null status means the status
    /// was not reported.
    /// </summary>
    private IntegratorController.AgentStatusChanged.AgentStatus? _status = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public IntegratorController.AgentStatusChanged.AgentStatus? status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get { return _status != null; }
      set 
      {
        if (value == (_status == null))
          _status = value ? this.status : (IntegratorController.AgentStatusChanged.AgentStatus?)null;
      }
    }
    private bool ShouldSerializestatus() { return statusSpecified; }
    private void Resetstatus() { statusSpecified = false; }
    
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
		/// <summary>
		/// The four states take wire values 1 to 4, fixed by the ProtoEnum Value attributes rather
		/// than by declaration order.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AgentStatus")]
		public enum AgentStatus
		{
				
			[global::ProtoBuf.ProtoEnum(Name=@"Installed", Value=1)]
			Installed = 1,
					
			[global::ProtoBuf.ProtoEnum(Name=@"Started", Value=2)]
			Started = 2,
					
			[global::ProtoBuf.ProtoEnum(Name=@"Stopping", Value=3)]
			Stopping = 3,
					
			[global::ProtoBuf.ProtoEnum(Name=@"Uninstalling", Value=4)]
			Uninstalling = 4
		}
	
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateModeParameters")]
  public partial class UpdateModeParameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries one required unsigned mode value under tag 1, written even when it is 0.
    /// </summary>
    public UpdateModeParameters() {}
    
    /// <summary>
    /// Being a uint, the value can reach 4294967295. As a varint, values from 0 to 127 take one
    /// byte and the maximum takes five.
    /// </summary>
    private uint _updateMode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"updateMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint updateMode
    {
      get { return _updateMode; }
      set { _updateMode = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LicenseParameters")]
  public partial class LicenseParameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// License query with three optional fields, agent id, license type and agent known name, each
    /// omitted while null.
    /// </summary>
    public LicenseParameters() {}
    
    private string _agentId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"agentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string agentId
    {
      get { return _agentId; }
      set { _agentId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool agentIdSpecified
    {
      get { return this.agentId != null; }
      set 
      {
        if (value == (null == _agentId))
          _agentId = value ? agentId : (string)null;
      }
    }
    private bool ShouldSerializeagentId() { return agentIdSpecified; }
    private void ResetagentId() { agentIdSpecified = false; }
    
    /// <summary>
    /// Tag 2 as a varint. The nullable type keeps an absent license type distinct from every enum
    /// value, including 0.
    /// </summary>
    private IntegratorController.LicenseType? _type = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public IntegratorController.LicenseType? type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set 
      {
        if (value == (_type == null))
          _type = value ? this.type : (IntegratorController.LicenseType?)null;
      }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    
    /// <summary>
    /// Tag 3, optional. It uses the same null-means-absent rule as agentId.
    /// </summary>
    private string _agentKnownName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"agentKnownName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string agentKnownName
    {
      get { return _agentKnownName; }
      set { _agentKnownName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool agentKnownNameSpecified
    {
      get { return this.agentKnownName != null; }
      set 
      {
        if (value == (null == _agentKnownName))
          _agentKnownName = value ? agentKnownName : (string)null;
      }
    }
    private bool ShouldSerializeagentKnownName() { return agentKnownNameSpecified; }
    private void ResetagentKnownName() { agentKnownNameSpecified = false; }
    
    /// <summary>
    /// Holds unrecognised tags for this message, created only when protobuf-net asks with
    /// createIfMissing set.
    /// </summary>
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
