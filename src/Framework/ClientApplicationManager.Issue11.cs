using System;
using System.Collections.Generic;

namespace Veldazo
{
	public partial class ClientApplicationManager
	{
	}
}
