using System;
using System.Collections.Generic;

namespace BrimeVo
{
    /// <summary>
    /// Handlers are plain delegates with no sender argument.
    /// </summary>
    public delegate void MessageEventHandler(string Msg);
    public delegate void ProgressEventHandler(int val);
    public delegate void SendDataEventHandler(int Progress);
    /// <summary>
    ///  USB Insert & Remove Device Event
    /// </summary>
    /// <param name="DevInfo">USB Device Parameter</param>
    /// <param name="IsRemove">Is Remove?</param>
    public delegate void USBEventHandler(List<string> DevInfo, bool IsRemove);
    /// <summary>
    /// state tells whether the show finished, and Resultdata carries the raw bytes of the result.
    /// </summary>
    public delegate void SownImageCompleteEventHandler(bool state, Byte[] Resultdata);
}
