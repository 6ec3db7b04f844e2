/*
 * Loads every DLL in a relative plug-in folder, looks in each one for types that implement
 * PlugIns.IPlugIn, creates each match and calls its test method by reflection, then prints pass or
 * fail. Any exception stops the whole run with one failure message.
 */
using System;
using System.IO;
using System.Reflection;

namespace PlugIns
{
  class TestPlugIns
  {
    /// <summary>
    /// This path is relative to the working directory, not to the executable's location.
    /// </summary>
    string path = @"..\..\PlugInLibs";
    [STAThread]
    static void Main(string[] args)
    {
      try
      {
        TestPlugIns tester = new TestPlugIns();
        string[] files = Directory.GetFiles(tester.path, "*.dll");
        foreach (string file in files)
        {
          Console.Write("\n  File is: {0}", file);
          Assembly assem = Assembly.LoadFile(Path.GetFullPath(file));
          Type[] types = assem.GetTypes();
          foreach(Type t in types)
          {
            Console.Write("\n  Type is: {0}", t);
            // The true argument makes the interface-name match ignore case, and types without the
            // interface are only listed.
            Type iFace = t.GetInterface("PlugIns.IPlugIn", true);
            if (iFace != null)
            {
              Console.Write("\n  implements: {0}", iFace.FullName);
              object obj = Activator.CreateInstance(t);
              Type ty = obj.GetType();
              Console.Write("\n  type of object: {0}",ty);
              // invoke test method
              Object[] parameters = new object[]{};
              Object retVal = ty.InvokeMember(
                "test",
                BindingFlags.InvokeMethod, 
                null, 
                obj, 
                parameters
                );
              // This cast throws if test returns anything but a bool, which sends control to the
              // catch below.
              bool passed = (bool)retVal;
              if(passed)
                Console.Write("\n  test passed");
              else
                Console.Write("\n  test failed");
            }
          }
          Console.WriteLine();
        }
        Console.WriteLine();
      }
      catch(Exception ex)
      {
        Console.Write("\n  Testing Failed");
        Console.Write("\n ================");
        Console.Write("\n\n  {0}\n\n", ex.Message);
      }
    }
  }
}
