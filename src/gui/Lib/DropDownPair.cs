namespace Ixdenex.gui.Lib
{
    /// <summary>
    /// An item of a drop-down list: the name it shows and the value it stands for.
    /// </summary>
    public class DropDownPair<TName, TValue>
    {
        public DropDownPair(TName name, TValue value)
        {
            Name = name;
            Value = value;
        }

        public TName Name { get; set; }

        public TValue Value { get; private set; }
    }
}
