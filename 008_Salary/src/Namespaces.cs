// The forms' `using Accounting;` and `using AccountingGold;` name namespaces of the Accounting
// library; none of the types used here comes from them, so empty declarations let those lines
// compile until the Accounting assembly is referenced.
namespace Accounting { }
namespace AccountingGold { }
