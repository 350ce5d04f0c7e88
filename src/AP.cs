namespace VELRATO.TorvoVio.AndroidApp
{
	public static class AP
	{
		/// <summary>
		/// Base address of the public web service the app calls.
		/// </summary>
		public static string PublicWebService
		{
			get
			{
				return "http://service.example/api";
			}
		}

		public static string FontFamilyString
		{
			get
			{
				return "Helvetica Neue";
			}
		}
	}
}
