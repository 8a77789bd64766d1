/*
 * Names six blending choices; the enum itself holds no behavior.
 */
using UnityEngine;

public enum BlendMode
{
    Copy,
    Multiply,
    MultiplyDouble,
    Add,
    AddSmoooth,
    Blend,
}
