/*
 * Contract for objects exposing a read-only flag saying whether they're valid.
 */
namespace Polybrush {

	public interface z_IValid
	{
		bool valid { get; }
	}
}
