/*
 * Parameterless delegate type that returns a string-to-string Dictionary.
 */
using System.Collections.Generic;

namespace Brividor.Prestations
{
    public delegate Dictionary<string, string> ExistingCodesHandler();
}
