/*
 * Plug-in that writes a console message when created, and whose test always returns false.
 */
using System;

namespace PlugIns 
{
  public class PlugIn2 : IPlugIn
  {
    public PlugIn2()
    {
      Console.Write("\n  Initializing PlugIn2");
    }
    public bool test()
    {
      Console.Write("\n  simulating test #2");
      return false;
    }
  }
}
