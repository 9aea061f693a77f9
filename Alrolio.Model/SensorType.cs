/*
 * Sensor kinds with fixed integer values 0 to 2.
 */
namespace Alrolio.Model
{
	public enum SensorType : int
	{
		Pull = 0,
		Pressure = 1,
		Lenght = 2
	}
}
