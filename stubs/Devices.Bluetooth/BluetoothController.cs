// Stand-in for a vehicle's motor controller reached over Bluetooth (a device, not on this machine).
// It holds the parameters written to it and the readings it is given, and answers neither while it
// is not connected.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace Devices.Bluetooth
{
    public class BluetoothController
    {
        /// <summary>
        /// The controllers the phone has paired.
        /// </summary>
        public static List<BluetoothController> PairedControllers { get; } = new List<BluetoothController>();

        public BluetoothController(string name, string type)
        {
            Name = name;
            Type = type;
        }

        /// <summary>The controller's serial.</summary>
        public string Name { get; }

        /// <summary>"TAC" or "TSX".</summary>
        public string Type { get; }

        public bool IsConnected { get; set; } = true;

        /// <summary>The last value written to each parameter number.</summary>
        public ConcurrentDictionary<int, float> Parameters { get; } = new ConcurrentDictionary<int, float>();

        /// <summary>The readings, by view-model property name.</summary>
        public ConcurrentDictionary<string, float> Readings { get; } = new ConcurrentDictionary<string, float>();

        public void WriteParameter(int parameterNumber, float parameterValue)
        {
            CheckConnected();
            Parameters[parameterNumber] = parameterValue;
        }

        public KeyValuePair<string, float>[] ReadReadings()
        {
            CheckConnected();
            return Readings.ToArray();
        }

        void CheckConnected()
        {
            if (!IsConnected)
                throw new IOException(Name + " does not answer");
        }
    }
}
