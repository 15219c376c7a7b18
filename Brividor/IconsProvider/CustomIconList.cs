using System.Collections.Generic;

namespace Brividor.IconsProvider
{
    /// <summary>
    /// The custom icons of one size, in the order of the IconsParams table.
    /// </summary>
    public class CustomIconList : List<CustomIcon>
    {
    }
}
