/*
 * Plug-in that announces its construction and runs a simulated test that always passes.
 */
using System;
namespace PlugIns
{
  public class PlugIn1 : IPlugIn
  {
    public PlugIn1()
    {
      Console.Write("\n  Initializing PlugIn1");
    }
    public bool test()
    {
      Console.Write("\n  simulating test #1");
      return true;
    }
  }
}
