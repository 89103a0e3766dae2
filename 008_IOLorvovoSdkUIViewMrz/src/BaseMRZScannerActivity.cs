namespace IO.Lorvovo.Sdk.UI.View.Mrz
{
	public partial class BaseMRZScannerActivity
	{
	}
}
