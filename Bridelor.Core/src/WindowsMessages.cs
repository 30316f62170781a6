/*
 * Win32 constants for WM_DEVICECHANGE: the arrival and removal events, and the device types a
 * notification can name.
 */
namespace Bridelor.Core
{
    public static class WindowsMessages
    {
        public const int WM_DEVICECHANGE = 0x0219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVTYP_VOLUME = 0x0002;
        public const int DBT_DEVTYP_DEVICEINTERFACE = 0x0005;
        public const int DBT_DEVTYP_HANDLE = 0x0006;
        public const int DBT_DEVTYP_OEM = 0x0000;
        public const int DBT_DEVTYP_PORT = 0x0003;
    }
}
