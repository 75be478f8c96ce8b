/*
 * Declares the analytics enums: logging detail, the outcome of recording an event, and user
 * gender.
 */
using UnityEngine;

namespace Analytics
{
    public enum LogLevel
    {
        None,
        CriticalOnly,
        Debug,
        All
    }

    /// <summary>
    /// Explicit values give each status a fixed integer code.
    /// </summary>
    public enum EventRecordStatus
    {
        Failed = 0,
        Recorded = 1,
        UniqueCountExceeded = 2,
        ParamsCountExceeded = 3,
        LogCountExceeded = 4,
        LoggingDelayed = 5
    }

    public enum UserGender
    {
        None,
        Male,
        Female
    }
}
