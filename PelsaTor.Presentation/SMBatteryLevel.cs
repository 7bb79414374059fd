/*
 * A user control derived from SMUserControl whose constructor adds no setup.
 */
namespace PelsaTor.Presentation
{
    public partial class SMBatteryLevel : SMUserControl
    {
        public SMBatteryLevel()
        {
        }
    }
}
