/*
 * Turns a deserialized system-information object into either a whole SystemInfo or one section of
 * it, chosen by the type argument T. Build calls each Enrich step in turn. A step acts only when T
 * is its section type or SystemInfo. It copies each value whose Specified flag is set, leaving the
 * rest null, and stores the section in the shared _systemInfo. The step whose type equals T also
 * stores its section in _result, which Build returns. When T is SystemInfo, Build returns the
 * assembled object, and a T that matches no section yields default(T).
 */
using AgentFramework.WMI;
using System;
using System.Collections.Generic;
using System.Management;
using IntegratorController;
using OperatingSystem = AgentFramework.WMI.OperatingSystem;


namespace AgentFramework
{
    public class SystemInfoBuilder<T>
    {
        #region Constructor

        /// <summary>
        /// Rejects a null source up front, since every Enrich step reads from it; the SystemInfo
        /// test is fixed here so it runs once per builder.
        /// </summary>
        public SystemInfoBuilder(Win32_SystemInfo deserializedSystemInfo)
        {
            if (deserializedSystemInfo == null)
            {
                throw new ArgumentNullException("deserializedSystemInfo");
            }

            _deserializedSystemInfo = deserializedSystemInfo;
            _systemInfo = new SystemInfo();
            _isSystemRequest = typeof(T) == typeof(SystemInfo);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// At most one Enrich step assigns _result, because each one compares typeof(T) with its
        /// own section type; for example, T = List&lt;Processor&gt; passes only in
        /// EnrichProcessors, which fills both _systemInfo.processor and _result. With T =
        /// SystemInfo no step assigns _result, but every step fills its section.
        /// </summary>
        public T Build()
        {
            EnrichOperatingSystems();
            EnrichBios();
            EnrichNetworkAdapterConfigurations();
            EnrichPhysicalMemory();
            EnrichProcessors();
            EnrichLogicalDisks();
            EnrichUserProfiles();
            EnrichDeviceType();

            // For example, T = BIOS with a null bios source leaves _result unset, so the caller
            // receives null.
            if (!_isSystemRequest && _result == null)
            {
                // Something was requested that does not exist in the structure or
                // no hardware info was received.
                return default(T);
            }

            // The whole object is assigned only here, after every Enrich step has filled its
            // section.
            if (_isSystemRequest)
            {
                _result = (T)(object)_systemInfo;
            }

            return _result;
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Skips the section entirely when the source operating system is null, leaving it unset on
        /// _systemInfo. Convert.ToUInt16 throws OverflowException for a specified service pack
        /// number outside 0 to 65535.
        /// </summary>
        private void EnrichOperatingSystems()
        {
            if (_deserializedSystemInfo.operatingSystem != null && (typeof(T) == typeof(OperatingSystem) || _isSystemRequest))
            {
                _systemInfo.operatingSystem = new OperatingSystem
                {
                    buildNumber = _deserializedSystemInfo.operatingSystem.buildNumberSpecified ? _deserializedSystemInfo.operatingSystem.buildNumber : null,
                    caption = _deserializedSystemInfo.operatingSystem.captionSpecified ? _deserializedSystemInfo.operatingSystem.caption : null,
                    csName = _deserializedSystemInfo.operatingSystem.csNameSpecified ? _deserializedSystemInfo.operatingSystem.csName : null,
                    osArchitecture = _deserializedSystemInfo.operatingSystem.osArchitectureSpecified ? _deserializedSystemInfo.operatingSystem.osArchitecture : null,
                    servicePackMajorVersion = _deserializedSystemInfo.operatingSystem.servicePackMajorVersionSpecified ? Convert.ToUInt16(_deserializedSystemInfo.operatingSystem.servicePackMajorVersion) : (ushort?)null,
                    servicePackMinorVersion = _deserializedSystemInfo.operatingSystem.servicePackMinorVersionSpecified ? Convert.ToUInt16(_deserializedSystemInfo.operatingSystem.servicePackMinorVersion) : (ushort?)null,
                    systemDrive = _deserializedSystemInfo.operatingSystem.systemDriveSpecified ? _deserializedSystemInfo.operatingSystem.systemDrive : null
                };

                if (typeof(T) == typeof(OperatingSystem))
                {
                    _result = (T)(object)_systemInfo.operatingSystem;
                }
            }
        }

        /// <summary>
        /// Follows the operating system step; releaseDate goes through ManagementDateTimeConverter,
        /// which parses the DMTF date string into a DateTime.
        /// </summary>
        private void EnrichBios()
        {
            if (_deserializedSystemInfo.bios != null && (typeof(T) == typeof(BIOS) || _isSystemRequest))
            {
                _systemInfo.bios = new BIOS
                {
                    caption = _deserializedSystemInfo.bios.captionSpecified ? _deserializedSystemInfo.bios.caption : null,
                    manufacturer = _deserializedSystemInfo.bios.manufacturerSpecified ? _deserializedSystemInfo.bios.manufacturer : null,
                    name = _deserializedSystemInfo.bios.nameSpecified ? _deserializedSystemInfo.bios.name : null,
                    releaseDate = _deserializedSystemInfo.bios.releaseDateSpecified ? ManagementDateTimeConverter.ToDateTime(_deserializedSystemInfo.bios.releaseDate) : (DateTime?)null,
                    serialNumber = _deserializedSystemInfo.bios.serialNumberSpecified ? _deserializedSystemInfo.bios.serialNumber : null,
                };

                if (typeof(T) == typeof(BIOS))
                {
                    _result = (T)(object)_systemInfo.bios;
                }
            }
        }

        /// <summary>
        /// The source list must be non-null, since its Count is read directly. An empty source
        /// gives an empty, non-null list, which Build returns for T = List&lt;PhysicalMemory&gt;
        /// instead of default.
        /// </summary>
        private void EnrichPhysicalMemory()
        {
            if (typeof(T) == typeof(List<PhysicalMemory>) || _isSystemRequest)
            {
                _systemInfo.physicalMemory = new List<PhysicalMemory>();
                if (_deserializedSystemInfo.physicalMemory.Count > 0)
                {
                    foreach (var win32PhysicalMemory in _deserializedSystemInfo.physicalMemory)
                    {
                        _systemInfo.physicalMemory.Add(new PhysicalMemory
                        {
                            capacity = win32PhysicalMemory.capacitySpecified ? win32PhysicalMemory.capacity : (ulong?)null
                        });
                    }
                }

                if (typeof(T) == typeof(List<PhysicalMemory>))
                {
                    _result = (T)(object)_systemInfo.physicalMemory;
                }
            }
        }

        /// <summary>
        /// ipAddress is the only value copied without a Specified check, so the new object holds
        /// the same list instance as the source entry.
        /// </summary>
        private void EnrichNetworkAdapterConfigurations()
        {
            if (typeof(T) == typeof(List<NetworkAdapterConfiguration>) || _isSystemRequest)
            {
                _systemInfo.networkAdapterConfiguration = new List<NetworkAdapterConfiguration>();
                if (_deserializedSystemInfo.networkAdapterConfiguration.Count > 0)
                {
                    foreach (var win32NetworkAdapterConfiguration in _deserializedSystemInfo.networkAdapterConfiguration)
                    {
                        _systemInfo.networkAdapterConfiguration.Add(new NetworkAdapterConfiguration
                        {
                            description = win32NetworkAdapterConfiguration.descriptionSpecified ? win32NetworkAdapterConfiguration.description : null,
                            ipAddress = win32NetworkAdapterConfiguration.ipAddress,
                            macAddress = win32NetworkAdapterConfiguration.macAddressSpecified ? win32NetworkAdapterConfiguration.macAddress : null
                        });
                    }
                }

                if (typeof(T) == typeof(List<NetworkAdapterConfiguration>))
                {
                    _result = (T)(object)_systemInfo.networkAdapterConfiguration;
                }
            }
        }

        /// <summary>
        /// addressWidth is narrowed by Convert.ToUInt16, which throws OverflowException above
        /// 65535; clock speed and core counts are copied as uint.
        /// </summary>
        private void EnrichProcessors()
        {
            if (typeof(T) == typeof(List<Processor>) || _isSystemRequest)
            {
                _systemInfo.processor = new List<Processor>();
                if (_deserializedSystemInfo.processor.Count > 0)
                {
                    foreach (var win32Processor in _deserializedSystemInfo.processor)
                    {
                        _systemInfo.processor.Add(new Processor
                        {
                            addressWidth = win32Processor.addressWidthSpecified ? Convert.ToUInt16(win32Processor.addressWidth) : (ushort?)null,
                            maxClockSpeed = win32Processor.maxClockSpeedSpecified ? win32Processor.maxClockSpeed : (uint?)null,
                            name = win32Processor.nameSpecified ? win32Processor.name : null,
                            numberOfCores = win32Processor.numberOfCoresSpecified ? win32Processor.numberOfCores : (uint?)null,
                            numberOfLogicalProcessors = win32Processor.numberOfLogicalProcessorsSpecified ? win32Processor.numberOfLogicalProcessors : (uint?)null
                        });
                    }
                }

                if (typeof(T) == typeof(List<Processor>))
                {
                    _result = (T)(object)_systemInfo.processor;
                }
            }
        }

        /// <summary>
        /// Each disk is mapped field by field; size and freeSpace stay nullable ulong, so an
        /// unspecified value reads as null rather than 0.
        /// </summary>
        private void EnrichLogicalDisks()
        {
            if (typeof(T) == typeof(List<LogicalDisk>) || _isSystemRequest)
            {
                _systemInfo.logicalDisk = new List<LogicalDisk>();
                if (_deserializedSystemInfo.logicalDisk.Count > 0)
                {
                    foreach (var win32LogicalDisk in _deserializedSystemInfo.logicalDisk)
                    {
                        _systemInfo.logicalDisk.Add(new LogicalDisk
                        {
                            driveType = win32LogicalDisk.driveTypeSpecified ? win32LogicalDisk.driveType : (uint?)null,
                            fileSystem = win32LogicalDisk.fileSystemSpecified ? win32LogicalDisk.fileSystem : null,
                            freeSpace = win32LogicalDisk.freeSpaceSpecified ? win32LogicalDisk.freeSpace : (ulong?)null,
                            name = win32LogicalDisk.nameSpecified ? win32LogicalDisk.name : null,
                            size = win32LogicalDisk.sizeSpecified ? win32LogicalDisk.size : (ulong?)null,
                            volumeName = win32LogicalDisk.volumeNameSpecified ? win32LogicalDisk.volumeName : null
                        });
                    }
                }

                if (typeof(T) == typeof(List<LogicalDisk>))
                {
                    _result = (T)(object)_systemInfo.logicalDisk;
                }
            }
        }

        /// <summary>
        /// lastUseTime is parsed from DMTF text like the BIOS release date; sID is copied as a
        /// string.
        /// </summary>
        private void EnrichUserProfiles()
        {
            if (typeof(T) == typeof(List<UserProfile>) || _isSystemRequest)
            {
                _systemInfo.userProfile = new List<UserProfile>();
                if (_deserializedSystemInfo.userProfile.Count > 0)
                {
                    foreach (var win32UserProfile in _deserializedSystemInfo.userProfile)
                    {
                        _systemInfo.userProfile.Add(new UserProfile
                        {
                            lastUseTime = win32UserProfile.lastUseTimeSpecified ? ManagementDateTimeConverter.ToDateTime(win32UserProfile.lastUseTime) : (DateTime?)null,
                            sID = win32UserProfile.sIDSpecified ? win32UserProfile.sID : null
                        });
                    }
                }

                if (typeof(T) == typeof(List<UserProfile>))
                {
                    _result = (T)(object)_systemInfo.userProfile;
                }
            }
        }

        /// <summary>
        /// Requires a non-null source deviceType even for the fallback, so a null source leaves the
        /// section untouched on _systemInfo and, for T equal to the device type, leaves _result
        /// unset.
        /// </summary>
        private void EnrichDeviceType()
        {
            if (_deserializedSystemInfo.deviceType != null && (typeof(T) == typeof(SystemInfo.DeviceType) || _isSystemRequest))
            {
                // When the type is not flagged as specified, the value falls back to Workstation.
                _systemInfo.deviceType = _deserializedSystemInfo.deviceTypeSpecified ? (SystemInfo.DeviceType)_deserializedSystemInfo.deviceType.Value : SystemInfo.DeviceType.Workstation;
                if (typeof(T) == typeof(SystemInfo.DeviceType))
                {
                    _result = (T)(object)_systemInfo.deviceType;
                }
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Source read by every Enrich step and never modified here.
        /// </summary>
        private readonly Win32_SystemInfo _deserializedSystemInfo;
        /// <summary>
        /// True when T is SystemInfo, which makes every step fill its section.
        /// </summary>
        private readonly bool _isSystemRequest;
        /// <summary>
        /// Shared accumulator; only sections whose step passes its type test are filled, and the
        /// others keep their initial values.
        /// </summary>
        private readonly SystemInfo _systemInfo;
        /// <summary>
        /// Set by at most one section step; it stays default(T) when no step matches.
        /// </summary>
        private T _result;

        #endregion
    }
}
