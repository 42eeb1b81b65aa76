/*
 * Two shared static maps from string keys to integer values.
 */
using System.Collections.Generic;

internal class StringSwitchTables
{
	internal static Dictionary<string, int> firstTable;

	internal static Dictionary<string, int> secondTable;
}
