/*
 * Keeps a plug-in EntryPoint alive until Enter is read, then disposes it.
 */
using System;

namespace Example
{
  public static class Program
  {
    public static void Main()
    {
      using (new Plugin.EntryPoint())
      {
        Console.ReadLine();
      }
    }
  }
}
