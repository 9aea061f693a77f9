/*
 * Sensor subtype carrying an installation height and a length as floats.
 */
namespace Alrolio.Model
{
	public class ExpansionSensor : Sensor
	{
		#region Properties
		
		public float InstallationHeight { get; set; }
		public float Lenght { get; set; }
		
		#endregion Properties 
	}
}
