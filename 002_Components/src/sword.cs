// The namespace `using sword;` names (obneniaDataGridView.cs, obneniaDataGridViewComboBoxCell.cs);
// nothing is taken from it.
namespace sword
{
}
