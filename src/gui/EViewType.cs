/*
 * Lists the kinds of view a BaseView can be set to; SetView records one.
 */
namespace Ixdenex.gui
{
    public enum EViewType
    {
        AFIn,
        All,
        InOutMixer
    }
}
