/*
 * Base sensor with a name, description and numeric ID shared by its subtypes.
 */
namespace Alrolio.Model
{
	public class Sensor
	{
		#region Properties
		
		public string	Name			{ get; set; }
		public string	Description		{ get; set; }
		public int			ID				{ get; set; }
		#endregion Properties
	}
}
