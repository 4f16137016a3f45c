/*
 * None is 0xFF rather than 0; the real levels run 1 to 3.
 */
namespace EllisysInjection
{
	public enum Severity
	{
		None        = 0xFF,
		Information = 1,
		Warning     = 2,
		Error       = 3
	}
}
