/*
 * Lists the nine places a badge can sit: four corners, the center and four edge midpoints.
 */
namespace Jaldazo.XamarinApp.Controls.Badge
{
    public enum BadgePosition
    {
        PositionTopRight,
        PositionTopLeft,
        PositionBottomRight,
        PositionBottomLeft,
        PositionCenter,
        PositionTopCenter,
        PositionBottomCenter,
        PositionLeftCenter,
        PositionRightCenter
    }
}
