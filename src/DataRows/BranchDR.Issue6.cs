using System;
using System.Data;

namespace Veldazo
{
	public partial class BranchDR
	{
		public int BranchManager { get { return GetInt("BranchManager"); } set { SetValue("BranchManager", value); } }
		public int SalesOrderPostingBranch { get { return GetInt("SalesOrderPostingBranch"); } set { SetValue("SalesOrderPostingBranch", value); } }
	}
}
