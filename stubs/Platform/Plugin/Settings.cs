// Stand-in for Xam.Plugins.Settings: the namespace CoreForms imports (it calls no member).
namespace Plugin.Settings
{
	public static class CrossSettings
	{
	}
}
