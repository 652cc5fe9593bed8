// Stand-in for RCC_Settings, the settings asset of the Realistic Car Controller store asset: the
// two steering switches that CanvasBtn sets.
public class RCC_Settings
{
	public static RCC_Settings Instance = new RCC_Settings();
	public bool useSteeringWheelForSteering;
	public bool useAccelerometerForSteering;
}
