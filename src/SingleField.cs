using System;

namespace pspVideo9
{
    /// <summary>
    /// One named entry of a saved list: a profile, or a text of a TwoDList.
    /// </summary>
    public abstract class SingleField
    {
        public abstract string getName();
    }
}
