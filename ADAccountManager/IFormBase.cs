/*
 * Lets a form show a child form and return its DialogResult.
 */
using System.Windows.Forms;

namespace ADAccountManager
{
    public interface IFormBase
    {
        DialogResult ShowChildDialog(Form childForm);
    }
}
