/*
 * Holds a tree's species and load factors, and supplies a shared table of 44 built-in species
 * created on the first read of DefaultSpecies. The table is built once and cached in a static
 * field; every later read returns the same array and the same TreeSpecies objects, so editing an
 * entry changes it for all callers.
 */
namespace Alrolio.Model
{
	/// <summary>
	/// ALROLIO4 Tree.
	/// </summary>
	public class Tree
	{
		#region Properties
		static TreeSpecies[] _defaultSpecies;
		public static TreeSpecies[] DefaultSpecies
		{
			get
			{
				if(_defaultSpecies == null)
				{
					// Each entry's ID equals its array index, so DefaultSpecies[8] is Fagus
					// sylvatica. Arguments follow the TreeSpecies constructor order, not the
					// property order: for Acer pseudoplatanus, 0.29 is ElasticityLimit, 2.5 is
					// TreeSpecisStrength and 0.25 is DragCoefficient.
					_defaultSpecies = new TreeSpecies[]
					{
						new TreeSpecies("Acer pseudoplatanus", 0.29, 2.5, 0.25, 0),
						new TreeSpecies("Acer negundo", 0.36, 2, 0.25, 1),
						new TreeSpecies("Acer campestre", 0.43, 2.55, 0.25, 2),
						new TreeSpecies("Acer saccharinum", 0.33, 2, 0.25, 3),
						new TreeSpecies("Acer saccharum", 0.36, 2, 0.25, 4),

						new TreeSpecies("Pyrus spec", 0.29, 1.7, 0.3, 5),
						new TreeSpecies("Betula pendula", 0.31, 2.2, 0.12, 6),
						new TreeSpecies("Carpinus betulus", 0.18, 1.6, 0.25, 7),
						new TreeSpecies("Fagus sylvatica", 0.26, 2.25, 0.25, 8),
						new TreeSpecies("Pseudotsuga menziesii", 0.2, 2, 0.2, 9),
						new TreeSpecies("Quercus robur", 0.41, 2.8, 0.25, 10),
						new TreeSpecies("Quercus rubra", 0.28, 2, 0.25, 11),
						new TreeSpecies("Betulaceae", 0.25, 2, 0.25, 12),
						new TreeSpecies("Fraxinus excelsior", 0.42, 2.6, 0.2, 13),
						new TreeSpecies("Picea abies", 0.23, 2.1, 0.2, 14),
						new TreeSpecies("Se-Picea abies", 0.18, 1.6, 0.2, 15),
						new TreeSpecies("Ailanthus altissima", 0.25, 1.6, 0.15, 16),
						new TreeSpecies("Castanea sativa", 0.42, 2.5, 0.25, 17),
						new TreeSpecies("Aesculus hippocastanum", 0.27, 1.4, 0.35, 18),
						new TreeSpecies("Pinaceae spec", 0.29, 1.7, 0.15, 19),
						new TreeSpecies("Larix spec", 0.32, 1.7, 0.15, 20),
						new TreeSpecies("Tilia x europaea", 0.24, 1.7, 0.25, 21),
						new TreeSpecies("Tilia x euchlora", 0.25, 1.75, 0.25, 22),
						new TreeSpecies("Tilia tomentosa", 0.24, 2, 0.25, 23),
						new TreeSpecies("Tilia platyphyllos", 0.25, 2, 0.25, 24),
						new TreeSpecies("Tilia cordata", 0.24, 2, 0.25, 25),
						new TreeSpecies("Sequoiadendron giganteum", 0.4, 1.8, 0.2, 26),
						new TreeSpecies("Sorbus intermedia", 0.27, 1.6, 0.25, 27),
						new TreeSpecies("Populus x canadensis ", 0.33, 2, 0.2, 28),
						new TreeSpecies("Populus nigra Italica", 0.22, 1.6, 0.3, 29),
						new TreeSpecies("Populus nigra", 0.28, 2, 0.2, 30),
						new TreeSpecies("Picea omorika", 0.31, 2, 0.2, 31),
						
						new TreeSpecies("Platanus spec", 0.43, 2.7, 0.25, 32),
						new TreeSpecies("Pinus spec", 0.21, 1.8, 0.2, 33),
						new TreeSpecies("Robinia ps", 0.28, 2, 0.15, 34),
						new TreeSpecies("Robinia mon.", 0.38, 2, 0.15, 35),
						new TreeSpecies("Chamaecyparis", 0.27, 2, 0.2, 36),
						new TreeSpecies("Sophora japonica", 0.31, 2, 0.15, 37),
						new TreeSpecies("Liriodendron tulipifera", 0.34, 1.7, 0.25, 38),
						new TreeSpecies("Abies alba", 0.16, 1.5, 0.2, 39),
						new TreeSpecies("Ulmus spec", 0.35, 2, 0.25, 40),
						new TreeSpecies("Salix spec", 0.23, 1.6, 0.2, 41),
						new TreeSpecies("Salix babylonica", 0.2, 1.6, 0.2, 42),
						new TreeSpecies("Cedrus atlantica", 0.29, 1.5, 0.2, 43),
					};
				}
				return _defaultSpecies;
			}
		}
		
		/// <summary>
		/// Species is not taken from the table automatically; it stays null until assigned, and the
		/// integer factors start at zero.
		/// </summary>
		public TreeSpecies	Species			{ get; set; }
		public int			GustFactor		{ get; set; }
		public int			FrequencyFactor	{ get; set; }
		public int			CrownArea		{ get; set; }
		#endregion Properties
	}
}
