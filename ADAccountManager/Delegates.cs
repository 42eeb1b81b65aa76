/*
 * Delegate types for a text message, an OK-click argument, and column maps.
 */
using System.Collections.Generic;

namespace ADAccountManager
{
    public delegate void Message1(string message);

    public delegate void OKClicked(object arg);

    public delegate void RefreshTableColumns(Dictionary<string, string> columns);
}
