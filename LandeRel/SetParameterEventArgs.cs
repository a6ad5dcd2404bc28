using System;

namespace LandeRel
{
    /// <summary>
    /// One parameter write for the controller: its number and the value to write.
    /// </summary>
    public class SetParameterEventArgs : EventArgs
    {
        public int ParameterNumber { get; private set; }
        public float ParameterValue { get; private set; }

        /// <summary>
        /// Every caller passes null as the third argument.
        /// </summary>
        public SetParameterEventArgs(int parameterNumber, float parameterValue, object state)
        {
            ParameterNumber = parameterNumber;
            ParameterValue = parameterValue;
        }
    }
}
