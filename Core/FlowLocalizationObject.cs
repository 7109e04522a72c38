/*
 * Holds one serializable culture that is fixed at construction and exposed read-only.
 */
using System;
using System.Globalization;

namespace FlowSim.Core
{
    /// <summary>
    /// Zusammenfassung für FlowLocalizationObject.
    /// </summary>
    [Serializable]
    public class FlowLocalizationObject
    {
        #region variables

        /// <summary>
        /// The only constructor overwrites this invariant-culture default, so a null argument
        /// leaves Culture null.
        /// </summary>
        private CultureInfo	mCulture = CultureInfo.InvariantCulture;

        #endregion

        #region constructors

        /// <summary>
        /// initialization
        /// </summary>
        public FlowLocalizationObject(CultureInfo aCulture)
        {
            mCulture = aCulture;
        }

        #endregion 

        #region properties

        /// <summary>
        /// No setter exists, so the culture cannot change after construction.
        /// </summary>
        public CultureInfo Culture
        {
            get
            {
                return this.mCulture;
            }
        }

        #endregion
    }
}
