namespace TalroRo.Revit.ExcelReader.Utils;

internal interface IArgument<out T>
{
    T Value { get; }
}
