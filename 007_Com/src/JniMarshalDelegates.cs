using System;

/// <summary>
/// Name suffix: P is a pointer, I a Java int, L a Java object reference; after the underscore V is
/// void and L an object reference.
/// </summary>
internal delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);

internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);

internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
