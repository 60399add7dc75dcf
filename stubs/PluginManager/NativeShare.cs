// Stand-in: the share kinds of the native share plugin (not rebuilt).
/// Where a native share goes.
public enum NativeShare
{
	COMMON,
	FACEBOOK
}
