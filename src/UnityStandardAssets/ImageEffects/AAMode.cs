/*
 * Lists the antialiasing modes an image effect can choose from. Their underlying values run from 0
 * in declared order.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
public enum AAMode
{
    FXAA2,
    FXAA3Console,
    FXAA1PresetA,
    FXAA1PresetB,
    NFAA,
    SSAA,
    DLAA,
}
}
