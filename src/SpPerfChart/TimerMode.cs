/*
 * Declares five timer modes as an enum; Disabled is the zero default.
 */
using System.Windows.Forms;

namespace SpPerfChart
{
  public enum TimerMode
  {
    Disabled,
    Simple,
    Queue,
    SynchronizedAverage,
    SynchronizedSum
  }
}
