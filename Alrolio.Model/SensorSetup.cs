/*
 * Holds anchor and force geometry for a measurement setup plus its list of sensors.
 */
using System.Collections.ObjectModel;

namespace Alrolio.Model
{
	public class SensorSetup
	{
		public float AnchorPointDistance { get; set; }
		public float ForceCentreHeight { get; set; }
		public float DummyLoadAnchorPointHeight { get; set; }
		
		public Collection<Sensor> Sensors { get; private set; }
	}
}
