// The _JniMarshal_* delegates give the native shape of each n_ callback: P/L are handles, I int,
// J long, Z bool, V void; the letters after the underscore give the return type.
using System;

internal delegate bool _JniMarshal_PPILLI_Z (IntPtr p0, IntPtr p1, int p2, IntPtr p3, IntPtr p4, int p5);
internal delegate void _JniMarshal_PPI_V (IntPtr p0, IntPtr p1, int p2);
internal delegate void _JniMarshal_PPL_V (IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPZ_V (IntPtr p0, IntPtr p1, bool p2);
internal delegate int _JniMarshal_PP_I (IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PP_V (IntPtr p0, IntPtr p1);
internal delegate bool _JniMarshal_PP_Z (IntPtr p0, IntPtr p1);
