namespace Ixdenex.gui
{
    /// <summary>
    /// The model values that a view binds to.
    /// </summary>
    public interface IViewData
    {
    }
}
