// Stand-in for Plugin.Share: the namespace SLModelView imports (it calls no member).
namespace Plugin.Share
{
	public static class CrossShare
	{
	}
}
