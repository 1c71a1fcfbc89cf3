/*
 * Names Windows registry root keys by their standard predefined handle values, and numbers
 * registry value kinds with this enum's own codes.
 */
using System;

namespace FenvoBex.Hal.Vendors.Visiowave {
    public enum BaseKey : uint {
        HKEY_CLASSES_ROOT = 0x80000000,
        HKEY_CURRENT_USER = 0x80000001,
        HKEY_LOCAL_MACHINE = 0x80000002,
        HKEY_USERS = 0x80000003,
        HKEY_CURRENT_CONFIG = 0x80000005,
    }

    public enum ValueType {
        BINARY = 0,
        DWORD = 1,
        EXPANDED_STRING = 2,
        MULTI_STRING = 3,
        STRING = 4,
    }
}
