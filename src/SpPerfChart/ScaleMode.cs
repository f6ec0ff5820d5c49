/*
 * Declares two scale modes, Absolute and Relative, as an enum.
 */
using System.Windows.Forms;

namespace SpPerfChart
{
  public enum ScaleMode
  {
    Absolute,
    Relative
  }
}
