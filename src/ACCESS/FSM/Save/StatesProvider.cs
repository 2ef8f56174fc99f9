/*
 * Saves the active states to a storage backend. It restores them by clearing every state and then
 * activating each loaded one, with the provider as the sender.
 */
using ACCESS.FSM;

namespace ACCESS.FSM.Save {
  public class StatesProvider : iStatesProvider {
    private iStatesDB statesdb;

    public StatesProvider(iStatesDB statesdb) {
      this.statesdb=statesdb;
    }

    public void Save() {
      statesdb.Save(FSMCore.GetActiveFSMStatesList());
    }

    public void Load() {
      var list = statesdb.Load();
      // Clearing first means groups that are absent from the saved list end with no active state.
      FSMCore.ClearAllStates();
      foreach(var state in list) {
        FSMCore.SetActive(state, this);
      }
    }
  }
}
