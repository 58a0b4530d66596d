// Namespaces that Loan's files import and that hold nothing they use (LoanShared.cs,
// frmLoanReturn.cs, LoanZalmetroLib.cs): declared so the using lines resolve.
namespace Lib.Common { }
namespace Lib.Data { }
namespace Lib.Command { }
namespace Lib.Win.Grid { }
namespace Lib.TempDs { }
namespace AccountingClassLib { }
