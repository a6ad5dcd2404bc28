using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Devices.Bluetooth;
using Xamarin.Forms;

namespace LandeRel
{
    /// <summary>
    /// The link to the controller. A timer sends the queued parameter writes in order, then reads
    /// the controller's readings into the view model of its type, each to the property of its name.
    /// When the controller does not answer, the link sends "Hi" once, keeps what it could not send
    /// and stops until it is told to reconnect.
    /// </summary>
    public class DeviceComunication
    {
        readonly BluetoothController controller;
        readonly object viewModel;
        readonly Queue<SetParameterEventArgs> parameterQueue = new Queue<SetParameterEventArgs>();

        /// <summary>
        /// Raised after each packet of readings has reached the view model.
        /// </summary>
        public event EventHandler PacketReceived = delegate { };

        public DeviceComunication(BluetoothController controller)
        {
            this.controller = controller;
            viewModel = controller.Type == "TAC" ? (object)ViewModelLocator.MainViewModel : ViewModelLocator.MainViewModelTSX;
        }

        public void AddParamValuesToQueue(object sender, SetParameterEventArgs e)
        {
            lock (parameterQueue)
                parameterQueue.Enqueue(e);
        }

        public void Start()
        {
            Device.StartTimer(TimeSpan.FromMilliseconds(100), Poll);
        }

        public void ReconnectToSelectedDevice(object sender, EventArgs e)
        {
            Start();
        }

        public void CancelReconnectToSelectedDevice(object sender, EventArgs e)
        {
            lock (parameterQueue)
                parameterQueue.Clear();
        }

        bool Poll()
        {
            try
            {
                lock (parameterQueue)
                {
                    while (parameterQueue.Count > 0)
                    {
                        SetParameterEventArgs parameter = parameterQueue.Peek();
                        controller.WriteParameter(parameter.ParameterNumber, parameter.ParameterValue);
                        parameterQueue.Dequeue();
                    }
                }

                foreach (KeyValuePair<string, float> reading in controller.ReadReadings())
                {
                    PropertyInfo property = viewModel.GetType().GetProperty(reading.Key);
                    property.SetValue(viewModel, Convert.ChangeType(reading.Value, property.PropertyType));
                }
                PacketReceived(this, EventArgs.Empty);
                return true;
            }
            catch (IOException)
            {
                MessagingCenter.Send(this, "Hi");
                return false;
            }
        }
    }
}
