/// @file
/// Contains an enumeration of the user genders.

namespace GoogleMobileAds.Api
{
    using UnityEngine.Scripting;

    /// <summary>
    /// Preserve keeps this type through Unity's managed code stripping.
    /// </summary>
    [Preserve]
    public enum Gender
    {
        Unknown,
        Male,
        Female,
    };
}
