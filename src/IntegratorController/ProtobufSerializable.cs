/*
 * Declares protobuf-net message types for licenses, subagent state, update schedules, login
 * credentials and controller settings. Each optional scalar sits in a nullable backing field. Its
 * paired Specified property, ShouldSerialize method and Reset method all key off whether that
 * field is null, so protobuf-net writes the field only when it holds a value, and resetting clears
 * it. AgentSettings and ControllerSettings embed UpdateScheduleSettings, ControllerSettings also
 * embeds LoginCredentials, and AgentSettings carries a list of SubagentInstalled. Every class
 * implements IExtensible, keeping fields with unmapped tags so they survive a read-then-write
 * round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IntegratorController

{
  /// <summary>
  /// Two optional fields: the enum at tag 1 as a varint and the raw bytes at tag 2 as a
  /// length-prefixed field.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"AgentLicense")]
  public class AgentLicense : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was absent when read or was never set; typeSpecified and
    /// ShouldSerializetype both read it.
    /// </summary>
    private LicenseType? _type;
    /// <summary>
    /// TwosComplement writes the enum's integer as a plain varint, so a negative value takes ten
    /// bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LicenseType? type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this helper out of XmlSerializer output and property
    /// grids; it only reflects _type and holds no data of its own.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      // Setting true can never create a value: with _type null the condition holds, but _type is
      // assigned this.type, which is still null. Setting false while _type holds a value makes the
      // condition true and clears it. Setting the flag to its current state does nothing.
      set { if (value == (_type == null)) _type = value ? this.type : (LicenseType?)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize&lt;member&gt; before writing, so a null type is left off
    /// the wire rather than written as a default.
    /// </summary>
    private bool ShouldSerializetype() { return this.typeSpecified; }
    /// <summary>
    /// protobuf-net's Reset&lt;member&gt; hook; it clears _type through the Specified setter.
    /// </summary>
    private void Resettype() { this.typeSpecified = false; }
    /// <summary>
    /// An empty array is non-null, so it counts as specified and is written as a zero-length field;
    /// only null leaves tag 2 out.
    /// </summary>
    private byte[] _license;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"license", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] license
    {
      get { return _license; }
      set { _license = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool licenseSpecified
    {
      get { return _license != null; }
      set { if (value == (_license == null)) _license = value ? this.license : (byte[])null; }
    }
    private bool ShouldSerializelicense() { return this.licenseSpecified; }
    private void Resetlicense() { this.licenseSpecified = false; }
    /// <summary>
    /// Holder for fields whose tags this class does not map; it stays null until protobuf-net asks
    /// for it with createIfMissing true.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so extension data is reachable only through an
    /// IExtensible reference. Extensible.GetExtensionObject stores any object it creates back into
    /// the field by ref, so later calls reuse it.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// A single optional bool at tag 1.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"AntivirusLicense")]
  public class AntivirusLicense : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three states: null omits the field, while false still counts as specified and is written, so
    /// a reader can tell "not sent" apart from "sent as false".
    /// </summary>
    private bool? _valid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"valid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? valid
    {
      get { return _valid; }
      set { _valid = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool validSpecified
    {
      get { return _valid != null; }
      set { if (value == (_valid == null)) _valid = value ? this.valid : (bool?)null; }
    }
    private bool ShouldSerializevalid() { return this.validSpecified; }
    private void Resetvalid() { this.validSpecified = false; }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// One required int plus two optional fields at tags 4 and 5.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"SubagentStatus")]
  public class SubagentStatus : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Not nullable and marked IsRequired, so it has no Specified pair and is always written, even
    /// when it is 0.
    /// </summary>
    private int _agentType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"agentType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int agentType
    {
      get { return _agentType; }
      set { _agentType = value; }
    }    private long? _lastAVUpdateTime;
    /// <summary>
    /// Tags jump from 1 to 4; fields arriving under tags 2 or 3 have no member here and are kept in
    /// the extension object instead.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"lastAVUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? lastAVUpdateTime
    {
      get { return _lastAVUpdateTime; }
      set { _lastAVUpdateTime = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool lastAVUpdateTimeSpecified
    {
      get { return _lastAVUpdateTime != null; }
      // A stored 0 still counts as specified and is serialized; only null leaves tag 4 out.
      set { if (value == (_lastAVUpdateTime == null)) _lastAVUpdateTime = value ? this.lastAVUpdateTime : (long?)null; }
    }
    private bool ShouldSerializelastAVUpdateTime() { return this.lastAVUpdateTimeSpecified; }
    private void ResetlastAVUpdateTime() { this.lastAVUpdateTimeSpecified = false; }
    private string _StatusChange;
    /// <summary>
    /// Written length-prefixed as text; null is the only state that omits it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"StatusChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string StatusChange
    {
      get { return _StatusChange; }
      set { _StatusChange = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool StatusChangeSpecified
    {
      get { return _StatusChange != null; }
      set { if (value == (_StatusChange == null)) _StatusChange = value ? this.StatusChange : (string)null; }
    }
    private bool ShouldSerializeStatusChange() { return this.StatusChangeSpecified; }
    private void ResetStatusChange() { this.StatusChangeSpecified = false; }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Seven optional fields at tags 1 to 7, each with the same Specified, ShouldSerialize and Reset
  /// trio, so any subset can be sent and the rest stay null after reading.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"UpdateScheduleSettings")]
  public class UpdateScheduleSettings : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// False and null differ here: false is written as an explicit off, while null leaves tag 1
    /// out.
    /// </summary>
    private bool? _autoUpdate;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"autoUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? autoUpdate
    {
      get { return _autoUpdate; }
      set { _autoUpdate = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool autoUpdateSpecified
    {
      get { return _autoUpdate != null; }
      set { if (value == (_autoUpdate == null)) _autoUpdate = value ? this.autoUpdate : (bool?)null; }
    }
    private bool ShouldSerializeautoUpdate() { return this.autoUpdateSpecified; }
    private void ResetautoUpdate() { this.autoUpdateSpecified = false; }
    private long? _updateStart;
    /// <summary>
    /// A 64-bit varint; this class attaches no unit or range to the value and does not validate it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"updateStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? updateStart
    {
      get { return _updateStart; }
      set { _updateStart = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool updateStartSpecified
    {
      get { return _updateStart != null; }
      set { if (value == (_updateStart == null)) _updateStart = value ? this.updateStart : (long?)null; }
    }
    private bool ShouldSerializeupdateStart() { return this.updateStartSpecified; }
    private void ResetupdateStart() { this.updateStartSpecified = false; }
    /// <summary>
    /// This class neither parses nor validates scheduleInterval or scheduleParam1 to
    /// scheduleParam4; they travel as opaque strings.
    /// </summary>
    private string _scheduleInterval;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"scheduleInterval", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string scheduleInterval
    {
      get { return _scheduleInterval; }
      set { _scheduleInterval = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool scheduleIntervalSpecified
    {
      get { return _scheduleInterval != null; }
      set { if (value == (_scheduleInterval == null)) _scheduleInterval = value ? this.scheduleInterval : (string)null; }
    }
    private bool ShouldSerializescheduleInterval() { return this.scheduleIntervalSpecified; }
    private void ResetscheduleInterval() { this.scheduleIntervalSpecified = false; }
    private string _scheduleParam1;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"scheduleParam1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string scheduleParam1
    {
      get { return _scheduleParam1; }
      set { _scheduleParam1 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool scheduleParam1Specified
    {
      get { return _scheduleParam1 != null; }
      set { if (value == (_scheduleParam1 == null)) _scheduleParam1 = value ? this.scheduleParam1 : (string)null; }
    }
    private bool ShouldSerializescheduleParam1() { return this.scheduleParam1Specified; }
    private void ResetscheduleParam1() { this.scheduleParam1Specified = false; }
    private string _scheduleParam2;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"scheduleParam2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string scheduleParam2
    {
      get { return _scheduleParam2; }
      set { _scheduleParam2 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool scheduleParam2Specified
    {
      get { return _scheduleParam2 != null; }
      set { if (value == (_scheduleParam2 == null)) _scheduleParam2 = value ? this.scheduleParam2 : (string)null; }
    }
    private bool ShouldSerializescheduleParam2() { return this.scheduleParam2Specified; }
    private void ResetscheduleParam2() { this.scheduleParam2Specified = false; }
    private string _scheduleParam3;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"scheduleParam3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string scheduleParam3
    {
      get { return _scheduleParam3; }
      set { _scheduleParam3 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool scheduleParam3Specified
    {
      get { return _scheduleParam3 != null; }
      set { if (value == (_scheduleParam3 == null)) _scheduleParam3 = value ? this.scheduleParam3 : (string)null; }
    }
    private bool ShouldSerializescheduleParam3() { return this.scheduleParam3Specified; }
    private void ResetscheduleParam3() { this.scheduleParam3Specified = false; }
    private string _scheduleParam4;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"scheduleParam4", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string scheduleParam4
    {
      get { return _scheduleParam4; }
      set { _scheduleParam4 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool scheduleParam4Specified
    {
      get { return _scheduleParam4 != null; }
      set { if (value == (_scheduleParam4 == null)) _scheduleParam4 = value ? this.scheduleParam4 : (string)null; }
    }
    private bool ShouldSerializescheduleParam4() { return this.scheduleParam4Specified; }
    private void ResetscheduleParam4() { this.scheduleParam4Specified = false; }
    /// <summary>
    /// Each instance has its own extension holder, so unknown fields read into a nested
    /// UpdateScheduleSettings stay with that nested object.
    /// </summary>
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Element type of AgentSettings.subagents; both fields are optional, so an element can carry
  /// only an id or only a flag.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"SubagentInstalled")]
  public class SubagentInstalled : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An int varint at tag 1; a negative id would take ten bytes because TwosComplement does not
    /// use zigzag encoding.
    /// </summary>
    private int? _communicationId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"communicationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? communicationId
    {
      get { return _communicationId; }
      set { _communicationId = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool communicationIdSpecified
    {
      get { return _communicationId != null; }
      set { if (value == (_communicationId == null)) _communicationId = value ? this.communicationId : (int?)null; }
    }
    private bool ShouldSerializecommunicationId() { return this.communicationIdSpecified; }
    private void ResetcommunicationId() { this.communicationIdSpecified = false; }
    /// <summary>
    /// Null, true and false are three distinct states on the wire, as with the other nullable
    /// bools.
    /// </summary>
    private bool? _installed;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"installed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? installed
    {
      get { return _installed; }
      set { _installed = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool installedSpecified
    {
      get { return _installed != null; }
      set { if (value == (_installed == null)) _installed = value ? this.installed : (bool?)null; }
    }
    private bool ShouldSerializeinstalled() { return this.installedSpecified; }
    private void Resetinstalled() { this.installedSpecified = false; }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  [global::System.Serializable, ProtoContract(Name=@"AgentSettings")]
  public class AgentSettings : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A nested message with no Specified pair: a null reference is simply not written, matching
    /// DefaultValue(null), and a missing tag 1 leaves it null after reading.
    /// </summary>
    private UpdateScheduleSettings _updateScheduleSettings;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"updateScheduleSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UpdateScheduleSettings updateScheduleSettings
    {
      get { return _updateScheduleSettings; }
      set { _updateScheduleSettings = value; }
    }
    private string _unicornClientId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unicornClientId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unicornClientId
    {
      get { return _unicornClientId; }
      set { _unicornClientId = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool unicornClientIdSpecified
    {
      get { return _unicornClientId != null; }
      set { if (value == (_unicornClientId == null)) _unicornClientId = value ? this.unicornClientId : (string)null; }
    }
    private bool ShouldSerializeunicornClientId() { return this.unicornClientIdSpecified; }
    private void ResetunicornClientId() { this.unicornClientIdSpecified = false; }
    
    /// <summary>
    /// Readonly with only a getter, so the list is created once per instance and is never null.
    /// protobuf-net adds decoded items to this same list. Each element is written as its own tag 3
    /// entry, so an empty list writes nothing.
    /// </summary>
    private readonly List<SubagentInstalled> _subagents = new List<SubagentInstalled>();
    /// <summary>
    /// No IsRequired and no Specified pair: for this repeated field an empty list is the absent
    /// state.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"subagents", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SubagentInstalled> subagents
    {
      get { return _subagents; }
    }

    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Two optional strings at tags 1 and 2, each written only when non-null.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"LoginCredentials")]
  public class LoginCredentials : global::ProtoBuf.IExtensible
  {
    private string _user;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user
    {
      get { return _user; }
      set { _user = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool userSpecified
    {
      get { return _user != null; }
      set { if (value == (_user == null)) _user = value ? this.user : (string)null; }
    }
    private bool ShouldSerializeuser() { return this.userSpecified; }
    private void Resetuser() { this.userSpecified = false; }
    private string _password;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool passwordSpecified
    {
      get { return _password != null; }
      set { if (value == (_password == null)) _password = value ? this.password : (string)null; }
    }
    private bool ShouldSerializepassword() { return this.passwordSpecified; }
    private void Resetpassword() { this.passwordSpecified = false; }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Two nested messages, each omitted from the output when its reference is null.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ControllerSettings")]
  public class ControllerSettings : global::ProtoBuf.IExtensible
  {
    private UpdateScheduleSettings _updateScheduleSettings;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"updateScheduleSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public UpdateScheduleSettings updateScheduleSettings
    {
      get { return _updateScheduleSettings; }
      set { _updateScheduleSettings = value; }
    }
    /// <summary>
    /// Reuses LoginCredentials, so a null user or password inside it is omitted in turn within the
    /// nested message.
    /// </summary>
    private LoginCredentials _agentUpgradeCredentials;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"agentUpgradeCredentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public LoginCredentials agentUpgradeCredentials
    {
      get { return _agentUpgradeCredentials; }
      set { _agentUpgradeCredentials = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// A single required bool and nothing else besides the extension holder.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"CheckProxyServerResponse")]
  public class CheckProxyServerResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A plain bool marked IsRequired is always written, false included, so unlike
    /// AntivirusLicense.valid there is no "not specified" state.
    /// </summary>
    private bool _valid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"valid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool valid
    {
      get { return _valid; }
      set { _valid = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
