// One type under two names (own types): the obfuscated template-instance names are the same
// CArray instances as the named ones, so they are aliases, not separate types.
global using ayk = WlNetArray;      // CArray<CWlNet>
global using ayl = AvailNetArray;   // CArray<CAvailNet>
global using ado = DptNodeArray;    // CArray<DPTNode>
