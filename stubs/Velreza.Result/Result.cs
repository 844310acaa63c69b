// Stand-in for the Velreza.Result package, which no registry serves: only the members this project calls.
namespace Velreza.Result;

public class Result
{
    protected Result(string? error)
    {
        Error = error;
    }

    public bool IsSuccess => Error is null;
    public string? Error { get; }

    public static Result Success() => new(null);
    public static Result Failure(string error) => new(error);
}

public sealed class Result<T> : Result
{
    private Result(T? value, string? error) : base(error)
    {
        Value = value;
    }

    public T? Value { get; }

    public static Result<T> Success(T value) => new(value, null);
    public static new Result<T> Failure(string error) => new(default, error);
}
