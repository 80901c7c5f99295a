// TspFormCommand.cs, GlobalCommand.cs and ShowPreviousElementCommand.cs import this namespace,
// which holds no types. Declaring it here, in the importing project, makes the import resolve.
namespace NullableGeometry
{
}
