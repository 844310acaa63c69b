// Stand-in for the Velreza.Result package: only the members this project calls.
namespace Velreza.Result;

public class Result
{
    public bool IsSuccess => Error is null;
    public string? Error { get; protected init; }

    public static Result Success() => new();
    public static Result Failure(string error) => new() { Error = error };
}

public sealed class Result<T> : Result
{
    public T? Value { get; private init; }

    public static Result<T> Success(T value) => new() { Value = value };
    public static new Result<T> Failure(string error) => new() { Error = error };
}
