// The _JniMarshal_* delegates give the native shape of each n_ callback: P/L are handles, I int,
// J long, Z bool, V void; the letters after the underscore give the return type.
using System;

internal delegate void _JniMarshal_PPIZLII_V (IntPtr p0, IntPtr p1, int p2, bool p3, IntPtr p4, int p5, int p6);
internal delegate void _JniMarshal_PPI_V (IntPtr p0, IntPtr p1, int p2);
internal delegate IntPtr _JniMarshal_PPJ_L (IntPtr p0, IntPtr p1, long p2);
internal delegate void _JniMarshal_PPLIL_V (IntPtr p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
internal delegate void _JniMarshal_PPLLII_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4, int p5);
internal delegate void _JniMarshal_PPLLIZL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4, bool p5, IntPtr p6);
internal delegate void _JniMarshal_PPLLLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5);
internal delegate void _JniMarshal_PPLLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate void _JniMarshal_PPLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate bool _JniMarshal_PPLL_Z (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPL_V (IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPZ_V (IntPtr p0, IntPtr p1, bool p2);
internal delegate int _JniMarshal_PP_I (IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PP_V (IntPtr p0, IntPtr p1);
internal delegate bool _JniMarshal_PP_Z (IntPtr p0, IntPtr p1);
