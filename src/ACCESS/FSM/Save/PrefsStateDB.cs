/*
 * Stores a list of FSMStates in PlayerPrefs under the key given to the constructor. The list is
 * serialized with GObjectWriter2 and encoded as Base64 text, and Load reverses these steps.
 */
using ACCESS.Serialization;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ACCESS.FSM.Save {
  public class PrefsStateDB : iStatesDB {
    string prefsKey;

    public PrefsStateDB(string prefsKey) {
      this.prefsKey=prefsKey;
    }

    public void Save(List<FSMStates> states) {
      string scriptStringBase64 = string.Empty;
      using(var writer = new GObjectWriter2()) {
        writer.WriteObject2(states);
        Byte[] scriptByteArray = writer.ToArray();
        scriptStringBase64 = Convert.ToBase64String(scriptByteArray);
      }
      PlayerPrefs.SetString(prefsKey, scriptStringBase64);
    }

    public List<FSMStates> Load() {
      string scriptStringBase64 = PlayerPrefs.GetString(prefsKey, string.Empty);
      // With nothing saved, Load returns a list holding only NONE, so a restore then activates
      // NONE.
      if (string.IsNullOrEmpty(scriptStringBase64)){
        return new List<FSMStates>() { FSMStates.NONE };
      }
      using (var reader = new GObjectReader2(Convert.FromBase64String(scriptStringBase64))) {
        return (List<FSMStates>)reader.ReadObject2();
      }
    }
  }
}
