/*
 * A change counter starting at 1 that Change increments. Each increment is also passed up the
 * parent chain, so a parent's value moves whenever any descendant changes.
 */
namespace VelmeTro.Pattern
{
    public class Status
    {
        private ulong TheStatus;
        private Status TheParent;

        public Status(Status Parent)
        {
            TheStatus = 1;
            TheParent = Parent;
        }

        public ulong Value
        {
            get 
            { return TheStatus; }
        }

        public void Change()
        {
            // 64-bit unsigned, so the count can grow far before wrapping.
            TheStatus += 1;

            if (TheParent != null)
            {
                TheParent.Change();
            }
        }
    }
}
