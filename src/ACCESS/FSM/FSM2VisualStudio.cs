/*
 * Gives the FSMStates enum values nested, dotted names, so that FSM2VisualStudio.Floor.Level3
 * stands for FSMStates.Floor_Level3. Each nested class gathers the states that FSMCore puts in one
 * group: the enum names that share the text before their last underscore, such as "Mouse_Mobile_"
 * for Mouse.Mobile. At most one member of a class is active at a time.
 */
using UnityEngine;
using System;

namespace ACCESS.FSM
{
  public static class FSM2VisualStudio
  {
    /// <summary>
    /// NONE has no underscore in its name, so FSMCore puts it in the group of all names without
    /// one.
    /// </summary>
    public static FSMStates NONE = FSMStates.NONE;

    public static class Mouse
    {
      public static class Mobile
      {
        public static FSMStates OnDragDisable = FSMStates.Mouse_Mobile_OnDragDisable;
        public static FSMStates OnDragEnable = FSMStates.Mouse_Mobile_OnDragEnable;
      }
    }

    public static class Floor
    {
      public static FSMStates Level7 = FSMStates.Floor_Level7;
      public static FSMStates Level4 = FSMStates.Floor_Level4;
      public static FSMStates Level2 = FSMStates.Floor_Level2;
      public static FSMStates Level3 = FSMStates.Floor_Level3;
      public static FSMStates Level8 = FSMStates.Floor_Level8;
      public static FSMStates Level1 = FSMStates.Floor_Level1;
      public static FSMStates Level6 = FSMStates.Floor_Level6;
      public static FSMStates Level5 = FSMStates.Floor_Level5;
    }

    public static class ViewModel
    {
      public static FSMStates ArView = FSMStates.ViewModel_ArView;
      public static FSMStates FreeView = FSMStates.ViewModel_FreeView;
    }

    public static class MarkerStatus
    {
      public static FSMStates Lost = FSMStates.MarkerStatus_Lost;
      public static FSMStates Found = FSMStates.MarkerStatus_Found;
    }

    public static class Action
    {
      public static FSMStates Work = FSMStates.Action_Work;
      public static FSMStates Sleep = FSMStates.Action_Sleep;
    }

    public static class CurrentPlane
    {
      public static FSMStates Plan = FSMStates.CurrentPlane_Plan;
      public static FSMStates Building = FSMStates.CurrentPlane_Building;
      public static FSMStates Info = FSMStates.CurrentPlane_Info;
    }

    public static class PointCloud
    {
      public static FSMStates ExtendMap = FSMStates.PointCloud_ExtendMap;
      public static FSMStates Tracking = FSMStates.PointCloud_Tracking;
    }

  }
}
