using System;
using System.Collections.Generic;

namespace ACCESS.Message
{
  /// <summary>
  /// Named message bus. A message with a value reaches the AllInOne&lt;T&gt; listeners registered under
  /// its name for that T; a message without one reaches the parameterless listeners of that name.
  /// </summary>
  public static class Manager
  {
    public delegate void AllInOne();
    public delegate void AllInOne<T>(T value);

    // Keyed by name and value type (null for parameterless), so a bool and an FSMStates message
    // under one name reach different listeners.
    static Dictionary<KeyValuePair<string, Type>, List<Delegate>> _listeners = new Dictionary<KeyValuePair<string, Type>, List<Delegate>>();
    static List<AllInOne> _clearListeners = new List<AllInOne>();

    public static object CurrentSender { get; private set; }

    static List<Delegate> Listeners(string name, Type type, bool create)
    {
      List<Delegate> list;
      var key = new KeyValuePair<string, Type>(name, type);
      if(!_listeners.TryGetValue(key, out list) && create)
      {
        list = new List<Delegate>();
        _listeners[key] = list;
      }
      return list;
    }

    public static void MessageCall<T>(object sender, string name, T value)
    {
      CurrentSender = sender;
      var list = Listeners(name, typeof(T), false);
      if(list == null)
      {
        return;
      }
      // A copy, so a listener may unregister while it is being called.
      foreach(AllInOne<T> listener in list.ToArray())
      {
        listener(value);
      }
    }

    public static void MessageCall(object sender, string name)
    {
      CurrentSender = sender;
      var list = Listeners(name, null, false);
      if(list == null)
      {
        return;
      }
      foreach(AllInOne listener in list.ToArray())
      {
        listener();
      }
    }

    public static void MessageCall(object sender, MessageName name)
    {
      MessageCall(sender, name.ToString());
    }

    public static void MessageRegister(object registerFor, string name, AllInOne listener)
    {
      Listeners(name, null, true).Add(listener);
    }

    public static void MessageRegister<T>(object registerFor, string name, AllInOne<T> listener)
    {
      Listeners(name, typeof(T), true).Add(listener);
    }

    public static void MessageRegister(object registerFor, MessageName name, AllInOne listener)
    {
      MessageRegister(registerFor, name.ToString(), listener);
    }

    public static void MessageRegister<T>(object registerFor, MessageName name, AllInOne<T> listener)
    {
      MessageRegister(registerFor, name.ToString(), listener);
    }

    public static void MessageUnRegister(object registerFor, string name, AllInOne listener)
    {
      var list = Listeners(name, null, false);
      if(list != null)
      {
        list.Remove(listener);
      }
    }

    public static void MessageUnRegister<T>(object registerFor, string name, AllInOne<T> listener)
    {
      var list = Listeners(name, typeof(T), false);
      if(list != null)
      {
        list.Remove(listener);
      }
    }

    public static void MessageUnRegister(object registerFor, MessageName name, AllInOne listener)
    {
      MessageUnRegister(registerFor, name.ToString(), listener);
    }

    public static void MessageUnRegister<T>(object registerFor, MessageName name, AllInOne<T> listener)
    {
      MessageUnRegister(registerFor, name.ToString(), listener);
    }

    /// <summary>
    /// The callback is called once, at the next ClearListeners, and then forgotten.
    /// </summary>
    public static void OnClearListenersRegister(AllInOne callback)
    {
      _clearListeners.Add(callback);
    }

    public static void ClearListeners()
    {
      _listeners.Clear();
      var callbacks = _clearListeners;
      _clearListeners = new List<AllInOne>();
      foreach(var callback in callbacks)
      {
        callback();
      }
    }
  }
}
