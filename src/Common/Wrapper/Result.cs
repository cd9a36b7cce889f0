/*
 * The outcome of a request: whether it succeeded, and its data.
 */
namespace MyApp.Common.Wrapper;

public class Result<T>
{
	public bool Succeeded { get; init; }
	public T? Data { get; init; }
}
