/*
 * Holds a project's name, description, creation time and location together with a Tree that only
 * this class can assign.
 */
using System;

namespace Alrolio.Model
{
	/// <summary>
	/// ALROLIO4 Project.
	/// </summary>
	public class Project
	{
		#region Properties
		
		public string		Name			{ get; set; }
		public string		Description		{ get; set; }
		public DateTime		CreationTime	{ get; set; }
		public Location		Location		{ get; set; }
		public Tree			Tree					{ get; private set; }
		#endregion Properties
	}
}
