/*
 * Contract that triggers a save or a load, passing no data either way.
 */
namespace ACCESS.FSM.Save
{
	public interface iStatesProvider
	{
		void Save();
		void Load();
	}
}
