/*
 * Declares the handler signature for events that deliver received Command objects.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CallaLio
{
   public delegate void ReceivedCmdEventDelegate(Object sender, Command cmd);
}
