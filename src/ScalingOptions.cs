/*
 * Public scaling settings whose defaults are automatic scaling that shrinks but does not grow to
 * fit, with a custom factor of 1.
 */
namespace TspApplication
{
    public class ScalingOptions
    {
        public bool AutomaticScaling;
        public bool ShrinkToFit;
        public bool GrowToFit;
        public double CustomScalingFactor;

        public ScalingOptions()
        {
            AutomaticScaling = true;
            ShrinkToFit = true;
            GrowToFit = false;
            CustomScalingFactor = 1;
        }
    }
}
