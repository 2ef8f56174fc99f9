/*
 * Maps each FSMStates value to its enum name through a lookup built from Enum.GetNames on the
 * first ConvertToString call.
 */
using System;
using System.Collections.Generic;
using ACCESS.Extenders;
using ACCESS.FSM;

namespace ACCESS.FSM
{
  public static class MessageNamesExtender
  {
    static bool _init;
    static Dictionary<int, string> _strings = new Dictionary<int, string> ();

    static void ProcessNames()
    {
      _strings = new Dictionary<int, string> ();
      string[] namesArray = Enum.GetNames (typeof(FSMStates));
      int count = namesArray.Length;
      for (int i = 0; i <count; i ++) {
        var hash = (int)Enum.Parse(typeof(FSMStates), namesArray[i]);
        // When several names share one value, the first name GetNames returns is kept.
        if (!_strings.ContainsKey(hash)) {
          _strings.Add (hash, namesArray [i]);
        }
      }
      _init = true;
    }

    public static string ConvertToString (this FSMStates name)
    {
      if (!_init) {
        ProcessNames ();
      }
       
      // A value that the enum does not declare throws KeyNotFoundException here.
      return _strings[(int)name];
    }
  }
}
