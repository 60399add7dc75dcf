// Stand-in: the share kinds of the native share plugin (not rebuilt).
/// <summary>
/// Where a native share goes.
/// </summary>
public enum NativeShare
{
	COMMON,
	FACEBOOK
}
