// Stand-in: the video kinds of the native ads plugin (not rebuilt); the game names no value.
/// A rewarded-video kind.
public enum VideoType
{
}
