/*
 * Declares parameterless void and bool callbacks, and a void callback taking one object.
 */
namespace BRINENOR.Common.Utility
{
	public delegate void SimpleCallback();
	public delegate bool BoolCallback();
	public delegate void ObjectCallback(object obj);
}
