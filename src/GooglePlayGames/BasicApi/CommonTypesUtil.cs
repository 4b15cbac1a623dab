using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Some helper functions on common types.
    /// </summary>
    public class CommonTypesUtil
    {
        /// <summary>
        /// Determines if the ResponseStatus is one of the success codes.
        /// </summary>
        /// <returns><c>true</c>, if is success is a success code., 
        /// <c>false</c> otherwise.</returns>
        /// <param name="status">Status.</param>
        public static bool StatusIsSuccess(ResponseStatus status)
        {
            // Success codes are the positive values. Zero and negative codes count as failures.
            return (int)status > 0;
        }
    }
}
