namespace Brividor.IconsProvider
{
    /// <summary>
    /// Icon sizes; the value is the side in pixels.
    /// </summary>
    public enum IconSize
    {
        Size16 = 16,
        Size24 = 24,
        Size32 = 32,
        Size48 = 48,
        Size128 = 128
    }
}
