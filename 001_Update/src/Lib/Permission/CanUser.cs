namespace Lib.Permission
{
    /// <summary>
    /// What the user may do on a form; the navigator enables its buttons from it.
    /// </summary>
    public class CanUser
    {
        public bool CanShow = true;
        public bool CanUpdate = true;
        public bool CanInsert = true;
        public bool CanDelete = true;
        public bool CanPrint = true;

        public CanUser()
        {
        }

        public CanUser(bool CanShow, bool CanUpdate, bool CanInsert, bool CanDelete, bool CanPrint)
        {
            this.CanShow = CanShow;
            this.CanUpdate = CanUpdate;
            this.CanInsert = CanInsert;
            this.CanDelete = CanDelete;
            this.CanPrint = CanPrint;
        }

        /// <summary>
        /// What both allow.
        /// </summary>
        public static CanUser operator &(CanUser a, CanUser b)
        {
            return new CanUser(a.CanShow && b.CanShow, a.CanUpdate && b.CanUpdate, a.CanInsert && b.CanInsert, a.CanDelete && b.CanDelete, a.CanPrint && b.CanPrint);
        }
    }
}
