namespace Brividor.GraphicHelpers
{
    /// <summary>
    /// Tipos de filtro ese los cuatro bordes de un rectángulo.
    /// </summary>
    [System.Serializable]
    public enum RectangleEdgeFilter
    {
        /// <summary>
        /// Each corner takes its own bit so several corners can be combined in one value; None
        /// means no bits are set.
        /// </summary>
        None = 0,

        TopLeft = 1,

        TopRight = 2,

        BottomLeft = 4,

        BottomRight = 8,

        /// <summary>
        /// Union of the four corner bits, 15 in total, so a value is tested one corner at a time
        /// with a bitwise AND.
        /// </summary>
        All = TopLeft | TopRight | BottomLeft | BottomRight
    }
}
