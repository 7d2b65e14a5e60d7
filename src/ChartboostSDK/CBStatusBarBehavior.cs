/*
 * Three status bar behaviors, with Ignore pinned to 0 and the others 1 and 2.
 */
namespace ChartboostSDK
{
	public enum CBStatusBarBehavior
	{
        Ignore = 0,
        RespectButtons,
        Respect
	}
}
