/*
 * Watches WMI for serial ports that appear or disappear, and turns each event into a small record
 * of the port. AddUSBEventWatcher starts up to two watchers that call the caller's EventArrived
 * handlers. RemoveUSBEventWatcher stops those watchers. A handler can pass its event args to
 * WhoUSBControllerDevice to read the port's identifiers.
 */
using System;
using System.Collections.Generic;
using System.Management; //You must add a reference to System.Management

namespace BrimeVo
{
    public class EZUSB
    {
        /// <summary>
        /// Each field holds a running watcher so RemoveUSBEventWatcher can stop it; null means no
        /// watcher of that kind is running.
        /// </summary>
        ManagementEventWatcher insertWatcher;
        ManagementEventWatcher removeWatcher;

        /// <summary>
        /// Returns true once every requested watcher has started. A null handler skips its watcher,
        /// so two nulls start nothing and still return true. withinInterval is the WMI polling
        /// interval, so an event can be reported up to that long after the port changes.
        /// </summary>
        public bool AddUSBEventWatcher(EventArrivedEventHandler usbInsertHandler, EventArrivedEventHandler usbRemoveHandler, TimeSpan withinInterval)
        {
            try
            {
                ManagementScope _managementScope = new ManagementScope("root\\CIMV2");
                _managementScope.Options.EnablePrivileges = true; //sets required privilege
                if (usbInsertHandler != null)
                {
                    // Matches new Win32_SerialPort instances; the removal query below uses the
                    // same class with __InstanceDeletionEvent.
                    WqlEventQuery q = new WqlEventQuery("__InstanceCreationEvent", withinInterval, "TargetInstance isa 'Win32_SerialPort'");
                    insertWatcher = new ManagementEventWatcher(_managementScope, q);
                    insertWatcher.EventArrived += usbInsertHandler;
                    insertWatcher.Start();

                }
                if (usbRemoveHandler != null)
                {
                    WqlEventQuery q = new WqlEventQuery("__InstanceDeletionEvent", withinInterval, "TargetInstance isa 'Win32_SerialPort'");
                    removeWatcher = new ManagementEventWatcher(_managementScope, q);
                    removeWatcher.EventArrived += usbRemoveHandler;
                    removeWatcher.Start();
                }
                return true;
            }
            catch (Exception)
            {
                // The insert watcher may already be running if the remove watcher failed, so both
                // are stopped before false is returned.
                RemoveUSBEventWatcher();
                return false;
            }
        }
        public void RemoveUSBEventWatcher()
        {
            if (insertWatcher != null)
            {
                insertWatcher.Stop();
                // Nulling the field lets RemoveUSBEventWatcher be called again safely, since a
                // second call skips stopped watchers.
                insertWatcher = null;
            }
            if (removeWatcher != null)
            {
                removeWatcher.Stop();
                removeWatcher = null;
            }

        }

        public struct USBControllerDevice
        {
            public string PNPDeviceID;
            public string DeviceID;
            public string Description;

        }
        /// <summary>
        /// Returns a one-item list for a Win32_SerialPort event, or null when the event has no
        /// target instance of that class, so callers must check for null.
        /// </summary>
        public static List<USBControllerDevice> WhoUSBControllerDevice(EventArrivedEventArgs e)
        {
            // The as-cast yields null instead of throwing when TargetInstance is missing or of
            // another type.
            ManagementBaseObject mbo = e.NewEvent["TargetInstance"] as ManagementBaseObject;
            if (mbo != null && mbo.ClassPath.ClassName == "Win32_SerialPort")
            {
                string PNPDeviceID = mbo["PNPDeviceID"].ToString();
                string Description = mbo["Description"].ToString();
                string DeviceID = mbo["DeviceID"].ToString();
                return new List<USBControllerDevice>(1) { new USBControllerDevice() { PNPDeviceID = PNPDeviceID, Description = Description, DeviceID = DeviceID } };
            }
            return null;
        }


    }



}
