/*
 * Declares two native callback delegates, each taking environment and class handles.
 */
using System;

internal delegate double _JniMarshal_PP_D (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
