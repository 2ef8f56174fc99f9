/*
 * Saves and restores the active FSM states in PlayerPrefs under a fixed key. It uses one
 * StatesProvider, created on first use and shared by SaveFsmStates and LoadFsmStates.
 */
using ACCESS.Message;
using UnityEngine;

namespace ACCESS.FSM
{
  public static class FSMHelper
  {
    static ACCESS.FSM.Save.iStatesProvider sProvider;
    static ACCESS.FSM.Save.iStatesProvider GetSProvider() {
      if (sProvider != null){ return sProvider;}
      sProvider = new ACCESS.FSM.Save.StatesProvider(new ACCESS.FSM.Save.PrefsStateDB("FsmHelper_States"));
      return sProvider;
    }

    public static void SaveFsmStates() {
      GetSProvider().Save();
    }

    public static void LoadFsmStates() {
      GetSProvider().Load();
    }
  }
}
