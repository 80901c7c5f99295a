using System;

namespace TspLibrary
{
    /// <summary>
    /// What TspDocument.Save writes besides the map size.
    /// </summary>
    [Flags]
    public enum TspDocumentParts
    {
        /// <summary>The cities.</summary>
        Cities = 1,
        /// <summary>Every tour, with its name, flags and length.</summary>
        Tours = 2,
        /// <summary>The most recently added tour and its length, a point a line.</summary>
        TourAndLength = 4,
        /// <summary>The whole document: cities, tours, shapes and groups.</summary>
        All = 0xFF
    }
}
