/*
 * Holds one tree species' name and its elasticity limit, strength and drag coefficient values, as
 * listed in Tree's default table.
 */
namespace Alrolio.Model
{
	public class TreeSpecies
	{
		#region Construction

		/// <summary>
		/// ID stays -1 when no id is given, a value no built-in entry uses since they start at 0.
		/// </summary>
		public TreeSpecies() { this.ID = -1; }
		public TreeSpecies(string scientificName, double elasticityLimit, double treeSpecisStrength, double dragCoefficient, int id = -1)
		{
			this.ScientificName		= scientificName;
			this.TreeSpecisStrength	= treeSpecisStrength;
			this.ElasticityLimit	= elasticityLimit;
			this.DragCoefficient	= dragCoefficient;
			this.ID					= id;
		}

		#endregion // Construction
		
		#region Properties
		
		public int		ID						{ get; set; }
		public string	ScientificName			{ get; set; }
		public double	TreeSpecisStrength		{ get; set; }
		public double	ElasticityLimit			{ get; set; }
		public double	DragCoefficient			{ get; set; }
		#endregion Properties
	}
}
