namespace TalroRo.Common.ValueProviders.Interfaces;

/// <summary>
/// Provides a value computed from an input.
/// </summary>
public interface IValueProvider<in TIn, out TOut>
{
    TOut Provide(TIn input);
}
