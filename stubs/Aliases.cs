// Type aliases: one C++ type that the decompiled code names two ways (global using aliases).
global using CString = ATL.cj;   // MFC's CString is ATL's CStringT instance ATL.cj
