// frmProductFactor.cs imports the namespace Systems.Input; none of its types is used, so it is empty.
namespace Systems.Input
{
}
