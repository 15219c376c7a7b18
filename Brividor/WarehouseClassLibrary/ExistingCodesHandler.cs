/*
 * Delegate type for parameterless callbacks that return a Dictionary mapping strings to strings.
 */
using System.Collections.Generic;

namespace Brividor.WarehouseClassLibrary
{
    public delegate Dictionary<string, string> ExistingCodesHandler();
}
