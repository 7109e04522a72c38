using System;

namespace FlowSim.LB.Core
{
    public class ValuesChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Values are passed as preformatted strings rather than numbers.
        /// </summary>
        public string MinValue; // the minimum value in the current displayed field
        public string MaxValue; // the maximum value in the current displayed field

        public ValuesChangedEventArgs(string minVal, string maxVal)
        {
            MinValue = minVal;
            MaxValue = maxVal;
        }

    }

    public delegate void ValuesChangedEventHandler(object sender, ValuesChangedEventArgs se);

}
