/*
 * Groups projects under a named solution; Projects can only be assigned inside this class.
 */
using System;
using System.Collections.ObjectModel;

namespace Alrolio.Model
{
	public class Solution
	{
		#region Properties
		
		public string				Name			{ get; set; }
		public DateTime				CreationTime	{ get; set; }
		public Collection<Project>	Projects		{ get; private set; }
		#endregion Properties
	}
}
