/*
 * Modes a property window can open in: create, modify, preview, single-object view.
 */
namespace ADAccountManager
{
    public enum PropertyWindowMode
    {
        Create = 0,
        Modify = 1,
        Preview = 2,
        SingleObjectView = 3
    }
}
