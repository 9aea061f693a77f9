/*
 * Describes a terrain class by name, terrain exponent and laminar wind layer height, as used by
 * the default table in Location.
 */
namespace Alrolio.Model
{
	public class Landscape
	{
		#region Construction
		
		/// <summary>
		/// Both the parameterless constructor and an omitted id leave ID at -1, while built-in
		/// entries use 0 upward.
		/// </summary>
		public Landscape() { this.ID = -1; }
		public Landscape(string name, string description, double terrainExponent, double heightLaminarWindLayer, int id = -1)
		{
			this.Name					= name;
			this.Description			= description;
			this.TerrainExponent			= terrainExponent;
			this.HeightLaminarWindLayer	= heightLaminarWindLayer;
			this.ID						= id;
		}
		#endregion // Construction
		
		#region Properties
		
		public int		ID							{ get; set; }
		public string	Name						{ get; set; }
		public string	Description					{ get; set; }
		public double	TerrainExponent					{ get; set; }
		public double	HeightLaminarWindLayer	{ get; set; }
		#endregion Properties
	}
}
