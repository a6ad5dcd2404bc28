// The phone's part: boots the phone stand-in, pairs one stand-in controller (TSX, or the type
// given as the first argument) and starts the app on it. The stand-in prints each page the app
// shows, and each alert and URI, until standard input ends.
using System;
using Devices.Bluetooth;
using LandeRel;
using Phone;

string type = args.Length > 0 ? args[0] : "TSX";
BluetoothController controller = new BluetoothController("LR-0001", type);
if (type == "TAC")
{
    controller.Readings["STATE"] = 8;
    controller.Readings["TIREDIAMETER"] = 18;
    controller.Readings["REARAXLERATIO"] = 12.5f;
    controller.Readings["SPEEDOMETERMAXSPEED"] = 19;
}
else
{
    controller.Readings["PAR_BATTERY_VOLTS"] = 48;
    controller.Readings["PAR_TEMPERATURE"] = 31;
    controller.Readings["PAR_STARTUP_ERRORS"] = 1;
    controller.Readings["MILESORKILOMETERS"] = 0;
}

PhonePlatform.Install();
BluetoothController.PairedControllers.Add(controller);
PhonePlatform.Start(new App());

while (Console.ReadLine() != null)
{
}
