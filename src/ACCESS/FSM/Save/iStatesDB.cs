/*
 * Contract for saving a list of FSM states and loading one back.
 */
using System.Collections.Generic;

namespace ACCESS.FSM.Save
{
	public interface iStatesDB
	{
		void Save(List<FSMStates> states);
		List<FSMStates> Load();
	}
}
