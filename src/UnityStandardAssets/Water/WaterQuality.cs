/*
 * Ranks water quality with explicit numbers from Low 0 to High 2, so a larger value means higher
 * quality.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low = 0,
}
}
