namespace PlugIns
{
  /// <summary>
  /// Contract of the sample plug-ins; TestPlugIns finds it by name and calls test().
  /// </summary>
  public interface IPlugIn
  {
    bool test();
  }
}
