/*
 * Groups a project's site data and supplies a shared table of seven built-in landscapes, built on
 * the first read of DefaultLandscapes.
 */
using Alrolio.Model.Properties;		// For Resources...

namespace Alrolio.Model
{
	/// <summary>
	/// ALROLIO4 Location.
	/// </summary>
	public class Location
	{
		#region Properties
	
		static Landscape[] _defaultLandscapes;
		public static Landscape[] DefaultLandscapes
		{
			get
			{
				if(_defaultLandscapes == null)
				{
					// Each entry's ID equals its array index, so DefaultLandscapes[3] is City with
					// exponent 0.23 and layer height 320; later reads return this same array, so
					// changes to it are seen by every caller.
					_defaultLandscapes =
						new Landscape[]
						{
							new Landscape("Free landscape", null, 0.16, 280, 0),
							new Landscape("Free landscape hilly", null, 0.17, 290, 1),
							new Landscape("Small city", null, 0.20, 305, 2),
							new Landscape("City", null, 0.23, 320, 3),
							new Landscape("Big city", null, 0.26, 350, 4),
							new Landscape("Big city hilly", null, 0.3, 400, 5),
							new Landscape("Metropolis", null, 0.4, 500, 6)
						};
				}
				return _defaultLandscapes;
			}
		}

		public Landscape	Landscape		{ get; set; }
		public int			AirPressure		{ get; set; }
		public float		Temperature		{ get; set; }
		public string		GpsCoordinates	{ get; set; }
		#endregion Properties
	}
}
