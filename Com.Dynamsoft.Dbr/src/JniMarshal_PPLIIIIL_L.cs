/*
 * Declares a delegate type for native calls taking pointers and ints, returning a pointer.
 */
using System;

/// <summary>
/// Parameter order and types must match the native signature exactly.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLIIIIL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4, IntPtr p5);
