/// @file
/// Contains an enumeration of ad positions.

namespace GoogleMobileAds.Api
{
    using UnityEngine.Scripting;

    /// AdPosition enumerates the screen locations that Android banner ads
    /// can populate.
    [Preserve]
    public enum AdPosition
    {
        /// Place ad at top of screen.
        Top,

        /// Place ad at bottom of screen.
        Bottom,

        /// Place ad in the top left corner.
        TopLeft,

        /// Place ad in the top right corner.
        TopRight,

        /// Place ad in the bottom left corner.
        BottomLeft,

        /// Place ad in the bottom right corner.
        BottomRight
    }
}
