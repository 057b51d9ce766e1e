/*
 * Holds one value of type T, readable only through an IArgument<T> reference.
 */
namespace TalroRo.Revit.ExcelReader.Utils;

internal class Argument<T>(T value) : IArgument<T>
{
    #region Private Parameters

    /// <summary>
    /// Assigned once from the constructor parameter; no member here changes it.
    /// </summary>
    private T _value = value;

    #endregion


    #region Implementation of IArgument<out T>

    /// <inheritdoc />
    T IArgument<T>.Value => _value;

    #endregion
}
