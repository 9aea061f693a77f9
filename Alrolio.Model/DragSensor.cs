/*
 * Sensor subtype that adds no members to the base Sensor properties.
 */
namespace Alrolio.Model
{
	public class DragSensor : Sensor
	{}
}
