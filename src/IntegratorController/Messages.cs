/*
 * Declares the protobuf-net contracts whose bytes travel as the data of HttpComm messages.
 * Optional reference and nullable members all share one shape: a backing field, a ProtoMember tag,
 * a Specified flag that is true while the value is non-null, a ShouldSerialize method that
 * protobuf-net calls so that null members are left off the wire, and a Reset method that clears
 * the value through the flag. Required scalars are written even at zero, and repeated members are
 * read-only lists filled in place. Each contract keeps the fields it does not know in an extension
 * object.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IntegratorController
{
  /// <summary>
  /// Parameters of every call that takes none: an empty message.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"NoParams")]
  public class NoParams : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds the fields of a received message that no member here matches, so writing the object
    /// again puts them back on the wire unchanged.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// An explicit interface member, reached by protobuf-net rather than by callers. With
    /// createIfMissing false it returns what is held, which stays null until an unknown field has
    /// been read.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One result per agent that a forwarded call reached, in the order of its destinations.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ResultsList")]
  public class ResultsList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created with the object, so reading appends results into this same list, and an
    /// empty list puts no field on the wire at all.
    /// </summary>
    private readonly List<AgentResult> _agentresult = new List<AgentResult>();
    /// <summary>
    /// Repeated tag 1: each AgentResult is written as its own length-prefixed entry, so the wire
    /// order is the list order and a reader rebuilds the list in that order.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"agentresult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<AgentResult> agentresult
    {
      // There is only a getter, so callers fill this list rather than assign a new one.
      get { return _agentresult; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// One agent's answer; errorCode 0 is success, and archived content is gzip-compressed.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"AgentResult")]
    public class AgentResult : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// A null name means none was given, and the Specified flag below reads that straight from
      /// this field.
      /// </summary>
      private string _name;
      /// <summary>
      /// Not required, so tag 1 is written only when ShouldSerializename below returns true.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      /// <summary>
      /// XmlIgnore and Browsable false keep this flag out of XML output and property grids; it has
      /// no storage and only reflects whether _name is null.
      /// </summary>
      [XmlIgnore]
      [Browsable(false)]
      public bool nameSpecified
      {
        // Example: the name "agent-1" gives true, a null name gives false, and an empty string
        // still gives true.
        get { return _name != null; }
        // Setting false on a set name clears it to null; setting true leaves the field unchanged
        // in both cases.
        set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
      }
      /// <summary>
      /// protobuf-net finds this private method by its name pattern and skips tag 1 when it returns
      /// false, so a null name never reaches the wire.
      /// </summary>
      private bool ShouldSerializename() { return this.nameSpecified; }
      /// <summary>
      /// Follows the ComponentModel Reset naming pattern; it clears the name through the Specified
      /// setter, which is the same as setting name to null.
      /// </summary>
      private void Resetname() { this.nameSpecified = false; }
      /// <summary>
      /// TwosComplement below is the plain varint form, so a negative code such as -1 takes ten
      /// bytes on the wire.
      /// </summary>
      private int _errorCode;
      /// <summary>
      /// Required, so errorCode is written even when it is 0, the success value; a reader therefore
      /// always sees the field instead of relying on a default.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int errorCode
      {
        get { return _errorCode; }
        set { _errorCode = value; }
      }
      private int _systemErrorCode;
      /// <summary>
      /// Written on every result, like errorCode and in the same varint form; the class comment
      /// gives a meaning only to errorCode 0.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"systemErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int systemErrorCode
      {
        get { return _systemErrorCode; }
        set { _systemErrorCode = value; }
      }
      private byte[] _content;
      /// <summary>
      /// Not required. When archived is true these bytes are gzip data, which GZip.Decompress turns
      /// back into the agent's content.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] content
      {
        get { return _content; }
        set { _content = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool contentSpecified
      {
        // Only null counts as unspecified: an empty array is written as a zero-length field and
        // reads back as empty rather than null.
        get { return _content != null; }
        set { if (value == (_content == null)) _content = value ? this.content : (byte[])null; }
      }
      private bool ShouldSerializecontent() { return this.contentSpecified; }
      private void Resetcontent() { this.contentSpecified = false; }
      /// <summary>
      /// Starts false, so a fresh result and a result read without tag 5 both agree with the
      /// DefaultValue attribute below.
      /// </summary>
      private bool _archived = false;
      /// <summary>
      /// Not required and given DefaultValue false, so protobuf-net leaves the field out when it is
      /// false and only true is ever sent.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"archived", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue(false)]
      public bool archived
      {
        get { return _archived; }
        set { _archived = value; }
      }
      private IExtension extensionObject;
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  /// <summary>
  /// Carries a single required int at tag 1. Because it is required, type 0 is still sent, and
  /// nothing in this class limits its range.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"SystemInfoParameters")]
  public class SystemInfoParameters : global::ProtoBuf.IExtensible
  {
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes one agent. Each string is optional and the address list may be empty, so a reader
  /// has to allow any of them to be absent.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"AgentDetails")]
  public class AgentDetails : global::ProtoBuf.IExtensible
  {
    private string _id;
    /// <summary>
    /// Tag 1. ShouldSerializeid skips it when id is null, and reading a message without it leaves
    /// id null.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? this.id : (string)null; }
    }
    private bool ShouldSerializeid() { return this.idSpecified; }
    private void Resetid() { this.idSpecified = false; }
    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
    }
    private bool ShouldSerializename() { return this.nameSpecified; }
    private void Resetname() { this.nameSpecified = false; }
    private string _fullyQualifiedDomainName;
    /// <summary>
    /// Kept as one string, with no parsing or check on its form.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fullyQualifiedDomainName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string fullyQualifiedDomainName
    {
      get { return _fullyQualifiedDomainName; }
      set { _fullyQualifiedDomainName = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool fullyQualifiedDomainNameSpecified
    {
      get { return _fullyQualifiedDomainName != null; }
      set { if (value == (_fullyQualifiedDomainName == null)) _fullyQualifiedDomainName = value ? this.fullyQualifiedDomainName : (string)null; }
    }
    private bool ShouldSerializefullyQualifiedDomainName() { return this.fullyQualifiedDomainNameSpecified; }
    private void ResetfullyQualifiedDomainName() { this.fullyQualifiedDomainNameSpecified = false; }
    /// <summary>
    /// Addresses as text, one list entry each. The list is readonly, so deserializing adds to it,
    /// and an agent with no addresses writes no tag 4.
    /// </summary>
    private readonly List<string> _ips = new List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"ips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> ips
    {
      get { return _ips; }
    }
    private string _controllerGuid;
    /// <summary>
    /// A string rather than a Guid, so its text arrives as the sender wrote it, and this class does
    /// not parse it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"controllerGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string controllerGuid
    {
      get { return _controllerGuid; }
      set { _controllerGuid = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool controllerGuidSpecified
    {
      // Example: an empty string is specified and sent; only null is left off.
      get { return _controllerGuid != null; }
      set { if (value == (_controllerGuid == null)) _controllerGuid = value ? this.controllerGuid : (string)null; }
    }
    private bool ShouldSerializecontrollerGuid() { return this.controllerGuidSpecified; }
    private void ResetcontrollerGuid() { this.controllerGuidSpecified = false; }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The example program passes an instance with all four strings set to SetReply, together with
  /// service id Controller and 1.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ControllerInfo")]
  public class ControllerInfo : global::ProtoBuf.IExtensible
  {
    private string _hostName;
    /// <summary>
    /// Each of the four fields is optional: a null one is not sent, and a reader of the message
    /// gets null back for it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"hostName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hostName
    {
      get { return _hostName; }
      set { _hostName = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool hostNameSpecified
    {
      get { return _hostName != null; }
      set { if (value == (_hostName == null)) _hostName = value ? this.hostName : (string)null; }
    }
    private bool ShouldSerializehostName() { return this.hostNameSpecified; }
    private void ResethostName() { this.hostNameSpecified = false; }
    private string _tenantID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"tenantID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tenantID
    {
      get { return _tenantID; }
      set { _tenantID = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool tenantIDSpecified
    {
      get { return _tenantID != null; }
      set { if (value == (_tenantID == null)) _tenantID = value ? this.tenantID : (string)null; }
    }
    private bool ShouldSerializetenantID() { return this.tenantIDSpecified; }
    private void ResettenantID() { this.tenantIDSpecified = false; }
    private string _ID;
    /// <summary>
    /// Tag 3. The example program fills it with a ToString result, so any identifier format travels
    /// here as plain text.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool IDSpecified
    {
      get { return _ID != null; }
      set { if (value == (_ID == null)) _ID = value ? this.ID : (string)null; }
    }
    private bool ShouldSerializeID() { return this.IDSpecified; }
    private void ResetID() { this.IDSpecified = false; }
    private string _address;
    /// <summary>
    /// Free text; nothing here checks that it is an IP address, though the example program puts one
    /// in it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string address
    {
      get { return _address; }
      set { _address = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool addressSpecified
    {
      get { return _address != null; }
      set { if (value == (_address == null)) _address = value ? this.address : (string)null; }
    }
    private bool ShouldSerializeaddress() { return this.addressSpecified; }
    private void Resetaddress() { this.addressSpecified = false; }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Its one required int is written even at level 0, and this class sets no range or order for the
  /// levels.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"DebugSeverityLevel")]
  public class DebugSeverityLevel : global::ProtoBuf.IExtensible
  {
    private int _severityLevel;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"severityLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int severityLevel
    {
      get { return _severityLevel; }
      set { _severityLevel = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The three strings are optional and independent, so a change can carry a path without
  /// credentials, or credentials without a path.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ConfigChangeMessage")]
  public class ConfigChangeMessage : global::ProtoBuf.IExtensible
  {
    private string _locationPath;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"locationPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string locationPath
    {
      get { return _locationPath; }
      set { _locationPath = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool locationPathSpecified
    {
      get { return _locationPath != null; }
      set { if (value == (_locationPath == null)) _locationPath = value ? this.locationPath : (string)null; }
    }
    private bool ShouldSerializelocationPath() { return this.locationPathSpecified; }
    private void ResetlocationPath() { this.locationPathSpecified = false; }
    private string _user;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    /// <summary>
    /// Sent exactly as this field holds it. This class applies no encryption of its own, and a null
    /// value skips tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    /// <summary>
    /// Kept per message, so tags other than 1 to 3 survive a read and rewrite.
    /// </summary>
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// lastLogon is an OLE Automation date; the password travels encrypted.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"DiscoveryParameters")]
  public class DiscoveryParameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required, so 0 is still sent. In OLE Automation form the whole part counts days from the OLE
    /// epoch and the fraction is the time of day, so 0.5 is noon of the epoch day.
    /// </summary>
    private double _lastLogon;
    /// <summary>
    /// DataFormat.Default for a double is the fixed 8-byte protobuf encoding, so every lastLogon
    /// costs the same nine bytes, tag included.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"lastLogon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public double lastLogon
    {
      get { return _lastLogon; }
      set { _lastLogon = value; }
    }
    private string _user;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    /// <summary>
    /// Expected to hold text from Security.Encrypt, per the class comment. Encrypt maps null to
    /// null, so an unset password still leaves tag 3 off.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    /// <summary>
    /// Skips tag 3 for a null password, so no empty encrypted value is sent in its place.
    /// </summary>
    private bool ShouldSerializepassword() { return this.passwordSpecified; }
    private void Resetpassword() { this.passwordSpecified = false; }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// detail defaults to None, since protobuf-net will not write an enum value that has no member.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"Computers")]
  public class Computers : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and filled in place on reading. An empty discovery result writes no tag 1, and
    /// writes the detail field only when detail is not None.
    /// </summary>
    private readonly List<Computer> _computer = new List<Computer>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"computer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Computer> computer
    {
      get { return _computer; }
    }
    /// <summary>
    /// Paired with DefaultValue None below, so None itself is left off the wire, and a reader that
    /// finds no tag 2 keeps None.
    /// </summary>
    private DiscoveryResultDetail _detail = DiscoveryResultDetail.None;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(DiscoveryResultDetail.None)]
    public DiscoveryResultDetail detail
    {
      get { return _detail; }
      set { _detail = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// One discovered computer. Every member is optional, including the two numeric ones, which are
    /// nullable so that absent differs from zero.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"Computer")]
    public class Computer : global::ProtoBuf.IExtensible
    {
      private string _name;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool nameSpecified
      {
        get { return _name != null; }
        set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
      }
      private bool ShouldSerializename() { return this.nameSpecified; }
      private void Resetname() { this.nameSpecified = false; }
      private string _operatingSystem;
      /// <summary>
      /// Tag 2. operatingSystem, servicePack and osVersion are separate strings, and none is
      /// derived from the others here.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"operatingSystem", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string operatingSystem
      {
        get { return _operatingSystem; }
        set { _operatingSystem = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool operatingSystemSpecified
      {
        get { return _operatingSystem != null; }
        set { if (value == (_operatingSystem == null)) _operatingSystem = value ? this.operatingSystem : (string)null; }
      }
      private bool ShouldSerializeoperatingSystem() { return this.operatingSystemSpecified; }
      private void ResetoperatingSystem() { this.operatingSystemSpecified = false; }
      private string _servicePack;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"servicePack", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string servicePack
      {
        get { return _servicePack; }
        set { _servicePack = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool servicePackSpecified
      {
        // servicePack may be null while operatingSystem is set; each is skipped on its own.
        get { return _servicePack != null; }
        set { if (value == (_servicePack == null)) _servicePack = value ? this.servicePack : (string)null; }
      }
      private bool ShouldSerializeservicePack() { return this.servicePackSpecified; }
      private void ResetservicePack() { this.servicePackSpecified = false; }
      private string _osVersion;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"osVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string osVersion
      {
        get { return _osVersion; }
        set { _osVersion = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool osVersionSpecified
      {
        get { return _osVersion != null; }
        set { if (value == (_osVersion == null)) _osVersion = value ? this.osVersion : (string)null; }
      }
      private bool ShouldSerializeosVersion() { return this.osVersionSpecified; }
      private void ResetosVersion() { this.osVersionSpecified = false; }
      /// <summary>
      /// int? rather than int: null means the sender gave no type, while type 0 is a real value
      /// that is written.
      /// </summary>
      private int? _type;
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? type
      {
        get { return _type; }
        set { _type = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool typeSpecified
      {
        // Example: type 0 gives true and is sent; only null gives false.
        get { return _type != null; }
        // The same rule as the string flags: false clears the value to null, and true leaves it
        // unchanged.
        set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
      }
      private bool ShouldSerializetype() { return this.typeSpecified; }
      private void Resettype() { this.typeSpecified = false; }
      /// <summary>
      /// An integer, unlike the double OLE date in DiscoveryParameters.lastLogon, so the two need
      /// converting before they can be compared.
      /// </summary>
      private long? _lastLogon;
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"lastLogon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long? lastLogon
      {
        get { return _lastLogon; }
        set { _lastLogon = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool lastLogonSpecified
      {
        // Example: lastLogon 0 is specified and written; only null is skipped.
        get { return _lastLogon != null; }
        set { if (value == (_lastLogon == null)) _lastLogon = value ? this.lastLogon : (long?)null; }
      }
      private bool ShouldSerializelastLogon() { return this.lastLogonSpecified; }
      private void ResetlastLogon() { this.lastLogonSpecified = false; }
      private IExtension extensionObject;
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  [global::System.Serializable, ProtoContract(Name=@"SearchForUserParameters")]
  public class SearchForUserParameters : global::ProtoBuf.IExtensible
  {
    private string _searchPattern;
    /// <summary>
    /// Optional: a null pattern is not sent, while an empty string still is.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"searchPattern", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string searchPattern
    {
      get { return _searchPattern; }
      set { _searchPattern = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool searchPatternSpecified
    {
      get { return _searchPattern != null; }
      set { if (value == (_searchPattern == null)) _searchPattern = value ? this.searchPattern : (string)null; }
    }
    private bool ShouldSerializesearchPattern() { return this.searchPatternSpecified; }
    private void ResetsearchPattern() { this.searchPatternSpecified = false; }
    private int _maxResults;
    /// <summary>
    /// Required, so 0 is sent as 0; nothing in this class gives 0 or a negative count a special
    /// meaning.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"maxResults", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxResults
    {
      get { return _maxResults; }
      set { _maxResults = value; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"Users")]
  public class Users : global::ProtoBuf.IExtensible
  {
    private readonly List<User> _users = new List<User>();
    /// <summary>
    /// A readonly list, appended to on reading. An empty result writes no field and reads back as
    /// an empty list, never null.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<User> users
    {
      get { return _users; }
    }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.Serializable, ProtoContract(Name=@"User")]
    public class User : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Every member of a user is optional: the strings are skipped when null, and isGroup is
      /// skipped when false.
      /// </summary>
      private string _name;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool nameSpecified
      {
        get { return _name != null; }
        set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
      }
      private bool ShouldSerializename() { return this.nameSpecified; }
      private void Resetname() { this.nameSpecified = false; }
      private string _displayName;
      /// <summary>
      /// A null displayName is skipped even when name is set; the two are not filled from each
      /// other here.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string displayName
      {
        get { return _displayName; }
        set { _displayName = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool displayNameSpecified
      {
        get { return _displayName != null; }
        set { if (value == (_displayName == null)) _displayName = value ? this.displayName : (string)null; }
      }
      private bool ShouldSerializedisplayName() { return this.displayNameSpecified; }
      private void ResetdisplayName() { this.displayNameSpecified = false; }
      private string _description;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string description
      {
        get { return _description; }
        set { _description = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool descriptionSpecified
      {
        get { return _description != null; }
        set { if (value == (_description == null)) _description = value ? this.description : (string)null; }
      }
      private bool ShouldSerializedescription() { return this.descriptionSpecified; }
      private void Resetdescription() { this.descriptionSpecified = false; }
      /// <summary>
      /// firstName and lastName are separate optional tags 4 and 5, not split from name.
      /// </summary>
      private string _firstName;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"firstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string firstName
      {
        get { return _firstName; }
        set { _firstName = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool firstNameSpecified
      {
        get { return _firstName != null; }
        set { if (value == (_firstName == null)) _firstName = value ? this.firstName : (string)null; }
      }
      private bool ShouldSerializefirstName() { return this.firstNameSpecified; }
      private void ResetfirstName() { this.firstNameSpecified = false; }
      private string _lastName;
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"lastName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string lastName
      {
        get { return _lastName; }
        set { _lastName = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool lastNameSpecified
      {
        get { return _lastName != null; }
        set { if (value == (_lastName == null)) _lastName = value ? this.lastName : (string)null; }
      }
      private bool ShouldSerializelastName() { return this.lastNameSpecified; }
      private void ResetlastName() { this.lastNameSpecified = false; }
      private string _guid;
      /// <summary>
      /// guid travels as text and is not parsed into a Guid here.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string guid
      {
        get { return _guid; }
        set { _guid = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool guidSpecified
      {
        get { return _guid != null; }
        set { if (value == (_guid == null)) _guid = value ? this.guid : (string)null; }
      }
      private bool ShouldSerializeguid() { return this.guidSpecified; }
      private void Resetguid() { this.guidSpecified = false; }
      private string _sid;
      /// <summary>
      /// sid also travels as text, in whatever form the sender wrote it.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sid
      {
        get { return _sid; }
        set { _sid = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool sidSpecified
      {
        get { return _sid != null; }
        set { if (value == (_sid == null)) _sid = value ? this.sid : (string)null; }
      }
      private bool ShouldSerializesid() { return this.sidSpecified; }
      private void Resetsid() { this.sidSpecified = false; }
      private string _domain;
      /// <summary>
      /// domain is kept apart from name, and this class does not join them.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string domain
      {
        get { return _domain; }
        set { _domain = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool domainSpecified
      {
        get { return _domain != null; }
        set { if (value == (_domain == null)) _domain = value ? this.domain : (string)null; }
      }
      private bool ShouldSerializedomain() { return this.domainSpecified; }
      private void Resetdomain() { this.domainSpecified = false; }
      /// <summary>
      /// Starts false to match DefaultValue, so a user read without tag 9 is not a group.
      /// </summary>
      private bool _isGroup = false;
      /// <summary>
      /// Not required and given DefaultValue false, so only true is written; a false isGroup costs
      /// no bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"isGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue(false)]
      public bool isGroup
      {
        get { return _isGroup; }
        set { _isGroup = value; }
      }
      private IExtension extensionObject;
      /// <summary>
      /// The same unknown-field holder as on the outer contracts, kept per user so that each entry
      /// round-trips its own extra fields.
      /// </summary>
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}
