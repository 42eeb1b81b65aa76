/*
 * Extension methods in the global namespace, so they are available without a using: string checks,
 * HTML colour parsing, running code on a control's UI thread, and chaining exception messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public static class GeneralLibExtensions
{
    public static bool IsNullEmptyOrWhitespace(this string str)
    {
        return string.IsNullOrWhiteSpace(str);
    }

    public static Color ToColor(this string htmlColor)
    {
        return ColorTranslator.FromHtml(htmlColor);
    }

    /// <summary>
    /// Runs the action on the thread that owns the control; Invoke blocks the caller until the
    /// action has finished.
    /// </summary>
    public static void InvokeIfRequired(this Control control, Action<Control> action)
    {
        if (control.InvokeRequired)
            control.Invoke(action, control);
        else
            action(control);
    }

    public static void InvokeIfRequired(this Control control, Delegate method)
    {
        // An EventHandler receives (control, EventArgs.Empty). Any other delegate receives no
        // arguments, so it must take none.
        object[] args = method is EventHandler ? new object[] { control, EventArgs.Empty } : null;
        if (control.InvokeRequired)
            control.Invoke(method, args);
        else
            method.DynamicInvoke(args);
    }

    public static void SetText(this Label label, string text)
    {
        label.InvokeIfRequired(c => c.Text = text);
    }

    public static void SelectAndPerformNextControl(this Panel panel)
    {
        // Passing null as the start control moves focus to the first tab-stop child in the panel,
        // nested children included, with wrapping.
        panel.SelectNextControl(null, true, true, true, true);
    }

    public static string GetString(this Exception ex)
    {
        // Recurses through inner exceptions and joins their messages with newlines, outermost
        // first. For example, a wrapper with one inner exception gives two lines.
        return ex.InnerException == null ? ex.Message : ex.Message + Environment.NewLine + ex.InnerException.GetString();
    }
}
