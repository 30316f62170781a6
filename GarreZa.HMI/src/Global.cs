/*
 * Holds the shared user settings and the version read at startup.
 */
using System;

namespace GarreZa.HMI
{
    public static class Global
    {
        public static UserSettings Settings { get; set; } = new UserSettings();
        public static Version CurrentAppVersion { get; internal set; }
    }
}
