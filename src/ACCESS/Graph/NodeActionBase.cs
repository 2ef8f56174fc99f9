/*
 * Callback type for node actions that take any number of untyped arguments.
 */
namespace ACCESS.Graph
{
	public delegate void NodeActionBase(params object[] data);
}
