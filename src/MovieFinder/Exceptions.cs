using System;

namespace MovieFinder
{
    /// <summary>
    /// The site is not one that the free edition may use; Data["solutionName"] holds its name.
    /// </summary>
    public class LimitException : Exception
    {
    }

    public class SiteIsNotSupportedException : Exception
    {
    }
}
