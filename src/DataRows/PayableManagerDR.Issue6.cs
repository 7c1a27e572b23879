using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableManagerDR
	{
		public bool AllowOutOfBranchPayableContracts { get { return GetBool("AllowOutOfBranchPayableContracts"); } set { SetValue("AllowOutOfBranchPayableContracts", value); } }
		public bool AutoApproveBestContractForQuantity { get { return GetBool("AutoApproveBestContractForQuantity"); } set { SetValue("AutoApproveBestContractForQuantity", value); } }
	}
}
