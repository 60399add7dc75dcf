// Stand-in: the video kinds of the native ads plugin (not rebuilt); the game names no value.
/// <summary>
/// A rewarded-video kind.
/// </summary>
public enum VideoType
{
}
