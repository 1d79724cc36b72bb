/*
 * Maps a TSource to a TDest; callers name both type arguments, since TDest cannot be inferred.
 */
namespace TaltaTor.Core.Mapper
{
	public interface IMapper
	{
        TDest Map<TSource, TDest>(TSource source);
    }
}
