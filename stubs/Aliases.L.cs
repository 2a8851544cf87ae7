// One type under two names (library types): MFC's CString is ATL's CStringT instance ATL.cj.
global using CString = ATL.cj;
