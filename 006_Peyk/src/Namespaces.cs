// Namespaces frmOrder.Handlers.cs imports and uses nothing from (their classes are not in the project).
namespace Peyk.Forms.ds.dsAccountAccessTableAdapters { }
namespace Peyk.Objects { }
