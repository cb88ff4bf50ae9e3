/*
 * Declares plain protobuf-net message contracts, each holding a few optional scalar values and, in
 * one case, a repeated list of strings, with no logic beyond storing them. Every scalar member
 * follows one pattern: a nullable backing field where null means absent, a public property, an
 * XxxSpecified flag derived from that null check, and private ShouldSerializeXxx and ResetXxx
 * methods that defer to the flag. Serializers that honour these conventions (protobuf-net,
 * XmlSerializer, ComponentModel) therefore write a member only when its field is non-null. Each
 * class also keeps an extension buffer so fields it does not declare survive a read and rewrite.
 */
namespace IntegratorController
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Contract with seven optional members numbered 1 to 7. The Name on the contract attribute
    /// fixes the message name used in any schema output, so renaming the class does not change it.
    /// The tag numbers, not the property names, identify each value on the wire, so existing
    /// numbers must not be changed or reused once data has been written.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(Name = "Win32_OperatingSystem")]
    public class Win32_OperatingSystem : object, ProtoBuf.IExtensible
    {
	  /// <summary>
	  /// Null means the value was never set or was cleared. Any non-null string, whatever its
	  /// length, counts as present.
	  /// </summary>
	  private  string _buildNumber;

	    /// <summary>
	    /// Field 1 with wire type 2 (length-delimited) gives the key byte (1 &lt;&lt; 3) | 2 =
	    /// 0x0A, followed by the UTF-8 byte length and the bytes. IsRequired = false lets a reader
	    /// accept messages that omit it.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"buildNumber", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string buildNumber
	    {
	      get {return _buildNumber;}
	      set {_buildNumber = value;}
	    }
	      /// <summary>
	      /// XxxSpecified is the flag convention that XmlSerializer and protobuf-net look for to
	      /// decide whether a member is present. XmlIgnore keeps the flag itself out of XML output,
	      /// and Browsable(false) hides it from property grids.
	      /// </summary>
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool buildNumberSpecified
	      {
		  get { return _buildNumber != null; }
		  // The assignment runs only when the requested state differs from the current one.
		  // Setting the flag to false on a non-null field passes the check and stores null, which
		  // removes the value from later output. Setting a value the field already matches does
		  // nothing.
		  set { if(value == (_buildNumber == null)) _buildNumber = value ? this.buildNumber : (string) null; }
	      }
	      /// <summary>
	      /// Both methods follow the ShouldSerializeXxx / ResetXxx naming that protobuf-net and
	      /// System.ComponentModel discover by name, so they work although private. Reset goes
	      /// through the flag, so it ends with the field set to null.
	      /// </summary>
	      private bool ShouldSerializebuildNumber() { return buildNumberSpecified; }
	      private void ResetbuildNumber() { buildNumberSpecified = false; }

	  private string _caption;

	    /// <summary>
	    /// Key byte for field 2, length-delimited, is (2 &lt;&lt; 3) | 2 = 0x12.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"caption", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string caption
	    {
	      get {return _caption;}
	      set {_caption = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool captionSpecified
	      {
		  get { return _caption != null; }
		  set { if(value == (_caption == null)) _caption = value ? this.caption : (string) null; }
	      }
	      private bool ShouldSerializecaption() { return captionSpecified; }
	      private void Resetcaption() { captionSpecified = false; }

	  private string _csName;

	    /// <summary>
	    /// Field 3, length-delimited, so its key byte is 0x1A.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"csName", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string csName
	    {
	      get {return _csName;}
	      set {_csName = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool csNameSpecified
	      {
		  get { return _csName != null; }
		  set { if(value == (_csName == null)) _csName = value ? this.csName : (string) null; }
	      }
	      private bool ShouldSerializecsName() { return csNameSpecified; }
	      private void ResetcsName() { csNameSpecified = false; }

	  private string _osArchitecture;

	    /// <summary>
	    /// Field 4 carries its text as it was given; nothing here parses it or checks it against a
	    /// fixed set of values.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"osArchitecture", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string osArchitecture
	    {
	      get {return _osArchitecture;}
	      set {_osArchitecture = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool osArchitectureSpecified
	      {
		  get { return _osArchitecture != null; }
		  set { if(value == (_osArchitecture == null)) _osArchitecture = value ? this.osArchitecture : (string) null; }
	      }
	      private bool ShouldSerializeosArchitecture() { return osArchitectureSpecified; }
	      private void ResetosArchitecture() { osArchitectureSpecified = false; }

	  /// <summary>
	  /// Nullable so that zero stays distinct from absent: a value of 0 is non-null, so
	  /// ShouldSerialize returns true and the member is written as key 0x28 followed by the single
	  /// byte 0x00.
	  /// </summary>
	  private uint? _servicePackMajorVersion;

	    /// <summary>
	    /// TwosComplement writes the number as a plain base-128 varint with no zigzag step; for an
	    /// unsigned value that is its ordinary varint. For example 300 becomes the bytes 0xAC 0x02
	    /// after the key (5 &lt;&lt; 3) | 0 = 0x28.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"servicePackMajorVersion", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public uint? servicePackMajorVersion
	    {
	      get {return _servicePackMajorVersion;}
	      set {_servicePackMajorVersion = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool servicePackMajorVersionSpecified
	      {
		  get { return _servicePackMajorVersion != null; }
		  // As with the string members, only a change to false has an effect here, nulling the
		  // number so it is skipped on output.
		  set { if(value == (_servicePackMajorVersion == null)) _servicePackMajorVersion = value ? this.servicePackMajorVersion : (uint?) null; }
	      }
	      private bool ShouldSerializeservicePackMajorVersion() { return servicePackMajorVersionSpecified; }
	      private void ResetservicePackMajorVersion() { servicePackMajorVersionSpecified = false; }

	  private uint? _servicePackMinorVersion;

	    /// <summary>
	    /// Field 6, varint wire type, key byte (6 &lt;&lt; 3) | 0 = 0x30. It is stored and written
	    /// independently of field 5; nothing links the two values.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"servicePackMinorVersion", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public uint? servicePackMinorVersion
	    {
	      get {return _servicePackMinorVersion;}
	      set {_servicePackMinorVersion = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool servicePackMinorVersionSpecified
	      {
		  get { return _servicePackMinorVersion != null; }
		  set { if(value == (_servicePackMinorVersion == null)) _servicePackMinorVersion = value ? this.servicePackMinorVersion : (uint?) null; }
	      }
	      private bool ShouldSerializeservicePackMinorVersion() { return servicePackMinorVersionSpecified; }
	      private void ResetservicePackMinorVersion() { servicePackMinorVersionSpecified = false; }

	  private string _systemDrive;

	    /// <summary>
	    /// Field 7, length-delimited, key byte (7 &lt;&lt; 3) | 2 = 0x3A, the last tag used in this
	    /// contract.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"systemDrive", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string systemDrive
	    {
	      get {return _systemDrive;}
	      set {_systemDrive = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool systemDriveSpecified
	      {
		  get { return _systemDrive != null; }
		  set { if(value == (_systemDrive == null)) _systemDrive = value ? this.systemDrive : (string) null; }
	      }
	      private bool ShouldSerializesystemDrive() { return systemDriveSpecified; }
	      private void ResetsystemDrive() { systemDriveSpecified = false; }

	  /// <summary>
	  /// Created on demand by protobuf-net. While reading it stores any field numbers this class
	  /// does not declare, and writing appends them again, so a newer sender's extra fields are
	  /// kept through a read and rewrite.
	  /// </summary>
	  private ProtoBuf.IExtension extensionObject;
	  /// <summary>
	  /// Explicit interface implementation, so the method is reachable only through IExtensible.
	  /// The helper creates the buffer only when createIfMissing is true; otherwise it returns the
	  /// current one, which may be null.
	  /// </summary>
	  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with five optional string members numbered 1 to 5. Tag numbers are scoped to each
    /// message, so they start again at 1 and do not clash with the other classes.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(Name = "Win32_BIOS")]
    public class Win32_BIOS : object, ProtoBuf.IExtensible
    {
	  private  string _caption;

	    /// <summary>
	    /// Same storage, flag and presence rules as the string members of the class above, with key
	    /// byte 0x0A for field 1.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"caption", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string caption
	    {
	      get {return _caption;}
	      set {_caption = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool captionSpecified
	      {
		  get { return _caption != null; }
		  set { if(value == (_caption == null)) _caption = value ? this.caption : (string) null; }
	      }
	      private bool ShouldSerializecaption() { return captionSpecified; }
	      private void Resetcaption() { captionSpecified = false; }

	  private string _manufacturer;

	    /// <summary>
	    /// Field 2, key byte 0x12. Text is kept as received; nothing normalises or trims it.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"manufacturer", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string manufacturer
	    {
	      get {return _manufacturer;}
	      set {_manufacturer = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool manufacturerSpecified
	      {
		  get { return _manufacturer != null; }
		  set { if(value == (_manufacturer == null)) _manufacturer = value ? this.manufacturer : (string) null; }
	      }
	      private bool ShouldSerializemanufacturer() { return manufacturerSpecified; }
	      private void Resetmanufacturer() { manufacturerSpecified = false; }

	  private string _name;

	    /// <summary>
	    /// Field 3, key byte 0x1A.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string name
	    {
	      get {return _name;}
	      set {_name = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool nameSpecified
	      {
		  get { return _name != null; }
		  set { if(value == (_name == null)) _name = value ? this.name : (string) null; }
	      }
	      private bool ShouldSerializename() { return nameSpecified; }
	      private void Resetname() { nameSpecified = false; }

	  /// <summary>
	  /// Held as a string rather than a date type, so no parsing or format check happens here.
	  /// Whatever text arrives is written back unchanged.
	  /// </summary>
	  private string _releaseDate;

	    [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"releaseDate", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string releaseDate
	    {
	      get {return _releaseDate;}
	      set {_releaseDate = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool releaseDateSpecified
	      {
		  get { return _releaseDate != null; }
		  set { if(value == (_releaseDate == null)) _releaseDate = value ? this.releaseDate : (string) null; }
	      }
	      private bool ShouldSerializereleaseDate() { return releaseDateSpecified; }
	      private void ResetreleaseDate() { releaseDateSpecified = false; }

	  private string _serialNumber;

	    /// <summary>
	    /// Field 5, key byte 0x2A. Uniqueness is not enforced; two instances may carry the same
	    /// value.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"serialNumber", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string serialNumber
	    {
	      get {return _serialNumber;}
	      set {_serialNumber = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool serialNumberSpecified
	      {
		  get { return _serialNumber != null; }
		  set { if(value == (_serialNumber == null)) _serialNumber = value ? this.serialNumber : (string) null; }
	      }
	      private bool ShouldSerializeserialNumber() { return serialNumberSpecified; }
	      private void ResetserialNumber() { serialNumberSpecified = false; }

	  /// <summary>
	  /// Same lazy extension buffer as in the other contracts, keeping undeclared fields across a
	  /// round trip.
	  /// </summary>
	  private ProtoBuf.IExtension extensionObject;
	  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with a single optional 64-bit member. An instance with no value set writes no
    /// fields at all, only any extension data it holds.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(Name = "Win32_PhysicalMemory")]
    public class Win32_PhysicalMemory : object, ProtoBuf.IExtensible
    {
	  /// <summary>
	  /// ulong? so the full unsigned 64-bit range fits; null marks absence and 0 is still written.
	  /// </summary>
	  private  ulong? _capacity;

	    /// <summary>
	    /// Varint length grows with magnitude: 8589934592 (2^33) needs 34 bits, so it takes 5 bytes
	    /// after the key 0x08, while the maximum ulong takes 10.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"capacity", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public ulong? capacity
	    {
	      get {return _capacity;}
	      set {_capacity = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool capacitySpecified
	      {
		  get { return _capacity != null; }
		  // Setting the flag to false nulls the value so it is omitted on the next write.
		  set { if(value == (_capacity == null)) _capacity = value ? this.capacity : (ulong?) null; }
	      }
	      private bool ShouldSerializecapacity() { return capacitySpecified; }
	      private void Resetcapacity() { capacitySpecified = false; }

	  private ProtoBuf.IExtension extensionObject;
	  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract mixing two optional strings with one repeated string list at tag 2.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(Name = "Win32_NetworkAdapterConfiguration")]
    public class Win32_NetworkAdapterConfiguration : object, ProtoBuf.IExtensible
    {
	  /// <summary>
	  /// Field 1, length-delimited, key byte 0x0A; null leaves it out.
	  /// </summary>
	  private  string _description;

	    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"description", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string description
	    {
	      get {return _description;}
	      set {_description = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool descriptionSpecified
	      {
		  get { return _description != null; }
		  set { if(value == (_description == null)) _description = value ? this.description : (string) null; }
	      }
	      private bool ShouldSerializedescription() { return descriptionSpecified; }
	      private void Resetdescription() { descriptionSpecified = false; }

	  /// <summary>
	  /// readonly so the list instance is fixed for the object's life and is never null; callers
	  /// add, remove or clear entries instead of replacing it.
	  /// </summary>
	  private readonly List<string> _ipAddress = new List<string>();

	    /// <summary>
	    /// Repeated member, so it has no Specified flag and no IsRequired. Each entry is written as
	    /// its own key 0x12 plus length and bytes, in list order, with duplicates kept. An empty
	    /// list writes nothing. With no setter, protobuf-net adds read items to this existing list,
	    /// so reading into an instance that already holds entries appends to them.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(2, Name = @"ipAddress", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<string> ipAddress { get { return _ipAddress; } }
	  private string _macAddress;

	    /// <summary>
	    /// Tag 3 follows the list at tag 2, so on the wire the entries can sit between fields 1 and
	    /// 3.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"macAddress", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string macAddress
	    {
	      get {return _macAddress;}
	      set {_macAddress = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool macAddressSpecified
	      {
		  get { return _macAddress != null; }
		  // Setting the flag to false nulls the string; the list above has no such switch.
		  set { if(value == (_macAddress == null)) _macAddress = value ? this.macAddress : (string) null; }
	      }
	      private bool ShouldSerializemacAddress() { return macAddressSpecified; }
	      private void ResetmacAddress() { macAddressSpecified = false; }

	  /// <summary>
	  /// Extension buffer as in the other contracts.
	  /// </summary>
	  private ProtoBuf.IExtension extensionObject;
	  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with four optional unsigned numbers and one optional string, numbered 1 to 5.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(Name = "Win32_Processor")]
    public class Win32_Processor : object, ProtoBuf.IExtensible
    {
	  private  uint? _addressWidth;

	    /// <summary>
	    /// Field 1, varint, key byte 0x08. Any uint is accepted; no range check is made on the
	    /// value.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"addressWidth", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public uint? addressWidth
	    {
	      get {return _addressWidth;}
	      set {_addressWidth = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool addressWidthSpecified
	      {
		  get { return _addressWidth != null; }
		  set { if(value == (_addressWidth == null)) _addressWidth = value ? this.addressWidth : (uint?) null; }
	      }
	      private bool ShouldSerializeaddressWidth() { return addressWidthSpecified; }
	      private void ResetaddressWidth() { addressWidthSpecified = false; }

	  private uint? _maxClockSpeed;

	    /// <summary>
	    /// Field 2, key byte 0x10. For example 3400 encodes as 0xC8 0x1A, two bytes.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"maxClockSpeed", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public uint? maxClockSpeed
	    {
	      get {return _maxClockSpeed;}
	      set {_maxClockSpeed = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool maxClockSpeedSpecified
	      {
		  get { return _maxClockSpeed != null; }
		  set { if(value == (_maxClockSpeed == null)) _maxClockSpeed = value ? this.maxClockSpeed : (uint?) null; }
	      }
	      private bool ShouldSerializemaxClockSpeed() { return maxClockSpeedSpecified; }
	      private void ResetmaxClockSpeed() { maxClockSpeedSpecified = false; }

	  private string _name;

	    /// <summary>
	    /// The only string in this contract, key (3 &lt;&lt; 3) | 2 = 0x1A.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string name
	    {
	      get {return _name;}
	      set {_name = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool nameSpecified
	      {
		  get { return _name != null; }
		  set { if(value == (_name == null)) _name = value ? this.name : (string) null; }
	      }
	      private bool ShouldSerializename() { return nameSpecified; }
	      private void Resetname() { nameSpecified = false; }

	  private uint? _numberOfCores;

	    /// <summary>
	    /// Field 4, key byte 0x20. Nothing relates this value to field 5; either may be present
	    /// without the other.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"numberOfCores", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public uint? numberOfCores
	    {
	      get {return _numberOfCores;}
	      set {_numberOfCores = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool numberOfCoresSpecified
	      {
		  get { return _numberOfCores != null; }
		  set { if(value == (_numberOfCores == null)) _numberOfCores = value ? this.numberOfCores : (uint?) null; }
	      }
	      private bool ShouldSerializenumberOfCores() { return numberOfCoresSpecified; }
	      private void ResetnumberOfCores() { numberOfCoresSpecified = false; }

	  private uint? _numberOfLogicalProcessors;

	    /// <summary>
	    /// Field 5, key byte 0x28. Values below 128 fit in one varint byte, so 16 is written as
	    /// 0x28 0x10.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"numberOfLogicalProcessors", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public uint? numberOfLogicalProcessors
	    {
	      get {return _numberOfLogicalProcessors;}
	      set {_numberOfLogicalProcessors = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool numberOfLogicalProcessorsSpecified
	      {
		  get { return _numberOfLogicalProcessors != null; }
		  set { if(value == (_numberOfLogicalProcessors == null)) _numberOfLogicalProcessors = value ? this.numberOfLogicalProcessors : (uint?) null; }
	      }
	      private bool ShouldSerializenumberOfLogicalProcessors() { return numberOfLogicalProcessorsSpecified; }
	      private void ResetnumberOfLogicalProcessors() { numberOfLogicalProcessorsSpecified = false; }

	  /// <summary>
	  /// Extension buffer as in the other contracts.
	  /// </summary>
	  private ProtoBuf.IExtension extensionObject;
	  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with six optional members, three strings and three unsigned numbers, numbered 1 to
    /// 6.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(Name = "Win32_LogicalDisk")]
    public class Win32_LogicalDisk : object, ProtoBuf.IExtensible
    {
	  /// <summary>
	  /// Kept as a raw number; this class maps it to no names or enum.
	  /// </summary>
	  private  uint? _driveType;

	    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"driveType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public uint? driveType
	    {
	      get {return _driveType;}
	      set {_driveType = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool driveTypeSpecified
	      {
		  get { return _driveType != null; }
		  set { if(value == (_driveType == null)) _driveType = value ? this.driveType : (uint?) null; }
	      }
	      private bool ShouldSerializedriveType() { return driveTypeSpecified; }
	      private void ResetdriveType() { driveTypeSpecified = false; }

	  private string _fileSystem;

	    /// <summary>
	    /// Field 2, key byte 0x12, text stored as given.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"fileSystem", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string fileSystem
	    {
	      get {return _fileSystem;}
	      set {_fileSystem = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool fileSystemSpecified
	      {
		  get { return _fileSystem != null; }
		  set { if(value == (_fileSystem == null)) _fileSystem = value ? this.fileSystem : (string) null; }
	      }
	      private bool ShouldSerializefileSystem() { return fileSystemSpecified; }
	      private void ResetfileSystem() { fileSystemSpecified = false; }

	  /// <summary>
	  /// 64-bit unsigned to hold large byte counts. No check ties it to the size member; the class
	  /// accepts a value larger than size.
	  /// </summary>
	  private ulong? _freeSpace;

	    [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"freeSpace", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public ulong? freeSpace
	    {
	      get {return _freeSpace;}
	      set {_freeSpace = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool freeSpaceSpecified
	      {
		  get { return _freeSpace != null; }
		  set { if(value == (_freeSpace == null)) _freeSpace = value ? this.freeSpace : (ulong?) null; }
	      }
	      private bool ShouldSerializefreeSpace() { return freeSpaceSpecified; }
	      private void ResetfreeSpace() { freeSpaceSpecified = false; }

	  private string _name;

	    /// <summary>
	    /// Field 4, key byte 0x22.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string name
	    {
	      get {return _name;}
	      set {_name = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool nameSpecified
	      {
		  get { return _name != null; }
		  set { if(value == (_name == null)) _name = value ? this.name : (string) null; }
	      }
	      private bool ShouldSerializename() { return nameSpecified; }
	      private void Resetname() { nameSpecified = false; }

	  private ulong? _size;

	    /// <summary>
	    /// Field 5, key byte 0x28. A value of 1099511627776 (2^40) has 41 bits and so takes 6
	    /// varint bytes.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"size", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	    public ulong? size
	    {
	      get {return _size;}
	      set {_size = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool sizeSpecified
	      {
		  get { return _size != null; }
		  set { if(value == (_size == null)) _size = value ? this.size : (ulong?) null; }
	      }
	      private bool ShouldSerializesize() { return sizeSpecified; }
	      private void Resetsize() { sizeSpecified = false; }

	  private string _volumeName;

	    /// <summary>
	    /// Field 6, key byte 0x32. Null and a non-null value of any length are told apart only by
	    /// the flag below.
	    /// </summary>
	    [ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"volumeName", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string volumeName
	    {
	      get {return _volumeName;}
	      set {_volumeName = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool volumeNameSpecified
	      {
		  get { return _volumeName != null; }
		  set { if(value == (_volumeName == null)) _volumeName = value ? this.volumeName : (string) null; }
	      }
	      private bool ShouldSerializevolumeName() { return volumeNameSpecified; }
	      private void ResetvolumeName() { volumeNameSpecified = false; }

	  /// <summary>
	  /// Extension buffer as in the other contracts.
	  /// </summary>
	  private ProtoBuf.IExtension extensionObject;
	  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with two optional strings at tags 1 and 2.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContractAttribute(Name = "Win32_UserProfile")]
    public class Win32_UserProfile : object, ProtoBuf.IExtensible
    {
	  /// <summary>
	  /// Stored as a string, so any time format passes through unparsed and unchanged.
	  /// </summary>
	  private  string _lastUseTime;

	    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"lastUseTime", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string lastUseTime
	    {
	      get {return _lastUseTime;}
	      set {_lastUseTime = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool lastUseTimeSpecified
	      {
		  get { return _lastUseTime != null; }
		  set { if(value == (_lastUseTime == null)) _lastUseTime = value ? this.lastUseTime : (string) null; }
	      }
	      private bool ShouldSerializelastUseTime() { return lastUseTimeSpecified; }
	      private void ResetlastUseTime() { lastUseTimeSpecified = false; }

	  /// <summary>
	  /// Field 2, key byte 0x12. The name is used exactly as spelled, with a lower-case first
	  /// letter, both in the property and in the contract member name.
	  /// </summary>
	  private string _sID;

	    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"sID", DataFormat = ProtoBuf.DataFormat.Default)]
	    public string sID
	    {
	      get {return _sID;}
	      set {_sID = value;}
	    }
	      [System.Xml.Serialization.XmlIgnore]
	      [System.ComponentModel.Browsable(false)]
	      public bool sIDSpecified
	      {
		  get { return _sID != null; }
		  set { if(value == (_sID == null)) _sID = value ? this.sID : (string) null; }
	      }
	      private bool ShouldSerializesID() { return sIDSpecified; }
	      private void ResetsID() { sIDSpecified = false; }

	  /// <summary>
	  /// Extension buffer as in the other contracts, keeping unknown tags from incoming data.
	  /// </summary>
	  private ProtoBuf.IExtension extensionObject;
	  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
