/*
 * Six plug-in kinds, numbered 0 to 5 in declaration order.
 */
namespace PelsaTor.Presentation
{
    internal enum PlugInType
    {
        SOW,
        UCM,
        TAB,
        PWR,
        DIS,
        USC
    }
}
