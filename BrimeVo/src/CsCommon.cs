using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace BrimeVo
{
    /// <summary>
    /// Tells the caller when a serial port is plugged in or out, with the ports' DeviceIDs.
    /// The handler is called on a worker thread.
    /// </summary>
    public class CsCommon
    {
        EZUSB ezusb = new EZUSB();
        USBEventHandler usbEvent;

        public bool USBDetect_start(USBEventHandler handler)
        {
            usbEvent = handler;
            return ezusb.AddUSBEventWatcher(USBArrived, USBRemoved, TimeSpan.FromSeconds(1));
        }

        public void USBDetect_stop()
        {
            ezusb.RemoveUSBEventWatcher();
        }

        void USBArrived(object sender, EventArrivedEventArgs e)
        {
            Notify(e, false);
        }

        void USBRemoved(object sender, EventArrivedEventArgs e)
        {
            Notify(e, true);
        }

        void Notify(EventArrivedEventArgs e, bool IsRemove)
        {
            List<EZUSB.USBControllerDevice> devices = EZUSB.WhoUSBControllerDevice(e);
            if (devices != null)
            {
                usbEvent(devices.Select(d => d.DeviceID).ToList(), IsRemove);
            }
        }
    }
}
