/*
 * Sensor subtype that adds only an installation height as a float.
 */
namespace Alrolio.Model
{
	public class InclinationSensor : Sensor
	{
		#region Properties
		
		public float InstallationHeight { get; set; }
		
		#endregion Properties 
	}
}
