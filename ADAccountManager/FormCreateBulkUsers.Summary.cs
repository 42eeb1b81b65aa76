using System.Windows.Forms;
using WelleTor;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
	/// <summary>
	/// This form allows to add users in bulk to AD and Exchange. It has been made rather generic so that some of its parts are also used by the Edit users in bulk mechanism. Some others can be
	/// called by the Edit users mechanism: most of the logic for field / attribute assignment.
	/// </summary>
	public partial class FormCreateBulkUsers : FormBase
	{
	}
}
