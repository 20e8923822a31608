// Stand-in for the OpenNETCF library's notification LED, which is not served by NuGet. On the phone
// LED 1 is the vibration motor; here each change of state is written to standard error (for example
// "LED 1 On"), so that a run shows when a goal alert vibrated.
using System;

namespace OpenNETCF.WindowsCE.Notification
{
    public class Led
    {
        public enum LedState { Off, On };

        public void SetLedStatus(int led, LedState state)
        {
            Console.Error.WriteLine("LED " + led + " " + state);
        }
    }
}
