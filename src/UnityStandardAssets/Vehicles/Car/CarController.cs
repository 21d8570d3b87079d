/*
 * Declares enums for which wheels a car drives and which unit its speed uses. They are internal,
 * so they are visible only inside this assembly.
 */
using UnityEngine;
#pragma warning disable 618,649

namespace UnityStandardAssets.Vehicles.Car
{
internal enum CarDriveType
{
    FrontWheelDrive,
    RearWheelDrive,
    FourWheelDrive
}
internal enum SpeedType
{
    MPH,
    KPH
}

}
