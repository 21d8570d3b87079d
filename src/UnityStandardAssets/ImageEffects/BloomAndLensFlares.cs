/*
 * Declares option enums for bloom and lens flare effects. The blend mode has explicit values of 0
 * and 1; the others number from 0 in order.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
public enum TweakMode34
{
	Basic,
	Complex
}
public enum HDRBloomMode
{
	Auto,
	On,
	Off
}

public enum BloomScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

public enum LensflareStyle34
{
	Ghosting,
	Anamorphic,
	Combined
}
}
