/*
 * Declares a serializable enum with two tangent options: Cardinal and TCB.
 */
using UnityEngine;
using System;

[Serializable]
public enum TangentsMode { Cardinal, TCB }
