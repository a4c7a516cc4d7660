/*
 * Declares two plain enumerations whose values count up from zero: HorizMode with nineteen
 * members, and SideMode, whose Both, Left and Right members are 0, 1 and 2.
 */
namespace StripView
{
    public enum HorizMode
    {
        LiveStreamStrip,
        RedNameFront,
        GreenNameFront,
        RedNameBack,
        GreenNameBack,
        RedNameFrontLight,
        GreenNameFrontLight,
        RedNameBackLight,
        GreenNameBackLight,
        LeftScore,
        RightScore,
        LeftLights,
        RightLights,
        Clock,
        LeftPriority,
        RightPriority,
        LeftCards,
        RightCards,
        Blue
    }

    public enum SideMode
    {
        Both,
        Left,
        Right
    }
}
