/*
 * The three wallpaper layouts that SetDesktopBackground turns into desktop registry values.
 */
namespace Bing4Free
{
    public enum DesktopBackgroundStyle
    {
        Stretched, Centered, Tiled
    }
}
