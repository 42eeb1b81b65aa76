namespace HelperUtil
{
	public partial class ADReportUtil
	{
	}
}
