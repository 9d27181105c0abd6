// Stand-in for the Unity engine: the namespace UnityEngine.SocialPlatforms, which TitleManager imports and does
// not use. A namespace exists in an assembly only through a type, hence the one empty type.
namespace UnityEngine.SocialPlatforms
{
	internal static class Namespace { }
}
