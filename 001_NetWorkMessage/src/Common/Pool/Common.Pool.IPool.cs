/*
 * Types kept in a pool implement Clear, the interface's only member.
 */
namespace Common.Pool
{
	public interface IPool
	{
		void Clear();
	}
}
