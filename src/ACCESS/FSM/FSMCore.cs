/*
 * Keeps at most one active state per group of FSMStates and announces changes through Manager
 * messages named after the states. A group holds the enum names that share the text up to their
 * last underscore. Init builds the state-to-group map from the enum names on first use. Activating
 * a state replaces its group's current state. It sends false under the old state's name, then true
 * and the state value under the new name. Listeners subscribe by state name through
 * RegisterForStateChange.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ACCESS.Message;
using ACCESS;

namespace ACCESS.FSM
{
  public static class FSMCore
  {
    static bool _init;
    static Dictionary<int,List<FSMStates>> _groups;
    static Dictionary<int,int> _statesAndGroups;
    static Dictionary<int, FSMStates> _statesCondition;

    public static bool IsActive(this FSMStates state)
    {
      return IsStateActive(state);
    }

    public static void SetActive(this FSMStates state, object whoSet)
    {
      SetStateActive(state, whoSet);
    }

    static bool IsStateActive(FSMStates state)
    {
      if (!_init)
      {
        Init();
      }
      // A state counts as active only when its group has an entry and that entry is exactly this
      // state.
      return (_statesCondition.ContainsKey(GetStateGroup(state)) && _statesCondition[GetStateGroup(state)] == state);
    }

    public static void SetStateActive(FSMStates state, object whoSet)
    {
      if(!_init)
      {
        Init();
      }
      // Example: Floor_Level2 is active and Floor_Level3 is set. This sends "Floor_Level2" with
      // false, stores Level3, then sends "Floor_Level3" twice. Setting the state that is already
      // active sends nothing.
      bool equal = false;
      if(_statesCondition.ContainsKey(GetStateGroup(state)))
      {
        if(_statesCondition[GetStateGroup(state)] != state)
        {
          // The false message goes out while the old state is still stored, so its listeners still
          // see it as active.
          Manager.MessageCall(whoSet,_statesCondition[GetStateGroup(state)].ToString(),false);
        }
        else
        {
          equal = true;
        }
      }
      if(!equal)
      {
        _statesCondition[GetStateGroup(state)] = state;
        Manager.MessageCall(whoSet,state.ToString(),true);
        // The same name is sent once with a bool and once with the state, matching the two
        // listener types that RegisterForStateChange accepts.
        Manager.MessageCall(whoSet,state.ToString(),state);
      }
    }

    public static void SetStatesActive(object whoSet, params FSMStates[] states)
    {
      // A null or empty array does nothing.
      int c = states != null ? states.Length : 0;
      if(c == 0)
      {
        return;
      }
      // States are applied in order, so within one group the last one wins. For (Floor_Level1,
      // Floor_Level2), Level1 gets true and then false, and Level2 stays active.
      for(int i = 0; i < c ; i++)
      {
        SetStateActive(states[i],whoSet);
      }
    }

    public static void RegisterForStateChange(object registerFor, Manager.AllInOne<FSMStates> listener, params FSMStates[] fsmStates)
    {
      int c = fsmStates.Length;
      for (int i = 0; i < c; i ++)
      {
        Manager.MessageRegister (registerFor,fsmStates [i].ToString(), listener);
      }
    }

    public static void UnRegisterForStateChange(object registerFor, Manager.AllInOne<FSMStates> listener, params FSMStates[] fsmStates)
    {
      int c = fsmStates.Length;
      for (int i = 0; i < c; i ++)
      {
        Manager.MessageUnRegister (registerFor,fsmStates [i].ToString(), listener);
      }
    }

    public static void RegisterForStateChange(object registerFor, Manager.AllInOne<bool> listener, params FSMStates[] fsmStates)
    {
      int c = fsmStates.Length;
      for (int i = 0; i < c; i ++)
      {
        Manager.MessageRegister (registerFor,fsmStates [i].ToString(), listener);
      }
    }

    public static void UnRegisterForStateChange(object registerFor, Manager.AllInOne<bool> listener, params FSMStates[] fsmStates)
    {
      int c = fsmStates.Length;
      for (int i = 0; i < c; i ++)
      {
        Manager.MessageUnRegister (registerFor,fsmStates [i].ToString(), listener);
      }
    }

    public static object WhoSetLastState()
    {
      return Manager.CurrentSender;
    }

    static int GetStateGroup(FSMStates state)
    {
      // Keyed by the enum's integer value, so Init must have run before this is called.
      return _statesAndGroups [(int)state];
    }

    public static void ClearAllStates()
    {
      if(!_init)
      {
        Init();
      }
      Clear();
    }

    /// <summary>
    /// Marks the core as uninitialised, so the next call runs Init again. Because the maps already
    /// exist, Init then returns early without activating NONE, and every group reports no active
    /// state until one is set.
    /// </summary>
    static void Clear()
    {
      _init = false;
      _statesCondition.Clear ();
    }


    static void Init()
    {
      // Runs on every Init, including each one after Clear.
      Manager.OnClearListenersRegister (Clear);
      if(_statesAndGroups != null)
      {
        _init = true;
        return;
      }
      _statesCondition = new Dictionary<int, FSMStates>();
      _statesAndGroups = new Dictionary<int, int>();
      _groups = new Dictionary<int, List<FSMStates>>();
      string[] mas = Enum.GetNames (typeof(FSMStates));
      for (int i = 0; i < mas.Length; i ++) {
        // The group key is the hash of the name up to and including its last underscore. For
        // example, "Floor_Level3" gives "Floor_".
        int index = mas [i].LastIndexOf ("_",StringComparison.Ordinal);
        if (index > -1) {
          int hash = mas [i].Substring (0,index + 1).GetHashCode ();
          if (_groups.ContainsKey (hash)) {
            if (_groups [hash] != null) {
              _groups [hash].Add ((FSMStates)Enum.Parse (typeof(FSMStates), mas [i]));
            } else {
              _groups [hash] = new List<FSMStates> (){ (FSMStates)Enum.Parse (typeof(FSMStates), mas [i]) };
            }
          } else {
            _groups.Add (hash, new List<FSMStates> (){ (FSMStates)Enum.Parse (typeof(FSMStates), mas [i]) });
          }
          _statesAndGroups [(int)Enum.Parse (typeof(FSMStates), mas [i])] = hash;
        } else {
          // Names with no underscore all share the empty string's key.
          int hash = string.Empty.GetHashCode ();
          if (_groups.ContainsKey (hash)) {
            if (_groups [hash] != null) {
              _groups [hash].Add ((FSMStates)Enum.Parse (typeof(FSMStates), mas [i]));
            } else {
              _groups [hash] = new List<FSMStates> (){ (FSMStates)Enum.Parse (typeof(FSMStates), mas [i]) };
            }
          } else {
            _groups.Add (hash, new List<FSMStates> (){ (FSMStates)Enum.Parse (typeof(FSMStates), mas [i]) });
          }
          _statesAndGroups [(int)Enum.Parse (typeof(FSMStates), mas [i])] = hash;
        }
      }
      // _init is set before activating NONE so that SetStateActive does not call Init again. NONE
      // is activated only when the maps are first built.
      _init = true;
      SetStateActive (FSMStates.NONE, new object ());
    }

    public static bool IsAnyStateActive(FSMStates[] fsmStates)
    {
      // A null or empty list counts as satisfied and returns true.
      if(fsmStates == null)
      {
        return true;
      }
      int c = fsmStates.Length;
      if(c == 0)
      {
        return true;
      }
      for (int i = 0; i < c; i ++)
      {
        if(IsActive(fsmStates[i]))
        {
          return true;
        }
      }
      return false;
    }

    public static List<FSMStates> GetActiveFSMStatesList()
    {
      if(!_init)
      {
        Init();
      }
      // Holds one entry per group that has an active state, in the dictionary's enumeration order.
      List<FSMStates> list = new List<FSMStates>();
      foreach(var f in _statesCondition)
      {
        list.Add(f.Value);
      }
      return list;
    }
  }
}
