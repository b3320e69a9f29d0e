namespace HayaIkuTose.Properties
{
	/// <summary>
	/// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if( resourceMan == null )
					resourceMan = new System.Resources.ResourceManager( "HayaIkuTose.Properties.Resources" , typeof(Resources).Assembly );
				return resourceMan;
			}
		}

		internal static System.Drawing.Icon magnifying
		{
			get { return (System.Drawing.Icon)ResourceManager.GetObject( "magnifying" ); }
		}

		internal static System.Drawing.Icon Hand
		{
			get { return (System.Drawing.Icon)ResourceManager.GetObject( "Hand" ); }
		}
	}
}
