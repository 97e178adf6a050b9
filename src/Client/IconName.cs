namespace Garvito.FTP.Client
{
	/// <summary>
	/// Names of the icons IconManager loads as "Icons.&lt;name&gt;.ICO" resources. Nothing asks
	/// IconManager for an icon, so no name is defined.
	/// </summary>
	public enum IconName
	{
	}
}
