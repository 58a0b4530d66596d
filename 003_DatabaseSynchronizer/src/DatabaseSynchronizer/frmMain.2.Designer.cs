namespace DatabaseSynchronizer
{
    partial class frmMain
    {
    }
}
