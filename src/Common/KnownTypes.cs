/*
 * Maps the short data type names a configuration may use to runtime types, with JSON mapped to a
 * parsed JsonElement.
 */
using System.Text.Json;

namespace Scada.Comm.Drivers.DrvSMQTTClient.Common;

public static class KnownTypes
{
	/// <summary>
	/// Lookups use the default case-sensitive comparer, so "int" does not match "Int".
	/// </summary>
	public static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>
	{
	    { "Boolean", typeof(bool) },
	    { "DateTime", typeof(DateTime) },
		{ "Byte", typeof(Byte) },
		{ "Int", typeof(Int32) },
		{ "Shot", typeof(Int16) },
		{ "Double", typeof(Double) },
		{ "String", typeof(String) },
        { "JSON", typeof(JsonElement) }
	};
}
